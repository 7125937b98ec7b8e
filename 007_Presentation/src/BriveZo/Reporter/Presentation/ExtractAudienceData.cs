/*
 * Exports audience session data to a comma-separated text file chosen by the user. The constructor
 * fills the program list and sets default dates and precision. Extract_button_Click checks the
 * output path, builds a ReportFilters from the controls (date range, servers, groupings from three
 * checked lists, precision) and passes it to the BackgroundWorker. bwkParser_DoWork fetches rows
 * through ReportingService.ExtractSessions, then writes a header and one line per row while
 * reporting progress. bwkParser_RunWorkerCompleted shows a completion message unless the run was
 * cancelled, then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using log4net;
using System.Threading;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Reporter.Presentation
{
    /// <summary>
    /// Modal dialog. Every extraction runs on bwkParser, and the UI thread only starts it, shows
    /// its progress and reacts to its completion.
    /// </summary>
    public class ExtractAudienceData : XtraForm
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof (ExtractAudienceData));

        /// <summary>
        /// Read once when the type is initialized, so later changes to the logger level are not
        /// seen here.
        /// </summary>
        private static readonly bool Debug = Log.IsDebugEnabled;

        private System.ComponentModel.IContainer components = null;
        private SaveFileDialog outDialog;
        private BackgroundWorker bwkParser;
        private LabelControl dateFrom_lbl;
        private CheckedComboBoxEdit lstSubscriberDimensionExtract;
        private SimpleButton Cancel_button;
        private ComboBoxEdit mediaProgram_cmb;
        private TextEdit output_txt;
        private DateEdit dateFrom_date;
        private SimpleButton output_button;
        private SimpleButton Extract_button;
        private LabelControl dateTo_lbl;
        private LabelControl mediaProgram_lbl;
        private LabelControl precision_lbl;
        private LabelControl subscriberDimension_lbl;
        private LabelControl progDimension_lbl;
        private LabelControl metric_lbl;
        private LabelControl output_lbl;
        private ComboBoxEdit precision_cmb;
        private DateEdit dateTo_date;
        private CheckedComboBoxEdit lstProgDimensionExtract;
        private CheckedComboBoxEdit lstMetricExtract;
        private ProgressBarControl extract_progress;
        private HelpProvider helpProvider;
        /// <summary>
        /// Copied from output_txt on the UI thread just before RunWorkerAsync, so the worker thread
        /// reads this field and never touches the text box.
        /// </summary>
        private string outputPath;

        /// <summary>
        /// The loop below uses mediaProgram_cmb, so InitializeComponent must run before it.
        /// </summary>
        public ExtractAudienceData(Profile profile)
        {
            Profile = profile;
            InitializeComponent();

            foreach (MediaProgram netProgram in this.Profile.MediaPrograms)
                this.mediaProgram_cmb.Properties.Items.Add(netProgram);

            // Inserted after the programs, so the "all programs" entry sits at index 0 and each
            // program shifts to 1..n. Extract_button_Click depends on index 0 meaning every server
            // of the profile.
            this.mediaProgram_cmb.Properties.Items.Insert(0, BriveZo.Resources.Strings.AllProgram);
            this.mediaProgram_cmb.SelectedIndex = 0;

            DateTime cTime = DateTime.Now;
            // The range defaults to the first day of the current month through the current moment.
            this.dateFrom_date.EditValue =
                new DateTime(cTime.Year,
                             cTime.Month,
                             1);
            this.dateTo_date.EditValue = cTime;
            // Index 0 is the entry that Extract_button_Click maps to HistoryPrecision.Session.
            this.precision_cmb.SelectedIndex = 0;
        }

        /// <summary>
        /// Supplies the program list in the constructor and the full server list when "all
        /// programs" is selected.
        /// </summary>
        private Profile Profile { get; set; }

        private void mediaProgramInfo_button_Click(object sender, EventArgs e)
        {
        }

        private void Cancel_button_Click(object sender, EventArgs e)
        {
            if (this.bwkParser.IsBusy)
            {
                this.bwkParser.CancelAsync();
            }

            // IsBusy clears only when the worker's completion callback runs, and that callback is
            // posted to this UI thread. The loop therefore pumps messages with DoEvents; sleeping
            // alone would leave it waiting forever. DoEvents also lets an error box raised through
            // Invoke in DoWork appear.
            while (bwkParser.IsBusy)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            this.Cursor = Cursors.Default;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
        private void output_button_Click(object sender, EventArgs e)
        {
            // The path changes only when the user confirms the dialog; cancelling keeps the
            // previous text.
            if (this.outDialog.ShowDialog() == DialogResult.OK)
                this.output_txt.Text = this.outDialog.FileName;
        }

        /// <summary>
        /// Runs on the worker thread, and e.Argument is the ReportFilters built in
        /// Extract_button_Click. For non-session precision, each line begins with an extra date
        /// column from GetDateStamp. For session precision, column 0 holds a number that is turned
        /// into address text in place, and null becomes empty.
        /// </summary>
        private void bwkParser_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var p = (ReportFilters)e.Argument;
                var sessions = ReportingService.ExtractSessions(p);
               
                using (var output = new StreamWriter(this.outputPath, false))
                {
                    output.WriteLine(FormatHeader(p.Precision, p.Grouping));

                    for (int index = 0; index < sessions.Count; index++)
                    {
                        var data = (object[]) sessions[index];
                        if (p.Precision != HistoryPrecision.Session)
                        {
                            output.Write(ReportingHelper.GetDateStamp(p.Precision, data, 1).ToString());
                            output.Write(",");
                        }
                        else {
                            data[0] = data[0] != null ? 
                                Utilities.GetStandardIP(Convert.ToInt64(data[0])) : 
                                string.Empty;                        
                        }

                        PrepareData(data, output);
   
                        // Computed in decimal so the division does not truncate to zero. For
                        // example, index 3 of 8 rows gives 37.5, which Convert.ToInt16 rounds to
                        // 38. The last row reports (n-1)/n, so the bar stays below 100. With zero
                        // rows the loop never runs and nothing is divided.
                        bwkParser.ReportProgress(Convert.ToInt16(Convert.ToDecimal(index)/Convert.ToDecimal(sessions.Count)*100));
                        // Checked after each row is written, so a cancelled run leaves a file that
                        // holds the header and the rows written so far.
                        if (bwkParser.CancellationPending)
                        {
                            e.Cancel = true;
                            break;
                        }
                    }
                    output.Flush();
                    output.Close();
                }
            }
            catch (Exception ex)
            {
                // Setting e.Cancel makes RunWorkerCompleted skip the success message. Invoke runs
                // the error box on the UI thread and blocks this worker until the user dismisses
                // it.
                Log.Error(ex.Message, ex);
                bwkParser.CancelAsync();
                e.Cancel = true;
                this.Invoke(new MethodInvoker(delegate { XtraMessageBox.Show(Resources.Strings.ErrorReport, BriveZo.Resources.Strings.ProgramName); }));
            }
        }

        private void bwkParser_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.extract_progress.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Raised on the UI thread whether the run finished, was cancelled or failed, and the form
        /// closes in every case.
        /// </summary>
        private void bwkParser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            if (!e.Cancelled){
                var result = XtraMessageBox.Show(Resources.Strings.ReportComplete, BriveZo.Resources.Strings.ProgramName);
            }
            this.Close();   
        }

        private void Close_button_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Extract_button_Click(object sender, EventArgs e)
        {
            // Stops here with a message when no output file has been chosen.
            if (!ValidateProperties())
                return;

            this.Cursor = Cursors.WaitCursor;
            var filters = new ReportFilters();
            filters.From = (DateTime)this.dateFrom_date.EditValue;
            filters.To = (DateTime)this.dateTo_date.EditValue;

            IList<Server> servers = new List<Server>();
            // Index 0 is the "all programs" entry, so every server of the profile is used.
            // Otherwise the selected program's own server list is taken.
            if (this.mediaProgram_cmb.SelectedIndex == 0)
            {
                foreach (Server server in this.Profile.Servers)
                    servers.Add(server);
            }
            else
                servers = ((MediaProgram)this.mediaProgram_cmb.SelectedItem).Servers;

            filters.Servers = servers;
            filters.Grouping = BuildGrouping();

            // Item text is parsed case-insensitively as a HistoryPrecision name, so every entry
            // after index 0 must match an enum member name or Enum.Parse throws.
            if (this.precision_cmb.SelectedIndex > 0)
                filters.Precision = (HistoryPrecision)Enum.Parse(typeof(HistoryPrecision), this.precision_cmb.SelectedItem.ToString(), true);
            else
                filters.Precision = HistoryPrecision.Session;

            // Disabled so a second click cannot call RunWorkerAsync while the worker is busy,
            // which would throw InvalidOperationException.
            this.Extract_button.Enabled = false;
            // Shows partial progress until the worker's first report replaces it.
            this.extract_progress.EditValue = 30;
            this.outputPath = this.output_txt.Text;
            this.bwkParser.RunWorkerAsync(filters);
        }

        /// <summary>
        /// Writes each field's ToString with a comma after it, so every line ends with a comma. For
        /// example, {"a", null, 5} becomes "a,,5,". Values are written as they are, with no
        /// quoting.
        /// </summary>
        private void PrepareData(object[] data, StreamWriter output)
        {
            foreach (object field in data)
            {
                output.Write(field != null ? field.ToString() : String.Empty);
                output.Write(",");
            }
            output.WriteLine();
        }

        /// <summary>
        /// Starts with the address label for session precision; otherwise starts with the date
        /// label followed by the precision's label. An unmatched precision adds nothing after the
        /// date label.
        /// </summary>
        private string FormatHeader(HistoryPrecision precision, IList<HistoryGrouping> columns)
        {
            var sb = new StringBuilder();
            if (precision == HistoryPrecision.Session)
                sb.Append(Resources.Strings.IPAddress);
            else
            {
                sb.Append(Resources.Strings.Date);
                switch (precision) 
                {
                    case(HistoryPrecision.Hourly):
                        sb.Append(Resources.Strings.Hourly);
                        break;
                    case(HistoryPrecision.Daily):
                        sb.Append(BriveZo.Resources.Strings.Daily);
                        break;
                    case(HistoryPrecision.Weekly):
                        sb.Append(Resources.Strings.Weekly);
                        break;
                    case(HistoryPrecision.Monthly):
                        sb.Append(Resources.Strings.Monthly);
                        break;
                    case(HistoryPrecision.Yearly):
                        sb.Append(Resources.Strings.Yearly);
                        break;
                    default:
                        break;
                } 
            }

            // Labels follow the order of the list BuildGrouping returns: metric items, then
            // program dimensions, then subscriber dimensions.
            foreach (HistoryGrouping grouping in columns)
            {
                switch (grouping)
                {
                    case HistoryGrouping.SubscriberId:
                        sb.Append(BriveZo.Resources.Strings.SubscriberId);
                        break;
                    case HistoryGrouping.AudienceType:
                        sb.Append(BriveZo.Resources.Strings.AudienceType);
                        break;
                    case HistoryGrouping.MediaFormat:
                        sb.Append(BriveZo. Resources.Strings.MediaFormat);
                        break;
                    case HistoryGrouping.Source:
                        sb.Append(BriveZo.Resources.Strings.Source);
                        break;
                    case HistoryGrouping.Browser:
                        sb.Append(BriveZo.Resources.Strings.Browser);
                        break;
                    case HistoryGrouping.Domain:
                        sb.Append(BriveZo.Resources.Strings.Domain);
                        break;
                    case HistoryGrouping.Country:
                        sb.Append(BriveZo.Resources.Strings.Country);
                        break;
                    case HistoryGrouping.ASN:
                        sb.Append(BriveZo.Resources.Strings.ASN);
                        break;
                    case HistoryGrouping.Platform:
                        sb.Append(BriveZo.Resources.Strings.Platform);
                        break;
                    case HistoryGrouping.Organization:
                        sb.Append(BriveZo.Resources.Strings.Organization);
                        break;
                    default:
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Only the output path is checked; the dates and other selections are used as they are.
        /// </summary>
        private bool ValidateProperties()
        {
            if (string.IsNullOrEmpty(this.output_txt.Text))
            {
                var result = XtraMessageBox.Show(BriveZo.Reporter.Resources.Strings.PickFile, BriveZo.Resources.Strings.ProgramErrorSpelling);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Collects checked items in a fixed order: metric list, then program list, then subscriber
        /// list, each in its item order. Matching is by the item's Value string, so an item whose
        /// value has no case below is dropped. For example, checking ASN and Country gives [ASN,
        /// Country]. With nothing checked the list is empty and only the date or address column
        /// gets a header label.
        /// </summary>
        private IList<HistoryGrouping> BuildGrouping()
        {
            IList<HistoryGrouping> grouping = new List<HistoryGrouping>();
            if (this.lstMetricExtract.Properties.Items.Count > 0)
            {
                foreach (CheckedListBoxItem item in this.lstMetricExtract.Properties.Items)
                    if (item.CheckState != CheckState.Checked)
                        continue;
                    else
                    {
                        switch (((ListBoxItem)item).Value.ToString())
                        {
                            case "ASN":
                                grouping.Add(HistoryGrouping.ASN);
                                break;
                            case "Subscriber Id":
                                grouping.Add(HistoryGrouping.SubscriberId);
                                break;
                        }
                    }
            }
            if (this.lstProgDimensionExtract.Properties.Items.Count > 0)
            {
                foreach (CheckedListBoxItem item in this.lstProgDimensionExtract.Properties.Items)
                    if (item.CheckState != CheckState.Checked) 
                        continue;
                    else
                    {
                        switch (((ListBoxItem)item).Value.ToString())
                        {
                            case "Media Format":
                                grouping.Add(HistoryGrouping.MediaFormat);
                                break;
                            case "Audience Type":
                                grouping.Add(HistoryGrouping.AudienceType);
                                break;
                            case "Platform":
                                grouping.Add(HistoryGrouping.Platform);
                                break;
                            case "Organization":
                                grouping.Add(HistoryGrouping.Organization);
                                break;
                        }
                    }
            }
            if (this.lstSubscriberDimensionExtract.Properties.Items.Count > 0)
            {
                foreach (CheckedListBoxItem item in this.lstSubscriberDimensionExtract.Properties.Items)
                    if (item.CheckState != CheckState.Checked) 
                        continue;
                    else
                    {
                        switch (((ListBoxItem)item).Value.ToString())
                        {
                            case "Source":
                                grouping.Add(HistoryGrouping.Source);
                                break;
                            case "Country":
                                grouping.Add(HistoryGrouping.Country);
                                break;
                            case "Domain":
                                grouping.Add(HistoryGrouping.Domain);
                                break;
                            case "Browser":
                                grouping.Add(HistoryGrouping.Browser);
                                break;
                        }
                    }
            }
            return grouping;
        }

        protected override void OnShown(EventArgs e)
        {
            // Logged before base.OnShown raises the Shown event.
            NorlaTiaHelper.LogUsageAsync("Report", GetType().ToString());
            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Logged before base handling raises FormClosed.
            NorlaTiaHelper.LogUsageAsync(ResourceStrings.GetString(2007273601), GetType().ToString());
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. Each control's properties are set between BeginInit
        /// and EndInit. bwkParser is given progress and cancellation support here, and
        /// ReportProgress and CancelAsync require these settings. The checked-item values set here
        /// must match the strings in BuildGrouping.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractAudienceData));
            this.outDialog = new SaveFileDialog();
            this.bwkParser = new BackgroundWorker();
            this.dateFrom_lbl = new LabelControl();
            this.lstSubscriberDimensionExtract = new CheckedComboBoxEdit();
            this.Cancel_button = new SimpleButton();
            this.mediaProgram_cmb = new ComboBoxEdit();
            this.output_txt = new TextEdit();
            this.dateFrom_date = new DateEdit();
            this.output_button = new SimpleButton();
            this.Extract_button = new SimpleButton();
            this.dateTo_lbl = new LabelControl();
            this.mediaProgram_lbl = new LabelControl();
            this.precision_lbl = new LabelControl();
            this.subscriberDimension_lbl = new LabelControl();
            this.progDimension_lbl = new LabelControl();
            this.metric_lbl = new LabelControl();
            this.output_lbl = new LabelControl();
            this.precision_cmb = new ComboBoxEdit();
            this.dateTo_date = new DateEdit();
            this.lstProgDimensionExtract = new CheckedComboBoxEdit();
            this.lstMetricExtract = new CheckedComboBoxEdit();
            this.extract_progress = new ProgressBarControl();
            this.helpProvider = new HelpProvider();
            ((ISupportInitialize)(this.lstSubscriberDimensionExtract.Properties)).BeginInit();
            ((ISupportInitialize)(this.mediaProgram_cmb.Properties)).BeginInit();
            ((ISupportInitialize)(this.output_txt.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateFrom_date.Properties.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dateFrom_date.Properties)).BeginInit();
            ((ISupportInitialize)(this.precision_cmb.Properties)).BeginInit();
            ((ISupportInitialize)(this.dateTo_date.Properties.VistaTimeProperties)).BeginInit();
            ((ISupportInitialize)(this.dateTo_date.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstProgDimensionExtract.Properties)).BeginInit();
            ((ISupportInitialize)(this.lstMetricExtract.Properties)).BeginInit();
            ((ISupportInitialize)(this.extract_progress.Properties)).BeginInit();
            this.SuspendLayout();

            this.outDialog.DefaultExt = ResourceStrings.GetString(2007272849);
            this.outDialog.Filter = ResourceStrings.GetString(2007272859);

            this.bwkParser.WorkerReportsProgress = true;
            this.bwkParser.WorkerSupportsCancellation = true;
            this.bwkParser.DoWork += new DoWorkEventHandler(this.bwkParser_DoWork);
            this.bwkParser.ProgressChanged += new ProgressChangedEventHandler(this.bwkParser_ProgressChanged);
            this.bwkParser.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bwkParser_RunWorkerCompleted);

            this.dateFrom_lbl.Location = new Point(12, 11);
            this.dateFrom_lbl.Name = ResourceStrings.GetString(2007276157);
            this.dateFrom_lbl.Size = new Size(28, 13);
            this.dateFrom_lbl.TabIndex = 0;
            this.dateFrom_lbl.Text = ResourceStrings.GetString(2007272945);

            this.lstSubscriberDimensionExtract.EditValue = string.Empty;
            this.lstSubscriberDimensionExtract.Location = new Point(129, 113);
            this.lstSubscriberDimensionExtract.Name = ResourceStrings.GetString(2007272901);
            this.lstSubscriberDimensionExtract.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstSubscriberDimensionExtract.Properties.Items.AddRange(new CheckedListBoxItem[] {
                new CheckedListBoxItem("Source", "Source"),
                new CheckedListBoxItem("Country", "Country"),
                new CheckedListBoxItem("Domain", "Domain"),
                new CheckedListBoxItem("Browser", "Browser")});
            this.lstSubscriberDimensionExtract.Size = new Size(194, 20);
            this.lstSubscriberDimensionExtract.TabIndex = 9;

            this.Cancel_button.DialogResult = DialogResult.Cancel;
            this.Cancel_button.Location = new Point(304, 268);
            this.Cancel_button.Name = ResourceStrings.GetString(2007275587);
            this.Cancel_button.Size = new Size(75, 23);
            this.Cancel_button.TabIndex = 18;
            this.Cancel_button.Text = ResourceStrings.GetString(2007275612);
            this.Cancel_button.Click += new EventHandler(this.Cancel_button_Click);

            this.mediaProgram_cmb.Location = new Point(129, 64);
            this.mediaProgram_cmb.Name = ResourceStrings.GetString(2007272924);
            this.mediaProgram_cmb.Properties.AllowNullInput = DefaultBoolean.False;
            this.mediaProgram_cmb.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.mediaProgram_cmb.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.mediaProgram_cmb.Size = new Size(254, 20);
            this.mediaProgram_cmb.TabIndex = 5;

            this.output_txt.Location = new Point(129, 189);
            this.output_txt.Name = ResourceStrings.GetString(2007272501);
            this.output_txt.Size = new Size(254, 20);
            this.output_txt.TabIndex = 15;

            this.dateFrom_date.EditValue = null;
            this.dateFrom_date.Location = new Point(129, 12);
            this.dateFrom_date.Name = ResourceStrings.GetString(2007272450);
            this.dateFrom_date.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.dateFrom_date.Properties.DisplayFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.dateFrom_date.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dateFrom_date.Properties.EditFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.dateFrom_date.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.dateFrom_date.Properties.Mask.EditMask = ResourceStrings.GetString(2007272549);
            this.dateFrom_date.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.dateFrom_date.Size = new Size(194, 20);
            this.dateFrom_date.TabIndex = 1;

            this.output_button.Location = new Point(389, 188);
            this.output_button.Name = ResourceStrings.GetString(2007276486);
            this.output_button.Size = new Size(71, 21);
            this.output_button.TabIndex = 16;
            this.output_button.Text = ResourceStrings.GetString(2007272557);
            this.output_button.Click += new EventHandler(this.output_button_Click);

            this.Extract_button.Location = new Point(385, 268);
            this.Extract_button.Name = ResourceStrings.GetString(2007272573);
            this.Extract_button.Size = new Size(75, 23);
            this.Extract_button.TabIndex = 19;
            this.Extract_button.Text = ResourceStrings.GetString(2007272533);
            this.Extract_button.Click += new EventHandler(this.Extract_button_Click);

            this.dateTo_lbl.Location = new Point(12, 37);
            this.dateTo_lbl.Name = ResourceStrings.GetString(2007274360);
            this.dateTo_lbl.Size = new Size(16, 13);
            this.dateTo_lbl.TabIndex = 2;
            this.dateTo_lbl.Text = ResourceStrings.GetString(2007272539);

            this.mediaProgram_lbl.Location = new Point(12, 63);
            this.mediaProgram_lbl.Name = ResourceStrings.GetString(2007274848);
            this.mediaProgram_lbl.Size = new Size(43, 13);
            this.mediaProgram_lbl.TabIndex = 4;
            this.mediaProgram_lbl.Text = ResourceStrings.GetString(2007272621);

            this.precision_lbl.Location = new Point(12, 90);
            this.precision_lbl.Name = ResourceStrings.GetString(2007274808);
            this.precision_lbl.Size = new Size(73, 13);
            this.precision_lbl.TabIndex = 6;
            this.precision_lbl.Text = ResourceStrings.GetString(2007272626);

            this.subscriberDimension_lbl.Location = new Point(12, 116);
            this.subscriberDimension_lbl.Name = ResourceStrings.GetString(2007270413);
            this.subscriberDimension_lbl.Size = new Size(60, 13);
            this.subscriberDimension_lbl.TabIndex = 8;
            this.subscriberDimension_lbl.Text = ResourceStrings.GetString(2007272585);

            this.progDimension_lbl.Location = new Point(12, 140);
            this.progDimension_lbl.Name = ResourceStrings.GetString(2007270656);
            this.progDimension_lbl.Size = new Size(81, 13);
            this.progDimension_lbl.TabIndex = 10;
            this.progDimension_lbl.Text = ResourceStrings.GetString(2007272602);

            this.metric_lbl.Location = new Point(12, 165);
            this.metric_lbl.Name = ResourceStrings.GetString(2007275146);
            this.metric_lbl.Size = new Size(90, 13);
            this.metric_lbl.TabIndex = 12;
            this.metric_lbl.Text = ResourceStrings.GetString(2007272690);

            this.output_lbl.Location = new Point(12, 188);
            this.output_lbl.Name = ResourceStrings.GetString(2007271383);
            this.output_lbl.Size = new Size(54, 13);
            this.output_lbl.TabIndex = 14;
            this.output_lbl.Text = ResourceStrings.GetString(2007272661);

            this.precision_cmb.Location = new Point(129, 87);
            this.precision_cmb.Name = ResourceStrings.GetString(2007273255);
            this.precision_cmb.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.precision_cmb.Properties.Items.AddRange(new object[] {
                ResourceStrings.GetString(2007273276),
                ResourceStrings.GetString(2007275298),
                ResourceStrings.GetString(2007274718),
                ResourceStrings.GetString(2007274709),
                ResourceStrings.GetString(2007274694),
                ResourceStrings.GetString(2007274738)});
            this.precision_cmb.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.precision_cmb.Size = new Size(164, 20);
            this.precision_cmb.TabIndex = 7;

            this.dateTo_date.EditValue = null;
            this.dateTo_date.Location = new Point(129, 38);
            this.dateTo_date.Name = ResourceStrings.GetString(2007273237);
            this.dateTo_date.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.dateTo_date.Properties.DisplayFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.dateTo_date.Properties.DisplayFormat.FormatType = FormatType.DateTime;
            this.dateTo_date.Properties.EditFormat.FormatString = ResourceStrings.GetString(2007272549);
            this.dateTo_date.Properties.EditFormat.FormatType = FormatType.DateTime;
            this.dateTo_date.Properties.Mask.EditMask = ResourceStrings.GetString(2007272549);
            this.dateTo_date.Properties.VistaTimeProperties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            this.dateTo_date.Size = new Size(194, 20);
            this.dateTo_date.TabIndex = 3;

            this.lstProgDimensionExtract.EditValue = string.Empty;
            this.lstProgDimensionExtract.Location = new Point(129, 137);
            this.lstProgDimensionExtract.Name = ResourceStrings.GetString(2007273314);
            this.lstProgDimensionExtract.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstProgDimensionExtract.Properties.Items.AddRange(new CheckedListBoxItem[] {
                new CheckedListBoxItem("Media Format", "Media Format"),
                new CheckedListBoxItem("Audience Type", "Audience Type"),
                new CheckedListBoxItem("Platform", "Platform"),
                new CheckedListBoxItem("Organization", "Organization")});
            this.lstProgDimensionExtract.Size = new Size(331, 20);
            this.lstProgDimensionExtract.TabIndex = 11;

            this.lstMetricExtract.EditValue = string.Empty;
            this.lstMetricExtract.Location = new Point(129, 163);
            this.lstMetricExtract.Name = ResourceStrings.GetString(2007273280);
            this.lstMetricExtract.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.lstMetricExtract.Properties.Items.AddRange(new CheckedListBoxItem[] {
                new CheckedListBoxItem("Subscriber Id", "Subscriber Id"),
                new CheckedListBoxItem("ASN", "ASN")});
            this.lstMetricExtract.Size = new Size(164, 20);
            this.lstMetricExtract.TabIndex = 13;

            this.extract_progress.Location = new Point(12, 230);
            this.extract_progress.Name = ResourceStrings.GetString(2007273311);
            this.extract_progress.Properties.ShowTitle = true;
            this.extract_progress.Size = new Size(448, 27);
            this.extract_progress.TabIndex = 17;

            this.helpProvider.HelpNamespace = BriveZo.Reporter.Properties.Settings.Default.DocumentationFile;

            this.AcceptButton = this.Extract_button;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.Cancel_button;
            this.ClientSize = new Size(475, 303);
            this.Controls.Add(this.extract_progress);
            this.Controls.Add(this.lstMetricExtract);
            this.Controls.Add(this.lstProgDimensionExtract);
            this.Controls.Add(this.dateTo_date);
            this.Controls.Add(this.precision_cmb);
            this.Controls.Add(this.output_lbl);
            this.Controls.Add(this.metric_lbl);
            this.Controls.Add(this.progDimension_lbl);
            this.Controls.Add(this.subscriberDimension_lbl);
            this.Controls.Add(this.precision_lbl);
            this.Controls.Add(this.mediaProgram_lbl);
            this.Controls.Add(this.dateTo_lbl);
            this.Controls.Add(this.Extract_button);
            this.Controls.Add(this.output_button);
            this.Controls.Add(this.dateFrom_date);
            this.Controls.Add(this.output_txt);
            this.Controls.Add(this.mediaProgram_cmb);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.lstSubscriberDimensionExtract);
            this.Controls.Add(this.dateFrom_lbl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.helpProvider.SetHelpKeyword(this, ResourceStrings.GetString(2007273395));
            this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.Icon = (Icon)resources.GetObject(ResourceStrings.GetString(2007276314));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(2007273360);
            this.helpProvider.SetShowHelp(this, true);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(2007273450);
            ((ISupportInitialize)(this.lstSubscriberDimensionExtract.Properties)).EndInit();
            ((ISupportInitialize)(this.mediaProgram_cmb.Properties)).EndInit();
            ((ISupportInitialize)(this.output_txt.Properties)).EndInit();
            ((ISupportInitialize)(this.dateFrom_date.Properties.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateFrom_date.Properties)).EndInit();
            ((ISupportInitialize)(this.precision_cmb.Properties)).EndInit();
            ((ISupportInitialize)(this.dateTo_date.Properties.VistaTimeProperties)).EndInit();
            ((ISupportInitialize)(this.dateTo_date.Properties)).EndInit();
            ((ISupportInitialize)(this.lstProgDimensionExtract.Properties)).EndInit();
            ((ISupportInitialize)(this.lstMetricExtract.Properties)).EndInit();
            ((ISupportInitialize)(this.extract_progress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
