// Stand-in for LogicNP's FileView control, which no registry serves: the members that the older File Explorer
// module calls, listing folders and files with System.Windows.Forms.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LogicNP.FileViewControl;

public enum BorderStyles { NoBorder, FixedSingle }

public delegate void ItemDblClickEventHandler(object sender, FileViewCancelEventArgs e);

public delegate void CurrentFolderChangedEventHandler(object sender, EventArgs e);

/// <summary>
/// A folder or file of the list.
/// </summary>
public class ListItem
{
	private readonly bool _isFolder;

	internal ListItem(string path, bool isFolder)
	{
		this.Path = path;
		this._isFolder = isFolder;
	}

	public string Path { get; }

	public string DisplayName => System.IO.Path.GetFileName(this.Path) is { Length: > 0 } name ? name : this.Path;

	public bool IsFolder()
	{
		return this._isFolder;
	}
}

public class FileViewCancelEventArgs : CancelEventArgs
{
	internal FileViewCancelEventArgs(ListItem item)
	{
		this.Item = item;
	}

	public ListItem Item { get; }
}

/// <summary>
/// An id of a folder; freed, it names none.
/// </summary>
public class PIDL
{
	internal PIDL(string path)
	{
		this.Path = path;
	}

	internal string Path { get; set; }
}

public class Utilities
{
	public PIDL PIDLCopy(PIDL pidl)
	{
		return new PIDL(pidl.Path);
	}

	public void PIDLFree(PIDL pidl)
	{
		pidl.Path = null;
	}
}

/// <summary>
/// The folders and files of CurrentFolder; "" is the computer level, which lists the drives.
/// </summary>
public class FileView : UserControl
{
	private readonly ListView _listView = new ListView { Dock = DockStyle.Fill, View = View.List };
	private string _currentFolder;

	public FileView(IContainer container)
	{
		container.Add(this);
		this._listView.DoubleClick += this.ListViewDoubleClickHandler;
		this.Controls.Add(this._listView);
	}

	public event ItemDblClickEventHandler ItemDblClick;

	public event CurrentFolderChangedEventHandler CurrentFolderChanged;

	public new BorderStyles BorderStyle { get; set; }

	public Utilities Utilities { get; } = new Utilities();

	public string CurrentFolder
	{
		get => this._currentFolder;
		set
		{
			if (value == this._currentFolder)
			{
				return;
			}
			this._currentFolder = value;
			this.RefreshView();
			this.CurrentFolderChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	public PIDL CurrentPIDL
	{
		get => new PIDL(this.CurrentFolder);
		set => this.CurrentFolder = value.Path;
	}

	public void GoUp()
	{
		if (!string.IsNullOrEmpty(this.CurrentFolder))
		{
			this.CurrentFolder = Path.GetDirectoryName(this.CurrentFolder) ?? string.Empty;
		}
	}

	/// <summary>
	/// Reads CurrentFolder again from disk; a folder that is missing or cannot be read lists nothing.
	/// </summary>
	public void RefreshView()
	{
		this._listView.Items.Clear();
		try
		{
			string[] folders = this.CurrentFolder == string.Empty ? Directory.GetLogicalDrives() : Directory.GetDirectories(this.CurrentFolder);
			string[] files = this.CurrentFolder == string.Empty ? new string[0] : Directory.GetFiles(this.CurrentFolder);
			foreach (ListItem item in folders.OrderBy(path => path).Select(path => new ListItem(path, true))
				.Concat(files.OrderBy(path => path).Select(path => new ListItem(path, false))))
			{
				this._listView.Items.Add(new ListViewItem(item.DisplayName) { Tag = item });
			}
		}
		catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
		{
		}
	}

	private void ListViewDoubleClickHandler(object sender, EventArgs e)
	{
		if (this._listView.SelectedItems.Count != 1)
		{
			return;
		}
		var item = (ListItem)this._listView.SelectedItems[0].Tag;
		var args = new FileViewCancelEventArgs(item);
		this.ItemDblClick?.Invoke(this, args);
		if (!args.Cancel && item.IsFolder())
		{
			this.CurrentFolder = item.Path;
		}
	}
}
