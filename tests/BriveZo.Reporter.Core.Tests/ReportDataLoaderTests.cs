using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Reporting;
using Xunit;

namespace BriveZo.Reporter.Core.Tests
{
    public class ReportDataLoaderTests
    {
        private static HistoricalData Row(string key, double value, DateTime time)
        {
            return new HistoricalData { PrimaryKey = key, Value = value, TimeStamp = time };
        }

        [Fact]
        public void ReferrersAreSummedByHostWhateverTheirScheme()
        {
            var byUrl = new HistoricalDataList();
            byUrl.AddWithoutCheck(Row("https://www.example.org/a", 3, DateTime.MinValue));
            byUrl.AddWithoutCheck(Row("http://other.net/", 4, DateTime.MinValue));
            byUrl.AddWithoutCheck(Row("www.example.org/b", 2, DateTime.MinValue));

            var byDomain = ReportDataLoader.GetReferrersByDomain(byUrl);

            Assert.Equal(new[] { "www.example.org", "other.net" }, byDomain.Items.Select(d => d.PrimaryKey));
            Assert.Equal(new[] { 5d, 4d }, byDomain.Items.Select(d => d.Value));
            Assert.Equal(new[] { "1", "2" }, byDomain.Items.Select(d => d.SecondaryKey));
        }

        [Fact]
        public void MediasBySessionsSummaryIsARenumberedCopyInTimeOrder()
        {
            var medias = new HistoricalDataList();
            medias.AddWithoutCheck(Row("song-b", 7, new DateTime(2024, 1, 2)));
            medias.AddWithoutCheck(Row("song-a", 9, new DateTime(2024, 1, 1)));

            var summary = ReportDataLoader.GetMediasBySessionsSummary(medias);

            Assert.Equal(new[] { "1", "2" }, summary.Items.Select(m => m.PrimaryKey));
            Assert.Equal(new[] { 9d, 7d }, summary.Items.Select(m => m.Value));
            Assert.Equal(new[] { "song-b", "song-a" }, medias.Items.Select(m => m.PrimaryKey));
        }

        [Fact]
        public void PlayersGetTheirIconFromThePlayersDirectory()
        {
            string directory = Path.Combine(Path.GetTempPath(), "brivezo-players-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            try
            {
                using (var icon = new Bitmap(4, 4))
                {
                    icon.Save(Path.Combine(directory, "icon_players_wmp.jpg"), ImageFormat.Jpeg);
                }
                var players = new HistoricalDataList();
                players.AddWithoutCheck(new HistoricalData { SecondaryKey = "WMP" });
                players.AddWithoutCheck(new HistoricalData { SecondaryKey = "QT" });

                ReportDataLoader.FillImagePlayers(directory, players, new List<Player> { new Player { Code = "wmp" }, new Player { Code = "qt" } });

                Assert.NotNull(players[0].BinaryData);
                Assert.Null(players[1].BinaryData);
            }
            finally
            {
                Directory.Delete(directory, true);
            }
        }
    }
}
