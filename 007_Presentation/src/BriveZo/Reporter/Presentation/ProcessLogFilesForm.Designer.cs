namespace BriveZo.Reporter.Presentation {
    partial class ProcessLogFilesForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessLogFilesForm));
            this.lvwEventLog = new System.Windows.Forms.ListView();
            this.colTimeStamp = new System.Windows.Forms.ColumnHeader();
            this.colDescription = new System.Windows.Forms.ColumnHeader();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.cmdOk = new DevExpress.XtraEditors.SimpleButton();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lvwEventLog
            // 
            resources.ApplyResources(this.lvwEventLog, ResourceStrings.GetString(2007279079));
            this.lvwEventLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTimeStamp,
            this.colDescription});
            this.lvwEventLog.MultiSelect = false;
            this.lvwEventLog.Name = ResourceStrings.GetString(2007279079);
            this.helpProvider.SetShowHelp(this.lvwEventLog, ((bool)(resources.GetObject(ResourceStrings.GetString(2007279098)))));
            this.lvwEventLog.UseCompatibleStateImageBehavior = false;
            this.lvwEventLog.View = System.Windows.Forms.View.Details;
            // 
            // colTimeStamp
            // 
            resources.ApplyResources(this.colTimeStamp, ResourceStrings.GetString(2007278624));
            // 
            // colDescription
            // 
            resources.ApplyResources(this.colDescription, ResourceStrings.GetString(2007278596));
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, ResourceStrings.GetString(2007278622));
            this.lblStatus.Name = ResourceStrings.GetString(2007278622);
            // 
            // cmdCancel
            // 
            resources.ApplyResources(this.cmdCancel, ResourceStrings.GetString(2007275587));
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Name = ResourceStrings.GetString(2007275587);
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, ResourceStrings.GetString(2007278702));
            this.progressBar.Name = ResourceStrings.GetString(2007278702);
            this.progressBar.Properties.ShowTitle = true;
            // 
            // cmdOk
            // 
            resources.ApplyResources(this.cmdOk, ResourceStrings.GetString(2007275627));
            this.cmdOk.Name = ResourceStrings.GetString(2007275627);
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.HelpNamespace = global::BriveZo.Reporter.Properties.Settings.Default.DocumentationFile;
            // 
            // ProcessLogFilesForm
            // 
            this.AcceptButton = this.cmdOk;
            resources.ApplyResources(this, ResourceStrings.GetString(2007276658));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lvwEventLog);
            this.DoubleBuffered = true;
            this.helpProvider.SetHelpKeyword(this, resources.GetString(ResourceStrings.GetString(2007271831)));
            this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject(ResourceStrings.GetString(2007271919)))));
            this.Name = ResourceStrings.GetString(2007278712);
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject(ResourceStrings.GetString(2007271477)))));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcessLogFilesForm_FormClosing);
            this.Shown += new System.EventHandler(this.ProcessLogFilesForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvwEventLog;
        private System.Windows.Forms.ColumnHeader colTimeStamp;
        private System.Windows.Forms.ColumnHeader colDescription;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private DevExpress.XtraEditors.SimpleButton cmdOk;
        private System.Windows.Forms.HelpProvider helpProvider;
    }
}
