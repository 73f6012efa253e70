/*
 * Base of the module tests. Its constructor builds a GUID-named temp tree with Depot/Folder and
 * Depot/file.txt, and points the static Global paths at it. Parallel test runs are turned off for
 * the assembly. Open creates windows through Program.CreateWindow, and the helpers find controls
 * depth-first, click tool strip items by their text and pump messages. Dispose closes the window
 * and deletes the whole tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PELDEBEX.Client;
using PELDEBEX.Client.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELDEBEX.Client.Tests;

/// <summary>
/// Opens a module as the start does, on folders made for the test, and clicks through it as a user would.
/// </summary>
public abstract class ModuleTest : IDisposable
{
	protected readonly string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
	protected Form Window;
	protected BaseUserControl Module;

	protected ModuleTest()
	{
		Directory.CreateDirectory(Path.Combine(this.Depot, "Folder"));
		File.WriteAllText(Path.Combine(this.Depot, "file.txt"), string.Empty);
		Global.Global.DataPath = Path.Combine(this.Root, "Data");
		Global.Global.MyDepotPath = this.Depot;
		Global.Global.ScanStationPath = Directory.CreateDirectory(Path.Combine(this.Root, "Scans")).FullName;
	}

	protected string Depot => Path.Combine(this.Root, "Depot");

	protected string[] ListNames => this.Find<ListView>().Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();

	protected TreeView Tree => this.Find<TreeView>();

	protected void Open(string moduleName)
	{
		// Disposing the old window before creating the new one lets the old module finish its
		// dispose work before the new one starts.
		this.Window?.Dispose();
		this.Window = Program.CreateWindow(moduleName);
		this.Window.Show();
		// CreateWindow adds only the module to the window, so it is Controls[0].
		this.Module = (BaseUserControl)this.Window.Controls[0];
		Pump();
	}

	/// <summary>
	/// Runs the window's messages, and what the module does after a short delay.
	/// </summary>
	protected static void Pump(int milliseconds = 50)
	{
		// Calls DoEvents every 10 ms until the time is up. The last call runs the queue at least
		// once, even for 0 ms.
		for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; Thread.Sleep(10))
		{
			Application.DoEvents();
		}
		Application.DoEvents();
	}

	protected T Find<T>(Control parent = null) where T : Control
	{
		return FindAll<T>(parent ?? this.Window).First();
	}

	protected static IEnumerable<T> FindAll<T>(Control parent) where T : Control
	{
		// Each child comes before its own descendants (Prepend), and controls that are not T drop
		// out as null. Find therefore returns the first match in that depth-first order and throws
		// when there is none.
		return parent.Controls.Cast<Control>().SelectMany(child => FindAll<T>(child).Prepend(child as T)).Where(control => control != null);
	}

	protected ToolStripItem Button(string text)
	{
		// Looks only at top-level strip items, not drop-down items. Single throws when no item or
		// more than one item has that text.
		return FindAll<ToolStrip>(this.Window).SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(item => item.Text == text);
	}

	protected void Click(string text)
	{
		// A disabled item fails the test with its text as the message, instead of a click that
		// does nothing.
		Assert.True(this.Button(text).Enabled, text);
		this.Button(text).PerformClick();
		Pump();
	}

	protected void DoubleClick(string name)
	{
		var listView = this.Find<ListView>();
		listView.Items.Cast<ListViewItem>().Single(item => item.Text == name).Selected = true;
		// OnDoubleClick is protected, so reflection raises DoubleClick as a user's double-click
		// would.
		typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(listView, new object[] { EventArgs.Empty });
		Pump();
	}

	/// <summary>
	/// The tree's node of the folder, its parents expanded as a user opens them.
	/// </summary>
	protected TreeNode Node(string path)
	{
		var folders = new List<string>();
		// Builds the chain from the root down. For example, C:\T\Depot gives C:\, C:\T and
		// C:\T\Depot, and the loop ends when GetDirectoryName returns null for C:\.
		for (string folder = path; !string.IsNullOrEmpty(folder); folder = Path.GetDirectoryName(folder))
		{
			folders.Insert(0, folder);
		}
		TreeNode node = null;
		foreach (string folder in folders)
		{
			// Expands each parent before its children are searched, since subfolders are loaded
			// only on expand. Tags must equal the paths exactly.
			node?.Expand();
			node = (node?.Nodes ?? this.Tree.Nodes).Cast<TreeNode>().Single(candidate => (string)candidate.Tag == folder);
		}
		return node;
	}

	protected void Select(string path)
	{
		this.Tree.SelectedNode = this.Node(path);
		Pump();
	}

	public void Dispose()
	{
		this.Window?.Dispose();
		// Deletes recursively, including any layout files written under Data.
		Directory.Delete(this.Root, true);
	}
}
