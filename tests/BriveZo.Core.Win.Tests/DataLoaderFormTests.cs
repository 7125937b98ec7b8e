using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using BriveZo.Core.Win.Presentation.Forms.DataLoader.View;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class DataLoaderFormTests
	{
		private sealed class Strategy : IProcessingStrategy
		{
			private readonly Action<BackgroundWorker, DoWorkEventArgs> work;

			public Strategy(Action<BackgroundWorker, DoWorkEventArgs> work)
			{
				this.work = work;
			}

			public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e)
			{
				work(worker, e);
			}

			public string Introduction
			{
				get { return "Deleting"; }
			}
		}

		[Fact]
		public void RunsTheStrategyToCompletionShowingItsProgress()
		{
			var loader = new DataLoaderForm();
			loader.Strategy = new Strategy((worker, e) =>
			{
				worker.ReportProgress(40, "Deleting servers and events");
				worker.ReportProgress(100, "Deleted profile North");
			});

			var result = loader.ShowDialog();

			Assert.Equal(DialogResult.OK, result);
			Assert.Equal(100, FormDriver.Find<ProgressBar>(loader, "ProcessProgressBar").Value);
			Assert.Equal("Deleted profile North", FormDriver.Find<Label>(loader, "StatusLabel").Text);
		}

		[Fact]
		public void CancelStopsTheStrategy()
		{
			bool sawCancellation = false;
			var loader = new DataLoaderForm();
			loader.Strategy = new Strategy((worker, e) =>
			{
				while (!worker.CancellationPending)
					Thread.Sleep(10);
				sawCancellation = e.Cancel = true;
			});

			var result = FormDriver.ShowDialog(loader, form => FormDriver.Find<Button>(form, "StopButton").PerformClick());

			Assert.Equal(DialogResult.Cancel, result);
			Assert.True(sawCancellation);
		}

		[Fact]
		public void FailureIsLoggedAndShownUntilClosed()
		{
			var events = new MemoryAppender();
			var repository = LogManager.CreateRepository("data-loader-" + Guid.NewGuid());
			BasicConfigurator.Configure(repository, events);
			var loader = new DataLoaderForm();
			loader.Log = LogManager.GetLogger(repository.Name, "loader");
			loader.Strategy = new Strategy((worker, e) => { throw new InvalidOperationException("database gone"); });

			var result = FormDriver.ShowDialog(loader, form =>
			{
				var stop = FormDriver.Find<Button>(form, "StopButton");
				if (stop.Text == "&Close")
					stop.PerformClick();
			});

			Assert.Equal(DialogResult.Abort, result);
			Assert.Equal("database gone", FormDriver.Find<Label>(loader, "StatusLabel").Text);
			var logged = Assert.Single(events.GetEvents());
			Assert.Equal(Level.Error, logged.Level);
			Assert.IsType<InvalidOperationException>(logged.ExceptionObject);
		}
	}
}
