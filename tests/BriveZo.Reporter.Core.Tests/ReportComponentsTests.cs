using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Reporter.Core;
using DevExpress.XtraReports.UI;
using Xunit;
using Component = BriveZo.Reporter.Core.Resources.Reports.Component;

namespace BriveZo.Reporter.Core.Tests
{
    public class ReportComponentsTests
    {
        /// <summary>The components whose layouts are embedded and whose builders need no database.</summary>
        private static readonly Component[] Built =
        {
            Component.QualifiedSessionsByStream, Component.QualifiedSessionsByChannel, Component.BouncesByStream,
            Component.BouncesByChannel, Component.PeaksWeek, Component.Cume, Component.CumeByStream,
            Component.CumeByChannel, Component.Aas, Component.Tts, Component.Cts, Component.TopReferrersByUrl,
            Component.Cities, Component.TopShows, Component.CumulatedConnections, Component.Bandwidth,
            Component.UpTime, Component.Players, Component.TopMediasByPlays, Component.TopMediasBySessions,
            Component.TopMediasByUsers, Component.TopMediasByAth, Component.ListMediasByUsers,
            Component.ListMediasBySessions, Component.RoyaltyReport, Component.RoyaltyReportDetails
        };

        private static HistoricalDataList Rows(DateTime from, int count)
        {
            var list = new HistoricalDataList();
            for (int i = 0; i < count; i++)
            {
                list.AddWithoutCheck(new HistoricalData
                {
                    TimeStamp = from.AddHours(i), PrimaryKey = i % 2 == 0 ? "stream-a" : "stream-b",
                    SecondaryKey = "S" + i, Description = "Item " + i, Value = 10 + i, Value2 = 0.1 * (i + 1),
                    Value3 = i, Value4 = i + 1, ValueCompared = 5 + i
                });
            }
            return list;
        }

        private static ReportsComponentData FilledData(DateTime from)
        {
            var data = new ReportsComponentData { From = from, To = from.AddDays(7), MaxBandwidth = 2048, Connections = 12, Deconnections = 9 };
            foreach (var property in typeof(ReportsComponentData).GetProperties().Where(p => p.PropertyType == typeof(HistoricalDataList)))
            {
                property.SetValue(data, Rows(from, 6), null);
            }
            data.Day1Label = "Monday";
            return data;
        }

        [Fact]
        public void EveryComponentWithALayoutBuildsItsPagesInTheMasterReport()
        {
            var from = new DateTime(2024, 3, 4);
            var filters = new ReportFilters { From = from, To = from.AddDays(7), FromCompared = from.AddDays(-7), ToCompared = from, Precision = HistoryPrecision.Hours };
            var data = new BindingSource { DataSource = FilledData(from) };
            var report = new MasterReport { DataSource = data };

            new ReportProcessingStrategy2(report, Built.ToList(), data, filters).Start(null, null, null);

            var sources = report.Bands.OfType<DetailReportBand>()
                .Select(band => band.Bands[0].Controls.OfType<XRSubreport>().Single().ReportSource).ToList();
            Assert.Equal(Built.Length, sources.Count);
            Assert.All(sources, source => Assert.Same(data, source.DataSource));
            Assert.Contains(sources, source => source.Name == "ScheduleReport");

            report.CreateDocument(false);
            // each component ends with a page break, so it starts its own page
            Assert.True(report.Pages.Count >= Built.Length, report.Pages.Count + " pages");
        }
    }
}
