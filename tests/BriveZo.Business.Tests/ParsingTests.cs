using System;
using System.ComponentModel;
using System.IO;
using BriveZo.Business.Domain;
using BriveZo.Business.Parsing;
using BriveZo.Business.Parsing.Playlist;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class ParsingTests : IDisposable
    {
        private readonly string file = Path.GetTempFileName();

        [Fact]
        public void AggregationCountsSessionsOfRecentYears()
        {
            File.WriteAllText(file, "<02/05/24@11:00:00> [dest: 10.0.0.7] connection closed (3600 seconds) (UID: 5)[L: 0]{Bytes: 123456}(P: 0)\n");
            Server server = new Server();
            server.Type = ServerTypes.Shoutcast;
            AggregationLogFileParser parser = new AggregationLogFileParser(new ShoutCastParser(), 0, 0, server, null, null, null);

            long lastPosition;
            FactYear[] facts = parser.ParseFile(file, null, 0, 0, 0, out lastPosition);

            SessionFact year = facts[2024 - 2000].Fact;
            Assert.Equal(1, year.Deconnections);
            Assert.Equal(123456, year.TotalBytes);
            Assert.Equal(new FileInfo(file).Length, lastPosition);
        }

        [Fact]
        public void PlaylistParsingStopsWhenItsWorkerIsCancelled()
        {
            File.WriteAllText(file, "2024-02-05 10:00:00;Artist A;Title A\n2024-02-05 10:04:00;Artist B;Title B\n2024-02-05 10:08:00;Artist C;Title C\n");
            CsvPlaylistParameters parameters = CollectorTests.TimeArtistTitle();
            MediaProgram channel = new MediaProgram();
            channel.Name = "channel";

            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.WorkerSupportsCancellation = true;
            PlaylistFileParser parser = new PlaylistFileParser(new CommonCsvPlaylistParser(parameters), worker);

            long lastPosition;
            Assert.Equal(3, parser.ParseFile(file, 0, 0, out lastPosition, channel, false).Count);

            worker.CancelAsync();
            Assert.Single(parser.ParseFile(file, 0, 0, out lastPosition, channel, false));
        }

        public void Dispose()
        {
            File.Delete(file);
        }
    }
}
