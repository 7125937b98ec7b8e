using System;
using System.Windows.Forms;
using BriveZo.Business.Strategies;
using BriveZo.Core.Win;
using DevExpress.XtraEditors;
using log4net;

namespace BriveZo.Reporter.Presentation
{
	/// <summary>
	/// Runs one import or export strategy on a file the user picks, showing the strategy's
	/// introduction, its messages and its progress.
	/// </summary>
	public sealed class GenericImportDialog : XtraForm, IProgressNotifier
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(GenericImportDialog));

		private readonly IImportExportStrategy strategy;

		private LabelControl introductionLabel;
		private TextEdit fileEdit;
		private SimpleButton browseButton;
		private SimpleButton startButton;
		private SimpleButton closeButton;
		private ProgressBarControl progressBar;
		private LabelControl messageLabel;

		public GenericImportDialog(IImportExportStrategy strategy)
		{
			this.strategy = strategy;
			this.InitializeComponent();
			this.introductionLabel.Text = strategy.Introduction;
		}

		/// <summary>The file the strategy reads or writes</summary>
		public string FileName
		{
			get { return this.fileEdit.Text; }
			set { this.fileEdit.Text = value; }
		}

		public void DisplayMessage(string message)
		{
			this.messageLabel.Text = message;
			Application.DoEvents();
		}

		public void DisplayProgress(int value)
		{
			this.progressBar.EditValue = value;
			Application.DoEvents();
		}

		private void InitializeComponent()
		{
			this.introductionLabel = new LabelControl();
			this.fileEdit = new TextEdit();
			this.browseButton = new SimpleButton();
			this.startButton = new SimpleButton();
			this.closeButton = new SimpleButton();
			this.progressBar = new ProgressBarControl();
			this.messageLabel = new LabelControl();
			this.SuspendLayout();
			this.introductionLabel.Location = new System.Drawing.Point(12, 12);
			this.introductionLabel.Size = new System.Drawing.Size(400, 13);
			this.fileEdit.Location = new System.Drawing.Point(12, 36);
			this.fileEdit.Size = new System.Drawing.Size(370, 20);
			this.browseButton.Location = new System.Drawing.Point(388, 34);
			this.browseButton.Size = new System.Drawing.Size(24, 23);
			this.browseButton.Text = "...";
			this.browseButton.Click += new EventHandler(this.OnBrowseClick);
			this.progressBar.Location = new System.Drawing.Point(12, 66);
			this.progressBar.Size = new System.Drawing.Size(400, 18);
			this.messageLabel.Location = new System.Drawing.Point(12, 92);
			this.messageLabel.Size = new System.Drawing.Size(400, 13);
			this.startButton.Location = new System.Drawing.Point(256, 116);
			this.startButton.Size = new System.Drawing.Size(75, 23);
			this.startButton.Text = "&Start";
			this.startButton.Click += new EventHandler(this.OnStartClick);
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(337, 116);
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.Text = "&Close";
			this.ClientSize = new System.Drawing.Size(424, 151);
			this.Controls.Add(this.introductionLabel);
			this.Controls.Add(this.fileEdit);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.closeButton);
			this.CancelButton = this.closeButton;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = this.strategy.IsExport() ? "Export" : "Import";
			this.ResumeLayout(false);
		}

		private void OnBrowseClick(object sender, EventArgs e)
		{
			using (FileDialog dialog = this.strategy.IsExport() ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					this.FileName = dialog.FileName;
				}
			}
		}

		private void OnStartClick(object sender, EventArgs e)
		{
			if (String.IsNullOrEmpty(this.FileName))
			{
				XtraMessageBox.Show(this.strategy.Introduction, this.Text);
				return;
			}

			this.startButton.Enabled = false;
			try
			{
				this.strategy.Start(this.FileName, ApplicationInfo.TempDirectory, this);
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Log.Error(ex.Message, ex);
				this.DisplayMessage(ex.Message);
				XtraMessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				this.startButton.Enabled = true;
			}
		}
	}
}
