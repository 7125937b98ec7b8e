using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using BriveZo.Business.Domain;
using BriveZo.Business.Strategies;
using BriveZo.Core.Win;
using Xunit;
using Component = BriveZo.Reporter.Core.Resources.Reports.Component;

namespace BriveZo.Reporter.Core.Tests
{
    public class ReportFactoryTests
    {
        /// <summary>Takes the queue as the Reporter's builder form does, without running it.</summary>
        private sealed class QueueTaker : IProgressInterface
        {
            public QueueTaker()
            {
                Strategies = new Queue<IProcessingStrategy>();
            }

            public Queue<IProcessingStrategy> Strategies { get; set; }

            public bool Started { get; private set; }

            public string Alert { get; private set; }

            public bool Start()
            {
                Started = true;
                return true;
            }

            public void ShowAlert(string title, string message)
            {
                Alert = message;
            }
        }

        private static DevExpress.XtraReports.UI.XtraReport Create(IList<Component> components, IList<Server> servers, QueueTaker progress)
        {
            var from = new DateTime(2024, 3, 4);
            return ReportFactory.CreateReportComponents(components, servers, from, from.AddDays(7), null, null,
                new Dictionary<Importance, HistoryPrecision[]>(), new LookupService(), 0, 0, 0, new List<string>(), new List<Media>(),
                new List<Player>(), HistoryPrecision.Hours, string.Empty, string.Empty, 100, 30, progress, 0, 0, 0);
        }

        [Fact]
        public void GenerateQueuesTheJobsTheComponentsNeedBeforeLoadingAndBuilding()
        {
            var progress = new QueueTaker();
            var server = new Server { MediaProgram = new MediaProgram { Profile = new Profile { Type = ProfileType.OnDemand } } };

            var report = Create(new List<Component> { Component.Cities, Component.UpTime, Component.TopMediasByAth }, new List<Server> { server }, progress);

            Assert.True(progress.Started);
            Assert.Equal(new[] { typeof(GeolocalizerStrategy), typeof(PeakFactsBuilderStrategy), typeof(ContentStrategy), typeof(ReportDataLoader), typeof(ReportProcessingStrategy2) },
                progress.Strategies.Select(s => s.GetType()));
            Assert.IsType<MasterReport>(report);
            Assert.Equal(PaperKind.A4, report.PaperKind);
        }

        [Fact]
        public void GenerateWithoutServersAlertsAndBuildsNothing()
        {
            var progress = new QueueTaker();

            Assert.Null(Create(new List<Component> { Component.Cume }, new List<Server>(), progress));
            Assert.NotNull(progress.Alert);
            Assert.Empty(progress.Strategies);
            Assert.False(progress.Started);
        }
    }
}
