namespace BriveZo.Core.Win.Presentation.Forms.ListItemSelector.View
{
	partial class ListItemSelectorForm<T>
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
			this.DescriptionLabel = new DevExpress.XtraEditors.LabelControl();
			this.ItemsListBox = new DevExpress.XtraEditors.ListBoxControl();
			this.OkButton = new DevExpress.XtraEditors.SimpleButton();
			this.CloseButton = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// DescriptionLabel
			// 
			this.DescriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.DescriptionLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.DescriptionLabel.Name = "DescriptionLabel";
			this.DescriptionLabel.Padding = new System.Windows.Forms.Padding(6);
			this.DescriptionLabel.Size = new System.Drawing.Size(344, 30);
			this.DescriptionLabel.TabIndex = 0;
			// 
			// ItemsListBox
			// 
			this.ItemsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.ItemsListBox.FormattingEnabled = true;
			this.ItemsListBox.Location = new System.Drawing.Point(12, 36);
			this.ItemsListBox.Name = "ItemsListBox";
			this.ItemsListBox.Size = new System.Drawing.Size(320, 160);
			this.ItemsListBox.TabIndex = 1;
			this.ItemsListBox.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.ItemsListBox_Format);
			this.ItemsListBox.SelectedIndexChanged += new System.EventHandler(this.ItemsListBox_SelectedIndexChanged);
			this.ItemsListBox.DoubleClick += new System.EventHandler(this.ItemsListBox_DoubleClick);
			// 
			// OkButton
			// 
			this.OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OkButton.Enabled = false;
			this.OkButton.Location = new System.Drawing.Point(176, 206);
			this.OkButton.Name = "OkButton";
			this.OkButton.Size = new System.Drawing.Size(75, 23);
			this.OkButton.TabIndex = 2;
			this.OkButton.Text = "&OK";
			this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CloseButton.Location = new System.Drawing.Point(257, 206);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(75, 23);
			this.CloseButton.TabIndex = 3;
			this.CloseButton.Text = "&Cancel";
			// 
			// ListItemSelectorForm
			// 
			this.AcceptButton = this.OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.CloseButton;
			this.ClientSize = new System.Drawing.Size(344, 241);
			this.Controls.Add(this.ItemsListBox);
			this.Controls.Add(this.DescriptionLabel);
			this.Controls.Add(this.OkButton);
			this.Controls.Add(this.CloseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ListItemSelectorForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl DescriptionLabel;
		private DevExpress.XtraEditors.ListBoxControl ItemsListBox;
		private DevExpress.XtraEditors.SimpleButton OkButton;
		private DevExpress.XtraEditors.SimpleButton CloseButton;
	}
}
