namespace BriveZo.Reporter.Presentation
{
	partial class ReportBuilderForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportBuilderForm));
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.bgWorker = new System.ComponentModel.BackgroundWorker();
			this.progressMemo = new ObreTix.Controls.Win.DX.GridProgressControl();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(535, 288);
			this.btnCancel.Name = ResourceStrings.GetString(2007275587);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = ResourceStrings.GetString(2007275612);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// bgWorker
			// 
			this.bgWorker.WorkerReportsProgress = true;
			this.bgWorker.WorkerSupportsCancellation = true;
			this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
			this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
			this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
			// 
			// progressMemo
			// 
			this.progressMemo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressMemo.Location = new System.Drawing.Point(0, 0);
			this.progressMemo.Name = ResourceStrings.GetString(2007281009);
			this.progressMemo.Size = new System.Drawing.Size(622, 282);
			this.progressMemo.TabIndex = 0;
			// 
			// ReportBuilderForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(622, 323);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.progressMemo);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(ResourceStrings.GetString(2007276314))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = ResourceStrings.GetString(2007280970);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = ResourceStrings.GetString(2007281058);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportBuilderForm_FormClosing);
			this.Shown += new System.EventHandler(this.ReportBuilderForm_Shown);
			this.ResumeLayout(false);
		}

		#endregion

		private ObreTix.Controls.Win.DX.GridProgressControl progressMemo;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private System.ComponentModel.BackgroundWorker bgWorker;
	}
}
