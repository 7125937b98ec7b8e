/*
 * Lets a user pick a log file and server type, parses the file on a BackgroundWorker, and shows
 * live counts of the parsed events in labels and a pie chart. The Start handler starts the worker
 * run and a separate polling thread. DoWork hands the worker and its event args to LogFileParser,
 * whose progress reports arrive in backgroundWorker_ProgressChanged on the UI thread; there
 * m_Connects is bumped and CountState sorts each state into the counters. The polling thread reads
 * those shared counters every 303 ms and queues label and chart updates with BeginInvoke until the
 * worker stops. Pressing Start again during a run, or closing the form, goes through StopAll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BriveZo.Core.Win.Logging;
using BriveZo.Business.Domain;
using BriveZo.Business.Parsing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MethodInvoker = System.Windows.Forms.MethodInvoker;

namespace BriveZo.Reporter.Presentation
{
    using Resources = BriveZo.Resources.Properties.Resources;

    internal sealed partial class LogAnalyzerForm : XtraForm
    {
        /// <summary>
        /// True while a run is active, so the Start button acts as Cancel; set by the Start handler
        /// and cleared by the completion handler or by a cancel press.
        /// </summary>
        private bool m_Exit;
        /// <summary>
        /// Counts non-null parsing states passed to CountState; each one also lands in exactly one
        /// of the category counters below.
        /// </summary>
        private long m_Rows;
        /// <summary>
        /// Counts every progress report that carries a user state, even one whose State is null,
        /// and is the denominator of every percentage NormalizeValue shows.
        /// </summary>
        private long m_Connects;
        private long m_Disconnects;
        private long m_Errors;
        private long m_Rejects;
        private long m_Completions;
        private long m_Other;
        /// <summary>
        /// Polling thread running Worker, created anew by the Start handler for each run.
        /// </summary>
        private Thread m_Worker;
        /// <summary>
        /// Keeps the Worker loop alive; cleared by StopAll, or by Worker itself once the
        /// BackgroundWorker is no longer busy.
        /// </summary>
        private bool m_isBusy;

        internal LogAnalyzerForm()
        {
            InitializeComponent();

            // Fills the combo with every ServerTypes value in declaration order and selects the
            // first, so a server type is chosen before any run.
            var servers = Enum.GetValues(typeof(ServerTypes));
            foreach (ServerTypes s in servers)
            {
                cbServerType.Properties.Items.Add(new ComboBoxItem(s));
            }
            cbServerType.SelectedIndex = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_Container != null))
            {
                m_Container.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Requests cancellation of the BackgroundWorker, zeroes the progress bar and clears
        /// m_isBusy so the polling thread leaves its loop at its next check; the counters keep
        /// their values.
        /// </summary>
        private void StopAll()
        {
            backgroundWorker.CancelAsync();
            progressBarControl.EditValue = 0;
            m_isBusy = false;
        }

        /// <summary>
        /// Only exact ServerEvent or ServerSession types count as events, and subclasses fall into
        /// m_Other. Error, Reject and Service go to their own counters; every other event type,
        /// Unknown included, is counted as a disconnect.
        /// </summary>
        private void CountState(ParsingState state)
        {
            m_Rows++;

            Type stateType = state.State.GetType();
            if (typeof (ServerEvent) == stateType ||
                typeof (ServerSession) == stateType)
            {
                IServerEvent stateObject = state.State as IServerEvent;
                switch (stateObject.Type)
                {
                    case ServerEventTypes.Error:
                        m_Errors++;
                        break;
                    case ServerEventTypes.Reject:
                        m_Rejects++;
                        break;
                    case ServerEventTypes.Service:
                        m_Completions++;
                        break;
                    default:
                        m_Disconnects++;
                        break;
                }
            }
            else
            {
                m_Other++;
            }
        }

        /// <summary>
        /// Runs on m_Worker, not the UI thread, so every control update is queued with BeginInvoke.
        /// </summary>
        private void Worker()
        {
            m_isBusy = true;

            while (m_isBusy && !IsDisposed && !Disposing)
            {
                // When the parse has finished the flag is cleared, but this pass still runs, so
                // the labels and chart get one last update with the final counts.
                if (!backgroundWorker.IsBusy)
                {
                    m_isBusy = false;
                }

                // Reports whose State was null, e.g. 120 reports with 115 counted states leave 5.
                long rowsCount = m_Connects - m_Rows;

                lblErrors.BeginInvoke(new MethodInvoker(() => lblErrors.Text = NormalizeValue(m_Connects, m_Errors)));

                lblRejects.BeginInvoke(new MethodInvoker(() => lblRejects.Text = NormalizeValue(m_Connects, m_Rejects)));

                lblCompletions.BeginInvoke(new MethodInvoker(() => lblCompletions.Text = NormalizeValue(m_Connects, m_Completions)));

                lblRatingByRows.BeginInvoke(new MethodInvoker(() => lblRatingByRows.Text = NormalizeValue(m_Connects, m_Rows)));

                lblAccepts.BeginInvoke(new MethodInvoker(() => lblAccepts.Text = m_Connects.ToString()));

                lblDisconnects.BeginInvoke(new MethodInvoker(() => lblDisconnects.Text = NormalizeValue(m_Connects, m_Disconnects)));

                lblRatingByIncomplete.BeginInvoke(new MethodInvoker(() => lblRatingByIncomplete.Text = NormalizeValue(m_Connects, m_Other)));

                lblLogRows.BeginInvoke(new MethodInvoker(() => lblLogRows.Text = NormalizeValue(m_Connects, rowsCount)));

                // The four slices pair by position with the labels below; both arrays are rebuilt
                // each pass and captured by the lambda, so the chart binds this pass's values.
                double[] chartValues = new double[]
                                           {
                                               m_Rows, m_Other, m_Disconnects, rowsCount
                                           };
                string[] chartLabels = new string[]
                                           {
                                               "from", "to", "after", "rating"
                                           };

                chart.BeginInvoke(new MethodInvoker(() =>
                                                        {
                                                            chart.BeginInit();
                                                            chart.Series[0].Points.DataBindXY(chartLabels, chartValues);
                                                            chart.EndInit();
                                                        }));
                // Throttles refreshes to about three per second.
                System.Threading.Thread.Sleep(303);
            }
        }

        /// <summary>
        /// Formats a count with its share of all connects, e.g. 25 of 200 gives 25 followed by
        /// 12.5% in brackets, styled by the current culture. A zero count or zero connects returns
        /// a resource string instead, which also avoids dividing by zero.
        /// </summary>
        private string NormalizeValue(long connectsCount, long customValue)
        {
            if (customValue == 0 || connectsCount == 0)
            {
                return ResourceStrings.GetString(2007276695);
            }

            return string.Format("{0:#} ({1:P1})", customValue, (decimal)customValue / (decimal)connectsCount);
        }

        /// <summary>
        /// Runs on the worker thread. It reads the combo and text boxes directly, builds a
        /// temporary Server from them, and lets LogFileParser, given the worker and its event args,
        /// read the file named in tbLogAddress. An exception thrown here reaches the completion
        /// handler as e.Error.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Resets the per-state counters again; m_Connects and m_Completions are reset only by
            // the Start handler.
            m_Rows = m_Errors = m_Rejects = m_Other = m_Disconnects = 0;
            Server tmpServer = new Server
            {
                Type = (ServerTypes) cbServerType.SelectedItem,
                Name = ResourceStrings.GetString(2007276778),
                MediaProgram = new MediaProgram {Profile = new Profile()}
            };
            // Mount is set only when the box has text.
            if (!string.IsNullOrEmpty(textMount.Text))
            {
                tmpServer.Mount = textMount.Text;
            }
            LogFileParser parser = new LogFileParser(0, backgroundWorker, e, tmpServer);
            parser.ParseFile(tbLogAddress.Text);
        }

        /// <summary>
        /// Raised on the UI thread for each report from the parser. Any report with a user state
        /// bumps m_Connects; only one with a non-null State is shown and counted.
        /// </summary>
        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarControl.EditValue = e.ProgressPercentage;
            if (e.UserState != null)
            {
                ParsingState state = (ParsingState) e.UserState;
                m_Connects++;
                if (state.State != null)
                {
                    // Exact type checks. A parse failure replaces the message box text with its
                    // message, its inner message, its line and a newline; an Unknown event
                    // replaces it with the cannot-parse text. Both still reach CountState, where a
                    // ParsingException counts as other.
                    if (state.State.GetType() == typeof(ParsingException))
                    {
                        ParsingException parsingException = state.State as ParsingException;
                        this.textBox1.Text =
                            string.Format(
                                ResourceStrings.GetString(2007276740),
                                parsingException.Message,
                                parsingException.InnerException != null ?  parsingException.InnerException.Message : "",
                                parsingException.Line,
                                Environment.NewLine);
                    }
                    else if (state.State.GetType() == typeof(ServerEvent))
                    {
                        ServerEvent serverEvent = state.State as ServerEvent;
                        if (serverEvent != null && serverEvent.Type == ServerEventTypes.Unknown)
                        {
                            textBox1.Text = string.Format(
                                Resources.LogCantParse + Environment.NewLine,
                                serverEvent.Message);
                        }
                    }

                    CountState(state);
                }
            }
        }

        /// <summary>
        /// Stops a running parse before the form closes, then logs usage with a resource name and
        /// this form's type name; the Shown handler makes a matching call when the form opens.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                StopAll();
            }
            string wareName = ResourceStrings.GetString(2007273601);
            NorlaTiaHelper.LogUsageAsync(wareName, this.GetType().ToString());
        }
    }

    partial class LogAnalyzerForm
    {
        #region Designer

        private System.ComponentModel.IContainer m_Container;
        /// <summary>
        /// Pie chart whose single series Worker rebinds to the four counters on each pass.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chart;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        /// <summary>
        /// Reports progress and supports cancellation. Its completion handler restores the Start
        /// caption and inputs, then appends either the error message or the parsing summary to
        /// textBox1.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private System.Windows.Forms.TextBox textBox1;
        private SimpleButton btnSearch;
        private SimpleButton btnStart;
        private ComboBoxEdit cbServerType;
        private TextEdit tbLogAddress;
        private LabelControl lblLogFileAddress;
        private LabelControl lblServerType;
        private GroupControl groupControl1;
        private LabelControl lblConnectsCaption;
        private LabelControl lblDisconnectsCaption;
        private LabelControl lblErrorsCaption;
        private LabelControl lblRejectsCaption;
        private LabelControl lblLogRowsCaption;
        private LabelControl lblLogRows;
        private LabelControl lblDisconnects;
        private LabelControl lblErrors;
        private LabelControl lblRejects;
        private LabelControl lblAccepts;
        private LabelControl lblRatingByRowsCaption;
        private LabelControl lblRatingByRows;
        private LabelControl lblCompletionsCaption;
        private LabelControl lblCompletions;
        private LabelControl lblIncompleteCaption;
        private LabelControl lblRatingByIncomplete;
        private ProgressBarControl progressBarControl;
        private LabelControl lblMount;
        private TextEdit textMount;
        #endregion

        #region Windows Form Designer

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// его содержимое в редакторе кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogAnalyzerForm));
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnSearch = new DevExpress.XtraEditors.SimpleButton();
            this.btnStart = new DevExpress.XtraEditors.SimpleButton();
            this.cbServerType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tbLogAddress = new DevExpress.XtraEditors.TextEdit();
            this.lblLogFileAddress = new DevExpress.XtraEditors.LabelControl();
            this.lblServerType = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lblLogRows = new DevExpress.XtraEditors.LabelControl();
            this.lblLogRowsCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblAccepts = new DevExpress.XtraEditors.LabelControl();
            this.lblConnectsCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblCompletions = new DevExpress.XtraEditors.LabelControl();
            this.lblCompletionsCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblRatingByIncomplete = new DevExpress.XtraEditors.LabelControl();
            this.lblDisconnects = new DevExpress.XtraEditors.LabelControl();
            this.lblRejects = new DevExpress.XtraEditors.LabelControl();
            this.lblErrors = new DevExpress.XtraEditors.LabelControl();
            this.lblRatingByRows = new DevExpress.XtraEditors.LabelControl();
            this.lblIncompleteCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblDisconnectsCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblRejectsCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblErrorsCaption = new DevExpress.XtraEditors.LabelControl();
            this.lblRatingByRowsCaption = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblMount = new DevExpress.XtraEditors.LabelControl();
            this.textMount = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbServerType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLogAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // chart
            // 
            this.chart.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Area3DStyle.Enable3D = true;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea";
            this.chart.ChartAreas.Add(chartArea1);
            resources.ApplyResources(this.chart, "chart");
            this.chart.Name = "chart";
            this.chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            series1.ChartArea = "ChartArea";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
            series1.CustomProperties = "PieLabelStyle=Outside, PieLineColor=DimGray";
            series1.Name = "Series";
            series1.XValueMember = ResourceStrings.GetString(2007276512);
            series1.YValueMembers = ResourceStrings.GetString(2007273543);
            this.chart.Series.Add(series1);
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler((sender, e) =>
                                                                                                                {
                                                                                                                    btnStart.Text =
                                                                                                                        Resources.ButtonStart;
                                                                                                                    btnSearch.Enabled =
                                                                                                                        true;
                                                                                                                    tbLogAddress.Enabled =
                                                                                                                        true;

                                                                                                                    if (e.Error != null)
                                                                                                                    {
                                                                                                                        textBox1.Text += e.Error.Message + Environment.NewLine;
                                                                                                                        m_Exit = false;
                                                                                                                        return;
                                                                                                                    }

                                                                                                                    // ParsingResult
                                                                                                                    string resultper_ParsingResultmessage =
                                                                                                                        String.Format(Resources
                                                                                                                                          .MessageParsingResult,
                                                                                                                                      m_Connects,
                                                                                                                                      m_Rows,
                                                                                                                                      m_Completions,
                                                                                                                                      m_Errors,
                                                                                                                                      m_Rejects,
                                                                                                                                      m_Disconnects,
                                                                                                                                      m_Other).
                                                                                                                            Replace("\\r\\n",
                                                                                                                            	Environment.
                                                                                                                            		NewLine);
                                                                                                                    textBox1.Text +=
                                                                                                                        resultper_ParsingResultmessage;
                                                                                                                    m_Exit = false;
                                                                                                                });
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler((sender, e) =>
                                                            {
                                                                if (
                                                                    openFileDialog.ShowDialog() ==
                                                                    DialogResult.
                                                                        	OK)
                                                                {
                                                                    if (
                                                                    	!
                                                                        string.
                                                                        	IsNullOrEmpty
                                                                        	(
                                                                        		openFileDialog
                                                                        			.
                                                                        			FileName))
                                                                    {
                                                                        tbLogAddress.
                                                                        	Text =
                                                                            openFileDialog
                                                                            	.
                                                                            	FileName;
                                                                        btnStart.
                                                                        	Enabled
                                                                            =
                                                                            true;
                                                                    }
                                                                }
                                                            });
            // 
            // btnStart
            // 
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.Name = "btnStart";
            this.btnStart.Click += new System.EventHandler((sender, e) =>
                                                           {
                                                               if (m_Exit)
                                                               {
                                                                   m_Exit = false;
                                                                   StopAll();
                                                               }
                                                               else
                                                               {
                                                                   if (backgroundWorker.IsBusy)
                                                                   {
                                                                       return;
                                                                   }
                                                                   m_Rows =
                                                                   	m_Connects =
                                                                   	m_Errors =
                                                                   	m_Other =
                                                                   	m_Completions =
                                                                   	m_Disconnects
                                                                   		=
                                                                   		m_Rejects =
                                                                   		0;
                                                                   backgroundWorker
                                                                   	.
                                                                       RunWorkerAsync
                                                                   	();
                                                                   btnStart.Text
                                                                       =
                                                                       Resources
                                                                       	.
                                                                       	ButtonCancel;
                                                                   m_Exit =
                                                                       true;
                                                                   btnSearch
                                                                   	.
                                                                   	Enabled =
                                                                       false;
                                                                   tbLogAddress
                                                                   	.
                                                                   	Enabled =
                                                                       false;
                                                                   m_Worker =
                                                                   	new
                                                                   		Thread
                                                                   		(
                                                                   		Worker
                                                                   		);
                                                                   m_Worker
                                                                   	.
                                                                   	Start
                                                                   	();

                                                                   // Here
                                                                   // message
                                                                   // about
                                                                   // parsing
                                                                   // starting
                                                                   textBox1
                                                                   	.
                                                                   	Text =
                                                                       Resources
                                                                       	.
                                                                       	MessageParsingStarted
                                                                       	.
                                                                       	Replace
                                                                       	(
                                                                       		"\\r\\n",
                                                                       		Environment
                                                                       			.
                                                                       			NewLine);
                                                               }
                                                           });
            // 
            // cbServerType
            // 
            resources.ApplyResources(this.cbServerType, "cbServerType");
            this.cbServerType.Name = "cbServerType";
            this.cbServerType.Properties.Buttons.AddRange(new[]
                                                              {
                                                                  new DevExpress.XtraEditors.Controls.EditorButton(
                                                                      ((DevExpress.XtraEditors.Controls.ButtonPredefines
                                                                       )
                                                                       (resources.
                                                                        GetObject
                                                                           ("cbServerType.Properties.Buttons"))))
                                                              }
                );
            // 
            // tbLogAddress
            // 
            resources.ApplyResources(this.tbLogAddress, "tbLogAddress");
            this.tbLogAddress.Name = "tbLogAddress";
            // 
            // lblLogFileAddress
            // 
            resources.ApplyResources(this.lblLogFileAddress, "lblLogFileAddress");
            this.lblLogFileAddress.Name = "lblLogFileAddress";
            // 
            // lblServerType
            // 
            resources.ApplyResources(this.lblServerType, "lblServerType");
            this.lblServerType.Name = "lblServerType";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lblLogRows);
            this.groupControl1.Controls.Add(this.lblLogRowsCaption);
            this.groupControl1.Controls.Add(this.lblAccepts);
            this.groupControl1.Controls.Add(this.lblConnectsCaption);
            this.groupControl1.Controls.Add(this.lblCompletions);
            this.groupControl1.Controls.Add(this.lblCompletionsCaption);
            this.groupControl1.Controls.Add(this.lblRatingByIncomplete);
            this.groupControl1.Controls.Add(this.lblDisconnects);
            this.groupControl1.Controls.Add(this.lblRejects);
            this.groupControl1.Controls.Add(this.lblErrors);
            this.groupControl1.Controls.Add(this.lblRatingByRows);
            this.groupControl1.Controls.Add(this.lblIncompleteCaption);
            this.groupControl1.Controls.Add(this.lblDisconnectsCaption);
            this.groupControl1.Controls.Add(this.lblRejectsCaption);
            this.groupControl1.Controls.Add(this.lblErrorsCaption);
            this.groupControl1.Controls.Add(this.lblRatingByRowsCaption);
            this.groupControl1.Controls.Add(this.chart);
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Name = "groupControl1";
            // 
            // lblLogRows
            // 
            this.lblLogRows.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLogRows.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblLogRows, "lblLogRows");
            this.lblLogRows.Name = "lblLogRows";
            // 
            // lblLogRowsCaption
            // 
            resources.ApplyResources(this.lblLogRowsCaption, "lblLogRowsCaption");
            this.lblLogRowsCaption.Name = "lblLogRowsCaption";
            // 
            // lblAccepts
            // 
            this.lblAccepts.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAccepts.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblAccepts, "lblAccepts");
            this.lblAccepts.Name = "lblAccepts";
            // 
            // lblConnectsCaption
            // 
            resources.ApplyResources(this.lblConnectsCaption, "lblConnectsCaption");
            this.lblConnectsCaption.Name = "lblConnectsCaption";
            // 
            // lblCompletions
            // 
            this.lblCompletions.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCompletions.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblCompletions, "lblCompletions");
            this.lblCompletions.Name = "lblCompletions";
            // 
            // lblCompletionsCaption
            // 
            resources.ApplyResources(this.lblCompletionsCaption, "lblCompletionsCaption");
            this.lblCompletionsCaption.Name = "lblCompletionsCaption";
            // 
            // lblRatingByIncomplete
            // 
            this.lblRatingByIncomplete.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRatingByIncomplete.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblRatingByIncomplete, "lblRatingByIncomplete");
            this.lblRatingByIncomplete.Name = "lblRatingByIncomplete";
            // 
            // lblDisconnects
            // 
            this.lblDisconnects.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDisconnects.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblDisconnects, "lblDisconnects");
            this.lblDisconnects.Name = "lblDisconnects";
            // 
            // lblRejects
            // 
            this.lblRejects.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRejects.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblRejects, "lblRejects");
            this.lblRejects.Name = "lblRejects";
            // 
            // lblErrors
            // 
            this.lblErrors.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblErrors.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblErrors, "lblErrors");
            this.lblErrors.Name = "lblErrors";
            // 
            // lblRatingByRows
            // 
            this.lblRatingByRows.Appearance.Font =
                new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblRatingByRows.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.lblRatingByRows, "lblRatingByRows");
            this.lblRatingByRows.Name = "lblRatingByRows";
            // 
            // lblIncompleteCaption
            // 
            resources.ApplyResources(this.lblIncompleteCaption, "lblIncompleteCaption");
            this.lblIncompleteCaption.Name = "lblIncompleteCaption";
            // 
            // lblDisconnectsCaption
            // 
            resources.ApplyResources(this.lblDisconnectsCaption, "lblDisconnectsCaption");
            this.lblDisconnectsCaption.Name = "lblDisconnectsCaption";
            // 
            // lblRejectsCaption
            // 
            resources.ApplyResources(this.lblRejectsCaption, "lblRejectsCaption");
            this.lblRejectsCaption.Name = "lblRejectsCaption";
            // 
            // lblErrorsCaption
            // 
            resources.ApplyResources(this.lblErrorsCaption, "lblErrorsCaption");
            this.lblErrorsCaption.Name = "lblErrorsCaption";
            // 
            // lblRatingByRowsCaption
            // 
            resources.ApplyResources(this.lblRatingByRowsCaption, "lblRatingByRowsCaption");
            this.lblRatingByRowsCaption.Name = "lblRatingByRowsCaption";
            // 
            // progressBarControl
            // 
            resources.ApplyResources(this.progressBarControl, "progressBarControl");
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Properties.ShowTitle = true;
            // 
            // lblMount
            // 
            resources.ApplyResources(this.lblMount, "lblMount");
            this.lblMount.Name = "lblMount";
            // 
            // textMount
            // 
            resources.ApplyResources(this.textMount, "textMount");
            this.textMount.Name = "textMount";
            // 
            // LogAnalyzerForm
            // 
            this.AcceptButton = this.btnStart;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textMount);
            this.Controls.Add(this.lblMount);
            this.Controls.Add(this.progressBarControl);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.lblServerType);
            this.Controls.Add(this.lblLogFileAddress);
            this.Controls.Add(this.tbLogAddress);
            this.Controls.Add(this.cbServerType);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.textBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LogAnalyzerForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Shown += new System.EventHandler((sender, e) =>
                                                  {
                                                      string wareName = ResourceStrings.GetString(2007273648);
                                                      NorlaTiaHelper.LogUsageAsync(wareName,
                                                                                   GetType().ToString());
                                                  });
            ((System.ComponentModel.ISupportInitialize)(this.chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbServerType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLogAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
