using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BriveZo.Core.Win;
using BriveZo.Reporter.Presentation;
using BriveZo.Settings.Presentation.Tests;
using Xunit;

namespace BriveZo.Reporter.Tests
{
	public class FormsTests
	{
		private sealed class Job : IProcessingStrategy
		{
			private readonly bool fails;

			public Job(bool fails)
			{
				this.fails = fails;
			}

			public string Introduction { get { return "job"; } }

			public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e)
			{
				if (fails)
					throw new InvalidOperationException("no data");
				worker.ReportProgress(100, new ProgressWithCode("job", "done", 100));
			}
		}

		[Fact]
		public void ReportBuildSucceedsOnlyWhenItsJobsRan()
		{
			Reporter.Start();
			var built = new ReportBuilderForm();
			built.Strategies.Enqueue(new Job(false));
			Assert.True(built.Start());

			var failed = new ReportBuilderForm();
			failed.Strategies.Enqueue(new Job(true));
			var texts = new List<string>();
			bool started = false;
			var messages = new System.Windows.Forms.Timer { Interval = 50 };
			messages.Tick += delegate { User.Answer("OK", texts)(); };
			messages.Start();
			started = failed.Start();
			messages.Stop();
			Assert.False(started);
			Assert.Contains("no data", string.Join(" ", texts));
		}
	}
}
