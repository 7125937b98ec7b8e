/*
 * Downloads and then parses log files on a BackgroundWorker when the form is first shown, and
 * reports their progress in the status label, progress bar and event list. The constructor builds
 * both engines over ApplicationInfo.LogFilesDirectory and subscribes to their state-change events.
 * Those events are handled through helpers that marshal UI updates onto the UI thread with
 * BeginInvoke. Cancel or closing the form stops any started engine and asks the worker to cancel.
 * When the worker completes, the status is coloured and OK is re-enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveZo.Business;
using BriveZo.Business.Domain;
using BriveZo.Reporter.Properties;
using BriveZo.Business.Engines;
using DevExpress.XtraEditors;
using log4net;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Reporter.Presentation {
    public partial class ProcessLogFilesForm : XtraForm {
        /// <summary>
        /// Used by the completion handler to record a failed run together with its exception.
        /// </summary>
        readonly ILog log = LogManager.GetLogger(typeof(ProcessLogFilesForm));

        #region Constructor

        public ProcessLogFilesForm(LookupService lookupService) {
            InitializeComponent();
            cmdCancel.Enabled = true;
            LookupService = lookupService;
            // The limits and batch size are applied here, before the worker can start, because the
            // run only begins on Shown.
            CollectorEngine = new CollectorEngine(ApplicationInfo.LogFilesDirectory, lookupService);
            CollectorEngine.MaxBytesPerParsingCycle =
                ApplicationInfo.Configuration.MaxBytesPerParsingCycle;
            CollectorEngine.MaxSessionsPerParsingCycle =
                ApplicationInfo.Configuration.MaxSessionsPerParsingCycle;
            CollectorEngine.BatchSize = Properties.Settings.Default.BatchSize;
            // The engines run inside DoWork, so their events can arrive off the UI thread; the
            // handlers therefore update controls only through the Async helpers.
            CollectorEngine.ParsingStateChanged += CollectorEngine_ParsingStateChanged;

            DownloadEngine = new DownloadEngine(ApplicationInfo.LogFilesDirectory);
            DownloadEngine.DownloadStateChanged += DownloadEngine_DownloadStateChanged;

            backgroundWorker = new BackgroundWorker();
            // Progress reaches the form through the engines' own events, not through the worker.
            backgroundWorker.WorkerReportsProgress = false;
            backgroundWorker.WorkerSupportsCancellation = true;
            backgroundWorker.DoWork += backgroundWorker1_DoWork;
            // On success the last status text is kept and turned green; on failure it is replaced
            // by the exception message in red. A cancelled run has no error, so it also takes the
            // green branch.
            backgroundWorker.RunWorkerCompleted +=
                delegate(object sender, RunWorkerCompletedEventArgs e) {
                    if (e.Error != null) {
                        log.Error("Log files processing failed.", e.Error);
                        lblStatus.Text = e.Error.Message;
                        lblStatus.ForeColor = System.Drawing.Color.Red;
                    } else {
                        lblStatus.ForeColor = System.Drawing.Color.Green;
                    }
                    cmdCancel.Enabled = false;
                    cmdOk.Enabled = true;
                    Cursor = Cursors.Default;
                };
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Read by DoWork and passed to both engines.
        /// </summary>
        public Profile SelectedProfile { get; set; }
        public LookupService LookupService { get; set; }

        #endregion

        #region Data Properties

        DownloadEngine DownloadEngine { get; set; }
        CollectorEngine CollectorEngine { get; set; }
        BackgroundWorker backgroundWorker;

        #endregion

        #region Delegates

        /// <summary>
        /// Let the update helpers re-post themselves to the UI thread with their arguments.
        /// </summary>
        delegate void AddLogItemDelegate(DateTime theDate, string description);
        delegate void SetStatusTextDelegate(string status);
        delegate void SetProgressDelegate(int progress);

        #endregion

        #region Event Handlers

        #region Form Events

        /// <summary>
        /// Runs the same stop sequence as Cancel even when nothing is running; the bare rethrow
        /// keeps the exception unchanged while finally still restores the cursor.
        /// </summary>
        void ProcessLogFilesForm_FormClosing(object sender, FormClosingEventArgs e) {
            const string actionDescriptor = "format closing:  preemptive attempt to stop downloading and extraction";
            NorlaTiaHelper.LogUsageAsync(actionDescriptor, GetType().ToString());

            try {
                Cursor = Cursors.WaitCursor;
                DoLogFilesProcessingConclusion();
            } catch (Exception) {
                throw;
            } finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancellation is checked only after each step returns, so a pending cancel skips the
        /// collector and the success message but cannot interrupt a step. Stopping a running step
        /// is done by Stop in DoLogFilesProcessingConclusion.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            BackgroundWorker bgWorker = (BackgroundWorker)sender;

            DownloadEngine.StartSynchronously(SelectedProfile);

            if (bgWorker.CancellationPending) {
                return;
            }

            CollectorEngine.StartSynchronously(SelectedProfile);

            if (bgWorker.CancellationPending) {
                return;
            }

            UpdateTextAsync("The operation has completed sucessfully.");
        }

        #region Application and State Events

        private void DownloadEngine_DownloadStateChanged(object sender, DownloadStateChangedEventArgs e) {
            // A progress of 0 shows only the info text and leaves the bar unchanged; a progress of
            // 40 shows the info, a new line and "Progress:  40%", and sets the bar to 40.
            if (e.DownloadProgress == 0) {
                UpdateTextAsync(e.DownloadInfo);
            }
            else {
                string status = e.DownloadInfo + Environment.NewLine + "Progress:  " + e.DownloadProgress + "%";
                UpdateTextAsync(status);
            }

            if (e.DownloadProgress != 0) {
                UpdateProgressBarAsync(e.DownloadProgress);
            }

            if (e.ApplicationEvent != null) {
                UpdateApplicationEventLogAsync(e.ApplicationEvent.TimeStamp, e.ApplicationEvent.Message);
            }
        }

        /// <summary>
        /// Applies the same text, progress and event-list rules as the download handler.
        /// </summary>
        private void CollectorEngine_ParsingStateChanged(object sender, ParsingStateChangedEventArgs e) {
            if (e.ParsingProgress == 0) {
                UpdateTextAsync(e.ParsingInfo);
            }
            else {
                string status = e.ParsingInfo + Environment.NewLine + "Progress:  " + e.ParsingProgress + "%";
                UpdateTextAsync(status);
            }

            if (e.ParsingProgress != 0) {
                UpdateProgressBarAsync(e.ParsingProgress);
            }

            if (e.ApplicationEvent != null) {
                UpdateApplicationEventLogAsync(e.ApplicationEvent.TimeStamp, e.ApplicationEvent.Message);
            }
        }

        #endregion

        #region Client GUI Events

        /// <summary>
        /// While either engine is started, Cancel only stops the work and leaves the form open;
        /// otherwise it closes the form.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e) {
            if (DownloadEngine.Started || CollectorEngine.Started) {
                DoLogFilesProcessingConclusion();
                return;
            }
            
            Close();
        }

        /// <summary>
        /// Shown is what starts processing, so each display of the form triggers one run.
        /// </summary>
        private void ProcessLogFilesForm_Shown(object sender, EventArgs e) {
            const string actionDescriptor = "looking for new log files and parsing data from existing ones";
            NorlaTiaHelper.LogUsageAsync(actionDescriptor, GetType().ToString());
            ParseLogFiles();
        }

        private void cmdOk_Click(object sender, EventArgs e) {
            Close();
        }

        #endregion

        #endregion

        #endregion

        #region Log Files Handling

        /// <summary>
        /// The busy UI state is set on the UI thread before the worker starts, so the first engine
        /// event finds OK disabled.
        /// </summary>
        private void ParseLogFiles() {
            lblStatus.Text = "Parsing log files...";
            lblStatus.ForeColor = Color.Black;
            Cursor = Cursors.WaitCursor;
            cmdCancel.Enabled = true;
            cmdOk.Enabled = false;
            
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Cancel is disabled first so it cannot be clicked again while the engines stop; the bar
        /// is reset to 0 and OK is enabled without waiting for the worker to finish.
        /// </summary>
        private void DoLogFilesProcessingConclusion() {
            cmdCancel.Enabled = false;
            backgroundWorker.CancelAsync();

            if (DownloadEngine.Started) {
                DownloadEngine.Stop();
            }

            if (CollectorEngine.Started) {
                CollectorEngine.Stop();
            }

            cmdOk.Enabled = true;
            progressBar.EditValue = 0;
            Cursor = Cursors.Default;
        }

        #endregion

        #region GUI Management

        /// <summary>
        /// When called from another thread, BeginInvoke re-posts the same method without blocking
        /// the caller; on the UI thread the call takes the else branch.
        /// </summary>
        private void UpdateTextAsync(string theText) {
            if (InvokeRequired) {
                BeginInvoke(new SetStatusTextDelegate(UpdateTextAsync), new object[] { theText });
            }
            else {
                lblStatus.Text = theText;
            }
        }

        private void UpdateProgressBarAsync(int progressValue) {
            if (InvokeRequired) {
                BeginInvoke(new SetProgressDelegate(UpdateProgressBarAsync), new object[] { progressValue });
            }
            else {
                progressBar.EditValue = progressValue;
            }
        }

        private void UpdateApplicationEventLogAsync(DateTime theDate, string description) {
            if (InvokeRequired) {
                BeginInvoke(new AddLogItemDelegate(UpdateApplicationEventLogAsync), new object[] { theDate, description });
            }
            else {
                // The two strings follow the column order timestamp, then description;
                // EnsureVisible scrolls the list to the newest entry.
                var item = new System.Windows.Forms.ListViewItem(new string[] { theDate.ToString(), description });
                lvwEventLog.Items.Add(item);
                item.EnsureVisible();
            }
        }

        #endregion
    }
}
