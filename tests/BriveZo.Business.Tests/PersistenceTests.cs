using System;
using System.Collections.Generic;
using System.IO;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Utilities;
using BriveZo.Core.Win;
using MySql.Data.MySqlClient;
using NHibernate;
using Xunit;

namespace BriveZo.Business.Tests
{
    /// <summary>
    /// Runs InitializeDatabaseCommand as the programs do on an empty database of the local MariaDB (its own
    /// database, dropped afterwards), with one player and one country as reference data. As at the programs' start,
    /// the shipped reference data is first extracted to its folder, whose version the command stores.
    /// </summary>
    public class PersistenceFixture : IDisposable
    {
        public const string DatabaseName = "brivezo_persistence_tests";
        private const string ServerConnectionString = "Server=localhost;Uid=brivezo;Pwd=brivezo";
        private readonly string referenceDirectory = Path.Combine(Path.GetTempPath(), "brivezo-persistence-" + Guid.NewGuid().ToString("N"));

        public ICommandResult Result { get; private set; }
        private readonly string players;
        private readonly string locations;

        public PersistenceFixture()
        {
            Execute("DROP DATABASE IF EXISTS " + DatabaseName + "; CREATE DATABASE " + DatabaseName);
            Assert.Null(ExtractReferenceDataCommand.Create(ApplicationInfo.ReferenceDataDirectory).Execute().Error);

            players = Path.Combine(referenceDirectory, "Players");
            locations = Path.Combine(referenceDirectory, "Locations");
            Directory.CreateDirectory(players);
            Directory.CreateDirectory(locations);
            File.WriteAllText(Path.Combine(players, "joueurs.txt"), "CODE\tNOM\tTYPE\tDATE_MODIFICATION\tPLATEFORME\nWMP\tMedia Player\tPlayer\t20110725\t\n");
            File.WriteAllText(Path.Combine(players, "def_codes_joueurs.txt"), "CODE\tTITRE\tDATE_MODIFICATION\tCODE_VERSION\n");
            File.WriteAllText(Path.Combine(locations, "countries.txt"), "country;iso2;iso3;isoCountry;name;lat;lon;lat1;lon1;lat2;lon2\nFR;FR;FRA;FR;France;46;2;51;-5;42;8\n");

            Result = Initialize();
        }

        /// <summary>What each start of the programs runs</summary>
        public ICommandResult Initialize()
        {
            return InitializeDatabaseCommand.Create(Database.MySql, ServerConnectionString + ";Database=" + DatabaseName, true, players, locations).Execute();
        }

        internal static void Execute(string sql)
        {
            using (MySqlConnection connection = new MySqlConnection(ServerConnectionString))
            {
                connection.Open();
                new MySqlCommand(sql, connection).ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            NHibernateSessionManager.DisposeUnManagedResources();
            Execute("DROP DATABASE IF EXISTS " + DatabaseName);
            Directory.Delete(referenceDirectory, true);
        }
    }

    public class PersistenceTests : IClassFixture<PersistenceFixture>
    {
        private readonly PersistenceFixture fixture;

        public PersistenceTests(PersistenceFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void InitializingAnEmptyDatabaseCreatesTheSchemaAndImportsTheReferenceData()
        {
            Assert.Null(fixture.Result.Error);
            Assert.Equal(DatabaseSetting.DatabaseVersion, DatabaseSetting.GetByName(DatabaseSetting.DatabaseVersionKey).Value);
            Assert.Equal("Media Player", Assert.Single(DomainObject<Player>.GetAll()).Name);
            Assert.Equal("France", Assert.Single(DomainObject<Country>.GetAll()).Name);
            Assert.Equal(new Version(DatabaseSetting.ReferenceDataVersion), VersionChecker.CheckDatabaseReferenceDataVersion());
        }

        [Fact]
        public void AProfileWithAProgramAndAServerIsSavedReloadedAndDeleted()
        {
            Assert.Null(fixture.Result.Error);
            Server server = SaveServerOfANewProfile("Radio", "Main stream");
            MediaProgram program = server.MediaProgram;
            Profile profile = program.Profile;
            DomainObject<Profile>.Flush();
            DomainObject<Profile>.Clear();

            Profile reloaded = DomainObject<Profile>.GetById(profile.Id);
            Assert.Equal("Radio", reloaded.Company);
            Assert.Equal(profile.Serial, reloaded.Serial);
            Assert.Equal("Main stream", Assert.Single(Assert.Single(reloaded.MediaPrograms).Servers).Name);

            DomainObject<Profile>.Delete(reloaded);
            DomainObject<Profile>.Flush();
            DomainObject<Profile>.Clear();
            Assert.Null(DomainObject<Profile>.GetById(profile.Id));
            Assert.Null(DomainObject<MediaProgram>.GetById(program.Id));
            Assert.Null(DomainObject<Server>.GetById(server.Id));
        }

        [Fact]
        public void InitializingAgainKeepsTheStoredProfiles()
        {
            Assert.Null(fixture.Result.Error);
            Profile profile = Profile.CreateProfile("Kept");
            DomainObject<Profile>.Flush();

            Assert.Null(fixture.Initialize().Error);
            DomainObject<Profile>.Clear();
            Profile reloaded = DomainObject<Profile>.GetById(profile.Id);
            Assert.Equal("Kept", reloaded.Company);
            DomainObject<Profile>.Delete(reloaded);
            DomainObject<Profile>.Flush();
        }

        [Fact]
        public void QueriesOfProgramEventsMonitorsAndServersRunOnTheMappedProperties()
        {
            Assert.Null(fixture.Result.Error);
            ISession session = NHibernateSessionManager.Instance.GetSession();
            Server server = SaveServerOfANewProfile("Queries", "Backup stream");
            MediaProgram program = server.MediaProgram;
            ProgramEvent concert = new ProgramEvent { Program = program, Begin = new DateTime(2024, 5, 1, 20, 0, 0), ShortDescription = "Concert", Importance = Importance.Major };
            DomainObject<ProgramEvent>.Save(concert);
            DomainObject<StreamMonitor>.Save(StreamMonitor.Create(server, "GENERATED", 3, new DateTime(2024, 5, 1, 20, 30, 0)));
            DomainObject<Profile>.Flush();

            Assert.Same(concert, Assert.Single(ProgramEvent.GetByProgramInTime(program, new DateTime(2024, 5, 1), new DateTime(2024, 5, 2))));
            Assert.Empty(ProgramEvent.GetByProgramInTime(program, new DateTime(2024, 5, 2), new DateTime(2024, 5, 3)));
            Assert.Equal(1, StreamMonitor.SetDirty(new DateTime(2024, 5, 1), new DateTime(2024, 5, 2), server));
            server.IsSilence = true;
            Assert.Equal(1, Server.UpdateIsSilence(server, session));

            StreamMonitor.DeleteByServer(server, session);
            DomainObject<ProgramEvent>.Delete(concert);
            DomainObject<Profile>.Delete(program.Profile);
            DomainObject<Profile>.Flush();
            DomainObject<Profile>.Clear();
        }

        [Fact]
        public void AServerThatReportsNoSessionsAndNoMaximumKeepsItsOwn()
        {
            Assert.Null(fixture.Result.Error);
            ISession session = NHibernateSessionManager.Instance.GetSession();
            Server server = SaveServerOfANewProfile("Unreachable", "Stream");
            server.Type = ServerTypes.Icecast;
            server.Host = "127.0.0.1";
            server.Port = 1;
            DomainObject<Profile>.Flush();

            Assert.Equal(DateTime.MinValue, ServerSession.GetLastSession(new List<Server> { server }));
            Server.CheckAndUpdateStatus(server, session);
            Assert.Equal(ServerState.Unreachable, server.CurrentStatusValue);
            Assert.Equal(100, server.MaxViewers);

            DomainObject<Profile>.Delete(server.MediaProgram.Profile);
            DomainObject<Profile>.Flush();
            DomainObject<Profile>.Clear();
        }

        private static Server SaveServerOfANewProfile(string company, string serverName)
        {
            Profile profile = Profile.CreateProfile(company);
            MediaProgram program = new MediaProgram { Name = "Morning" };
            profile.AddMediaProgram(program);
            DomainObject<MediaProgram>.Save(program);
            Server server = new Server { Name = serverName };
            program.AddServer(server);
            DomainObject<Server>.Save(server);
            return server;
        }
    }
}
