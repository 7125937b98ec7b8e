/*
 * Shows ProgramEvents in a read-only DevExpress grid, narrowed by filter editors on a toolbar, and
 * lets the user add, edit or delete events through a dialog. The constructor wires the grid
 * events, fills the importance and program drop-downs, selects their first "All" entry, copies the
 * editor values into the filter fields, and loads the data. Clicking the apply button copies the
 * editor values again and reloads; the Meets* predicates read only those fields, never the
 * editors. Every load, save and delete runs through ExecuteLogicalActionThenRefreshData, which
 * shows status text, a wait cursor and an error dialog, and each change is followed by a full
 * reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Core.Win.Logging;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveZo.Reporter.Properties;
using DevExpress.XtraGrid.Views.Base;
using log4net;

namespace BriveZo.Reporter.Presentation
{
    /// <summary>
    /// A form used for managing ProgramEvents.
    /// </summary>
    public class ManageProgramEventsForm : XtraForm
    {
        private IContainer components;
        private GridControl _grid;
        private GridView _gridView;
        private BarManager _barManager;
        private Bar _barMain;
        private Bar _barStatus;
        private BarDockControl _barDockControlTop;
        private BarDockControl _barDockControlBottom;
        private BarDockControl _barDockControlLeft;
        private BarDockControl _barDockControlRight;
        private BarButtonItem _itemAdd;
        private BarButtonItem _itemEdit;
        private BarButtonItem _itemDelete;
        private Bar _barFilter;
        private BarEditItem _itemFilterDateSince;
        private RepositoryItemDateEdit _repositoryItemDateSince;
        private BarEditItem _itemFilterDateUntil;
        private RepositoryItemDateEdit _repositoryItemDateUntil;
        private BarEditItem _itemFilterImportance;
        private RepositoryItemComboBox _repositoryItemImportance;
        private RepositoryItemTextEdit _repositoryItemTextEdit;
        private BarEditItem _itemFilterProgram;
        private RepositoryItemComboBox _repositoryItemProgram;
        private BarStaticItem _itemState;
        private BarAndDockingController _barAndDockingController;
        private BarStaticItem _itemLabelDateSince;
        private BarStaticItem _itemLabelDateUntil;
        private BarStaticItem _itemLabelImportance;
        private BarStaticItem _itemLabelProgram;
        private GridColumn _columnTitle;
        private GridColumn _columnImportance;
        private GridColumn _columnDate;
        private GridColumn _columnProgram;
        private GridColumn _columnDetails;
        private GridColumn _columnNotes;
        private BindingSource _binding;
        private BarButtonItem _itemApplyFilters;
        private HelpProvider _helpProvider;

        /// <summary>
        /// Used only to record failures caught in ExecuteLogicalActionThenRefreshData.
        /// </summary>
        private readonly ILog _log = LogManager.GetLogger(typeof(ManageProgramEventsForm));
        /// <summary>
        /// Snapshot of the filter editors, written only by UpdateFilterData, so changing an editor
        /// has no effect until that runs. For the since, importance and program fields, null means
        /// that criterion is not applied.
        /// </summary>
        private DateTime? _FilterDateSince;
        private DateTime? _FilterDateUntil;
        private Importance? _FilterImportance;
        private MediaProgram _FilterProgram;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ManageProgramEventsForm"/> class.
        /// </summary>
        public ManageProgramEventsForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            // Order matters: InitFilterItemData reads Items[0] of the combo repositories, so
            // InitRepositoryItems must fill them first, and ApplyFilters runs last so the filter
            // fields are set before the first load.
            InitEvents();
            InitRepositoryItems();
            InitFilterItemData();
            ApplyFilters();
        }
        
        protected override void Dispose(bool disposing)
        {
            // Grid handlers are removed before the components container and the base form are
            // disposed.
            DetachEvents();
            
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a grid bound through _binding to the ProgramEvent type, so its
        /// columns resolve before any list is loaded; a read-only view; a main bar with add, edit
        /// and delete; a filter bar whose editors each get a width of 140; and a status bar holding
        /// _itemState. Only the apply button is wired to HandleFilterChanged, so changing a filter
        /// does nothing until it is clicked. The importance and program combos hide their text box
        /// and reject null, so a value must be picked from the list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ManageProgramEventsForm));
            this._grid = new GridControl();
            this._binding = new BindingSource(this.components);
            this._gridView = new GridView();
            this._columnTitle = new GridColumn();
            this._columnImportance = new GridColumn();
            this._columnDate = new GridColumn();
            this._columnProgram = new GridColumn();
            this._columnDetails = new GridColumn();
            this._columnNotes = new GridColumn();
            this._barManager = new BarManager(this.components);
            this._barMain = new Bar();
            this._itemAdd = new BarButtonItem();
            this._itemEdit = new BarButtonItem();
            this._itemDelete = new BarButtonItem();
            this._barStatus = new Bar();
            this._itemState = new BarStaticItem();
            this._barFilter = new Bar();
            this._itemLabelDateSince = new BarStaticItem();
            this._itemFilterDateSince = new BarEditItem();
            this._repositoryItemDateSince = new RepositoryItemDateEdit();
            this._itemLabelDateUntil = new BarStaticItem();
            this._itemFilterDateUntil = new BarEditItem();
            this._repositoryItemDateUntil = new RepositoryItemDateEdit();
            this._itemLabelImportance = new BarStaticItem();
            this._itemFilterImportance = new BarEditItem();
            this._repositoryItemImportance = new RepositoryItemComboBox();
            this._itemLabelProgram = new BarStaticItem();
            this._itemFilterProgram = new BarEditItem();
            this._repositoryItemProgram = new RepositoryItemComboBox();
            this._itemApplyFilters = new BarButtonItem();
            this._barAndDockingController = new BarAndDockingController(this.components);
            this._barDockControlTop = new BarDockControl();
            this._barDockControlBottom = new BarDockControl();
            this._barDockControlLeft = new BarDockControl();
            this._barDockControlRight = new BarDockControl();
            this._repositoryItemTextEdit = new RepositoryItemTextEdit();
            this._helpProvider = new HelpProvider();
            ((ISupportInitialize)(this._grid)).BeginInit();
            ((ISupportInitialize)(this._binding)).BeginInit();
            ((ISupportInitialize)(this._gridView)).BeginInit();
            ((ISupportInitialize)(this._barManager)).BeginInit();
            ((ISupportInitialize)(this._repositoryItemDateSince)).BeginInit();
            ((ISupportInitialize)(this._repositoryItemDateSince.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this._repositoryItemDateUntil)).BeginInit();
            ((ISupportInitialize)(this._repositoryItemDateUntil.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this._repositoryItemImportance)).BeginInit();
            ((ISupportInitialize)(this._repositoryItemProgram)).BeginInit();
            ((ISupportInitialize)(this._barAndDockingController)).BeginInit();
            ((ISupportInitialize)(this._repositoryItemTextEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.DataSource = this._binding;
            this._grid.Dock = DockStyle.Fill;
            this._grid.Location = new Point(0, 51);
            this._grid.MainView = this._gridView;
            this._grid.Name = ResourceStrings.GetString(2007281147);
            this._grid.Size = new Size(942, 275);
            this._grid.TabIndex = 0;
            this._grid.ViewCollection.AddRange(new BaseView[] {
                this._gridView});
            // 
            // _binding
            // 
            this._binding.DataSource = typeof(ProgramEvent);
            // 
            // _gridView
            // 
            this._gridView.Columns.AddRange(new GridColumn[] {
                this._columnTitle,
                this._columnImportance,
                this._columnDate,
                this._columnProgram,
                this._columnDetails,
                this._columnNotes});
            this._gridView.FocusRectStyle = DrawFocusRectStyle.None;
            this._gridView.GridControl = this._grid;
            this._gridView.Name = ResourceStrings.GetString(2007281108);
            this._gridView.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            this._gridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsBehavior.ReadOnly = true;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowGroup = false;
            this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._gridView.OptionsView.ShowDetailButtons = false;
            this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            // 
            // _columnTitle
            // 
            this._columnTitle.Caption = ResourceStrings.GetString(2007282117);
            this._columnTitle.FieldName = ResourceStrings.GetString(2007280685);
            this._columnTitle.Name = ResourceStrings.GetString(2007280698);
            this._columnTitle.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._columnTitle.Visible = true;
            this._columnTitle.VisibleIndex = 0;
            // 
            // _columnImportance
            // 
            this._columnImportance.Caption = ResourceStrings.GetString(2007281996);
            this._columnImportance.FieldName = ResourceStrings.GetString(2007281996);
            this._columnImportance.Name = ResourceStrings.GetString(2007280668);
            this._columnImportance.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this._columnImportance.Visible = true;
            this._columnImportance.VisibleIndex = 1;
            // 
            // _columnDate
            // 
            this._columnDate.Caption = ResourceStrings.GetString(2007282106);
            this._columnDate.DisplayFormat.FormatString = ResourceStrings.GetString(2007281746);
            this._columnDate.FieldName = ResourceStrings.GetString(2007280744);
            this._columnDate.Name = ResourceStrings.GetString(2007280764);
            this._columnDate.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this._columnDate.Visible = true;
            this._columnDate.VisibleIndex = 2;
            // 
            // _columnProgram
            // 
            this._columnProgram.Caption = ResourceStrings.GetString(2007270306);
            this._columnProgram.FieldName = ResourceStrings.GetString(2007280717);
            this._columnProgram.Name = ResourceStrings.GetString(2007280723);
            this._columnProgram.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            this._columnProgram.Visible = true;
            this._columnProgram.VisibleIndex = 3;
            // 
            // _columnDetails
            // 
            this._columnDetails.Caption = ResourceStrings.GetString(2007281704);
            this._columnDetails.FieldName = ResourceStrings.GetString(2007281704);
            this._columnDetails.Name = ResourceStrings.GetString(2007280809);
            this._columnDetails.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._columnDetails.Visible = true;
            this._columnDetails.VisibleIndex = 4;
            // 
            // _columnNotes
            // 
            this._columnNotes.Caption = ResourceStrings.GetString(2007281685);
            this._columnNotes.FieldName = ResourceStrings.GetString(2007281685);
            this._columnNotes.Name = ResourceStrings.GetString(2007280772);
            this._columnNotes.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this._columnNotes.Visible = true;
            this._columnNotes.VisibleIndex = 5;
            // 
            // _barManager
            // 
            this._barManager.Bars.AddRange(new Bar[] {
                this._barMain,
                this._barStatus,
                this._barFilter});
            this._barManager.Controller = this._barAndDockingController;
            this._barManager.DockControls.Add(this._barDockControlTop);
            this._barManager.DockControls.Add(this._barDockControlBottom);
            this._barManager.DockControls.Add(this._barDockControlLeft);
            this._barManager.DockControls.Add(this._barDockControlRight);
            this._barManager.Form = this;
            this._barManager.Items.AddRange(new BarItem[] {
                this._itemAdd,
                this._itemEdit,
                this._itemDelete,
                this._itemFilterDateSince,
                this._itemFilterDateUntil,
                this._itemFilterImportance,
                this._itemFilterProgram,
                this._itemState,
                this._itemLabelDateSince,
                this._itemLabelDateUntil,
                this._itemLabelImportance,
                this._itemLabelProgram,
                this._itemApplyFilters});
            this._barManager.MainMenu = this._barMain;
            this._barManager.MaxItemId = 14;
            this._barManager.RepositoryItems.AddRange(new RepositoryItem[] {
                this._repositoryItemDateSince,
                this._repositoryItemTextEdit,
                this._repositoryItemDateUntil,
                this._repositoryItemImportance,
                this._repositoryItemProgram});
            this._barManager.StatusBar = this._barStatus;
            // 
            // _barMain
            // 
            this._barMain.BarName = ResourceStrings.GetString(2007280791);
            this._barMain.DockCol = 0;
            this._barMain.DockRow = 1;
            this._barMain.DockStyle = BarDockStyle.Top;
            this._barMain.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this._itemAdd),
                new LinkPersistInfo(this._itemEdit),
                new LinkPersistInfo(this._itemDelete)});
            this._barMain.OptionsBar.AllowQuickCustomization = false;
            this._barMain.OptionsBar.MultiLine = true;
            this._barMain.OptionsBar.UseWholeRow = true;
            this._barMain.Text = ResourceStrings.GetString(2007280791);
            // 
            // _itemAdd
            // 
            this._itemAdd.Caption = ResourceStrings.GetString(2007280869);
            this._itemAdd.Glyph = (Image)resources.GetObject(ResourceStrings.GetString(2007280872));
            this._itemAdd.Id = 0;
            this._itemAdd.Name = ResourceStrings.GetString(2007280838);
            this._itemAdd.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this._itemAdd.ItemClick += new ItemClickEventHandler(this.HandleAdd);
            // 
            // _itemEdit
            // 
            this._itemEdit.Caption = ResourceStrings.GetString(2007280854);
            this._itemEdit.Glyph = (Image)resources.GetObject(ResourceStrings.GetString(2007280859));
            this._itemEdit.Id = 1;
            this._itemEdit.Name = ResourceStrings.GetString(2007281463);
            this._itemEdit.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this._itemEdit.ItemClick += new ItemClickEventHandler(this.HandleEdit);
            // 
            // _itemDelete
            // 
            this._itemDelete.Caption = ResourceStrings.GetString(2007284622);
            this._itemDelete.Glyph = (Image)resources.GetObject(ResourceStrings.GetString(2007281413));
            this._itemDelete.Id = 2;
            this._itemDelete.Name = ResourceStrings.GetString(2007281427);
            this._itemDelete.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            this._itemDelete.ItemClick += new ItemClickEventHandler(this.HandleDelete);
            // 
            // _barStatus
            // 
            this._barStatus.BarName = ResourceStrings.GetString(2007281507);
            this._barStatus.CanDockStyle = BarCanDockStyle.Bottom;
            this._barStatus.DockCol = 0;
            this._barStatus.DockRow = 0;
            this._barStatus.DockStyle = BarDockStyle.Bottom;
            this._barStatus.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this._itemState)});
            this._barStatus.OptionsBar.AllowQuickCustomization = false;
            this._barStatus.OptionsBar.DrawDragBorder = false;
            this._barStatus.OptionsBar.UseWholeRow = true;
            this._barStatus.Text = ResourceStrings.GetString(2007281507);
            // 
            // _itemState
            // 
            this._itemState.Border = BorderStyles.NoBorder;
            this._itemState.Caption = ResourceStrings.GetString(2007281526);
            this._itemState.Id = 8;
            this._itemState.Name = ResourceStrings.GetString(2007278622);
            this._itemState.TextAlignment = StringAlignment.Near;
            // 
            // _barFilter
            // 
            this._barFilter.BarName = ResourceStrings.GetString(2007281477);
            this._barFilter.DockCol = 0;
            this._barFilter.DockRow = 0;
            this._barFilter.DockStyle = BarDockStyle.Top;
            this._barFilter.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(this._itemLabelDateSince),
                new LinkPersistInfo(BarLinkUserDefines.Width, this._itemFilterDateSince, string.Empty, false, true, true, 140),
                new LinkPersistInfo(this._itemLabelDateUntil),
                new LinkPersistInfo(BarLinkUserDefines.Width, this._itemFilterDateUntil, string.Empty, false, true, true, 140),
                new LinkPersistInfo(this._itemLabelImportance),
                new LinkPersistInfo(BarLinkUserDefines.Width, this._itemFilterImportance, string.Empty, false, true, true, 140),
                new LinkPersistInfo(this._itemLabelProgram),
                new LinkPersistInfo(BarLinkUserDefines.Width, this._itemFilterProgram, string.Empty, false, true, true, 140),
                new LinkPersistInfo(this._itemApplyFilters)});
            this._barFilter.OptionsBar.AllowQuickCustomization = false;
            this._barFilter.OptionsBar.UseWholeRow = true;
            this._barFilter.Text = ResourceStrings.GetString(2007281493);
            // 
            // _itemLabelDateSince
            // 
            this._itemLabelDateSince.Border = BorderStyles.NoBorder;
            this._itemLabelDateSince.Caption = ResourceStrings.GetString(2007281499);
            this._itemLabelDateSince.Id = 9;
            this._itemLabelDateSince.Name = ResourceStrings.GetString(2007281586);
            this._itemLabelDateSince.TextAlignment = StringAlignment.Near;
            // 
            // _itemFilterDateSince
            // 
            this._itemFilterDateSince.Caption = ResourceStrings.GetString(2007281545);
            this._itemFilterDateSince.Edit = this._repositoryItemDateSince;
            this._itemFilterDateSince.Id = 3;
            this._itemFilterDateSince.Name = ResourceStrings.GetString(2007281560);
            // 
            // _repositoryItemDateSince
            // 
            this._repositoryItemDateSince.AllowNullInput = DefaultBoolean.True;
            this._repositoryItemDateSince.AutoHeight = false;
            this._repositoryItemDateSince.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this._repositoryItemDateSince.Name = ResourceStrings.GetString(2007281653);
            this._repositoryItemDateSince.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            // 
            // _itemLabelDateUntil
            // 
            this._itemLabelDateUntil.Border = BorderStyles.NoBorder;
            this._itemLabelDateUntil.Caption = ResourceStrings.GetString(2007281611);
            this._itemLabelDateUntil.Id = 10;
            this._itemLabelDateUntil.Name = ResourceStrings.GetString(2007281618);
            this._itemLabelDateUntil.TextAlignment = StringAlignment.Near;
            this._itemLabelDateUntil.Visibility = BarItemVisibility.Never;
            // 
            // _itemFilterDateUntil
            // 
            this._itemFilterDateUntil.Caption = ResourceStrings.GetString(2007281193);
            this._itemFilterDateUntil.Edit = this._repositoryItemDateUntil;
            this._itemFilterDateUntil.Id = 5;
            this._itemFilterDateUntil.Name = ResourceStrings.GetString(2007281214);
            this._itemFilterDateUntil.Visibility = BarItemVisibility.Never;
            // 
            // _repositoryItemDateUntil
            // 
            this._repositoryItemDateUntil.AutoHeight = false;
            this._repositoryItemDateUntil.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this._repositoryItemDateUntil.Name = ResourceStrings.GetString(2007281161);
            this._repositoryItemDateUntil.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            // 
            // _itemLabelImportance
            // 
            this._itemLabelImportance.Border = BorderStyles.NoBorder;
            this._itemLabelImportance.Caption = ResourceStrings.GetString(2007281263);
            this._itemLabelImportance.Id = 11;
            this._itemLabelImportance.Name = ResourceStrings.GetString(2007281273);
            this._itemLabelImportance.TextAlignment = StringAlignment.Near;
            // 
            // _itemFilterImportance
            // 
            this._itemFilterImportance.Caption = ResourceStrings.GetString(2007281996);
            this._itemFilterImportance.Edit = this._repositoryItemImportance;
            this._itemFilterImportance.Id = 6;
            this._itemFilterImportance.Name = ResourceStrings.GetString(2007281691);
            // 
            // _repositoryItemImportance
            // 
            this._repositoryItemImportance.AllowNullInput = DefaultBoolean.False;
            this._repositoryItemImportance.AutoHeight = false;
            this._repositoryItemImportance.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this._repositoryItemImportance.Name = ResourceStrings.GetString(2007281236);
            this._repositoryItemImportance.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // _itemLabelProgram
            // 
            this._itemLabelProgram.Border = BorderStyles.NoBorder;
            this._itemLabelProgram.Caption = ResourceStrings.GetString(2007272621);
            this._itemLabelProgram.Id = 12;
            this._itemLabelProgram.Name = ResourceStrings.GetString(2007281333);
            this._itemLabelProgram.TextAlignment = StringAlignment.Near;
            // 
            // _itemFilterProgram
            // 
            this._itemFilterProgram.Caption = ResourceStrings.GetString(2007280717);
            this._itemFilterProgram.Edit = this._repositoryItemProgram;
            this._itemFilterProgram.Id = 7;
            this._itemFilterProgram.Name = ResourceStrings.GetString(2007281783);
            // 
            // _repositoryItemProgram
            // 
            this._repositoryItemProgram.AllowNullInput = DefaultBoolean.False;
            this._repositoryItemProgram.AutoHeight = false;
            this._repositoryItemProgram.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this._repositoryItemProgram.Name = ResourceStrings.GetString(2007281280);
            this._repositoryItemProgram.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // _itemApplyFilters
            // 
            this._itemApplyFilters.Caption = ResourceStrings.GetString(2007281379);
            this._itemApplyFilters.Id = 13;
            this._itemApplyFilters.Name = ResourceStrings.GetString(2007281404);
            this._itemApplyFilters.ItemClick += new ItemClickEventHandler(this.HandleFilterChanged);
            // 
            // _barAndDockingController
            // 
            this._barAndDockingController.PropertiesBar.AllowLinkLighting = false;
            // 
            // _barDockControlTop
            // 
            this._barDockControlTop.Dock = DockStyle.Top;
            this._barDockControlTop.Location = new Point(0, 0);
            this._barDockControlTop.Size = new Size(942, 51);
            // 
            // _barDockControlBottom
            // 
            this._barDockControlBottom.Dock = DockStyle.Bottom;
            this._barDockControlBottom.Location = new Point(0, 326);
            this._barDockControlBottom.Size = new Size(942, 24);
            // 
            // _barDockControlLeft
            // 
            this._barDockControlLeft.Dock = DockStyle.Left;
            this._barDockControlLeft.Location = new Point(0, 51);
            this._barDockControlLeft.Size = new Size(0, 275);
            // 
            // _barDockControlRight
            // 
            this._barDockControlRight.Dock = DockStyle.Right;
            this._barDockControlRight.Location = new Point(942, 51);
            this._barDockControlRight.Size = new Size(0, 275);
            // 
            // _repositoryItemTextEdit
            // 
            this._repositoryItemTextEdit.AutoHeight = false;
            this._repositoryItemTextEdit.Name = ResourceStrings.GetString(2007281355);
            // 
            // _helpProvider
            // 
            this._helpProvider.HelpNamespace = Properties.Settings.Default.DocumentationFile;
            // 
            // ManageProgramEventsForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(942, 350);
            this.Controls.Add(this._grid);
            this.Controls.Add(this._barDockControlLeft);
            this.Controls.Add(this._barDockControlRight);
            this.Controls.Add(this._barDockControlBottom);
            this.Controls.Add(this._barDockControlTop);
            this._helpProvider.SetHelpKeyword(this, ResourceStrings.GetString(2007282470));
            this._helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.Icon = (System.Drawing.Icon)resources.GetObject(ResourceStrings.GetString(2007276314));
            this.Name = ResourceStrings.GetString(2007290153);
            this._helpProvider.SetShowHelp(this, true);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(2007290127);
            this.FormClosing += new FormClosingEventHandler(this.HandleFormClosing);
            this.Shown += new EventHandler(this.HandleShown);
            ((ISupportInitialize)(this._grid)).EndInit();
            ((ISupportInitialize)(this._binding)).EndInit();
            ((ISupportInitialize)(this._gridView)).EndInit();
            ((ISupportInitialize)(this._barManager)).EndInit();
            ((ISupportInitialize)(this._repositoryItemDateSince.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this._repositoryItemDateSince)).EndInit();
            ((ISupportInitialize)(this._repositoryItemDateUntil.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this._repositoryItemDateUntil)).EndInit();
            ((ISupportInitialize)(this._repositoryItemImportance)).EndInit();
            ((ISupportInitialize)(this._repositoryItemProgram)).EndInit();
            ((ISupportInitialize)(this._barAndDockingController)).EndInit();
            ((ISupportInitialize)(this._repositoryItemTextEdit)).EndInit();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Gets or sets the date to filter ProgramEvents " Since".
        /// </summary>
        /// <value>The filter date since.</value>
        private DateTime? FilterDateSince
        {
            get { return _FilterDateSince; }
            set { _FilterDateSince = value; }
        }
        
        /// <summary>
        /// Gets or sets the date to filter ProgramEvents " Until".
        /// </summary>
        /// <value>The filter date until.</value>
        private DateTime? FilterDateUntil
        {
            get { return _FilterDateUntil; }
            set { _FilterDateUntil = value; }
        }
        
        /// <summary>
        /// Gets or sets the importance to filter the ProgramEvents.
        /// </summary>
        /// <value>The filter importance.</value>
        private Importance? FilterImportance
        {
            get { return _FilterImportance; }
            set { _FilterImportance = value; }
        }
        
        /// <summary>
        /// Gets or sets the program to filter the ProgramEvents.
        /// </summary>
        /// <value>The filter program.</value>
        private MediaProgram FilterProgram
        {
            get { return _FilterProgram; }
            set { _FilterProgram = value; }
        }

        private void HandleShown(object sender, EventArgs e)
        {
            // Shown and FormClosing each report a usage entry made of a resource string and this
            // form's type name.
            NorlaTiaHelper.LogUsageAsync(ResourceStrings.GetString(2007273648), GetType().ToString());
        }

        private void HandleFormClosing(object sender, FormClosingEventArgs e)
        {
            NorlaTiaHelper.LogUsageAsync(ResourceStrings.GetString(2007273601), GetType().ToString());
        }
        
        private void HandleGridDoubleClick(object sender, EventArgs e)
        {
            // Same path as the edit button; EditItem returns without doing anything when no row is
            // selected.
            EditItem();
        }
        
        private void HandleGridSelectionChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // This is the only caller of SetItemsState, so the edit and delete buttons follow the
            // selection only after the focused row changes.
            SetItemsState();
        }
        
        private void InitEvents()
        {
            _gridView.DoubleClick += new EventHandler(HandleGridDoubleClick);
            _gridView.FocusedRowChanged += HandleGridSelectionChanged;
        }
        
        private void DetachEvents()
        {
            _gridView.DoubleClick -= new EventHandler(HandleGridDoubleClick);
            _gridView.FocusedRowChanged -= HandleGridSelectionChanged;
        }
        private void SetItemsState()
        {
            // Edit and delete are enabled exactly when a ProgramEvent row is selected.
            if (this.GetSelectedItem() == null)
            {
                _itemEdit.Enabled = false;
                _itemDelete.Enabled = false;
            }
            else
            {
                _itemEdit.Enabled = true;
                _itemDelete.Enabled = true;
            }
        }
        
        private void InitRepositoryItems()
        {
            InitImportanceRepositoryData();
            InitProgramRepositoryData();
        }
        
        private void InitImportanceRepositoryData()
        {
            _repositoryItemImportance.BeginUpdate();
            _repositoryItemImportance.Items.Clear();
            // The first entry is a display string, not an Importance. UpdateFilterData's "as
            // Importance?" turns it into null, which MeetsImportanceFilter treats as no filter.
            // Example: picking "All" gives null and every event passes; picking Important keeps
            // only events whose Importance is Important.
            _repositoryItemImportance.Items.Add(Strings.ManageProgramEventsForm_InitImportanceRepositoryData_All);
            _repositoryItemImportance.Items.Add(Importance.VeryImportant);
            _repositoryItemImportance.Items.Add(Importance.Important);
            _repositoryItemImportance.Items.Add(Importance.NotImportant);
            _repositoryItemImportance.Items.Add(Importance.NotToReport);
            _repositoryItemImportance.EndUpdate();
        }
        
        private void InitProgramRepositoryData()
        {
            // Programs are read once, at construction, so ones stored later appear only in a new
            // form. The same "All" string goes first and becomes a null FilterProgram through "as
            // MediaProgram".
            IList<MediaProgram> programs = DomainObject<MediaProgram>.GetAll();
            
            _repositoryItemProgram.BeginUpdate();
            _repositoryItemProgram.Items.Clear();
            _repositoryItemProgram.Items.Add(Strings.ManageProgramEventsForm_InitImportanceRepositoryData_All);
            
            foreach (MediaProgram program in programs)
            {
                _repositoryItemProgram.Items.Add(program);
            }
            
            _repositoryItemProgram.EndUpdate();
        }
        
        private void InitFilterItemData()
        {
            // Both date editors start empty, so the since filter is off at first.
            _itemFilterDateSince.EditValue = null;
            _itemFilterDateUntil.EditValue = null;
            
            InitFilterImportanceData();
            InitFilterProgramData();
            
            // Copies the freshly set editor values, so the constructor's first ApplyFilters sees
            // null for importance and program and loads everything.
            UpdateFilterData();
        }
        
        private void UpdateFilterData()
        {
            this.FilterDateSince = _itemFilterDateSince.EditValue as DateTime?;
            this.FilterDateUntil = _itemFilterDateUntil.EditValue as DateTime?;
            // "as" yields null both for the "All" string and for an empty EditValue.
            this.FilterImportance = _itemFilterImportance.EditValue as Importance?;
            this.FilterProgram = _itemFilterProgram.EditValue as MediaProgram;
        }
        
        private void HandleFilterChanged(object sender, ItemClickEventArgs e)
        {
            UpdateFilterData();
            ApplyFilters();
        }
        
        private void HandleAdd(object sender, ItemClickEventArgs e)
        {
            AddItem();
        }
        
        private void AddItem()
        {
            using (AddEditProgramEventForm form = new AddEditProgramEventForm())
            {
                // A new event defaults to Important and begins at the current time before the
                // dialog opens.
                ProgramEvent item = new ProgramEvent();
                item.Importance = Importance.Important;
                item.Begin = DateTime.Now;
                
                form.ProgramEvent = item;
                
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // Save and flush run together inside the wrapper, so a flush error is caught
                    // and reported rather than escaping. The reload afterwards shows the new event
                    // only if it passes the current filters.
                    ExecuteLogicalActionThenRefreshData(
                        () =>
                        {
                            DomainObject<ProgramEvent>.Save(form.ProgramEvent);
                            NHibernateSessionManager.Instance.Flush();
                        },
                        Strings.ManageProgramEventsForm_EditItem_Saving_event,
                        Strings.ManageProgramEventsForm_EditItem_Event_saved_successfully,
                        ResourceStrings.GetString(2007290259));
                    ApplyFilters();
                }
            }
        }
        
        private void HandleEdit(object sender, ItemClickEventArgs e)
        {
            EditItem();
        }
        
        private void EditItem()
        {
            var itemToEdit = this.GetSelectedItem() as ProgramEvent;
            
            if (itemToEdit == null)
            {
                return;
            }
            
            using (AddEditProgramEventForm form = new AddEditProgramEventForm())
            {
                form.ProgramEvent = itemToEdit;
                
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // The dialog edits the row object itself; saving and flushing go through the
                    // wrapper so failures are reported, then the list is reloaded.
                    ExecuteLogicalActionThenRefreshData(
                        () =>
                        {
                            DomainObject<ProgramEvent>.Save(form.ProgramEvent);
                            NHibernateSessionManager.Instance.Flush();
                        },
                        Strings.ManageProgramEventsForm_EditItem_Saving_event,
                        Strings.ManageProgramEventsForm_EditItem_Event_saved_successfully,
                        ResourceStrings.GetString(2007290259));
                    ApplyFilters();
                }
            }
        }
        
        private void HandleDelete(object sender, ItemClickEventArgs e)
        {
            DeleteItem();
        }
        
        private void DeleteItem()
        {
            ProgramEvent item = this.GetSelectedItem();
            
            if (item == null)
            {
                return;
            }
            
            // Deletion needs an explicit Yes; the first button is the default.
            if (XtraMessageBox.Show(Strings.ManageProgramEventsForm_DeleteItem_confirm_message, Strings.ManageProgramEventsForm_DeleteItem_confirm_title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }
            
            // On failure the negative message is shown and logged, and the reload below still
            // runs.
            ExecuteLogicalActionThenRefreshData(
                () =>
                {
                    DomainObject<ProgramEvent>.Delete(item);
                    NHibernateSessionManager.Instance.Flush();
                },
                Strings.ManageProgramEventsForm_DeleteItem_Deleting_event,
                Strings.ManageProgramEventsForm_DeleteItem_Event_deleted_successfully,
                Strings.ManageProgramEventsForm_DeleteItem_Event_not_deleted);
            ApplyFilters();
        }

        private ProgramEvent GetSelectedItem()
        {
            int[] selectedRows = _gridView.GetSelectedRows();
            
            // GetUpperBound(0) is -1 for an empty array, meaning no row is selected; otherwise
            // only the first selected row is used.
            if (selectedRows == null || selectedRows.GetUpperBound(0) == -1)
            {
                return null;
            }
            
            return _gridView.GetRow(selectedRows[0]) as ProgramEvent;
        }
        
        private bool MeetsDateFilterSince(ProgramEvent item)
        {
            DateTime? filterSince = FilterDateSince;
            
            if (filterSince == null)
            {
                return true;
            }
            
            if (item.Begin == null)
            {
                return true;
            }
            
            // Both sides are cut to midnight with .Date, so time of day is ignored: an event
            // beginning at 09:00 passes a filter set to 17:00 on that same day. Events without a
            // Begin value always pass.
            return item.Begin.Value.Date >= FilterDateSince.Value.Date;
        }
        
        private bool MeetsImportanceFilter(ProgramEvent item)
        {
            Importance? filterValue = FilterImportance;
            
            if (filterValue == null)
            {
                return true;
            }
            
            // Only an exact Importance match passes once a filter value is set.
            return item.Importance == FilterImportance.Value;
        }
        
        private bool MeetsProgramFilter(ProgramEvent item)
        {
            if (FilterProgram == null)
            {
                return true;
            }
            
            MediaProgram program = item.Program;
            
            // Compared with the == operator against the chosen MediaProgram.
            return program == FilterProgram;
        }
        
        private void ExecuteLogicalActionThenRefreshData(Action logicalAction, string actionNowMessage, string actionSuccessMessage, string actionNegativeMessage)
        {
            // A null action returns before the cursor or status is touched.
            if (logicalAction == null)
            {
                return;
            }
            
            try
            {
                Cursor = Cursors.WaitCursor;
                
                if (!String.IsNullOrEmpty(actionNowMessage))
                {
                    SetStatus(actionNowMessage);
                }
                
                // Runs synchronously on the UI thread, so the wait cursor and "now" status stay
                // visible for its whole duration.
                logicalAction();
                
                if (!String.IsNullOrEmpty(actionSuccessMessage))
                {
                    SetStatus(actionSuccessMessage);
                }
            }
            catch (Exception exception)
            {
                // With an empty negative message the exception is dropped with no status, log
                // entry or dialog.
                if (!String.IsNullOrEmpty(actionNegativeMessage))
                {
                    SetStatus(actionNegativeMessage);
                    _log.Error(actionNegativeMessage, exception);
                    XtraMessageBox.Show(actionNegativeMessage, Strings.ManageProgramEventsForm_ExecuteLogicalActionThenRefreshData_Error, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
            finally
            {
                // The cursor is restored in finally, after both success and failure.
                this.Cursor = Cursors.Default;
            }
        }
        
        private void SetStatus(string message)
        {
            _itemState.Caption = message;
            // Refresh repaints the caption at once; without it the status could stay unpainted
            // while the synchronous action blocks the message loop.
            _itemState.Refresh();
        }
        
        private void InitFilterProgramData()
        {
            // Guards against an empty list, whereas the importance version below indexes Items[0]
            // directly because InitImportanceRepositoryData always adds five entries.
            if (_repositoryItemProgram.Items.Count != 0)
            {
                SetFilterProgramValue(_repositoryItemProgram.Items[0]);
            }
        }
        
        private void InitFilterImportanceData()
        {
            SetFilterImportanceValue(_repositoryItemImportance.Items[0]);
        }
        
        private void SetFilterProgramValue(object value)
        {
            _itemFilterProgram.EditValue = value;
        }
        
        private void SetFilterImportanceValue(object value)
        {
            _itemFilterImportance.EditValue = value;
        }
        
        private void ApplyFilters()
        {
            // If loading throws, the wrapper reports it and the binding keeps the rows it already
            // had, because LoadFilteredData replaces the source only after the list is built.
            ExecuteLogicalActionThenRefreshData(
                LoadFilteredData,
                ResourceStrings.GetString(2007290139),
                ResourceStrings.GetString(2007290278),
                ResourceStrings.GetString(2007290232));
        }
        
        private void LoadFilteredData()
        {
            // All events are fetched and filtered in memory. The Where chain is lazy, so the
            // predicates run at ToList below, still inside the wrapper's try.
            IList<ProgramEvent> all = DomainObject<ProgramEvent>.GetAll();
            
            IEnumerable<ProgramEvent> dataSinceFilterApplied = all.Where(MeetsDateFilterSince);
            IEnumerable<ProgramEvent> dataImportanceFilterApplied = dataSinceFilterApplied.Where(MeetsImportanceFilter);
            IEnumerable<ProgramEvent> dataProgramFilterApplied = dataImportanceFilterApplied.Where(MeetsProgramFilter);
            
            // The grid receives a new list snapshot on each load; later changes to stored events
            // appear only after the next ApplyFilters.
            _binding.SuspendBinding();
            _binding.Clear();
            _binding.DataSource = dataProgramFilterApplied.ToList();
            _binding.ResumeBinding();
        }
    }
}
