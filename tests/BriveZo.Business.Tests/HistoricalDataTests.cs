using System;
using System.Linq;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Reporting;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class HistoricalDataTests
    {
        private static HistoricalData Data(string key, DateTime timeStamp, double value)
        {
            HistoricalData data = new HistoricalData();
            data.PrimaryKey = key;
            data.TimeStamp = timeStamp;
            data.Value = value;
            return data;
        }

        [Fact]
        public void GroupSumKeepsEachKeyApart()
        {
            HistoricalDataList list = new HistoricalDataList();
            list.Add(Data("a", new DateTime(2024, 1, 1, 10, 5, 0), 1));
            list.Add(Data("a", new DateTime(2024, 1, 1, 10, 40, 0), 2));
            list.Add(Data("b", new DateTime(2024, 1, 1, 10, 20, 0), 5));

            HistoricalDataList grouped = list.GroupSum(HistoryPrecision.Hours);

            Assert.Equal(2, grouped.Count);
            Assert.Equal(3, grouped.Items.Single(d => d.PrimaryKey == "a").Value);
            Assert.Equal(5, grouped.Items.Single(d => d.PrimaryKey == "b").Value);
        }

        [Fact]
        public void GroupAvgGivesEachItemOfTheGroupTheSameWeight()
        {
            HistoricalDataList list = new HistoricalDataList();
            int minute = 0;
            foreach (double uptime in new double[] { 100, 100, 100, 0 })
                list.Add(Data("a", new DateTime(2024, 1, 1, 10, minute += 5, 0), uptime));

            Assert.Equal(75, list.GroupAvg(HistoryPrecision.Hours).Items.Single().Value);
        }

        [Fact]
        public void AddMergesIntoTheItemOfTheSameKeyAndTime()
        {
            DateTime at = new DateTime(2024, 1, 1);
            HistoricalDataList list = new HistoricalDataList();
            list.Add(Data("a", at, 0));
            HistoricalData second = Data("a", at, 7);
            second.Description = "described";
            list.Add(second);

            Assert.Equal(1, list.Count);
            Assert.Equal(7, list.Items.Single().Value);
            Assert.Equal("described", list.Items.Single().Description);
        }

        [Fact]
        public void FillCarriesTheLastValueAndTrimCutsThePeriod()
        {
            DateTime from = new DateTime(2024, 1, 1, 10, 0, 0);
            HistoricalDataList list = new HistoricalDataList();
            list.Add(Data("a", from, 4));
            list.Add(Data("a", from.AddHours(3), 9));

            list.Fill(from, from.AddHours(4), TimeSpan.FromHours(1)).Trim(from, from.AddHours(4));

            Assert.Equal(new double[] { 4, 4, 4, 9, 9 },
                list.Items.OrderBy(d => d.TimeStamp).Select(d => d.Value).ToArray());
        }

        [Fact]
        public void ValueComparerAsTheTopListsUseItPutsTheLargestFirst()
        {
            HistoricalDataList list = new HistoricalDataList();
            list.Add(Data("a", new DateTime(2024, 1, 1), 1));
            list.Add(Data("b", new DateTime(2024, 1, 2), 3));
            list.Add(Data("c", new DateTime(2024, 1, 3), 2));

            // ReportDataLoader sorts its top lists so, then keeps the first hundred
            list.Sort(new HistoricalDataValueComparer(false));
            Assert.Equal(new double[] { 3, 2, 1 }, list.Items.Select(d => d.Value).ToArray());
        }
    }
}
