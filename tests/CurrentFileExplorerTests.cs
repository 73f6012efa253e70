/*
 * Tests for the CtrlFileExplorer module and for Program's start. Each test first gets fresh
 * folders from ModuleTest, then has the default module opened in the constructor. It drives the
 * module through its toolbar, list and tree, and checks the paths, list names and selected tree
 * node that result. Private fields of the module are read by reflection through Field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Microsoft.Extensions.Logging;
using PELDEBEX.Client.Document.FileExplorer;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Utils.Common;
using Xunit;
using ViewMode = DevExpress.Dialogs.Core.View.ViewMode;

namespace PELDEBEX.Client.Tests;

/// <summary>
/// The current module, CtrlFileExplorer, and the start.
/// </summary>
public class CurrentFileExplorerTests : ModuleTest
{
	public CurrentFileExplorerTests()
	{
		this.Open(Program.DefaultModule);
	}

	private CtrlFileView FileView => this.Find<CtrlFileView>();

	/// <summary>
	/// Reads a non-public instance field of the open CtrlFileExplorer by name; a name with no such
	/// field fails on a null FieldInfo.
	/// </summary>
	private T Field<T>(string name) => (T)typeof(CtrlFileExplorer).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Module);

	[Fact]
	public void StartOpensModuleByNameAndRefusesUnknownName()
	{
		Assert.IsType<CtrlFileExplorer>(this.Module);
		// The lower-case name is a different [Module] name, and it opens the ctrlFileExplorer
		// type. CreateWindow compares names with ==, so the case of the name decides which module
		// opens.
		using (Form window = Program.CreateWindow("Documents.FileExplorer.Modules.ctrlFileExplorer"))
		{
			Assert.IsType<ctrlFileExplorer>(window.Controls[0]);
		}
		// Main returns 1 for a name no module carries, before any window is run.
		Assert.Equal(1, Program.Main(new[] { "Documents.FileExplorer.Modules.Unknown" }));
	}

	[Fact]
	public void OpensOnMyDepotWithTreeHiddenOnIt()
	{
		// Folders come before files, so the depot lists "Folder" and then "file.txt".
		Assert.Equal(new[] { "Folder", "file.txt" }, this.ListNames);
		Assert.False(this.Find<CtrlFolderView>().Visible);
		Assert.Equal(this.Depot, this.Tree.SelectedNode.Tag);
	}

	[Fact]
	public void PlacesShowTheirFolderAndTreeFollows()
	{
		this.Click("Scan Station");
		Assert.Equal(Global.Global.ScanStationPath, this.FileView.CurrentPath);
		Assert.Equal(Global.Global.ScanStationPath, this.Tree.SelectedNode.Tag);
		this.Click("My Documents");
		Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), this.FileView.CurrentPath);
		this.Click("Desktop");
		Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), this.FileView.CurrentPath);
		this.Click("My Computer");
		Assert.Equal(Directory.GetLogicalDrives(), this.ListNames);
		// At the computer level the list shows the drives, and the tree has no selected node.
		Assert.Null(this.Tree.SelectedNode);
		this.Click("My Depot");
		Assert.Equal(this.Depot, this.Tree.SelectedNode.Tag);
	}

	[Fact]
	public void NavigatesBackForwardAndUpAsTheListAllows()
	{
		string folder = Path.Combine(this.Depot, "Folder");
		Assert.False(this.Button("Back").Enabled || this.Button("Forward").Enabled);
		this.DoubleClick("Folder");
		Assert.Equal(folder, this.FileView.CurrentPath);
		this.Click("Back");
		Assert.Equal(this.Depot, this.FileView.CurrentPath);
		Assert.False(this.Button("Back").Enabled);
		this.Click("Forward");
		Assert.Equal(folder, this.FileView.CurrentPath);
		Assert.False(this.Button("Forward").Enabled);
		this.Click("Up");
		Assert.Equal(this.Depot, this.FileView.CurrentPath);

		this.Click("Folders");
		this.Select(folder);
		Assert.Equal(folder, this.FileView.CurrentPath);

		this.Click("Desktop");
		this.Click("Up");
		// After Up from the Desktop place, the view still shows the Desktop folder.
		Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), this.FileView.CurrentPath);
	}

	[Fact]
	public void FoldersButtonShowsAndHidesTheTree()
	{
		this.Click("Folders");
		Assert.True(this.Find<CtrlFolderView>().Visible);
		this.Click("Folders");
		Assert.False(this.Find<CtrlFolderView>().Visible);
	}

	[Fact]
	public void RefreshShowsFoldersAddedAndRemovedOnDisk()
	{
		this.Click("Folders");
		Directory.CreateDirectory(Path.Combine(this.Depot, "New"));
		this.Click("Refresh");
		Assert.Contains("New", this.ListNames);
		Assert.Contains("New", this.Tree.SelectedNode.Nodes.Cast<TreeNode>().Select(node => node.Text));
		Directory.Delete(Path.Combine(this.Depot, "New"));
		this.Click("Refresh");
		Assert.DoesNotContain("New", this.ListNames);
		Assert.Equal(this.Depot, this.Tree.SelectedNode.Tag);
	}

	[Fact]
	public void ViewModeMenuChangesTheListAndFollowsIt()
	{
		// Takes the last item of the only tool strip, the view mode drop-down. Its eight menu
		// items follow the order of ViewMode, so index 2 is MediumIcon, 4 is List and 5 is
		// Details.
		var viewModeButton = (ToolStripDropDownButton)FindAll<ToolStrip>(this.Window).Single().Items.Cast<ToolStripItem>().Last();
		ToolStripMenuItem[] modes = viewModeButton.DropDownItems.Cast<ToolStripMenuItem>().ToArray();
		Assert.Equal(8, modes.Length);
		Assert.Equal(new[] { 2 }, Enumerable.Range(0, 8).Where(index => modes[index].Checked));

		modes[5].PerformClick();
		Assert.Equal(View.Details, this.Find<ListView>().View);
		Assert.Equal(new[] { 5 }, Enumerable.Range(0, 8).Where(index => modes[index].Checked));
		Assert.Equal(ControlIconList.Detail, this.Field<BarItem>("btnViewMode").ImageIndex);

		// Sets the view mode on the view itself rather than through the menu. The one-second pump
		// gives the module time to bring the menu's check in line.
		this.FileView.ViewMode = ViewMode.List;
		this.DoubleClick("Folder");
		Pump(1000);
		Assert.Equal(new[] { 4 }, Enumerable.Range(0, 8).Where(index => modes[index].Checked));
	}

	[Fact]
	public void LanguageSwitchChangesCaptionsOfOpenModule()
	{
		try
		{
			LanguageService.SetLanguage("de");
			Assert.Equal("Aktualisieren", this.Button("Aktualisieren").ToolTipText);
			Assert.NotNull(this.Button("Zurück"));
		}
		finally
		{
			// Resets the language to "en" even when an assertion fails, so later tests still find
			// the English captions.
			LanguageService.SetLanguage("en");
		}
	}

	[Fact]
	public void LayoutIsSavedOnDisposeAndRestoredOrItsErrorLogged()
	{
		this.Field<Bar>("mainBar").DockStyle = BarDockStyle.Bottom;
		// Open disposes the previous window first, so the bottom dock comes from the layout saved
		// on dispose and restored on the next open.
		this.Open(Program.DefaultModule);
		Assert.Equal(DockStyle.Bottom, FindAll<ToolStrip>(this.Window).Single().Parent.Dock);

		var log = new LogCapture();
		AppLogger.Factory.AddProvider(log);
		this.Window.Dispose();
		// Puts unreadable text at the layout path, DataPath plus the module's ControlName. The
		// next open must log the error and still list the depot.
		File.WriteAllText(Path.Combine(Global.Global.DataPath, this.Module.ControlName), "not a layout");
		this.Open(Program.DefaultModule);
		Assert.Contains("Error while trying to load Layout.", log.Messages);
		Assert.Equal(new[] { "Folder", "file.txt" }, this.ListNames);
	}

	[Fact]
	public void SupportedActionsRunByKey()
	{
		string folder = Path.Combine(this.Depot, "Folder");
		this.DoubleClick("Folder");
		this.Module.ExecuteAction(Actions.NavigateBack, this, EventArgs.Empty);
		Assert.Equal(this.Depot, this.FileView.CurrentPath);
		this.Module.ExecuteAction(Actions.NavigateForward, this, EventArgs.Empty);
		Assert.Equal(folder, this.FileView.CurrentPath);
		this.Module.ExecuteAction(Actions.NavigateUp, this, EventArgs.Empty);
		Assert.Equal(this.Depot, this.FileView.CurrentPath);
		this.Module.ExecuteAction(Actions.ShowTreeView, this, EventArgs.Empty);
		Assert.True(this.Find<CtrlFolderView>().Visible);
		this.Module.ExecuteAction(Actions.HideTreeView, this, EventArgs.Empty);
		Assert.False(this.Find<CtrlFolderView>().Visible);
		Directory.CreateDirectory(Path.Combine(this.Depot, "New"));
		this.Module.ExecuteAction(Actions.RefreshListView, this, EventArgs.Empty);
		Assert.Contains("New", this.ListNames);
	}

	[Fact]
	public void HistoryRulesAtTheirEdges()
	{
		var fileView = new CtrlFileView();
		fileView.SetCurrentPath(this.Depot);
		fileView.GoBack();
		fileView.GoForward();
		Assert.Equal(this.Depot, fileView.CurrentPath);

		// Going Back from Root and then setting a new path clears the forward history.
		fileView.SetCurrentPath(this.Root);
		fileView.GoBack();
		Assert.True(fileView.CanGoForward);
		fileView.SetCurrentPath(Path.Combine(this.Depot, "Folder"));
		Assert.False(fileView.CanGoForward);

		// Up from a drive root reaches the computer level (""), where CanGoUp is false and a
		// further GoUp changes nothing.
		fileView.SetCurrentPath(Path.GetPathRoot(this.Root));
		fileView.GoUp();
		Assert.Equal(string.Empty, fileView.CurrentPath);
		Assert.False(fileView.CanGoUp);
		fileView.GoUp();
		Assert.Equal(string.Empty, fileView.CurrentPath);
	}

	/// <summary>
	/// Acts as both the provider and the logger, keeping each formatted message so a test can look
	/// for it.
	/// </summary>
	private sealed class LogCapture : ILoggerProvider, ILogger
	{
		public List<string> Messages { get; } = new List<string>();

		public ILogger CreateLogger(string categoryName) => this;

		public IDisposable BeginScope<TState>(TState state) => null;

		public bool IsEnabled(LogLevel logLevel) => true;

		public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter) => this.Messages.Add(formatter(state, exception));

		public void Dispose()
		{
		}
	}
}
