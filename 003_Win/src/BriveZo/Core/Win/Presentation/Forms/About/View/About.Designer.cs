namespace BriveZo.Core.Win.Presentation.Forms.About.View
{
	partial class About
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
			this.ProductLabel = new DevExpress.XtraEditors.LabelControl();
			this.VersionLabel = new DevExpress.XtraEditors.LabelControl();
			this.EditionLabel = new DevExpress.XtraEditors.LabelControl();
			this.OkButton = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// ProductLabel
			// 
			this.ProductLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.ProductLabel.Location = new System.Drawing.Point(12, 12);
			this.ProductLabel.Name = "ProductLabel";
			this.ProductLabel.TabIndex = 0;
			// 
			// VersionLabel
			// 
			this.VersionLabel.Location = new System.Drawing.Point(12, 42);
			this.VersionLabel.Name = "VersionLabel";
			this.VersionLabel.TabIndex = 1;
			// 
			// EditionLabel
			// 
			this.EditionLabel.Location = new System.Drawing.Point(12, 62);
			this.EditionLabel.Name = "EditionLabel";
			this.EditionLabel.TabIndex = 2;
			// 
			// OkButton
			// 
			this.OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OkButton.Location = new System.Drawing.Point(205, 92);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 3;
			this.OkButton.Text = "&OK";
			// 
			// About
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.OkButton;
			this.ClientSize = new System.Drawing.Size(292, 127);
			this.Controls.Add(this.ProductLabel);
			this.Controls.Add(this.VersionLabel);
			this.Controls.Add(this.EditionLabel);
			this.Controls.Add(this.OkButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl ProductLabel;
		private DevExpress.XtraEditors.LabelControl VersionLabel;
		private DevExpress.XtraEditors.LabelControl EditionLabel;
		private DevExpress.XtraEditors.SimpleButton OkButton;
	}
}
