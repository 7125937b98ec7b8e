using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Engines;
using BriveZo.Business.Managers;
using BriveZo.Business.Parsing;
using BriveZo.Business.Strategies;
using BriveZo.Core.Win;
using NHibernate;
using NHibernate.Criterion;
using Xunit;

namespace BriveZo.Business.Tests
{
    /// <summary>
    /// A database of the local MariaDB made afresh as the programs do it: the shipped reference data unzipped, then
    /// InitializeDatabaseCommand given its players and locations folders (as ApplicationInfo names them).
    /// </summary>
    public class ParsingDatabase : IDisposable
    {
        private const string Name = "brivezo_parsing_tests";
        public readonly string Reference = Path.Combine(Path.GetTempPath(), "brivezo-parsing-" + Guid.NewGuid().ToString("N"));

        public ParsingDatabase()
        {
            PersistenceFixture.Execute("DROP DATABASE IF EXISTS " + Name + "; CREATE DATABASE " + Name);
            Assert.Null(ExtractReferenceDataCommand.Create(Reference).Execute().Error);
            Assert.Null(InitializeDatabaseCommand.Create(Database.MySql, "Server=localhost;Uid=brivezo;Pwd=brivezo;Database=" + Name, true,
                Path.Combine(Reference, "Players"), Path.Combine(Reference, "Locations")).Execute().Error);
        }

        public ISession Open()
        {
            return NHibernateSessionManager.Instance.SessionFactory.OpenSession();
        }

        /// <summary>A stored profile, channel and server of the type, whose logs the collector finds in the folder</summary>
        public Server AddServer(ServerTypes type, string folder)
        {
            Profile profile = Profile.CreateProfile("Radio");
            MediaProgram program = new MediaProgram { Name = "channel" };
            profile.AddMediaProgram(program);
            // the stream form leaves blank FTP fields empty
            Server server = new Server { Name = "stream", Type = type, Active = true, Sources = Path.Combine(folder, "*.log"), FtpHost = "", FtpLogin = "" };
            program.AddServer(server);
            DomainObject<MediaProgram>.Save(program);
            DomainObject<Server>.Save(server);
            DomainObject<Profile>.Flush();
            DomainObject<Profile>.Clear();
            return server;
        }

        public void Dispose()
        {
            NHibernateSessionManager.DisposeUnManagedResources();
            PersistenceFixture.Execute("DROP DATABASE IF EXISTS " + Name);
            Directory.Delete(Reference, true);
        }
    }

    public class CollectorTests : IClassFixture<ParsingDatabase>, IDisposable
    {
        private readonly ParsingDatabase database;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "brivezo-logs-" + Guid.NewGuid().ToString("N"));

        public CollectorTests(ParsingDatabase database)
        {
            this.database = database;
            Directory.CreateDirectory(folder);
        }

        private IList<ServerSession> StoredSessions(Server server)
        {
            using (ISession session = database.Open())
            {
                return session.CreateCriteria(typeof(ServerSession)).Add(Restrictions.Eq("Server.Id", server.Id)).AddOrder(Order.Asc("Begin")).List<ServerSession>();
            }
        }

        [Fact]
        public void ACollectorCycleStoresTheSessionsAndTheNextResumesFromItsMarker()
        {
            Server server = database.AddServer(ServerTypes.Icecast, folder);
            string log = Path.Combine(folder, "access.log");
            string line = "{0} - - [05/Feb/2024:10:{1}:00 +0000] \"GET /live HTTP/1.1\" 200 4096 \"-\" \"WinampMPEG/5.0\" 60\n";
            File.WriteAllText(log, string.Format(line, "10.1.2.3", "30") + string.Format(line, "192.168.1.1", "31"));

            LookupService lookup = new LookupService(Path.Combine(database.Reference, "Locations/Locations.xml"), LookupService.GEOIP_STANDARD);
            CollectorEngine engine = new CollectorEngine(folder, lookup);
            engine.StartSynchronously(server.MediaProgram.Profile);

            Assert.Equal(new[] { "AU", "DE" }, StoredSessions(server).Select(s => s.CountryCode).ToArray());

            File.AppendAllText(log, string.Format(line, "198.51.100.7", "32"));
            engine.StartSynchronously(server.MediaProgram.Profile);

            IList<ServerSession> sessions = StoredSessions(server);
            Assert.Equal(new[] { "10.1.2.3", "192.168.1.1", "198.51.100.7" }, sessions.Select(s => s.IpAddress).ToArray());
            using (ISession session = database.Open())
            {
                Log stored = session.CreateCriteria(typeof(Log)).Add(Restrictions.Eq("Server.Id", server.Id)).UniqueResult<Log>();
                Assert.Equal(new FileInfo(log).Length, stored.PrimaryMarkerEnd);
            }
        }

        [Fact]
        public void AnImportResumedFromItsPositionReadsTheFieldsDirective()
        {
            Server server = database.AddServer(ServerTypes.GenericW3C, folder);
            string log = Path.Combine(folder, "w3c.log");
            File.WriteAllText(log, "#Fields: date time c-ip x-duration sc-bytes\n2024-02-05 10:30:00 10.1.2.3 60 100\n2024-02-05 10:31:00 10.1.2.4 60 100\n");
            ParsingManager manager = new ParsingManager(null, null, null);

            // as the usage data import does, a piece of at most one session at a time
            long position = 0;
            for (int piece = 0; piece < 3 && position < new FileInfo(log).Length; piece++)
                position = manager.ParseLogFileAndPersistSessions(log, position, 0, 1, server, 0, true, 10).LastPosition;

            Assert.Equal(new[] { "10.1.2.3", "10.1.2.4" }, StoredSessions(server).Select(s => s.IpAddress).ToArray());
        }

        [Fact]
        public void GeolocalizingAReportsSessionsGivesThemTheirCountry()
        {
            Server server = database.AddServer(ServerTypes.Icecast, folder);
            using (ISession session = database.Open())
            {
                foreach (string ip in new[] { "203.0.113.9", "8.8.8.8" })
                    session.Save(new ServerSession { Server = server, IpAddressNum = Domain.Utilities.GetNumericIP(ip), Begin = new DateTime(2024, 2, 5, 10, 0, 0) });
                session.Flush();
            }
            ReportFilters filters = new ReportFilters { From = new DateTime(2024, 2, 5), To = new DateTime(2024, 2, 6) };
            filters.Servers.Add(server);

            new GeolocalizerStrategy(filters, new LookupService(Path.Combine(database.Reference, "Locations/Locations.xml"), LookupService.GEOIP_STANDARD), 10).Start(null, null, null);

            Assert.Equal(new[] { "JP", "UN" }, StoredSessions(server).OrderBy(s => s.IpAddress).Select(s => s.CountryCode).ToArray());
        }

        /// <summary>Playlist rows of time, artist and title separated by semicolons, each a song</summary>
        internal static CsvPlaylistParameters TimeArtistTitle()
        {
            CsvPlaylistParameters parameters = new CsvPlaylistParameters();
            parameters.Separator = ';';
            parameters.Timestamp = 0;
            parameters.Artists = 1;
            parameters.Title = 2;
            parameters.DefaultType = MediaType.Song;
            return parameters;
        }

        [Fact]
        public void APlaylistIsStoredAsMediaPlaysAndItsMalformedRowIsSkipped()
        {
            Server server = database.AddServer(ServerTypes.Icecast, folder);
            string playlist = Path.Combine(folder, "playlist.csv");
            File.WriteAllText(playlist, "2024-02-05 10:00:00;Artist A;Title A\nArtist B without a time\n2024-02-05 10:04:00;Artist A;Title A\n");
            CsvPlaylistParameters parameters = TimeArtistTitle();

            long position = new ParsingManager(null, null, null).ParsePlaylistAndPersistMedias(playlist, 0, 0, parameters, server.MediaProgram, false, 10);

            Assert.Equal(new FileInfo(playlist).Length, position);
            using (ISession session = database.Open())
            {
                IList<MediaPlay> plays = session.CreateCriteria(typeof(MediaPlay)).Add(Restrictions.Eq("Channel.Id", server.MediaProgram.Id)).AddOrder(Order.Asc("Timestamp")).List<MediaPlay>();
                Assert.Equal(new[] { new DateTime(2024, 2, 5, 10, 0, 0), new DateTime(2024, 2, 5, 10, 4, 0) }, plays.Select(p => p.Timestamp).ToArray());
                Assert.Same(plays[0].Media, plays[1].Media);
            }
        }

        [Fact]
        public void TheShippedReferenceDataIsImported()
        {
            using (ISession session = database.Open())
            {
                Assert.Equal("Australia", session.CreateCriteria(typeof(Country)).Add(Restrictions.Eq("Code", "AU")).UniqueResult<Country>().Name);
                Assert.Equal(PlayerTypes.Browser, session.CreateCriteria(typeof(Player)).Add(Restrictions.Eq("Code", "firefox")).UniqueResult<Player>().Type);
                // a tag is stored under its title, the user agent that the parsers look up
                Assert.Equal("winamp", session.CreateCriteria(typeof(PlayerTag)).Add(Restrictions.Eq("Tag", "WinampMPEG/5.0")).UniqueResult<PlayerTag>().Player.Code);
            }
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
