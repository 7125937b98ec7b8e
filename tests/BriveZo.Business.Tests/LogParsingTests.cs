using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using BriveZo.Business.Domain;
using BriveZo.Business.Parsing;
using BriveZo.Business.Parsing.Playlist;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class LogParsingTests : IDisposable
    {
        private readonly string file = Path.GetTempFileName();

        internal static Server NewServer(ServerTypes type, string mount)
        {
            Server server = new Server();
            server.Name = "test server";
            server.Type = type;
            server.Mount = mount;
            server.MediaProgram = new MediaProgram();
            server.MediaProgram.Profile = new Profile();
            server.MediaProgram.Profile.Type = ProfileType.Live;
            return server;
        }

        /// <summary>Parses the log as the collector does: first data line, then the records from the marker</summary>
        private ServerEventListPair Parse(Server server, string log, out string firstDataLine, out long lastPosition)
        {
            File.WriteAllText(file, log);
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            LogFileParser parser = new LogFileParser(server.GetTimeZoneFactor(), worker, new DoWorkEventArgs(null), server);
            firstDataLine = parser.GetFirstDataLine(file);
            return parser.ParseFile(file, 0, 0, 0, out lastPosition);
        }

        // Every log holds one session of TestPlayer/1.0 from 10.1.2.3 ending 2024-02-05 10:30:00 after 1800 seconds
        // and 4096000 bytes, among lines each server writes that are no session (directives, other events, Icecast's other mount).
        public static IEnumerable<object[]> Logs()
        {
            const string agent = "TestPlayer/1.0";
            const string combined = "10.1.2.3 - - [05/Feb/2024:10:30:00 +0000] \"GET /live HTTP/1.1\" 200 4096000 \"-\" \"" + agent + "\"";
            const string w3c = "#Software: test\n#Fields: date time c-ip cs-uri-stem x-duration sc-bytes cs(User-Agent)\n2024-02-05 10:30:00 10.1.2.3 /live 1800 4096000 " + agent + "\n";
            const string wms = "#Fields: c-ip date time c-dns cs-uri-stem c-starttime x-duration c-rate c-status cs(User-Agent) sc-bytes\n10.1.2.3 2024-02-05 10:30:00 - /live 0 1800 1 200 " + agent + " 4096000\n";
            return new[]
            {
                new object[] { ServerTypes.Shoutcast, "<02/05/24@09:59:00> [main] loaded config\n<02/05/24@10:00:00> [dest: 10.1.2.3] starting stream (UID: 7)[L: 1]{A: " + agent + "}(P: 0)\n<02/05/24@10:30:00> [dest: 10.1.2.3] connection closed (1800 seconds) (UID: 7)[L: 0]{Bytes: 4096000}(P: 0)\n", 1800 },
                new object[] { ServerTypes.Shoutcast, "#Fields: c-ip c-dns date time cs-uri-stem c-status cs(User-Agent) sc-bytes x-duration avgbandwidth\n10.1.2.3 10.1.2.3 2024-02-05 10:30:00 /stream 200 " + agent + " 4096000 1800 18204\n", 1800 },
                new object[] { ServerTypes.Icecast, combined.Replace("/live", "/other") + " 600\n" + combined + " 1800\n", 1800 },
                new object[] { ServerTypes.NcsaCombined, combined + "\n", 0 },
                new object[] { ServerTypes.FlumotionStreamingServer, combined + " 1800\n", 1800 },
                new object[] { ServerTypes.HelixUniversalServer, "10.1.2.3 - - [05/Feb/2024:10:30:00 +0000] \"GET /live.rm RTSP/1.0\" 200 4096000 [" + agent + "] [0000] [UNKNOWN] [UNKNOWN] [UNKNOWN] 0 0 1800 0 0 [0 0 0 0] [05/Feb/2024:10:00:00] 10.0.0.1\n", 1800 },
                new object[] { ServerTypes.WindowsMedia, wms, 1800 },
                new object[] { ServerTypes.QuickTimeStreamingServer, wms, 1800 },
                new object[] { ServerTypes.DarwingStreamingServer, wms, 1800 },
                new object[] { ServerTypes.WowzaMediaServer, "#Fields: date\ttime\ttz\tx-event\tx-category\tc-ip\tc-user-agent\tx-duration\tsc-bytes\tx-sname\n2024-02-05\t10:00:00\tUTC\tplay\tstream\t10.1.2.3\t" + agent + "\t0.1\t3000\tlive\n2024-02-05\t10:30:00\tUTC\tdestroy\tstream\t10.1.2.3\t" + agent + "\t1800.0\t4096000\tlive\n", 1800 },
                new object[] { ServerTypes.FlashMediaServer, "#Fields: x-event\tx-category\tdate\ttime\tc-ip\tc-user-agent\tx-duration\tsc-bytes\nconnect\tsession\t2024-02-05\t10:00:00\t10.1.2.3\t" + agent + "\t0\t3000\ndisconnect\tsession\t2024-02-05\t10:30:00\t10.1.2.3\t" + agent + "\t1800\t4096000\n", 1800 },
                new object[] { ServerTypes.vBrickEthernetTvPortalServer, w3c, 1800 },
                new object[] { ServerTypes.Red5, w3c, 1800 },
                new object[] { ServerTypes.GenericW3C, w3c, 1800 },
            };
        }

        [Theory]
        [MemberData(nameof(Logs))]
        public void EachServersLogGivesItsSessions(ServerTypes type, string log, int duration)
        {
            Server server = NewServer(type, type == ServerTypes.Icecast ? "/live" : null);
            string firstDataLine;
            long lastPosition;
            ServerEventListPair parsed = Parse(server, log, out firstDataLine, out lastPosition);

            ServerSession session = Assert.Single(parsed.Sessions.Cast<ServerSession>());
            DateTime end = new DateTime(2024, 2, 5, 10, 30, 0).AddMinutes(server.GetTimeZoneFactor());
            Assert.Equal("10.1.2.3", Domain.Utilities.GetStandardIP(session.IpAddressNum));
            Assert.Equal(end.AddSeconds(-duration), session.Begin);
            Assert.Equal(duration, session.Duration);
            Assert.Equal(4096000, session.BytesTransfered);
            Assert.Equal("TestPlayer/1.0", session.Player.Tag);
            Assert.Equal(new FileInfo(file).Length, lastPosition);
            Assert.False(firstDataLine.StartsWith("#"));
        }

        [Fact]
        public void AnUnknownLineBecomesAnUnknownEventAndParsingGoesOn()
        {
            Server server = NewServer(ServerTypes.GenericW3C, null);
            File.WriteAllText(file, "#Fields: date time c-ip x-duration sc-bytes\nnot a record\n2024-02-05 10:30:00 10.1.2.3 1800 4096000\n");
            LogFileParser parser = new LogFileParser(0, null, null, server);
            List<ParsingException> errors = new List<ParsingException>();
            parser.ParsingError += errors.Add;

            long lastPosition;
            ServerEventListPair parsed = parser.ParseFile(file, 0, 0, 0, out lastPosition);

            Assert.Equal("not a record", Assert.Single(errors).Line);
            ServerEvent unknown = Assert.Single(parsed.Events);
            Assert.Equal(ServerEventTypes.Unknown, unknown.Type);
            Assert.Equal(1, parsed.Sessions.Count);
            Assert.Equal(new FileInfo(file).Length, lastPosition);
        }

        [Fact]
        public void MalformedLinesBetweenGoodOnesDoNotStopTheParse()
        {
            Server server = NewServer(ServerTypes.GenericW3C, null);
            string log = "#Fields: date time c-ip x-duration sc-bytes\n";
            for (int minute = 0; minute < 25; minute++)
                log += "not a record\n2024-02-05 10:" + minute.ToString("00") + ":00 10.1.2.3 60 4096\n";
            File.WriteAllText(file, log);

            long lastPosition;
            ServerEventListPair parsed = new LogFileParser(0, null, null, server).ParseFile(file, 0, 0, 0, out lastPosition);

            Assert.Equal(25, parsed.Sessions.Count);
            Assert.Equal(new FileInfo(file).Length, lastPosition);
        }

        [Fact]
        public void AParseThatIsAbortedFailsInsteadOfReturningWhatItRead()
        {
            Server server = NewServer(ServerTypes.GenericW3C, null);
            string log = "#Fields: date time c-ip x-duration sc-bytes\n2024-02-05 10:00:00 10.1.2.3 60 4096\n";
            for (int line = 0; line < 25; line++)
                log += "not a record\n";
            File.WriteAllText(file, log);
            long lastPosition;

            Assert.ThrowsAny<Exception>(() => new LogFileParser(0, null, null, server).ParseFile(file, 0, 0, 0, out lastPosition));
            Assert.ThrowsAny<Exception>(() => new AggregationLogFileParser(new ShoutCastParser(), 0, 0, server, null, null, null)
                .ParseFile(file + ".missing", null, 0, 0, 0, out lastPosition));
            Assert.ThrowsAny<Exception>(() => new PlaylistFileParser(new CommonCsvPlaylistParser(CollectorTests.TimeArtistTitle()), null)
                .ParseFile(file + ".missing", 0, 0, out lastPosition, new MediaProgram(), false));
        }

        public void Dispose()
        {
            File.Delete(file);
        }
    }
}
