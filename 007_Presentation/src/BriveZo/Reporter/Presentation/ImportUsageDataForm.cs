/*
 * Runs a three-page wizard that imports usage log files. The user picks a media program, one of
 * its servers and the parsing options, then chooses the files. Committing the file page starts a
 * BackgroundWorker, which parses each file in batches through ParsingManager, persists sessions
 * and writes a result row per file plus a total row in the progress grid. Picking a program
 * refills the server list, and picking a server loads that server's defaults into the options.
 * Worker progress goes to the row of the current file, which the worker records in a shared field;
 * Cancel and Finish wait for the worker to stop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraWizard;
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Business.Managers;
using BriveZo.Business.Parsing;
using BriveZo.Core.Win.Logging;
using DevExpress.XtraEditors;
using ObreTix.Controls.Win.DX;

namespace BriveZo.Reporter.Presentation
{
    public sealed class ImportUsageDataForm : XtraForm
    {
        #region Private fields
        /// <summary>
        /// Handed to the ParsingManager that each import run creates.
        /// </summary>
        LookupService lookupService;
        #endregion

        #region Designer fields
        private System.ComponentModel.IContainer components;
        private WizardControl wizardControl;
        private WelcomeWizardPage welcomeWizardPage;
        private CompletionWizardPage progressPage;
        private WizardPage fileSelectionPage;
        private LabelControl labelControlWelcome;
        private LabelControl labelControlFiles;
        private ComboBoxEdit comboBoxEditChannel;
        private GridProgressControl gridProgressControl;
        private ComboBoxEdit comboBoxEditServers;
        private LabelControl labelControlServer;
        private LabelControl labelControlChannel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private FileSelectorControl fileSelectorControl;
        private LabelControl labelControlOverlapTolerance;
        private LabelControl labelControlParsingOptions;
        private SpinEdit spinEditOverlapTolerance;
        private CheckEdit checkEditCheckForExistingSessionsAtParsing;
        private LabelControl labelControlExcludeMinutes;
        private SpinEdit spinEditExcludeMinutesWinplayer;
        #endregion

        #region Constructor
        /// <summary>
        /// InitializeComponent must run first because it wires the events. Setting SelectedIndex to
        /// 0 then fires the channel handler, which fills the server combo and selects its first
        /// server. A profile with no programs leaves both combos empty, and welcome page validation
        /// then blocks moving forward.
        /// </summary>
        public ImportUsageDataForm(Profile profile, LookupService lookupService)
        {
            InitializeComponent();

            // Save the lookup service
            this.lookupService = lookupService;

            // Load the available media programs
            foreach (MediaProgram program in profile.MediaPrograms)
            {
                this.comboBoxEditChannel.Properties.Items.Add(program);
            }

            // Select the first media program
            if (this.comboBoxEditChannel.Properties.Items.Count > 0)
            {
                this.comboBoxEditChannel.SelectedIndex = 0;
            }

            // Replaces the designer's zero in the exclude-minutes editor with the BatchSize
            // application setting; picking a server later does not change this value.
            spinEditExcludeMinutesWinplayer.Value = (decimal)Properties.Settings.Default.BatchSize;
        }
        #endregion

        #region Public members
        public MediaProgram SelectedMediaProgram()
        {
            return this.comboBoxEditChannel.SelectedItem as MediaProgram;
        }

        public Server SelectedServer()
        {
            return this.comboBoxEditServers.SelectedItem as Server;
        }
        #endregion

        #region Controls events
        /// <summary>
        /// Clears the servers first so that a program with no servers leaves no stale entries.
        /// Selecting index 0 fires the server handler, which copies that server's options.
        /// </summary>
        private void OnComboBoxEditChannelSelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboBoxEditServers.Properties.Items.Clear();

            MediaProgram selectedProgram = this.comboBoxEditChannel.SelectedItem as MediaProgram;

            if (selectedProgram != null)
            {
                foreach (Server server in ((MediaProgram)this.comboBoxEditChannel.SelectedItem).Servers)
                {
                    this.comboBoxEditServers.Properties.Items.Add(server);
                }

                if (this.comboBoxEditServers.Properties.Items.Count > 0)
                {
                    this.comboBoxEditServers.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The worker reads the server and option controls on every batch, so Back is turned off on
        /// the progress page before the run starts.
        /// </summary>
        private void OnWizardPageCommit(object sender, EventArgs e)
        {
            this.progressPage.AllowBack = false;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. For each file it parses in batches until the whole length is
        /// consumed, then writes a timed summary row. A failure in one file is recorded and the
        /// loop goes on to the next file.
        /// </summary>
        private void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            bool errorOccurred = false;

            ParsingManager parsingManager = new ParsingManager(this.backgroundWorker, e, this.lookupService);
            Stopwatch parse = new Stopwatch();
            Stopwatch total = new Stopwatch();

            total.Start();

            Int64 totalSize = 0;
            Int64 totalImported = 0;

            foreach (string file in this.fileSelectorControl.Files)
            {
                // Timing restarts for each file and includes the sleeps inside the try block.
                parse.Reset();
                parse.Start();

                // Cancellation is checked between files and also between batches below. After a
                // break the total row is still written, and it is the success form unless an
                // earlier file failed.
                if (this.backgroundWorker.CancellationPending)
                {
                    break;
                }

                #region Parse single file
                try
                {
                    Thread.Sleep(1000);

                    // Save the File being processed.
                    SetFileBeingProcessed(file);

                    // The length is read once, so the batch loop stops there even if the file
                    // grows while it is being parsed. It is added to totalSize before parsing, so
                    // a file that fails still counts toward the total.
                    FileInfo info = new FileInfo(file);
                    totalSize += info.Length;

                    // The grid row is keyed by the file path; ProgressChanged and the summary
                    // below update that same key.
                    this.gridProgressControl.AddUpdateTask(file, string.Format("Parsing {0} ...", file), 0, 0);

                    Int64 position = 0;
                    Int64 sessionsPersistedForFile = 0;

                    #region Parse in batches
                    while (position < info.Length)
                    {
                        if (this.backgroundWorker.CancellationPending)
                        {
                            break;
                        }

                        // Each call starts at position and returns LastPosition, where the next
                        // call resumes. The loop ends once LastPosition reaches info.Length, so it
                        // depends on every call moving that value forward.
                        ParsingResult result = parsingManager.ParseLogFileAndPersistSessions(file, position, 0, 2000, SelectedServer(), (int)spinEditOverlapTolerance.Value, checkEditCheckForExistingSessionsAtParsing.Checked, (int)spinEditExcludeMinutesWinplayer.Value);

                        position = result.LastPosition;

                        totalImported += result.PersistedSessions;
                        sessionsPersistedForFile += result.PersistedSessions;
                    }
                    #endregion

                    parse.Stop();

                    Thread.Sleep(500);

                    // Rates are value divided by elapsed seconds, for example 1,000 sessions in 4
                    // s shows 250/s. The 1-second sleep at the top of the try falls inside the
                    // timed span, so the divisor is never zero.
                    this.gridProgressControl.UpdateTask(file, string.Format("Parse completed in {0}/{1} (@{2}/s), {3} sessions persisted (@{4}/s)", Utilities.FormatTimeSpanMinute(parse.Elapsed), Utilities.FormatBytes(info.Length), Utilities.FormatBytes(info.Length / (decimal)parse.Elapsed.TotalSeconds), sessionsPersistedForFile, sessionsPersistedForFile / (decimal)parse.Elapsed.TotalSeconds, file), 100, 2);

                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    // Catching here keeps the other files going. errorOccurred switches the total
                    // row to the failure message even if every other file succeeded.
                    this.gridProgressControl.UpdateTask(file, string.Format("Failed with the following error: {0}", ex.Message), 100, 1);

                    errorOccurred = true;
                }
                finally
                {
                    // Make sure we have enough time to see the file processed.
                    Thread.Sleep(1000);
                }
                #endregion
            }

            total.Stop();

            if (!errorOccurred)
            {
                // The file count comes from the selector, not from how many files were actually
                // processed, so a cancelled run still reports every selected file.
                this.gridProgressControl.AddUpdateTask("Total", string.Format("{0} files, processing completed in {1}/{2} (@{3}/s), {4} sessions imported (@{5}/s).", this.fileSelectorControl.FileCount.ToString(), Utilities.FormatTimeSpanMinute(total.Elapsed), Utilities.FormatBytes(totalSize), Utilities.FormatBytes(totalSize / (decimal)total.Elapsed.TotalSeconds), totalImported, totalImported / (decimal)total.Elapsed.TotalSeconds), 100, 2);
            }
            else
            {
                this.gridProgressControl.AddUpdateTask("Total", string.Format("{0} files were attempted to be processed but did not complete due to error.", this.fileSelectorControl.FileCount.ToString()), 100, 3);
            }

            // Make sure we have enough time to see the file processed.
            Thread.Sleep(303);
        }

        /// <summary>
        /// Runs on the UI thread and dispatches on the exact runtime type of UserState, so
        /// subclasses are not matched and a null UserState would throw. ApplicationEvents whose
        /// Counter is not None are ignored.
        /// </summary>
        private void OnBackgroundWorkerProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState.GetType() == typeof(ParsingState))
            {
                ParsingState state = e.UserState as ParsingState;
                this.gridProgressControl.UpdateTask(GetFileBeingProcessed(), state.Display, e.ProgressPercentage, 0);
            }
            else if (e.UserState.GetType() == typeof(string))
            {
                this.gridProgressControl.UpdateTask(GetFileBeingProcessed(), e.UserState.ToString(), e.ProgressPercentage, 0);
            }
            else if (e.UserState.GetType() == typeof(ApplicationEvent))
            {
                ApplicationEvent applicationEvent = e.UserState as ApplicationEvent;
                if (applicationEvent.Counter == Counters.None)
                {
                    this.gridProgressControl.UpdateTask(GetFileBeingProcessed(), applicationEvent.Message, e.ProgressPercentage, 0);
                }
            }
        }

        #region Track file being parsed
        /// <summary>
        /// Filename currently being processed.
        /// </summary>
        string fileBeingProcessed;

        /// <summary>
        /// Gets the file being currently processed in the worker thread.
        /// </summary>
        string GetFileBeingProcessed()
        {
            // Read on the UI thread when progress arrives; the value is whatever the worker last
            // set.
            return fileBeingProcessed;
        }

        /// <summary>
        /// Sets the file being currently processed in the worker thread.
        /// </summary>
        /// <param name="file">The file being currently processed</param>
        void SetFileBeingProcessed(string file)
        {
            // Set by the worker before each file's row is added, so later progress reports go to
            // that file's row.
            fileBeingProcessed = file;
        }
        #endregion

        /// <summary>
        /// CancelAsync only raises CancellationPending. The worker sees it between batches, so the
        /// current batch runs to the end first. DoEvents keeps the UI message loop running, which
        /// lets queued ProgressChanged reports and worker completion be processed while this waits
        /// for IsBusy to turn false.
        /// </summary>
        private void OnReportCancel(object sender, CancelEventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();

                // User requested to cancel the asynchronous operation
                this.gridProgressControl.AddUpdateTask("Cancel", "Cancelling operation and cleaning up...", 0, 0);

                // Wait for the asynchronous operation to complete
                while (backgroundWorker.IsBusy)
                {
                    Application.DoEvents();
                    Thread.Sleep(500);
                }

                this.gridProgressControl.UpdateTask("Cancel", "Operation cancelled by user.", 100, 3);

                // Make sure we have enough time to see the entry cancelled.
                Thread.Sleep(303);

                Application.DoEvents();
            }
        }

        /// <summary>
        /// On Yes, the running import is cancelled and awaited before the wizard finishes. On No,
        /// e.Cancel keeps the dialog open and the import keeps running.
        /// </summary>
        private void OnReportClose(object sender, CancelEventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                DialogResult shouldIClose = XtraMessageBox.Show("There is another operation in progress!\r\n\r\nWould you like to cancel and close now?", this.Text, MessageBoxButtons.YesNo);

                if (shouldIClose == DialogResult.Yes)
                {
                    // Cancel the running operation and let the wizard finish
                    OnReportCancel(sender, e);
                }
                else
                {
                    // User will NOT exit
                    e.Cancel = true;
                }
            }
        }

        private void OnCheckBoxEditCheckForExistingSessionsAtParsingCheckedChanged(object sender, EventArgs e)
        {
            // The exclude-minutes value can be edited only while the existing-session check is
            // off.
            this.spinEditExcludeMinutesWinplayer.Enabled = !this.checkEditCheckForExistingSessionsAtParsing.Checked;
        }

        #endregion

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void OnComboBoxEditServersSelectedIndexChanged(object sender, EventArgs e)
        {
            Server selected = this.comboBoxEditServers.SelectedItem as Server;
            if (selected != null)
            {
                // Changing Checked also fires the checked-changed handler, so the exclude-minutes
                // editor is enabled or disabled to match the server.
                this.checkEditCheckForExistingSessionsAtParsing.Checked = selected.CheckForExistingSessionsAtParsing;
                this.spinEditOverlapTolerance.Value = (decimal)selected.OverlapsTolerance;
            }
        }

        private void OnWizardPageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            // Runs on the welcome page, which holds both combos. An empty server list, from a
            // program without servers, stops the wizard here.
            if (this.comboBoxEditServers.SelectedItem == null)
            {
                e.ErrorText = "You must select a valid Server";
                this.errorProvider.SetError(this.comboBoxEditServers, "You must select a valid Server");
                e.Valid = false;
            }

        }

        private void OnFileSelectionPageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            // Only forward moves need files; going back with an empty list is allowed.
            if ((e.Direction == DevExpress.XtraWizard.Direction.Forward) && (this.fileSelectorControl.FileCount == 0))
            {
                DialogResult shouldIClose = XtraMessageBox.Show("Select at least one usage log to import!");
                e.Valid = false;
            }
        }

        #region Designer
        /// <summary>
        /// Adds the pages in the order welcome, file selection, progress, and wires every event
        /// handler used above. Control names and texts come through ResourceStrings lookups.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportUsageDataForm));
            this.wizardControl = new WizardControl();
            this.welcomeWizardPage = new WelcomeWizardPage();
            this.labelControlExcludeMinutes = new LabelControl();
            this.spinEditExcludeMinutesWinplayer = new SpinEdit();
            this.labelControlOverlapTolerance = new LabelControl();
            this.labelControlParsingOptions = new LabelControl();
            this.spinEditOverlapTolerance = new SpinEdit();
            this.checkEditCheckForExistingSessionsAtParsing = new CheckEdit();
            this.comboBoxEditServers = new ComboBoxEdit();
            this.labelControlServer = new LabelControl();
            this.labelControlChannel = new LabelControl();
            this.comboBoxEditChannel = new ComboBoxEdit();
            this.labelControlWelcome = new LabelControl();
            this.progressPage = new CompletionWizardPage();
            this.gridProgressControl = new GridProgressControl();
            this.fileSelectionPage = new WizardPage();
            this.fileSelectorControl = new FileSelectorControl();
            this.labelControlFiles = new LabelControl();
            this.errorProvider = new System.Windows.Forms.ErrorProvider();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).BeginInit();
            this.wizardControl.SuspendLayout();
            this.welcomeWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExcludeMinutesWinplayer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOverlapTolerance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckForExistingSessionsAtParsing.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditServers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditChannel.Properties)).BeginInit();
            this.progressPage.SuspendLayout();
            this.fileSelectionPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl
            // 
            this.wizardControl.Controls.Add(this.welcomeWizardPage);
            this.wizardControl.Controls.Add(this.progressPage);
            this.wizardControl.Controls.Add(this.fileSelectionPage);
            this.wizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl.Location = new System.Drawing.Point(0, 0);
            this.wizardControl.Name = ResourceStrings.GetString(2007279471);
            this.wizardControl.Pages.AddRange(new BaseWizardPage[] {
            this.welcomeWizardPage,
            this.fileSelectionPage,
            this.progressPage});
            this.wizardControl.Size = new System.Drawing.Size(711, 407);
            this.wizardControl.Text = ResourceStrings.GetString(2007279480);
            this.wizardControl.WizardStyle = WizardStyle.WizardAero;
            this.wizardControl.CancelClick += new System.ComponentModel.CancelEventHandler(this.OnReportCancel);
            this.wizardControl.FinishClick += new System.ComponentModel.CancelEventHandler(this.OnReportClose);
            // 
            // welcomeWizardPage
            // 
            this.welcomeWizardPage.Controls.Add(this.labelControlExcludeMinutes);
            this.welcomeWizardPage.Controls.Add(this.spinEditExcludeMinutesWinplayer);
            this.welcomeWizardPage.Controls.Add(this.labelControlOverlapTolerance);
            this.welcomeWizardPage.Controls.Add(this.labelControlParsingOptions);
            this.welcomeWizardPage.Controls.Add(this.spinEditOverlapTolerance);
            this.welcomeWizardPage.Controls.Add(this.checkEditCheckForExistingSessionsAtParsing);
            this.welcomeWizardPage.Controls.Add(this.comboBoxEditServers);
            this.welcomeWizardPage.Controls.Add(this.labelControlServer);
            this.welcomeWizardPage.Controls.Add(this.labelControlChannel);
            this.welcomeWizardPage.Controls.Add(this.comboBoxEditChannel);
            this.welcomeWizardPage.Controls.Add(this.labelControlWelcome);
            this.welcomeWizardPage.Name = ResourceStrings.GetString(2007279533);
            this.welcomeWizardPage.Size = new System.Drawing.Size(651, 245);
            this.welcomeWizardPage.Text = ResourceStrings.GetString(2007279493);
            this.welcomeWizardPage.PageValidating += new WizardPageValidatingEventHandler(this.OnWizardPageValidating);
            // 
            // labelControlExcludeMinutes
            // 
            this.labelControlExcludeMinutes.Location = new System.Drawing.Point(14, 198);
            this.labelControlExcludeMinutes.Name = ResourceStrings.GetString(2007279592);
            this.labelControlExcludeMinutes.Size = new System.Drawing.Size(90, 13);
            this.labelControlExcludeMinutes.TabIndex = 10;
            this.labelControlExcludeMinutes.Text = ResourceStrings.GetString(2007279559);
            // 
            // spinEditExcludeMinutesWinplayer
            // 
            this.spinEditExcludeMinutesWinplayer.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditExcludeMinutesWinplayer.Location = new System.Drawing.Point(156, 195);
            this.spinEditExcludeMinutesWinplayer.Name = ResourceStrings.GetString(2007279577);
            this.spinEditExcludeMinutesWinplayer.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.spinEditExcludeMinutesWinplayer.Properties.Mask.EditMask = ResourceStrings.GetString(2007275894);
            this.spinEditExcludeMinutesWinplayer.Size = new System.Drawing.Size(50, 20);
            this.spinEditExcludeMinutesWinplayer.TabIndex = 9;
            // 
            // labelControlOverlapTolerance
            // 
            this.labelControlOverlapTolerance.Location = new System.Drawing.Point(14, 173);
            this.labelControlOverlapTolerance.Name = ResourceStrings.GetString(2007274808);
            this.labelControlOverlapTolerance.Size = new System.Drawing.Size(136, 13);
            this.labelControlOverlapTolerance.TabIndex = 8;
            this.labelControlOverlapTolerance.Text = ResourceStrings.GetString(2007279153);
            // 
            // labelControlParsingOptions
            // 
            this.labelControlParsingOptions.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlParsingOptions.Appearance.Options.UseFont = true;
            this.labelControlParsingOptions.Location = new System.Drawing.Point(14, 152);
            this.labelControlParsingOptions.Name = ResourceStrings.GetString(2007276157);
            this.labelControlParsingOptions.Size = new System.Drawing.Size(92, 13);
            this.labelControlParsingOptions.TabIndex = 7;
            this.labelControlParsingOptions.Text = ResourceStrings.GetString(2007279123);
            // 
            // spinEditOverlapTolerance
            // 
            this.spinEditOverlapTolerance.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEditOverlapTolerance.Location = new System.Drawing.Point(156, 170);
            this.spinEditOverlapTolerance.Name = ResourceStrings.GetString(2007279208);
            this.spinEditOverlapTolerance.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.spinEditOverlapTolerance.Properties.Mask.EditMask = ResourceStrings.GetString(2007275894);
            this.spinEditOverlapTolerance.Size = new System.Drawing.Size(50, 20);
            this.spinEditOverlapTolerance.TabIndex = 6;
            // 
            // checkEditCheckForExistingSessionsAtParsing
            // 
            this.checkEditCheckForExistingSessionsAtParsing.Location = new System.Drawing.Point(12, 221);
            this.checkEditCheckForExistingSessionsAtParsing.Name = ResourceStrings.GetString(2007279176);
            this.checkEditCheckForExistingSessionsAtParsing.Properties.Caption = ResourceStrings.GetString(2007279280);
            this.checkEditCheckForExistingSessionsAtParsing.Size = new System.Drawing.Size(378, 18);
            this.checkEditCheckForExistingSessionsAtParsing.TabIndex = 5;
            this.checkEditCheckForExistingSessionsAtParsing.CheckedChanged += new System.EventHandler(this.OnCheckBoxEditCheckForExistingSessionsAtParsingCheckedChanged);
            // 
            // comboBoxEditServers
            // 
            this.comboBoxEditServers.Location = new System.Drawing.Point(14, 117);
            this.comboBoxEditServers.Name = ResourceStrings.GetString(2007279300);
            this.comboBoxEditServers.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEditServers.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditServers.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEditServers.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.comboBoxEditServers.Size = new System.Drawing.Size(405, 26);
            this.comboBoxEditServers.TabIndex = 4;
            this.comboBoxEditServers.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxEditServersSelectedIndexChanged);
            // 
            // labelControlServer
            // 
            this.labelControlServer.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlServer.Appearance.Options.UseFont = true;
            this.labelControlServer.Location = new System.Drawing.Point(14, 98);
            this.labelControlServer.Name = ResourceStrings.GetString(2007279315);
            this.labelControlServer.Size = new System.Drawing.Size(42, 13);
            this.labelControlServer.TabIndex = 3;
            this.labelControlServer.Text = ResourceStrings.GetString(2007279917);
            // 
            // labelControlChannel
            // 
            this.labelControlChannel.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControlChannel.Appearance.Options.UseFont = true;
            this.labelControlChannel.Location = new System.Drawing.Point(14, 46);
            this.labelControlChannel.Name = ResourceStrings.GetString(2007270225);
            this.labelControlChannel.Size = new System.Drawing.Size(45, 13);
            this.labelControlChannel.TabIndex = 2;
            this.labelControlChannel.Text = ResourceStrings.GetString(2007270306);
            // 
            // comboBoxEditChannel
            // 
            this.comboBoxEditChannel.Location = new System.Drawing.Point(14, 65);
            this.comboBoxEditChannel.Name = ResourceStrings.GetString(2007270267);
            this.comboBoxEditChannel.Properties.Appearance.Font = new System.Drawing.Font(ResourceStrings.GetString(2007275045), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEditChannel.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEditChannel.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEditChannel.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.comboBoxEditChannel.Size = new System.Drawing.Size(405, 26);
            this.comboBoxEditChannel.TabIndex = 1;
            this.comboBoxEditChannel.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxEditChannelSelectedIndexChanged);
            // 
            // labelControlWelcome
            // 
            this.labelControlWelcome.AllowHtmlString = true;
            this.labelControlWelcome.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlWelcome.Location = new System.Drawing.Point(3, 3);
            this.labelControlWelcome.Name = ResourceStrings.GetString(2007274360);
            this.labelControlWelcome.Size = new System.Drawing.Size(606, 35);
            this.labelControlWelcome.TabIndex = 0;
            this.labelControlWelcome.Text = ResourceStrings.GetString(2007279920);
            // 
            // progressPage
            // 
            this.progressPage.Controls.Add(this.gridProgressControl);
            this.progressPage.Name = ResourceStrings.GetString(2007280008);
            this.progressPage.Size = new System.Drawing.Size(651, 245);
            this.progressPage.Text = ResourceStrings.GetString(2007280099);
            // 
            // gridProgressControl
            // 
            this.gridProgressControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProgressControl.Location = new System.Drawing.Point(0, 0);
            this.gridProgressControl.Name = ResourceStrings.GetString(2007280069);
            this.gridProgressControl.Size = new System.Drawing.Size(651, 245);
            this.gridProgressControl.TabIndex = 0;
            // 
            // fileSelectionPage
            // 
            this.fileSelectionPage.Controls.Add(this.fileSelectorControl);
            this.fileSelectionPage.Controls.Add(this.labelControlFiles);
            this.fileSelectionPage.Name = ResourceStrings.GetString(2007280086);
            this.fileSelectionPage.Size = new System.Drawing.Size(651, 245);
            this.fileSelectionPage.Text = ResourceStrings.GetString(2007279658);
            this.fileSelectionPage.PageValidating += new WizardPageValidatingEventHandler(this.OnFileSelectionPageValidating);
            this.fileSelectionPage.PageCommit += new System.EventHandler(this.OnWizardPageCommit);
            // 
            // fileSelectorControl
            // 
            this.fileSelectorControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.fileSelectorControl.Appearance.Options.UseBackColor = true;
            this.fileSelectorControl.Location = new System.Drawing.Point(0, 37);
            this.fileSelectorControl.Name = ResourceStrings.GetString(2007270112);
            this.fileSelectorControl.Size = new System.Drawing.Size(648, 205);
            this.fileSelectorControl.TabIndex = 2;
            // 
            // labelControlFiles
            // 
            this.labelControlFiles.AllowHtmlString = true;
            this.labelControlFiles.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlFiles.Location = new System.Drawing.Point(3, 3);
            this.labelControlFiles.Name = ResourceStrings.GetString(2007274848);
            this.labelControlFiles.Size = new System.Drawing.Size(589, 36);
            this.labelControlFiles.TabIndex = 1;
            this.labelControlFiles.Text = resources.GetString(ResourceStrings.GetString(2007279618));
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnBackgroundWorkerDoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnBackgroundWorkerProgressChanged);
            // 
            // ImportUsageDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 407);
            this.Controls.Add(this.wizardControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(2007276314))));
            this.MaximizeBox = false;
            this.Name = ResourceStrings.GetString(2007279717);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(2007279743);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl)).EndInit();
            this.wizardControl.ResumeLayout(false);
            this.welcomeWizardPage.ResumeLayout(false);
            this.welcomeWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditExcludeMinutesWinplayer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditOverlapTolerance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditCheckForExistingSessionsAtParsing.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditServers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEditChannel.Properties)).EndInit();
            this.progressPage.ResumeLayout(false);
            this.fileSelectionPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
