/*
 * xUnit tests that drive the older ctrlFileExplorer module through the ModuleTest helpers. The
 * constructor opens the module by its type name. xUnit creates a new instance for every test, so
 * each test starts on a freshly opened module. Each test clicks toolbar buttons, selects or
 * expands tree nodes, or sets FileView.CurrentFolder directly, then asserts on the folder shown,
 * the list names or which controls are visible. Action triggers the module's supported keys, so
 * the same behaviours are also checked without the toolbar.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LogicNP.FileViewControl;
using LogicNP.FolderViewControl;
using PELDEBEX.Client.Language;
using Xunit;

namespace PELDEBEX.Client.Tests;

/// <summary>
/// The older module, ctrlFileExplorer.
/// </summary>
public class OlderFileExplorerTests : ModuleTest
{
	public OlderFileExplorerTests()
	{
		this.Open("Documents.FileExplorer.Modules.ctrlFileExplorer");
	}

	private FileView FileView => this.Find<FileView>();

	private void Action(string name)
	{
		// Prefixes the short name with the module's key path, so "Refresh" becomes
		// "Documents.FileExplorer.SupportedKeys.Refresh"; the test instance is passed as sender.
		this.Module.ExecuteAction("Documents.FileExplorer.SupportedKeys." + name, this, EventArgs.Empty);
	}

	[Fact]
	public void OpensOnMyDepotWithTreeLinkedToList()
	{
		Assert.Equal(new[] { "Folder", "file.txt" }, this.ListNames);
		this.Click("Folders");
		this.Select(Path.Combine(this.Depot, "Folder"));
		Assert.Equal(Path.Combine(this.Depot, "Folder"), this.FileView.CurrentFolder);
	}

	[Fact]
	public void PlacesShowTheirFolder()
	{
		this.Click("My Scans");
		Assert.Equal(Global.Global.ScanStationPath, this.FileView.CurrentFolder);
		this.Click("Desktop");
		Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), this.FileView.CurrentFolder);
		this.Click("My Documents");
		Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), this.FileView.CurrentFolder);
		this.Click("My Computer");
		Assert.Equal(Directory.GetLogicalDrives(), this.ListNames);
		this.Click("My Depot");
		Assert.Equal(this.Depot, this.FileView.CurrentFolder);
	}

	[Fact]
	public void BackAndUpFollowHistoryAndDesktop()
	{
		// A fresh module has no history, so Back starts disabled; Up adds an entry, so two Backs
		// go to Folder and then to the depot.
		Assert.False(this.Button("&Back").Enabled);
		this.DoubleClick("Folder");
		this.Click("&Up");
		Assert.Equal(this.Depot, this.FileView.CurrentFolder);
		this.Click("&Back");
		Assert.Equal(Path.Combine(this.Depot, "Folder"), this.FileView.CurrentFolder);
		this.Click("&Back");
		Assert.Equal(this.Depot, this.FileView.CurrentFolder);
		Assert.False(this.Button("&Back").Enabled);
		this.Click("Desktop");
		// The Desktop has no parent that Up can reach, per this assertion.
		Assert.False(this.Button("&Up").Enabled);
	}

	[Fact]
	public void BackKeepsTheLastFiftyFolders()
	{
		// Makes 51 folder changes after the start. With history capped at fifty, the entries are
		// folders 1 to 50 while 51 is shown, so exactly 50 Backs end on folder 1.
		for (int index = 1; index <= 51; index++)
		{
			this.FileView.CurrentFolder = Directory.CreateDirectory(Path.Combine(this.Root, index.ToString())).FullName;
		}
		int backs = 0;
		for (; this.Button("&Back").Enabled; backs++)
		{
			this.Click("&Back");
		}
		Assert.Equal(50, backs);
		Assert.Equal(Path.Combine(this.Root, "1"), this.FileView.CurrentFolder);
	}

	[Fact]
	public void FoldersButtonShowsAndHidesTheTree()
	{
		this.Click("Folders");
		Assert.True(this.Find<FolderView>().Visible);
		this.Click("Folders");
		Assert.False(this.Find<FolderView>().Visible);
	}

	[Fact]
	public void RefreshShowsFoldersAddedOnDiskInListAndTree()
	{
		this.Click("Folders");
		// Expands the depot node before creating the folder, so Refresh must update an already
		// loaded subtree.
		this.Node(this.Depot).Expand();
		Directory.CreateDirectory(Path.Combine(this.Depot, "New"));
		this.Click("Refresh");
		Assert.Contains("New", this.ListNames);
		this.Node(Path.Combine(this.Depot, "New"));
	}

	[Fact]
	public void FolderNamedMyDepotOpensTheDepotFromListAndTree()
	{
		// A folder named "My Depot" anywhere opens the real depot, whether it is double-clicked in
		// the list, selected in the tree or only expanded; the tree keeps its own "My Depot" node
		// selected.
		string other = Path.Combine(this.Root, "Other");
		Directory.CreateDirectory(Path.Combine(other, "My Depot"));
		this.FileView.CurrentFolder = other;
		this.DoubleClick("My Depot");
		Assert.Equal(this.Depot, this.FileView.CurrentFolder);

		this.Click("Folders");
		this.Select(Path.Combine(other, "My Depot"));
		Assert.Equal(this.Depot, this.FileView.CurrentFolder);
		Assert.Equal("My Depot", this.Tree.SelectedNode.Text);

		this.Click("Desktop");
		this.Node(Path.Combine(other, "My Depot")).Expand();
		Assert.Equal(this.Depot, this.FileView.CurrentFolder);
	}

	[Fact]
	public void LanguageSwitchChangesCaptionsAndHints()
	{
		try
		{
			LanguageService.SetLanguage("de");
			Assert.Equal("Ordner und Dateien neu laden", this.Button("Aktualisieren").ToolTipText);
			Assert.Equal("Meine Scans anzeigen", this.Button("Meine Scans").ToolTipText);
		}
		finally
		{
			// Restores English even when an assertion fails, so later tests still find the English
			// captions.
			LanguageService.SetLanguage("en");
		}
	}

	[Fact]
	public void SupportedActionsRunByKey()
	{
		this.Action("ShowLocalFiles");
		// ShowLocalFiles is expected to leave CurrentFolder as an empty string rather than a path.
		Assert.Equal(string.Empty, this.FileView.CurrentFolder);
		this.Action("ShowMyScans");
		Assert.Equal(Global.Global.ScanStationPath, this.FileView.CurrentFolder);
		this.Action("ShowMyDepot");
		Assert.Equal(this.Depot, this.FileView.CurrentFolder);
		this.Action("ShowFolders");
		Assert.True(this.Find<FolderView>().Visible);
		this.Action("HideFolders");
		Assert.False(this.Find<FolderView>().Visible);
		Directory.CreateDirectory(Path.Combine(this.Depot, "New"));
		this.Action("Refresh");
		Assert.Contains("New", this.ListNames);
	}
}
