namespace BriveZo.Core.Win.Controls
{
	partial class AuthenticateDialogForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.UserNameLabel = new DevExpress.XtraEditors.LabelControl();
			this.UserNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.PasswordLabel = new DevExpress.XtraEditors.LabelControl();
			this.PasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.MessageLabel = new DevExpress.XtraEditors.LabelControl();
			this.OkButton = new DevExpress.XtraEditors.SimpleButton();
			this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// UserNameLabel
			// 
			this.UserNameLabel.Location = new System.Drawing.Point(12, 15);
			this.UserNameLabel.Name = "UserNameLabel";
			this.UserNameLabel.TabIndex = 0;
			this.UserNameLabel.Text = "&User name:";
			// 
			// UserNameTextEdit
			// 
			this.UserNameTextEdit.Location = new System.Drawing.Point(100, 12);
			this.UserNameTextEdit.Name = "UserNameTextEdit";
			this.UserNameTextEdit.Size = new System.Drawing.Size(180, 20);
			this.UserNameTextEdit.TabIndex = 1;
			// 
			// PasswordLabel
			// 
			this.PasswordLabel.Location = new System.Drawing.Point(12, 41);
			this.PasswordLabel.Name = "PasswordLabel";
			this.PasswordLabel.TabIndex = 2;
			this.PasswordLabel.Text = "&Password:";
			// 
			// PasswordTextEdit
			// 
			this.PasswordTextEdit.Location = new System.Drawing.Point(100, 38);
			this.PasswordTextEdit.Name = "PasswordTextEdit";
			this.PasswordTextEdit.Properties.PasswordChar = '*';
			this.PasswordTextEdit.Size = new System.Drawing.Size(180, 20);
			this.PasswordTextEdit.TabIndex = 3;
			// 
			// MessageLabel
			// 
			this.MessageLabel.ForeColor = System.Drawing.Color.Red;
			this.MessageLabel.Location = new System.Drawing.Point(12, 66);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.TabIndex = 4;
			// 
			// OkButton
			// 
			this.OkButton.Location = new System.Drawing.Point(124, 88);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 5;
			this.OkButton.Text = "&OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(205, 88);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 6;
			this.CloseButton.Text = "&Cancel";
			// 
			// AuthenticateDialogForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(292, 123);
			this.Controls.Add(this.UserNameLabel);
			this.Controls.Add(this.UserNameTextEdit);
			this.Controls.Add(this.PasswordLabel);
			this.Controls.Add(this.PasswordTextEdit);
			this.Controls.Add(this.MessageLabel);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AuthenticateDialogForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Profile credentials";
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl UserNameLabel;
		private DevExpress.XtraEditors.TextEdit UserNameTextEdit;
		private DevExpress.XtraEditors.LabelControl PasswordLabel;
		private DevExpress.XtraEditors.TextEdit PasswordTextEdit;
		private DevExpress.XtraEditors.LabelControl MessageLabel;
		private DevExpress.XtraEditors.SimpleButton OkButton;
		private DevExpress.XtraEditors.SimpleButton CloseButton;
	}
}
