using System;
using BriveZo.Business.Domain.Adapters;
using BriveZo.Business.Domain.Summaries;
using Xunit;
using DMD = BriveZo.Dashboard.Model;

namespace BriveZo.Business.Tests
{
    public class AdapterTests
    {
        [Fact]
        public void HistoryListAdaptsToTheDashboardModel()
        {
            DateTime now = DateTime.Now;
            AggregatedHistoryList list = new AggregatedHistoryList();
            list.Add(new AggregatedHistory(now, 42, "HH:mm", "server1"));
            list.Add(new AggregatedHistory(now.AddHours(-1), 3, "HH:mm", "server1"));

            DMD.AggregatedHistoryList adapted = list.AdaptTo<DMD.AggregatedHistoryList>();

            Assert.Equal(42, adapted.LastCount);
            Assert.Equal(2, adapted.Items.Count);
            Assert.Equal(42, adapted.Items[0].Value);
            Assert.Equal("server1", adapted.Items[0].Key);
            Assert.Equal(now, adapted.Items[0].TimeStamp);
            Assert.Null(list.AdaptTo<string>());
        }
    }
}
