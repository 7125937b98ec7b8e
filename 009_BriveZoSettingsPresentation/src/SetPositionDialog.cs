/*
 * Lets the user pick a position in a log's local file, stored as the log's PrimaryMarkerEnd. The
 * constructor loads the current value into the spinner and shows the file's size. Each spinner
 * change re-reads the file at the chosen spot and shows that line's timestamp in the top label. OK
 * writes the value back and persists it; Cancel only closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Commons.Text;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Parsing;
using BriveZo.Business.Utilities;
using BriveZo.Core.Win;
using DevExpress.XtraEditors;
using BriveZo.Core.Win.Logging;
using BriveZo.Settings;

namespace BriveZo.Settings.Presentation {
    public partial class SetPositionDialog : XtraForm {
        public SetPositionDialog(Log log) {
            InitializeComponent();
            Log = log;
            spePosition.Value = log.PrimaryMarkerEnd;

            // If the file size cannot be read, the OK button and spinner are disabled so no
            // position can be saved, and the exception message goes into the label's tooltip.
            try {
                var fileInfo = new FileInfo(Log.GetLocalFileName(ApplicationInfo.LogFilesDirectory));
                lblFileSize.Text = RijndaelEnhanced.GetString(-418870246) + fileInfo.Length;
            } catch (Exception exception) {
                lblFileSize.ForeColor = System.Drawing.Color.Red;
                lblFileSize.Text = RijndaelEnhanced.GetString(-418870258);
                lblFileSize.ToolTip = exception.Message;

                btnOk.Enabled = false;
                spePosition.Enabled = false;
            }
        }

        private Log Log { get; set; }

        private void OnClosed(object sender, FormClosedEventArgs e) {
            NorlaTiaHelper.LogUsageAsync(RijndaelEnhanced.GetString(-418870229), GetType().ToString());
        }

        private void OnShown(object sender, EventArgs e) {
            NorlaTiaHelper.LogUsageAsync(RijndaelEnhanced.GetString(-418870181), GetType().ToString());
        }

        private void OnValueChanged(object sender, EventArgs e) {
            UpdateTimeStamp();
        }

        private void OnCancelClicked(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Update must come before Flush so the changed marker is included when pending changes are
        /// written. The cast to long drops any fraction, so 1234.7 is saved as 1234.
        /// </summary>
        private void OnOkClicked(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Log.PrimaryMarkerEnd = (long)spePosition.Value;
            DomainObject<Log>.Update(Log);
            DomainObject<Log>.Flush();
            Close();
        }

        private void UpdateTimeStamp() {
            string fileName = Log.GetLocalFileName(ApplicationInfo.LogFilesDirectory);
            try {
                using (var logFileReader = new SmartStreamReader(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) {
                    var logReader = new LogFileParser(Log.Server.TimeZone, Log.Server);
                    logReader.DetectParserToBeUsed(logFileReader);
                    // Parser detection uses the same reader, so it runs before this seek. The seek
                    // lands three before the chosen value, so 100 gives 97.
                    logFileReader.AdjustPosition(Convert.ToInt64(spePosition.Value) - 3);
                    string line = logFileReader.ReadLine();

                    IServerEvent e = logReader.Parser.ParseLine(line, Log.Server.TimeZone);
                    DateTime d;
                    // A session shows its end time, falling back to its begin time; other events
                    // use their begin time. A missing time becomes MinValue, which leaves the
                    // label unchanged.
                    if(!(e is ServerSession))
                        d = e.Begin ?? DateTime.MinValue;
                    else {
                        var session = (ServerSession)e;
                        d = session.End.HasValue
                                ? session.End.Value
                                : session.Begin ?? DateTime.MinValue;
                    }

                    if (d != DateTime.MinValue) {
                        labelControl1.Text = RijndaelEnhanced.GetString(-418870188) + d + RijndaelEnhanced.GetString(-418870150);
                    }
                }
            } catch (Exception exception) {
                // Failures to open, read or parse are shown in an error box instead of being
                // thrown, and the label keeps its earlier text.
                string message = string.Format(RijndaelEnhanced.GetString(-418870158), fileName, exception.Message);
                XtraMessageBox.Show(message, RijndaelEnhanced.GetString(-418870114), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
