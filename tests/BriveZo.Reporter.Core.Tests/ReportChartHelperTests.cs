using System;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraCharts;
using Xunit;

namespace BriveZo.Reporter.Core.Tests
{
    public class ReportChartHelperTests
    {
        [Fact]
        public void TheTimeAxisCountsInTheReportsOwnPrecision()
        {
            var filters = new ReportFilters { From = new DateTime(2024, 2, 5), To = new DateTime(2024, 2, 5, 0, 30, 0), Precision = HistoryPrecision.Hours };
            Assert.Equal(DateTimeMeasurementUnit.Hour, ReportChartHelper.GetDateTimeMeasurementUnit(filters, HistoryEnums.Sessions));
            Assert.Equal("HH:mm", ReportChartHelper.GetDateTimeFormatString(filters, HistoryEnums.Sessions));

            filters.Precision = HistoryPrecision.Days;
            Assert.Equal(DateTimeMeasurementUnit.Day, ReportChartHelper.GetDateTimeMeasurementUnit(filters, HistoryEnums.Sessions));
        }
    }
}
