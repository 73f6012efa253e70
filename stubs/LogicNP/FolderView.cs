// Stand-in for LogicNP's FolderView control, which no registry serves: the members that the older File Explorer
// module calls, a folder tree on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LogicNP.FileViewControl;

namespace LogicNP.FolderViewControl;

public enum BorderStyles { NoBorder, FixedSingle }

public delegate void BeforeExpandHandler(object sender, FolderViewCancelEventArgs e);

public delegate void BeforeSelectHandler(object sender, FolderViewCancelEventArgs e);

public class FolderViewCancelEventArgs : CancelEventArgs
{
	internal FolderViewCancelEventArgs(FolderViewNode node)
	{
		this.Node = node;
	}

	public FolderViewNode Node { get; }
}

public class FolderViewNode
{
	private readonly FolderView _folderView;
	private readonly TreeNode _treeNode;

	internal FolderViewNode(FolderView folderView, TreeNode treeNode)
	{
		this._folderView = folderView;
		this._treeNode = treeNode;
	}

	public string DisplayName => this._treeNode.Text;

	/// <summary>
	/// Set, it selects the node without opening its folder in the linked FileView.
	/// </summary>
	public bool Selected
	{
		get => this._treeNode.IsSelected;
		set
		{
			this._folderView.Selecting = true;
			this._treeNode.TreeView.SelectedNode = value ? this._treeNode : null;
			this._folderView.Selecting = false;
		}
	}
}

/// <summary>
/// The folder tree: the drives, a folder's subfolders loaded when it is expanded; a selected folder opens in FileView.
/// </summary>
public class FolderView : UserControl
{
	private readonly TreeView _treeView = new TreeView { Dock = DockStyle.Fill, HideSelection = false };

	public FolderView()
	{
		this._treeView.BeforeExpand += this.TreeViewBeforeExpandHandler;
		this._treeView.BeforeSelect += this.TreeViewBeforeSelectHandler;
		this._treeView.AfterSelect += this.TreeViewAfterSelectHandler;
		this.Controls.Add(this._treeView);
		this.RefreshView();
	}

	public event BeforeExpandHandler BeforeExpand;

	public event BeforeSelectHandler BeforeSelect;

	/// <summary>
	/// Only stored in this stub, with no effect on drawing. LogicNP's FolderView draws its border
	/// from this value.
	/// </summary>
	public new BorderStyles BorderStyle { get; set; }

	public FileView FileView { get; set; }

	internal bool Selecting { get; set; }

	public void RefreshView()
	{
		// The stub roots the tree at the logical drives alone, while LogicNP's FolderView shows
		// the shell namespace under the Desktop.
		LoadFolders(this._treeView.Nodes, () => Directory.GetLogicalDrives());
	}

	private static void LoadFolders(TreeNodeCollection nodes, Func<string[]> read)
	{
		nodes.Clear();
		try
		{
			foreach (string path in read().OrderBy(path => path))
			{
				TreeNode node = nodes.Add(Path.GetFileName(path) is { Length: > 0 } name ? name : path);
				node.Tag = path;
				node.Nodes.Add(string.Empty);
			}
		}
		catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
		{
		}
	}

	private void TreeViewBeforeExpandHandler(object sender, TreeViewCancelEventArgs e)
	{
		var args = new FolderViewCancelEventArgs(new FolderViewNode(this, e.Node));
		this.BeforeExpand?.Invoke(this, args);
		e.Cancel = args.Cancel;
		if (!e.Cancel && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null)
		{
			LoadFolders(e.Node.Nodes, () => Directory.GetDirectories((string)e.Node.Tag));
		}
	}

	private void TreeViewBeforeSelectHandler(object sender, TreeViewCancelEventArgs e)
	{
		if (!this.Selecting)
		{
			var args = new FolderViewCancelEventArgs(new FolderViewNode(this, e.Node));
			this.BeforeSelect?.Invoke(this, args);
			e.Cancel = args.Cancel;
		}
	}

	private void TreeViewAfterSelectHandler(object sender, TreeViewEventArgs e)
	{
		if (!this.Selecting && this.FileView != null)
		{
			this.FileView.CurrentFolder = (string)e.Node.Tag;
		}
	}
}
