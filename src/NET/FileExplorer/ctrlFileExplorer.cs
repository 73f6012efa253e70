/*
 * A file browser module: a toolbar drives a file-list pane and an optional folder-tree pane. The
 * constructor builds the designer controls, then sets icons, captions and hints, wires events, and
 * registers action keys the host can invoke. Every navigation, from toolbar, action key or the
 * panes, ends in the file view changing folder. Its CurrentFolderChanged handler keeps a capped
 * back-history of owned PIDL copies, coordinating with back() through a shared flag. Items shown
 * as "My Depot" are intercepted and redirected to the configured depot path. Language changes
 * re-apply captions and hints on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PELDEBEX.Client.Global;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Icon;
using DevExpress.XtraBars;

namespace PELDEBEX.Client.Document.FileExplorer
{
    [Module("Documents.FileExplorer.Modules.ctrlFileExplorer", AllowMultipleInstances = true)]
    public class ctrlFileExplorer : BaseUserControl
    {
        /// <summary>
        /// Cap on back-history length. At 50 entries the oldest is removed before a new one is
        /// added, so the list never holds more than 50.
        /// </summary>
        private const int m_maxHistoryCount = 50;

        #region Private Fields

        /// <summary>
        /// Logger keyed to the declaring type. It is used only in Dispose to record failures while
        /// disposing the shell views.
        /// </summary>
        private static readonly log4net.ILog m_logger = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar m_barMain;
        private BarButtonItem m_mnuRefresh;
        private BarButtonItem m_mnuMyDepot;
        private BarButtonItem m_mnuMyScans;
        private BarManager m_barManager;
        private BarButtonItem m_mnuFolders;
        private BarButtonItem m_mnuMyDocuments;
        private BarButtonItem m_mnuMyComputer;
        private BarButtonItem m_mnuDesktop;
        private LogicNP.FolderViewControl.FolderView m_folderView;
        private LogicNP.FileViewControl.FileView m_fileView;
        private DevExpress.XtraEditors.SplitterControl m_splitter;
        private BarButtonItem m_mnuUp;
        private BarButtonItem m_mnuBack;
        private IContainer components;

        /// <summary>
        /// PIDL copy of the folder currently shown, owned by this control. Set in Load and replaced
        /// on each folder change; the replaced value is then either pushed to history or freed.
        /// </summary>
        private LogicNP.FileViewControl.PIDL m_curPIDL;
        /// <summary>
        /// Back stack of owned PIDL copies, with the most recent folder last. back() pops from the
        /// end and frees the entry after navigating to it.
        /// </summary>
        private IList<LogicNP.FileViewControl.PIDL> m_history = new List<LogicNP.FileViewControl.PIDL>();
        /// <summary>
        /// Set by back() just before it navigates. The next CurrentFolderChanged reads and clears
        /// it, so the folder being left is not pushed again.
        /// </summary>
        private bool m_isBackClicked = false;
        #endregion

        #region Constructor
        public ctrlFileExplorer()
        {
            // InitializeComponent must run first, because initControls and initEvents use the
            // fields it creates.
            InitializeComponent();
            initControls();
            initEvents();
            RegisterHandlers();
        }
        #endregion

        #region Initialization
        private void initControls()
        {
            this.SuspendLayout();
            
            //++ SET ICONS ++
            this.m_barManager.Images = ControlIconList.ImageList;
            m_mnuRefresh.ImageIndex = ControlIconList.Refresh;
            m_mnuFolders.ImageIndex = ControlIconList.NavigationPane;
            m_mnuMyDepot.ImageIndex = ControlIconList.Depot;
            m_mnuMyScans.ImageIndex = ControlIconList.Scan;
            m_mnuDesktop.ImageIndex = ControlIconList.Desktop;
            m_mnuMyComputer.ImageIndex = ControlIconList.ThisPC;
            m_mnuMyDocuments.ImageIndex = ControlIconList.Documents;
            m_mnuUp.ImageIndex = ControlIconList.ExplorerUp;
            m_mnuBack.ImageIndex = ControlIconList.ExplorerBack;

            // The Folders toggle starts up, so switchView below hides the tree and splitter. Up
            // and Back stay disabled until the first folder change re-evaluates them.
            m_mnuFolders.Down = false;
            m_mnuUp.Enabled = false;
            m_mnuBack.Enabled = false;

            // switchView reads m_mnuFolders.Down, so it must come after that flag is set.
            switchView();
            setMenuCaption();
            setMenuHint();
            this.ResumeLayout(false);
        }
        private void initEvents()
        {
            // The initial navigation happens in the Load handler, which also links the folder tree
            // to the file view.
            this.Load += new System.EventHandler(ctrlFileExplorer_Load);
            this.m_mnuRefresh.ItemClick += new ItemClickEventHandler(menu_ItemClick);
            this.m_mnuMyDepot.ItemClick += new ItemClickEventHandler(menu_ItemClick);
            this.m_mnuMyScans.ItemClick += new ItemClickEventHandler(menu_ItemClick);
            this.m_mnuDesktop.ItemClick += new ItemClickEventHandler(menu_ItemClick);
            this.m_mnuMyComputer.ItemClick += new ItemClickEventHandler(menu_ItemClick);
            this.m_mnuMyDocuments.ItemClick += new ItemClickEventHandler(menu_ItemClick);
            this.m_mnuUp.ItemClick += new ItemClickEventHandler(menu_ItemClick);
            this.m_mnuBack.ItemClick += new ItemClickEventHandler(menu_ItemClick);
            // Folders is a check button, so it uses DownChanged instead of ItemClick. That way,
            // setting Down from OnShowFolders or OnHideFolders also reaches menu_ItemClick and
            // switches the view.
            this.m_mnuFolders.DownChanged += new ItemClickEventHandler(menu_ItemClick);
            // Paired with the removal in Dispose.
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageService_OnLanguageChanged);

            this.m_fileView.ItemDblClick += new LogicNP.FileViewControl.ItemDblClickEventHandler(m_fileView_ItemDblClick);
            this.m_folderView.BeforeExpand += new LogicNP.FolderViewControl.BeforeExpandHandler(m_folderView_BeforeExpand);
            this.m_folderView.BeforeSelect += new LogicNP.FolderViewControl.BeforeSelectHandler(m_folderView_BeforeSelect);
            this.m_fileView.CurrentFolderChanged += new LogicNP.FileViewControl.CurrentFolderChangedEventHandler(m_fileView_CurrentFolderChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				// Each view is disposed in its own try block. A failure in one is logged and does
				// not stop disposal of the other or the rest of the cleanup.
				try
                {
                    if (m_fileView != null)
                        m_fileView.Dispose();
                }
                catch (Exception ex)
                {
                    m_logger.Error(ex);
                }
                try
                {
                    if (m_folderView != null)
                        m_folderView.Dispose();
                }
                catch (Exception ex)
                {
                    m_logger.Error(ex);
                }
                // A fresh delegate instance can remove the handler, because delegate removal
                // matches on target and method.
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            // call parent class's Dispose
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps host action keys to handlers. All of them return null and act only through the same
        /// private navigation methods the toolbar uses.
        /// </summary>
        public override void RegisterHandlers()
        {
            this.AddSupportedAction("Documents.FileExplorer.SupportedKeys.ShowLocalFiles", OnShowLocalFiles);
            this.AddSupportedAction("Documents.FileExplorer.SupportedKeys.ShowMyScans", OnShowMyScans);
            this.AddSupportedAction("Documents.FileExplorer.SupportedKeys.ShowMyDepot", OnShowMyDepot);
            this.AddSupportedAction("Documents.FileExplorer.SupportedKeys.ShowFolders", OnShowFolders);
            this.AddSupportedAction("Documents.FileExplorer.SupportedKeys.HideFolders", OnHideFolders);
            this.AddSupportedAction("Documents.FileExplorer.SupportedKeys.Refresh", OnRefresh);
        }

        #endregion

        #region Module Event Handler and Methods
        #region OnShowLocalFiles event handler
        EventArgs OnShowLocalFiles(string key, object sender, EventArgs e)
        {
            myComputer();
            return null;
        }
        #endregion

        #region OnShowMyScans event handler
        EventArgs OnShowMyScans(string key, object sender, EventArgs e)
        {
            myScans();
            return null;
        }
        #endregion

        #region OnShowMyDepot event handler
        EventArgs OnShowMyDepot(string key, object sender, EventArgs e)
        {
            myDepot();
            return null;
        }
        #endregion

        #region OnShowFolders event handler
        EventArgs OnShowFolders(string key, object sender, EventArgs e)
        {
            // The guard sets Down only when it differs; any resulting DownChanged then runs
            // switchView through menu_ItemClick.
            if (!m_mnuFolders.Down)
                m_mnuFolders.Down = true;
            return null;
        }
        #endregion

        #region OnHideFolders event handler
        EventArgs OnHideFolders(string key, object sender, EventArgs e)
        {
            if (m_mnuFolders.Down)
                m_mnuFolders.Down = false;
            return null;
        }
        #endregion

        #region OnRefresh event handler
        EventArgs OnRefresh(string key, object sender, EventArgs e)
        {
            refresh();
            return null;
        }
        #endregion
        #endregion

        #region Private Methods
        private void refresh()
        {
            // The folder tree is refreshed only while it is visible; the file list is always
            // refreshed.
            if (m_mnuFolders.Down)
                m_folderView.RefreshView();
            m_fileView.RefreshView();
        }

        private void myDepot()
        {
            // History is not recorded here; m_fileView_CurrentFolderChanged handles it for every
            // navigation.
            m_fileView.CurrentFolder = Global.Global.MyDepotPath;
        }

        private void myScans()
        {
            m_fileView.CurrentFolder = Global.Global.ScanStationPath;
        }

        private void desktop()
        {
            m_fileView.CurrentFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        }

        private void myComputer()
        {
            m_fileView.CurrentFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
        }

        private void myDocuments()
        {
            m_fileView.CurrentFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        }

        private void switchView()
        {
            // BringToFront puts the Fill-docked file view last in docking order, so it takes only
            // the space left after the left-docked tree and splitter.
            if (m_mnuFolders.Down)
            {
                m_splitter.Visible = true;
                m_folderView.Visible = true;
                m_fileView.BringToFront();
            }
            else
            {
                m_splitter.Visible = false;
                m_folderView.Visible = false;
            }
        }

        private void up()
        {
            // Up stops at the Desktop folder, using an exact string comparison with its path.
            // m_fileView_CurrentFolderChanged uses the same test to disable the button.
            if (m_fileView.CurrentFolder != Environment.GetFolderPath(Environment.SpecialFolder.Desktop))
                m_fileView.GoUp();
        }

        /// <summary>
        /// Returns a separate copy made by the file view utilities, which the caller must release
        /// with PIDLFree. A null input returns null without calling the utilities.
        /// </summary>
        private LogicNP.FileViewControl.PIDL PIDLCopy(LogicNP.FileViewControl.PIDL pidl)
        {
            if (pidl == null) return null;
            return m_fileView.Utilities.PIDLCopy(pidl);
        }

        private void PIDLFree(LogicNP.FileViewControl.PIDL pidl)
        {
            if (pidl != null)
                m_fileView.Utilities.PIDLFree(pidl);
        }

        /// <summary>
        /// Up is enabled unless the new folder is the Desktop. The previous PIDL is kept and a copy
        /// of the new one becomes current.
        /// </summary>
        private void m_fileView_CurrentFolderChanged(object sender, EventArgs e)
        {
            m_mnuUp.Enabled = m_fileView.CurrentFolder != Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            LogicNP.FileViewControl.PIDL backHis = m_curPIDL;
            m_curPIDL = PIDLCopy(m_fileView.CurrentPIDL);

            // After a back navigation, the folder being left is freed rather than stored, so Back
            // acts as a pop with no forward list. Example: history [A,B], current C; back() pops
            // B, so here C is freed, current becomes a copy of B, and history is [A].
            if (m_isBackClicked)
            {
                PIDLFree(backHis);
                m_isBackClicked = false;
            }
            else
            {
                if (backHis != null)
                {
                    // With 50 entries, index 0 is removed first, so adding the previous folder
                    // keeps the count at 50. backHis is null only if no folder was recorded yet.
                    if (m_history.Count == m_maxHistoryCount)
                        m_history.RemoveAt(0);
                    m_history.Add(backHis);
                }
            }
            // Back is enabled exactly when the history has at least one entry.
            m_mnuBack.Enabled = m_history.Count != 0;
        }

        private void back()
        {
            // With an empty history nothing happens, and the flag stays clear.
            if (m_history.Count > 0)
            {
                // The flag must be set before CurrentPIDL is assigned, because the change handler
                // reads it.
                m_isBackClicked = true;
                LogicNP.FileViewControl.PIDL backHis = m_history[m_history.Count - 1];
                m_history.RemoveAt(m_history.Count - 1);
                m_fileView.CurrentPIDL = backHis;
                // The popped history entry is released right after the assignment. The change
                // handler keeps its own PIDLCopy as m_curPIDL, not this one.
                PIDLFree(backHis);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.m_barMain = new DevExpress.XtraBars.Bar();
            this.m_mnuRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuFolders = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuUp = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuBack = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuMyDepot = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuMyScans = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuDesktop = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuMyDocuments = new DevExpress.XtraBars.BarButtonItem();
            this.m_mnuMyComputer = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_folderView = new LogicNP.FolderViewControl.FolderView();
            this.m_fileView = new LogicNP.FileViewControl.FileView(this.components);
            this.m_splitter = new DevExpress.XtraEditors.SplitterControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // m_barManager
            // 
            this.m_barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.m_barMain});
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_mnuRefresh,
            this.m_mnuFolders,
            this.m_mnuMyDepot,
            this.m_mnuMyScans,
            this.m_mnuDesktop,
            this.m_mnuMyDocuments,
            this.m_mnuMyComputer,
            this.m_mnuUp,
            this.m_mnuBack});
            this.m_barManager.MaxItemId = 9;
            // 
            // m_barMain
            // 
            this.m_barMain.BarName = "Main";
            this.m_barMain.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.m_barMain.DockCol = 0;
            this.m_barMain.DockRow = 0;
            this.m_barMain.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.m_barMain.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuRefresh, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuFolders, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuUp, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuBack, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuMyDepot, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuMyScans, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuDesktop, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuMyDocuments, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_mnuMyComputer, DevExpress.XtraBars.BarItemPaintStyle.Standard)});
            this.m_barMain.OptionsBar.DisableClose = true;
            this.m_barMain.OptionsBar.DisableCustomization = true;
            this.m_barMain.OptionsBar.UseWholeRow = true;
            this.m_barMain.Text = "Main";
            // 
            // m_mnuRefresh
            // 
            this.m_mnuRefresh.Caption = "&Refresh";
            this.m_mnuRefresh.Id = 0;
            this.m_mnuRefresh.Name = "m_mnuRefresh";
            // 
            // m_mnuFolders
            // 
            this.m_mnuFolders.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.m_mnuFolders.Caption = "&Folders";
            this.m_mnuFolders.Id = 2;
            this.m_mnuFolders.Name = "m_mnuFolders";
            // 
            // m_mnuUp
            // 
            this.m_mnuUp.Caption = "&Up";
            this.m_mnuUp.Id = 7;
            this.m_mnuUp.Name = "m_mnuUp";
            // 
            // m_mnuBack
            // 
            this.m_mnuBack.Caption = "&Back";
            this.m_mnuBack.Id = 6;
            this.m_mnuBack.Name = "m_mnuBack";
            // 
            // m_mnuMyDepot
            // 
            this.m_mnuMyDepot.Caption = "My &Depot";
            this.m_mnuMyDepot.Id = 1;
            this.m_mnuMyDepot.Name = "m_mnuMyDepot";
            // 
            // m_mnuMyScans
            // 
            this.m_mnuMyScans.Caption = "My &Scans";
            this.m_mnuMyScans.Id = 8;
            this.m_mnuMyScans.Name = "m_mnuMyScans";
            // 
            // m_mnuDesktop
            // 
            this.m_mnuDesktop.Caption = "Des&ktop";
            this.m_mnuDesktop.Id = 3;
            this.m_mnuDesktop.Name = "m_mnuDesktop";
            // 
            // m_mnuMyDocuments
            // 
            this.m_mnuMyDocuments.Caption = "My Do&cuments";
            this.m_mnuMyDocuments.Id = 4;
            this.m_mnuMyDocuments.Name = "m_mnuMyDocuments";
            // 
            // m_mnuMyComputer
            // 
            this.m_mnuMyComputer.Caption = "My Com&puter";
            this.m_mnuMyComputer.Id = 5;
            this.m_mnuMyComputer.Name = "m_mnuMyComputer";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(728, 29);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 336);
            this.barDockControlBottom.Size = new System.Drawing.Size(728, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 29);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 307);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(728, 29);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 307);
            // 
            // m_folderView
            // 
            this.m_folderView.BorderStyle = LogicNP.FolderViewControl.BorderStyles.NoBorder;
            this.m_folderView.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_folderView.Font = new System.Drawing.Font("Tahoma", 8F);
            this.m_folderView.Location = new System.Drawing.Point(0, 29);
            this.m_folderView.Name = "m_folderView";
            this.m_folderView.Size = new System.Drawing.Size(200, 307);
            this.m_folderView.TabIndex = 0;
            // 
            // m_fileView
            // 
            this.m_fileView.BorderStyle = LogicNP.FileViewControl.BorderStyles.NoBorder;
            this.m_fileView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_fileView.Font = new System.Drawing.Font("Tahoma", 8F);
            this.m_fileView.Location = new System.Drawing.Point(200, 29);
            this.m_fileView.Name = "m_fileView";
            this.m_fileView.Size = new System.Drawing.Size(528, 307);
            this.m_fileView.TabIndex = 1;
            // 
            // m_splitter
            // 
            this.m_splitter.Location = new System.Drawing.Point(200, 29);
            this.m_splitter.Name = "m_splitter";
            this.m_splitter.Size = new System.Drawing.Size(5, 307);
            this.m_splitter.TabIndex = 4;
            this.m_splitter.TabStop = false;
            // 
            // ctrlFileExplorer
            // 
            this.Controls.Add(this.m_splitter);
            this.Controls.Add(this.m_fileView);
            this.Controls.Add(this.m_folderView);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ctrlFileExplorer";
            this.Size = new System.Drawing.Size(728, 336);
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

        #region Event Listener Methods
        /// <summary>
        /// Starts in the depot folder and attaches the tree to the file view. m_curPIDL is then
        /// seeded so the first later navigation has a previous folder to push onto history.
        /// </summary>
        private void ctrlFileExplorer_Load(object sender, EventArgs e)
        {
            m_fileView.CurrentFolder = Global.Global.MyDepotPath;
            m_folderView.FileView = m_fileView;
            m_curPIDL = PIDLCopy(m_fileView.CurrentPIDL);
        }

        /// <summary>
        /// Dispatches on the clicked item by reference. Folders arrives here through DownChanged,
        /// the others through ItemClick.
        /// </summary>
        private void menu_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item == m_mnuRefresh)
                refresh();
            else if (e.Item == m_mnuMyDepot)
                myDepot();
            else if (e.Item == m_mnuMyScans)
                myScans();
            else if (e.Item == m_mnuDesktop)
                desktop();
            else if (e.Item == m_mnuMyComputer)
                myComputer();
            else if (e.Item == m_mnuMyDocuments)
                myDocuments();
            else if (e.Item == m_mnuFolders)
                switchView();
            else if (e.Item == m_mnuBack)
                back();
            else if (e.Item == m_mnuUp)
                up();
        }
        #endregion

        #region Language Dependent Routines
        /// <summary>
        /// Delegate declaration for asynchroneous routine call
        /// </summary>
        private delegate void changeUILanguageDlg();

        /// <summary>
        /// Handler for language change. 
        /// Check if method is called from another thread and switches to correct thread handling if necessary.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="newLanguage"></param>
        private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
        {
            // LanguageChanged may be raised off the UI thread. BeginInvoke queues the update on
            // the control's thread without blocking the raiser; otherwise it runs directly.
            if (InvokeRequired)
                BeginInvoke(new changeUILanguageDlg(changeUILanguage));
            else
                changeUILanguage();
        }

        /// <summary>
        /// Change components to current language.
        /// </summary>
        private void changeUILanguage()
        {
            // Captions and hints are re-read so every toolbar text follows the new language.
            setMenuCaption();
            setMenuHint();
        }

        /// <summary>
        /// Sets the menu items captions using the resource manager
        /// </summary>
        private void setMenuCaption()
        {
            // Up and Back are not set here, so they keep their designer captions.
            m_mnuRefresh.Caption = LanguageService.GetString("Common.Menu.Refresh");
            m_mnuMyDepot.Caption = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyDepot");
            m_mnuMyScans.Caption = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyScans");
            m_mnuFolders.Caption = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuFolders");
            m_mnuDesktop.Caption = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuDesktop");
            m_mnuMyDocuments.Caption = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyDocuments");
            m_mnuMyComputer.Caption = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyComputer");
        }

        /// <summary>
        /// Sets the menu items ToolTip-Texts using the resource manager
        /// </summary>
        private void setMenuHint()
        {
            m_mnuRefresh.Hint = LanguageService.GetString("Common.Menu.Refresh.Hint");
            m_mnuMyDepot.Hint = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyDepot.Hint");
            m_mnuMyScans.Hint = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyScans.Hint");
            m_mnuFolders.Hint = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuFolders.Hint");
            m_mnuDesktop.Hint = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuDesktop.Hint");
            m_mnuMyDocuments.Hint = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyDocuments.Hint");
            m_mnuMyComputer.Hint = LanguageService.GetString("Form.Document.FileExplorer.ctrlFileFileExplorer.m_mnuMyComputer.Hint");
        }

        /// <summary>
        /// A double-clicked folder whose display name is exactly "My Depot" cancels the default
        /// open. The view is sent to the configured depot path instead.
        /// </summary>
        private void m_fileView_ItemDblClick(object sender, LogicNP.FileViewControl.FileViewCancelEventArgs e)
        {
            if (e.Item.IsFolder() && e.Item.DisplayName == "My Depot")
            {
                e.Cancel = true;
                m_fileView.CurrentFolder = Global.Global.MyDepotPath;
            }
        }

        /// <summary>
        /// The same "My Depot" redirect applies when a tree node is selected. The node is marked
        /// selected, the default handling is cancelled, and the file view navigates to the depot
        /// path itself.
        /// </summary>
        void m_folderView_BeforeSelect(object sender, LogicNP.FolderViewControl.FolderViewCancelEventArgs e)
        {
            if (e.Node.DisplayName == "My Depot")
            {
                e.Node.Selected = true;
                e.Cancel = true;
                m_fileView.CurrentFolder = Global.Global.MyDepotPath;
            }
        }

        /// <summary>
        /// Expanding the "My Depot" node is cancelled. The file view is sent to the depot path
        /// instead of the tree showing that node's children.
        /// </summary>
        void m_folderView_BeforeExpand(object sender, LogicNP.FolderViewControl.FolderViewCancelEventArgs e)
        {
            if (e.Node.DisplayName == "My Depot")
            {
                e.Cancel = true;
                m_fileView.CurrentFolder = Global.Global.MyDepotPath;
            }
        }
        #endregion

    }
}
