/*
 * Runs the main dashboard window: the constructor installs staged plug-ins, loads the available
 * plug-in types and applies the saved skin, and the Shown handler runs the usage prompt, the
 * software and reference-data version checks, restores a layout, builds the menu bar and starts
 * the real-time worker. Every panel is created through CreateDockWindowForPlugIn, which appends
 * its plug-in to the shared plugIns list. Loading, resetting, profile switching and panel closing
 * clear or prune that list. Each rebuild must end with RegisterPlugInViews, which shows, renders
 * and registers the views. Kiosk mode is nothing but TopMost, so dialogs leave it and restore it
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Adapters;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Managers;
using BriveZo.Business.Utilities;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;
using BriveZo.Core.Win.Logging;
using BriveZo.Core.Win.Model;
using BriveZo.Core.Win.Presentation;
using BriveZo.Core.Win.Presentation.Forms.About.View;
using BriveZo.Core.Win.Presentation.Forms.ListItemSelector.View;
using BriveZo.Core.Win.Presentation.Forms.NewVersionAvailable.View;
using BriveZo.Dashboard.Model;
using BriveZo.Dashboard.Plugins;
using BriveZo.Dashboard.Presentation.Plugins;
using BriveZo.Extensibility.Dashboard;
using BriveZo.Extensibility.Dashboard.Plugins;
using BriveZo.Settings.Presentation;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using Ninject.Core;
using log4net;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Linq;
using RealTimeMode = BriveZo.Business.Domain.RealTimeMode;

namespace BriveZo.Dashboard.Presentation
{
    public partial class MainForm : XtraForm, IGlobalDashBoardContainer, IDashBoardContainer
    {
        /// <summary>
        /// Created once in the constructor and never replaced; Model and DashboardModel both hand
        /// out this same instance, and RealTimeWorker receives it in LoadInitialLayout.
        /// </summary>
        private readonly DashboardModel model;
        /// <summary>
        /// Stays null until GetOrCreateGeoLocator first runs.
        /// </summary>
        private GeoLocator geoLocator;
        /// <summary>
        /// Path of the compiled help file, built in the constructor from the application directory
        /// and opened by the Help menu button.
        /// </summary>
        private readonly string helpFile = string.Empty;
        /// <summary>
        /// Every live plug-in instance. It is null until LoadInitialLayout creates it from the
        /// Shown handler, so handlers that enumerate it depend on the form having been shown.
        /// CreateDockWindowForPlugIn adds to it and the panel-closing handler removes from it.
        /// </summary>
        private List<IDashBoardPlugIn> plugIns;
        /// <summary>
        /// Created and started at the end of LoadInitialLayout; the Suspend Updates button calls
        /// into it.
        /// </summary>
        private RealTimeWorker realTimeWorker;

        /// <summary>
        /// DateTime.MinValue marks it as not yet set; the live-refresh handler and the
        /// incoming-data timer each seed it once with a moment in the past.
        /// </summary>
        private DateTime lastAlterTime = DateTime.MinValue;
        /// <summary>
        /// Only created for the trial edition, where its single tick ends the session.
        /// </summary>
        private Timer trialTimer;

        /// <summary>
        /// Built by CreateMainMenu; SetKioskMode and RefreshMenuSeparator dereference it, so both
        /// need CreateMainMenu to have run first.
        /// </summary>
        private CollapsibleBar mainMenuBar;

        /// <summary>
        /// Owns the designer-created components so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private DevExpress.XtraBars.Alerter.AlertControl alert;
        private System.Windows.Forms.Timer timerToHandleIncomingData;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        /// <summary>
        /// Hosts every plug-in panel; its Clear removes the panels but leaves the plugIns list
        /// untouched, which is why callers also unregister views and clear the list themselves.
        /// </summary>
        private DevExpress.XtraBars.Docking.DockManager dockManager;
        /// <summary>
        /// Shared menu that CreateDockWindowForPlugIn assigns to each new panel; its single item
        /// opens RenameTabDialog for the panel it was opened on.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addStreamInListToolStripMenuItem;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager;

        /// <summary>
        /// Order matters here: InitializeComponent must create defaultLookAndFeel before the skin
        /// is applied. The plug-ins are installed and loaded by LoadPlugIns once Ninject has set
        /// Logger and Log.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            helpFile = ApplicationInfo.ApplicationDirectory + "\\Help\\" + "Dashboard.chm";
            model = new DashboardModel();
            // License checks in this class call Program.GetLicense directly; this assignment gives
            // the model its own reference to the license.
            model.LicenseInfo = Program.GetLicense();

            defaultLookAndFeel.LookAndFeel.SkinName = BriveZo.Dashboard.Properties.Settings.Default.SkinName;
            defaultLookAndFeel.LookAndFeel.Style = BriveZo.Dashboard.Properties.Settings.Default.Style;

            // Trial edition only: 1,800,000 ms is 30 minutes, after which trialTimer_Tick shows a
            // message and closes the window.
            if (Program.GetLicense().Edition == ProductEdition.Trial)
            {
                trialTimer = new Timer();
                trialTimer.Interval = 1800000;
                trialTimer.Tick += trialTimer_Tick;
                trialTimer.Start();
            }
        }

        /// <summary>
        /// The install command runs before the loader so whatever it places in the install
        /// directory is found by the scan. Called from the Shown handler, after injection, since
        /// both commands log through Logger and Log.
        /// </summary>
        internal void LoadPlugIns()
        {
            PlugInInstallCommand.Create()
                .WithInstallDirectory(ApplicationInfo.DashboardPlugInsDirectory)
                .WithStagingDirectory(ApplicationInfo.DashboardPlugInsImportDirectory)
                .Using(Logger).Using(Log).Execute();

            // AvailablePlugIns maps display name to plug-in type; it fills the Add Panel submenu
            // and is where RestorePanelFromTab looks up types by full name.
            AvailablePlugIns = PlugInLoaderCommand.Create()
                .WithPluginDirectory(ApplicationInfo.DashboardPlugInsDirectory)
                .Using(Logger).Using(Log).Cast<PlugInLoaderCommand>().Execute().Result;
        }

        /// <summary>
        /// Filled by Ninject property injection; LoadInitialLayout and CheckReferenceDataVersion
        /// log through Logger together with Log.
        /// </summary>
        [Inject]
        public ILogger Logger { get; set; }
        [Inject]
        public ILog Log { get; set; }
        /// <summary>
        /// Passed to GeoLocator when that is first created. CheckReferenceDataVersion closes it
        /// around the reference-data update dialog and reopens it afterwards, skipping both steps
        /// when it is null.
        /// </summary>
        [Inject]
        public LookupService LookupService { get; set; }
        public DashboardModel Model { get { return model; } }

        /// <summary>
        /// isDebugEnabled is read once when the type initializes, so the debug-logging guards below
        /// keep that value even if the log level changes while the application runs.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(MainForm));
        private static readonly bool isDebugEnabled = log.IsDebugEnabled;
        private bool autoHide;

        /// <summary>
        /// Read-only to callers. Only the navigation-bar toggle changes it, through SetAutoHide,
        /// and SaveLayout stores it in the layout.
        /// </summary>
        public bool AutoHide
        {
            get { return autoHide; }
        }

        private void SetAutoHide(bool value)
        {
            autoHide = value;
        }

        /// <summary>
        /// SaveLayout records ExpertMode, so every saved layout carries true whatever this field
        /// holds.
        /// </summary>
        private bool expertMode = true;

        public bool ExpertMode
        {
            get { return true; } //Expert Mode now always enabled in this software version
            set { expertMode = value; }
        }

        /// <summary>
        /// Creates the locator on the first call and returns that same instance afterwards, built
        /// with whatever LookupService holds at that moment.
        /// </summary>
        internal GeoLocator GetOrCreateGeoLocator()
        {
            return geoLocator ?? (geoLocator = new GeoLocator(LookupService));
        }

        /// <summary>
        /// On F1 key-up a fixed name is handed to ProcessLauncher.StartProcess; the Help button
        /// opens the local help file instead.
        /// </summary>
        private void mainForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ProcessLauncher.StartProcess("DalvoNia");
            }
        }

        /// <summary>
        /// Handles a single filter entry. The entry's check is flipped, and the group entry above
        /// it becomes checked only when every sibling is checked. Enabled on the FilterItem in Tag
        /// is flipped as well; both are flipped rather than copied, so they match because
        /// CreateContextualMenuForPlugIn starts each check from Enabled. Example: siblings A
        /// checked and B unchecked; clicking B checks it, all are now checked, so the group entry
        /// turns checked.
        /// </summary>
        private void pluginContextMenuItem_Click(object sender, EventArgs e)
        {
            var clickedItem = sender as ToolStripMenuItem;

            if (clickedItem == null)
                return;

            clickedItem.Checked = !clickedItem.Checked;

            // Entries reach here from a group dropdown built in CreateContextualMenuForPlugIn, so
            // Owner is that dropdown and its OwnerItem is the group entry.
            var dropDown = clickedItem.Owner as ToolStripDropDownMenu;
            bool childrenChecked = true;

            // Every sibling is cast to ToolStripMenuItem, which holds because group dropdowns
            // contain nothing else; the scan stops at the first unchecked one.
            foreach (ToolStripMenuItem item in dropDown.Items)
            {
                if (!item.Checked)
                {
                    childrenChecked = false;
                    break;
                }
            }

            ToolStripMenuItem parent = dropDown.OwnerItem as ToolStripMenuItem;
            parent.Checked = childrenChecked;

            // An entry without a FilterItem tag stops after the checks are updated.
            var filter = clickedItem.Tag as FilterItem;

            if (filter == null)
                return;

            filter.Enabled = !filter.Enabled;
        }

        /// <summary>
        /// Switches to live data. An unset lastAlterTime is first seeded to five and a half minutes
        /// ago. The View submenus of every docked panel's menu and of the form's own menu then show
        /// Live checked, and only then does the model's mode change.
        /// </summary>
        private void refreshRealTimeData_ItemClick(object sender, EventArgs e)
        {
            if (lastAlterTime == DateTime.MinValue)
            {
                lastAlterTime = DateTime.Now.AddMinutes(-5).AddSeconds(-30);
            }

            // Only plug-ins whose control already sits in a panel have a parent whose context menu
            // can be updated.
            foreach (IDashBoardPlugIn plugIn in plugIns.Where(p => p.PlugInControl != null && p.PlugInControl.Parent != null))
            {
                SetViewMenu(plugIn.PlugInControl.Parent.ContextMenuStrip, RealTimeMode.Live);
            }

            SetViewMenu(ContextMenuStrip, RealTimeMode.Live);

            Model.RealTimeData.Mode = RealTimeMode.Live;
        }

        /// <summary>
        /// Mirrors the live handler for archive mode, without touching lastAlterTime.
        /// </summary>
        private void archiveRealTimeData_ItemClick(object sender, EventArgs e)
        {
            foreach (IDashBoardPlugIn plugIn in plugIns.Where(p => p.PlugInControl != null && p.PlugInControl.Parent != null))
            {
                SetViewMenu(plugIn.PlugInControl.Parent.ContextMenuStrip, RealTimeMode.Archive);
            }

            SetViewMenu(ContextMenuStrip, RealTimeMode.Archive);

            Model.RealTimeData.Mode = RealTimeMode.Archive;
        }

        /// <summary>
        /// Adds a panel from a plug-in menu entry whose Tag is a PanelLayout. Kiosk mode is left
        /// first. The plug-in is created by reflection, which needs a public parameterless
        /// constructor. It is then wrapped in a new panel through CreateDockWindowForPlugIn, shown,
        /// registered with ModelController and rendered. The cursor is restored in finally even
        /// when a step throws.
        /// </summary>
        private void plugIn_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (GetKioskMode())
                {
                    SetKioskMode(false);
                }
                this.Cursor = Cursors.WaitCursor;
                var contextMenu = (ToolStripMenuItem)sender;
                var type = ((PanelLayout)contextMenu.Tag).GetPanelType();
                var plugin = (IDashBoardPlugIn)Activator.CreateInstance(type);
                var dockWindow = CreatePlugInDockPanel(plugin);
                dockWindow.Show();
                dockWindow.Visibility = DockVisibility.Visible;
                ModelController.Instance.RegisterView(plugin);

                // CreateDockWindowForPlugIn hides the plug-in control, so this block makes the
                // panel's container chain and the control visible again. The checks skip it when
                // the control has not yet been parented two levels up.
                if (dockWindow.Controls.Count > 0 && dockWindow.Controls[0].Parent != null && dockWindow.Controls[0].Parent.Parent != null)
                {
                    dockWindow.Controls[0].Parent.Parent.Visible = true;
                    dockWindow.Controls[0].Visible = true;
                    plugin.PlugInControl.Visible = true;
                }

                plugin.Render();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same steps as plugIn_ItemClick, but triggered by an Add Panel bar button; its Tag is the
        /// PanelLayout that CreateMainMenu built with the plug-in type and DockStyle.None.
        /// </summary>
        private void addPlugInPanel_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (GetKioskMode())
                {
                    SetKioskMode(false);
                }
                this.Cursor = Cursors.WaitCursor;
                var type = ((PanelLayout)e.Item.Tag).GetPanelType();
                var plugin = (IDashBoardPlugIn)Activator.CreateInstance(type);
                var dockWindow = CreatePlugInDockPanel(plugin);
                dockWindow.Show();
                dockWindow.Visibility = DockVisibility.Visible;
                ModelController.Instance.RegisterView(plugin);

                if (dockWindow.Controls.Count > 0 && dockWindow.Controls[0].Parent != null && dockWindow.Controls[0].Parent.Parent != null)
                {
                    dockWindow.Controls[0].Parent.Parent.Visible = true;
                    dockWindow.Controls[0].Visible = true;
                    plugin.PlugInControl.Visible = true;
                }

                plugin.Render();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs the import command against the plug-in and import directories. Nothing here reloads
        /// AvailablePlugIns or rebuilds the menu. The import directory used here is the one the
        /// constructor passes to the install command as its staging directory.
        /// </summary>
        private void addin_ItemClick(object sender, ItemClickEventArgs e)
        {
            PlugInImportCommand importCommand = PlugInImportCommand.Create()
                                        .WithPluginDirectory(ApplicationInfo.DashboardPlugInsDirectory)
                                        .WithImportDirectory(ApplicationInfo.DashboardPlugInsImportDirectory);

            importCommand.Using(Logger).Using(Log).Execute();
        }

        /// <summary>
        /// Saves without a dialog to the last layout file, or to the default layout file when none
        /// is recorded; unlike Save Layout, no license check is made.
        /// </summary>
        private void saveLayout_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SaveLayout(string.IsNullOrEmpty(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile) ? ApplicationInfo.DashboardLayoutFileName : BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Lets the user pick a profile, then rebuilds the dashboard only when plug-ins exist and
        /// the chosen profile's Id differs from the previous one. A rebuild saves the current
        /// layout, unregisters every view, clears the list and the dock manager, loads the last
        /// layout file again and registers the views.
        /// </summary>
        private void selectProfile_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Having no profile counts as Id 0, so moving from none to a profile whose Id is 0
                // is treated as no change and nothing is rebuilt.
                int previousProfileId = Model.SelectedProfile == null ? 0 : Model.SelectedProfile.Id;

                LayoutProfileSelection();

                if (Model.SelectedProfile != null && plugIns != null && previousProfileId != Model.SelectedProfile.Id)
                {
                    // By this point LayoutProfileSelection has already replaced
                    // Model.SelectedProfile, so SaveLayout writes the newly chosen profile's Id
                    // and snapshot into the file that is reloaded below.
                    SaveLayout(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile);

                    // Views are unregistered while the list still holds them; clearing it first
                    // would leave nothing to unregister.
                    foreach (IDashBoardPlugIn plugIn in plugIns)
                    {
                        ModelController.Instance.UnregisterView(plugIn);
                    }
                    plugIns.Clear();
                    dockManager.Clear();

                    LoadLayout(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile);
                    RegisterPlugInViews();
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Startup sequence after the window first appears. The improvement-program question is
        /// asked only once, and usage is logged. The software check and the optional reference-data
        /// check then run and may show modal dialogs before any panel exists. Layout loading and
        /// menu creation follow under a wait cursor. Kiosk mode comes last because SetKioskMode
        /// needs the menu bar that CreateMainMenu builds.
        /// </summary>
        private void mainForm_Shown(object sender, EventArgs e)
        {
            #region Little userbase feedback

            if (!BriveZo.Dashboard.Properties.Settings.Default.ImprovementProgramAsked)
            {
                var qrq = new ImprovementProgramForm();

                DialogResult qr = qrq.ShowDialog();
                // One answer sets both the persisted setting and NorlaTiaHelper.IsActive. Only Yes
                // turns them on; any other result, including closing the dialog, leaves them off.
                BriveZo.Dashboard.Properties.Settings.Default.ImprovementProgram = NorlaTiaHelper.IsActive = qr == DialogResult.Yes;
                BriveZo.Dashboard.Properties.Settings.Default.ImprovementProgramAsked = true;
                BriveZo.Dashboard.Properties.Settings.Default.Save();
            }

            string appActivity = "app_start";
            // Paired with the app_end entry that the FormClosed handler set up in
            // InitializeComponent logs.
            NorlaTiaHelper.LogUsageAsync(appActivity, this.GetType().ToString());

            #endregion

            CheckSoftwareVersion();

            // A settings flag can turn the reference-data check off entirely; the software check
            // always runs.
            if (!BriveZo.Dashboard.Properties.Settings.Default.DisableReferenceDataVersionCheck)
            {
                CheckReferenceDataVersion();
            }

            this.Cursor = Cursors.WaitCursor;
            try
            {
                LoadPlugIns();
                LoadInitialLayout();
                CreateMainMenu();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            if (BriveZo.Dashboard.Properties.Settings.Default != null && BriveZo.Dashboard.Properties.Settings.Default.ProjectStartFullScreen)
            {
                SetKioskMode(true);
            }
        }

        private void CheckSoftwareVersion()
        {
            // Processes pending window messages so the freshly shown window can paint before the
            // remote call blocks the UI thread.
            Application.DoEvents();
            try
            {
                Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                Version configuredVersion;

                if (!string.IsNullOrEmpty(BriveZo.Dashboard.Properties.Settings.Default.LastVersion))
                {
                    // Version's constructor throws on a malformed stored string; the catch below
                    // then logs it with the offline message and LastVersion is not overwritten.
                    configuredVersion = new Version(BriveZo.Dashboard.Properties.Settings.Default.LastVersion);
                }
                else
                {
                    configuredVersion = new Version(0, 0, 0, 0);
                }
                ProductVersion remoteVersion = VersionChecker.CheckRemoteSoftwareVersion(currentVersion.ToString(), Program.GetLicense().Serial.ToString(), configuredVersion.Major == 0);

                if (remoteVersion.Version > currentVersion && remoteVersion.Version > configuredVersion)
                {
                    log.Warn(string.Format(BriveZo.Resources.Properties.Resources.LogANewVersionIsAvailable, remoteVersion.Version));

                    NewVersionAvailableForm newVersionAvailable = new NewVersionAvailableForm();

                    DialogResult result =
                        newVersionAvailable.ShowDialog(
                            string.Format(Resources.Properties.Resources.MessageANewVersionIsAvailable,
                                          remoteVersion.Version, remoteVersion.Version),
                            Resources.Properties.Resources.MessageANewVersionIsAvailableCaption);

                    if (result == DialogResult.Yes)
                    {
                        // An unexpired license opens the product's update page; an expired one
                        // opens a support page instead.
                        if (Program.GetLicense().Expiration >= DateTime.Now)
                        {
                            Process.Start("https://www.product-site.example/software-update");
                        }
                        else
                        {
                            Process.Start("https://www.reseller-site.example/support#update");
                        }

                        log.Info(Resources.Properties.Resources.LogDownloadPageAccessed);
                    }
                    else
                    {
                        log.Warn(Resources.Properties.Resources.LogDownloadPageSkipped);
                    }
                }
                else if (remoteVersion.Version > currentVersion)
                {
                    log.Warn(string.Format(BriveZo.Resources.Properties.Resources.NewVersionAvailableButSkipped, remoteVersion.Version, currentVersion, configuredVersion));
                }
                else
                {
                    log.Info(string.Format(BriveZo.Resources.Properties.Resources.NoNewVersionAvailable, remoteVersion.Version, currentVersion, configuredVersion));
                }

                // Whichever branch ran, the remote version is stored, and that is what suppresses
                // the dialog for the same version next time.
                BriveZo.Dashboard.Properties.Settings.Default.LastVersion = remoteVersion.Version.ToString();
                BriveZo.Dashboard.Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                // Any failure, offline or otherwise, is only logged and startup continues.
                log.Error(BriveZo.Resources.Properties.Resources.ErrorYouWereOffline + ex.Message, ex);
            }
        }

        /// <summary>
        /// Reports whether any running process has the fixed monitor process name; any error while
        /// enumerating processes yields false.
        /// </summary>
        private bool IsMonitoringLocked()
        {
            try
            {
                var processes = System.Diagnostics.Process.GetProcesses();
                return processes.Where(p => p.ProcessName == "ZALMEFEN.Monitor").ToList().Count() > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Walks the process list and returns true at the first process with the fixed monitor
        /// name; enumeration errors yield false.
        /// </summary>
        private bool IsMonitoringFullScreen()
        {
            try
            {
                Process[] processes = System.Diagnostics.Process.GetProcesses();

                foreach (Process proc in processes)
                {
                    if (proc.ProcessName == "ZALMEFEN.Monitor")
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Every alert form is resized to 700 by 300 pixels before it appears.
        /// </summary>
        private void alertControl1_BeforeFormShow(object sender, AlertFormEventArgs e)
        {
            e.AlertForm.Size = new Size(700, 300);
        }

        /// <summary>
        /// Marks the current mode in a context menu's View submenu. Matching is by exact display
        /// text. The child captioned Live is checked only in live mode, and every other child is
        /// checked only in archive mode. A null menu, or one without a View entry, is left
        /// unchanged, and renamed captions are not matched.
        /// </summary>
        private void SetViewMenu(ContextMenuStrip ctx, RealTimeMode mode)
        {
            if (ctx == null)
                return;

            foreach (ToolStripItem tsi in ctx.Items)
            {
                if (tsi.Text.Equals("View"))
                {
                    var tsp = tsi as ToolStripMenuItem;
                    foreach (ToolStripItem child in tsp.DropDownItems)
                    {
                        if (child.Text.Equals("Live"))
                        {
                            var menuItem = child as ToolStripMenuItem;
                            menuItem.Checked = mode == RealTimeMode.Live;
                        }
                        else
                        {
                            var menuItem = child as ToolStripMenuItem;
                            menuItem.Checked = mode == RealTimeMode.Archive;
                        }
                    }
                }
            }
        }

        private void SetExtraMenu(ContextMenuStrip ctx)
        {

        }

        /// <summary>
        /// Builds the top menu bar with barManager customization and the toolbar popup disabled.
        /// The bar spans the whole row unless AutoHide is on. Each group of top-level items ends
        /// with RefreshMenuSeparator, which starts a separator at the link just added.
        /// </summary>
        private void CreateMainMenu()
        {
            mainMenuBar = new CollapsibleBar(barManager, BarDockStyle.Top);
            mainMenuBar.OptionsBar.UseWholeRow = !AutoHide;
            barManager.AllowCustomization = false;
            barManager.AllowShowToolbarsPopup = false;
            barManager.UseAltKeyForMenu = true;

            BarSubItem addPanel = new BarSubItem();
            addPanel.Manager = barManager;
            addPanel.Caption = "Add Panel";
            addPanel.Glyph = ImageResources.BitmapResource06();
            addPanel.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            mainMenuBar.AddItem(addPanel);

            BarButtonItem buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Import Plug-Ins";
            buttonItem.Glyph = ImageResources.BitmapResource04();
            buttonItem.ItemClick += addin_ItemClick;
            addPanel.AddItem(buttonItem);

            // One Add entry per loaded plug-in, in the SortedList's name order; entries with a
            // null name or type are skipped. Each Tag carries the type for
            // addPlugInPanel_ItemClick.
            foreach (KeyValuePair<string, Type> availablePlugIn in AvailablePlugIns)
            {
                if (availablePlugIn.Key != null && availablePlugIn.Value != null)
                {
                    buttonItem = new BarButtonItem();
                    buttonItem.Manager = barManager;
                    buttonItem.Caption = "Add " + availablePlugIn.Key;
                    buttonItem.Glyph = ImageResources.BitmapResource05();
                    buttonItem.ItemClick += addPlugInPanel_ItemClick;
                    buttonItem.Tag = new PanelLayout(availablePlugIn.Value, DockStyle.None);
                    addPanel.AddItem(buttonItem);
                }
            }
            RefreshMenuSeparator();

            BarSubItem loadLayout = new BarSubItem();

            loadLayout.Manager = barManager;
            loadLayout.Caption = Resources.Properties.Resources.MainMenu_LoadLayout;
            loadLayout.Glyph = ImageResources.BitmapResource15();
            loadLayout.PaintStyle = BarItemPaintStyle.CaptionGlyph;

            mainMenuBar.AddItem(loadLayout);
            RefreshMenuSeparator();

            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Load Layout";
            buttonItem.Glyph = ImageResources.BitmapResource14();
            // Loads a user-chosen layout file; licenses without multiple-layout support only see a
            // message. On OK the form is disabled, views are unregistered, all panels are dropped
            // and LoadLayout runs. A false result or an empty panel list falls back to
            // ResetLayout. The views are then registered again and the file becomes
            // LastLayoutFile.
            buttonItem.ItemClick += new ItemClickEventHandler((sender2, e2) =>
            {
                if (isDebugEnabled)
                {
                    log.Debug("Load layout requested");
                }

                if (!Program.GetLicense().CanUseMultipleLayouts)
                {
                    DialogResult result = XtraMessageBox.Show(Resources.Properties.Resources.LicenseMultipleLayoutUseProhibited, Resources.Properties.Resources.LicenseMessageBoxTitle);
                    return;
                }

                string filename = null;

                try
                {
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;

                        OpenFileDialog dialog = new OpenFileDialog();

                        // The dialog opens in the folder of the last layout file if that file
                        // still exists, otherwise in the default layout file's folder.
                        if (!string.IsNullOrEmpty(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile) && File.Exists(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile))
                        {
                            dialog.InitialDirectory = Path.GetDirectoryName(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile);
                        }
                        else
                        {
                            dialog.InitialDirectory = Path.GetDirectoryName(ApplicationInfo.DashboardLayoutFileName);
                        }

                        dialog.DefaultExt = Path.GetExtension(ApplicationInfo.DashboardLayoutFileName);

                        DialogResult result = dialog.ShowDialog();

                        if (result == DialogResult.OK)
                        {
                            filename = dialog.FileName;
                        }

                        if (!string.IsNullOrEmpty(filename))
                        {
                            if (isDebugEnabled)
                            {
                                log.DebugFormat("Loading layout from {0}", filename);
                            }

                            // The form stays disabled while panels are torn down and rebuilt; the
                            // finally block re-enables it whatever happens.
                            Enabled = false;
                            foreach (IDashBoardPlugIn plugIn in plugIns)
                            {
                                ModelController.Instance.UnregisterView(plugIn);
                            }
                            plugIns.Clear();

                            if (isDebugEnabled)
                            {
                                log.Debug("Clearing dock panels");
                            }

                            dockManager.Clear();

                            // Exceptions from LoadLayout are logged here and not rethrown, so the
                            // empty-list fallback below still gets a chance to restore panels.
                            try
                            {
                                if (!LoadLayout(filename))
                                {
                                    if (isDebugEnabled)
                                    {
                                        log.Debug("Layout could not be loaded, resetting layout");
                                    }
                                    ResetLayout();
                                }
                            }
                            catch (Exception ex)
                            {
                                log.Error(string.Format("Error while loading layout: {0}", ex.ToString()), ex);
                            }

                            // After a false result ResetLayout has already added its five panels,
                            // so this check only fires when LoadLayout returned true or threw with
                            // nothing restored.
                            if (plugIns.Count == 0)
                            {
                                if (isDebugEnabled)
                                {
                                    log.Debug("No panels loaded, resetting layout");
                                }
                                ResetLayout();
                            }

                            RegisterPlugInViews();
                            // Only updated in memory; this handler does not call Settings.Save.
                            BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile = filename;
                        }
                    }
                    catch (Exception ex)
                    {
                        string message = string.Format("The layout {0} could not be loaded.", filename);
                        log.Error(message, ex);
                        XtraMessageBox.Show(message, "Error");
                    }
                }
                finally
                {
                    if (!Enabled)
                    {
                        Enabled = true;
                    }
                    this.Cursor = Cursors.Default;
                }
            });
            loadLayout.AddItem(buttonItem);

            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Save";
            buttonItem.Glyph = ImageResources.BitmapResource08();
            buttonItem.ItemClick += saveLayout_ItemClick;
            loadLayout.AddItem(buttonItem);

            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Save Layout";
            buttonItem.Glyph = ImageResources.BitmapResource09();
            // Saves to a user-chosen file, again gated by the multiple-layout license. The dialog
            // starts in the last layout file's folder when that file exists, otherwise in the
            // default folder. The filter together with AddExtension appends the layout extension.
            // Cancel leaves filename null and nothing is written.
            buttonItem.ItemClick += new ItemClickEventHandler((sender2, e2) =>
            {
                if (!Program.GetLicense().CanUseMultipleLayouts)
                {
                    DialogResult result = XtraMessageBox.Show(Resources.Properties.Resources.LicenseMultipleLayoutUseProhibited, Resources.Properties.Resources.LicenseMessageBoxTitle);
                    return;
                }

                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    string filename = null;
                    
                    SaveFileDialog dialog = new SaveFileDialog();

                    FileInfo file1 = new FileInfo(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile);

                    if (file1.Exists)
                    {
                        dialog.InitialDirectory = file1.Directory.FullName;
                    }
                    else
                    {
                        dialog.InitialDirectory = new FileInfo(ApplicationInfo.DashboardLayoutFileName).Directory.FullName;
                    }

                    dialog.DefaultExt = new FileInfo(ApplicationInfo.DashboardLayoutFileName).Extension;
                    dialog.Filter = "DalvoNia Layout (*.nl4c)|*.nl4c";
                    dialog.AddExtension = true;

                    DialogResult result = dialog.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        filename = dialog.FileName;
                    }

                    if (!string.IsNullOrEmpty(filename))
                    {
                        SaveLayout(filename);
                        BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile = filename;
                    }
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            });
            loadLayout.AddItem(buttonItem);

            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Reset Layout";
            buttonItem.Glyph = ImageResources.BitmapResource20();
            // Replaces all panels with the default set. Views are unregistered, the list and dock
            // manager cleared, ResetLayout adds the five defaults, and RegisterPlugInViews shows
            // and registers them.
            buttonItem.ItemClick += new ItemClickEventHandler((sender2, e2) =>
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    Enabled = false;
                    foreach (IDashBoardPlugIn plugIn in plugIns)
                    {
                        ModelController.Instance.UnregisterView(plugIn);
                    }
                    plugIns.Clear();
                    dockManager.Clear();
                    ResetLayout();
                    RegisterPlugInViews();
                }
                finally
                {
                    if (!Enabled)
                    {
                        Enabled = true;
                    }
                    this.Cursor = Cursors.Default;
                }
            });
            loadLayout.AddItem(buttonItem);

            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Layout Profile";
            buttonItem.Glyph = ImageResources.BitmapResource23();
            buttonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // Leaves kiosk mode for the modal profile manager, then saves the layout to the last
            // or default file and returns to kiosk mode if it was on.
            buttonItem.ItemClick += new ItemClickEventHandler((s, a) =>
            {
                bool onTop = GetKioskMode();

                if (GetKioskMode())
                {
                    SetKioskMode(false);
                }

                ManageProfilesForm manageProfile = new ManageProfilesForm(Program.GetLicense(), Model.SelectedProfile);
                manageProfile.ShowDialog();

                SaveLayout(string.IsNullOrEmpty(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile) ? ApplicationInfo.DashboardLayoutFileName : BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile);

                if (onTop)
                {
                    SetKioskMode(true);
                }
            });
            mainMenuBar.AddItem(buttonItem);

            RefreshMenuSeparator();
            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Settings";
            buttonItem.Glyph = ImageResources.BitmapResource19();
            buttonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            buttonItem.ItemClick += showAdvancedConfigDialog;
            mainMenuBar.AddItem(buttonItem);

            BarCheckItem kioskMode = new BarCheckItem();
            kioskMode.Manager = barManager;
            kioskMode.Name = "kioskModeItem";
            kioskMode.Caption = "Kiosk Mode";
            kioskMode.Glyph = ImageResources.BitmapResource27();
            kioskMode.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // The click toggles kiosk state from TopMost; Checked starts from TopMost and
            // SetKioskMode keeps it in step afterwards.
            kioskMode.ItemClick += new ItemClickEventHandler((s, a) => SetKioskMode(!GetKioskMode()));
            kioskMode.Checked = GetKioskMode();
            mainMenuBar.AddItem(kioskMode);

            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Help";
            buttonItem.Glyph = ImageResources.BitmapResource16();
            buttonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            buttonItem.ItemClick += new ItemClickEventHandler((s, a) => Help.ShowHelp(this, helpFile));
            mainMenuBar.AddItem(buttonItem);

            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "About";
            buttonItem.Glyph = ImageResources.BitmapResource01();
            buttonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            buttonItem.ItemClick += aboutButtonClicked;
            mainMenuBar.AddItem(buttonItem);
            RefreshMenuSeparator();

            buttonItem = new BarButtonItem();
            buttonItem.Manager = barManager;
            buttonItem.Caption = "Suspend Updates";
            buttonItem.Glyph = ImageResources.BitmapResource21();
            buttonItem.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // F5 suspends real-time updates, and pressing it again resumes them.
            buttonItem.ItemClick += suspendRealTime_ItemClick;
            buttonItem.ItemShortcut = new BarShortcut(Keys.F5);
            mainMenuBar.AddItem(buttonItem);
            RefreshMenuSeparator();

            BarCheckItem toggleNav = new BarCheckItem();
            toggleNav.Manager = barManager;
            toggleNav.Caption = "Toggle Navigation Bar";
            // The handler applies the new check to the bar and reads the result back into
            // AutoHide.
            toggleNav.CheckedChanged += new ItemClickEventHandler(toggleNavigationBar_CheckedChanged);

            mainMenuBar.AddItem(toggleNav);
            RefreshMenuSeparator();

            // Checked starts from AutoHide; with AutoHide on, the bar is put in its normal row
            // before the custom layout is applied.
            toggleNav.Checked = AutoHide;
            if (AutoHide)
            {
                mainMenuBar.SetNormalRow();
            }

            mainMenuBar.SetCustomLayout(AutoHide);
        }

        /// <summary>
        /// Marks the most recently added top-level link as the start of a group, so a separator
        /// appears before it. Example: after Add Panel is added as the only link, index 0 gets
        /// BeginGroup. With no links the index would be -1, so this must follow an AddItem.
        /// </summary>
        private void RefreshMenuSeparator()
        {
            mainMenuBar.ItemLinks[mainMenuBar.ItemLinks.Count - 1].BeginGroup = true;
        }

        /// <summary>
        /// AutoHide is taken from GetCustomLayout after SetCustomLayout, so it reflects the state
        /// the bar reports rather than the raw check.
        /// </summary>
        private void toggleNavigationBar_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            mainMenuBar.SetCustomLayout(((BarCheckItem)e.Item).Checked);
            SetAutoHide(mainMenuBar.GetCustomLayout());
        }

        private void suspendRealTime_ItemClick(object sender, ItemClickEventArgs e)
        {
            // realTimeWorker exists only after LoadInitialLayout, which runs before CreateMainMenu
            // wires this button.
            realTimeWorker.SetSuspended(!realTimeWorker.IsSuspended());
        }

        /// <summary>
        /// DashboardModel.Span is replaced only when the dialog returns OK.
        /// </summary>
        private void editSpan_ItemClick(object sender, ItemClickEventArgs e)
        {
            ElapsedTimeDialog editDateForm = new ElapsedTimeDialog(DashboardModel.Span);
            if (editDateForm.ShowDialog() == DialogResult.OK)
            {
                DashboardModel.Span = editDateForm.GetElapsed();
            }
        }

        /// <summary>
        /// Opens the quick-start page in the default browser; any failure shows a message instead
        /// of propagating.
        /// </summary>
        private void ShowUserManualButtonClicked(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://www.product-site.example/quick-start");
            }
            catch
            {
                DialogResult check = XtraMessageBox.Show(Resources.Properties.Resources.ErrorOpenInBrowser);
            }
        }

        /// <summary>
        /// Asks the shell to open the logging directory; failures show a message.
        /// </summary>
        private void ShowLogButtonClicked(object sender, ItemClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Resources.Properties.Resources.LoggingDirectory);
            }
            catch
            {
                DialogResult check = XtraMessageBox.Show(Resources.Properties.Resources.ErrorOpenInExplorer);
            }
        }

        /// <summary>
        /// Leaves kiosk mode for the settings dialog, then applies the skin name and style only
        /// where they changed, and restores kiosk mode if it was active.
        /// </summary>
        private void showAdvancedConfigDialog(object sender, ItemClickEventArgs e)
        {
            bool onTop = GetKioskMode();

            if (GetKioskMode())
            {
                SetKioskMode(false);
            }

            using (SettingsForm settingsDialog = new SettingsForm(false))
            {
                settingsDialog.ShowDialog();
            }

            if (BriveZo.Dashboard.Properties.Settings.Default.SkinName != defaultLookAndFeel.LookAndFeel.SkinName)
                defaultLookAndFeel.LookAndFeel.SkinName = BriveZo.Dashboard.Properties.Settings.Default.SkinName;

            if (BriveZo.Dashboard.Properties.Settings.Default.Style != defaultLookAndFeel.LookAndFeel.Style)
                defaultLookAndFeel.LookAndFeel.Style = BriveZo.Dashboard.Properties.Settings.Default.Style;

            if (onTop)
            {
                SetKioskMode(true);
            }
        }

        /// <summary>
        /// Resolves the About form through AppModuleFactory, hands it the license and shows it
        /// modally, leaving and restoring kiosk mode around it.
        /// </summary>
        private void aboutButtonClicked(object sender, ItemClickEventArgs e)
        {
            bool onTop = GetKioskMode();

            if (GetKioskMode())
            {
                SetKioskMode(false);
            }

            AppModuleFactory.GetInstance().Get<About>().SetLicenseInfo(Program.GetLicense()).ShowDialog();

            if (onTop)
            {
                SetKioskMode(true);
            }
        }

        /// <summary>
        /// Works in two passes: every plug-in is made visible and rendered before any of them is
        /// registered with ModelController. Callers run this after creating panels, because
        /// CreateDockWindowForPlugIn leaves controls hidden and unregistered.
        /// </summary>
        internal void RegisterPlugInViews()
        {
            foreach (IDashBoardPlugIn plugIn in plugIns)
            {
                plugIn.PlugInControl.Visible = true;
                plugIn.Render();
            }

            foreach (IDashBoardPlugIn plugIn in plugIns)
            {
                ModelController.Instance.RegisterView(plugIn);
            }
        }

        /// <summary>
        /// Kiosk on means borderless, maximized and TopMost with a bar end height of 10; kiosk off
        /// means a sizable border, not TopMost and an end height of 4. Leaving kiosk mode does not
        /// restore WindowState, so the window stays maximized. Layout is suspended so the changes
        /// apply in one pass.
        /// </summary>
        private void SetKioskMode(bool topmostMode)
        {
            SuspendLayout();

            if (topmostMode)
            {
                FormBorderStyle = FormBorderStyle.None;
                WindowState = FormWindowState.Maximized;
                TopMost = true;
                mainMenuBar.SetEndSizeHeight(10);
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                TopMost = false;
                mainMenuBar.SetEndSizeHeight(4);
            }

            foreach (BarItemLink link in mainMenuBar.ItemLinks)
            {
                BarCheckItem kioskItem = link.Item as BarCheckItem;
                if (kioskItem != null && kioskItem.Name == "kioskModeItem")
                {
                    kioskItem.Checked = topmostMode;
                }
            }

            ResumeLayout();
        }

        /// <summary>
        /// TopMost is the only record of kiosk mode, so anything else that sets TopMost changes
        /// what this reports.
        /// </summary>
        private bool GetKioskMode()
        {
            return TopMost;
        }

        /// <summary>
        /// Chooses the layout to open at startup. A first command-line argument wins when it names
        /// an existing file and the edition is not one of the two signage editions. Those editions,
        /// or a missing file, show a message and fall back to LastLayoutFile. Without arguments the
        /// default layout file is used when no last file is recorded and the default exists;
        /// otherwise LastLayoutFile is returned, and it may be empty.
        /// </summary>
        private string GetLayoutPath()
        {
            if (Program.GetCommandLineArgs() != null && Program.GetCommandLineArgs().Length > 0)
            {
                if (Program.GetLicense().Edition == ProductEdition.SignageBeat || Program.GetLicense().Edition == ProductEdition.SignageTest)
                {
                    DialogResult result = XtraMessageBox.Show(Resources.Properties.Resources.LicenseNotCompatibleAppParametersLoadingAllowed, Resources.Properties.Resources.LicenseMessageBoxTitle);
                }
                else
                {
                    if (File.Exists(Program.GetCommandLineArgs()[0]))
                    {
                        return Program.GetCommandLineArgs()[0];
                    }
                    DialogResult result = XtraMessageBox.Show(String.Format(Resources.Properties.Resources.LicenseLayoutFilenameInvalid, Program.GetCommandLineArgs()[0]), Resources.Properties.Resources.ErrorMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                return BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile;
            }

            if (string.IsNullOrEmpty(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile) && File.Exists(ApplicationInfo.DashboardLayoutFileName))
            {
                return ApplicationInfo.DashboardLayoutFileName;
            }

            return BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile;
        }

        /// <summary>
        /// Creates the plug-in list and loads the startup layout. When the path is empty or
        /// LoadLayout returns false, it falls back to the default panels and a placeholder profile;
        /// exceptions from loading are swallowed. It then ensures a profile exists, verifies it,
        /// resets if no panels exist, registers views and starts the real-time worker.
        /// </summary>
        private void LoadInitialLayout()
        {
            plugIns = new List<IDashBoardPlugIn>();

            try
            {
                try
                {
                    string layoutFile = GetLayoutPath();

                    // The path chosen above is the one loaded.
                    if (string.IsNullOrEmpty(layoutFile) || !LoadLayout(layoutFile))
                    {
                        Logger.LogError(Log, BriveZo.Resources.Properties.Resources.LogErrorLoadingStored, null);
                        ResetLayout();
                        // A placeholder profile that carries only a company name, so SetTitle and
                        // SaveLayout have a profile to read.
                        model.SelectedProfile = new Profile { Company = "DalvoNia" };
                    }
                }
                catch
                {
                }
            }
            finally
            {
                // Runs whatever happened above. From here on LastLayoutFile points at the default
                // layout file, so saves without a dialog go there, even when another file was
                // loaded, until Load or Save Layout records a different file.
                BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile = ApplicationInfo.DashboardLayoutFileName;
            }

            // LayoutProfileVerification reads SelectedProfile.MediaPrograms, so a profile must
            // exist before it is called.
            if (Model.SelectedProfile == null)
                Model.SelectedProfile = new Profile {Company = "DalvoNia"};

            LayoutProfileVerification();

            // A layout can load successfully yet yield no panels; the defaults are added in that
            // case.
            if (plugIns.Count == 0)
                ResetLayout();

            SetExtraMenu(ContextMenuStrip);

            RegisterPlugInViews();

            // The worker receives the model and this form as its container, and is started only
            // after the initial views are registered.
            realTimeWorker = new RealTimeWorker(model, this);
            realTimeWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Offers the stored profiles. If LoadItems leaves an item selected, that item is taken
        /// without showing the dialog; otherwise the dialog is shown and its selection taken only
        /// on OK. A chosen profile is then verified against the license and server count.
        /// </summary>
        private void LayoutProfileSelection()
        {
            //retrieve existing profiles
            ListItemSelectorForm<Profile> profiles = new ListItemSelectorForm<Profile>();
            var storedProfiles = DomainObject<Profile>.GetAll();

            profiles.Title = Resources.Properties.Resources.ProfileSelectionWindowTitle;
            profiles.LoadItems(storedProfiles, Resources.Properties.Resources.ProfileSelectionWindowDescription, "{0}");

            if (profiles.SelectedItem != null)
            {
                Model.SelectedProfile = profiles.SelectedItem;
            }
            else if (DialogResult.OK == profiles.ShowDialog(this))
            {
                Model.SelectedProfile = profiles.SelectedItem;
            }

            if (Model.SelectedProfile != null)
            {
                LayoutProfileVerification();
            }
        }

        /// <summary>
        /// Compares the local reference-data version with the server's and opens the update dialog
        /// when the local one is older. With an expired license the user is asked first. No ends
        /// the check with no update; Yes opens the support page and then still runs the update
        /// dialog. LookupService is closed while the dialog runs and opened afterwards. Any
        /// exception is logged and startup continues.
        /// </summary>
        private void CheckReferenceDataVersion()
        {
            try
            {
                ProductVersion serverVersion = VersionChecker.CheckRemoteReferenceDataVersion();
                Version localVersion = VersionChecker.CheckLocalReferenceDataVersion(ApplicationInfo.ReferenceDataDirectory);

                if (localVersion < serverVersion.Version)
                {
                    Logger.LogInfo(Log, string.Format(Resources.Properties.Resources.LogReferenceDataVersionMismatch, localVersion, serverVersion.Version), null);

                    if (Program.GetLicense().Expiration < DateTime.Now)
                    {
                        var upgradeReferenceData = MessageBox.Show(string.Format(Resources.Properties.Resources.ReferenceDataVersionMismatchExpired, Program.GetLicense().Expiration.ToShortDateString()), Resources.Properties.Resources.ErrorMessageBoxTitle, MessageBoxButtons.YesNo);
                        if (upgradeReferenceData == DialogResult.No)
                        {
                            return;
                        }

                        Process.Start("https://www.reseller-site.example/support#update");
                    }

                    if (LookupService != null)
                    {
                        LookupService.close();
                    }
                    UpdateReferenceData updateReferenceData = new UpdateReferenceData(ApplicationInfo.ReferenceDataDirectory, true, false);
                    updateReferenceData.ShowDialog();

                    if (LookupService != null)
                    {
                        LookupService.open();
                    }
                }
                else
                {
                    Logger.LogInfo(Log, string.Format(Resources.Properties.Resources.LogReferenceDataVersionMatch, localVersion, serverVersion.Version), null);
                }
            }
            catch (Exception ex)
            {
                Logger.LogError(Log, Resources.Properties.Resources.LogReferenceDataVersionCheckFailed, ex);
            }
        }

        /// <summary>
        /// Totals the servers across the selected profile's media programs. A MaxServers of -1
        /// means no limit; above the limit only a warning is shown and nothing is removed. Example:
        /// programs with 3 and 4 servers give 7, and with MaxServers 5 the warning appears. A total
        /// of 0 opens the configuration wizard. The title is refreshed last.
        /// </summary>
        private void LayoutProfileVerification()
        {
            long serverCount = 0;

            foreach (MediaProgram mediaProgram in Model.SelectedProfile.MediaPrograms)
            {
                serverCount = serverCount + mediaProgram.Servers.Count;
            }

            if (Program.GetLicense().MaxServers != -1 && serverCount > Program.GetLicense().MaxServers)
            {
                XtraMessageBox.Show(string.Format(BriveZo.Resources.Properties.Resources.LicenseMaxServerRestriction, serverCount, Program.GetLicense().MaxServers), BriveZo.Resources.Properties.Resources.LicenseMessageBoxTitle, MessageBoxButtons.OK);
            }

            if (serverCount == 0)
            {
                ConfigurationWizardForm configWizard = new ConfigurationWizardForm(Model.SelectedProfile, true, false);
                configWizard.ShowDialog();
            }

            SetTitle(string.Empty);
        }

        /// <summary>
        ///   Refreshes the form's title
        /// </summary>
        /// <param name="progress"> </param>
        public void SetTitle(string progress)
        {
            // Example: company "Demo" and progress " 40%" give the application title followed by "
            // [Demo] 40%"; with no profile only the application title is shown.
            if (Model.SelectedProfile != null)
            {
                string text = Resources.Properties.Resources.ApplicationTitle + " [{0}]{1}";
                Text = string.Format(text, Model.SelectedProfile.Company, progress);
            }
            else
            {
                Text = Resources.Properties.Resources.ApplicationTitle;
            }
        }

        /// <summary>
        /// Keyed and sorted by plug-in display name; the constructor sets it from the plug-in
        /// loader's result.
        /// </summary>
        public SortedList<string, Type> AvailablePlugIns { get; set; }

        /// <summary>
        /// Builds a panel's context menu. For a stream-filterable plug-in, each filter gets an
        /// entry holding one group entry per distinct FilterItem.Group, in first-seen order. Each
        /// group lists its items, checked from Enabled, and starts checked only when all its items
        /// are enabled. The plug-in's own menu is merged in front. The result is attached to the
        /// control's parent and, when that is a DockPanel, to its ControlContainer.
        /// </summary>
        public void CreateContextualMenuForPlugIn(IDashBoardPlugIn plugIn)
        {
            ContextMenuStrip filterContextMenu = new ContextMenuStrip();

            if (plugIn.isStreamFilterable())
            {
                foreach (var filter in plugIn.Filters)
                {
                    var filterToolStripItem = new ToolStripMenuItem(filter.Name);
                  
                    filterToolStripItem.Image = ImageResources.BitmapResource26();
                    filterContextMenu.Items.Add(filterToolStripItem);

                    IList<string> groups = new List<string>();

                    foreach (var filterItem in filter.Items)
                    {
                        if (!groups.Contains(filterItem.Group))
                        {
                            groups.Add(filterItem.Group);
                        }
                    }

                    // A filter with no items gets one fallback group with a fixed name and no
                    // children.
                    if (groups.Count == 0)
                        groups.Add("DalvoNia");

                    foreach (var group in groups)
                    {
                        var fullToolStripItem = new ToolStripMenuItem();
                        filterToolStripItem.DropDownItems.Add(fullToolStripItem);
                        fullToolStripItem.Text = group;
                        // Clicking a group sets every child to the opposite of the group's current
                        // check through PerformClick. That runs pluginContextMenuItem_Click, so
                        // each FilterItem.Enabled flips too. The loop repeats until no child
                        // differs. Example: A checked, B unchecked and the group unchecked give
                        // checkAll true; only B is clicked, and the group ends checked.
                        fullToolStripItem.Click += (s, e) =>
                        {
                            var item = s as ToolStripMenuItem;

                            if (item == null) return;

                            var checkAll = !item.Checked;
                            bool check = false;

                            while (!check)
                            {
                                foreach (ToolStripMenuItem child in item.DropDownItems)
                                {
                                    if (checkAll != child.Checked)
                                        child.PerformClick();
                                }

                                check = true;

                                foreach (ToolStripMenuItem child in item.DropDownItems)
                                {
                                    if (checkAll != child.Checked)
                                    {
                                        check = false;
                                    }
                                }
                            }

                            item.Checked = checkAll;
                        };

                        // fullGroup drops to false at the first disabled item, so the group's own
                        // check reflects all of its items.
                        bool fullGroup = true;

                        foreach (var filterItem in filter.Items)
                        {
                            if (filterItem.Group == group)
                            {
                                var subToolStripItem = new ToolStripMenuItem();
                                subToolStripItem.Checked = filterItem.Enabled;
                                if (!filterItem.Enabled)
                                {
                                    fullGroup = false;
                                }
                                subToolStripItem.Text = filterItem.Name;
                                subToolStripItem.Tag = filterItem;
                                subToolStripItem.Click += pluginContextMenuItem_Click;
                                fullToolStripItem.DropDownItems.Add(subToolStripItem);
                            }
                        }

                        fullToolStripItem.Tag = group;
                        fullToolStripItem.Checked = fullGroup;
                    }
                }
            }

            var menu = plugIn.CreateContextualMenu();
            if (menu != null)
            {
                // The separator is appended before merge indexes are assigned, so it lands between
                // the plug-in's entries and the filter entries.
                menu.Items.Add(new ToolStripSeparator());

                // Each entry is inserted at its own index, which keeps the plug-in's order at the
                // top. Example: Copy, Export and the separator get 0, 1 and 2 and appear ahead of
                // the filter entries.
                int i = 0;
                foreach (ToolStripItem parent in menu.Items)
                {
                    parent.MergeAction = MergeAction.Insert;
                    parent.MergeIndex = i;
                    i++;
                }

                ToolStripManager.Merge(menu, filterContextMenu);
            }

            // A control not yet placed in a panel gets no menu, and the menu built above is not
            // attached anywhere.
            if (plugIn.PlugInControl.Parent != null)
            {
                plugIn.PlugInControl.Parent.ContextMenuStrip = filterContextMenu;

                var t = plugIn.PlugInControl.Parent as DockPanel;

                if (t != null)
                    t.ControlContainer.ContextMenuStrip = filterContextMenu;
            }
        }

        /// <summary>
        /// Writes the Dashboard's layout to XML.
        /// </summary>
        /// <param name="filename"> </param>
        public void SaveLayout(string filename)
        {
            // Encodes each plug-in panel's state into its TabText, then fills a DashboardLayout
            // with window geometry, mode, profile and the DockManager XML. The layout is
            // serialized to filename, and the captions are put back into TabText.
            // Model.SelectedProfile must be set, since its Id is read unconditionally.
            if (isDebugEnabled)
            {
                log.DebugFormat(Resources.Properties.Resources.LogLoadingDashboardLayout, filename);
            }

            // Hidden panels are removed from DockManager before the layout is captured, so they
            // are not written.
            dockManager.HiddenPanels.Clear();

            string algorithm = string.Empty;
            string view = string.Empty;

            for (int index = 0; index < dockManager.Panels.Count; index++)
            {
                var panel = dockManager.Panels[index];
                // Text is HTML-encoded, and TabText becomes the encoded state from GetStateData.
                // RestorePanelFromTab later decodes TabText and expects it to split on '|' into
                // three or four parts.
                panel.Text = System.Web.HttpUtility.HtmlEncode(panel.Text);
                if (panel.ControlContainer != null && panel.ControlContainer.Controls.Count > 0)
                {
                    BasePlugInPanel plugInPanel = panel.ControlContainer.Controls[0] as BasePlugInPanel;

                    if (plugInPanel != null)
                    {
                        panel.TabText = System.Web.HttpUtility.HtmlEncode(plugInPanel.GetStateData());
                    }
                }
            }

            var layout = new DashboardLayout();
            layout.Width = Width;
            layout.Height = Height;
            layout.Location = Location;
            // Mode reads Model.RealTimeData.Mode, so the live or archive choice is saved with the
            // layout.
            layout.Mode = Mode;

            layout.SelectedProfile = Model.SelectedProfile.Id;
            layout.ActiveUsersPanelLayout = view;
            layout.StreamGridPanelLayout = algorithm;
            layout.Profile = DashboardLayoutProfile.FromProfile(Model.SelectedProfile);

            layout.AutoHide = AutoHide;
            layout.ExpertMode = ExpertMode;

            // DockManager writes its layout into memory, and the stream is rewound before reading
            // so the whole XML becomes one string inside DashboardLayout.
            using (var stream = new MemoryStream())
            {
                dockManager.SaveLayoutToStream(stream);
                stream.Seek(0, SeekOrigin.Begin);
                using (var reader = new StreamReader(stream))
                {
                    layout.DockingLayout = reader.ReadToEnd();
                }
            }

            // StreamWriter creates or overwrites the target file.
            using (var output = new StreamWriter(filename))
            {
                var serializer = new XmlSerializer(typeof(DashboardLayout));
                serializer.Serialize(output, layout);
            }

            // Captions are decoded again, and plug-in panels get TabText back from Text, so their
            // tabs show captions again instead of state data.
            foreach (DockPanel panel in dockManager.Panels)
            {
                panel.Text = System.Web.HttpUtility.HtmlDecode(panel.Text);

                if (panel.ControlContainer != null && panel.ControlContainer.Controls.Count > 0)
                {
                    BasePlugInPanel plugInPanel = panel.ControlContainer.Controls[0] as BasePlugInPanel;
                    if (plugInPanel != null)
                    {
                        panel.TabText = panel.Text;
                    }
                }
            }

            if (isDebugEnabled)
            {
                log.DebugFormat(Resources.Properties.Resources.LogSavingDashboardLayout, filename);
            }
        }

        /// <summary>
        /// Reads a layout SaveLayout wrote: window geometry, mode, bar and expert flags, the profile
        /// (the stored one with the saved Id, else the one rebuilt from the saved snapshot) and the
        /// panels, each rebuilt by RestorePanelFromTab; a panel that cannot be rebuilt is dropped.
        /// Returns false when the file does not exist.
        /// </summary>
        public bool LoadLayout(string filename)
        {
            if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
            {
                return false;
            }

            DashboardLayout layout;
            using (var input = new StreamReader(filename))
            {
                layout = (DashboardLayout)new XmlSerializer(typeof(DashboardLayout)).Deserialize(input);
            }

            Width = layout.Width;
            Height = layout.Height;
            Location = layout.Location;
            Mode = layout.Mode;
            SetAutoHide(layout.AutoHide);
            ExpertMode = layout.ExpertMode;

            Profile profile = layout.SelectedProfile > 0 ? DomainObject<Profile>.GetById(layout.SelectedProfile) : null;
            if (profile == null && layout.Profile != null)
            {
                profile = DashboardLayoutProfile.ToProfile(layout.Profile);
            }
            Model.SelectedProfile = profile;

            if (!string.IsNullOrEmpty(layout.DockingLayout))
            {
                using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(layout.DockingLayout)))
                {
                    dockManager.RestoreLayoutFromStream(stream);
                }
            }

            foreach (DockPanel panel in dockManager.Panels.Cast<DockPanel>().ToArray())
            {
                if (RestorePanelFromTab(panel) == null)
                {
                    dockManager.RemovePanel(panel);
                }
            }

            return true;
        }

        /// <summary>
        /// Stops the real-time worker, keeps the layout in the last (or default) layout file and
        /// saves the settings.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (realTimeWorker != null)
            {
                realTimeWorker.CancelAsync();
            }

            if (plugIns != null && Model.SelectedProfile != null)
            {
                SaveLayout(string.IsNullOrEmpty(BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile) ? ApplicationInfo.DashboardLayoutFileName : BriveZo.Dashboard.Properties.Settings.Default.LastLayoutFile);
            }

            BriveZo.Dashboard.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Clears all panels and adds the five default plug-ins, docked top, right, top, right and
        /// bottom in that order. The plugIns list is not cleared and views are not registered here;
        /// callers handle both.
        /// </summary>
        public void ResetLayout()
        {
            if (isDebugEnabled)
            {
                log.Debug(Resources.Properties.Resources.LogResettingDashboardLayout);
            }

            dockManager.Clear();

            GraphPanel first = new GraphPanel();
            DockPanel initPanel = CreateDockWindowForPlugIn(first, null, null, Height / 3, null);
            initPanel.Dock = DockingStyle.Top;

            WorldMapPanel secondPlugin = new WorldMapPanel();
            initPanel = CreateDockWindowForPlugIn(secondPlugin, null, Width / 2, null, null);
            initPanel.Dock = DockingStyle.Right;

            StreamGridPanel thirdPlugin = new StreamGridPanel();
            initPanel = CreateDockWindowForPlugIn(thirdPlugin, null, null, Height / 3, null);
            initPanel.Dock = DockingStyle.Top;

            ActiveUsersPanel fourthPlugin = new ActiveUsersPanel();
            initPanel = CreateDockWindowForPlugIn(fourthPlugin, null, Width / 2, null, null);
            initPanel.Dock = DockingStyle.Right;

            MonitoringPanel fifthPlugin = new MonitoringPanel();
            initPanel = CreateDockWindowForPlugIn(fifthPlugin, null, Width, Height / 3, null);
            initPanel.Dock = DockingStyle.Bottom;
        }

        /// <summary>
        /// Gives the plug-in a new panel with no filters; CreateDockWindowForPlugIn adds it at
        /// point 400, 300.
        /// </summary>
        internal DockPanel CreatePlugInDockPanel(IDashBoardPlugIn plugIn)
        {
            return CreateDockWindowForPlugIn(plugIn, null, null, null, null);
        }

        /// <summary>
        /// Rebuilds a plug-in inside a panel that DockManager restored. Decoded TabText splits on
        /// '|' into the type's full name, layout properties as JSON, filters as JSON and optional
        /// state data. The filters are set on the panel and applied, then the properties and state
        /// follow. A '|' inside the JSON or state changes the part count. Any failure is logged and
        /// returns null. Example: a name missing from AvailablePlugIns leaves type null, so
        /// Activator.CreateInstance throws and null comes back.
        /// </summary>
        internal DockPanel RestorePanelFromTab(DockPanel panel)
        {
            try
            {
                string[] tabParts = HttpUtility.HtmlDecode(panel.TabText).Split('|');

                // Fewer than three or more than four parts is rejected before any plug-in is
                // created.
                if (tabParts.Length < 3 || tabParts.Length > 4)
                    throw new ArgumentException(string.Format(Resources.Properties.Resources.InvalidTagMessageElementCount, panel.TabText));

                Type type = AvailablePlugIns.Values.FirstOrDefault(t => t.FullName.Equals(tabParts[0]));
                var plugIn = (IDashBoardPlugIn)Activator.CreateInstance(type);

                IList<Filter> filters = new JavaScriptSerializer().Deserialize<IList<Filter>>(tabParts[2]);
                panel.Text = HttpUtility.HtmlDecode(panel.Text);
                CreateDockWindowForPlugIn(plugIn, filters, null, null, panel);
                plugIn.ApplyFilters(filters);

                IList<LayoutProperty> properties = new JavaScriptSerializer().Deserialize<IList<LayoutProperty>>(tabParts[1]);
                plugIn.SetLayoutProperties(properties);

                if (tabParts.Length == 4)
                {
                    // State data reaches the plug-in only through the BasePlugInPanel that sits
                    // first in ControlContainer.
                    BasePlugInPanel plugInPanel = panel.ControlContainer.Controls[0] as BasePlugInPanel;
                    plugInPanel.SetStateData(tabParts[3]);
                }

                return panel;
            }
            catch (Exception ex)
            {
                log.ErrorFormat(string.Format(BriveZo.Resources.Properties.Resources.DockManagerPanelsInitFailed, panel.TabText, ex.Message), ex);
                return null;
            }
        }

        /// <summary>
        /// Puts a plug-in's control into a panel, creating one at point 400, 300 when none is
        /// given; for a floating panel the control goes into the panel's first child. The control
        /// starts hidden and fills the panel, and the shared context menu is attached. The filters
        /// are assigned even when null. The plug-in then joins plugIns with this form as its
        /// DashBoard.
        /// </summary>
        public DockPanel CreateDockWindowForPlugIn(IDashBoardPlugIn plugIn, IList<Filter> layoutFilters, int? width, int? height, DockPanel panel)
        {
            if (isDebugEnabled)
            {
                log.DebugFormat(Resources.Properties.Resources.LogNewPlugInInstance, plugIn.GetType().ToString());
            }

            if (panel == null)
            {
                panel = dockManager.AddPanel(new Point(400, 300));
            }

            if (width.HasValue)
                panel.Width = width.Value;
            if (height.HasValue)
                panel.Height = height.Value;

            if (panel.FloatForm == null)
            {
                panel.Controls.Add(plugIn.PlugInControl);
            }
            else
            {
                if (panel.Controls.Count > 0)
                    panel.Controls[0].Controls.Add(plugIn.PlugInControl);
            }

            // On closing, every plug-in whose control sits in the closing panel's ControlContainer
            // is unregistered and removed. ToArray snapshots the matches first, because removing
            // from plugIns while the Where query is still enumerating it would throw.
            panel.ClosingPanel += (s, e) =>
            {
                object panels = s;
                var pluginParentPanel = plugIns.Where(p => p.PlugInControl.Parent.Equals(((DockPanel)panels).ControlContainer)).ToArray();

                foreach (IDashBoardPlugIn plugin in pluginParentPanel)
                {
                    ModelController.Instance.UnregisterView(plugin);
                    plugIns.Remove(plugin);
                }
            };

            panel.ContextMenuStrip = contextMenuStrip;
            plugIn.Filters = layoutFilters;

            plugIn.PlugInControl.Visible = false;
            plugIn.PlugInControl.Dock = DockStyle.Fill;

            // A new or nil-captioned panel takes the plug-in's name for both captions. A restored
            // panel keeps its caption and TabText is reset to it; RestorePanelFromTab has already
            // parsed TabText by then, so the state text is no longer needed.
            if (string.IsNullOrEmpty(panel.Text) || panel.Text == Resources.Properties.Resources.DockManager_NilText)
            {
                panel.TabText = panel.Text = plugIn.PlugInName;
            }
            else
            {
                panel.TabText = panel.Text;
            }

            plugIns.Add(plugIn);

            if (isDebugEnabled)
            {
                log.DebugFormat(Resources.Properties.Resources.LogAddedDockWindow, plugIns.Count);
            }

            plugIn.DashBoard = this;

            return panel;
        }

        public IDashboardModel DashboardModel
        {
            get { return model; }
        }

        /// <summary>
        /// Passes straight through to Model.RealTimeData.Mode; SaveLayout stores it with the
        /// layout.
        /// </summary>
        public RealTimeMode Mode
        {
            get { return Model.RealTimeData.Mode; }
            set
            {
                RealTimeData modelRealTime = Model.RealTimeData;

                modelRealTime.Mode = value;
            }
        }

        /// <summary>
        /// The clicked item's Owner is the shared panel menu, whose SourceControl is the control it
        /// was opened on; only a DockPanel source opens RenameTabDialog at the cursor.
        /// </summary>
        private void renameTab_Click(object sender, EventArgs e)
        {
            var panel = (ToolStripDropDownItem)sender;
            var ctx = (ContextMenuStrip)panel.Owner;

            var contextSource = ctx.SourceControl as DockPanel;

            if(contextSource != null)
            {
                RenameTabDialog window = new RenameTabDialog(contextSource);
                window.Location = MousePosition;
                window.ShowDialog();

            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. The incoming-data timer starts enabled with a 30,000 ms (30 second)
        /// interval, and its tick only seeds an unset lastAlterTime. FormClosed logs the app_end
        /// usage entry, and Shown and KeyUp are routed to mainForm_Shown and mainForm_KeyUp.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.alert = new DevExpress.XtraBars.Alerter.AlertControl(this.components);
            this.timerToHandleIncomingData = new System.Windows.Forms.Timer(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addStreamInListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // alert
            // 
            this.alert.AllowHtmlText = true;
            this.alert.ShowPinButton = false;
            this.alert.BeforeFormShow += new DevExpress.XtraBars.Alerter.AlertFormEventHandler(this.alertControl1_BeforeFormShow);
            // 
            // timerToHandleIncomingData
            // 
            this.timerToHandleIncomingData.Enabled = true;
            this.timerToHandleIncomingData.Interval = 30000;
            this.timerToHandleIncomingData.Tick += new System.EventHandler((s, a) =>
            {
                if (lastAlterTime == DateTime.MinValue)
                {
                    lastAlterTime = DateTime.Now.AddMinutes(-5).AddSeconds(-60);
                }
            });
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = BriveZo.Dashboard.Properties.Settings.Default.DocumentationFile;
            // 
            // dockManager
            // 
            this.dockManager.Form = this;
            this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip"});
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStreamInListToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(130, 26);
            // 
            // addStreamInListToolStripMenuItem
            // 
            this.addStreamInListToolStripMenuItem.Image = ImageResources.BitmapResource11();
            this.addStreamInListToolStripMenuItem.Name = "addStreamInListToolStripMenuItem";
            this.addStreamInListToolStripMenuItem.Size = new System.Drawing.Size(129, 22);
            this.addStreamInListToolStripMenuItem.Text = "Add stream";
            this.addStreamInListToolStripMenuItem.Click += new System.EventHandler(this.renameTab_Click);
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.DockManager = this.dockManager;
            this.barManager.Form = this;
            this.barManager.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(858, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 564);
            this.barDockControlBottom.Size = new System.Drawing.Size(858, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 564);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(858, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 564);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(858, 564);
            this.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.helpProvider1.SetHelpKeyword(this, "Dashboard.html");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "mainForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DalvoNia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler((s, a) =>
            {
                string activity = "app_end";
                NorlaTiaHelper.LogUsageAsync(activity, this.GetType().ToString());
            });
            this.Shown += new System.EventHandler(this.mainForm_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mainForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);

        }

        #region IGlobalDashBoardContainer Members

        /// <summary>
        /// These explicit IGlobalDashBoardContainer members forward straight to the form's own
        /// geometry; through the interface, Location can only be read.
        /// </summary>
        int IGlobalDashBoardContainer.Height
        {
            get { return Height; }
            set { Height = value; }
        }

        int IGlobalDashBoardContainer.Left
        {
            get { return Left; }
            set { Left = value; }
        }

        Point IGlobalDashBoardContainer.Location
        {
            get { return Location; }
        }

        int IGlobalDashBoardContainer.Top
        {
            get { return Top; }
            set { Top = value; }
        }

        int IGlobalDashBoardContainer.Width
        {
            get { return Width; }
            set { Width = value; }
        }

        #endregion

        /// <summary>
        /// The timer is stopped before the message box because a WinForms timer keeps ticking while
        /// a modal dialog runs; the window closes whatever the user answers.
        /// </summary>
        private void trialTimer_Tick(object sender, EventArgs e)
        {
            trialTimer.Stop();
            DialogResult result = XtraMessageBox.Show(Resources.Properties.Resources.MonitoringAppLockedStateMessage);
            Close();
        }
    }
}
