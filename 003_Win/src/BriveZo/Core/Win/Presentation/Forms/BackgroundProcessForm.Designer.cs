namespace BriveZo.Core.Win.Presentation.Forms
{
	partial class BackgroundProcessForm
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
			this.StatusLabel = new DevExpress.XtraEditors.LabelControl();
			this.ProcessProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
			this.StopButton = new DevExpress.XtraEditors.SimpleButton();
			this.Worker = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// StatusLabel
			// 
			this.StatusLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.StatusLabel.Location = new System.Drawing.Point(12, 12);
			this.StatusLabel.Name = "StatusLabel";
			this.StatusLabel.Size = new System.Drawing.Size(376, 32);
			this.StatusLabel.TabIndex = 0;
			// 
			// ProcessProgressBar
			// 
			this.ProcessProgressBar.Location = new System.Drawing.Point(12, 50);
			this.ProcessProgressBar.Name = "ProcessProgressBar";
			this.ProcessProgressBar.Size = new System.Drawing.Size(376, 18);
			this.ProcessProgressBar.TabIndex = 1;
			// 
			// StopButton
			// 
			this.StopButton.Location = new System.Drawing.Point(313, 80);
			this.StopButton.Name = "StopButton";
			this.StopButton.Size = new System.Drawing.Size(75, 23);
			this.StopButton.TabIndex = 2;
			this.StopButton.Text = "&Cancel";
			this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
			// 
			// Worker
			// 
			this.Worker.WorkerReportsProgress = true;
			this.Worker.WorkerSupportsCancellation = true;
			this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
			this.Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
			this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
			// 
			// BackgroundProcessForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 115);
			this.ControlBox = false;
			this.Controls.Add(this.StatusLabel);
			this.Controls.Add(this.ProcessProgressBar);
			this.Controls.Add(this.StopButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "BackgroundProcessForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Processing";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackgroundProcessForm_FormClosing);
			this.Shown += new System.EventHandler(this.BackgroundProcessForm_Shown);
			this.ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.LabelControl StatusLabel;
		private DevExpress.XtraEditors.ProgressBarControl ProcessProgressBar;
		private DevExpress.XtraEditors.SimpleButton StopButton;
		private System.ComponentModel.BackgroundWorker Worker;
	}
}
