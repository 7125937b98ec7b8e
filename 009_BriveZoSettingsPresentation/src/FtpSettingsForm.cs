/*
 * Edits an FTP connection held as one URI string. The constructor splits the incoming URI into
 * host, port, credentials and path fields. The path button opens FtpPathSelectorForm with the
 * current field values and writes back the folder the user picks. OK rebuilds the URI from the
 * fields into FtpSettings, and the caller reads that property after the dialog closes.
 */
using System;
using System.Windows.Forms;
using log4net;

namespace BriveZo.Settings.Presentation
{
    public partial class FtpSettingsForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing field for FtpSettings. It holds either the constructor's input or the URI
        /// rebuilt by OK.
        /// </summary>
        private string _ftpSettings;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(FtpSettingsForm));

        //constructor
        public FtpSettingsForm(string ftpUri)
        {
            InitializeComponent();
            // The URI is assigned before parsing, so FtpSettings keeps the raw input even when the
            // Uri constructor throws on a null or relative string. Fields filled before the
            // failure keep their values.
            FtpSettings = string.Empty;

            try
            {
                FtpSettings = ftpUri;
                var uri = new Uri(ftpUri);
                txtFtpHost.Text = uri.Host;
                txtFtpPort.Value = Convert.ToDecimal(uri.Port);
                
                // Credentials are filled only when the user info contains a colon. With "user"
                // alone, both boxes stay empty.
                if (!string.IsNullOrEmpty(uri.UserInfo) && uri.UserInfo.IndexOf(':') > -1)
                {
                    // The count of 2 splits only at the first colon. "a:b:c" gives the username
                    // "a" and the password "b:c".
                    var userInfo = uri.UserInfo.Split(new[] { ':' }, 2);
                    txtFtpUsername.Text = Uri.UnescapeDataString(userInfo[0]);
                    txtFtpPassword.Text = Uri.UnescapeDataString(userInfo[1]);
                }

                txtFtpFile.Text = uri.PathAndQuery;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
        }

        public string FtpSettings
        {
            get { return _ftpSettings; }
            set { _ftpSettings = value; }
        }

        /// <summary>
        /// Path selector button for the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFtpPathSelector_Click(object sender, EventArgs e)
        {
            try
            {
                //shows selector form
                using (var dialog = new FtpPathSelectorForm {
                                                Host = txtFtpHost.Text,
                                                Port = Convert.ToInt32(txtFtpPort.Value),
                                                Username = txtFtpUsername.Text,
                                                Password = txtFtpPassword.Text
                                            })
                {
                    // Leading slashes are collapsed to one, so "//dir/x" and "dir/x" both become
                    // "/dir/x".
                    dialog.CurrentPath = "/" + txtFtpFile.Text.TrimStart('/');
                    dialog.IsForFolder = true;

                    DialogResult result = dialog.ShowDialog();

                    if (result == DialogResult.OK)
                    {
                        // The field changes only when the selector returns OK.
                        txtFtpFile.Text = dialog.SelectedPath;
                    }
                }
            }
            catch
            {
                // Any exception, including one from converting the port, shows this single
                // message.
                DevExpress.XtraEditors.XtraMessageBox.Show("Error fetching the Ftp file structure. Please make sure that the username and password are correct and Ftp port is open.");
            }
        }

        /// <summary>
        /// Ok button for the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            FtpSettings = string.Format("ftp://{0}:{1}@{2}:{3}//{4}",
                                        Uri.EscapeDataString(txtFtpUsername.Text),
                                        Uri.EscapeDataString(txtFtpPassword.Text),
                                        txtFtpHost.Text,
                                        Convert.ToInt32(txtFtpPort.Value),
                                        "/" + txtFtpFile.Text.TrimStart('/'));
            Close();
        }

        /// <summary>
        /// Cancel button for the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // FtpSettings keeps the constructor's value, so a caller that reads it after Cancel
            // gets the original URI back.
            Close();
        }
    }
}
