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

		[Fact]
		public void TheDetailTitleStyleIsKeptApartFromTheMasterTitleStyle()
		{
			Reporter.Start();
			string master = Properties.Settings.Default.MasterTitleFontStyle;
			string style = master == "Verdana" ? "Impact" : "Verdana";
			var form = new SettingsForm(false);
			User.Drive(form, () =>
			{
				var detail = User.Find<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboEditDetailTitleStyle");
				detail.Focus();
				detail.EditValue = style;
				// leaving the field writes it to its setting
				User.Find<DevExpress.XtraEditors.ComboBoxEdit>(form, "comboEditTitleFontStyle").Focus();
				Assert.Equal(master, Properties.Settings.Default.MasterTitleFontStyle);
				Assert.Equal(style, Properties.Settings.Default.WindowTitleFontStyle);
				User.Click(User.Find<DevExpress.XtraEditors.SimpleButton>(form, "simpleButtonCancel"));
				return true;
			});
		}
	}
}
