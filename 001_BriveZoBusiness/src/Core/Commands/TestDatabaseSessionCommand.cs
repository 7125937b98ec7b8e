/*
 * Checks that a connection string and database type produce a working NHibernate configuration and
 * session factory, using the same 10-attempt retry as InitializeDatabaseSessionCommand. This
 * command discards the factory it builds; success only means that building it did not throw.
 */
namespace BriveZo.Business.Core.Commands {
    using System.Threading;
    using BriveZo.Business.Core.Extensibility;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;

    public sealed class TestDatabaseSessionCommand : Command {
        private string m_ConnectionString;
        private Database m_Database;

        #region Constructors
        private TestDatabaseSessionCommand(string connectionString, Database database) {
            Validator.ArgumentNotNullOrEmpty(connectionString, "connectionString");
            Validator.ArgumentIsEnumMember(database, typeof(Database), "database");

            SetConnectionString(connectionString);
            SetDatabase(database);
        }

        #endregion

        #region Private Methods

        private string GetConnectionString() {
            return m_ConnectionString;
        }

        private void SetConnectionString(string connectionString) {
            m_ConnectionString = connectionString;
        }

        private Database GetDatabase() {
            return m_Database;
        }

        private void SetDatabase(Database database) {
            m_Database = database;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="TestDatabaseSessionCommand" />.
        /// </summary>
        public static TestDatabaseSessionCommand Create(string connectionString, Database database) {
            return new TestDatabaseSessionCommand(connectionString, database);
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            LogInfo(@"  Testing database... ");
            bool initialized = false;
            int counter = 0;
            while (!initialized) {
                try {
                    ++counter;
                    // The configuration uses the same dialect and driver strings as the real
                    // session initialization, so a passing test exercises the same settings.
                    var configuration = NHibernateSessionManager.Instance.CreateNhibernateConfiguration(GetDatabase().GetDataBaseDialect(), GetDatabase().GetDataBaseDriver(), GetConnectionString());
                    NHibernateSessionManager.Instance.CreateSessionFactory(configuration);
                    initialized = true;
                }
                catch {
                    // After the tenth failed attempt the last exception propagates; earlier
                    // failures are swallowed after a 250 ms pause.
                    if (counter >= 10) throw;
                    Thread.Sleep(250);
                }
            }
        }
        #endregion
    }
}
