/*
 * Builds the toolbar icon list once, on the class's first use. Each constant is the index of one
 * image in that list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PELDEBEX.Client.Icon;

/// <summary>
/// The client's toolbar icons. The icon art is not in this repository: each image is a blank placeholder.
/// </summary>
public static class ControlIconList
{
	public const int Refresh = 0;
	public const int NavigationPane = 1;
	public const int Depot = 2;
	public const int Scan = 3;
	public const int Desktop = 4;
	public const int ThisPC = 5;
	public const int Documents = 6;
	public const int ExplorerUp = 7;
	public const int ExplorerBack = 8;
	public const int ExplorerForward = 9;
	public const int ExtraLargeIcon = 10;
	public const int LargeIcon = 11;
	public const int MediumIcon = 12;
	public const int SmallIcon = 13;
	public const int List = 14;
	public const int Detail = 15;
	public const int Tiles = 16;
	public const int Content = 17;

	public static ImageList ImageList { get; } = CreateImageList();

	private static ImageList CreateImageList()
	{
		var imageList = new ImageList();
		// The loop runs from 0 up to Content, which is 17, so it adds 18 bitmaps of 16 by 16
		// pixels. That gives every constant from Refresh to Content an image at its own index. A
		// constant added past Content needs this bound moved to it.
		for (int index = 0; index <= Content; index++)
		{
			imageList.Images.Add(new Bitmap(16, 16));
		}
		return imageList;
	}
}
