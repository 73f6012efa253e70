// Stand-in for DevExpress, which no registry serves: the splitter, view modes and event arguments that the
// File Explorer modules use, on System.Windows.Forms.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class SplitterControl : Splitter
	{
	}
}

namespace DevExpress.Dialogs.Core.View
{
	public enum ViewMode { VeryLargeIcon, LargeIcon, MediumIcon, SmallIcon, List, Details, Tile, Content }
}

namespace DevExpress.XtraDialogs.FileExplorerExtensions
{
	/// <summary>
	/// The folder that a file or folder view changed to, as a path ("" is the computer level).
	/// </summary>
	public class CurrentItemChangedEventArgs : EventArgs
	{
		public CurrentItemChangedEventArgs(string currentItem)
		{
			this.CurrentItem = currentItem;
		}

		public string CurrentItem { get; }
	}
}
