using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using log4net;
using Ninject.Core;

namespace BriveZo.Core.Win.Presentation.Forms
{
	/// <summary>
	/// Runs its strategy on a background worker as soon as it is shown, showing the progress the strategy
	/// reports, and closes when the strategy is done: OK when it ran through, Cancel when the user stopped it.
	/// A failure is logged and shown until the user closes the dialog (Abort).
	/// </summary>
	public abstract partial class BackgroundProcessForm : XtraForm
	{
		protected BackgroundProcessForm()
		{
			InitializeComponent();
		}

		[Inject]
		public ILog Log { get; set; }

		/// <summary>The work the dialog runs</summary>
		public IProcessingStrategy Strategy { get; set; }

		private void BackgroundProcessForm_Shown(object sender, EventArgs e)
		{
			StatusLabel.Text = Strategy.Introduction;
			Worker.RunWorkerAsync();
		}

		private void Worker_DoWork(object sender, DoWorkEventArgs e)
		{
			Strategy.Start(null, Worker, e);
		}

		private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			ProcessProgressBar.EditValue = e.ProgressPercentage;

			if (e.UserState != null)
				StatusLabel.Text = e.UserState.ToString();
		}

		private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error == null)
			{
				DialogResult = e.Cancelled ? DialogResult.Cancel : DialogResult.OK;
				return;
			}

			if (Log != null)
				Log.Error(e.Error.Message, e.Error);

			StatusLabel.ForeColor = Color.Red;
			StatusLabel.Text = e.Error.Message;
			StopButton.Text = "&Close";
			StopButton.Enabled = true;
		}

		private void StopButton_Click(object sender, EventArgs e)
		{
			if (!Worker.IsBusy)
			{
				DialogResult = DialogResult.Abort;
				return;
			}

			Worker.CancelAsync();
			StopButton.Enabled = false;
		}

		private void BackgroundProcessForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!Worker.IsBusy)
				return;

			e.Cancel = true;
			Worker.CancelAsync();
			StopButton.Enabled = false;
		}
	}
}
