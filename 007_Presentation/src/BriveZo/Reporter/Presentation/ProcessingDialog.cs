/*
 * Runs a processing strategy on a BackgroundWorker while a modal dialog shows its progress, status
 * text and outcome. Either constructor builds the controls, and the parameterised one also stores
 * the strategy, its parameters and two behaviour flags. Work starts from the Start button or, if
 * requested, as soon as the dialog is shown. The worker hands the strategy its parameters, itself
 * and the DoWork arguments, and its progress and completion events update the label, bar, buttons
 * and DialogResult. After a successful run the dialog can close itself one second later.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Reporter.Presentation
{
    /// <summary>
    /// This class responsible for displaying the processing progress of certain data.
    /// </summary>
    internal sealed class ProcessingDialog : XtraForm
    {
        #region Private Constant and Readonly Fields
        /// <summary>
        /// Named log4net logger, passed to _Logger only when the worker finishes with an exception.
        /// </summary>
        private static readonly log4net.ILog _Log = log4net.LogManager.GetLogger("ProcessingDialog");
        private static readonly Logger _Logger = new Logger();
        #endregion

        #region Private Fields
        /// <summary>
        /// Does the actual work on the worker thread, and its Introduction text is the first status
        /// shown.
        /// </summary>
        private IProcessingStrategy _Strategy;
        private object[] _Parameter;
        private readonly Stopwatch _Stopwatch = new Stopwatch();
        /// <summary>
        /// When true, the Shown handler starts processing without waiting for the Start button.
        /// </summary>
        private bool _StartOnAdvance = false;
        /// <summary>
        /// Auto-close applies only to a run that ends without error or cancellation.
        /// </summary>
        private bool _CloseOnSuccess;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnStart;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.ProgressBarControl pbStatus;
        private System.ComponentModel.BackgroundWorker _BackgroundWorker;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public ProcessingDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with parameters
        /// </summary>
        /// <param name="ps">array of parameter</param>
        /// <param name="strategy">processing strategy</param>
        /// <param name="startOnAdvance">start on display</param>
        /// <param name="closeOnFinish">close the dialog after success</param>
        public ProcessingDialog(object[] ps, IProcessingStrategy strategy, bool startOnAdvance, bool closeOnFinish)
        {
            // InitializeComponent must run first because it creates lblStatus, and strategy must
            // not be null because its Introduction is read here.
            InitializeComponent();
            _Strategy = strategy;
            _Parameter = ps;
            _CloseOnSuccess = closeOnFinish;
            _StartOnAdvance = startOnAdvance;

            lblStatus.Text = _Strategy.Introduction;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// Start a process and tracking its progress
        /// </summary>
        private void DoProcess()
        {
            // Disabling Start stops a second RunWorkerAsync call while the worker is busy, which
            // BackgroundWorker rejects with an exception.
            Cursor = Cursors.WaitCursor;
            btnStart.Enabled = false;

            // start timing
            _Stopwatch.Start();
            // Returns at once, and progress and completion come back through the ProgressChanged
            // and RunWorkerCompleted handlers.
            _BackgroundWorker.RunWorkerAsync();
        }

        #region Event Handlers
        private void ProcessingDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path logs usage here, including the automatic close after success.
            NorlaTiaHelper.LogUsageAsync("Close", this.GetType().ToString());
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // The cancel handler puts this same resource string on the Start button, so in that
            // state a click resets the bar and closes with OK instead of starting another run.
            if (btnStart.Text == ResourceStrings.GetString(2007275640))
            {
                pbStatus.EditValue = 0;

                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DoProcess();
            }
        }

        private void ProcessingDialog_Shown(object sender, EventArgs e)
        {
            NorlaTiaHelper.LogUsageAsync("Display", this.GetType().ToString());

            // Starting from Shown rather than the constructor lets the dialog appear before the
            // work begins.
            if (_StartOnAdvance)
            {
                lblStatus.Text = BriveZo.Resources.Properties.Resources.ProcessingStarted;

                if(_CloseOnSuccess)
                    lblStatus.Text += " " + BriveZo.Resources.Properties.Resources.ThisDialogWillCloseAutomatically;

                DoProcess();
            }
        }

        private void _BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A null or empty user state leaves the label as it is, but the bar is still updated
            // with the percentage.
            if (e.UserState != null && e.UserState.ToString() != string.Empty)
            {
                lblStatus.Text = string.Format(BriveZo.Resources.Properties.Resources.ProcessStatus,
                    e.UserState.ToString(),
                    e.ProgressPercentage);
            }

            pbStatus.EditValue = e.ProgressPercentage;
        }

        private void _BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // stop timing
            _Stopwatch.Stop();
            // The message uses the Minutes and Seconds components, so a 75-second run shows 1
            // minute and 15 seconds.
            TimeSpan elapsed = _Stopwatch.Elapsed;

            Cursor = Cursors.Default;

            // Cancelled is true only if the strategy set Cancel on the DoWork arguments after
            // seeing CancellationPending.
            if (e.Error == null && !e.Cancelled)
            {
                // no errors encountered & normal completion
                lblStatus.ForeColor = Color.Green;
                lblStatus.Text = String.Format(BriveZo.Resources.Properties.Resources.ProcessSuccessful, elapsed.Minutes, elapsed.Seconds);
                DialogResult = DialogResult.OK;
            }
            else if (e.Error == null && e.Cancelled)
            {
                // cancelled ...
                lblStatus.ForeColor = Color.Orange;
                lblStatus.Text = BriveZo.Resources.Properties.Resources.ProcessCancelled;
                DialogResult = DialogResult.No;
            }
            else if (e.Error != null)
            {
                // log the exception stack
                lblStatus.ForeColor = Color.Red;
                lblStatus.Text = String.Format(BriveZo.Resources.Properties.Resources.ProcessFailed, e.Error.Message);
                _Logger.LogError(_Log, e.Error.Message, e.Error);

                DialogResult = DialogResult.No;
            }

            // Whatever the outcome, Start becomes an enabled OK button and Cancel is disabled.
            btnStart.Text = BriveZo.Resources.Properties.Resources.ButtonOK;
            btnStart.Enabled = true;
            btnCancel.Enabled = false;

            if (_CloseOnSuccess && e.Error == null && !e.Cancelled)
            {
                // A one-second WinForms timer leaves the success message visible, then stops and
                // disposes itself on its first tick. The IsDisposed check skips Close if the user
                // has already closed the dialog.
                var closeTimer = new System.Windows.Forms.Timer { Interval = 1000 };
                closeTimer.Tick += (s, args) =>
                {
                    closeTimer.Stop();
                    closeTimer.Dispose();
                    if (!IsDisposed)
                        Close();
                };
                closeTimer.Start();
            }
        }
        #endregion
        #endregion

        #region Inherited Methods
        /// <summary>
        /// Release any resources we are using
        /// </summary>
        /// <param name="disposing">true if we are disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows generated code
        /// <summary>
        /// Initialize the dialog
        /// Called by the constructor to create and initialize the visual components.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessingDialog));
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.pbStatus = new DevExpress.XtraEditors.ProgressBarControl();
            this._BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler((sender, e) =>
                {
                    if (_BackgroundWorker.IsBusy)
                    {
                        _BackgroundWorker.CancelAsync();

                        btnStart.Enabled = true;
                        btnStart.Text = ResourceStrings.GetString(2007275640);
                        btnCancel.Enabled = false;
                    }
                    else
                    {
                        Close();
                    }
                });
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // pbStatus
            // 
            resources.ApplyResources(this.pbStatus, "pbStatus");
            this.pbStatus.Name = "pbStatus";
            this.pbStatus.Properties.ShowTitle = true;
            // 
            // _BackgroundWorker
            // 
            this._BackgroundWorker.WorkerReportsProgress = true;
            this._BackgroundWorker.WorkerSupportsCancellation = true;
            this._BackgroundWorker.DoWork += new DoWorkEventHandler((s, arg) => this._Strategy.Start(this._Parameter, this._BackgroundWorker, arg));
            this._BackgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this._BackgroundWorker_ProgressChanged);
            this._BackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this._BackgroundWorker_RunWorkerCompleted);
            // 
            // ProcessingDialog
            // 
            this.AcceptButton = this.btnStart;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessingDialog";
            this.FormClosing += new FormClosingEventHandler(this.ProcessingDialog_FormClosing);
            this.Shown += new EventHandler(this.ProcessingDialog_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbStatus.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
