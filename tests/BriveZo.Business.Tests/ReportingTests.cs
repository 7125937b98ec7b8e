using System;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class ReportingTests
    {
        [Theory]
        [InlineData(400, HistoryPrecision.Years)]
        [InlineData(40, HistoryPrecision.Months)]
        [InlineData(3, HistoryPrecision.Days)]
        public void PrecisionFollowsThePeriodLength(int days, HistoryPrecision expected)
        {
            DateTime from = new DateTime(2024, 1, 1);
            Assert.Equal(expected, ReportingHelper.GetPrecisionFromDates(from, from.AddDays(days), HistoryEnums.Sessions));
        }

        [Fact]
        public void GroupedRowIsReadBackAsItsTimeStamp()
        {
            Assert.Equal("year(`Date`) as Y, month(`Date`) as M, day(`Date`) as D, hour(`Date`) as H",
                ReportingHelper.GetPrecisionGrouping(HistoryPrecision.Hours, true));

            // a row of the grouped query: the value, then one column per grouped part
            object[] row = { 12, 2024, 3, 4, 10 };
            Assert.Equal(new DateTime(2024, 3, 4, 10, 0, 0), ReportingHelper.GetDateStamp(HistoryPrecision.Hours, row, 1));
            Assert.Equal(HistoryPrecision.Seconds, ReportingHelper.IncreasePrecision(HistoryPrecision.Seconds));
        }

        [Fact]
        public void FiltersChooseThePrecisionAndMoveComparedTimes()
        {
            ReportFilters filters = new ReportFilters();
            filters.From = new DateTime(2024, 5, 1);
            filters.To = new DateTime(2024, 5, 3);
            filters.FromCompared = new DateTime(2024, 4, 1);

            Assert.Equal(HistoryPrecision.Days, filters.GetPrecision(HistoryEnums.Sessions));
            filters.Precision = HistoryPrecision.Hours;
            Assert.Equal(HistoryPrecision.Hours, filters.GetPrecision(HistoryEnums.Sessions));

            Assert.Equal(new DateTime(2024, 5, 2, 6, 0, 0), filters.ConvertToSelected(new DateTime(2024, 4, 2, 6, 0, 0)));

            ReportFilters copy = (ReportFilters)filters.Clone();
            copy.Countries.Add("FR");
            Assert.Empty(filters.Countries);
        }
    }
}
