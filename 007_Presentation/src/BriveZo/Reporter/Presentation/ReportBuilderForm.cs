/*
 * Runs a queue of processing strategies on a BackgroundWorker while a modal dialog shows progress
 * for each task. Callers fill Strategies and call Start. The Shown handler starts the worker, and
 * DoWork dequeues and runs each strategy. ProgressChanged turns ProgressWithCode reports into
 * progress rows, and RunWorkerCompleted sets the dialog result and closes the form. Start returns
 * false when the dialog ends with Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BriveZo.Core;
using BriveZo.Core.Win;
using DevExpress.XtraEditors;
using log4net;

namespace BriveZo.Reporter.Presentation
{
	public partial class ReportBuilderForm : DevExpress.XtraEditors.XtraForm, IProgressInterface
	{

		private readonly ILog _log = LogManager.GetLogger(typeof(ReportBuilderForm));

		public ReportBuilderForm()
		{			
			InitializeComponent();
			Strategies = new Queue<IProcessingStrategy>();
		}

		/// <summary>
		/// Gets or sets the methods to call to build the reports.
		/// </summary>
		public Queue<IProcessingStrategy> Strategies { get; set; }


		/// <summary>
		/// Starts the report building functionality.  Returns true if successful.
		/// </summary>
		public bool Start()
		{
			// ShowDialog blocks until the form closes, and only a Cancel result makes Start return
			// false.
			var dialogResult  = ShowDialog();
			if (dialogResult == DialogResult.Cancel) return false;
			return true;
		}

		public void ShowAlert(string title, string message)
		{
			XtraMessageBox.Show(message, title);
		}

		#region [ Events ]

		private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				while (Strategies.Count > 0)
				{
					// Cancellation is checked only between strategies. A running strategy receives
					// the worker and the event args, so it can stop early itself.
					if (bgWorker != null && bgWorker.CancellationPending) break;
					// A strategy is dequeued before Start, so one that throws is already gone from
					// the queue.
					var strategy = Strategies.Dequeue();
					strategy.Start(null, bgWorker, e);
				}
			}
			catch (Exception ex)
			{
				var message = "An problem interrupted the Report Build process: " + ex.Message;
				// DoWork runs off the UI thread, so the message box goes through Invoke. Setting
				// e.Cancel makes the completed event report Cancelled, which leads to a Cancel
				// result.
				this.Invoke(new MethodInvoker(delegate { XtraMessageBox.Show(message, "Oops", MessageBoxButtons.OK, MessageBoxIcon.Error); }));
				_log.Error(message, ex);
				e.Cancel = true;
			}
		}

		private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Reports are ignored unless their state is exactly of type ProgressWithCode.
			if (e.UserState == null || e.UserState.GetType() != typeof(ProgressWithCode)) return;

			var progress = e.UserState as ProgressWithCode;

			if (progressMemo.ContainsTask(progress.Code))
			{

				// A task that reaches 100 percent gets state 2; any other percentage gets state 0.
				progressMemo.UpdateTask(progress.Code, progress.Message, progress.Percentage,
										(progress.Percentage == 100) ? 2 : 0);		
			}
			else
			{
				progressMemo.AddUpdateTask(progress.Code, progress.Message, progress.Percentage, 0);
			}
		}


		private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Pauses two seconds on the UI thread before choosing the dialog result and closing.
			Thread.Sleep(2000);
			if (bgWorker.CancellationPending || e.Cancelled)
			{
				DialogResult = DialogResult.Cancel;
			}
			else
			{
				DialogResult = DialogResult.OK;
			}
			Close();
		}

		private void ReportBuilderForm_Shown(object sender, EventArgs e)
		{
			bgWorker.RunWorkerAsync();
		}
	
		private void btnCancel_Click(object sender, EventArgs e)
		{
			CancelAsync();
			Close();
		}

		private void ReportBuilderForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			CancelAsync();
		}

		private void CancelAsync()
		{
			bgWorker.CancelAsync();
			Close();
		}

		#endregion

	}
}
