/*
 * Builds the application's NHibernate session factory for the chosen database through
 * NHibernateSessionManager, retrying when this fails. The Database value supplies both the dialect
 * and the driver strings through BriveZoExtensions. The connection string and the enum value are
 * validated when the command is constructed.
 */
namespace BriveZo.Business.Core.Commands {
    using System.Threading;
    using BriveZo.Business.Core.Extensibility;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;

    public sealed class InitializeDatabaseSessionCommand : Command {
        private string m_ConnectionString;
        private Database m_Database;
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="InitializeDatabaseSessionCommand"/> class.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        /// <param name="database">The database.</param>
        private InitializeDatabaseSessionCommand(string connectionString, Database database) {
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
        /// Creates an instance of <see cref="InitializeDatabaseSessionCommand" />.
        /// </summary>
        public static InitializeDatabaseSessionCommand Create(string connectionString, Database database) {
            return new InitializeDatabaseSessionCommand(connectionString, database);
        }
        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            LogInfo(@"  Initializing database session... ");
            bool initialized = false;
            int counter = 0;
            // There are up to 10 attempts with 250 ms pauses between them, so at most 9 pauses or
            // about 2.25 s of waiting. The tenth failure rethrows the caught exception with its
            // stack trace.
            while (!initialized) {
                try {
                    // The counter is incremented before each attempt, so it counts attempts made,
                    // starting at 1.
                    ++counter;
                    NHibernateSessionManager.Instance.InitSessionFactory(GetDatabase().GetDataBaseDialect(), GetDatabase().GetDataBaseDriver(), GetConnectionString());
                    initialized = true;
                }
                catch {
                    // Every exception type is caught, so any failure before the tenth attempt is
                    // retried.
                    if (counter >= 10) throw;
                    Thread.Sleep(250);
                }
            }
        }
        #endregion
    }
}
