namespace BriveZo.Settings.Presentation
{
	partial class AddEditProfileForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_lblName = new DevExpress.XtraEditors.LabelControl();
			_txtName = new DevExpress.XtraEditors.TextEdit();
			_btnRealTimeFtp = new DevExpress.XtraEditors.SimpleButton();
			_btnOk = new DevExpress.XtraEditors.SimpleButton();
			_btnCancel = new DevExpress.XtraEditors.SimpleButton();
			SuspendLayout();
			// 
			// _lblName
			// 
			_lblName.Location = new System.Drawing.Point(12, 15);
			_lblName.Name = "_lblName";
			_lblName.Size = new System.Drawing.Size(60, 13);
			_lblName.TabIndex = 0;
			_lblName.Text = "Name";
			// 
			// _txtName
			// 
			_txtName.Location = new System.Drawing.Point(78, 12);
			_txtName.Name = "_txtName";
			_txtName.Size = new System.Drawing.Size(250, 20);
			_txtName.TabIndex = 1;
			// 
			// _btnRealTimeFtp
			// 
			_btnRealTimeFtp.Location = new System.Drawing.Point(78, 38);
			_btnRealTimeFtp.Name = "_btnRealTimeFtp";
			_btnRealTimeFtp.Size = new System.Drawing.Size(150, 23);
			_btnRealTimeFtp.TabIndex = 2;
			_btnRealTimeFtp.Text = "&Real-time data FTP...";
			_btnRealTimeFtp.Click += new System.EventHandler(_btnRealTimeFtp_Click);
			// 
			// _btnOk
			// 
			_btnOk.Location = new System.Drawing.Point(172, 75);
			_btnOk.Name = "_btnOk";
			_btnOk.Size = new System.Drawing.Size(75, 23);
			_btnOk.TabIndex = 3;
			_btnOk.Text = "&OK";
			_btnOk.Click += new System.EventHandler(_btnOk_Click);
			// 
			// _btnCancel
			// 
			_btnCancel.Location = new System.Drawing.Point(253, 75);
			_btnCancel.Name = "_btnCancel";
			_btnCancel.Size = new System.Drawing.Size(75, 23);
			_btnCancel.TabIndex = 4;
			_btnCancel.Text = "&Cancel";
			_btnCancel.Click += new System.EventHandler(_btnCancel_Click);
			// 
			// AddEditProfileForm
			// 
			AcceptButton = _btnOk;
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = _btnCancel;
			ClientSize = new System.Drawing.Size(340, 110);
			Controls.Add(_btnCancel);
			Controls.Add(_btnOk);
			Controls.Add(_btnRealTimeFtp);
			Controls.Add(_txtName);
			Controls.Add(_lblName);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AddEditProfileForm";
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			ResumeLayout(false);
		}

		private DevExpress.XtraEditors.LabelControl _lblName;
		private DevExpress.XtraEditors.TextEdit _txtName;
		private DevExpress.XtraEditors.SimpleButton _btnRealTimeFtp;
		private DevExpress.XtraEditors.SimpleButton _btnOk;
		private DevExpress.XtraEditors.SimpleButton _btnCancel;
	}
}
