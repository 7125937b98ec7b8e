using System;
using System.Windows.Forms;
using Rebex.Net;

namespace BriveZo.Settings.Presentation
{
    /// <summary>
    /// Lists the folders and files of an FTP server and lets the user pick a file, or a folder when IsForFolder is set.
    /// </summary>
    public partial class FtpPathSelectorForm : DevExpress.XtraEditors.XtraForm
    {
        private const string ParentFolder = "..";

        private Ftp _ftp;
        private string _shownPath;

        public FtpPathSelectorForm()
        {
            InitializeComponent();
            FtpPort = 21;
            FtpPath = "/";
        }

        public string FtpHost { get; set; }

        public int FtpPort { get; set; }

        public string FtpLogin { get; set; }

        public string FtpPassword { get; set; }

        /// <summary>
        /// The folder listed first.
        /// </summary>
        public string FtpPath { get; set; }

        /// <summary>
        /// True to pick a folder, false to pick a file.
        /// </summary>
        public bool IsForFolder { get; set; }

        /// <summary>
        /// The full path of the file or folder picked.
        /// </summary>
        public string FtpSelectedFileName { get; set; }

        public string Host
        {
            get { return FtpHost; }
            set { FtpHost = value; }
        }

        public int Port
        {
            get { return FtpPort; }
            set { FtpPort = value; }
        }

        public string Username
        {
            get { return FtpLogin; }
            set { FtpLogin = value; }
        }

        public string Password
        {
            get { return FtpPassword; }
            set { FtpPassword = value; }
        }

        public string CurrentPath
        {
            get { return FtpPath; }
            set { FtpPath = value; }
        }

        public string SelectedPath
        {
            get { return FtpSelectedFileName; }
            set { FtpSelectedFileName = value; }
        }

        private void FtpPathSelectorForm_Load(object sender, EventArgs e)
        {
            string path = string.IsNullOrEmpty(FtpPath) ? "/" : FtpPath;
            if (!ListFolder(path) && path != "/")
            {
                ListFolder("/");
            }
        }

        /// <summary>
        /// Shows the folders of the path, and its files unless a folder is to be picked; false if it can't be listed.
        /// </summary>
        private bool ListFolder(string path)
        {
            try
            {
                if (_ftp == null)
                {
                    var ftp = new Ftp();
                    ftp.Connect(FtpHost, FtpPort);
                    ftp.Login(FtpLogin, FtpPassword);
                    _ftp = ftp;
                }

                FtpList items = _ftp.GetList(path);
                lstItems.BeginUpdate();
                lstItems.Items.Clear();
                if (path != "/")
                {
                    lstItems.Items.Add(ParentFolder);
                }
                foreach (FtpItem item in items)
                {
                    if (item.IsDirectory)
                    {
                        lstItems.Items.Add(item.Name + "/");
                    }
                }
                if (!IsForFolder)
                {
                    foreach (FtpItem item in items)
                    {
                        if (!item.IsDirectory)
                        {
                            lstItems.Items.Add(item.Name);
                        }
                    }
                }
                lstItems.EndUpdate();

                _shownPath = path;
                lblPath.Text = path;
                return true;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("Unable to list {0}: {1}", path, ex.Message), "FTP");
                return false;
            }
        }

        private static string Combine(string folder, string name)
        {
            return folder.TrimEnd('/') + "/" + name;
        }

        private string ItemPath(string item)
        {
            if (item == ParentFolder)
            {
                string parent = _shownPath.TrimEnd('/');
                parent = parent.Substring(0, parent.LastIndexOf('/') + 1);
                return parent.Length > 1 ? parent.TrimEnd('/') : "/";
            }
            return Combine(_shownPath, item.TrimEnd('/'));
        }

        private static bool IsFolder(string item)
        {
            return item == ParentFolder || item.EndsWith("/");
        }

        private void LstItems_DoubleClick(object sender, EventArgs e)
        {
            string item = lstItems.SelectedItem as string;
            if (item == null)
            {
                return;
            }
            if (IsFolder(item))
            {
                ListFolder(ItemPath(item));
            }
            else
            {
                BtnOk_Click(sender, e);
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            string item = lstItems.SelectedItem as string;
            if (IsForFolder)
            {
                FtpSelectedFileName = item == null || item == ParentFolder ? _shownPath : ItemPath(item);
            }
            else if (item == null)
            {
                return;
            }
            else if (IsFolder(item))
            {
                ListFolder(ItemPath(item));
                return;
            }
            else
            {
                FtpSelectedFileName = ItemPath(item);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FtpPathSelectorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_ftp != null)
            {
                _ftp.Dispose();
                _ftp = null;
            }
        }
    }
}
