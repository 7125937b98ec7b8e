using System;
using System.IO;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Core.Win;
using MySql.Data.MySqlClient;
using Xunit;

namespace BriveZo.Business.Tests
{
    /// <summary>
    /// Runs InitializeDatabaseCommand as the programs do on an empty database of the local MariaDB (its own
    /// database, dropped afterwards), with one player and one country as reference data.
    /// </summary>
    public class PersistenceFixture : IDisposable
    {
        public const string DatabaseName = "brivezo_persistence_tests";
        private const string ServerConnectionString = "Server=localhost;Uid=brivezo;Pwd=brivezo";
        private readonly string referenceDirectory = Path.Combine(Path.GetTempPath(), "brivezo-persistence-" + Guid.NewGuid().ToString("N"));

        public ICommandResult Result { get; private set; }

        public PersistenceFixture()
        {
            Execute("DROP DATABASE IF EXISTS " + DatabaseName + "; CREATE DATABASE " + DatabaseName);

            // the importers append their file names to the directories they are given
            string players = Path.Combine(referenceDirectory, "Players") + Path.DirectorySeparatorChar;
            string locations = Path.Combine(referenceDirectory, "Locations") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(players);
            Directory.CreateDirectory(locations);
            File.WriteAllText(players + "joueurs.txt", "CODE\tNOM\tTYPE\tDATE_MODIFICATION\tPLATEFORME\nWMP\tMedia Player\tPlayer\t20110725\t\n");
            File.WriteAllText(players + "def_codes_joueurs.txt", "CODE\tTITRE\tDATE_MODIFICATION\tCODE_VERSION\n");
            File.WriteAllText(locations + "countries.txt", "country;iso2;iso3;isoCountry;name;lat;lon;lat1;lon1;lat2;lon2\nFR;FR;FRA;FR;France;46;2;51;-5;42;8\n");

            Result = InitializeDatabaseCommand.Create(Database.MySql, ServerConnectionString + ";Database=" + DatabaseName, true, players, locations).Execute();
        }

        private static void Execute(string sql)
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
        }

        [Fact]
        public void AProfileWithAProgramAndAServerIsSavedReloadedAndDeleted()
        {
            Assert.Null(fixture.Result.Error);
            Profile profile = Profile.CreateProfile("Radio");
            MediaProgram program = new MediaProgram { Name = "Morning" };
            profile.AddMediaProgram(program);
            DomainObject<MediaProgram>.Save(program);
            Server server = new Server { Name = "Main stream" };
            program.AddServer(server);
            DomainObject<Server>.Save(server);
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
            Assert.Empty(DomainObject<MediaProgram>.GetAll());
            Assert.Empty(DomainObject<Server>.GetAll());
        }
    }
}
