using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using BriveZo.Core.Win;
using Xunit;

namespace BriveZo.ReportRunner.Tests
{
    public class BackgroundJobRunnerTests
    {
        private sealed class Job : IProcessingStrategy
        {
            private readonly string name;
            private readonly List<string> done;
            private readonly Exception failure;

            public Job(string name, List<string> done, Exception failure)
            {
                this.name = name;
                this.done = done;
                this.failure = failure;
            }

            public string Introduction { get { return name; } }

            public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e)
            {
                done.Add(name);
                if (failure != null) throw failure;
                worker.ReportProgress(0, new ProgressWithCode(name, "built", 100));
            }
        }

        [Fact]
        public void RunsTheQueueOnItsWorkerAndPrintsTheFailureThatInterruptsIt()
        {
            var done = new List<string>();
            var runner = new BackgroundJobRunner();
            runner.Strategies.Enqueue(new Job("peaks", done, null));
            runner.Strategies.Enqueue(new Job("content", done, new InvalidOperationException("no sessions table")));
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(TextWriter.Synchronized(output));
            try
            {
                Assert.True(runner.Start());
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Equal(new[] { "peaks", "content" }, done);
            Assert.Empty(runner.Strategies);
            Assert.Contains("interrupted the Report Build process: no sessions table", output.ToString());
        }
    }
}
