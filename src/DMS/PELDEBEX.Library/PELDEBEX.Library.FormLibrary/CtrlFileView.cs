/*
 * Lists a folder's subfolders, then its files, in a ListView. Navigation goes through Open, which
 * sets CurrentPath, reloads the items and raises CurrentItemChanged. Double-clicking a folder or
 * calling GoUp passes through SetCurrentPath, which records history. GoBack and GoForward move
 * paths between the two history stacks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Dialogs.Core.View;
using DevExpress.XtraDialogs.FileExplorerExtensions;

namespace PELDEBEX.Library.FormLibrary;

/// <summary>
/// A folder's subfolders and files, with Back and Forward history. The path "" is the computer level: the drives.
/// </summary>
public class CtrlFileView : UserControl
{
	private readonly ListView _listView = new ListView { Dock = DockStyle.Fill };
	private readonly Stack<string> _backHistory = new Stack<string>();
	/// <summary>
	/// Each move pushes the current path on one stack and pops the target from the other. A new
	/// navigation clears this stack.
	/// </summary>
	private readonly Stack<string> _forwardHistory = new Stack<string>();
	private ViewMode _viewMode;

	public event EventHandler<CurrentItemChangedEventArgs> CurrentItemChanged;

	public CtrlFileView()
	{
		this._listView.Columns.Add("Name", 300);
		this._listView.DoubleClick += this.ListViewDoubleClickHandler;
		this.Controls.Add(this._listView);
		this.ViewMode = ViewMode.MediumIcon;
	}

	#region Properties

	/// <summary>
	/// Null before the first navigation. CanGoUp is false for both null and "".
	/// </summary>
	public string CurrentPath { get; private set; }

	public bool CanGoBack => this._backHistory.Count > 0;

	public bool CanGoForward => this._forwardHistory.Count > 0;

	public bool CanGoUp => !string.IsNullOrEmpty(this.CurrentPath);

	public ViewMode ViewMode
	{
		get => this._viewMode;
		set
		{
			this._viewMode = value;
			// All three icon sizes share View.LargeIcon, and any mode not listed falls to Details.
			this._listView.View = value switch
			{
				ViewMode.VeryLargeIcon or ViewMode.LargeIcon or ViewMode.MediumIcon => View.LargeIcon,
				ViewMode.SmallIcon => View.SmallIcon,
				ViewMode.List => View.List,
				ViewMode.Tile => View.Tile,
				_ => View.Details,
			};
		}
	}

	#endregion

	#region Navigation

	/// <summary>
	/// Opens the folder; the folder shown already is read again from disk, with no event and no history.
	/// </summary>
	public void SetCurrentPath(string path)
	{
		if (path == this.CurrentPath)
		{
			this.LoadItems();
			return;
		}
		// The first navigation leaves no entry behind, because there is no earlier folder.
		if (this.CurrentPath != null)
		{
			this._backHistory.Push(this.CurrentPath);
		}
		this._forwardHistory.Clear();
		this.Open(path);
	}

	public void SetCurrentItem(string path)
	{
		this.SetCurrentPath(path);
	}

	public void SetCurrentSpecialFolder(Environment.SpecialFolder folder)
	{
		this.SetCurrentPath(Environment.GetFolderPath(folder));
	}

	public void GoBack()
	{
		if (this.CanGoBack)
		{
			this._forwardHistory.Push(this.CurrentPath);
			this.Open(this._backHistory.Pop());
		}
	}

	public void GoForward()
	{
		if (this.CanGoForward)
		{
			this._backHistory.Push(this.CurrentPath);
			this.Open(this._forwardHistory.Pop());
		}
	}

	/// <summary>
	/// Opens the parent folder; above a drive's root is the computer level.
	/// </summary>
	public void GoUp()
	{
		if (this.CanGoUp)
		{
			// From "C:\Data", GetDirectoryName gives "C:\". From "C:\" it gives null, which
			// becomes "", the drives.
			this.SetCurrentPath(Path.GetDirectoryName(this.CurrentPath) ?? string.Empty);
		}
	}

	private void Open(string path)
	{
		this.CurrentPath = path;
		this.LoadItems();
		this.CurrentItemChanged?.Invoke(this, new CurrentItemChangedEventArgs(path));
	}

	#endregion

	#region Methods

	/// <summary>
	/// The subfolders of a folder, the drives for "", none for a folder that is missing or cannot be read.
	/// </summary>
	internal static IEnumerable<string> GetFolders(string path)
	{
		return Read(() => path == string.Empty ? Directory.GetLogicalDrives() : Directory.GetDirectories(path));
	}

	internal static string GetDisplayName(string path)
	{
		string name = Path.GetFileName(path);
		// For a drive root such as "C:\", GetFileName returns "", so the whole path is shown.
		return name == string.Empty ? path : name;
	}

	private static IEnumerable<string> Read(Func<string[]> read)
	{
		try
		{
			// read() runs inside the try, so errors from the directory listing are caught. The
			// sort is deferred, but it works over an array that is already filled.
			return read().OrderBy(path => path, StringComparer.OrdinalIgnoreCase);
		}
		catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
		{
			return Enumerable.Empty<string>();
		}
	}

	private void LoadItems()
	{
		this._listView.BeginUpdate();
		this._listView.Items.Clear();
		foreach (string folder in GetFolders(this.CurrentPath))
		{
			// Only folder items carry a Tag with the full path. Files get none, so the
			// double-click handler ignores them.
			this._listView.Items.Add(new ListViewItem(GetDisplayName(folder)) { Tag = folder });
		}
		// The computer level shows drives only and no files.
		if (this.CurrentPath != string.Empty)
		{
			foreach (string file in Read(() => Directory.GetFiles(this.CurrentPath)))
			{
				this._listView.Items.Add(Path.GetFileName(file));
			}
		}
		this._listView.EndUpdate();
	}

	private void ListViewDoubleClickHandler(object sender, EventArgs e)
	{
		if (this._listView.SelectedItems.Count == 1 && this._listView.SelectedItems[0].Tag is string folder)
		{
			this.SetCurrentPath(folder);
		}
	}

	#endregion
}
