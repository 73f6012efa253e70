// Stand-in for DevExpress.XtraBars, which no registry serves: the toolbar members that the File Explorer
// modules call, drawn with System.Windows.Forms tool strips.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace DevExpress.XtraBars;

public enum BarCanDockStyle { Top, Bottom, Left, Right }

public enum BarDockStyle { None, Top, Bottom, Left, Right }

public enum BarLinkUserDefines { None, PaintStyle }

public enum BarItemPaintStyle { Standard, CaptionGlyph }

public enum BarButtonStyle { Default, Check, DropDown }

public enum BarCheckStyles { Standard, Radio }

public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

public class ItemClickEventArgs : System.EventArgs
{
	public ItemClickEventArgs(BarItem item)
	{
		this.Item = item;
	}

	public BarItem Item { get; }
}

public class BarManager : Component, ISupportInitialize
{
	private ImageList _images;

	public BarManager(IContainer container)
	{
		container.Add(this);
	}

	public List<Bar> Bars { get; } = new List<Bar>();

	public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

	public List<BarItem> Items { get; } = new List<BarItem>();

	public Control Form { get; set; }

	public int MaxItemId { get; set; }

	public ImageList Images
	{
		get => this._images;
		set
		{
			this._images = value;
			this.Items.ForEach(item => item.UpdateViews());
		}
	}

	void ISupportInitialize.BeginInit()
	{
	}

	void ISupportInitialize.EndInit()
	{
		this.Items.ForEach(item => item.Manager = this);
		foreach (Bar bar in this.Bars)
		{
			bar.Manager = this;
			foreach (LinkPersistInfo link in bar.LinksPersistInfo)
			{
				if (link.BeginGroup)
				{
					bar.Strip.Items.Add(new ToolStripSeparator());
				}
				ToolStripItem view = link.Item is BarButtonItem { DropDownControl: PopupMenu menu }
					? new ToolStripDropDownButton { DropDown = menu.CreateMenu() }
					: new ToolStripButton();
				bar.Strip.Items.Add(link.Item.AddView(view, link.PaintStyle));
			}
		}
		this.LayoutBars();
	}

	/// <summary>
	/// Puts each visible bar's strip into the dock control of its dock style, and sizes the dock controls to them.
	/// </summary>
	internal void LayoutBars()
	{
		foreach (BarDockControl dockControl in this.DockControls)
		{
			bool vertical = dockControl.Dock == DockStyle.Left || dockControl.Dock == DockStyle.Right;
			ToolStrip[] strips = this.Bars.Where(bar => bar.Visible && (DockStyle)bar.DockStyle == dockControl.Dock).Select(bar => bar.Strip).ToArray();
			foreach (ToolStrip strip in strips)
			{
				strip.Dock = vertical ? DockStyle.Left : DockStyle.Top;
				strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
			}
			dockControl.Controls.Clear();
			dockControl.Controls.AddRange(strips);
			int size = strips.Sum(strip => vertical ? strip.PreferredSize.Width : strip.PreferredSize.Height);
			dockControl.Size = vertical ? new Size(size, dockControl.Height) : new Size(dockControl.Width, size);
		}
	}

	/// <summary>
	/// Writes each bar's dock style and visibility to the file.
	/// </summary>
	public void SaveLayoutToXml(string xmlFile)
	{
		// Saves only each bar's name, dock style and visibility, less than the layout DevExpress
		// writes.
		new XElement("Layout", this.Bars.Select(bar => new XElement("Bar",
			new XAttribute("Name", bar.BarName),
			new XAttribute("DockStyle", bar.DockStyle),
			new XAttribute("Visible", bar.Visible)))).Save(xmlFile);
	}

	/// <summary>
	/// Applies a layout written by SaveLayoutToXml; a file that cannot be read throws.
	/// </summary>
	public void RestoreLayoutFromXml(string xmlFile)
	{
		foreach (XElement element in XElement.Load(xmlFile).Elements("Bar"))
		{
			Bar bar = this.Bars.Single(candidate => candidate.BarName == (string)element.Attribute("Name"));
			bar.DockStyle = (BarDockStyle)System.Enum.Parse(typeof(BarDockStyle), (string)element.Attribute("DockStyle"));
			bar.Visible = (bool)element.Attribute("Visible");
		}
	}
}

public class BarDockControl : Panel
{
	public BarManager Manager { get; set; }
}

public class Bar
{
	private BarDockStyle _dockStyle;
	private bool _visible = true;

	internal BarManager Manager { get; set; }

	internal ToolStrip Strip { get; } = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };

	public string BarName { get; set; }

	public string Text { get; set; }

	/// <summary>
	/// CanDockStyle, DockCol and DockRow are only stored in this stub. DevExpress uses them to
	/// limit where a bar may dock and to order bars on a dock.
	/// </summary>
	public BarCanDockStyle CanDockStyle { get; set; }

	public int DockCol { get; set; }

	public int DockRow { get; set; }

	public BarDockStyle DockStyle
	{
		get => this._dockStyle;
		set
		{
			this._dockStyle = value;
			this.Manager?.LayoutBars();
		}
	}

	public bool Visible
	{
		get => this._visible;
		set
		{
			this._visible = value;
			this.Manager?.LayoutBars();
		}
	}

	public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

	public BarOptions OptionsBar { get; } = new BarOptions();
}

/// <summary>
/// These options only hold values in this stub. In DevExpress they govern closing, customizing and
/// whether the bar fills its dock row.
/// </summary>
public class BarOptions
{
	public bool DisableClose { get; set; }

	public bool DisableCustomization { get; set; }

	public bool UseWholeRow { get; set; }
}

/// <summary>
/// A link of an item on a bar or menu: whether a separator stands before it, and how it is drawn.
/// </summary>
public class LinkPersistInfo
{
	public LinkPersistInfo(BarItem item, bool beginGroup = false)
	{
		this.Item = item;
		this.BeginGroup = beginGroup;
	}

	public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle)
		: this(item)
	{
		this.PaintStyle = paintStyle;
	}

	/// <summary>
	/// Only item, beginGroup and paintStyle are kept. This stub drops userDefines, keyTip, visible,
	/// mostRecentlyUsed, width and glyph, which DevExpress keeps on the link.
	/// </summary>
	public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle)
		: this(item, beginGroup)
	{
		this.PaintStyle = paintStyle;
	}

	public BarItem Item { get; }

	public bool BeginGroup { get; }

	public BarItemPaintStyle PaintStyle { get; }
}

public class BarItemImageOptions
{
	public int ImageIndex { get; set; } = -1;
}

/// <summary>
/// An item of the toolbar; every tool strip item that shows it follows its properties.
/// </summary>
public class BarItem : Component
{
	private readonly List<ToolStripItem> _views = new List<ToolStripItem>();
	private string _caption;
	private string _hint;
	private bool _enabled = true;

	public event ItemClickEventHandler ItemClick;

	public BarManager Manager { get; internal set; }

	public int Id { get; set; }

	public string Name { get; set; }

	public object Tag { get; set; }

	public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();

	public string Caption { get => this._caption; set => this.Set(ref this._caption, value); }

	public string Hint { get => this._hint; set => this.Set(ref this._hint, value); }

	public bool Enabled { get => this._enabled; set => this.Set(ref this._enabled, value); }

	public int ImageIndex
	{
		get => this.ImageOptions.ImageIndex;
		set
		{
			this.ImageOptions.ImageIndex = value;
			this.UpdateViews();
		}
	}

	internal virtual bool IsChecked => false;

	internal ToolStripItem AddView(ToolStripItem view, BarItemPaintStyle paintStyle)
	{
		view.Tag = paintStyle;
		view.AutoToolTip = false;
		view.Click += (sender, e) => this.OnClick();
		this._views.Add(view);
		this.UpdateView(view);
		return view;
	}

	protected void Set<T>(ref T field, T value)
	{
		field = value;
		this.UpdateViews();
	}

	internal void UpdateViews()
	{
		this._views.ForEach(this.UpdateView);
	}

	private void UpdateView(ToolStripItem view)
	{
		ImageList images = this.Manager?.Images;
		view.Image = images != null && this.ImageIndex >= 0 && this.ImageIndex < images.Images.Count ? images.Images[this.ImageIndex] : null;
		view.Text = this.Caption;
		view.ToolTipText = string.IsNullOrEmpty(this.Hint) ? this.Caption : this.Hint;
		view.Enabled = this.Enabled;
		view.DisplayStyle = view.Image == null || (BarItemPaintStyle)view.Tag == BarItemPaintStyle.CaptionGlyph || view.Owner is ToolStripDropDownMenu
			? ToolStripItemDisplayStyle.ImageAndText
			: ToolStripItemDisplayStyle.Image;
		switch (view)
		{
			case ToolStripButton button:
				button.Checked = this.IsChecked;
				break;
			case ToolStripMenuItem menuItem:
				menuItem.Checked = this.IsChecked;
				break;
		}
	}

	protected virtual void OnClick()
	{
		this.ItemClick?.Invoke(this, new ItemClickEventArgs(this));
	}
}

public class BarButtonItem : BarItem
{
	private bool _down;

	public event ItemClickEventHandler DownChanged;

	public BarButtonStyle ButtonStyle { get; set; }

	/// <summary>
	/// Only stored in this stub. In DevExpress it makes a click on the whole button open the
	/// drop-down.
	/// </summary>
	public bool ActAsDropDown { get; set; }

	public PopupMenu DropDownControl { get; set; }

	public bool Down
	{
		get => this._down;
		set
		{
			if (this._down == value)
			{
				return;
			}
			this.Set(ref this._down, value);
			this.DownChanged?.Invoke(this, new ItemClickEventArgs(this));
		}
	}

	internal override bool IsChecked => this.Down;

	protected override void OnClick()
	{
		if (this.ButtonStyle == BarButtonStyle.Check)
		{
			this.Down = !this.Down;
		}
		base.OnClick();
	}
}

public class BarCheckItem : BarItem
{
	private bool _checked;

	public BarCheckStyles CheckStyle { get; set; }

	public int GroupIndex { get; set; }

	/// <summary>
	/// Checking an item of a group unchecks the others of that group.
	/// </summary>
	public bool Checked
	{
		get => this._checked;
		set
		{
			if (value && this.GroupIndex != 0)
			{
				foreach (BarCheckItem other in this.Manager.Items.OfType<BarCheckItem>().Where(item => item != this && item.GroupIndex == this.GroupIndex))
				{
					other.Set(ref other._checked, false);
				}
			}
			this.Set(ref this._checked, value);
		}
	}

	internal override bool IsChecked => this.Checked;

	protected override void OnClick()
	{
		this.Checked = this.GroupIndex != 0 || !this.Checked;
		base.OnClick();
	}
}

public class BarCheckItemLink
{
	internal BarCheckItemLink(BarCheckItem item)
	{
		this.Item = item;
	}

	public BarCheckItem Item { get; }
}

public class PopupMenu : Component, ISupportInitialize
{
	public PopupMenu(IContainer container)
	{
		container.Add(this);
	}

	public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

	public BarManager Manager { get; set; }

	public string Name { get; set; }

	public IEnumerable<BarCheckItemLink> ItemLinks => this.LinksPersistInfo.Select(link => new BarCheckItemLink((BarCheckItem)link.Item));

	internal ToolStripDropDownMenu CreateMenu()
	{
		var menu = new ToolStripDropDownMenu();
		foreach (LinkPersistInfo link in this.LinksPersistInfo)
		{
			var view = new ToolStripMenuItem();
			menu.Items.Add(view);
			link.Item.AddView(view, link.PaintStyle);
		}
		return menu;
	}

	void ISupportInitialize.BeginInit()
	{
	}

	void ISupportInitialize.EndInit()
	{
	}
}
