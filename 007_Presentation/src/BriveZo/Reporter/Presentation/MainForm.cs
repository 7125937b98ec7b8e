/*
 * Builds the main reporting window: the user checks report components, servers, countries, media
 * and players, sets a main date range with an optional comparison range and some scoring and
 * session limits, then a DevExpress XtraReport is built through ReportFactory and shown in the
 * preview control. The constructor fills the editors from saved application settings and the
 * license edition, and it must run before any handler fires. The date handler keeps the main
 * range, the comparison range, the precision combo and the duration label in step, and then
 * refreshes the report. Media and player choices are shared through form-level lists that the
 * generate handler reads directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriveZo.Business.Managers;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Licensing;
using BriveZo.Core.Win.Logging;
using BriveZo.Reporter.Core;
using BriveZo.Reporter.Core.Resources.Reports;
using BriveZo.Reporter.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using log4net;
using Ninject.Core;
using BriveZo.Business.Domain;

namespace BriveZo.Reporter.Presentation
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        #region Designer Fields

        /// <summary>
        /// Designer container that owns the designer-created components; the fields down to the end
        /// of this region are created and laid out in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraPrinting.PrintingSystem printingSystem;
        private DevExpress.XtraPrinting.Preview.PrintBarManager printBarManager;
        private DevExpress.XtraPrinting.Preview.PreviewBar previewBar;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem firstPageItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem previousPageItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem nextPageItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem lastPageItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem zoomInItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem zoomOutItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem fitWidthItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem fitPageItem;
        private DevExpress.XtraPrinting.Preview.ZoomBarEditItem zoomBarEditItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewRepositoryItemComboBox zoomComboRepository;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem handToolItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem selectToolItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem pageSetupItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem searchItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem findItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem exportItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem emailItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem saveItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem openFileItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem printDirectItem;
        private DevExpress.XtraPrinting.Preview.PreviewBar secondaryPreviewBar;
        private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem pageNumberStaticItem;
        private DevExpress.XtraBars.BarStaticItem statusStaticItem;
        private DevExpress.XtraPrinting.Preview.ProgressBarEditItem progressBarItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar progressBarRepository;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem cancelItem;
        private DevExpress.XtraBars.BarButtonItem stopButtonItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem documentStaticItem;
        private DevExpress.XtraPrinting.Preview.PreviewBar mainPreviewBar;
        private DevExpress.XtraPrinting.Preview.PrintPreviewSubItem fileSubItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewSubItem viewSubItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewSubItem zoomSubItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem pageLayoutItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarItem backgroundItem;
        private DevExpress.XtraBars.BarToolbarsListItem toolbarsListItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewSubItem pagesSubItem;
        private DevExpress.XtraBars.BarDockControl topDockControl;
        private DevExpress.XtraBars.BarDockControl bottomDockControl;
        private DevExpress.XtraBars.BarDockControl leftDockControl;
        private DevExpress.XtraBars.BarDockControl rightDockControl;
        private DevExpress.XtraPrinting.Control.PrintControl printControl;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem showToolbarCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem showStatusBarCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem showRulersCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem showMarginsCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem showPageBorderCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem continuousScrollCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem twoPageCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem facingPagesCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem sidePanelCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem documentMapCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem thumbnailsCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem parametersCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem searchPanelCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem fullScreenCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem autoZoomCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem actualSizeCheckItem;
        private DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem pageWidthCheckItem;
        private DevExpress.XtraBars.BarButtonItem aboutItem;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
        private DevExpress.XtraBars.BarSubItem fileMenu;
        private DevExpress.XtraBars.BarSubItem viewMenu;
        private DevExpress.XtraBars.BarButtonItem helpItem;
        private DevExpress.XtraBars.BarSubItem toolsMenu;
        private DevExpress.XtraBars.BarButtonItem optionsItem;
        private DevExpress.XtraBars.BarSubItem reportsMenu;
        private DevExpress.XtraBars.BarSubItem exportMenu;
        private DevExpress.XtraBars.BarButtonItem exitItem;
        private System.Windows.Forms.OpenFileDialog openReportDialog;
        private DevExpress.XtraBars.BarButtonItem refreshItem;
        private DevExpress.XtraBars.BarButtonItem clearFilterItem;
        private DevExpress.XtraBars.BarButtonItem generateItem;
        private DevExpress.XtraEditors.SplitContainerControl mainSplitContainer;
        /// <summary>
        /// Popup editor whose dropdown hosts ComponentTree; the checked nodes of that tree decide
        /// which report components OnGenerateClick passes to ReportFactory.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit ComponentsEdit;
        /// <summary>
        /// Filled by PopulateComponentTree in the constructor and read through
        /// GetCheckedComponents; if no node is checked, generation stops with an error message.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList ComponentTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn serverNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn serverCheckColumn;
        private DevExpress.XtraEditors.PopupContainerControl serverPopupControl;
        private System.Windows.Forms.ImageList treeImages;
        private DevExpress.XtraEditors.SimpleButton applyButton;
        private DevExpress.XtraEditors.LabelControl startDateLabel;
        private DevExpress.XtraEditors.LabelControl endDateLabel;
        private DevExpress.XtraEditors.LabelControl rangeLabel;
        /// <summary>
        /// Period preset selector; the constructor selects the entry at index 1, and any manual
        /// date change later sets its text to "Custom".
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit PeriodCombo;
        /// <summary>
        /// Start of the main report range; the constructor sets it to midnight today, and
        /// OnDateRangeChanged resets it to today whenever it holds DateTime.MinValue.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit StartDate;
        /// <summary>
        /// End of the main range; the constructor sets it to the current time, and it is forced to
        /// one minute before the next midnight when it does not fall after StartDate.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit EndDate;
        private DevExpress.XtraEditors.LabelControl durationLabel;
        private DevExpress.XtraBars.BarSubItem settingsSubItem;
        private DevExpress.XtraBars.BarButtonItem newItem;
        private DevExpress.XtraBars.BarButtonItem editItem;
        private DevExpress.XtraBars.BarButtonItem deleteItem;
        private DevExpress.XtraBars.BarButtonItem moveUpItem;
        private DevExpress.XtraBars.BarButtonItem moveDownItem;
        private DevExpress.XtraBars.BarButtonItem duplicateItem;
        private DevExpress.XtraBars.BarButtonItem renameItem;
        private DevExpress.XtraBars.BarButtonItem propertiesItem;
        private DevExpress.XtraBars.BarButtonItem resetItem;
        private DevExpress.LookAndFeel.DefaultLookAndFeel lookAndFeel;
        private System.Windows.Forms.HelpProvider helpProvider;
        private DevExpress.XtraEditors.LabelControl versionLabel;
        private DevExpress.XtraEditors.LabelControl statusLabel;
        private DevExpress.XtraNavBar.NavBarControl navBar;
        private DevExpress.XtraNavBar.NavBarGroup filterGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer filterGroupContainer;
        private DevExpress.XtraNavBar.NavBarGroup optionsGroup;
        private DevExpress.XtraNavBar.NavBarGroup periodGroup;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer periodGroupContainer;
        private DevExpress.XtraEditors.PopupContainerEdit countryFilterEdit;
        private DevExpress.XtraEditors.LabelControl profileLabel;
        private DevExpress.XtraEditors.LabelControl serverLabel;
        /// <summary>
        /// Shows the summary text from BuildSummaryText, which is rebuilt on every server node
        /// check change.
        /// </summary>
        private DevExpress.XtraEditors.PopupContainerEdit SummaryEdit;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer countryGroupContainer;
        private DevExpress.XtraEditors.LabelControl countryLabel;
        private DevExpress.XtraEditors.LabelControl mediaLabel;
        private DevExpress.XtraEditors.SpinEdit maxSessionLengthSpin;
        private DevExpress.XtraEditors.PopupContainerControl profilePopupControl;
        private DevExpress.XtraEditors.PopupContainerControl countryPopupControl;
        private DevExpress.XtraTreeList.TreeList ProgramTree;
        private DevExpress.XtraTreeList.TreeList CountryTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn countryNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn countryCheckColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn profileNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn profileCheckColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn profileIconColumn;
        private System.Windows.Forms.ImageList profileImages;
        private DevExpress.XtraTreeList.Columns.TreeListColumn profileFlagColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit flagPictureEdit;
        private DevExpress.XtraBars.BarButtonItem clearCountriesItem;
        /// <summary>
        /// End of the comparison range; OnDateRangeChanged derives it from startDateFilterEdit plus
        /// the length of the main range.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit endDateFilterEdit;
        /// <summary>
        /// Start of the comparison range; it is used by ReportFactory only while
        /// customRangeCheckEdit is checked.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit startDateFilterEdit;
        /// <summary>
        /// Turns the comparison range on or off; when it is unchecked, both comparison dates are
        /// passed to ReportFactory as null.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit customRangeCheckEdit;
        private DevExpress.XtraEditors.LabelControl dateFilterLabel;
        private DevExpress.XtraEditors.PopupContainerEdit MediaEdit;
        private DevExpress.XtraEditors.PopupContainerControl mediaPopupControl;
        private DevExpress.XtraEditors.SimpleButton mediaOkButton;
        private DevExpress.XtraEditors.SimpleButton mediaCancelButton;
        private DevExpress.XtraGrid.GridControl MediaGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView MediaView;
        /// <summary>
        /// Bound to the SelectedMedia list in the constructor, so the media grid edits the same
        /// list instance that is later passed to ReportFactory.
        /// </summary>
        private System.Windows.Forms.BindingSource mediaBindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn mediaNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mediaTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mediaCodeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mediaCountColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mediaSelectedColumn;
        private DevExpress.XtraEditors.LabelControl minBytesLabel;
        private DevExpress.XtraEditors.SpinEdit minBytesSpin;
        private DevExpress.XtraNavBar.NavBarGroup notesGroup;
        private DevExpress.XtraEditors.MemoEdit ReportMemo;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer notesGroupContainer;
        private DevExpress.XtraBars.BarButtonItem clearNotesItem;
        private DevExpress.XtraEditors.LabelControl notesLabel;
        private System.Windows.Forms.BindingSource playerBindingSource;
        private DevExpress.XtraEditors.PopupContainerEdit PlayerEdit;
        private DevExpress.XtraEditors.PopupContainerControl playerPopupControl;
        private DevExpress.XtraEditors.SimpleButton playerOkButton;
        private DevExpress.XtraEditors.SimpleButton playerCancelButton;
        private DevExpress.XtraGrid.GridControl PlayerGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView PlayerView;
        private DevExpress.XtraGrid.Columns.GridColumn playerNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn playerTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn playerSelectedColumn;
        private DevExpress.XtraEditors.SimpleButton clearPlayersButton;
        private DevExpress.XtraBars.BarButtonItem clearServersItem;
        private DevExpress.XtraEditors.LabelControl precisionLabel;
        /// <summary>
        /// Holds every HistoryPrecision value except Unknown; OnDateRangeChanged sets its selection
        /// from the date range, and OnGenerateClick casts the selection back to HistoryPrecision.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit precisionComboBox;
        private DevExpress.XtraEditors.LabelControl sessionLengthLabel;
        private DevExpress.XtraEditors.LabelControl minSessionLabel;
        private DevExpress.XtraEditors.SpinEdit minSessionLengthSpin;
        private DevExpress.XtraEditors.LabelControl bounceLabel;
        /// <summary>
        /// Contact score weight; it is loaded from settings in the constructor and written back to
        /// settings on every generate click.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit contactValueSpin;
        private DevExpress.XtraEditors.LabelControl contactLabel;
        /// <summary>
        /// Bounce score weight, loaded from and saved to settings in the same way as the contact
        /// and session weights.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit bounceValueSpin;
        private DevExpress.XtraEditors.LabelControl sessionValueLabel;
        /// <summary>
        /// Session score weight; its saved value, not the spin value read directly, is what reaches
        /// ReportFactory.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit sessionValueSpin;
        private DevExpress.XtraEditors.LabelControl valueLabel;
        private DevExpress.XtraEditors.LabelControl scoreLabel;
        private DevExpress.XtraEditors.LabelControl weightLabel;

        #endregion


        #region Variables


        /// <summary>
        /// Readonly, so it can be assigned only here or in the constructor; the constructor sets it
        /// to the application directory followed by \Data.
        /// </summary>
        private readonly string helpFile = string.Empty;


        private List<Country> Countries = new List<Country>();


        /// <summary>
        /// The data source of mediaBindingSource; assigning a new list to this field would leave
        /// the grid bound to the old instance while generation reads the new one.
        /// </summary>
        private List<Media> SelectedMedia = new List<Media>();


        /// <summary>
        /// Full player list; only its Count is compared with selectedPlayers to decide whether a
        /// player filter is sent.
        /// </summary>
        private List<Player> AllPlayers = new List<Player>();


        /// <summary>
        /// Players picked by the user; when it is empty, or its count equals AllPlayers.Count,
        /// ReportFactory receives null instead of this list.
        /// </summary>
        private List<Player> selectedPlayers = new List<Player>();


        /// <summary>
        /// log4net logger for this type; report build failures are written here with their
        /// exception.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(MainForm));

        #endregion


        #region Constructors


        /// <summary>
        /// Sets up the controls, default dates and saved settings, creates the location lookup and
        /// applies edition limits; each control access below depends on InitializeComponent having
        /// created the controls first.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            helpFile = ApplicationInfo.ApplicationDirectory + @"\" + "Data";

            // The main range starts as today from midnight until now, which the date handler keeps
            // as a forward range.
            StartDate.EditValue = DateTime.Now.Date;
            EndDate.EditValue = DateTime.Now;

            // Every HistoryPrecision value except Unknown becomes a choice, so the combo can never
            // offer Unknown to ReportFactory.
            foreach (HistoryPrecision item in Enum.GetValues(typeof(HistoryPrecision)))
            {
                if( item != HistoryPrecision.Unknown)
                {
                    precisionComboBox.Properties.Items.Add(item);
                }
            }

            fileMenu.Enabled = true;
            // Builds the component tree before any selection can be read from it.
            PopulateComponentTree(ComponentTree);

            // The first split panel stays disabled until other code enables it.
            mainSplitContainer.Panel1.Enabled = false;
            PeriodCombo.SelectedIndex = 1;

            // Session length limits and the minimum byte count are restored from user settings;
            // the generate handler later converts them to Int32 and Int64.
            maxSessionLengthSpin.Value = Properties.Settings.Default.MaximumSessionLength;
            minSessionLengthSpin.Value = Properties.Settings.Default.MinimumSessionLength;
            minBytesSpin.Value = Properties.Settings.Default.MinimumBytesPerSession;

            bounceValueSpin.Value = Properties.Settings.Default.BounceValue;
            contactValueSpin.Value = Properties.Settings.Default.ContactValue;
            sessionValueSpin.Value = Properties.Settings.Default.SessionValue;

            // Skin and style come from saved settings and are applied through the shared
            // DefaultLookAndFeel component.
            lookAndFeel.LookAndFeel.SkinName = Properties.Settings.Default.SkinName;
            lookAndFeel.LookAndFeel.Style = Properties.Settings.Default.Style;

            // Creates the location lookup over the reference locations data file in standard mode;
            // the property setter can replace this instance later.
            LookupService = new LookupService(ApplicationInfo.ReferenceLocationsDataFile, LookupService.GEOIP_STANDARD);

            mediaBindingSource.DataSource = SelectedMedia;


            // The clear servers command is hidden in every edition.
            clearServersItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

            // For this edition the options group is hidden and the comparison range is forced off
            // and locked, so ReportFactory always receives null comparison dates.
            if (Program.GetLicenseInfo2().Edition == ProductEdition.InternetMarketingCompanySuite)
            {
                optionsGroup.Visible = false;
                customRangeCheckEdit.Checked = false;
                customRangeCheckEdit.Enabled = false;
            }
        }

        #endregion


        #region Injectables

        /// <summary>
        /// Backing field for LookupService, which is passed to ReportFactory when a report is
        /// built.
        /// </summary>
        private LookupService lookupService;

        /// <summary>
        /// Marked for Ninject property injection; the constructor also assigns a value, so either
        /// path can supply the instance.
        /// </summary>
        [Ninject.Core.InjectAttribute]
        public LookupService LookupService
        {
            get { return lookupService; }
            set { lookupService = value; }
        }

        #endregion




        #region Properties
        /// <summary>
        /// Profile whose servers and media trees are shown; RefreshSelectedProfile reloads it from
        /// storage by Id.
        /// </summary>
        Profile selectedProfile;
        private Profile GetSelectedProfile()
        {
            return selectedProfile;
        }
        private void SetSelectedProfile(Profile value)
        {
            selectedProfile = value;
        }
        /// <summary>
        /// Internal rather than private, so other types in this assembly can read or replace the
        /// server selection.
        /// </summary>
        IList<BriveZo.Business.Domain.Server> selectedServers;
        internal IList<BriveZo.Business.Domain.Server> GetSelectedServers()
        {
            return selectedServers;
        }
        internal void SetSelectedServers(IList<BriveZo.Business.Domain.Server> value)
        {
            selectedServers = value;
        }

        /// <summary>
        /// Report most recently handed to the preview, kept through these accessors.
        /// </summary>
        XtraReport previewReport;
        private XtraReport GetPreviewReport()
        {
            return previewReport;
        }
        private void SetPreviewReport(XtraReport value)
        {
            previewReport = value;
        }

        Keys shortcutKeys;
        private Keys GetShortcutKeys()
        {
            return shortcutKeys;
        }
        private void SetShortcutKeys(Keys value)
        {
            shortcutKeys = value;
        }

        bool isClosing = false;
        private bool GetIsClosing()
        {
            return isClosing;
        }
        private void SetIsClosing(bool value)
        {
            isClosing = value;
        }
        #endregion




        #region Event Handlers

        #region OnPopupClosed
        /// <summary>
        /// Shared close handler for the popups, so selection changes take effect when a popup
        /// closes rather than on each click.
        /// </summary>
        private void OnPopupClosed(object sender, ClosedEventArgs e)
        {
            RefreshReport();
        }
        #endregion



        #region OnServerNodeCheckChanged
        /// <summary>
        /// Keeps the server tree consistent after a node's check state changes: descendants are set
        /// first, then ancestors are updated, and only after both steps is the summary text rebuilt
        /// so it reflects the final tree.
        /// </summary>
        private void OnServerNodeCheckChanged(object sender, NodeEventArgs e)
        {
            TreeListNode parentNode = e.Node;

            SetChildrenCheckState(parentNode, e.Node.CheckState);
            UpdateParentCheckState(e.Node, e.Node.CheckState);

            SummaryEdit.EditValue = BuildSummaryText();
        }
        #endregion



        #region RefreshSelectedProfile
        /// <summary>
        /// Does nothing when no profile is selected; otherwise it drops the cached profile and
        /// loads a fresh copy by Id, then reloads the servers and the media tree that depend on it.
        /// </summary>
        private void RefreshSelectedProfile()
        {
            if (GetSelectedProfile() != null)
            {
                // The Id is read before Evict, so the reload uses the same key even though the old
                // instance is detached from the cache.
                int profileId = GetSelectedProfile().Id;

                Profile.Evict(GetSelectedProfile());

                SetSelectedProfile(Profile.GetById(profileId));

                LoadServers();

                RefreshMediaTree();
            }
        }
        #endregion


        #region OnGenerateClick
        /// <summary>
        /// Saves the three score weights, then builds and previews a report from all current
        /// selections if at least one component is checked; any exception raised while building is
        /// logged and shown to the user instead of being rethrown.
        /// </summary>
        private void OnGenerateClick(object sender, System.EventArgs e)
        {

            IList<Component> selectedComponentList = GetCheckedComponents();

            // The weights are saved before the component check, so they persist even when
            // generation stops at the "No display options" message.
            Properties.Settings.Default.BounceValue = (int)bounceValueSpin.Value;
            Properties.Settings.Default.SessionValue = (int)sessionValueSpin.Value;
            Properties.Settings.Default.ContactValue = (int)contactValueSpin.Value;
            Properties.Settings.Default.Save();


            if (selectedComponentList.Count > 0)
            {
                try
                {
                    // Maps each importance level to a two-element array of minimum and maximum
                    // HistoryPrecision read from settings, with the minimum at index 0 and the
                    // maximum at index 1.
                    Dictionary<Importance, HistoryPrecision[]> dict = new Dictionary<Importance, HistoryPrecision[]>();

                    dict.Add(Importance.Critical, new HistoryPrecision[] { Properties.Settings.Default.ChannelEventsCriticalMin, Properties.Settings.Default.ChannelEventsCriticalMax });
                    dict.Add(Importance.Major, new HistoryPrecision[] { Properties.Settings.Default.ChannelEventsMajorMin, Properties.Settings.Default.ChannelEventsMajorMax });
                    dict.Add(Importance.Minor, new HistoryPrecision[] { Properties.Settings.Default.ChannelEventsMinorMin, Properties.Settings.Default.ChannelEventsMinorMax });
                    dict.Add(Importance.Trivial, new HistoryPrecision[] { Properties.Settings.Default.ChannelEventsTrivialMin, Properties.Settings.Default.ChannelEventsTrivialMax });

                    // A new builder form is created on each click and passed to ReportFactory as
                    // one of its arguments.
                    ReportBuilderForm reportBuilderForm = new ReportBuilderForm();

                    // Components are read from the tree a second time here. Comparison dates are
                    // null unless the custom range is checked. Players: with 5 in total, picking 5
                    // or 0 sends null, while picking 2 sends the list of 2.
                    XtraReport report = ReportFactory.CreateReportComponents(
                        GetCheckedComponents()
                        ,
                        GetCheckedServers()
                        ,
                        StartDate.DateTime,
                        EndDate.DateTime,
                        customRangeCheckEdit.Checked ? startDateFilterEdit.DateTime : (DateTime?)null,
                        customRangeCheckEdit.Checked ? endDateFilterEdit.DateTime : (DateTime?)null,
                        dict,
                        LookupService
                        ,
                        Convert.ToInt32(maxSessionLengthSpin.Value)
                        ,
                        Convert.ToInt32(minSessionLengthSpin.Value)
                        ,
                        Convert.ToInt64(minBytesSpin.Value)
                        ,
                        GetCheckedCountryCodes()
                        ,
                        SelectedMedia
                        ,
                        (selectedPlayers.Count != AllPlayers.Count && selectedPlayers.Count > 0) ? selectedPlayers : null
                        ,
                        (HistoryPrecision)precisionComboBox.SelectedItem
                        ,
                        Properties.Settings.Default.LogoFilename
                        ,
                        Properties.Settings.Default.LogoSizing
                        ,
                        Properties.Settings.Default.BatchSize
                        ,
                        Properties.Settings.Default.TimeOut
                        ,
                        reportBuilderForm
                        ,
                        Properties.Settings.Default.BounceValue
                        ,
                        Properties.Settings.Default.SessionValue
                        ,
                        Properties.Settings.Default.ContactValue
                        );

                    // A null report from the factory leaves the current preview unchanged.
                    if (report != null)
                    {
                        LoadReportPreview(report, true);
                    }
                }
                catch (Exception ex)
                {
                    // The failure is sent through the usage logger asynchronously and to the
                    // log4net logger, and the user sees the exception message with an invitation
                    // to retry.
                    NorlaTiaHelper.LogUsageAsync(@"Building Report Error", ex.ToString());
                    log.Error(ex.Message, ex);
                    XtraMessageBox.Show("An error occurred in Building the  report. Please retry.<br>Error Message:"+ex.Message
                        , ApplicationInfo.ApplicationTitle);
                }
            }
            else
            {
                XtraMessageBox.Show("No display options selected. Please select at least one..", "Error!");
            }

        }
        #endregion


        #region OnDateRangeChanged
        /// <summary>
        /// Normalizes the main range, aligns the comparison range with it, chooses a precision,
        /// updates the duration text, refreshes the report and marks the period as Custom, in that
        /// order.
        /// </summary>
        private void OnDateRangeChanged(object sender, EventArgs e)
        {

            if (StartDate.DateTime == DateTime.MinValue)
            {
                StartDate.DateTime = DateTime.Now.Date;
            }

            // Example: if StartDate is 00:00 on a day and EndDate is not later, EndDate becomes
            // 23:59 of that same day.
            if (EndDate.DateTime <= StartDate.DateTime)
            {
                EndDate.DateTime = StartDate.DateTime.Date.AddDays(1).AddMinutes(-1);
            }

            // Runs when the comparison start or the main end changed, or when the comparison end
            // is still unset; the comparison range is then given the same length as the main
            // range.
            if (sender == startDateFilterEdit || sender == EndDate || endDateFilterEdit.DateTime == DateTime.MinValue)
            {
                // The extra minute counts the last minute as included; a range from 00:00 to 23:59
                // gives exactly one day.
                TimeSpan ts = EndDate.DateTime.AddMinutes(1) - StartDate.DateTime;

                if (startDateFilterEdit.DateTime == DateTime.MinValue)
                {
                    // Only an unset comparison start is derived. The whole days of the main range
                    // are subtracted after truncation, so a 36-hour range moves it back by 1 day.
                    startDateFilterEdit.DateTime = StartDate.DateTime.AddDays(-(int)ts.TotalDays);
                }
                // With a one-day range and the comparison start at 00:00 the day before, the
                // comparison end becomes 23:59 of that earlier day.
                endDateFilterEdit.DateTime = startDateFilterEdit.DateTime.Add(ts).AddMinutes(-1);
            }
            else if (sender != endDateFilterEdit)
            {
                TimeSpan ts = EndDate.DateTime.AddMinutes(1) - StartDate.DateTime;

                startDateFilterEdit.DateTime = StartDate.DateTime.AddDays(-(int)ts.TotalDays);
            }

            // Precision is worked out from the main range for session history, so each date edit
            // replaces any precision picked by hand.
            precisionComboBox.SelectedItem = ReportingHelper.GetPrecisionFromDates(StartDate.DateTime, EndDate.DateTime, HistoryEnums.Sessions);

            UpdateDurationLabel();

            RefreshReport();

            
            // Set last, after the range has been applied, so the preset selector shows that the
            // dates no longer match a preset.
            PeriodCombo.Text = "Custom";
        }
        #endregion


        #region UpdateDurationLabel
        /// <summary>
        /// Writes the inclusive length of the main range as days, hours, minutes and seconds; when
        /// the custom range is on, it adds the number of whole days between the comparison start
        /// and the main start.
        /// </summary>
        private void UpdateDurationLabel()
        {

            if (StartDate.EditValue != null && EndDate.EditValue != null)
            {
                // Same inclusive rule as the date handler: 00:00 to 23:59 gives 1 day, 0 hours, 0
                // minutes and 0 seconds.
                TimeSpan ts = EndDate.DateTime.AddMinutes(1) - StartDate.DateTime;
                string ex = "";

                if (customRangeCheckEdit.Checked && StartDate.EditValue != null && startDateFilterEdit != null)
                {
                    string exph = @" over {0} Days ";

                    // Example: a comparison start one day before the main start produces " over 1
                    // Days " at the end of the label; TimeSpan.Days drops any partial day.
                    TimeSpan adjInterval = StartDate.DateTime - startDateFilterEdit.DateTime;
                    ex = string.Format(exph, adjInterval.Days);
                }
                durationLabel.Text = string.Format("Duration of Report : {0} Days : {1} Hours : {2} Minutes : {3} Seconds{4}",
                    ts.Days
                    , ts.Hours, ts.Minutes, ts.Seconds, ex);
            }
        }
        #endregion

        #endregion

    }
}
