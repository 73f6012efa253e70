/*
 * Shows folders as a tree, starting from the drives. SetCurrentItem, the CurrentPath setter and a
 * user's selection all meet in SetCurrentItem. It stores the path, expands the tree down to that
 * path and raises CurrentItemChanged. Subfolders are loaded only when a node is expanded or walked
 * through.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraDialogs.FileExplorerExtensions;

namespace PELDEBEX.Library.FormLibrary;

/// <summary>
/// The folder tree: the drives, each folder's subfolders loaded when it is expanded.
/// </summary>
public class CtrlFolderView : UserControl
{
	private readonly TreeView _treeView = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
	private string _currentPath;

	public event EventHandler<CurrentItemChangedEventArgs> CurrentItemChanged;

	public CtrlFolderView()
	{
		this._treeView.BeforeExpand += this.TreeViewBeforeExpandHandler;
		this._treeView.AfterSelect += this.TreeViewAfterSelectHandler;
		this.Controls.Add(this._treeView);
		AddFolders(this._treeView.Nodes, string.Empty);
	}

	public string CurrentPath
	{
		get => this._currentPath;
		set => this.SetCurrentItem(value);
	}

	/// <summary>
	/// Expands the tree to the folder and selects it; a change of folder raises CurrentItemChanged.
	/// </summary>
	public void SetCurrentItem(string path)
	{
		// _currentPath is set before SelectNode. So the AfterSelect that SelectNode raises calls
		// back with the same path and returns here, with no second event.
		if (path == this._currentPath)
		{
			return;
		}
		this._currentPath = path;
		this.SelectNode(path);
		this.CurrentItemChanged?.Invoke(this, new CurrentItemChangedEventArgs(path));
	}

	/// <summary>
	/// Reads the tree again from disk and keeps its selection.
	/// </summary>
	public override void Refresh()
	{
		// Rebuilding clears every loaded level and leaves only the drives. SelectNode then expands
		// the path to the current folder again.
		AddFolders(this._treeView.Nodes, string.Empty);
		this.SelectNode(this._currentPath);
		base.Refresh();
	}

	#region Methods

	private static void AddFolders(TreeNodeCollection nodes, string path)
	{
		nodes.Clear();
		foreach (string folder in CtrlFileView.GetFolders(path))
		{
			TreeNode node = nodes.Add(CtrlFileView.GetDisplayName(folder));
			node.Tag = folder;
			// The empty child has a null Tag and stands in for unread subfolders, so the node
			// shows an expand glyph.
			node.Nodes.Add(string.Empty);
		}
	}

	private static void LoadSubFolders(TreeNode node)
	{
		// Only that single Tag-less child means the node is unread. After loading, the children
		// carry Tags, so expanding again reads nothing. A folder with no subfolders ends up with
		// no children.
		if (node.Nodes.Count == 1 && node.Nodes[0].Tag == null)
		{
			AddFolders(node.Nodes, (string)node.Tag);
		}
	}

	private void SelectNode(string path)
	{
		var folders = new List<string>();
		// The loop builds the chain from the root down. "C:\Data\In" gives "C:\", then "C:\Data",
		// then "C:\Data\In".
		for (string folder = path; !string.IsNullOrEmpty(folder); folder = Path.GetDirectoryName(folder))
		{
			folders.Insert(0, folder);
		}

		TreeNodeCollection nodes = this._treeView.Nodes;
		TreeNode node = null;
		foreach (string folder in folders)
		{
			node?.Expand();
			// Tags are compared as exact strings. A path whose case or form differs from the
			// listed folder is not found, and the deepest match found so far is dropped. In that
			// case the selection is cleared.
			node = nodes.Cast<TreeNode>().FirstOrDefault(candidate => (string)candidate.Tag == folder);
			if (node == null)
			{
				break;
			}
			LoadSubFolders(node);
			nodes = node.Nodes;
		}
		this._treeView.SelectedNode = node;
	}

	private void TreeViewBeforeExpandHandler(object sender, TreeViewCancelEventArgs e)
	{
		LoadSubFolders(e.Node);
	}

	private void TreeViewAfterSelectHandler(object sender, TreeViewEventArgs e)
	{
		this.SetCurrentItem((string)e.Node.Tag);
	}

	#endregion
}
