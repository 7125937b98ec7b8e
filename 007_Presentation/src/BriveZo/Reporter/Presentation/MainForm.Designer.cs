#pragma warning disable 1591

namespace BriveZo.Reporter.Presentation
{
    partial class MainForm
    {
        #region Component Designer generated code
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.printingSystem = new DevExpress.XtraPrinting.PrintingSystem();
            this.printBarManager = new DevExpress.XtraPrinting.Preview.PrintBarManager();
            this.previewBar = new DevExpress.XtraPrinting.Preview.PreviewBar();
            this.firstPageItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.previousPageItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.nextPageItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.lastPageItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.zoomInItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.zoomOutItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.fitWidthItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.fitPageItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.zoomBarEditItem = new DevExpress.XtraPrinting.Preview.ZoomBarEditItem();
            this.zoomComboRepository = new DevExpress.XtraPrinting.Preview.PrintPreviewRepositoryItemComboBox();
            this.handToolItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.selectToolItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.printItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.pageSetupItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.searchItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.findItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.exportItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.emailItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.saveItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.openFileItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.secondaryPreviewBar = new DevExpress.XtraPrinting.Preview.PreviewBar();
            this.pageNumberStaticItem = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            this.statusStaticItem = new DevExpress.XtraBars.BarStaticItem();
            this.progressBarItem = new DevExpress.XtraPrinting.Preview.ProgressBarEditItem();
            this.progressBarRepository = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.cancelItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.stopButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.documentStaticItem = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
            this.mainPreviewBar = new DevExpress.XtraPrinting.Preview.PreviewBar();
            this.fileSubItem = new DevExpress.XtraPrinting.Preview.PrintPreviewSubItem();
            this.clearServersItem = new DevExpress.XtraBars.BarButtonItem();
            this.aboutItem = new DevExpress.XtraBars.BarButtonItem();
            this.printDirectItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.viewSubItem = new DevExpress.XtraPrinting.Preview.PrintPreviewSubItem();
            this.zoomSubItem = new DevExpress.XtraPrinting.Preview.PrintPreviewSubItem();
            this.pageLayoutItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.backgroundItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
            this.toolbarsListItem = new DevExpress.XtraBars.BarToolbarsListItem();
            this.pagesSubItem = new DevExpress.XtraPrinting.Preview.PrintPreviewSubItem();
            this.exportMenu = new DevExpress.XtraBars.BarSubItem();
            this.exitItem = new DevExpress.XtraBars.BarButtonItem();
            this.generateItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearCountriesItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearFilterItem = new DevExpress.XtraBars.BarButtonItem();
            this.toolsMenu = new DevExpress.XtraBars.BarSubItem();
            this.resetItem = new DevExpress.XtraBars.BarButtonItem();
            this.clearNotesItem = new DevExpress.XtraBars.BarButtonItem();
            this.helpItem = new DevExpress.XtraBars.BarButtonItem();
            this.refreshItem = new DevExpress.XtraBars.BarButtonItem();
            this.propertiesItem = new DevExpress.XtraBars.BarButtonItem();
            this.optionsItem = new DevExpress.XtraBars.BarButtonItem();
            this.settingsSubItem = new DevExpress.XtraBars.BarSubItem();
            this.newItem = new DevExpress.XtraBars.BarButtonItem();
            this.editItem = new DevExpress.XtraBars.BarButtonItem();
            this.deleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.moveUpItem = new DevExpress.XtraBars.BarButtonItem();
            this.moveDownItem = new DevExpress.XtraBars.BarButtonItem();
            this.duplicateItem = new DevExpress.XtraBars.BarButtonItem();
            this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController();
            this.topDockControl = new DevExpress.XtraBars.BarDockControl();
            this.bottomDockControl = new DevExpress.XtraBars.BarDockControl();
            this.leftDockControl = new DevExpress.XtraBars.BarDockControl();
            this.rightDockControl = new DevExpress.XtraBars.BarDockControl();
            this.showToolbarCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.showStatusBarCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.showRulersCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.showMarginsCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.showPageBorderCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.continuousScrollCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.twoPageCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.facingPagesCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.sidePanelCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.documentMapCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.thumbnailsCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.parametersCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.searchPanelCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.fullScreenCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.autoZoomCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.actualSizeCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.pageWidthCheckItem = new DevExpress.XtraPrinting.Preview.PrintPreviewBarCheckItem();
            this.fileMenu = new DevExpress.XtraBars.BarSubItem();
            this.viewMenu = new DevExpress.XtraBars.BarSubItem();
            this.reportsMenu = new DevExpress.XtraBars.BarSubItem();
            this.renameItem = new DevExpress.XtraBars.BarButtonItem();
            this.printControl = new DevExpress.XtraPrinting.Control.PrintControl();
            this.openReportDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainSplitContainer = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBar = new DevExpress.XtraNavBar.NavBarControl();
            this.filterGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.filterGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.ComponentTree = new DevExpress.XtraTreeList.TreeList();
            this.serverNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.serverCheckColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeImages = new System.Windows.Forms.ImageList();
            this.statusLabel = new DevExpress.XtraEditors.LabelControl();
            this.applyButton = new DevExpress.XtraEditors.SimpleButton();
            this.versionLabel = new DevExpress.XtraEditors.LabelControl();
            this.ComponentsEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.serverPopupControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.precisionLabel = new DevExpress.XtraEditors.LabelControl();
            this.precisionComboBox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.customRangeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.endDateFilterEdit = new DevExpress.XtraEditors.DateEdit();
            this.startDateFilterEdit = new DevExpress.XtraEditors.DateEdit();
            this.durationLabel = new DevExpress.XtraEditors.LabelControl();
            this.EndDate = new DevExpress.XtraEditors.DateEdit();
            this.StartDate = new DevExpress.XtraEditors.DateEdit();
            this.PeriodCombo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.startDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.endDateLabel = new DevExpress.XtraEditors.LabelControl();
            this.rangeLabel = new DevExpress.XtraEditors.LabelControl();
            this.periodGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.PlayerEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.playerPopupControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.clearPlayersButton = new DevExpress.XtraEditors.SimpleButton();
            this.playerOkButton = new DevExpress.XtraEditors.SimpleButton();
            this.playerCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.PlayerGrid = new DevExpress.XtraGrid.GridControl();
            this.playerBindingSource = new System.Windows.Forms.BindingSource();
            this.PlayerView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.playerNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.playerTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.playerSelectedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.notesLabel = new DevExpress.XtraEditors.LabelControl();
            this.MediaEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.mediaPopupControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.mediaOkButton = new DevExpress.XtraEditors.SimpleButton();
            this.mediaCancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.MediaGrid = new DevExpress.XtraGrid.GridControl();
            this.mediaBindingSource = new System.Windows.Forms.BindingSource();
            this.MediaView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mediaNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mediaTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mediaCodeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mediaCountColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mediaSelectedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateFilterLabel = new DevExpress.XtraEditors.LabelControl();
            this.countryFilterEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.profilePopupControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.CountryTree = new DevExpress.XtraTreeList.TreeList();
            this.profileIconColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.profileNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.profileCheckColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.profileFlagColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.flagPictureEdit = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.profileLabel = new DevExpress.XtraEditors.LabelControl();
            this.serverLabel = new DevExpress.XtraEditors.LabelControl();
            this.SummaryEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.countryPopupControl = new DevExpress.XtraEditors.PopupContainerControl();
            this.ProgramTree = new DevExpress.XtraTreeList.TreeList();
            this.countryNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.countryCheckColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.profileImages = new System.Windows.Forms.ImageList();
            this.countryGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.valueLabel = new DevExpress.XtraEditors.LabelControl();
            this.scoreLabel = new DevExpress.XtraEditors.LabelControl();
            this.weightLabel = new DevExpress.XtraEditors.LabelControl();
            this.sessionValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.sessionValueSpin = new DevExpress.XtraEditors.SpinEdit();
            this.bounceLabel = new DevExpress.XtraEditors.LabelControl();
            this.contactValueSpin = new DevExpress.XtraEditors.SpinEdit();
            this.contactLabel = new DevExpress.XtraEditors.LabelControl();
            this.bounceValueSpin = new DevExpress.XtraEditors.SpinEdit();
            this.sessionLengthLabel = new DevExpress.XtraEditors.LabelControl();
            this.minSessionLabel = new DevExpress.XtraEditors.LabelControl();
            this.minSessionLengthSpin = new DevExpress.XtraEditors.SpinEdit();
            this.minBytesLabel = new DevExpress.XtraEditors.LabelControl();
            this.minBytesSpin = new DevExpress.XtraEditors.SpinEdit();
            this.countryLabel = new DevExpress.XtraEditors.LabelControl();
            this.mediaLabel = new DevExpress.XtraEditors.LabelControl();
            this.maxSessionLengthSpin = new DevExpress.XtraEditors.SpinEdit();
            this.notesGroupContainer = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.ReportMemo = new DevExpress.XtraEditors.MemoEdit();
            this.optionsGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.periodGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.notesGroup = new DevExpress.XtraNavBar.NavBarGroup();
            this.lookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomComboRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarRepository)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBar)).BeginInit();
            this.navBar.SuspendLayout();
            this.filterGroupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComponentTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComponentsEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverPopupControl)).BeginInit();
            this.serverPopupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.precisionComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customRangeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateFilterEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateFilterEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateFilterEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateFilterEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodCombo.Properties)).BeginInit();
            this.periodGroupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerPopupControl)).BeginInit();
            this.playerPopupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPopupControl)).BeginInit();
            this.mediaPopupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MediaGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryFilterEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profilePopupControl)).BeginInit();
            this.profilePopupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CountryTree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagPictureEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryPopupControl)).BeginInit();
            this.countryPopupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProgramTree)).BeginInit();
            this.countryGroupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sessionValueSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactValueSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bounceValueSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSessionLengthSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minBytesSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSessionLengthSpin.Properties)).BeginInit();
            this.notesGroupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReportMemo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // printBarManager
            // 
            this.printBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.previewBar,
            this.secondaryPreviewBar,
            this.mainPreviewBar});
            this.printBarManager.Controller = this.barAndDockingController;
            this.printBarManager.DockControls.Add(this.topDockControl);
            this.printBarManager.DockControls.Add(this.bottomDockControl);
            this.printBarManager.DockControls.Add(this.leftDockControl);
            this.printBarManager.DockControls.Add(this.rightDockControl);
            this.printBarManager.Form = this;
            this.printBarManager.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject(ResourceStrings.GetString(2007293354))));
            this.printBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.pageNumberStaticItem,
            this.statusStaticItem,
            this.progressBarItem,
            this.cancelItem,
            this.stopButtonItem,
            this.documentStaticItem,
            this.firstPageItem,
            this.previousPageItem,
            this.nextPageItem,
            this.lastPageItem,
            this.zoomInItem,
            this.zoomOutItem,
            this.fitWidthItem,
            this.fitPageItem,
            this.zoomBarEditItem,
            this.handToolItem,
            this.selectToolItem,
            this.printItem,
            this.pageSetupItem,
            this.searchItem,
            this.findItem,
            this.exportItem,
            this.emailItem,
            this.saveItem,
            this.openFileItem,
            this.printDirectItem,
            this.fileSubItem,
            this.viewSubItem,
            this.pagesSubItem,
            this.zoomSubItem,
            this.pageLayoutItem,
            this.backgroundItem,
            this.toolbarsListItem,
            this.showToolbarCheckItem,
            this.showStatusBarCheckItem,
            this.showRulersCheckItem,
            this.showMarginsCheckItem,
            this.showPageBorderCheckItem,
            this.continuousScrollCheckItem,
            this.twoPageCheckItem,
            this.facingPagesCheckItem,
            this.sidePanelCheckItem,
            this.documentMapCheckItem,
            this.thumbnailsCheckItem,
            this.parametersCheckItem,
            this.searchPanelCheckItem,
            this.fullScreenCheckItem,
            this.autoZoomCheckItem,
            this.actualSizeCheckItem,
            this.pageWidthCheckItem,
            this.aboutItem,
            this.fileMenu,
            this.viewMenu,
            this.helpItem,
            this.toolsMenu,
            this.reportsMenu,
            this.optionsItem,
            this.exportMenu,
            this.exitItem,
            this.refreshItem,
            this.clearFilterItem,
            this.generateItem,
            this.settingsSubItem,
            this.newItem,
            this.editItem,
            this.deleteItem,
            this.moveUpItem,
            this.moveDownItem,
            this.duplicateItem,
            this.renameItem,
            this.propertiesItem,
            this.resetItem,
            this.clearCountriesItem,
            this.clearNotesItem,
            this.clearServersItem});
            this.printBarManager.MainMenu = this.mainPreviewBar;
            this.printBarManager.MaxItemId = 84;
            this.printBarManager.PreviewBar = this.previewBar;
            this.printBarManager.PrintControl = this.printControl;
            this.printBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.progressBarRepository,
            this.zoomComboRepository});
            this.printBarManager.StatusBar = this.secondaryPreviewBar;
            // 
            // previewBar
            // 
            this.previewBar.BarName = ResourceStrings.GetString(2007293335);
            this.previewBar.DockCol = 0;
            this.previewBar.DockRow = 1;
            this.previewBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.previewBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.firstPageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.previousPageItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.nextPageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.lastPageItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomInItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomOutItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.fitWidthItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.fitPageItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomBarEditItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.handToolItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.selectToolItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.printItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pageSetupItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.searchItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.findItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.emailItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.openFileItem)});
            this.previewBar.Text = ResourceStrings.GetString(2007293335);
            // 
            // firstPageItem
            // 
            this.firstPageItem.Caption = ResourceStrings.GetString(2007293413);
            this.firstPageItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Find;
            this.firstPageItem.Enabled = false;
            this.firstPageItem.Hint = ResourceStrings.GetString(2007293413);
            this.firstPageItem.Id = 8;
            this.firstPageItem.ImageIndex = 20;
            this.firstPageItem.Name = ResourceStrings.GetString(2007293416);
            // 
            // previousPageItem
            // 
            this.previousPageItem.Caption = ResourceStrings.GetString(2007293389);
            this.previousPageItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Open;
            this.previousPageItem.Hint = ResourceStrings.GetString(2007293398);
            this.previousPageItem.Id = 10;
            this.previousPageItem.ImageIndex = 23;
            this.previousPageItem.Name = ResourceStrings.GetString(2007292972);
            // 
            // nextPageItem
            // 
            this.nextPageItem.Caption = ResourceStrings.GetString(2007282031);
            this.nextPageItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Save;
            this.nextPageItem.Enabled = false;
            this.nextPageItem.Hint = ResourceStrings.GetString(2007292929);
            this.nextPageItem.Id = 11;
            this.nextPageItem.ImageIndex = 24;
            this.nextPageItem.Name = ResourceStrings.GetString(2007292953);
            // 
            // lastPageItem
            // 
            this.lastPageItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.lastPageItem.Caption = ResourceStrings.GetString(2007293042);
            this.lastPageItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Print;
            this.lastPageItem.Enabled = false;
            this.lastPageItem.Hint = ResourceStrings.GetString(2007292994);
            this.lastPageItem.Id = 12;
            this.lastPageItem.ImageIndex = 0;
            this.lastPageItem.Name = ResourceStrings.GetString(2007293014);
            // 
            // zoomInItem
            // 
            this.zoomInItem.Caption = ResourceStrings.GetString(2007293099);
            this.zoomInItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.QuickPrint;
            this.zoomInItem.Enabled = false;
            this.zoomInItem.Hint = ResourceStrings.GetString(2007293118);
            this.zoomInItem.Id = 13;
            this.zoomInItem.ImageIndex = 1;
            this.zoomInItem.Name = ResourceStrings.GetString(2007293064);
            // 
            // zoomOutItem
            // 
            this.zoomOutItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.zoomOutItem.Caption = ResourceStrings.GetString(2007293165);
            this.zoomOutItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.HandTool;
            this.zoomOutItem.Enabled = false;
            this.zoomOutItem.Hint = ResourceStrings.GetString(2007293165);
            this.zoomOutItem.Id = 17;
            this.zoomOutItem.ImageIndex = 16;
            this.zoomOutItem.Name = ResourceStrings.GetString(2007293181);
            // 
            // fitWidthItem
            // 
            this.fitWidthItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.fitWidthItem.Caption = ResourceStrings.GetString(2007293137);
            this.fitWidthItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Magnifier;
            this.fitWidthItem.Enabled = false;
            this.fitWidthItem.Hint = ResourceStrings.GetString(2007293137);
            this.fitWidthItem.Id = 18;
            this.fitWidthItem.ImageIndex = 3;
            this.fitWidthItem.Name = ResourceStrings.GetString(2007293729);
            // 
            // fitPageItem
            // 
            this.fitPageItem.Caption = ResourceStrings.GetString(2007293701);
            this.fitPageItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ZoomOut;
            this.fitPageItem.Enabled = false;
            this.fitPageItem.Hint = ResourceStrings.GetString(2007293701);
            this.fitPageItem.Id = 19;
            this.fitPageItem.ImageIndex = 5;
            this.fitPageItem.Name = ResourceStrings.GetString(2007293706);
            // 
            // zoomBarEditItem
            // 
            this.zoomBarEditItem.Caption = ResourceStrings.GetString(2007293806);
            this.zoomBarEditItem.Edit = this.zoomComboRepository;
            this.zoomBarEditItem.EditValue = ResourceStrings.GetString(2007293811);
            this.zoomBarEditItem.Enabled = false;
            this.zoomBarEditItem.Hint = ResourceStrings.GetString(2007293806);
            this.zoomBarEditItem.Id = 20;
            this.zoomBarEditItem.Name = ResourceStrings.GetString(2007293764);
            this.zoomBarEditItem.Width = 70;
            // 
            // zoomComboRepository
            // 
            this.zoomComboRepository.AutoComplete = false;
            this.zoomComboRepository.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.zoomComboRepository.DropDownRows = 11;
            this.zoomComboRepository.Name = ResourceStrings.GetString(2007293789);
            // 
            // handToolItem
            // 
            this.handToolItem.Caption = ResourceStrings.GetString(2007293831);
            this.handToolItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ZoomIn;
            this.handToolItem.Enabled = false;
            this.handToolItem.Hint = ResourceStrings.GetString(2007293831);
            this.handToolItem.Id = 21;
            this.handToolItem.ImageIndex = 4;
            this.handToolItem.Name = ResourceStrings.GetString(2007293845);
            // 
            // selectToolItem
            // 
            this.selectToolItem.Caption = ResourceStrings.GetString(2007293929);
            this.selectToolItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ShowFirstPage;
            this.selectToolItem.Enabled = false;
            this.selectToolItem.Hint = ResourceStrings.GetString(2007293929);
            this.selectToolItem.Id = 22;
            this.selectToolItem.ImageIndex = 7;
            this.selectToolItem.Name = ResourceStrings.GetString(2007293944);
            // 
            // printItem
            // 
            this.printItem.Caption = ResourceStrings.GetString(2007293916);
            this.printItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ShowPrevPage;
            this.printItem.Enabled = false;
            this.printItem.Hint = ResourceStrings.GetString(2007293916);
            this.printItem.Id = 23;
            this.printItem.ImageIndex = 8;
            this.printItem.Name = ResourceStrings.GetString(2007293480);
            // 
            // pageSetupItem
            // 
            this.pageSetupItem.Caption = ResourceStrings.GetString(2007293452);
            this.pageSetupItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ShowNextPage;
            this.pageSetupItem.Enabled = false;
            this.pageSetupItem.Hint = ResourceStrings.GetString(2007293452);
            this.pageSetupItem.Id = 24;
            this.pageSetupItem.ImageIndex = 9;
            this.pageSetupItem.Name = ResourceStrings.GetString(2007293468);
            // 
            // searchItem
            // 
            this.searchItem.Caption = ResourceStrings.GetString(2007293552);
            this.searchItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ShowLastPage;
            this.searchItem.Enabled = false;
            this.searchItem.Hint = ResourceStrings.GetString(2007293552);
            this.searchItem.Id = 25;
            this.searchItem.ImageIndex = 10;
            this.searchItem.Name = ResourceStrings.GetString(2007293504);
            // 
            // findItem
            // 
            this.findItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.findItem.Caption = ResourceStrings.GetString(2007293604);
            this.findItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.MultiplePages;
            this.findItem.Enabled = false;
            this.findItem.Hint = ResourceStrings.GetString(2007293604);
            this.findItem.Id = 26;
            this.findItem.ImageIndex = 11;
            this.findItem.Name = ResourceStrings.GetString(2007293619);
            // 
            // exportItem
            // 
            this.exportItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.exportItem.Caption = ResourceStrings.GetString(2007293591);
            this.exportItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.FillBackground;
            this.exportItem.Enabled = false;
            this.exportItem.Hint = ResourceStrings.GetString(2007293671);
            this.exportItem.Id = 27;
            this.exportItem.ImageIndex = 12;
            this.exportItem.Name = ResourceStrings.GetString(2007293686);
            // 
            // emailItem
            // 
            this.emailItem.Caption = ResourceStrings.GetString(2007293642);
            this.emailItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Watermark;
            this.emailItem.Enabled = false;
            this.emailItem.Hint = ResourceStrings.GetString(2007286054);
            this.emailItem.Id = 28;
            this.emailItem.ImageIndex = 21;
            this.emailItem.Name = ResourceStrings.GetString(2007286070);
            // 
            // saveItem
            // 
            this.saveItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.saveItem.Caption = ResourceStrings.GetString(2007286026);
            this.saveItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportFile;
            this.saveItem.Enabled = false;
            this.saveItem.Hint = ResourceStrings.GetString(2007286026);
            this.saveItem.Id = 29;
            this.saveItem.ImageIndex = 18;
            this.saveItem.Name = ResourceStrings.GetString(2007286125);
            // 
            // openFileItem
            // 
            this.openFileItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.openFileItem.Caption = ResourceStrings.GetString(2007286081);
            this.openFileItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendFile;
            this.openFileItem.Enabled = false;
            this.openFileItem.Hint = ResourceStrings.GetString(2007286081);
            this.openFileItem.Id = 30;
            this.openFileItem.ImageIndex = 17;
            this.openFileItem.Name = ResourceStrings.GetString(2007286104);
            // 
            // secondaryPreviewBar
            // 
            this.secondaryPreviewBar.BarName = ResourceStrings.GetString(2007286204);
            this.secondaryPreviewBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.secondaryPreviewBar.DockCol = 0;
            this.secondaryPreviewBar.DockRow = 0;
            this.secondaryPreviewBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.secondaryPreviewBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.pageNumberStaticItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.statusStaticItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.progressBarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.cancelItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.stopButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.documentStaticItem, true)});
            this.secondaryPreviewBar.OptionsBar.AllowQuickCustomization = false;
            this.secondaryPreviewBar.OptionsBar.DrawDragBorder = false;
            this.secondaryPreviewBar.OptionsBar.UseWholeRow = true;
            this.secondaryPreviewBar.Text = ResourceStrings.GetString(2007286204);
            // 
            // pageNumberStaticItem
            // 
            this.pageNumberStaticItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pageNumberStaticItem.Caption = ResourceStrings.GetString(2007286159);
            this.pageNumberStaticItem.Id = 0;
            this.pageNumberStaticItem.LeftIndent = 1;
            this.pageNumberStaticItem.Name = ResourceStrings.GetString(2007286169);
            this.pageNumberStaticItem.RightIndent = 1;
            this.pageNumberStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.pageNumberStaticItem.Type = ResourceStrings.GetString(2007286271);
            // 
            // statusStaticItem
            // 
            this.statusStaticItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.statusStaticItem.Id = 1;
            this.statusStaticItem.Name = ResourceStrings.GetString(2007281586);
            this.statusStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // progressBarItem
            // 
            this.progressBarItem.Edit = this.progressBarRepository;
            this.progressBarItem.EditHeight = 12;
            this.progressBarItem.Id = 2;
            this.progressBarItem.Name = ResourceStrings.GetString(2007286217);
            this.progressBarItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            this.progressBarItem.Width = 150;
            // 
            // progressBarRepository
            // 
            this.progressBarRepository.Name = ResourceStrings.GetString(2007285794);
            // 
            // cancelItem
            // 
            this.cancelItem.Caption = ResourceStrings.GetString(2007285773);
            this.cancelItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.StopPageBuilding;
            this.cancelItem.Enabled = false;
            this.cancelItem.Hint = ResourceStrings.GetString(2007285773);
            this.cancelItem.Id = 3;
            this.cancelItem.Name = ResourceStrings.GetString(2007285782);
            this.cancelItem.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInCustomizing;
            // 
            // stopButtonItem
            // 
            this.stopButtonItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.stopButtonItem.Enabled = false;
            this.stopButtonItem.Id = 4;
            this.stopButtonItem.Name = ResourceStrings.GetString(2007285867);
            // 
            // documentStaticItem
            // 
            this.documentStaticItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.documentStaticItem.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.documentStaticItem.Caption = ResourceStrings.GetString(2007285830);
            this.documentStaticItem.Id = 5;
            this.documentStaticItem.Name = ResourceStrings.GetString(2007285854);
            this.documentStaticItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.documentStaticItem.Type = ResourceStrings.GetString(2007285948);
            this.documentStaticItem.Width = 40;
            // 
            // mainPreviewBar
            // 
            this.mainPreviewBar.BarName = ResourceStrings.GetString(2007285903);
            this.mainPreviewBar.DockCol = 0;
            this.mainPreviewBar.DockRow = 0;
            this.mainPreviewBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mainPreviewBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.fileSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.viewSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.pagesSubItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.exportMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.toolsMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.settingsSubItem)});
            this.mainPreviewBar.OptionsBar.MultiLine = true;
            this.mainPreviewBar.OptionsBar.UseWholeRow = true;
            this.mainPreviewBar.Text = ResourceStrings.GetString(2007285903);
            // 
            // fileSubItem
            // 
            this.fileSubItem.Caption = ResourceStrings.GetString(2007285919);
            this.fileSubItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.File;
            this.fileSubItem.Id = 32;
            this.fileSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.clearServersItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.aboutItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.lastPageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomInItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.saveItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.openFileItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.printDirectItem, true)});
            this.fileSubItem.Name = ResourceStrings.GetString(2007285987);
            // 
            // clearServersItem
            // 
            this.clearServersItem.Caption = ResourceStrings.GetString(2007285956);
            this.clearServersItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap35()));
            this.clearServersItem.Id = 82;
            this.clearServersItem.Name = ResourceStrings.GetString(2007285973);
            this.clearServersItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                ConnectDialog connectDialog = new ConnectDialog();

                if (connectDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && connectDialog.NewConnection)
                {
                    this.SetIsClosing(true);
                    this.LoadFilterData();
                    this.SelectProfile();
                }

                connectDialog.Dispose();

                this.aboutItem.Enabled = this.exportMenu.Enabled = this.resetItem.Enabled = this.clearNotesItem.Enabled = this.helpItem.Enabled = this.GetIsClosing();
                this.propertiesItem.Enabled = Program.GetLicenseInfo2().Expiration >= System.DateTime.Now;
            });
            // 
            // aboutItem
            // 
            this.aboutItem.Caption = ResourceStrings.GetString(2007286573);
            this.aboutItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap16()));
            this.aboutItem.Id = 56;
            this.aboutItem.Name = ResourceStrings.GetString(2007286587);
            this.aboutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnProfilesClick);
            // 
            // printDirectItem
            // 
            this.printDirectItem.Caption = ResourceStrings.GetString(2007286550);
            this.printDirectItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ClosePreview;
            this.printDirectItem.Hint = ResourceStrings.GetString(2007286554);
            this.printDirectItem.Id = 31;
            this.printDirectItem.ImageIndex = 13;
            this.printDirectItem.Name = ResourceStrings.GetString(2007286646);
            // 
            // viewSubItem
            // 
            this.viewSubItem.Caption = ResourceStrings.GetString(2007286602);
            this.viewSubItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.View;
            this.viewSubItem.Id = 33;
            this.viewSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomSubItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.toolbarsListItem, true)});
            this.viewSubItem.Name = ResourceStrings.GetString(2007286622);
            // 
            // zoomSubItem
            // 
            this.zoomSubItem.Caption = ResourceStrings.GetString(2007286707);
            this.zoomSubItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageLayout;
            this.zoomSubItem.Id = 35;
            this.zoomSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.pageLayoutItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.backgroundItem)});
            this.zoomSubItem.Name = ResourceStrings.GetString(2007286668);
            // 
            // pageLayoutItem
            // 
            this.pageLayoutItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.pageLayoutItem.Caption = ResourceStrings.GetString(2007286753);
            this.pageLayoutItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageLayoutFacing;
            this.pageLayoutItem.Enabled = false;
            this.pageLayoutItem.GroupIndex = 100;
            this.pageLayoutItem.Id = 36;
            this.pageLayoutItem.Name = ResourceStrings.GetString(2007286775);
            // 
            // backgroundItem
            // 
            this.backgroundItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.backgroundItem.Caption = ResourceStrings.GetString(2007286731);
            this.backgroundItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.PageLayoutContinuous;
            this.backgroundItem.Enabled = false;
            this.backgroundItem.GroupIndex = 100;
            this.backgroundItem.Id = 37;
            this.backgroundItem.Name = ResourceStrings.GetString(2007286309);
            // 
            // toolbarsListItem
            // 
            this.toolbarsListItem.Caption = ResourceStrings.GetString(2007286329);
            this.toolbarsListItem.Id = 38;
            this.toolbarsListItem.Name = ResourceStrings.GetString(2007286274);
            // 
            // pagesSubItem
            // 
            this.pagesSubItem.Caption = ResourceStrings.GetString(2007286375);
            this.pagesSubItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.Background;
            this.pagesSubItem.Id = 34;
            this.pagesSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.exportItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.emailItem)});
            this.pagesSubItem.Name = ResourceStrings.GetString(2007286385);
            // 
            // exportMenu
            // 
            this.exportMenu.Caption = ResourceStrings.GetString(2007286346);
            this.exportMenu.Id = 65;
            this.exportMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.exitItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.generateItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearCountriesItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearFilterItem, true)});
            this.exportMenu.Name = ResourceStrings.GetString(2007286366);
            // 
            // exitItem
            // 
            this.exitItem.Caption = ResourceStrings.GetString(2007286448);
            this.exitItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap22()));
            this.exitItem.Id = 66;
            this.exitItem.Name = ResourceStrings.GetString(2007286416);
            this.exitItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnImportUsageDataClick);
            // 
            // generateItem
            // 
            this.generateItem.Caption = ResourceStrings.GetString(2007286516);
            this.generateItem.Glyph = ((System.Drawing.Image)(resources.GetObject(ResourceStrings.GetString(2007286487))));
            this.generateItem.Id = 83;
            this.generateItem.Name = ResourceStrings.GetString(2007287103);
            this.generateItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnProcessLogFilesClick);
            // 
            // clearCountriesItem
            // 
            this.clearCountriesItem.Caption = ResourceStrings.GetString(2007287065);
            this.clearCountriesItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap31()));
            this.clearCountriesItem.Id = 80;
            this.clearCountriesItem.Name = ResourceStrings.GetString(2007287158);
            this.clearCountriesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                this.ShowImportPlaylist();
            });
            // 
            // clearFilterItem
            // 
            this.clearFilterItem.Caption = ResourceStrings.GetString(2007287115);
            this.clearFilterItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap06()));
            this.clearFilterItem.Id = 68;
            this.clearFilterItem.Name = ResourceStrings.GetString(2007287201);
            this.clearFilterItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                if (Program.GetLicenseInfo2().Edition != BriveZo.Core.Win.Licensing.ProductEdition.Enterprise)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.GetString(2007290619), ResourceStrings.GetString(2007282238));
                    return;
                }

                this.ShowAudienceExtract();
            });
            // 
            // toolsMenu
            // 
            this.toolsMenu.Caption = ResourceStrings.GetString(2007287228);
            this.toolsMenu.Id = 62;
            this.toolsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.resetItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.clearNotesItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.helpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.refreshItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.propertiesItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.optionsItem)});
            this.toolsMenu.Name = ResourceStrings.GetString(2007287171);
            // 
            // resetItem
            // 
            this.resetItem.Caption = ResourceStrings.GetString(2007287197);
            this.resetItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap32()));
            this.resetItem.Id = 79;
            this.resetItem.Name = ResourceStrings.GetString(2007287274);
            this.resetItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                BriveZo.Settings.Presentation.ManageProfilesForm manageProfilesForm = new BriveZo.Settings.Presentation.ManageProfilesForm(Program.GetLicenseInfo2(), (BriveZo.Business.Domain.Profile)null);

                manageProfilesForm.ShowDialog();
                manageProfilesForm.Dispose();
                this.RefreshSelectedProfile();
            });
            // 
            // clearNotesItem
            // 
            this.clearNotesItem.Caption = ResourceStrings.GetString(2007283571);
            this.clearNotesItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap31()));
            this.clearNotesItem.Id = 81;
            this.clearNotesItem.Name = ResourceStrings.GetString(2007287243);
            this.clearNotesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                MediaEditorForm mediaEditorForm = new MediaEditorForm();

                mediaEditorForm.ShowDialog();
                mediaEditorForm.Dispose();
            });
            // 
            // helpItem
            // 
            this.helpItem.Caption = ResourceStrings.GetString(2007286825);
            this.helpItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap08()));
            this.helpItem.Id = 60;
            this.helpItem.Name = ResourceStrings.GetString(2007286788);
            this.helpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                if (Program.GetLicenseInfo2().Edition == BriveZo.Core.Win.Licensing.ProductEdition.Basic)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.GetString(2007290500), ResourceStrings.GetString(2007282238));
                    return;
                }

                if (this.GetSelectedProfile().MediaPrograms.Count == 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, BriveZo.Resources.Properties.Resources.ConfigurationNoProgramMessage, string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }

                ManageProgramEventsForm manageProgramEventsForm = new ManageProgramEventsForm();

                manageProgramEventsForm.ShowDialog(this);
                manageProgramEventsForm.Dispose();
            });
            // 
            // refreshItem
            // 
            this.refreshItem.Caption = ResourceStrings.GetString(2007286811);
            this.refreshItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap25()));
            this.refreshItem.Id = 67;
            this.refreshItem.Name = ResourceStrings.GetString(2007286903);
            this.refreshItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnLogAnalyzerClick);
            // 
            // propertiesItem
            // 
            this.propertiesItem.Caption = ResourceStrings.GetString(2007286850);
            this.propertiesItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap14()));
            this.propertiesItem.Id = 77;
            this.propertiesItem.Name = ResourceStrings.GetString(2007286872);
            this.propertiesItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                if (!this.GetIsClosing())
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(ResourceStrings.GetString(2007290024));
                    return;
                }

                if (this.LookupService != null)
                {
                    this.LookupService.close();
                }

                BriveZo.Settings.Presentation.UpdateReferenceData updateReferenceData = new BriveZo.Settings.Presentation.UpdateReferenceData(BriveZo.Core.Win.ApplicationInfo.ReferenceDataDirectory, false, this.GetIsClosing());
                updateReferenceData.ShowDialog();

                if (this.LookupService != null)
                {
                    this.LookupService.open();
                }
            });
            // 
            // optionsItem
            // 
            this.optionsItem.Caption = ResourceStrings.GetString(2007286961);
            this.optionsItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap27()));
            this.optionsItem.Id = 64;
            this.optionsItem.Name = ResourceStrings.GetString(2007286918);
            this.optionsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnSettingsClick);
            // 
            // settingsSubItem
            // 
            this.settingsSubItem.Caption = ResourceStrings.GetString(2007286942);
            this.settingsSubItem.Id = 69;
            this.settingsSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.newItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.editItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.deleteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.moveUpItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.moveDownItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.duplicateItem, true)});
            this.settingsSubItem.Name = ResourceStrings.GetString(2007287010);
            // 
            // newItem
            // 
            this.newItem.Caption = ResourceStrings.GetString(2007287036);
            this.newItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap19()));
            this.newItem.Id = 70;
            this.newItem.Name = ResourceStrings.GetString(2007286988);
            this.newItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpContentsClick);
            // 
            // editItem
            // 
            this.editItem.Caption = ResourceStrings.GetString(2007287003);
            this.editItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap13()));
            this.editItem.Id = 71;
            this.editItem.Name = ResourceStrings.GetString(2007287598);
            this.editItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnHelpIndexClick);
            // 
            // deleteItem
            // 
            this.deleteItem.Caption = ResourceStrings.GetString(2007287608);
            this.deleteItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap12()));
            this.deleteItem.Id = 72;
            this.deleteItem.Name = ResourceStrings.GetString(2007287566);
            this.deleteItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                System.Windows.Forms.Help.ShowHelp(this, this.helpFile, System.Windows.Forms.HelpNavigator.Find, string.Empty);
            });
            // 
            // moveUpItem
            // 
            this.moveUpItem.Caption = ResourceStrings.GetString(2007287579);
            this.moveUpItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap23()));
            this.moveUpItem.Id = 73;
            this.moveUpItem.Name = ResourceStrings.GetString(2007287668);
            this.moveUpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnOpenWebsiteClick);
            // 
            // moveDownItem
            // 
            this.moveDownItem.Caption = ResourceStrings.GetString(2007287629);
            this.moveDownItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap24()));
            this.moveDownItem.Id = 74;
            this.moveDownItem.Name = ResourceStrings.GetString(2007287716);
            this.moveDownItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                System.Diagnostics.Process.Start(ResourceStrings.GetString(2007290460));
            });
            // 
            // duplicateItem
            // 
            this.duplicateItem.Caption = ResourceStrings.GetString(2007287736);
            this.duplicateItem.Glyph = ((System.Drawing.Image)(ImageResources.GetBitmap02()));
            this.duplicateItem.Id = 75;
            this.duplicateItem.Name = ResourceStrings.GetString(2007287695);
            this.duplicateItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((object sender, DevExpress.XtraBars.ItemClickEventArgs e) => {
                ((System.Windows.Forms.Form)new BriveZo.Core.Win.Presentation.Forms.About.View.About().SetLicenseInfo(Program.GetLicenseInfo2())).ShowDialog();
            });
            // 
            // barAndDockingController
            // 
            this.barAndDockingController.PaintStyleName = ResourceStrings.GetString(2007287705);
            this.barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // topDockControl
            // 
            this.topDockControl.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.topDockControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.topDockControl.Location = new System.Drawing.Point(0, 0);
            this.topDockControl.Size = new System.Drawing.Size(1000, 51);
            // 
            // bottomDockControl
            // 
            this.bottomDockControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomDockControl.Location = new System.Drawing.Point(0, 565);
            this.bottomDockControl.Size = new System.Drawing.Size(1000, 24);
            // 
            // leftDockControl
            // 
            this.leftDockControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftDockControl.Location = new System.Drawing.Point(0, 51);
            this.leftDockControl.Size = new System.Drawing.Size(0, 514);
            // 
            // rightDockControl
            // 
            this.rightDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightDockControl.Location = new System.Drawing.Point(1000, 51);
            this.rightDockControl.Size = new System.Drawing.Size(0, 514);
            // 
            // showToolbarCheckItem
            // 
            this.showToolbarCheckItem.Caption = ResourceStrings.GetString(2007287778);
            this.showToolbarCheckItem.Checked = true;
            this.showToolbarCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportPdf;
            this.showToolbarCheckItem.Enabled = false;
            this.showToolbarCheckItem.GroupIndex = 2;
            this.showToolbarCheckItem.Hint = ResourceStrings.GetString(2007287778);
            this.showToolbarCheckItem.Id = 39;
            this.showToolbarCheckItem.Name = ResourceStrings.GetString(2007287795);
            // 
            // showStatusBarCheckItem
            // 
            this.showStatusBarCheckItem.Caption = ResourceStrings.GetString(2007287763);
            this.showStatusBarCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportHtm;
            this.showStatusBarCheckItem.Enabled = false;
            this.showStatusBarCheckItem.GroupIndex = 2;
            this.showStatusBarCheckItem.Hint = ResourceStrings.GetString(2007287763);
            this.showStatusBarCheckItem.Id = 40;
            this.showStatusBarCheckItem.Name = ResourceStrings.GetString(2007287331);
            // 
            // showRulersCheckItem
            // 
            this.showRulersCheckItem.Caption = ResourceStrings.GetString(2007287299);
            this.showRulersCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportMht;
            this.showRulersCheckItem.Enabled = false;
            this.showRulersCheckItem.GroupIndex = 2;
            this.showRulersCheckItem.Hint = ResourceStrings.GetString(2007287299);
            this.showRulersCheckItem.Id = 41;
            this.showRulersCheckItem.Name = ResourceStrings.GetString(2007287312);
            // 
            // showMarginsCheckItem
            // 
            this.showMarginsCheckItem.Caption = ResourceStrings.GetString(2007287408);
            this.showMarginsCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportRtf;
            this.showMarginsCheckItem.Enabled = false;
            this.showMarginsCheckItem.GroupIndex = 2;
            this.showMarginsCheckItem.Hint = ResourceStrings.GetString(2007287408);
            this.showMarginsCheckItem.Id = 42;
            this.showMarginsCheckItem.Name = ResourceStrings.GetString(2007287361);
            // 
            // showPageBorderCheckItem
            // 
            this.showPageBorderCheckItem.Caption = ResourceStrings.GetString(2007287457);
            this.showPageBorderCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportXls;
            this.showPageBorderCheckItem.Enabled = false;
            this.showPageBorderCheckItem.GroupIndex = 2;
            this.showPageBorderCheckItem.Hint = ResourceStrings.GetString(2007287457);
            this.showPageBorderCheckItem.Id = 43;
            this.showPageBorderCheckItem.Name = ResourceStrings.GetString(2007287478);
            // 
            // continuousScrollCheckItem
            // 
            this.continuousScrollCheckItem.Caption = ResourceStrings.GetString(2007287446);
            this.continuousScrollCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportXlsx;
            this.continuousScrollCheckItem.Enabled = false;
            this.continuousScrollCheckItem.GroupIndex = 2;
            this.continuousScrollCheckItem.Hint = ResourceStrings.GetString(2007287446);
            this.continuousScrollCheckItem.Id = 44;
            this.continuousScrollCheckItem.Name = ResourceStrings.GetString(2007287526);
            // 
            // twoPageCheckItem
            // 
            this.twoPageCheckItem.Caption = ResourceStrings.GetString(2007287494);
            this.twoPageCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportCsv;
            this.twoPageCheckItem.Enabled = false;
            this.twoPageCheckItem.GroupIndex = 2;
            this.twoPageCheckItem.Hint = ResourceStrings.GetString(2007287494);
            this.twoPageCheckItem.Id = 45;
            this.twoPageCheckItem.Name = ResourceStrings.GetString(2007287511);
            // 
            // facingPagesCheckItem
            // 
            this.facingPagesCheckItem.Caption = ResourceStrings.GetString(2007288119);
            this.facingPagesCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportTxt;
            this.facingPagesCheckItem.Enabled = false;
            this.facingPagesCheckItem.GroupIndex = 2;
            this.facingPagesCheckItem.Hint = ResourceStrings.GetString(2007288119);
            this.facingPagesCheckItem.Id = 46;
            this.facingPagesCheckItem.Name = ResourceStrings.GetString(2007288071);
            // 
            // sidePanelCheckItem
            // 
            this.sidePanelCheckItem.Caption = ResourceStrings.GetString(2007288167);
            this.sidePanelCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.ExportGraphic;
            this.sidePanelCheckItem.Enabled = false;
            this.sidePanelCheckItem.GroupIndex = 2;
            this.sidePanelCheckItem.Hint = ResourceStrings.GetString(2007288167);
            this.sidePanelCheckItem.Id = 47;
            this.sidePanelCheckItem.Name = ResourceStrings.GetString(2007288182);
            // 
            // documentMapCheckItem
            // 
            this.documentMapCheckItem.Caption = ResourceStrings.GetString(2007287778);
            this.documentMapCheckItem.Checked = true;
            this.documentMapCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendPdf;
            this.documentMapCheckItem.Enabled = false;
            this.documentMapCheckItem.GroupIndex = 1;
            this.documentMapCheckItem.Hint = ResourceStrings.GetString(2007287778);
            this.documentMapCheckItem.Id = 48;
            this.documentMapCheckItem.Name = ResourceStrings.GetString(2007288150);
            // 
            // thumbnailsCheckItem
            // 
            this.thumbnailsCheckItem.Caption = ResourceStrings.GetString(2007287299);
            this.thumbnailsCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendMht;
            this.thumbnailsCheckItem.Enabled = false;
            this.thumbnailsCheckItem.GroupIndex = 1;
            this.thumbnailsCheckItem.Hint = ResourceStrings.GetString(2007287299);
            this.thumbnailsCheckItem.Id = 49;
            this.thumbnailsCheckItem.Name = ResourceStrings.GetString(2007288241);
            // 
            // parametersCheckItem
            // 
            this.parametersCheckItem.Caption = ResourceStrings.GetString(2007287408);
            this.parametersCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendRtf;
            this.parametersCheckItem.Enabled = false;
            this.parametersCheckItem.GroupIndex = 1;
            this.parametersCheckItem.Hint = ResourceStrings.GetString(2007287408);
            this.parametersCheckItem.Id = 50;
            this.parametersCheckItem.Name = ResourceStrings.GetString(2007288208);
            // 
            // searchPanelCheckItem
            // 
            this.searchPanelCheckItem.Caption = ResourceStrings.GetString(2007287457);
            this.searchPanelCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendXls;
            this.searchPanelCheckItem.Enabled = false;
            this.searchPanelCheckItem.GroupIndex = 1;
            this.searchPanelCheckItem.Hint = ResourceStrings.GetString(2007287457);
            this.searchPanelCheckItem.Id = 51;
            this.searchPanelCheckItem.Name = ResourceStrings.GetString(2007288307);
            // 
            // fullScreenCheckItem
            // 
            this.fullScreenCheckItem.Caption = ResourceStrings.GetString(2007287446);
            this.fullScreenCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendXlsx;
            this.fullScreenCheckItem.Enabled = false;
            this.fullScreenCheckItem.GroupIndex = 1;
            this.fullScreenCheckItem.Hint = ResourceStrings.GetString(2007287446);
            this.fullScreenCheckItem.Id = 52;
            this.fullScreenCheckItem.Name = ResourceStrings.GetString(2007288274);
            // 
            // autoZoomCheckItem
            // 
            this.autoZoomCheckItem.Caption = ResourceStrings.GetString(2007287494);
            this.autoZoomCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendCsv;
            this.autoZoomCheckItem.Enabled = false;
            this.autoZoomCheckItem.GroupIndex = 1;
            this.autoZoomCheckItem.Hint = ResourceStrings.GetString(2007287494);
            this.autoZoomCheckItem.Id = 53;
            this.autoZoomCheckItem.Name = ResourceStrings.GetString(2007287869);
            // 
            // actualSizeCheckItem
            // 
            this.actualSizeCheckItem.Caption = ResourceStrings.GetString(2007288119);
            this.actualSizeCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendTxt;
            this.actualSizeCheckItem.Enabled = false;
            this.actualSizeCheckItem.GroupIndex = 1;
            this.actualSizeCheckItem.Hint = ResourceStrings.GetString(2007288119);
            this.actualSizeCheckItem.Id = 54;
            this.actualSizeCheckItem.Name = ResourceStrings.GetString(2007287836);
            // 
            // pageWidthCheckItem
            // 
            this.pageWidthCheckItem.Caption = ResourceStrings.GetString(2007288167);
            this.pageWidthCheckItem.Command = DevExpress.XtraPrinting.PrintingSystemCommand.SendGraphic;
            this.pageWidthCheckItem.Enabled = false;
            this.pageWidthCheckItem.GroupIndex = 1;
            this.pageWidthCheckItem.Hint = ResourceStrings.GetString(2007288167);
            this.pageWidthCheckItem.Id = 55;
            this.pageWidthCheckItem.Name = ResourceStrings.GetString(2007287935);
            // 
            // fileMenu
            // 
            this.fileMenu.Caption = ResourceStrings.GetString(2007287902);
            this.fileMenu.Id = 57;
            this.fileMenu.Name = ResourceStrings.GetString(2007287981);
            // 
            // viewMenu
            // 
            this.viewMenu.Caption = ResourceStrings.GetString(2007287997);
            this.viewMenu.Id = 58;
            this.viewMenu.Name = ResourceStrings.GetString(2007287949);
            // 
            // reportsMenu
            // 
            this.reportsMenu.Caption = ResourceStrings.GetString(2007287960);
            this.reportsMenu.Id = 63;
            this.reportsMenu.Name = ResourceStrings.GetString(2007288041);
            // 
            // renameItem
            // 
            this.renameItem.Caption = ResourceStrings.GetString(2007288059);
            this.renameItem.Id = 76;
            this.renameItem.Name = ResourceStrings.GetString(2007288022);
            // 
            // printControl
            // 
            this.printControl.BackColor = System.Drawing.Color.Empty;
            this.printControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printControl.ForeColor = System.Drawing.Color.Empty;
            this.printControl.IsMetric = false;
            this.printControl.Location = new System.Drawing.Point(0, 0);
            this.printControl.Name = ResourceStrings.GetString(2007288621);
            this.printControl.PrintingSystem = this.printingSystem;
            this.printControl.Size = new System.Drawing.Size(740, 514);
            this.printControl.TabIndex = 0;
            this.printControl.TooltipFont = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F);
            // 
            // openReportDialog
            // 
            this.openReportDialog.Filter = ResourceStrings.GetString(2007288633);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 51);
            this.mainSplitContainer.Name = ResourceStrings.GetString(2007288585);
            this.mainSplitContainer.Panel1.Controls.Add(this.navBar);
            this.mainSplitContainer.Panel1.Text = ResourceStrings.GetString(2007288684);
            this.mainSplitContainer.Panel2.Controls.Add(this.serverPopupControl);
            this.mainSplitContainer.Panel2.Controls.Add(this.playerPopupControl);
            this.mainSplitContainer.Panel2.Controls.Add(this.mediaPopupControl);
            this.mainSplitContainer.Panel2.Controls.Add(this.profilePopupControl);
            this.mainSplitContainer.Panel2.Controls.Add(this.countryPopupControl);
            this.mainSplitContainer.Panel2.Controls.Add(this.printControl);
            this.mainSplitContainer.Panel2.Text = ResourceStrings.GetString(2007288691);
            this.mainSplitContainer.Size = new System.Drawing.Size(1000, 514);
            this.mainSplitContainer.SplitterPosition = 254;
            this.mainSplitContainer.TabIndex = 7;
            this.mainSplitContainer.Text = ResourceStrings.GetString(2007288585);
            // 
            // navBar
            // 
            this.navBar.ActiveGroup = this.filterGroup;
            this.navBar.Controls.Add(this.filterGroupContainer);
            this.navBar.Controls.Add(this.periodGroupContainer);
            this.navBar.Controls.Add(this.countryGroupContainer);
            this.navBar.Controls.Add(this.notesGroupContainer);
            this.navBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBar.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.filterGroup,
            this.optionsGroup,
            this.periodGroup,
            this.notesGroup});
            this.navBar.Location = new System.Drawing.Point(0, 0);
            this.navBar.Name = ResourceStrings.GetString(2007288646);
            this.navBar.OptionsNavPane.ExpandedWidth = 247;
            this.navBar.Size = new System.Drawing.Size(254, 514);
            this.navBar.TabIndex = 0;
            this.navBar.Text = ResourceStrings.GetString(2007288646);
            // 
            // filterGroup
            // 
            this.filterGroup.Caption = ResourceStrings.GetString(2007288669);
            this.filterGroup.ControlContainer = this.filterGroupContainer;
            this.filterGroup.Expanded = true;
            this.filterGroup.GroupClientHeight = 435;
            this.filterGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.filterGroup.LargeImage = ((System.Drawing.Image)(ImageResources.GetBitmap11()));
            this.filterGroup.Name = ResourceStrings.GetString(2007288755);
            // 
            // filterGroupContainer
            // 
            this.filterGroupContainer.Controls.Add(this.ComponentTree);
            this.filterGroupContainer.Controls.Add(this.statusLabel);
            this.filterGroupContainer.Controls.Add(this.applyButton);
            this.filterGroupContainer.Controls.Add(this.versionLabel);
            this.filterGroupContainer.Controls.Add(this.ComponentsEdit);
            this.filterGroupContainer.Name = ResourceStrings.GetString(2007288719);
            this.filterGroupContainer.Size = new System.Drawing.Size(250, 433);
            this.filterGroupContainer.TabIndex = 0;
            // 
            // ComponentTree
            // 
            this.ComponentTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComponentTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.serverNameColumn,
            this.serverCheckColumn});
            this.ComponentTree.Location = new System.Drawing.Point(3, 73);
            this.ComponentTree.Name = ResourceStrings.GetString(2007288808);
            this.ComponentTree.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.ComponentTree.OptionsView.ShowCheckBoxes = true;
            this.ComponentTree.SelectImageList = this.treeImages;
            this.ComponentTree.Size = new System.Drawing.Size(244, 315);
            this.ComponentTree.TabIndex = 3;
            this.ComponentTree.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.OnNodeCheckToggled);
            this.ComponentTree.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.OnTreeNodeChanged);
            // 
            // serverNameColumn
            // 
            this.serverNameColumn.Caption = ResourceStrings.GetString(2007288774);
            this.serverNameColumn.FieldName = ResourceStrings.GetString(2007283052);
            this.serverNameColumn.Name = ResourceStrings.GetString(2007288774);
            // 
            // serverCheckColumn
            // 
            this.serverCheckColumn.Caption = ResourceStrings.GetString(2007288796);
            this.serverCheckColumn.FieldName = ResourceStrings.GetString(2007275820);
            this.serverCheckColumn.MinWidth = 49;
            this.serverCheckColumn.Name = ResourceStrings.GetString(2007288367);
            this.serverCheckColumn.OptionsColumn.AllowEdit = false;
            this.serverCheckColumn.OptionsColumn.AllowMove = false;
            this.serverCheckColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.serverCheckColumn.Visible = true;
            this.serverCheckColumn.VisibleIndex = 0;
            this.serverCheckColumn.Width = 106;
            // 
            // treeImages
            // 
            this.treeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.GetString(2007288376))));
            this.treeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImages.Images.SetKeyName(0, ResourceStrings.GetString(2007288423));
            this.treeImages.Images.SetKeyName(1, ResourceStrings.GetString(2007288434));
            this.treeImages.Images.SetKeyName(2, ResourceStrings.GetString(2007288393));
            this.treeImages.Images.SetKeyName(3, ResourceStrings.GetString(2007288409));
            this.treeImages.Images.SetKeyName(4, ResourceStrings.GetString(2007288502));
            this.treeImages.Images.SetKeyName(5, ResourceStrings.GetString(2007288454));
            this.treeImages.Images.SetKeyName(6, ResourceStrings.GetString(2007288470));
            this.treeImages.Images.SetKeyName(7, ResourceStrings.GetString(2007288557));
            this.treeImages.Images.SetKeyName(8, ResourceStrings.GetString(2007288519));
            this.treeImages.Images.SetKeyName(9, ResourceStrings.GetString(2007288533));
            this.treeImages.Images.SetKeyName(10, ResourceStrings.GetString(2007289125));
            this.treeImages.Images.SetKeyName(11, ResourceStrings.GetString(2007289148));
            this.treeImages.Images.SetKeyName(12, ResourceStrings.GetString(2007289096));
            this.treeImages.Images.SetKeyName(13, ResourceStrings.GetString(2007289113));
            this.treeImages.Images.SetKeyName(14, ResourceStrings.GetString(2007289203));
            this.treeImages.Images.SetKeyName(15, ResourceStrings.GetString(2007289155));
            this.treeImages.Images.SetKeyName(16, ResourceStrings.GetString(2007289253));
            this.treeImages.Images.SetKeyName(17, ResourceStrings.GetString(2007289277));
            this.treeImages.Images.SetKeyName(18, ResourceStrings.GetString(2007289228));
            this.treeImages.Images.SetKeyName(19, ResourceStrings.GetString(2007289243));
            this.treeImages.Images.SetKeyName(20, ResourceStrings.GetString(2007289332));
            this.treeImages.Images.SetKeyName(21, ResourceStrings.GetString(2007289281));
            this.treeImages.Images.SetKeyName(22, ResourceStrings.GetString(2007289296));
            this.treeImages.Images.SetKeyName(23, ResourceStrings.GetString(2007288866));
            this.treeImages.Images.SetKeyName(24, ResourceStrings.GetString(2007288892));
            this.treeImages.Images.SetKeyName(25, ResourceStrings.GetString(2007288852));
            this.treeImages.Images.SetKeyName(26, ResourceStrings.GetString(2007289228));
            this.treeImages.Images.SetKeyName(27, ResourceStrings.GetString(2007288935));
            this.treeImages.Images.SetKeyName(28, ResourceStrings.GetString(2007288951));
            this.treeImages.Images.SetKeyName(29, ResourceStrings.GetString(2007288908));
            this.treeImages.Images.SetKeyName(30, ResourceStrings.GetString(2007289253));
            this.treeImages.Images.SetKeyName(31, ResourceStrings.GetString(2007284696));
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(3, 3);
            this.statusLabel.Name = ResourceStrings.GetString(2007288995);
            this.statusLabel.Size = new System.Drawing.Size(103, 13);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.Text = ResourceStrings.GetString(2007288965);
            // 
            // applyButton
            // 
            this.applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.applyButton.Location = new System.Drawing.Point(3, 394);
            this.applyButton.Name = ResourceStrings.GetString(2007288990);
            this.applyButton.Size = new System.Drawing.Size(244, 36);
            this.applyButton.TabIndex = 4;
            this.applyButton.Text = ResourceStrings.GetString(2007289077);
            this.applyButton.Click += new System.EventHandler(this.OnGenerateClick);
            // 
            // versionLabel
            // 
            this.versionLabel.Location = new System.Drawing.Point(3, 54);
            this.versionLabel.Name = ResourceStrings.GetString(2007289082);
            this.versionLabel.Size = new System.Drawing.Size(142, 13);
            this.versionLabel.TabIndex = 2;
            this.versionLabel.Text = ResourceStrings.GetString(2007289054);
            // 
            // ComponentsEdit
            // 
            this.ComponentsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ComponentsEdit.Location = new System.Drawing.Point(3, 22);
            this.ComponentsEdit.Name = ResourceStrings.GetString(2007289656);
            this.ComponentsEdit.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComponentsEdit.Properties.Appearance.Options.UseFont = true;
            this.ComponentsEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComponentsEdit.Properties.CloseOnOuterMouseClick = false;
            this.ComponentsEdit.Properties.PopupControl = this.serverPopupControl;
            this.ComponentsEdit.Properties.PopupSizeable = false;
            this.ComponentsEdit.Properties.ShowPopupCloseButton = false;
            this.ComponentsEdit.Size = new System.Drawing.Size(244, 26);
            this.ComponentsEdit.TabIndex = 1;
            this.ComponentsEdit.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.OnPopupClosed);
            // 
            // serverPopupControl
            // 
            this.serverPopupControl.Controls.Add(this.precisionLabel);
            this.serverPopupControl.Controls.Add(this.precisionComboBox);
            this.serverPopupControl.Controls.Add(this.customRangeCheckEdit);
            this.serverPopupControl.Controls.Add(this.endDateFilterEdit);
            this.serverPopupControl.Controls.Add(this.startDateFilterEdit);
            this.serverPopupControl.Controls.Add(this.durationLabel);
            this.serverPopupControl.Controls.Add(this.EndDate);
            this.serverPopupControl.Controls.Add(this.StartDate);
            this.serverPopupControl.Controls.Add(this.PeriodCombo);
            this.serverPopupControl.Controls.Add(this.startDateLabel);
            this.serverPopupControl.Controls.Add(this.endDateLabel);
            this.serverPopupControl.Controls.Add(this.rangeLabel);
            this.serverPopupControl.Location = new System.Drawing.Point(10, 181);
            this.serverPopupControl.Name = ResourceStrings.GetString(2007289619);
            this.serverPopupControl.Size = new System.Drawing.Size(545, 206);
            this.serverPopupControl.TabIndex = 2;
            // 
            // precisionLabel
            // 
            this.precisionLabel.Location = new System.Drawing.Point(153, 11);
            this.precisionLabel.Name = ResourceStrings.GetString(2007289713);
            this.precisionLabel.Size = new System.Drawing.Size(46, 13);
            this.precisionLabel.TabIndex = 2;
            this.precisionLabel.Text = ResourceStrings.GetString(2007289676);
            // 
            // precisionComboBox
            // 
            this.precisionComboBox.Location = new System.Drawing.Point(153, 30);
            this.precisionComboBox.MenuManager = this.printBarManager;
            this.precisionComboBox.Name = ResourceStrings.GetString(2007289695);
            this.precisionComboBox.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 10F);
            this.precisionComboBox.Properties.Appearance.Options.UseFont = true;
            this.precisionComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.precisionComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.precisionComboBox.Size = new System.Drawing.Size(126, 23);
            this.precisionComboBox.TabIndex = 3;
            // 
            // customRangeCheckEdit
            // 
            this.customRangeCheckEdit.EditValue = true;
            this.customRangeCheckEdit.Location = new System.Drawing.Point(7, 107);
            this.customRangeCheckEdit.MenuManager = this.printBarManager;
            this.customRangeCheckEdit.Name = ResourceStrings.GetString(2007289783);
            this.customRangeCheckEdit.Properties.Caption = ResourceStrings.GetString(2007289740);
            this.customRangeCheckEdit.Size = new System.Drawing.Size(202, 19);
            this.customRangeCheckEdit.TabIndex = 8;
            this.customRangeCheckEdit.CheckedChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                this.startDateFilterEdit.Enabled = this.endDateFilterEdit.Enabled = this.customRangeCheckEdit.Checked;
                this.UpdateDurationLabel();
            });
            // 
            // endDateFilterEdit
            // 
            this.endDateFilterEdit.EditValue = null;
            this.endDateFilterEdit.Location = new System.Drawing.Point(274, 130);
            this.endDateFilterEdit.MenuManager = this.printBarManager;
            this.endDateFilterEdit.Name = ResourceStrings.GetString(2007289844);
            this.endDateFilterEdit.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 10F);
            this.endDateFilterEdit.Properties.Appearance.Options.UseFont = true;
            this.endDateFilterEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endDateFilterEdit.Properties.DisplayFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.endDateFilterEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.endDateFilterEdit.Properties.EditFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.endDateFilterEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.endDateFilterEdit.Properties.Mask.EditMask = ResourceStrings.GetString(2007272549);
            this.endDateFilterEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.endDateFilterEdit.Size = new System.Drawing.Size(259, 23);
            this.endDateFilterEdit.TabIndex = 10;
            this.endDateFilterEdit.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            // 
            // startDateFilterEdit
            // 
            this.startDateFilterEdit.EditValue = null;
            this.startDateFilterEdit.Location = new System.Drawing.Point(9, 130);
            this.startDateFilterEdit.MenuManager = this.printBarManager;
            this.startDateFilterEdit.Name = ResourceStrings.GetString(2007289804);
            this.startDateFilterEdit.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 10F);
            this.startDateFilterEdit.Properties.Appearance.Options.UseFont = true;
            this.startDateFilterEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startDateFilterEdit.Properties.DisplayFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.startDateFilterEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.startDateFilterEdit.Properties.EditFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.startDateFilterEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.startDateFilterEdit.Properties.Mask.EditMask = ResourceStrings.GetString(2007272549);
            this.startDateFilterEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startDateFilterEdit.Size = new System.Drawing.Size(259, 23);
            this.startDateFilterEdit.TabIndex = 9;
            this.startDateFilterEdit.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            // 
            // durationLabel
            // 
            this.durationLabel.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 10F, System.Drawing.FontStyle.Bold);
            this.durationLabel.Appearance.Options.UseFont = true;
            this.durationLabel.Location = new System.Drawing.Point(9, 168);
            this.durationLabel.Name = ResourceStrings.GetString(2007289382);
            this.durationLabel.Size = new System.Drawing.Size(73, 16);
            this.durationLabel.TabIndex = 11;
            this.durationLabel.Text = ResourceStrings.GetString(2007289394);
            // 
            // EndDate
            // 
            this.EndDate.EditValue = null;
            this.EndDate.Location = new System.Drawing.Point(274, 78);
            this.EndDate.MenuManager = this.printBarManager;
            this.EndDate.Name = ResourceStrings.GetString(2007289365);
            this.EndDate.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 10F);
            this.EndDate.Properties.Appearance.Options.UseFont = true;
            this.EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndDate.Properties.DisplayFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.EndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndDate.Properties.EditFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.EndDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndDate.Properties.Mask.EditMask = ResourceStrings.GetString(2007272549);
            this.EndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.EndDate.Size = new System.Drawing.Size(259, 23);
            this.EndDate.TabIndex = 7;
            this.EndDate.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            // 
            // StartDate
            // 
            this.StartDate.EditValue = null;
            this.StartDate.Location = new System.Drawing.Point(9, 78);
            this.StartDate.MenuManager = this.printBarManager;
            this.StartDate.Name = ResourceStrings.GetString(2007289444);
            this.StartDate.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 10F);
            this.StartDate.Properties.Appearance.Options.UseFont = true;
            this.StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StartDate.Properties.DisplayFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.StartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StartDate.Properties.EditFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.StartDate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StartDate.Properties.Mask.EditMask = ResourceStrings.GetString(2007272549);
            this.StartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.StartDate.Size = new System.Drawing.Size(259, 23);
            this.StartDate.TabIndex = 5;
            this.StartDate.EditValueChanged += new System.EventHandler(this.OnDateRangeChanged);
            // 
            // PeriodCombo
            // 
            this.PeriodCombo.Location = new System.Drawing.Point(9, 29);
            this.PeriodCombo.MenuManager = this.printBarManager;
            this.PeriodCombo.Name = ResourceStrings.GetString(2007289457);
            this.PeriodCombo.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 10F);
            this.PeriodCombo.Properties.Appearance.Options.UseFont = true;
            this.PeriodCombo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PeriodCombo.Properties.Items.AddRange(new object[] {
            ResourceStrings.GetString(2007290735),
            ResourceStrings.GetString(2007289425),
            ResourceStrings.GetString(2007289509),
            ResourceStrings.GetString(2007289525),
            ResourceStrings.GetString(2007289479),
            ResourceStrings.GetString(2007289495),
            ResourceStrings.GetString(2007289574),
            ResourceStrings.GetString(2007289585),
            ResourceStrings.GetString(2007289537),
            ResourceStrings.GetString(2007289553),
            ResourceStrings.GetString(2007298338)});
            this.PeriodCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.PeriodCombo.Size = new System.Drawing.Size(126, 23);
            this.PeriodCombo.TabIndex = 1;
            this.PeriodCombo.SelectedIndexChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                System.DateTime now = System.DateTime.Now;

                int currentSelectedIndex = this.PeriodCombo.SelectedIndex;

                int dayOffset;

                switch (this.PeriodCombo.SelectedIndex)
                {
                    case 1:
                        this.SetDateRange(System.DateTime.Now.Date, System.DateTime.Now.Date.AddDays(1).AddMinutes(-1));
                        break;
                    case 2:
                        this.SetDateRange(System.DateTime.Now.Date.AddDays(-1), System.DateTime.Now.Date.AddMinutes(-1));
                        break;
                    case 3:
                        this.SetDateRange(System.DateTime.Now.Date.AddDays(-7), System.DateTime.Now.Date.AddMinutes(-1));
                        break;
                    case 4:
                        dayOffset = System.Convert.ToInt32(System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek) - System.Convert.ToInt32(now.DayOfWeek) + 7;
                        if (dayOffset == 8)
                        {
                            dayOffset = 1;
                        }
                        this.StartDate.EditValue = now.Date.AddDays(dayOffset).AddDays(-14);
                        this.EndDate.EditValue = ((System.DateTime)this.StartDate.EditValue).AddDays(7).AddMinutes(-1);
                        break;
                    case 5:
                        this.StartDate.EditValue = new System.DateTime(now.Year, now.Month, 1);
                        this.EndDate.EditValue = ((System.DateTime)this.StartDate.EditValue).AddMonths(1).AddMinutes(-1);
                        break;
                    case 6:
                        this.StartDate.EditValue = new System.DateTime(now.Year, now.Month, 1).AddMonths(-1);
                        this.EndDate.EditValue = ((System.DateTime)this.StartDate.EditValue).AddMonths(1).AddMinutes(-1);
                        break;
                    case 7:
                        this.StartDate.EditValue = new System.DateTime(now.Year, 1, 1);
                        this.EndDate.EditValue = ((System.DateTime)this.StartDate.EditValue).AddYears(1).AddMinutes(-1);
                        break;
                    case 8:
                        this.StartDate.EditValue = new System.DateTime(now.Year - 1, 1, 1);
                        this.EndDate.EditValue = ((System.DateTime)this.StartDate.EditValue).AddYears(1).AddMinutes(-1);
                        break;
                    case 9:
                        this.StartDate.EditValue = new System.DateTime(now.Year - 2, 1, 1);
                        this.EndDate.EditValue = ((System.DateTime)this.StartDate.EditValue).AddYears(2).AddMinutes(-1);
                        break;
                    case 10:
                        this.StartDate.EditValue = new System.DateTime(now.Year - 5, 1, 1);
                        this.EndDate.EditValue = ((System.DateTime)this.StartDate.EditValue).AddYears(5).AddMinutes(-1);
                        break;
                }

                this.RefreshReport();
                this.PeriodCombo.SelectedIndex = currentSelectedIndex;
            });
            // 
            // startDateLabel
            // 
            this.startDateLabel.Location = new System.Drawing.Point(274, 59);
            this.startDateLabel.Name = ResourceStrings.GetString(2007298367);
            this.startDateLabel.Size = new System.Drawing.Size(16, 13);
            this.startDateLabel.TabIndex = 6;
            this.startDateLabel.Text = ResourceStrings.GetString(2007272539);
            // 
            // endDateLabel
            // 
            this.endDateLabel.Location = new System.Drawing.Point(9, 59);
            this.endDateLabel.Name = ResourceStrings.GetString(2007298317);
            this.endDateLabel.Size = new System.Drawing.Size(28, 13);
            this.endDateLabel.TabIndex = 4;
            this.endDateLabel.Text = ResourceStrings.GetString(2007272945);
            // 
            // rangeLabel
            // 
            this.rangeLabel.Location = new System.Drawing.Point(9, 10);
            this.rangeLabel.Name = ResourceStrings.GetString(2007276157);
            this.rangeLabel.Size = new System.Drawing.Size(90, 13);
            this.rangeLabel.TabIndex = 0;
            this.rangeLabel.Text = ResourceStrings.GetString(2007298333);
            // 
            // periodGroupContainer
            // 
            this.periodGroupContainer.Controls.Add(this.PlayerEdit);
            this.periodGroupContainer.Controls.Add(this.notesLabel);
            this.periodGroupContainer.Controls.Add(this.MediaEdit);
            this.periodGroupContainer.Controls.Add(this.dateFilterLabel);
            this.periodGroupContainer.Controls.Add(this.countryFilterEdit);
            this.periodGroupContainer.Controls.Add(this.profileLabel);
            this.periodGroupContainer.Controls.Add(this.serverLabel);
            this.periodGroupContainer.Controls.Add(this.SummaryEdit);
            this.periodGroupContainer.Name = ResourceStrings.GetString(2007298421);
            this.periodGroupContainer.Size = new System.Drawing.Size(250, 166);
            this.periodGroupContainer.TabIndex = 1;
            // 
            // PlayerEdit
            // 
            this.PlayerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PlayerEdit.Location = new System.Drawing.Point(3, 107);
            this.PlayerEdit.MenuManager = this.printBarManager;
            this.PlayerEdit.Name = ResourceStrings.GetString(2007298390);
            this.PlayerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.PlayerEdit.Properties.CloseOnLostFocus = false;
            this.PlayerEdit.Properties.CloseOnOuterMouseClick = false;
            this.PlayerEdit.Properties.PopupControl = this.playerPopupControl;
            this.PlayerEdit.Size = new System.Drawing.Size(244, 20);
            this.PlayerEdit.TabIndex = 5;
            this.PlayerEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler((object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e) => {
                e.Value = this.BuildSelectionText(this.selectedPlayers.ToArray(), ResourceStrings.GetString(2007291185));
                this.RefreshReport();
            });
            this.PlayerEdit.EditValueChanged += new System.EventHandler(this.RefreshPlayerSelection);
            this.PlayerEdit.Click += new System.EventHandler(this.ShowPlayerSelection);
            // 
            // playerPopupControl
            // 
            this.playerPopupControl.Controls.Add(this.clearPlayersButton);
            this.playerPopupControl.Controls.Add(this.playerOkButton);
            this.playerPopupControl.Controls.Add(this.playerCancelButton);
            this.playerPopupControl.Controls.Add(this.PlayerGrid);
            this.playerPopupControl.Location = new System.Drawing.Point(127, 3);
            this.playerPopupControl.Name = ResourceStrings.GetString(2007298487);
            this.playerPopupControl.Size = new System.Drawing.Size(481, 313);
            this.playerPopupControl.TabIndex = 1;
            // 
            // clearPlayersButton
            // 
            this.clearPlayersButton.Image = ((System.Drawing.Image)(ImageResources.GetBitmap09()));
            this.clearPlayersButton.Location = new System.Drawing.Point(277, 3);
            this.clearPlayersButton.Name = ResourceStrings.GetString(2007298449);
            this.clearPlayersButton.Size = new System.Drawing.Size(121, 23);
            this.clearPlayersButton.TabIndex = 3;
            this.clearPlayersButton.Text = ResourceStrings.GetString(2007298548);
            this.clearPlayersButton.Click += new System.EventHandler(this.ClearSelectedPlayers);
            // 
            // playerOkButton
            // 
            this.playerOkButton.Image = ((System.Drawing.Image)(ImageResources.GetBitmap09()));
            this.playerOkButton.Location = new System.Drawing.Point(148, 3);
            this.playerOkButton.Name = ResourceStrings.GetString(2007298503);
            this.playerOkButton.Size = new System.Drawing.Size(121, 23);
            this.playerOkButton.TabIndex = 2;
            this.playerOkButton.Text = ResourceStrings.GetString(2007298521);
            this.playerOkButton.Click += new System.EventHandler(this.RemoveSelectedPlayers);
            // 
            // playerCancelButton
            // 
            this.playerCancelButton.Image = ((System.Drawing.Image)(ImageResources.GetBitmap16()));
            this.playerCancelButton.Location = new System.Drawing.Point(3, 3);
            this.playerCancelButton.Name = ResourceStrings.GetString(2007298102);
            this.playerCancelButton.Size = new System.Drawing.Size(139, 23);
            this.playerCancelButton.TabIndex = 0;
            this.playerCancelButton.Text = ResourceStrings.GetString(2007298063);
            this.playerCancelButton.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                PlayerSelectionForm playerSelectionForm = new PlayerSelectionForm();

                playerSelectionForm.ShowDialog();
                playerSelectionForm.BringToFront();
                playerSelectionForm.Dispose();

                foreach (BriveZo.Business.Domain.Player player in PlayerSelectionForm.GetSelectedPlayers())
                {
                    if (!this.selectedPlayers.Contains(player))
                    {
                        this.selectedPlayers.Add(player);
                    }
                }

                this.PlayerEdit.EditValue = this.BuildSelectionText(this.selectedPlayers.ToArray(), ResourceStrings.GetString(2007293349));
                this.PlayerGrid.RefreshDataSource();
            });
            // 
            // PlayerGrid
            // 
            this.PlayerGrid.DataSource = this.playerBindingSource;
            this.PlayerGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PlayerGrid.Location = new System.Drawing.Point(0, 32);
            this.PlayerGrid.MainView = this.PlayerView;
            this.PlayerGrid.MenuManager = this.printBarManager;
            this.PlayerGrid.Name = ResourceStrings.GetString(2007298073);
            this.PlayerGrid.Size = new System.Drawing.Size(481, 281);
            this.PlayerGrid.TabIndex = 1;
            this.PlayerGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.PlayerView});
            // 
            // playerBindingSource
            // 
            this.playerBindingSource.DataSource = typeof(BriveZo.Business.Domain.Player);
            // 
            // PlayerView
            // 
            this.PlayerView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.playerNameColumn,
            this.playerTypeColumn,
            this.playerSelectedColumn});
            this.PlayerView.GridControl = this.PlayerGrid;
            this.PlayerView.Name = ResourceStrings.GetString(2007298152);
            this.PlayerView.OptionsBehavior.Editable = false;
            this.PlayerView.OptionsBehavior.ReadOnly = true;
            this.PlayerView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.PlayerView.OptionsSelection.MultiSelect = true;
            this.PlayerView.OptionsView.ShowGroupPanel = false;
            // 
            // playerNameColumn
            // 
            this.playerNameColumn.FieldName = ResourceStrings.GetString(2007280373);
            this.playerNameColumn.Name = ResourceStrings.GetString(2007280382);
            this.playerNameColumn.Visible = true;
            this.playerNameColumn.VisibleIndex = 0;
            this.playerNameColumn.Width = 167;
            // 
            // playerTypeColumn
            // 
            this.playerTypeColumn.FieldName = ResourceStrings.GetString(2007272895);
            this.playerTypeColumn.Name = ResourceStrings.GetString(2007298168);
            this.playerTypeColumn.Visible = true;
            this.playerTypeColumn.VisibleIndex = 1;
            this.playerTypeColumn.Width = 116;
            // 
            // playerSelectedColumn
            // 
            this.playerSelectedColumn.FieldName = ResourceStrings.GetString(2007272832);
            this.playerSelectedColumn.Name = ResourceStrings.GetString(2007280332);
            this.playerSelectedColumn.Visible = true;
            this.playerSelectedColumn.VisibleIndex = 2;
            this.playerSelectedColumn.Width = 177;
            // 
            // notesLabel
            // 
            this.notesLabel.Location = new System.Drawing.Point(2, 90);
            this.notesLabel.Name = ResourceStrings.GetString(2007298121);
            this.notesLabel.Size = new System.Drawing.Size(35, 13);
            this.notesLabel.TabIndex = 4;
            this.notesLabel.Text = ResourceStrings.GetString(2007291185);
            // 
            // MediaEdit
            // 
            this.MediaEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MediaEdit.Location = new System.Drawing.Point(3, 146);
            this.MediaEdit.MenuManager = this.printBarManager;
            this.MediaEdit.Name = ResourceStrings.GetString(2007298208);
            this.MediaEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MediaEdit.Properties.CloseOnLostFocus = false;
            this.MediaEdit.Properties.CloseOnOuterMouseClick = false;
            this.MediaEdit.Properties.PopupControl = this.mediaPopupControl;
            this.MediaEdit.Size = new System.Drawing.Size(244, 20);
            this.MediaEdit.TabIndex = 7;
            this.MediaEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler((object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e) => {
                e.Value = this.BuildSelectionText(this.SelectedMedia.ToArray(), ResourceStrings.GetString(2007291143));
                this.RefreshReport();
            });
            this.MediaEdit.EditValueChanged += new System.EventHandler(this.ApplyMediaSelection);
            // 
            // mediaPopupControl
            // 
            this.mediaPopupControl.Controls.Add(this.mediaOkButton);
            this.mediaPopupControl.Controls.Add(this.mediaCancelButton);
            this.mediaPopupControl.Controls.Add(this.MediaGrid);
            this.mediaPopupControl.Location = new System.Drawing.Point(298, 450);
            this.mediaPopupControl.Name = ResourceStrings.GetString(2007298234);
            this.mediaPopupControl.Size = new System.Drawing.Size(537, 296);
            this.mediaPopupControl.TabIndex = 3;
            // 
            // mediaOkButton
            // 
            this.mediaOkButton.Image = ((System.Drawing.Image)(ImageResources.GetBitmap09()));
            this.mediaOkButton.Location = new System.Drawing.Point(148, 3);
            this.mediaOkButton.Name = ResourceStrings.GetString(2007298201);
            this.mediaOkButton.Size = new System.Drawing.Size(121, 23);
            this.mediaOkButton.TabIndex = 1;
            this.mediaOkButton.Text = ResourceStrings.GetString(2007298521);
            this.mediaOkButton.Click += new System.EventHandler(this.RemoveSelectedMedia);
            // 
            // mediaCancelButton
            // 
            this.mediaCancelButton.Image = ((System.Drawing.Image)(ImageResources.GetBitmap16()));
            this.mediaCancelButton.Location = new System.Drawing.Point(3, 3);
            this.mediaCancelButton.Name = ResourceStrings.GetString(2007298282);
            this.mediaCancelButton.Size = new System.Drawing.Size(139, 23);
            this.mediaCancelButton.TabIndex = 0;
            this.mediaCancelButton.Text = ResourceStrings.GetString(2007298298);
            this.mediaCancelButton.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                SelectMediaForm selectMediaForm = new SelectMediaForm();

                selectMediaForm.ShowDialog();
                selectMediaForm.BringToFront();
                foreach (var media in selectMediaForm.GetSelectedMedia())
                {
                    if (!this.SelectedMedia.Contains(media))
                    {
                        this.SelectedMedia.Add(media);
                    }
                }
                selectMediaForm.Dispose();
                this.MediaEdit.EditValue = this.BuildSelectionText(this.SelectedMedia.ToArray(), ResourceStrings.GetString(2007293269));
                this.MediaGrid.RefreshDataSource();
                this.RefreshReport();
            });
            // 
            // MediaGrid
            // 
            this.MediaGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MediaGrid.DataSource = this.mediaBindingSource;
            this.MediaGrid.Location = new System.Drawing.Point(0, 32);
            this.MediaGrid.MainView = this.MediaView;
            this.MediaGrid.MenuManager = this.printBarManager;
            this.MediaGrid.Name = ResourceStrings.GetString(2007281147);
            this.MediaGrid.Size = new System.Drawing.Size(537, 264);
            this.MediaGrid.TabIndex = 2;
            this.MediaGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.MediaView});
            // 
            // mediaBindingSource
            // 
            this.mediaBindingSource.DataSource = typeof(BriveZo.Business.Domain.Media);
            // 
            // MediaView
            // 
            this.MediaView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mediaNameColumn,
            this.mediaTypeColumn,
            this.mediaCodeColumn,
            this.mediaCountColumn,
            this.mediaSelectedColumn});
            this.MediaView.GridControl = this.MediaGrid;
            this.MediaView.Name = ResourceStrings.GetString(2007270782);
            this.MediaView.OptionsBehavior.Editable = false;
            this.MediaView.OptionsSelection.MultiSelect = true;
            this.MediaView.OptionsView.ShowGroupPanel = false;
            // 
            // mediaNameColumn
            // 
            this.mediaNameColumn.FieldName = ResourceStrings.GetString(2007283052);
            this.mediaNameColumn.Name = ResourceStrings.GetString(2007283129);
            // 
            // mediaTypeColumn
            // 
            this.mediaTypeColumn.Caption = ResourceStrings.GetString(2007278551);
            this.mediaTypeColumn.FieldName = ResourceStrings.GetString(2007283091);
            this.mediaTypeColumn.Name = ResourceStrings.GetString(2007283169);
            this.mediaTypeColumn.Visible = true;
            this.mediaTypeColumn.VisibleIndex = 0;
            this.mediaTypeColumn.Width = 199;
            // 
            // mediaCodeColumn
            // 
            this.mediaCodeColumn.Caption = ResourceStrings.GetString(2007283184);
            this.mediaCodeColumn.FieldName = ResourceStrings.GetString(2007283184);
            this.mediaCodeColumn.Name = ResourceStrings.GetString(2007283140);
            this.mediaCodeColumn.Visible = true;
            this.mediaCodeColumn.VisibleIndex = 1;
            this.mediaCodeColumn.Width = 184;
            // 
            // mediaCountColumn
            // 
            this.mediaCountColumn.Caption = ResourceStrings.GetString(2007283157);
            this.mediaCountColumn.FieldName = ResourceStrings.GetString(2007283157);
            this.mediaCountColumn.Name = ResourceStrings.GetString(2007283166);
            this.mediaCountColumn.Visible = true;
            this.mediaCountColumn.VisibleIndex = 2;
            this.mediaCountColumn.Width = 64;
            // 
            // mediaSelectedColumn
            // 
            this.mediaSelectedColumn.Caption = ResourceStrings.GetString(2007272895);
            this.mediaSelectedColumn.FieldName = ResourceStrings.GetString(2007272895);
            this.mediaSelectedColumn.Name = ResourceStrings.GetString(2007283085);
            this.mediaSelectedColumn.Visible = true;
            this.mediaSelectedColumn.VisibleIndex = 3;
            this.mediaSelectedColumn.Width = 69;
            // 
            // dateFilterLabel
            // 
            this.dateFilterLabel.Location = new System.Drawing.Point(3, 129);
            this.dateFilterLabel.Name = ResourceStrings.GetString(2007298260);
            this.dateFilterLabel.Size = new System.Drawing.Size(44, 13);
            this.dateFilterLabel.TabIndex = 6;
            this.dateFilterLabel.Text = ResourceStrings.GetString(2007291143);
            // 
            // countryFilterEdit
            // 
            this.countryFilterEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.countryFilterEdit.Location = new System.Drawing.Point(3, 63);
            this.countryFilterEdit.MenuManager = this.printBarManager;
            this.countryFilterEdit.Name = ResourceStrings.GetString(2007298849);
            this.countryFilterEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.countryFilterEdit.Properties.PopupControl = this.profilePopupControl;
            this.countryFilterEdit.Size = new System.Drawing.Size(244, 20);
            this.countryFilterEdit.TabIndex = 3;
            this.countryFilterEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler((object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e) => {
                if (this.GetCheckedCountryCodes() != null)
                {
                    System.Collections.Generic.List<string> countryCodes = new System.Collections.Generic.List<string>(this.GetCheckedCountryCodes());

                    e.Value = this.BuildSelectionText(countryCodes.ToArray(), ResourceStrings.GetString(2007291162));
                }

                this.RefreshReport();
            });
            this.countryFilterEdit.EditValueChanged += new System.EventHandler((object sender, System.EventArgs e) => {
                if (this.GetCheckedCountryCodes() == null)
                    return;

                System.Collections.Generic.List<string> countryCodes = new System.Collections.Generic.List<string>(this.GetCheckedCountryCodes());

                this.countryFilterEdit.EditValue = this.BuildSelectionText(countryCodes.ToArray(), ResourceStrings.GetString(2007291162));
            });
            // 
            // profilePopupControl
            // 
            this.profilePopupControl.Controls.Add(this.CountryTree);
            this.profilePopupControl.Location = new System.Drawing.Point(19, 275);
            this.profilePopupControl.Name = ResourceStrings.GetString(2007298872);
            this.profilePopupControl.Size = new System.Drawing.Size(250, 331);
            this.profilePopupControl.TabIndex = 30;
            // 
            // CountryTree
            // 
            this.CountryTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.profileIconColumn,
            this.profileNameColumn,
            this.profileCheckColumn,
            this.profileFlagColumn});
            this.CountryTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CountryTree.Location = new System.Drawing.Point(0, 0);
            this.CountryTree.Name = ResourceStrings.GetString(2007298846);
            this.CountryTree.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.CountryTree.OptionsView.ShowCheckBoxes = true;
            this.CountryTree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.flagPictureEdit});
            this.CountryTree.Size = new System.Drawing.Size(250, 331);
            this.CountryTree.TabIndex = 0;
            this.CountryTree.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler(this.OnNodeCheckToggled);
            this.CountryTree.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.OnTreeNodeChanged);
            // 
            // profileIconColumn
            // 
            this.profileIconColumn.Caption = ResourceStrings.GetString(2007298934);
            this.profileIconColumn.FieldName = ResourceStrings.GetString(2007283052);
            this.profileIconColumn.Name = ResourceStrings.GetString(2007298934);
            // 
            // profileNameColumn
            // 
            this.profileNameColumn.Caption = ResourceStrings.GetString(2007298896);
            this.profileNameColumn.FieldName = ResourceStrings.GetString(2007298990);
            this.profileNameColumn.Name = ResourceStrings.GetString(2007298995);
            this.profileNameColumn.Width = 91;
            // 
            // profileCheckColumn
            // 
            this.profileCheckColumn.Caption = ResourceStrings.GetString(2007280373);
            this.profileCheckColumn.FieldName = ResourceStrings.GetString(2007280373);
            this.profileCheckColumn.Name = ResourceStrings.GetString(2007298963);
            this.profileCheckColumn.OptionsColumn.AllowEdit = false;
            this.profileCheckColumn.OptionsColumn.AllowMove = false;
            this.profileCheckColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.profileCheckColumn.Visible = true;
            this.profileCheckColumn.VisibleIndex = 0;
            this.profileCheckColumn.Width = 200;
            // 
            // profileFlagColumn
            // 
            this.profileFlagColumn.Caption = ResourceStrings.GetString(2007272213);
            this.profileFlagColumn.ColumnEdit = this.flagPictureEdit;
            this.profileFlagColumn.FieldName = ResourceStrings.GetString(2007299059);
            this.profileFlagColumn.Name = ResourceStrings.GetString(2007299059);
            this.profileFlagColumn.Visible = true;
            this.profileFlagColumn.VisibleIndex = 1;
            this.profileFlagColumn.Width = 29;
            // 
            // flagPictureEdit
            // 
            this.flagPictureEdit.Name = ResourceStrings.GetString(2007299027);
            this.flagPictureEdit.NullText = ResourceStrings.GetString(2007272213);
            // 
            // profileLabel
            // 
            this.profileLabel.Location = new System.Drawing.Point(3, 42);
            this.profileLabel.Name = ResourceStrings.GetString(2007298610);
            this.profileLabel.Size = new System.Drawing.Size(46, 13);
            this.profileLabel.TabIndex = 2;
            this.profileLabel.Text = ResourceStrings.GetString(2007291162);
            // 
            // serverLabel
            // 
            this.serverLabel.Location = new System.Drawing.Point(3, 3);
            this.serverLabel.Name = ResourceStrings.GetString(2007298569);
            this.serverLabel.Size = new System.Drawing.Size(96, 13);
            this.serverLabel.TabIndex = 0;
            this.serverLabel.Text = ResourceStrings.GetString(2007298671);
            // 
            // SummaryEdit
            // 
            this.SummaryEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SummaryEdit.Location = new System.Drawing.Point(3, 19);
            this.SummaryEdit.MenuManager = this.printBarManager;
            this.SummaryEdit.Name = ResourceStrings.GetString(2007298625);
            this.SummaryEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SummaryEdit.Properties.PopupControl = this.countryPopupControl;
            this.SummaryEdit.Size = new System.Drawing.Size(244, 20);
            this.SummaryEdit.TabIndex = 1;
            this.SummaryEdit.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler((object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e) => {
                e.Value = this.BuildSummaryText();
            });
            this.SummaryEdit.EditValueChanged += new System.EventHandler(this.RefreshSummary);
            this.SummaryEdit.Click += new System.EventHandler((object sender, System.EventArgs e) => {
                this.SummaryEdit.EditValue = this.BuildSummaryText();
            });
            // 
            // countryPopupControl
            // 
            this.countryPopupControl.Controls.Add(this.ProgramTree);
            this.countryPopupControl.Location = new System.Drawing.Point(19, 6);
            this.countryPopupControl.Name = ResourceStrings.GetString(2007298723);
            this.countryPopupControl.Size = new System.Drawing.Size(348, 263);
            this.countryPopupControl.TabIndex = 29;
            // 
            // ProgramTree
            // 
            this.ProgramTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.countryNameColumn,
            this.countryCheckColumn});
            this.ProgramTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ProgramTree.Location = new System.Drawing.Point(0, 0);
            this.ProgramTree.Name = ResourceStrings.GetString(2007298696);
            this.ProgramTree.OptionsBehavior.AllowIndeterminateCheckState = true;
            this.ProgramTree.OptionsView.ShowCheckBoxes = true;
            this.ProgramTree.SelectImageList = this.profileImages;
            this.ProgramTree.Size = new System.Drawing.Size(348, 263);
            this.ProgramTree.TabIndex = 0;
            this.ProgramTree.BeforeCheckNode += new DevExpress.XtraTreeList.CheckNodeEventHandler((object sender, DevExpress.XtraTreeList.CheckNodeEventArgs e) => {
                e.State = e.PrevState == System.Windows.Forms.CheckState.Checked ? System.Windows.Forms.CheckState.Unchecked : System.Windows.Forms.CheckState.Checked;
            });
            this.ProgramTree.AfterCheckNode += new DevExpress.XtraTreeList.NodeEventHandler(this.OnServerNodeCheckChanged);
            // 
            // countryNameColumn
            // 
            this.countryNameColumn.Caption = ResourceStrings.GetString(2007298795);
            this.countryNameColumn.FieldName = ResourceStrings.GetString(2007283052);
            this.countryNameColumn.Name = ResourceStrings.GetString(2007298795);
            this.countryNameColumn.OptionsColumn.AllowMove = false;
            this.countryNameColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.countryNameColumn.Width = 91;
            // 
            // countryCheckColumn
            // 
            this.countryCheckColumn.Caption = ResourceStrings.GetString(2007272213);
            this.countryCheckColumn.FieldName = ResourceStrings.GetString(2007298753);
            this.countryCheckColumn.MinWidth = 35;
            this.countryCheckColumn.Name = ResourceStrings.GetString(2007298753);
            this.countryCheckColumn.OptionsColumn.AllowEdit = false;
            this.countryCheckColumn.Visible = true;
            this.countryCheckColumn.VisibleIndex = 0;
            // 
            // profileImages
            // 
            this.profileImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(ResourceStrings.GetString(2007298783))));
            this.profileImages.TransparentColor = System.Drawing.Color.Transparent;
            this.profileImages.Images.SetKeyName(0, ResourceStrings.GetString(2007299387));
            this.profileImages.Images.SetKeyName(1, ResourceStrings.GetString(2007284681));
            // 
            // countryGroupContainer
            // 
            this.countryGroupContainer.Controls.Add(this.valueLabel);
            this.countryGroupContainer.Controls.Add(this.scoreLabel);
            this.countryGroupContainer.Controls.Add(this.weightLabel);
            this.countryGroupContainer.Controls.Add(this.sessionValueLabel);
            this.countryGroupContainer.Controls.Add(this.sessionValueSpin);
            this.countryGroupContainer.Controls.Add(this.bounceLabel);
            this.countryGroupContainer.Controls.Add(this.contactValueSpin);
            this.countryGroupContainer.Controls.Add(this.contactLabel);
            this.countryGroupContainer.Controls.Add(this.bounceValueSpin);
            this.countryGroupContainer.Controls.Add(this.sessionLengthLabel);
            this.countryGroupContainer.Controls.Add(this.minSessionLabel);
            this.countryGroupContainer.Controls.Add(this.minSessionLengthSpin);
            this.countryGroupContainer.Controls.Add(this.minBytesLabel);
            this.countryGroupContainer.Controls.Add(this.minBytesSpin);
            this.countryGroupContainer.Controls.Add(this.countryLabel);
            this.countryGroupContainer.Controls.Add(this.mediaLabel);
            this.countryGroupContainer.Controls.Add(this.maxSessionLengthSpin);
            this.countryGroupContainer.Name = ResourceStrings.GetString(2007299346);
            this.countryGroupContainer.Size = new System.Drawing.Size(250, 144);
            this.countryGroupContainer.TabIndex = 0;
            // 
            // valueLabel
            // 
            this.valueLabel.Location = new System.Drawing.Point(222, 99);
            this.valueLabel.Name = ResourceStrings.GetString(2007271241);
            this.valueLabel.Size = new System.Drawing.Size(21, 13);
            this.valueLabel.TabIndex = 16;
            this.valueLabel.Text = ResourceStrings.GetString(2007299455);
            // 
            // scoreLabel
            // 
            this.scoreLabel.Location = new System.Drawing.Point(224, 76);
            this.scoreLabel.Name = ResourceStrings.GetString(2007271326);
            this.scoreLabel.Size = new System.Drawing.Size(21, 13);
            this.scoreLabel.TabIndex = 15;
            this.scoreLabel.Text = ResourceStrings.GetString(2007299455);
            // 
            // weightLabel
            // 
            this.weightLabel.Location = new System.Drawing.Point(223, 55);
            this.weightLabel.Name = ResourceStrings.GetString(2007271383);
            this.weightLabel.Size = new System.Drawing.Size(21, 13);
            this.weightLabel.TabIndex = 14;
            this.weightLabel.Text = ResourceStrings.GetString(2007299455);
            // 
            // sessionValueLabel
            // 
            this.sessionValueLabel.Location = new System.Drawing.Point(2, 99);
            this.sessionValueLabel.Name = ResourceStrings.GetString(2007275146);
            this.sessionValueLabel.Size = new System.Drawing.Size(65, 13);
            this.sessionValueLabel.TabIndex = 12;
            this.sessionValueLabel.Text = ResourceStrings.GetString(2007299392);
            // 
            // sessionValueSpin
            // 
            this.sessionValueSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sessionValueSpin.Location = new System.Drawing.Point(146, 96);
            this.sessionValueSpin.MenuManager = this.printBarManager;
            this.sessionValueSpin.Name = ResourceStrings.GetString(2007299420);
            this.sessionValueSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sessionValueSpin.Properties.Mask.EditMask = ResourceStrings.GetString(2007275894);
            this.sessionValueSpin.Size = new System.Drawing.Size(74, 20);
            this.sessionValueSpin.TabIndex = 13;
            // 
            // bounceLabel
            // 
            this.bounceLabel.Location = new System.Drawing.Point(2, 76);
            this.bounceLabel.Name = ResourceStrings.GetString(2007270656);
            this.bounceLabel.Size = new System.Drawing.Size(67, 13);
            this.bounceLabel.TabIndex = 10;
            this.bounceLabel.Text = ResourceStrings.GetString(2007299505);
            // 
            // contactValueSpin
            // 
            this.contactValueSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.contactValueSpin.Location = new System.Drawing.Point(146, 73);
            this.contactValueSpin.MenuManager = this.printBarManager;
            this.contactValueSpin.Name = ResourceStrings.GetString(2007299469);
            this.contactValueSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.contactValueSpin.Properties.Mask.EditMask = ResourceStrings.GetString(2007275894);
            this.contactValueSpin.Size = new System.Drawing.Size(74, 20);
            this.contactValueSpin.TabIndex = 11;
            // 
            // contactLabel
            // 
            this.contactLabel.Location = new System.Drawing.Point(2, 53);
            this.contactLabel.Name = ResourceStrings.GetString(2007270413);
            this.contactLabel.Size = new System.Drawing.Size(69, 13);
            this.contactLabel.TabIndex = 8;
            this.contactLabel.Text = ResourceStrings.GetString(2007299558);
            // 
            // bounceValueSpin
            // 
            this.bounceValueSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bounceValueSpin.Location = new System.Drawing.Point(146, 50);
            this.bounceValueSpin.MenuManager = this.printBarManager;
            this.bounceValueSpin.Name = ResourceStrings.GetString(2007299570);
            this.bounceValueSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bounceValueSpin.Properties.Mask.EditMask = ResourceStrings.GetString(2007275894);
            this.bounceValueSpin.Size = new System.Drawing.Size(74, 20);
            this.bounceValueSpin.TabIndex = 9;
            // 
            // sessionLengthLabel
            // 
            this.sessionLengthLabel.Location = new System.Drawing.Point(226, 31);
            this.sessionLengthLabel.Name = ResourceStrings.GetString(2007274848);
            this.sessionLengthLabel.Size = new System.Drawing.Size(21, 13);
            this.sessionLengthLabel.TabIndex = 5;
            this.sessionLengthLabel.Text = ResourceStrings.GetString(2007299455);
            // 
            // minSessionLabel
            // 
            this.minSessionLabel.Location = new System.Drawing.Point(3, 6);
            this.minSessionLabel.Name = ResourceStrings.GetString(2007274808);
            this.minSessionLabel.Size = new System.Drawing.Size(60, 13);
            this.minSessionLabel.TabIndex = 0;
            this.minSessionLabel.Text = ResourceStrings.GetString(2007299543);
            // 
            // minSessionLengthSpin
            // 
            this.minSessionLengthSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.minSessionLengthSpin.Location = new System.Drawing.Point(146, 3);
            this.minSessionLengthSpin.MenuManager = this.printBarManager;
            this.minSessionLengthSpin.Name = ResourceStrings.GetString(2007299104);
            this.minSessionLengthSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.minSessionLengthSpin.Properties.Mask.EditMask = ResourceStrings.GetString(2007275894);
            this.minSessionLengthSpin.Size = new System.Drawing.Size(74, 20);
            this.minSessionLengthSpin.TabIndex = 1;
            // 
            // minBytesLabel
            // 
            this.minBytesLabel.Location = new System.Drawing.Point(2, 122);
            this.minBytesLabel.Name = ResourceStrings.GetString(2007274360);
            this.minBytesLabel.Size = new System.Drawing.Size(104, 13);
            this.minBytesLabel.TabIndex = 6;
            this.minBytesLabel.Text = ResourceStrings.GetString(2007299073);
            // 
            // minBytesSpin
            // 
            this.minBytesSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.minBytesSpin.Location = new System.Drawing.Point(146, 119);
            this.minBytesSpin.MenuManager = this.printBarManager;
            this.minBytesSpin.Name = ResourceStrings.GetString(2007299173);
            this.minBytesSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.minBytesSpin.Properties.Mask.EditMask = ResourceStrings.GetString(2007275894);
            this.minBytesSpin.Size = new System.Drawing.Size(101, 20);
            this.minBytesSpin.TabIndex = 7;
            // 
            // countryLabel
            // 
            this.countryLabel.Location = new System.Drawing.Point(226, 6);
            this.countryLabel.Name = ResourceStrings.GetString(2007299140);
            this.countryLabel.Size = new System.Drawing.Size(21, 13);
            this.countryLabel.TabIndex = 2;
            this.countryLabel.Text = ResourceStrings.GetString(2007299455);
            // 
            // mediaLabel
            // 
            this.mediaLabel.Location = new System.Drawing.Point(3, 31);
            this.mediaLabel.Name = ResourceStrings.GetString(2007299166);
            this.mediaLabel.Size = new System.Drawing.Size(137, 13);
            this.mediaLabel.TabIndex = 3;
            this.mediaLabel.Text = ResourceStrings.GetString(2007299250);
            // 
            // maxSessionLengthSpin
            // 
            this.maxSessionLengthSpin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.maxSessionLengthSpin.Location = new System.Drawing.Point(146, 28);
            this.maxSessionLengthSpin.MenuManager = this.printBarManager;
            this.maxSessionLengthSpin.Name = ResourceStrings.GetString(2007299231);
            this.maxSessionLengthSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.maxSessionLengthSpin.Properties.Mask.EditMask = ResourceStrings.GetString(2007275894);
            this.maxSessionLengthSpin.Size = new System.Drawing.Size(74, 20);
            this.maxSessionLengthSpin.TabIndex = 4;
            // 
            // notesGroupContainer
            // 
            this.notesGroupContainer.Controls.Add(this.ReportMemo);
            this.notesGroupContainer.Name = ResourceStrings.GetString(2007299324);
            this.notesGroupContainer.Size = new System.Drawing.Size(250, 77);
            this.notesGroupContainer.TabIndex = 1;
            // 
            // ReportMemo
            // 
            this.ReportMemo.Location = new System.Drawing.Point(3, 3);
            this.ReportMemo.MenuManager = this.printBarManager;
            this.ReportMemo.Name = ResourceStrings.GetString(2007299289);
            this.ReportMemo.Properties.ReadOnly = true;
            this.ReportMemo.Size = new System.Drawing.Size(244, 70);
            this.ReportMemo.TabIndex = 0;
            // 
            // optionsGroup
            // 
            this.optionsGroup.Caption = ResourceStrings.GetString(2007281493);
            this.optionsGroup.ControlContainer = this.periodGroupContainer;
            this.optionsGroup.Expanded = true;
            this.optionsGroup.GroupClientHeight = 168;
            this.optionsGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.optionsGroup.LargeImage = ((System.Drawing.Image)(ImageResources.GetBitmap29()));
            this.optionsGroup.Name = ResourceStrings.GetString(2007299891);
            // 
            // periodGroup
            // 
            this.periodGroup.Caption = ResourceStrings.GetString(2007299852);
            this.periodGroup.ControlContainer = this.countryGroupContainer;
            this.periodGroup.Expanded = true;
            this.periodGroup.GroupClientHeight = 146;
            this.periodGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.periodGroup.LargeImage = ((System.Drawing.Image)(ImageResources.GetBitmap18()));
            this.periodGroup.Name = ResourceStrings.GetString(2007299941);
            // 
            // notesGroup
            // 
            this.notesGroup.Caption = ResourceStrings.GetString(2007299953);
            this.notesGroup.ControlContainer = this.notesGroupContainer;
            this.notesGroup.Expanded = true;
            this.notesGroup.GroupClientHeight = 79;
            this.notesGroup.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
            this.notesGroup.Name = ResourceStrings.GetString(2007299906);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = BriveZo.Reporter.Properties.Settings.Default.DocumentationFile;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 589);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.leftDockControl);
            this.Controls.Add(this.rightDockControl);
            this.Controls.Add(this.bottomDockControl);
            this.Controls.Add(this.topDockControl);
            this.helpProvider.SetHelpKeyword(this, ResourceStrings.GetString(2007299931));
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(2007276314))));
            this.Name = ResourceStrings.GetString(2007300025);
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResourceStrings.GetString(2007299982);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler((object sender, System.Windows.Forms.FormClosingEventArgs e) => {
                string userAction = ResourceStrings.GetString(2007273601);

                BriveZo.Core.Win.Logging.NorlaTiaHelper.LogUsageAsync(userAction, this.GetType().ToString());
            });
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Shown += new System.EventHandler((object sender, System.EventArgs e) => {
                if (!BriveZo.Reporter.Properties.Settings.Default.ImprovementProgramAsked)
                {
                    System.Windows.Forms.DialogResult dialogResult = new BriveZo.Settings.Presentation.ImprovementProgramForm().ShowDialog();
                    BriveZo.Reporter.Properties.Settings.Default.ImprovementProgram = BriveZo.Core.Win.Logging.NorlaTiaHelper.IsActive = dialogResult == System.Windows.Forms.DialogResult.Yes;
                    BriveZo.Reporter.Properties.Settings.Default.ImprovementProgramAsked = true;
                    BriveZo.Reporter.Properties.Settings.Default.Save();
                }

                string userAction = ResourceStrings.GetString(2007273648);

                BriveZo.Core.Win.Logging.NorlaTiaHelper.LogUsageAsync(userAction, this.GetType().ToString());

                this.clearServersItem.PerformClick();

                this.CheckForUpdates();

                // check reference data for updates
                if (!BriveZo.Reporter.Properties.Settings.Default.DisableReferenceDataVersionCheck)
                {
                    this.CheckReferenceDataVersion();
                }
            });
            ((System.ComponentModel.ISupportInitialize)(this.printingSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomComboRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarRepository)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBar)).EndInit();
            this.navBar.ResumeLayout(false);
            this.filterGroupContainer.ResumeLayout(false);
            this.filterGroupContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComponentTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComponentsEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverPopupControl)).EndInit();
            this.serverPopupControl.ResumeLayout(false);
            this.serverPopupControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.precisionComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customRangeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateFilterEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateFilterEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateFilterEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateFilterEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodCombo.Properties)).EndInit();
            this.periodGroupContainer.ResumeLayout(false);
            this.periodGroupContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerPopupControl)).EndInit();
            this.playerPopupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PlayerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.playerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlayerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPopupControl)).EndInit();
            this.mediaPopupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MediaGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mediaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MediaView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryFilterEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profilePopupControl)).EndInit();
            this.profilePopupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CountryTree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagPictureEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SummaryEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countryPopupControl)).EndInit();
            this.countryPopupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ProgramTree)).EndInit();
            this.countryGroupContainer.ResumeLayout(false);
            this.countryGroupContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sessionValueSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contactValueSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bounceValueSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minSessionLengthSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minBytesSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSessionLengthSpin.Properties)).EndInit();
            this.notesGroupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ReportMemo.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
