using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Business;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using MySql.Data.MySqlClient;
using Xunit;
using Component = BriveZo.Reporter.Core.Resources.Reports.Component;

namespace BriveZo.Reporter.Core.Tests
{
    /// <summary>
    /// The components marking the channel's events on their charts read the events from the local MariaDB (a
    /// database of their own, dropped afterwards).
    /// </summary>
    public class ProgramEventComponentsTests : IDisposable
    {
        private const string Server = "Server=localhost;Uid=brivezo;Pwd=brivezo";
        private const string Name = "brivezo_reportcore_tests";

        private static void Execute(string sql)
        {
            using (var connection = new MySqlConnection(Server))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public ProgramEventComponentsTests()
        {
            Execute("DROP DATABASE IF EXISTS " + Name + "; CREATE DATABASE " + Name);
            Assert.False(InitializeDatabaseSessionCommand.Create(Server + ";Database=" + Name, Database.MySql).Execute().HasError);
            Assert.False(CreateDatabaseSchemaCommand.Create().Execute().HasError);
        }

        public void Dispose()
        {
            NHibernateSessionManager.DisposeUnManagedResources();
            Execute("DROP DATABASE IF EXISTS " + Name);
        }

        [Fact]
        public void ConnectionsAndCapacityMarkTheChannelsEventsOnTheirCharts()
        {
            Profile profile = Profile.CreateProfile("Radio");
            MediaProgram program = new MediaProgram { Name = "Morning" };
            profile.AddMediaProgram(program);
            DomainObject<MediaProgram>.Save(program);
            Server server = new Server { Name = "Main stream", MaxViewers = 100 };
            program.AddServer(server);
            DomainObject<Server>.Save(server);
            var from = new DateTime(2024, 3, 4);
            DomainObject<ProgramEvent>.Save(new ProgramEvent { Program = program, Begin = from.AddDays(2), ShortDescription = "Concert", Importance = Importance.Major });
            DomainObject<Profile>.Flush();

            var filters = new ReportFilters { From = from, To = from.AddDays(7), Servers = new List<Server> { server } };
            filters.ChannelEventsImportances.Add(Importance.Major, new[] { HistoryPrecision.Days, HistoryPrecision.Years });
            var rows = new HistoricalDataList();
            rows.AddWithoutCheck(new HistoricalData { TimeStamp = from, PrimaryKey = "Main stream", Value = 40 });
            rows.AddWithoutCheck(new HistoricalData { TimeStamp = from.AddDays(3), PrimaryKey = "Main stream", Value = 90 });
            var data = new BindingSource { DataSource = new ReportsComponentData { AudienceData = rows, PeakViewData = rows } };
            var report = new MasterReport { DataSource = data };

            new ReportProcessingStrategy2(report, new List<Component> { Component.Connections, Component.Capacity }, data, filters).Start(null, null, null);

            var charts = report.Bands.OfType<DetailReportBand>()
                .Select(band => (XRChart)band.Bands[0].Controls.OfType<XRSubreport>().Single().ReportSource.FindControl("Chart1", true)).ToList();
            Assert.Equal(2, charts.Count);
            Assert.All(charts, chart => Assert.Contains(chart.Diagram.AxisX.ConstantLines, line => line.Title.Text == "Concert"));
            report.CreateDocument(false);
            Assert.True(report.Pages.Count >= 2);
        }
    }
}
