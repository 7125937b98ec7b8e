namespace BriveZo.Settings.Presentation
{
    partial class FtpSettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FtpSettingsForm));
            this.btnFtpPathSelector = new DevExpress.XtraEditors.SimpleButton();
            this.lbFtpPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpFile = new DevExpress.XtraEditors.TextEdit();
            this.txtFtpPassword = new DevExpress.XtraEditors.TextEdit();
            this.lbFtpUsername = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpUsername = new DevExpress.XtraEditors.TextEdit();
            this.lbFtpUsername2 = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpPort = new DevExpress.XtraEditors.SpinEdit();
            this.lbFtpPort = new DevExpress.XtraEditors.LabelControl();
            this.lbFtpHost = new DevExpress.XtraEditors.LabelControl();
            this.txtFtpHost = new DevExpress.XtraEditors.TextEdit();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpHost.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFtpPathSelector
            // 
            this.btnFtpPathSelector.Location = new System.Drawing.Point(317, 122);
            this.btnFtpPathSelector.Name = "btnFtpPathSelector";
            this.btnFtpPathSelector.Size = new System.Drawing.Size(41, 19);
            this.btnFtpPathSelector.TabIndex = 21;
            this.btnFtpPathSelector.Text = "...";
            this.btnFtpPathSelector.Click += new System.EventHandler(this.btnFtpPathSelector_Click);
            // 
            // lbFtpPassword
            // 
            this.lbFtpPassword.Location = new System.Drawing.Point(12, 102);
            this.lbFtpPassword.Name = "lbFtpPassword";
            this.lbFtpPassword.Size = new System.Drawing.Size(88, 13);
            this.lbFtpPassword.TabIndex = 19;
            this.lbFtpPassword.Text = "Ftp Path Selector";
            // 
            // txtFtpFile
            // 
            this.txtFtpFile.Location = new System.Drawing.Point(12, 121);
            this.txtFtpFile.Name = "txtFtpFile";
            this.txtFtpFile.Size = new System.Drawing.Size(297, 20);
            this.txtFtpFile.TabIndex = 20;
            // 
            // txtFtpPassword
            // 
            this.txtFtpPassword.Location = new System.Drawing.Point(154, 76);
            this.txtFtpPassword.Name = "txtFtpPassword";
            this.txtFtpPassword.Properties.PasswordChar = '*';
            this.txtFtpPassword.Size = new System.Drawing.Size(136, 20);
            this.txtFtpPassword.TabIndex = 18;
            // 
            // lbFtpUsername
            // 
            this.lbFtpUsername.Location = new System.Drawing.Point(154, 57);
            this.lbFtpUsername.Name = "lbFtpUsername";
            this.lbFtpUsername.Size = new System.Drawing.Size(50, 13);
            this.lbFtpUsername.TabIndex = 16;
            this.lbFtpUsername.Text = "Password";
            // 
            // txtFtpUsername
            // 
            this.txtFtpUsername.Location = new System.Drawing.Point(12, 76);
            this.txtFtpUsername.Name = "txtFtpUsername";
            this.txtFtpUsername.Size = new System.Drawing.Size(136, 20);
            this.txtFtpUsername.TabIndex = 17;
            // 
            // lbFtpUsername2
            // 
            this.lbFtpUsername2.Location = new System.Drawing.Point(12, 57);
            this.lbFtpUsername2.Name = "lbFtpUsername2";
            this.lbFtpUsername2.Size = new System.Drawing.Size(52, 13);
            this.lbFtpUsername2.TabIndex = 15;
            this.lbFtpUsername2.Text = "Username";
            // 
            // txtFtpPort
            // 
            this.txtFtpPort.EditValue = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.txtFtpPort.Location = new System.Drawing.Point(300, 31);
            this.txtFtpPort.Name = "txtFtpPort";
            this.txtFtpPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtFtpPort.Properties.Mask.EditMask = "\\d+";
            this.txtFtpPort.Size = new System.Drawing.Size(56, 20);
            this.txtFtpPort.TabIndex = 14;
            // 
            // lbFtpPort
            // 
            this.lbFtpPort.Location = new System.Drawing.Point(301, 12);
            this.lbFtpPort.Name = "lbFtpPort";
            this.lbFtpPort.Size = new System.Drawing.Size(24, 13);
            this.lbFtpPort.TabIndex = 12;
            this.lbFtpPort.Text = "Port";
            // 
            // lbFtpHost
            // 
            this.lbFtpHost.Location = new System.Drawing.Point(12, 12);
            this.lbFtpHost.Name = "lbFtpHost";
            this.lbFtpHost.Size = new System.Drawing.Size(93, 13);
            this.lbFtpHost.TabIndex = 11;
            this.lbFtpHost.Text = "FTP Host(ftp.example)";
            // 
            // txtFtpHost
            // 
            this.txtFtpHost.Location = new System.Drawing.Point(12, 31);
            this.txtFtpHost.Name = "txtFtpHost";
            this.txtFtpHost.Size = new System.Drawing.Size(282, 20);
            this.txtFtpHost.TabIndex = 13;
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(202, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(283, 162);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 23;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FtpSettingsForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(371, 197);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnFtpPathSelector);
            this.Controls.Add(this.lbFtpPassword);
            this.Controls.Add(this.txtFtpFile);
            this.Controls.Add(this.txtFtpPassword);
            this.Controls.Add(this.lbFtpUsername);
            this.Controls.Add(this.txtFtpUsername);
            this.Controls.Add(this.lbFtpUsername2);
            this.Controls.Add(this.txtFtpPort);
            this.Controls.Add(this.lbFtpPort);
            this.Controls.Add(this.lbFtpHost);
            this.Controls.Add(this.txtFtpHost);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FtpSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ftp Settings";
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFtpHost.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnFtpPathSelector;
        private DevExpress.XtraEditors.LabelControl lbFtpPassword;
        private DevExpress.XtraEditors.TextEdit txtFtpFile;
        private DevExpress.XtraEditors.TextEdit txtFtpPassword;
        private DevExpress.XtraEditors.LabelControl lbFtpUsername;
        private DevExpress.XtraEditors.TextEdit txtFtpUsername;
        private DevExpress.XtraEditors.LabelControl lbFtpUsername2;
        private DevExpress.XtraEditors.SpinEdit txtFtpPort;
        private DevExpress.XtraEditors.LabelControl lbFtpPort;
        private DevExpress.XtraEditors.LabelControl lbFtpHost;
        private DevExpress.XtraEditors.TextEdit txtFtpHost;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
    }
}
