/*
 * Brings the database to a usable state in a fixed order. It first builds the NHibernate session
 * factory, then checks whether default reference data is present, and when it is not, creates the
 * schema, adds default data and imports reference data. Optionally it then checks for newer
 * reference data and imports it. Each stage is a child command that shares this command's
 * Notifier, Logger and Log, and the first failing stage copies its Error here and ends the run.
 * Progress is reported at 25, 50, 75 and 100, and every return reports 100 so a progress display
 * always completes.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Core.Commands;
    using BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;
    using BriveZo.Business.Utilities;

    public class InitializeDatabaseCommand : Command {
        /// <summary>
        /// Backend kind; it also selects the NHibernate dialect and driver for the session.
        /// </summary>
        private Database m_DatabaseType;
        /// <summary>
        /// Connection string for the session factory; it must be non-empty.
        /// </summary>
        private string m_DatabaseConnectionString;
        private string m_PlayersReferenceDataDirectory;
        private string m_LocationsReferenceDataDirectory;
        /// <summary>
        /// When false, the run ends after the default data stage without looking for reference data
        /// updates.
        /// </summary>
        private bool m_CheckIfUpgradeIsNecessary;

        #region Constructors

        private InitializeDatabaseCommand(Database databaseType, string databaseConnectionString, bool checkIfUpgradeIsNecessary, string playersReferenceDataDirectory, string locationsReferenceDataDirectory) {
            Validator.ArgumentIsEnumMember(databaseType, typeof(Database), "databaseType");
            Validator.ArgumentNotNullOrEmpty(databaseConnectionString, "databaseConnectionString");
            Validator.ArgumentNotNullOrEmpty(playersReferenceDataDirectory, "playersReferenceDataDirectory");
            Validator.ArgumentNotNullOrEmpty(locationsReferenceDataDirectory, "locationsReferenceDataDirectory");

            SetDatabaseType(databaseType);
            SetDatabaseConnectionString(databaseConnectionString);
            SetCheckIfUpgradeIsNecessary(checkIfUpgradeIsNecessary);
            SetPlayersReferenceDataDirectory(playersReferenceDataDirectory);
            SetLocationsReferenceDataDirectory(locationsReferenceDataDirectory);

        }

        #endregion

        #region Private Methods

        private Database GetDatabaseType() {
            return m_DatabaseType;
        }

        private void SetDatabaseType(Database databaseType) {
            m_DatabaseType = databaseType;
        }

        private string GetDatabaseConnectionString() {
            return m_DatabaseConnectionString;
        }

        private void SetDatabaseConnectionString(string databaseConnectionString) {
            m_DatabaseConnectionString = databaseConnectionString;
        }

        private string GetPlayersReferenceDataDirectory() {
            return m_PlayersReferenceDataDirectory;
        }

        private void SetPlayersReferenceDataDirectory(string playersReferenceDataDirectory) {
            m_PlayersReferenceDataDirectory = playersReferenceDataDirectory;
        }

        private string GetLocationsReferenceDataDirectory() {
            return m_LocationsReferenceDataDirectory;
        }

        private void SetLocationsReferenceDataDirectory(string locationsReferenceDataDirectory) {
            m_LocationsReferenceDataDirectory = locationsReferenceDataDirectory;
        }

        private bool GetCheckIfUpgradeIsNecessary() {
            return m_CheckIfUpgradeIsNecessary;
        }

        private void SetCheckIfUpgradeIsNecessary(bool checkIfUpgradeIsNecessary) {
            m_CheckIfUpgradeIsNecessary = checkIfUpgradeIsNecessary;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="InitializeDatabaseCommand" />.
        /// </summary>
        public static InitializeDatabaseCommand Create(Database databaseType, string databaseConnectionString, bool checkIfUpgradeIsNecessary, string playersReferenceDataDirectory, string locationsReferenceDataDirectory) {
            return new InitializeDatabaseCommand(databaseType, databaseConnectionString, checkIfUpgradeIsNecessary, playersReferenceDataDirectory, locationsReferenceDataDirectory);
        }

        #endregion

        #region Core Command Overrides

        protected override void ExecuteInternal() {
            LogInfo(Resources.Initializing);

            LogInfo(@"  Starting... ");
            if (GetDatabaseType() == Database.MsSqlLocal && !IsLocalDatabaseExisting()) {
                DisplayProgress(100);
                return;
            }

            // The session factory is built first because every later stage uses the database, so
            // its failure ends the run.
            var initializeDatabaseSessionCommand = InitializeDatabaseSessionCommand.Create(GetDatabaseConnectionString(), GetDatabaseType()).Using(Notifier).Using(Logger).Using(Log);

            if (initializeDatabaseSessionCommand.Execute().HasError) {
                Error = initializeDatabaseSessionCommand.Error;
                DisplayProgress(100);
                return;
            }

            DisplayProgress(25);

            var testCommand = ((Command) DefaultReferenceDataExistentVaidationCommand.Create().Using(Notifier).Using(Logger).Using(Log)).Cast<DefaultReferenceDataExistentVaidationCommand>();

            // Any state other than Valid triggers the create, add and import sequence. The three
            // commands are created up front but run one at a time, and the sequence stops at the
            // first error.
            if (testCommand.Execute().Result != ValidityState.Valid) {
                var createDatabaseCommand = CreateDatabaseSchemaCommand.Create().Using(Notifier).Using(Logger).Using(Log);
                var updateDatabaseCommand = AddReferenceDataCommand.Create().Using(Notifier).Using(Logger).Using(Log);
                var importReferenceDataCommand = ImportReferenceDataCommand.Create(GetPlayersReferenceDataDirectory(), GetLocationsReferenceDataDirectory()).Using(Notifier).Using(Logger).Using(Log);

                if (createDatabaseCommand.Execute().HasError) {
                    Error = createDatabaseCommand.Error;
                    DisplayProgress(100);
                    return;
                }

                DisplayProgress(50);

                if (updateDatabaseCommand.Execute().HasError) {
                    Error = updateDatabaseCommand.Error;
                    DisplayProgress(100);
                    return;
                }
                DisplayProgress(75);

                if (importReferenceDataCommand.Execute().HasError) {
                    Error = importReferenceDataCommand.Error;
                    DisplayProgress(100);
                    return;
                }
            }
            else {
                // The create and load stages are skipped, so progress jumps from 25 straight to
                // 50.
                DisplayProgress(50);
            }
            if(!GetCheckIfUpgradeIsNecessary()) {
                DisplayProgress(100);
                return;
            }

            var checkForUpdatesInDefinitionsCommand = ((Command) CheckForUpdatesInDefinitionsCommand.Create().Using(Notifier).Using(Logger).Using(Log)).Cast<CheckForUpdatesInDefinitionsCommand>();

            // Only Failed is treated as an error here; other results continue.
            if (checkForUpdatesInDefinitionsCommand.Execute().Result == ReferenceDataUpdateValidationResult.Failed) {
                Error = checkForUpdatesInDefinitionsCommand.Error;
                DisplayProgress(100);
                return;
            }

            // The validation command runs a second time here, after any loading above, and only
            // when the definitions check returned Invalid, because the && skips it otherwise.
            if(checkForUpdatesInDefinitionsCommand.Result == ReferenceDataUpdateValidationResult.Invalid && testCommand.Execute().Result != ValidityState.Valid) {
                Error = new Exception(@"Definition update required but missing.");
                DisplayProgress(100);
                return;
            }

            // Reference data is imported only when the local version is strictly newer than the
            // one recorded in the database; equal or older local data skips the import.
            var databaseReferenceDataVersion = VersionChecker.CheckDatabaseReferenceDataVersion();
            // The local version is read from ApplicationInfo.ReferenceDataDirectory, while the
            // files imported below come from the directories given to this command.
            var localReferenceDataVersion = VersionChecker.CheckLocalReferenceDataVersion(ApplicationInfo.ReferenceDataDirectory);

            if (localReferenceDataVersion > databaseReferenceDataVersion) {
                var locationsImporter = new Strategies.LocationsImporter();
                locationsImporter.ImportLocations(GetLocationsReferenceDataDirectory(), Notifier);

                var playersImporter = new Strategies.PlayersImporter();
                playersImporter.ImportAll(GetPlayersReferenceDataDirectory(), Notifier);
                
                // The version is recorded only after both imports return, so an importer that
                // throws leaves the old version in place for the next comparison.
                VersionChecker.SetDatabaseReferenceDataVersion(localReferenceDataVersion);
            }

            
            DisplayProgress(100);
        }

        private bool IsLocalDatabaseExisting() {
            return true;
        }
        #endregion
    }
}
