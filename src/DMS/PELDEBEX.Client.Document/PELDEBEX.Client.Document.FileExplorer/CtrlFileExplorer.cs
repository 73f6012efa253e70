/*
 * A document-explorer module that pairs a folder tree with a file list under a DevExpress toolbar.
 * The constructor sets up icons, view-mode tags, captions, the saved toolbar layout, event
 * handlers and host actions, and Load then points the tree at the depot path. The two views stay
 * in step by passing their current item to each other. A file-view change also updates the enabled
 * state of the Back, Forward and Up buttons and, after a short delay, the checked view-mode item.
 * Toolbar clicks and host actions run the same private navigation methods, and Dispose saves the
 * layout to the file LoadLayout reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Reflection;
using Microsoft.Extensions.Logging;
using System.Windows.Forms;

using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Global;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Utils.Common;
using DevExpress.XtraBars;

namespace PELDEBEX.Client.Document.FileExplorer;

[Module("Documents.FileExplorer.Modules.CtrlFileExplorer", AllowMultipleInstances = true)]
public sealed class CtrlFileExplorer : BaseUserControl
{
	/// <summary>
	/// The logger is keyed by the declaring type, found through reflection.
	/// </summary>
	private static readonly ILogger _logger = AppLogger.CreateLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

	/// <summary>
	/// InitializeComponent has to run first because the later steps use the controls it creates.
	/// </summary>
	public CtrlFileExplorer()
	{
		InitializeComponent();
		InitializeComponentSettings();
		RegisterEventHandler();

		RegisterHandlers();
	}

	private void InitializeComponentSettings()
	{
		SuspendLayout();

		#region Set Images To Controls

		this.standardManager.Images = ControlIconList.ImageList;
		this.btnRefreshView.ImageIndex = ControlIconList.Refresh;
		this.btnShowTreeView.ImageIndex = ControlIconList.NavigationPane;
		this.btnShowMyDepot.ImageIndex = ControlIconList.Depot;
		this.btnShowScanStation.ImageIndex = ControlIconList.Scan;
		this.btnShowPersonalFolder.ImageIndex = ControlIconList.Desktop;
		this.btnShowMyComputer.ImageIndex = ControlIconList.ThisPC;
		this.btnShowMyDocument.ImageIndex = ControlIconList.Documents;
		this.btnNavigateUp.ImageIndex = ControlIconList.ExplorerUp;
		this.btnNavigateBack.ImageIndex = ControlIconList.ExplorerBack;
		this.btnNavigateForward.ImageIndex = ControlIconList.ExplorerForward;
		this.colExtraLarge.ImageIndex = ControlIconList.ExtraLargeIcon;
		this.colLarge.ImageIndex = ControlIconList.LargeIcon;
		this.colMedium.ImageIndex = ControlIconList.MediumIcon;
		this.colSmall.ImageIndex = ControlIconList.SmallIcon;
		this.colList.ImageIndex = ControlIconList.List;
		this.colDetail.ImageIndex = ControlIconList.Detail;
		this.colTiles.ImageIndex = ControlIconList.Tiles;
		this.colContent.ImageIndex = ControlIconList.Content;

		// The navigation buttons start disabled; FileView_CurrentItemChanged turns them on from
		// CanGoUp, CanGoBack and CanGoForward.
		this.btnShowTreeView.Down = false;
		this.btnNavigateUp.Enabled = false;
		this.btnNavigateBack.Enabled = false;
		this.btnNavigateForward.Enabled = false;

		// Each view-mode item carries its ViewMode in Tag. Both view-mode handlers unbox Tag back
		// to ViewMode, so every item in viewModeMenu needs one, because unboxing a null Tag
		// throws.
		this.colExtraLarge.Tag = DevExpress.Dialogs.Core.View.ViewMode.VeryLargeIcon;
		this.colLarge.Tag = DevExpress.Dialogs.Core.View.ViewMode.LargeIcon;
		this.colMedium.Tag = DevExpress.Dialogs.Core.View.ViewMode.MediumIcon;
		this.colSmall.Tag = DevExpress.Dialogs.Core.View.ViewMode.SmallIcon;
		this.colList.Tag = DevExpress.Dialogs.Core.View.ViewMode.List;
		this.colDetail.Tag = DevExpress.Dialogs.Core.View.ViewMode.Details;
		this.colTiles.Tag = DevExpress.Dialogs.Core.View.ViewMode.Tile;
		this.colContent.Tag = DevExpress.Dialogs.Core.View.ViewMode.Content;

		// All view-mode items share GroupIndex 1, so checking one unchecks the others.
		this.colMedium.Checked = true;

		#endregion

		// Down was just set to false, so this call hides the tree and the splitter at startup.
		ShowTreeView();
		SetControlLanguage();
		// The layout is restored after the defaults are set, so a saved layout can replace them.
		LoadLayout();
		ResumeLayout(false);
	}

	/// <summary>
	/// The layout file is DataPath combined with ControlName. If the file is missing, nothing is
	/// restored. Any other failure is logged and the defaults stay in place.
	/// </summary>
	private void LoadLayout()
	{
		try
		{
			string layoutPath = Path.Combine(Global.Global.DataPath, ControlName);
			if (File.Exists(layoutPath))
			{
				standardManager.RestoreLayoutFromXml(layoutPath);
			}
		}
		catch (Exception ex)
		{
			_logger.LogError(ex, "Error while trying to load Layout.");
		}
	}

	private void RegisterEventHandler()
	{
		this.Load += this.CtrlFileExplorerLoadedHandler;

		this.btnRefreshView.ItemClick += MenuStripItemClickHandler;
		this.btnShowMyDepot.ItemClick += MenuStripItemClickHandler;
		this.btnShowScanStation.ItemClick += MenuStripItemClickHandler;
		this.btnShowPersonalFolder.ItemClick += MenuStripItemClickHandler;
		this.btnShowMyComputer.ItemClick += MenuStripItemClickHandler;
		this.btnShowMyDocument.ItemClick += MenuStripItemClickHandler;

		this.btnNavigateUp.ItemClick += MenuStripItemClickHandler;
		this.btnNavigateBack.ItemClick += MenuStripItemClickHandler;
		this.btnNavigateForward.ItemClick += MenuStripItemClickHandler;

		// DownChanged is used rather than ItemClick, so the tree also shows or hides when the Show
		// and Hide actions set Down in code.
		this.btnShowTreeView.DownChanged += MenuStripItemClickHandler;
		
		// Every link in viewModeMenu is cast to BarCheckItemLink, so the menu may hold only check
		// items.
		foreach (BarCheckItemLink barCheckItemLink in this.viewModeMenu.ItemLinks)
		{
			barCheckItemLink.Item.ItemClick += OnViewModeChangedHandler;
		}

		// Each view forwards its current item to the other, which keeps the tree and the list
		// showing the same folder.
		this.ctrlFolderView1.CurrentItemChanged += FolderView_CurrentItemChanged;
		this.ctrlFileView1.CurrentItemChanged += FileView_CurrentItemChanged;

		// This is a static event; Dispose unsubscribes so the language service no longer holds
		// this control.
		LanguageService.LanguageChanged += LanguageChangedHandler;
	}
	/// <summary>
	/// These map host action names onto the same methods the toolbar buttons use.
	/// </summary>
	public override void RegisterHandlers()
	{
		AddSupportedAction(Actions.NavigateUp, NavigateUpActionHandler, false);
		AddSupportedAction(Actions.NavigateBack, NavigateBackActionHandler, false);
		AddSupportedAction(Actions.NavigateForward, NavigateForwardActionHandler, false);
		AddSupportedAction(Actions.ShowTreeView, ShowTreeViewActionHandler, false);
		AddSupportedAction(Actions.HideTreeView, HideTreeViewActionHandler, false);
		AddSupportedAction(Actions.RefreshListView, RefreshListViewActionHandler, false);
	}

	#region Event Handlers
	private void CtrlFileExplorerLoadedHandler(Object sender, EventArgs e)
	{
		this.ctrlFolderView1.CurrentPath = Global.Global.MyDepotPath;
	}
	/// <summary>
	/// The clicked item is found by reference, and the first match returns. An item not listed here
	/// does nothing.
	/// </summary>
	private void MenuStripItemClickHandler(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		#region Top Navigation Bar 
		if (e.Item == this.btnRefreshView)
		{
			RefreshListView();
			return;
		}
		if (e.Item == this.btnShowMyDepot)
		{
			ShowDepot();
			return;
		}
		if (e.Item == this.btnShowScanStation)
		{
			ShowScanStation();
			return;
		}
		if (e.Item == this.btnShowPersonalFolder)
		{
			ShowPersonalFolderView();
			return;
		}
		if (e.Item == this.btnShowMyComputer)
		{
			ShowMyComputerView();
			return;
		}
		if (e.Item == this.btnShowMyDocument)
		{
			ShowMyDocumentView();
			return;
		}
		// This branch runs from DownChanged, and ShowTreeView reads the new Down state.
		if (e.Item == this.btnShowTreeView)
		{
			ShowTreeView();
			return;
		}
		#endregion Navigation Bar

		#region Navigational Buttons (Back, Forward, Up)

		if (e.Item == this.btnNavigateUp)
		{
			NavigateUp();
			return;
		}
		if (e.Item == this.btnNavigateBack)
		{
			NavigateBack();
			return;
		}
		if (e.Item == this.btnNavigateForward)
		{
			NavigateForward();
			return;
		}
		#endregion Navigational Buttons (Back, Forward, Up)
	}

	/// <summary>
	/// The dropdown button takes the icon of the chosen mode, and the file view switches to that
	/// mode.
	/// </summary>
	private void OnViewModeChangedHandler(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
	{
		var viewMode = (DevExpress.Dialogs.Core.View.ViewMode) e.Item.Tag;
		this.btnViewMode.ImageIndex = e.Item.ImageIndex;
		this.ctrlFileView1.ViewMode = viewMode;
	}
	private void FolderView_CurrentItemChanged(object sender, DevExpress.XtraDialogs.FileExplorerExtensions.CurrentItemChangedEventArgs e)
	{
		this.ctrlFileView1.SetCurrentItem(e.CurrentItem);
	}
	private void FileView_CurrentItemChanged(object sender, DevExpress.XtraDialogs.FileExplorerExtensions.CurrentItemChangedEventArgs e)
	{
		// This returns before a window handle exists, so the buttons are not touched and
		// BeginInvoke is not called too early.
		if (!IsHandleCreated)
			return;

		btnNavigateUp.Enabled = ctrlFileView1.CanGoUp;
		btnNavigateBack.Enabled = ctrlFileView1.CanGoBack;
		btnNavigateForward.Enabled = ctrlFileView1.CanGoForward;

		this.ctrlFolderView1.SetCurrentItem(e.CurrentItem);

		// The view mode is read 100 ms later on a thread-pool task. The update is sent back with
		// BeginInvoke because bar items belong to the UI thread. The handle is checked again
		// because the control may be gone by then.
		_ = Task.Run(async () =>
		{
			await Task.Delay(100);
			if (this.IsHandleCreated)
			{
				this.BeginInvoke(new Action(() =>
				{
					var viewMode = ((CtrlFileView)sender).ViewMode;
					foreach (BarCheckItemLink barCheckItemLink in this.viewModeMenu.ItemLinks)
					{
						var item = barCheckItemLink.Item;
						// Only the matching item is checked; the radio group clears the rest. If
						// no tag matches, the menu stays as it is.
						if ((DevExpress.Dialogs.Core.View.ViewMode)item.Tag == viewMode)
						{
							item.Checked = true;
							btnViewMode.ImageIndex = item.ImageIndex;
						}
					}
				}));
			}
		});
	}
	#endregion Event Handlers

	#region IUserControl Members
	/// <summary>
	/// Every action handler returns null; the host gets no result arguments.
	/// </summary>
	private EventArgs RefreshListViewActionHandler(string action, object caller, EventArgs parms)
	{
		RefreshListView();
		return (null);
	}
	private EventArgs NavigateUpActionHandler(string action, object caller, EventArgs parms)
	{
		NavigateUp();
		return (null);
	}

	private EventArgs NavigateBackActionHandler(string action, object caller, EventArgs parms)
	{
		NavigateBack();
		return (null);
	}

	private EventArgs NavigateForwardActionHandler(string action, object caller, EventArgs parms)
	{
		NavigateForward();
		return (null);
	}

	private EventArgs HideTreeViewActionHandler(string action, object caller, EventArgs parms)
	{
		// Down is set only when it actually changes, so DownChanged and ShowTreeView run only on a
		// real toggle.
		if (this.btnShowTreeView.Down)
		{
			this.btnShowTreeView.Down = false;
		}
		return (null);
	}
	private EventArgs ShowTreeViewActionHandler(string action, object caller, EventArgs parms)
	{
		if (!this.btnShowTreeView.Down)
		{
			this.btnShowTreeView.Down = true;
		}
		return (null);
	}
	#endregion

	#region Methods
	/// <summary>
	/// The tree refreshes only while it is visible. The file list reloads by setting its own
	/// current path again, then repaints.
	/// </summary>
	private void RefreshListView()
	{
		if (this.btnShowTreeView.Down)
		{
			this.ctrlFolderView1.Refresh();
		}

		this.ctrlFileView1.SetCurrentPath(this.ctrlFileView1.CurrentPath);
		this.ctrlFileView1.Refresh();

	}

	/// <summary>
	/// These methods move only the file view; the tree follows through FileView_CurrentItemChanged.
	/// </summary>
	private void ShowDepot()
	{
		this.ctrlFileView1.SetCurrentPath(Global.Global.MyDepotPath);
	}

	private void ShowScanStation()
	{
		this.ctrlFileView1.SetCurrentPath(Global.Global.ScanStationPath);
	}

	private void ShowPersonalFolderView()
	{
		this.ctrlFileView1.SetCurrentSpecialFolder(Environment.SpecialFolder.Desktop);
	}

	private void ShowMyComputerView()
	{
		ctrlFileView1.SetCurrentSpecialFolder(Environment.SpecialFolder.MyComputer);
	}

	private void ShowMyDocumentView()
	{
		ctrlFileView1.SetCurrentSpecialFolder(Environment.SpecialFolder.Personal);
	}

	/// <summary>
	/// The file view is docked Fill. BringToFront makes it dock last, so it fills the space left by
	/// the left-docked tree and splitter.
	/// </summary>
	private void ShowTreeView()
	{
		if (this.btnShowTreeView.Down)
		{
			this.splitterControl1.Visible = true;
			this.ctrlFolderView1.Visible = true;
			this.ctrlFileView1.BringToFront();
		}
		else
		{
			this.splitterControl1.Visible = false;
			this.ctrlFolderView1.Visible = false;
		}
	}

	private void NavigateUp()
	{
		// Going up stops at the Desktop folder. The check is an exact string comparison of the two
		// paths.
		if (this.ctrlFileView1.CurrentPath != Environment.GetFolderPath(Environment.SpecialFolder.Desktop))
		{
			this.ctrlFileView1.GoUp();
		}
	}

	private void NavigateBack()
	{
		this.ctrlFileView1.GoBack();
	}

	private void NavigateForward()
	{
		this.ctrlFileView1.GoForward();
	}
	private void LanguageChangedHandler(object sender, string culture)
	{
		// Ensure updates happen on UI thread
		if (InvokeRequired)
		{
			// This re-runs on the UI thread and returns, so captions are never set from the
			// raising thread.
			BeginInvoke(new Action(SetControlLanguage));
			return;
		}
		SetControlLanguage();
	}
	private void SetControlLanguage()
	{
		this.UpdateDropdownButtonsCaption();
	}
	private void UpdateDropdownButtonsCaption()
	{
		// Only toolbar buttons get captions here; btnViewMode and the view-mode items get none.
		this.btnRefreshView.Caption = LanguageService.GetString(LanguageItems.RefreshView);
		this.btnShowTreeView.Caption = LanguageService.GetString(LanguageItems.ShowHideDirectoryView);
		this.btnNavigateUp.Caption = LanguageService.GetString(LanguageItems.NavigateUp);
		this.btnNavigateBack.Caption = LanguageService.GetString(LanguageItems.NavigateBack);
		this.btnNavigateForward.Caption = LanguageService.GetString(LanguageItems.NavigateForward);
		this.btnShowMyDepot.Caption = LanguageService.GetString(LanguageItems.DepotView);
		this.btnShowScanStation.Caption = LanguageService.GetString(LanguageItems.ScanStation);
		this.btnShowPersonalFolder.Caption = LanguageService.GetString(LanguageItems.DesktopView);
		this.btnShowMyDocument.Caption = LanguageService.GetString(LanguageItems.MyDocument);
		this.btnShowMyComputer.Caption = LanguageService.GetString(LanguageItems.MyComputerView);
	}
	#endregion Methods

	#region Cleanup

	/// <summary>
	/// The layout is saved to the same DataPath plus ControlName path that LoadLayout reads. A save
	/// failure is logged so the rest of the cleanup still runs.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				string layoutPath = Path.Combine(Global.Global.DataPath, ControlName);
				this.standardManager.SaveLayoutToXml(layoutPath);
			}
			catch (Exception ex)
			{
				_logger.LogError(ex, "Error while trying to Save Layout.");
			}

			LanguageService.LanguageChanged -= LanguageChangedHandler;
			components?.Dispose();
		}
		base.Dispose(disposing);
	}
	#endregion Cleanup

	#region Component Designer generated code

	/// <summary>
	/// This container owns the BarManager and the PopupMenu, and Dispose releases them.
	/// </summary>
	private System.ComponentModel.IContainer components;
	private PELDEBEX.Library.FormLibrary.CtrlFileView ctrlFileView1;
	private PELDEBEX.Library.FormLibrary.CtrlFolderView ctrlFolderView1;
	private DevExpress.XtraBars.BarDockControl barDockControlLeft;
	private DevExpress.XtraBars.BarManager standardManager;
	private DevExpress.XtraBars.Bar mainBar;
	private DevExpress.XtraBars.BarButtonItem btnViewMode;
	private DevExpress.XtraBars.PopupMenu viewModeMenu;
	private DevExpress.XtraBars.BarCheckItem colSmall;
	private DevExpress.XtraBars.BarCheckItem colLarge;
	private DevExpress.XtraBars.BarCheckItem colList;
	private DevExpress.XtraBars.BarCheckItem colDetail;
	private DevExpress.XtraBars.BarCheckItem colContent;
	private DevExpress.XtraBars.BarCheckItem colTiles;
	private DevExpress.XtraBars.BarButtonItem btnRefreshView;
	private DevExpress.XtraBars.BarButtonItem btnShowTreeView;
	private DevExpress.XtraBars.BarButtonItem btnNavigateUp;
	private DevExpress.XtraBars.BarButtonItem btnNavigateBack;
	private DevExpress.XtraBars.BarButtonItem btnShowMyDepot;
	private DevExpress.XtraBars.BarButtonItem btnShowScanStation;
	private DevExpress.XtraBars.BarButtonItem btnShowPersonalFolder;
	private DevExpress.XtraBars.BarButtonItem btnShowMyDocument;
	private DevExpress.XtraBars.BarButtonItem btnShowMyComputer;
	private DevExpress.XtraBars.BarDockControl barDockControlTop;
	private DevExpress.XtraBars.BarDockControl barDockControlBottom;
	private DevExpress.XtraBars.BarDockControl barDockControlRight;
	private DevExpress.XtraEditors.SplitterControl splitterControl1;
	private DevExpress.XtraBars.BarCheckItem colExtraLarge;
	private DevExpress.XtraBars.BarCheckItem colMedium;
	private DevExpress.XtraBars.BarButtonItem btnNavigateForward;

	/// <summary>
	/// Controls.Add order sets the z-order. The file view, added first, is in front and docks last,
	/// so it takes the space the other controls leave.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.ctrlFileView1 = new PELDEBEX.Library.FormLibrary.CtrlFileView();
		this.ctrlFolderView1 = new PELDEBEX.Library.FormLibrary.CtrlFolderView();
		this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
		this.standardManager = new DevExpress.XtraBars.BarManager(this.components);
		this.mainBar = new DevExpress.XtraBars.Bar();
		this.btnViewMode = new DevExpress.XtraBars.BarButtonItem();
		this.viewModeMenu = new DevExpress.XtraBars.PopupMenu(this.components);
		this.colExtraLarge = new DevExpress.XtraBars.BarCheckItem();
		this.colLarge = new DevExpress.XtraBars.BarCheckItem();
		this.colMedium = new DevExpress.XtraBars.BarCheckItem();
		this.colSmall = new DevExpress.XtraBars.BarCheckItem();
		this.colList = new DevExpress.XtraBars.BarCheckItem();
		this.colDetail = new DevExpress.XtraBars.BarCheckItem();
		this.colTiles = new DevExpress.XtraBars.BarCheckItem();
		this.colContent = new DevExpress.XtraBars.BarCheckItem();
		this.btnRefreshView = new DevExpress.XtraBars.BarButtonItem();
		this.btnShowTreeView = new DevExpress.XtraBars.BarButtonItem();
		this.btnNavigateUp = new DevExpress.XtraBars.BarButtonItem();
		this.btnNavigateBack = new DevExpress.XtraBars.BarButtonItem();
		this.btnNavigateForward = new DevExpress.XtraBars.BarButtonItem();
		this.btnShowMyDepot = new DevExpress.XtraBars.BarButtonItem();
		this.btnShowScanStation = new DevExpress.XtraBars.BarButtonItem();
		this.btnShowPersonalFolder = new DevExpress.XtraBars.BarButtonItem();
		this.btnShowMyDocument = new DevExpress.XtraBars.BarButtonItem();
		this.btnShowMyComputer = new DevExpress.XtraBars.BarButtonItem();
		this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
		this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
		this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
		((System.ComponentModel.ISupportInitialize)(this.standardManager)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.viewModeMenu)).BeginInit();
		this.SuspendLayout();
		// 
		// ctrlFileView1
		// 
		this.ctrlFileView1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.ctrlFileView1.Location = new System.Drawing.Point(216, 20);
		this.ctrlFileView1.Name = nameof(ctrlFileView1);
		this.ctrlFileView1.Size = new System.Drawing.Size(550, 316);
		this.ctrlFileView1.TabIndex = 9;
		// 
		// ctrlFolderView1
		// 
		this.ctrlFolderView1.Dock = System.Windows.Forms.DockStyle.Left;
		this.ctrlFolderView1.Location = new System.Drawing.Point(10, 20);
		this.ctrlFolderView1.Name = nameof(ctrlFolderView1);
		this.ctrlFolderView1.Size = new System.Drawing.Size(206, 316);
		this.ctrlFolderView1.TabIndex = 7;
		// 
		// barDockControlLeft
		// 
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
		this.barDockControlLeft.Location = new System.Drawing.Point(0, 20);
		this.barDockControlLeft.Manager = this.standardManager;
		this.barDockControlLeft.Size = new System.Drawing.Size(0, 316);
		// 
		// standardManager
		// 
		this.standardManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.mainBar});
		this.standardManager.DockControls.Add(this.barDockControlTop);
		this.standardManager.DockControls.Add(this.barDockControlBottom);
		this.standardManager.DockControls.Add(this.barDockControlLeft);
		this.standardManager.DockControls.Add(this.barDockControlRight);
		this.standardManager.Form = this;
		this.standardManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.btnViewMode,
			this.btnRefreshView,
			this.btnShowTreeView,
			this.btnShowMyDepot,
			this.btnShowScanStation,
			this.btnShowPersonalFolder,
			this.btnShowMyDocument,
			this.btnShowMyComputer,
			this.btnNavigateUp,
			this.btnNavigateBack,
			this.btnNavigateForward,
			this.colSmall,
			this.colLarge,
			this.colList,
			this.colDetail,
			this.colContent,
			this.colTiles,
			this.colExtraLarge,
			this.colMedium});
		this.standardManager.MaxItemId = 23;
		// 
		// mainBar
		// 
		this.mainBar.BarName = nameof(mainBar);
		this.mainBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
		this.mainBar.DockCol = 0;
		this.mainBar.DockRow = 0;
		this.mainBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
		this.mainBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowTreeView, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNavigateBack, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNavigateForward, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnNavigateUp, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnRefreshView),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowMyDepot, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowScanStation, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowPersonalFolder, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowMyDocument, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowMyComputer, DevExpress.XtraBars.BarItemPaintStyle.Standard),
			new DevExpress.XtraBars.LinkPersistInfo(this.btnViewMode, true)});
		this.mainBar.OptionsBar.DisableClose = true;
		this.mainBar.OptionsBar.DisableCustomization = true;
		this.mainBar.OptionsBar.UseWholeRow = true;
		this.mainBar.Text = nameof(mainBar);
		// 
		// btnViewMode
		// 
		this.btnViewMode.ActAsDropDown = true;
		this.btnViewMode.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
		this.btnViewMode.DropDownControl = this.viewModeMenu;
		this.btnViewMode.Id = 10;
		this.btnViewMode.ImageOptions.ImageIndex = 30;
		this.btnViewMode.Name = nameof(btnViewMode);
		// 
		// viewModeMenu
		// 
		this.viewModeMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.colExtraLarge),
			new DevExpress.XtraBars.LinkPersistInfo(this.colLarge),
			new DevExpress.XtraBars.LinkPersistInfo(this.colMedium),
			new DevExpress.XtraBars.LinkPersistInfo(this.colSmall),
			new DevExpress.XtraBars.LinkPersistInfo(this.colList),
			new DevExpress.XtraBars.LinkPersistInfo(this.colDetail),
			new DevExpress.XtraBars.LinkPersistInfo(this.colTiles),
			new DevExpress.XtraBars.LinkPersistInfo(this.colContent)});
		this.viewModeMenu.Manager = this.standardManager;
		this.viewModeMenu.Name = nameof(viewModeMenu);
		// 
		// colExtraLarge
		// 
		this.colExtraLarge.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
		this.colExtraLarge.GroupIndex = 1;
		this.colExtraLarge.Id = 19;
		this.colExtraLarge.Name = nameof(colExtraLarge);
		// 
		// colLarge
		// 
		this.colLarge.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
		this.colLarge.GroupIndex = 1;
		this.colLarge.Id = 12;
		this.colLarge.Name = nameof(colLarge);
		// 
		// colMedium
		// 
		this.colMedium.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
		this.colMedium.GroupIndex = 1;
		this.colMedium.Id = 20;
		this.colMedium.Name = nameof(colMedium);
		// 
		// colSmall
		// 
		this.colSmall.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
		this.colSmall.GroupIndex = 1;
		this.colSmall.Id = 11;
		this.colSmall.Name = nameof(colSmall);
		// 
		// colList
		// 
		this.colList.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
		this.colList.GroupIndex = 1;
		this.colList.Id = 13;
		this.colList.Name = nameof(colList);
		// 
		// colDetail
		// 
		this.colDetail.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
		this.colDetail.GroupIndex = 1;
		this.colDetail.Id = 14;
		this.colDetail.Name = nameof(colDetail);
		// 
		// colTiles
		// 
		this.colTiles.CheckStyle = DevExpress.XtraBars.BarCheckStyles.Radio;
		this.colTiles.GroupIndex = 1;
		this.colTiles.Id = 16;
		this.colTiles.Name = nameof(colTiles);
		// 
		// colContent
		// 
		this.colContent.GroupIndex = 1;
		this.colContent.Id = 15;
		this.colContent.Name = nameof(colContent);
		// 
		// btnRefreshView
		// 
		this.btnRefreshView.Id = 0;
		this.btnRefreshView.Name = nameof(btnRefreshView);
		// 
		// btnShowTreeView
		// 
		this.btnShowTreeView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
		this.btnShowTreeView.Id = 2;
		this.btnShowTreeView.Name = nameof(btnShowTreeView);
		// 
		// btnNavigateUp
		// 
		this.btnNavigateUp.Id = 7;
		this.btnNavigateUp.Name = nameof(btnNavigateUp);
		// 
		// btnNavigateBack
		// 
		this.btnNavigateBack.Id = 6;
		this.btnNavigateBack.Name = nameof(btnNavigateBack);
		// 
		// btnNavigateForward
		// 
		this.btnNavigateForward.Id = 22;
		this.btnNavigateForward.Name = nameof(btnNavigateForward);
		// 
		// btnShowMyDepot
		// 
		this.btnShowMyDepot.Id = 1;
		this.btnShowMyDepot.Name = nameof(btnShowMyDepot);
		// 
		// btnShowScanStation
		// 
		this.btnShowScanStation.Id = 8;
		this.btnShowScanStation.Name = nameof(btnShowScanStation);
		// 
		// btnShowPersonalFolder
		// 
		this.btnShowPersonalFolder.Id = 3;
		this.btnShowPersonalFolder.Name = nameof(btnShowPersonalFolder);
		// 
		// btnShowMyDocument
		// 
		this.btnShowMyDocument.Id = 4;
		this.btnShowMyDocument.Name = nameof(btnShowMyDocument);
		// 
		// btnShowMyComputer
		// 
		this.btnShowMyComputer.Id = 5;
		this.btnShowMyComputer.Name = nameof(btnShowMyComputer);
		// 
		// barDockControlTop
		// 
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
		this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		this.barDockControlTop.Manager = this.standardManager;
		this.barDockControlTop.Size = new System.Drawing.Size(766, 20);
		// 
		// barDockControlBottom
		// 
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.barDockControlBottom.Location = new System.Drawing.Point(0, 336);
		this.barDockControlBottom.Manager = this.standardManager;
		this.barDockControlBottom.Size = new System.Drawing.Size(766, 0);
		// 
		// barDockControlRight
		// 
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
		this.barDockControlRight.Location = new System.Drawing.Point(766, 20);
		this.barDockControlRight.Manager = this.standardManager;
		this.barDockControlRight.Size = new System.Drawing.Size(0, 316);
		// 
		// splitterControl1
		// 
		this.splitterControl1.Location = new System.Drawing.Point(0, 20);
		this.splitterControl1.Name = nameof(splitterControl1);
		this.splitterControl1.Size = new System.Drawing.Size(10, 316);
		this.splitterControl1.TabIndex = 8;
		this.splitterControl1.TabStop = false;
		// 
		// CtrlFileExplorer
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.ctrlFileView1);
		this.Controls.Add(this.ctrlFolderView1);
		this.Controls.Add(this.splitterControl1);
		this.Controls.Add(this.barDockControlLeft);
		this.Controls.Add(this.barDockControlRight);
		this.Controls.Add(this.barDockControlBottom);
		this.Controls.Add(this.barDockControlTop);
		this.Name = nameof(CtrlFileExplorer);
		this.Size = new System.Drawing.Size(766, 336);
		((System.ComponentModel.ISupportInitialize)(this.standardManager)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.viewModeMenu)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
}
