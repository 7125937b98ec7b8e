/*
 * Runs a five-page wizard that imports delimited playlist files: the user picks a program and
 * files, previews the first file's opening lines, maps its columns to program, title, artist and
 * content type, and then a background worker parses and stores every selected file. The preview's
 * DataTable, held by bindingSourcePlaylist, is the link between pages: its column captions fill
 * the mapping combos, and those combos' selected indices become the column indices passed to the
 * parser. Page events drive the order: the file page's commit builds the preview, the preview
 * page's commit fills the mapping combos, and the mapping page's commit starts the worker.
 * Progress rows in gridControlProgressTask are keyed by file path, which the worker records in
 * currentFile so ProgressChanged can update the right row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Managers;
using BriveZo.Business.Parsing;
using BriveZo.Core.Win.Logging;
using BriveZo.Reporter.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraWizard;
using ObreTix.Controls.Win.DX;

namespace BriveZo.Reporter.Presentation
{
    /// <summary>
    /// Wizard dialog; it holds no import logic of its own and hands parsing and persistence to
    /// ParsingManager on the worker thread.
    /// </summary>
    public sealed class ImportPlaylistForm : XtraForm
    {
        /// <summary>
        /// Path of the file the worker is processing; it is written by DoWork and read by
        /// ProgressChanged as the progress row key.
        /// </summary>
        string currentFile;

        /// <summary>
        /// Fills the program, encoding and content-type combos from the profile and fixed lists.
        /// The program combo is left unselected when the profile has no programs, so the worker
        /// then sees a null program.
        /// </summary>
        public ImportPlaylistForm(Profile profile)
        {
            InitializeComponent();

            foreach (MediaProgram item in profile.MediaPrograms)
            {
                this.comboBoxEditExtendedProgram.Properties.Items.Add(item);
            }

            if (this.comboBoxEditExtendedProgram.Properties.Items.Count > 0)
            {
                this.comboBoxEditExtendedProgram.SelectedIndex = 0;
            }

            // Encodings are stored by WebName and resolved back with Encoding.GetEncoding when the
            // preview is read, so each entry must be a name that GetEncoding accepts; index 0
            // makes UTF-8 the default.
            this.comboBoxEditDisplayEncoding.Properties.Items.Add(Encoding.UTF8.WebName);
            this.comboBoxEditDisplayEncoding.Properties.Items.Add(Encoding.UTF7.WebName);
            this.comboBoxEditDisplayEncoding.Properties.Items.Add(Encoding.UTF32.WebName);
            this.comboBoxEditDisplayEncoding.Properties.Items.Add(Encoding.Unicode.WebName);
            this.comboBoxEditDisplayEncoding.Properties.Items.Add(Encoding.ASCII.WebName);
            this.comboBoxEditDisplayEncoding.Properties.Items.Add(Encoding.BigEndianUnicode.WebName);

            this.comboBoxEditDisplayEncoding.SelectedIndex = 0;

            foreach (string item in Enum.GetNames(typeof(MediaType)))
            {
                this.comboBoxEditContentTypeCriteria.Properties.Items.Add(item);
            }

            // The inserted entry sits at index 0, ahead of the MediaType names; index 0 is the
            // case where the type is read from a file column, and every other index names a fixed
            // MediaType.
            this.comboBoxEditContentTypeCriteria.Properties.Items.Insert(0, "Programmati¢nsben");

            this.comboBoxEditContentTypeCriteria.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the preview grid from at most the first 10 lines of the first selected file.
        /// Any failure, such as an unknown encoding, an empty file or rows wider than the first, is
        /// shown as a message and leaves DataSource null, which blocks the preview page from moving
        /// forward.
        /// </summary>
        void ShowPlaylistTable()
        {
            try
            {
                string importFile = this.fileSelectorControl.Files[0];

                IList<string> fileLines = new List<string>();

                using (StreamReader sr = new StreamReader(importFile, Encoding.GetEncoding(this.comboBoxEditDisplayEncoding.SelectedItem.ToString())))
                {
                    // Peek returning -1 stops early at end of file, so a 3-line file yields 3 rows
                    // instead of 10.
                    for (int i = 0; i < 10 && sr.Peek() != -1; i++)
                    {
                        fileLines.Add(sr.ReadLine());
                    }
                }

                IList<string[]> fileRows = new List<string[]>();

                foreach (string fileLine in fileLines)
                {
                    fileRows.Add(fileLine.Split(GetSeparator()));
                }

                DataTable fileTable = GetGridViewDataSource(fileRows, this.checkEditUseFirstRawHeaders.Checked);

                // Clearing the columns first lets the grid generate columns from the new table;
                // otherwise columns from an earlier separator or header choice would remain.
                this.gridViewPlaylist.Columns.Clear();

                this.bindingSourcePlaylist.DataSource = fileTable;

            }
            catch (Exception ex)
            {
                this.bindingSourcePlaylist.DataSource = null;

                XtraMessageBox.Show("Nem tudom feldolgozni a fájlt, mert: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps the separator combo's text to a char. The tab entry is stored as the two characters
        /// backslash and t, so it is matched as text. The plain ";" entry does not contain
        /// backslash-semicolon and no other check matches it, so it is returned by the
        /// single-character rule. Any other single character is used as is, and longer unmatched
        /// text falls back to ';'.
        /// </summary>
        char GetSeparator()
        {
            string separatorText = this.comboBoxEditSeparator.SelectedItem.ToString();

            if (separatorText.Contains(@"\t"))
            {
                return '\t';
            }

            if (separatorText.Contains(@"\;"))
            {
                return ';';
            }

            if (separatorText.Contains(@","))
            {
                return ',';
            }

            if (separatorText.Contains(@"|"))
            {
                return '|';
            }

            if (separatorText.Contains(@":"))
            {
                return ':';
            }

            if (separatorText.Length == 1)
            {
                return separatorText[0];
            }

            return ';';
        }

        /// <summary>
        /// The first row fixes the column count. With usingHeader its fields become column names
        /// and it is skipped as data, so 10 preview lines give 9 rows; without it, columns are
        /// numbered from 0 and all 10 lines become rows. A later row with more fields than the
        /// first makes Rows.Add throw, and repeated header names make Columns.Add throw, both of
        /// which reach the catch in ShowPlaylistTable.
        /// </summary>
        DataTable GetGridViewDataSource(IList<string[]> importTable, bool usingHeader)
        {
            DataTable table = new DataTable("TlssImportTable");

            string[] row = importTable[0];

            for (int columnIdx = 0; columnIdx < row.Length; columnIdx++)
            {
                table.Columns.Add(new DataColumn(usingHeader == true ? row[columnIdx] : "Oszlop" + columnIdx.ToString(), typeof(string)));
            }

            for (int rowIdx = usingHeader == true ? 1 : 0; rowIdx < importTable.Count; rowIdx++)
            {
                table.Rows.Add(importTable[rowIdx]);
            }

            return table;
        }

        /// <summary>
        /// Leaving the file page builds the preview from the first selected file.
        /// </summary>
        void importPlaylistWizardPagesPage_PageCommit(object sender, EventArgs e)
        {
            ShowPlaylistTable();
        }

        /// <summary>
        /// Keeps the wizard on the file page until at least one file is chosen.
        /// </summary>
        void importPlaylistWizardPagesInitPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (this.fileSelectorControl.FileCount == 0)
            {
                XtraMessageBox.Show(ResourceStrings.GetString(2007277343));

                e.Valid = false;
            }
        }

        /// <summary>
        /// Only forward moves need a valid preview; going back is always allowed.
        /// </summary>
        void prepareImportWizardPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (e.Direction == Direction.Forward && this.bindingSourcePlaylist.DataSource == null)
            {
                e.Valid = false;
            }
        }

        /// <summary>
        /// Fills each mapping combo with the preview's column captions in column order, so a
        /// selected index equals the CSV column index. The combos are cleared first because this
        /// page can be committed more than once after going back.
        /// </summary>
        void prepareImportWizardPage_PageCommit(object sender, EventArgs e)
        {
            DataTable table = (DataTable)this.bindingSourcePlaylist.DataSource;

            this.comboBoxEditColumnProgram.Properties.Items.Clear();
            this.comboBoxEditColumnTitle.Properties.Items.Clear();
            this.comboBoxEditColumnArtists.Properties.Items.Clear();
            this.comboBoxEditColumnContentType.Properties.Items.Clear();

            foreach (DataColumn column in table.Columns)
            {
                this.comboBoxEditColumnProgram.Properties.Items.Add(column.Caption);
                this.comboBoxEditColumnTitle.Properties.Items.Add(column.Caption);
                this.comboBoxEditColumnArtists.Properties.Items.Add(column.Caption);
                this.comboBoxEditColumnContentType.Properties.Items.Add(column.Caption);
            }

            // Tries keywords in turn and stops at the first one that matches; for example, if the
            // first keyword finds a column, the other two are never tried for the program combo.
            if (!AutoSelectCombo(this.comboBoxEditColumnProgram, ResourceStrings.GetString(2007277567)) && !AutoSelectCombo(this.comboBoxEditColumnProgram, ResourceStrings.GetString(2007277504)))
            {
                AutoSelectCombo(this.comboBoxEditColumnProgram, ResourceStrings.GetString(2007277525));
            }

            AutoSelectCombo(this.comboBoxEditColumnTitle, ResourceStrings.GetString(2007277534));

            if (!AutoSelectCombo(this.comboBoxEditColumnArtists, ResourceStrings.GetString(2007277101)))
            {
                AutoSelectCombo(this.comboBoxEditColumnArtists, ResourceStrings.GetString(2007277105));
            }

            AutoSelectCombo(this.comboBoxEditColumnContentType, ResourceStrings.GetString(2007277114));
        }

        /// <summary>
        /// Settings changes redraw the preview only while its page is shown; otherwise the next
        /// commit of the file page rebuilds it anyway.
        /// </summary>
        void comboBoxEditDisplayEncoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.wizardControl.SelectedPage == this.prepareImportWizardPage)
            {
                ShowPlaylistTable();
            }
        }

        void comboBoxEditSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.wizardControl.SelectedPage == this.prepareImportWizardPage)
            {
                ShowPlaylistTable();
            }
        }

        void checkEditUseFirstRawHeaders_CheckedChanged(object sender, EventArgs e)
        {
            if (this.wizardControl.SelectedPage == this.prepareImportWizardPage)
            {
                ShowPlaylistTable();
            }
        }

        /// <summary>
        /// The content-type column is only needed, and only enabled, when index 0 is chosen; a
        /// fixed type makes it irrelevant.
        /// </summary>
        void comboBoxEditContentTypeCriteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxEditColumnContentType.Enabled = this.comboBoxEditContentTypeCriteria.SelectedIndex == 0;
        }

        /// <summary>
        /// Selects the first item whose text contains the keyword, ignoring case, and reports
        /// whether one was found; with captions "Id" and "Song title" and keyword "TITLE", the
        /// second item is selected and true is returned.
        /// </summary>
        bool AutoSelectCombo(ComboBoxEdit combo, string content)
        {
            foreach (object item in combo.Properties.Items)
            {
                if (item.ToString().ToLowerInvariant().Contains(content.ToLowerInvariant()))
                {
                    combo.SelectedItem = item;

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Each missing mapping sets its own error mark and invalidates the page, so all missing
        /// choices are flagged together rather than only the first.
        /// </summary>
        void importPlaylistWizardPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            if (this.comboBoxEditContentTypeCriteria.SelectedIndex == 0 && this.comboBoxEditColumnContentType.SelectedItem == null)
            {
                this.dxErrorProvider.SetError(this.comboBoxEditColumnContentType, ResourceStrings.GetString(2007277071));
                e.Valid = false;
            }

            if (this.comboBoxEditColumnTitle.SelectedItem == null)
            {
                this.dxErrorProvider.SetError(this.comboBoxEditColumnTitle, ResourceStrings.GetString(2007277177));
                e.Valid = false;
            }

            if (this.comboBoxEditColumnArtists.SelectedItem == null)
            {
                this.dxErrorProvider.SetError(this.comboBoxEditColumnArtists, ResourceStrings.GetString(2007277238));
                e.Valid = false;
            }

            if (this.comboBoxEditColumnProgram.SelectedItem == null)
            {
                this.dxErrorProvider.SetError(this.comboBoxEditColumnProgram, ResourceStrings.GetString(2007277283));
                e.Valid = false;
            }
        }

        /// <summary>
        /// The IsBusy check keeps a second commit from calling RunWorkerAsync while a run is still
        /// active, which BackgroundWorker would reject.
        /// </summary>
        void importPlaylistWizardPage_PageCommit(object sender, EventArgs e)
        {
            if (this.backgroundWorkerProcessFiles.IsBusy != true)
            {
                this.backgroundWorkerProcessFiles.RunWorkerAsync();
            }

        }

        /// <summary>
        /// Requests cancellation and then waits for the worker to stop, polling every 500 ms with
        /// DoEvents so its progress and completion events can still be processed on the UI thread.
        /// The same resource-keyed row is added before the wait and updated after it.
        /// </summary>
        void wizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            if (this.backgroundWorkerProcessFiles.IsBusy)
            {
                this.backgroundWorkerProcessFiles.CancelAsync();

                this.gridControlProgressTask.AddUpdateTask(ResourceStrings.GetString(2007269857), ResourceStrings.GetString(2007269872), 0, 0);

                while (this.backgroundWorkerProcessFiles.IsBusy)
                {
                    Application.DoEvents();
                    Thread.Sleep(500);
                }

                this.gridControlProgressTask.UpdateTask(ResourceStrings.GetString(2007269857), ResourceStrings.GetString(2007269427), 100, 3);

                Thread.Sleep(1000);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Finishing is refused while the worker still runs; the user must wait or cancel.
        /// </summary>
        void wizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            if (this.backgroundWorkerProcessFiles.IsBusy)
            {
                XtraMessageBox.Show(ResourceStrings.GetString(2007269699));

                e.Cancel = true;
            }
        }

        /// <summary>
        /// Progress rows are keyed by file path, so the current task id is simply the current file.
        /// </summary>
        string currentTaskId
        {
            get { return this.currentFile; }
        }

        void SetCurrentFileName(string value)
        {
            this.currentFile = value;
        }

        /// <summary>
        /// Runs on the worker thread and processes every selected file in order, building the
        /// parser settings from the mapping page once before the loop.
        /// </summary>
        void backgroundWorkerProcessFiles_DoWork(object sender, DoWorkEventArgs e)
        {
            CsvPlaylistParameters parameters = new CsvPlaylistParameters();

            parameters.Separator = GetSeparator();
            parameters.Artists = this.comboBoxEditColumnArtists.SelectedIndex;
            parameters.Title = this.comboBoxEditColumnTitle.SelectedIndex;
            // -1 for Type pairs with a non-null DefaultType when a fixed type is chosen; with
            // index 0 the type comes from the mapped column and DefaultType stays null.
            parameters.Type = this.comboBoxEditContentTypeCriteria.SelectedIndex != 0 ? -1 : this.comboBoxEditColumnContentType.SelectedIndex;

            if (this.comboBoxEditContentTypeCriteria.SelectedIndex != 0)
            {
                // The item text comes from Enum.GetNames in the constructor, so it parses back to
                // a MediaType name.
                parameters.DefaultType = (MediaType)Enum.Parse(typeof(MediaType), this.comboBoxEditContentTypeCriteria.SelectedItem.ToString(), true);
            }
            else
            {
                parameters.DefaultType = null;
            }

            MediaProgram extendedProgram = this.comboBoxEditExtendedProgram.SelectedItem as MediaProgram;

            bool hasErrors = false;

            ParsingManager parsingManager = new ParsingManager(this.backgroundWorkerProcessFiles, e, null);

            // Cancellation is checked before each file and inside each file's read loop, so at
            // most the current call to the parser finishes after a cancel.
            foreach (string file in this.fileSelectorControl.Files)
            {
                if (this.backgroundWorkerProcessFiles.CancellationPending)
                {
                    break;
                }

                try
                {
                    Thread.Sleep(1000);

                    // The file name is recorded before any progress is reported, so
                    // ProgressChanged updates this file's row.
                    SetCurrentFileName(file);

                    FileInfo fileInfo = new FileInfo(file);

                    this.gridControlProgressTask.AddUpdateTask(file, string.Format(ResourceStrings.GetString(2007277274), file), 0, 0);

                    long position = 0;

                    // Each call parses from the given byte position and returns the position to
                    // continue from; the loop ends once that reaches the file length, so each call
                    // must return a larger position.
                    while (position < fileInfo.Length)
                    {
                        if (this.backgroundWorkerProcessFiles.CancellationPending)
                        {
                            break;
                        }

                        position = parsingManager.ParsePlaylistAndPersistMedias(file, position, 1000000, parameters, extendedProgram, this.checkEditUseFirstRawHeaders.Checked, Properties.Settings.Default.BatchSize);
                    }

                    Thread.Sleep(500);

                    // Reached also after a cancel inside the loop, because breaking out raises no
                    // exception; the final argument is 2 here and 1 in the catch.
                    this.gridControlProgressTask.UpdateTask(file, null, 100, 2);
                }
                catch (Exception ex)
                {
                    // An exception marks only this file as failed and lets the remaining files
                    // continue; hasErrors then picks the summary row.
                    this.gridControlProgressTask.UpdateTask(file, string.Format(ResourceStrings.GetString(2007269681), ex.Message), 100, 1);

                    hasErrors = true;
                }
                finally
                {
                    Thread.Sleep(1000);
                }
            }

            // The summary always reports FileCount, even when a cancel stopped the run early.
            if (!hasErrors)
            {
                this.gridControlProgressTask.AddUpdateTask(ResourceStrings.GetString(2007269635), string.Format(ResourceStrings.GetString(2007269651), this.fileSelectorControl.FileCount.ToString()), 100, 2);
            }
            else
            {
                this.gridControlProgressTask.AddUpdateTask(ResourceStrings.GetString(2007269635), string.Format(ResourceStrings.GetString(2007269749), this.fileSelectorControl.FileCount.ToString()), 100, 3);
            }

            Thread.Sleep(2000);
        }

        /// <summary>
        /// Runs on the UI thread and routes each report to the current file's row by the exact
        /// runtime type of UserState; derived types match none of the branches, and an
        /// ApplicationEvent is shown only when its Counter is None.
        /// </summary>
        void backgroundWorkerProcessFiles_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState.GetType() == typeof(ParsingState))
            {
                // Ez egy CSV fájl állapot

                ParsingState state = e.UserState as ParsingState;

                this.gridControlProgressTask.UpdateTask(currentTaskId, state.Display, e.ProgressPercentage, 0);
            }
            else
            {
                if (e.UserState.GetType() == typeof(string))
                {
                    this.gridControlProgressTask.UpdateTask(currentTaskId, e.UserState.ToString(), e.ProgressPercentage, 0);
                }
                else
                {
                    if (e.UserState.GetType() == typeof(ApplicationEvent))
                    {
                        ApplicationEvent applicationEvent = e.UserState as ApplicationEvent;

                        if (applicationEvent.Counter == Counters.None)
                        {
                            this.gridControlProgressTask.UpdateTask(currentTaskId, applicationEvent.Message, e.ProgressPercentage, 0);
                        }
                    }
                }
            }
        }

        void backgroundWorkerProcessFiles_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ComponentDesigner Code

        /// <summary>
        /// Designer layout; besides placing controls it sets the wizard page order and wires every
        /// page, combo and worker event that drives the flow above.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportPlaylistForm));
            this.wizardControl = new DevExpress.XtraWizard.WizardControl();
            this.fileSelection = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.labelControlLongDuration = new DevExpress.XtraEditors.LabelControl();
            this.spinEditExtendedDurationLimitMinutes = new DevExpress.XtraEditors.SpinEdit();
            this.labelControlExtendedDurationLimitMinutes = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditExtendedProgram = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlExtendedProgram = new DevExpress.XtraEditors.LabelControl();
            this.labelControlExtendedProgramAttentionMessage = new DevExpress.XtraEditors.LabelControl();
            this.progressPage = new DevExpress.XtraWizard.CompletionWizardPage();
            this.gridControlProgressTask = new ObreTix.Controls.Win.DX.GridProgressControl();
            this.selectFilesPage = new DevExpress.XtraWizard.WizardPage();
            this.labelControlFileSelectionAttentionMessage = new DevExpress.XtraEditors.LabelControl();
            this.fileSelectorControl = new ObreTix.Controls.Win.DX.FileSelectorControl();
            this.prepareImportWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.comboBoxEditDisplayEncoding = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlDisplayEncoding = new DevExpress.XtraEditors.LabelControl();
            this.gridControlPlaylist = new DevExpress.XtraGrid.GridControl();
            this.bindingSourcePlaylist = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewPlaylist = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEditSeparator = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEditUseFirstRawHeaders = new DevExpress.XtraEditors.CheckEdit();
            this.labelControlSeparator = new DevExpress.XtraEditors.LabelControl();
            this.labelControlListAttentionMessage = new DevExpress.XtraEditors.LabelControl();
            this.prepareListWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.labelControlContentTypeCriteria = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditContentTypeCriteria = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlColumnContentType = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditColumnContentType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlColumnProgram = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditColumnProgram = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEditColumnArtists = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlColumnArtists = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEditColumnTitle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControlColumnTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlColumnsAttentionMessage = new DevExpress.XtraEditors.LabelControl();
            this.dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.backgroundWorkerProcessFiles = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.fileSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExtendedDurationLimitMinutes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExtendedProgram.Properties)).BeginInit();
            this.progressPage.SuspendLayout();
            this.selectFilesPage.SuspendLayout();
            this.prepareImportWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDisplayEncoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPlaylist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePlaylist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPlaylist)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseFirstRawHeaders.Properties)).BeginInit();
            this.prepareListWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditContentTypeCriteria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumnProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumnContentType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumnArtists.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumnTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.fileSelection);
            this.wizardControl.Controls.Add(this.progressPage);
            this.wizardControl.Controls.Add(this.selectFilesPage);
            this.wizardControl.Controls.Add(this.prepareImportWizardPage);
            this.wizardControl.Controls.Add(this.prepareListWizardPage);
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = "wizardControl";
            this.wizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.fileSelection,
            this.selectFilesPage,
            this.prepareImportWizardPage,
            this.prepareListWizardPage,
            this.progressPage});
            this.wizardControl.Size = new System.Drawing.Size(667, 428);
            this.wizardControl.Text = "Lejátszási lista beolvasó";
            this.wizardControl.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_CancelClick);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl_FinishClick);
            // 
            // fileSelection
            // 
            this.fileSelection.Controls.Add(this.labelControlLongDuration);
            this.fileSelection.Controls.Add(this.spinEditExtendedDurationLimitMinutes);
            this.fileSelection.Controls.Add(this.labelControlExtendedDurationLimitMinutes);
            this.fileSelection.Controls.Add(this.comboBoxEditExtendedProgram);
            this.fileSelection.Controls.Add(this.labelControlExtendedProgram);
            this.fileSelection.Controls.Add(this.labelControlExtendedProgramAttentionMessage);
            this.fileSelection.Name = "fileSelection";
            this.fileSelection.Size = new System.Drawing.Size(607, 266);
            this.fileSelection.Text = "Kiegészítések";
            // 
            // labelControlLongDuration
            // 
            this.labelControlLongDuration.AllowHtmlString = true;
            this.labelControlLongDuration.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlLongDuration.Location = new System.Drawing.Point(127, 125);
            this.labelControlLongDuration.Name = "labelControlLongDuration";
            this.labelControlLongDuration.Size = new System.Drawing.Size(458, 23);
            this.labelControlLongDuration.TabIndex = 6;
            this.labelControlLongDuration.Text = "<b>Hosszú műsorsáv</b><br/>Ha nem tölt a határidőig, akkor a rendszer lemásolja t" +
    "öbbször";
            // 
            // spinEditExtendedDurationLimitMinutes
            // 
            this.spinEditExtendedDurationLimitMinutes.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExtendedDurationLimitMinutes.Location = new System.Drawing.Point(21, 122);
            this.spinEditExtendedDurationLimitMinutes.Name = "spinEditExtendedDurationLimitMinutes";
            this.spinEditExtendedDurationLimitMinutes.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spinEditExtendedDurationLimitMinutes.Properties.Appearance.Options.UseFont = true;
            this.spinEditExtendedDurationLimitMinutes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinEditExtendedDurationLimitMinutes.Properties.Mask.EditMask = "n0";
            this.spinEditExtendedDurationLimitMinutes.Size = new System.Drawing.Size(100, 26);
            this.spinEditExtendedDurationLimitMinutes.TabIndex = 5;
            // 
            // labelControlExtendedDurationLimitMinutes
            // 
            this.labelControlExtendedDurationLimitMinutes.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlExtendedDurationLimitMinutes.Appearance.Options.UseFont = true;
            this.labelControlExtendedDurationLimitMinutes.Location = new System.Drawing.Point(21, 103);
            this.labelControlExtendedDurationLimitMinutes.Name = "labelControlExtendedDurationLimitMinutes";
            this.labelControlExtendedDurationLimitMinutes.Size = new System.Drawing.Size(127, 13);
            this.labelControlExtendedDurationLimitMinutes.TabIndex = 4;
            this.labelControlExtendedDurationLimitMinutes.Text = "Hosszabbítás határideje";
            // 
            // comboBoxEditExtendedProgram
            // 
            this.comboBoxEditExtendedProgram.Location = new System.Drawing.Point(21, 59);
            this.comboBoxEditExtendedProgram.Name = "comboBoxEditExtendedProgram";
            this.comboBoxEditExtendedProgram.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEditExtendedProgram.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditExtendedProgram.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditExtendedProgram.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditExtendedProgram.Size = new System.Drawing.Size(405, 26);
            this.comboBoxEditExtendedProgram.TabIndex = 3;
            // 
            // labelControlExtendedProgram
            // 
            this.labelControlExtendedProgram.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlExtendedProgram.Appearance.Options.UseFont = true;
            this.labelControlExtendedProgram.Location = new System.Drawing.Point(21, 40);
            this.labelControlExtendedProgram.Name = "labelControlExtendedProgram";
            this.labelControlExtendedProgram.Size = new System.Drawing.Size(45, 13);
            this.labelControlExtendedProgram.TabIndex = 2;
            this.labelControlExtendedProgram.Text = "Program";
            // 
            // labelControlExtendedProgramAttentionMessage
            // 
            this.labelControlExtendedProgramAttentionMessage.Location = new System.Drawing.Point(3, 3);
            this.labelControlExtendedProgramAttentionMessage.Name = "labelControlExtendedProgramAttentionMessage";
            this.labelControlExtendedProgramAttentionMessage.Size = new System.Drawing.Size(321, 13);
            this.labelControlExtendedProgramAttentionMessage.TabIndex = 1;
            this.labelControlExtendedProgramAttentionMessage.Text = "Ha valamelyik darab túl hosszú, akkor ezzel hosszabbíthatod meg";
            // 
            // progressPage
            // 
            this.progressPage.Controls.Add(this.gridControlProgressTask);
            this.progressPage.Name = "progressPage";
            this.progressPage.Size = new System.Drawing.Size(607, 266);
            this.progressPage.Text = "Feldolgozás...";
            // 
            // gridControlProgressTask
            // 
            this.gridControlProgressTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlProgressTask.Location = new System.Drawing.Point(0, 0);
            this.gridControlProgressTask.Name = "gridControlProgressTask";
            this.gridControlProgressTask.Size = new System.Drawing.Size(607, 266);
            this.gridControlProgressTask.TabIndex = 0;
            // 
            // selectFilesPage
            // 
            this.selectFilesPage.Controls.Add(this.labelControlFileSelectionAttentionMessage);
            this.selectFilesPage.Controls.Add(this.fileSelectorControl);
            this.selectFilesPage.Name = "selectFilesPage";
            this.selectFilesPage.Size = new System.Drawing.Size(607, 266);
            this.selectFilesPage.Text = "Betöltendő fájlok";
            this.selectFilesPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.importPlaylistWizardPagesInitPage_PageValidating);
            this.selectFilesPage.PageCommit += new System.EventHandler(this.importPlaylistWizardPagesPage_PageCommit);
            // 
            // labelControlFileSelectionAttentionMessage
            // 
            this.labelControlFileSelectionAttentionMessage.AllowHtmlString = true;
            this.labelControlFileSelectionAttentionMessage.Location = new System.Drawing.Point(0, 3);
            this.labelControlFileSelectionAttentionMessage.Name = "labelControlFileSelectionAttentionMessage";
            this.labelControlFileSelectionAttentionMessage.Size = new System.Drawing.Size(393, 14);
            this.labelControlFileSelectionAttentionMessage.TabIndex = 2;
            this.labelControlFileSelectionAttentionMessage.Text = "<b>Válaszd ki azokat a fájlokat,</b><br> amelyeket be szeretnél tölteni";
            // 
            // fileSelectorControl
            // 
            this.fileSelectorControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.fileSelectorControl.Appearance.Options.UseBackColor = true;
            this.fileSelectorControl.Location = new System.Drawing.Point(0, 22);
            this.fileSelectorControl.Name = "fileSelectorControl";
            this.fileSelectorControl.Size = new System.Drawing.Size(607, 231);
            this.fileSelectorControl.TabIndex = 0;
            // 
            // prepareImportWizardPage
            // 
            this.prepareImportWizardPage.Controls.Add(this.comboBoxEditDisplayEncoding);
            this.prepareImportWizardPage.Controls.Add(this.labelControlDisplayEncoding);
            this.prepareImportWizardPage.Controls.Add(this.gridControlPlaylist);
            this.prepareImportWizardPage.Controls.Add(this.comboBoxEditSeparator);
            this.prepareImportWizardPage.Controls.Add(this.checkEditUseFirstRawHeaders);
            this.prepareImportWizardPage.Controls.Add(this.labelControlSeparator);
            this.prepareImportWizardPage.Controls.Add(this.labelControlListAttentionMessage);
            this.prepareImportWizardPage.Name = "prepareImportWizardPage";
            this.prepareImportWizardPage.Size = new System.Drawing.Size(607, 266);
            this.prepareImportWizardPage.Text = "Fájl előkészítése";
            this.prepareImportWizardPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.prepareImportWizardPage_PageValidating);
            this.prepareImportWizardPage.PageCommit += new System.EventHandler(this.prepareImportWizardPage_PageCommit);
            // 
            // comboBoxEditDisplayEncoding
            // 
            this.comboBoxEditDisplayEncoding.EditValue = string.Empty;
            this.comboBoxEditDisplayEncoding.Location = new System.Drawing.Point(237, 29);
            this.comboBoxEditDisplayEncoding.Name = "comboBoxEditDisplayEncoding";
            this.comboBoxEditDisplayEncoding.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditDisplayEncoding.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditDisplayEncoding.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditDisplayEncoding.TabIndex = 12;
            this.comboBoxEditDisplayEncoding.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditDisplayEncoding_SelectedIndexChanged);
            // 
            // labelControlDisplayEncoding
            // 
            this.labelControlDisplayEncoding.Location = new System.Drawing.Point(184, 32);
            this.labelControlDisplayEncoding.Name = "labelControlDisplayEncoding";
            this.labelControlDisplayEncoding.Size = new System.Drawing.Size(47, 13);
            this.labelControlDisplayEncoding.TabIndex = 11;
            this.labelControlDisplayEncoding.Text = "Kódolás:";
            // 
            // gridControlPlaylist
            // 
            this.gridControlPlaylist.DataSource = this.bindingSourcePlaylist;
            this.gridControlPlaylist.Location = new System.Drawing.Point(0, 59);
            this.gridControlPlaylist.MainView = this.gridViewPlaylist;
            this.gridControlPlaylist.Name = "gridControlPlaylist";
            this.gridControlPlaylist.Size = new System.Drawing.Size(607, 200);
            this.gridControlPlaylist.TabIndex = 10;
            this.gridControlPlaylist.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPlaylist});
            // 
            // gridViewPlaylist
            // 
            this.gridViewPlaylist.GridControl = this.gridControlPlaylist;
            this.gridViewPlaylist.Name = "gridViewPlaylist";
            this.gridViewPlaylist.OptionsBehavior.Editable = false;
            this.gridViewPlaylist.OptionsCustomization.AllowGroup = false;
            this.gridViewPlaylist.OptionsView.ShowGroupPanel = false;
            // 
            // comboBoxEditSeparator
            // 
            this.comboBoxEditSeparator.EditValue = ";";
            this.comboBoxEditSeparator.Location = new System.Drawing.Point(78, 29);
            this.comboBoxEditSeparator.Name = "comboBoxEditSeparator";
            this.comboBoxEditSeparator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditSeparator.Properties.Items.AddRange(new object[] {
            ";",
            ":",
            ",",
            "|",
            "\\t"});
            this.comboBoxEditSeparator.Size = new System.Drawing.Size(100, 20);
            this.comboBoxEditSeparator.TabIndex = 9;
            this.comboBoxEditSeparator.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditSeparator_SelectedIndexChanged);
            // 
            // checkEditUseFirstRawHeaders
            // 
            this.checkEditUseFirstRawHeaders.Location = new System.Drawing.Point(356, 29);
            this.checkEditUseFirstRawHeaders.Name = "checkEditUseFirstRawHeaders";
            this.checkEditUseFirstRawHeaders.Properties.Caption = "Első sor oszlopazonosítója";
            this.checkEditUseFirstRawHeaders.Size = new System.Drawing.Size(208, 19);
            this.checkEditUseFirstRawHeaders.TabIndex = 6;
            this.checkEditUseFirstRawHeaders.CheckedChanged += new System.EventHandler(this.checkEditUseFirstRawHeaders_CheckedChanged);
            // 
            // labelControlSeparator
            // 
            this.labelControlSeparator.Location = new System.Drawing.Point(3, 32);
            this.labelControlSeparator.Name = "labelControlSeparator";
            this.labelControlSeparator.Size = new System.Drawing.Size(69, 13);
            this.labelControlSeparator.TabIndex = 5;
            this.labelControlSeparator.Text = "Elválasztójel:";
            // 
            // labelControlListAttentionMessage
            // 
            this.labelControlListAttentionMessage.AllowHtmlString = true;
            this.labelControlListAttentionMessage.Location = new System.Drawing.Point(0, 3);
            this.labelControlListAttentionMessage.Name = "labelControlListAttentionMessage";
            this.labelControlListAttentionMessage.Size = new System.Drawing.Size(262, 14);
            this.labelControlListAttentionMessage.TabIndex = 3;
            this.labelControlListAttentionMessage.Text = "<b>Állítsd be az elválasztót és a kódolást,</b><br> hogy jól jelenjen meg a lista."+
    "";
            // 
            // prepareListWizardPage
            // 
            this.prepareListWizardPage.Controls.Add(this.labelControlContentTypeCriteria);
            this.prepareListWizardPage.Controls.Add(this.comboBoxEditContentTypeCriteria);
            this.prepareListWizardPage.Controls.Add(this.labelControlColumnContentType);
            this.prepareListWizardPage.Controls.Add(this.comboBoxEditColumnProgram);
            this.prepareListWizardPage.Controls.Add(this.labelControlColumnProgram);
            this.prepareListWizardPage.Controls.Add(this.comboBoxEditColumnContentType);
            this.prepareListWizardPage.Controls.Add(this.comboBoxEditColumnArtists);
            this.prepareListWizardPage.Controls.Add(this.labelControlColumnArtists);
            this.prepareListWizardPage.Controls.Add(this.comboBoxEditColumnTitle);
            this.prepareListWizardPage.Controls.Add(this.labelControlColumnTitle);
            this.prepareListWizardPage.Controls.Add(this.labelControlColumnsAttentionMessage);
            this.prepareListWizardPage.Name = "prepareListWizardPage";
            this.prepareListWizardPage.Size = new System.Drawing.Size(607, 266);
            this.prepareListWizardPage.Text = "Oszlopelrendezés";
            this.prepareListWizardPage.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.importPlaylistWizardPage_PageValidating);
            this.prepareListWizardPage.PageCommit += new System.EventHandler(this.importPlaylistWizardPage_PageCommit);
            // 
            // labelControlContentTypeCriteria
            // 
            this.labelControlContentTypeCriteria.Location = new System.Drawing.Point(3, 39);
            this.labelControlContentTypeCriteria.Name = "labelControlContentTypeCriteria";
            this.labelControlContentTypeCriteria.Size = new System.Drawing.Size(307, 13);
            this.labelControlContentTypeCriteria.TabIndex = 10;
            this.labelControlContentTypeCriteria.Text = "Típusnevek felismerése:";
            // 
            // comboBoxEditContentTypeCriteria
            // 
            this.comboBoxEditContentTypeCriteria.Location = new System.Drawing.Point(3, 58);
            this.comboBoxEditContentTypeCriteria.Name = "comboBoxEditContentTypeCriteria";
            this.comboBoxEditContentTypeCriteria.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditContentTypeCriteria.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditContentTypeCriteria.Size = new System.Drawing.Size(307, 20);
            this.comboBoxEditContentTypeCriteria.TabIndex = 9;
            this.comboBoxEditContentTypeCriteria.SelectedIndexChanged += new System.EventHandler(this.comboBoxEditContentTypeCriteria_SelectedIndexChanged);
            // 
            // labelControlColumnContentType
            // 
            this.labelControlColumnContentType.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlColumnContentType.Appearance.Options.UseFont = true;
            this.labelControlColumnContentType.Location = new System.Drawing.Point(3, 180);
            this.labelControlColumnContentType.Name = "labelControlColumnContentType";
            this.labelControlColumnContentType.Size = new System.Drawing.Size(31, 13);
            this.labelControlColumnContentType.TabIndex = 8;
            this.labelControlColumnContentType.Text = "Típus";
            // 
            // comboBoxEditColumnContentType
            // 
            this.comboBoxEditColumnContentType.Location = new System.Drawing.Point(91, 177);
            this.comboBoxEditColumnContentType.Name = "comboBoxEditColumnContentType";
            this.comboBoxEditColumnContentType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColumnContentType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditColumnContentType.Size = new System.Drawing.Size(165, 20);
            this.comboBoxEditColumnContentType.TabIndex = 5;
            // 
            // labelControlColumnProgram
            // 
            this.labelControlColumnProgram.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlColumnProgram.Appearance.Options.UseFont = true;
            this.labelControlColumnProgram.Location = new System.Drawing.Point(3, 102);
            this.labelControlColumnProgram.Name = "labelControlColumnProgram";
            this.labelControlColumnProgram.Size = new System.Drawing.Size(71, 13);
            this.labelControlColumnProgram.TabIndex = 6;
            this.labelControlColumnProgram.Text = "Program*";
            // 
            // comboBoxEditColumnProgram
            // 
            this.comboBoxEditColumnProgram.Location = new System.Drawing.Point(91, 99);
            this.comboBoxEditColumnProgram.Name = "comboBoxEditColumnProgram";
            this.comboBoxEditColumnProgram.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColumnProgram.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditColumnProgram.Size = new System.Drawing.Size(165, 20);
            this.comboBoxEditColumnProgram.TabIndex = 7;
            // 
            // comboBoxEditColumnArtists
            // 
            this.comboBoxEditColumnArtists.Location = new System.Drawing.Point(91, 151);
            this.comboBoxEditColumnArtists.Name = "comboBoxEditColumnArtists";
            this.comboBoxEditColumnArtists.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColumnArtists.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditColumnArtists.Size = new System.Drawing.Size(165, 20);
            this.comboBoxEditColumnArtists.TabIndex = 4;
            // 
            // labelControlColumnArtists
            // 
            this.labelControlColumnArtists.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlColumnArtists.Appearance.Options.UseFont = true;
            this.labelControlColumnArtists.Location = new System.Drawing.Point(3, 154);
            this.labelControlColumnArtists.Name = "labelControlColumnArtists";
            this.labelControlColumnArtists.Size = new System.Drawing.Size(28, 13);
            this.labelControlColumnArtists.TabIndex = 3;
            this.labelControlColumnArtists.Text = "Előadó";
            // 
            // comboBoxEditColumnTitle
            // 
            this.comboBoxEditColumnTitle.Location = new System.Drawing.Point(91, 125);
            this.comboBoxEditColumnTitle.Name = "comboBoxEditColumnTitle";
            this.comboBoxEditColumnTitle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEditColumnTitle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEditColumnTitle.Size = new System.Drawing.Size(165, 20);
            this.comboBoxEditColumnTitle.TabIndex = 2;
            // 
            // labelControlColumnTitle
            // 
            this.labelControlColumnTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlColumnTitle.Appearance.Options.UseFont = true;
            this.labelControlColumnTitle.Location = new System.Drawing.Point(3, 128);
            this.labelControlColumnTitle.Name = "labelControlColumnTitle";
            this.labelControlColumnTitle.Size = new System.Drawing.Size(51, 13);
            this.labelControlColumnTitle.TabIndex = 1;
            this.labelControlColumnTitle.Text = "Darabcím";
            // 
            // labelControlColumnsAttentionMessage
            // 
            this.labelControlColumnsAttentionMessage.Location = new System.Drawing.Point(3, 3);
            this.labelControlColumnsAttentionMessage.Name = "labelControlColumnsAttentionMessage";
            this.labelControlColumnsAttentionMessage.Size = new System.Drawing.Size(406, 13);
            this.labelControlColumnsAttentionMessage.TabIndex = 0;
            this.labelControlColumnsAttentionMessage.Text = ResourceStrings.GetString(2007270962);
            // 
            // dxErrorProvider
            // 
            this.dxErrorProvider.ContainerControl = this;
            // 
            // backgroundWorkerProcessFiles
            // 
            this.backgroundWorkerProcessFiles.WorkerReportsProgress = true;
            this.backgroundWorkerProcessFiles.WorkerSupportsCancellation = true;
            this.backgroundWorkerProcessFiles.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerProcessFiles_DoWork);
            this.backgroundWorkerProcessFiles.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerProcessFiles_ProgressChanged);
            this.backgroundWorkerProcessFiles.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerProcessFiles_RunWorkerCompleted);
            // 
            // ImportPlaylistForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 428);
            this.Controls.Add(this.wizardControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportPlaylistForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lejátszási lista beolvasó";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.fileSelection.ResumeLayout(false);
            this.fileSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExtendedDurationLimitMinutes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditExtendedProgram.Properties)).EndInit();
            this.progressPage.ResumeLayout(false);
            this.selectFilesPage.ResumeLayout(false);
            this.selectFilesPage.PerformLayout();
            this.prepareImportWizardPage.ResumeLayout(false);
            this.prepareImportWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDisplayEncoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPlaylist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePlaylist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPlaylist)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditUseFirstRawHeaders.Properties)).EndInit();
            this.prepareListWizardPage.ResumeLayout(false);
            this.prepareListWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditContentTypeCriteria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumnProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumnContentType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumnArtists.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditColumnTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }
        private DevExpress.XtraWizard.WizardControl wizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage fileSelection;
        private DevExpress.XtraWizard.CompletionWizardPage progressPage;
        private DevExpress.XtraEditors.LabelControl labelControlExtendedProgram;
        private DevExpress.XtraEditors.LabelControl labelControlExtendedProgramAttentionMessage;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditExtendedProgram;
        private DevExpress.XtraEditors.LabelControl labelControlExtendedDurationLimitMinutes;
        private DevExpress.XtraEditors.SpinEdit spinEditExtendedDurationLimitMinutes;
        private DevExpress.XtraEditors.LabelControl labelControlLongDuration;
        private DevExpress.XtraWizard.WizardPage selectFilesPage;
        private ObreTix.Controls.Win.DX.FileSelectorControl fileSelectorControl;
        private DevExpress.XtraEditors.LabelControl labelControlFileSelectionAttentionMessage;
        private DevExpress.XtraWizard.WizardPage prepareImportWizardPage;
        private DevExpress.XtraEditors.LabelControl labelControlListAttentionMessage;
        private DevExpress.XtraEditors.CheckEdit checkEditUseFirstRawHeaders;
        private DevExpress.XtraEditors.LabelControl labelControlSeparator;
        private DevExpress.XtraGrid.GridControl gridControlPlaylist;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewPlaylist;
        /// <summary>
        /// A null DataSource is the signal that no usable preview exists.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSourcePlaylist;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDisplayEncoding;
        private DevExpress.XtraEditors.LabelControl labelControlDisplayEncoding;
        private DevExpress.XtraWizard.WizardPage prepareListWizardPage;
        private DevExpress.XtraEditors.LabelControl labelControlColumnTitle;
        private DevExpress.XtraEditors.LabelControl labelControlColumnContentType;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColumnContentType;
        private DevExpress.XtraEditors.LabelControl labelControlColumnProgram;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColumnProgram;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColumnArtists;
        private DevExpress.XtraEditors.LabelControl labelControlColumnArtists;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditColumnTitle;
        private DevExpress.XtraEditors.LabelControl labelControlColumnsAttentionMessage;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider;
        /// <summary>
        /// Each row is keyed by a file path or a resource string and updated in place through that
        /// key.
        /// </summary>
        private ObreTix.Controls.Win.DX.GridProgressControl gridControlProgressTask;
        private System.ComponentModel.BackgroundWorker backgroundWorkerProcessFiles;
        private DevExpress.XtraEditors.LabelControl labelControlContentTypeCriteria;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditContentTypeCriteria;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditSeparator;

        #endregion
    }
}
