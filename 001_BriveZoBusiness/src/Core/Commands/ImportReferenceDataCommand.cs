/*
 * Imports player and location reference data from two directories when the version stored in the
 * database is older than Resources.ReferenceDataVersion, and reports Performed, NotNeeded or
 * Failed. The stored version comes from GetReferenceDataVersionCommand. It is updated in memory
 * before the imports and explicitly saved only after both importers have returned.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Strategies;
    using BriveZo.Core.Win;
    using BriveZo.Business.Domain;
    using BriveZo.Business.Domain.Base;
    using BriveZo.Resources;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;

    public sealed class ImportReferenceDataCommand : Command<ReferenceDataImportResults> {
        /// <summary>
        /// Folder read by PlayersImporter.ImportAll.
        /// </summary>
        private string m_PlayersDataDirectory;
        /// <summary>
        /// Folder read by LocationsImporter.ImportLocations.
        /// </summary>
        private string m_LocationsDataDirectory;
        
        #region Constructors

        private ImportReferenceDataCommand(string playersDataDirectory, string locationsDataDirectory) {
            Validator.ArgumentNotNullOrEmpty(playersDataDirectory, "playersDataDirectory");
            Validator.ArgumentNotNullOrEmpty(locationsDataDirectory, "locationsDataDirectory");

            SetPlayersDataDirectory(playersDataDirectory);
            SetLocationsDataDirectory(locationsDataDirectory);
        }

        #endregion

        #region Private Methods

        private string GetPlayersDataDirectory() {
            return m_PlayersDataDirectory;
        }

        private void SetPlayersDataDirectory(string playersDataDirectory) {
            m_PlayersDataDirectory = playersDataDirectory;
        }

        private string GetLocationsDataDirectory() {
            return m_LocationsDataDirectory;
        }

        private void SetLocationsDataDirectory(string locationsDataDirectory) {
            m_LocationsDataDirectory = locationsDataDirectory;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="ImportReferenceDataCommand" />.
        /// </summary>
        public static ImportReferenceDataCommand Create(string playersDataDirectory, string locationsDataDirectory) {
            return new ImportReferenceDataCommand(playersDataDirectory, locationsDataDirectory);
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            LogInfo(Resources.ImportingData);

            var versionCommand = ((Command)GetReferenceDataVersionCommand.Create().Using(Log).Using(Logger).Using(Notifier)).Cast<GetReferenceDataVersionCommand>();

            versionCommand.Execute();
            // Without the version setting the import cannot be tracked, so the read error becomes
            // this command's error and the result is Failed.
            if (versionCommand.HasError) {
                Error = versionCommand.Error;
                Result = ReferenceDataImportResults.Failed;
                return;
            }

            if (!string.IsNullOrEmpty(versionCommand.Result.Value) && new Version(versionCommand.Result.Value) >= new Version(Resources.ReferenceDataVersion)) {
                Result = ReferenceDataImportResults.NotNeeded;
                return;
            }

            versionCommand.Result.Value = Resources.ReferenceDataVersion;

            // Players are imported before locations, and both receive this command's Notifier.
            LogInfo(Resources.ImportingPlayerTypes);
            var importer = new PlayersImporter();
            importer.ImportAll(GetPlayersDataDirectory(), Notifier);

            LogInfo(Resources.ImportingLocations);
            var locationsImporter = new LocationsImporter();
            locationsImporter.ImportLocations(GetLocationsDataDirectory(), Notifier);

            // This explicit save is reached only after both imports finish; an importer that
            // throws skips it.
            DomainObject<DatabaseSetting>.SaveOrUpdate(versionCommand.Result);

            Result = ReferenceDataImportResults.Performed; 
        }

        protected override void OnExecutionError(Exception exception) {
            base.OnExecutionError(exception);
            
            // Sets Failed after the base handling, replacing any Result assigned before the
            // failure.
            Result = ReferenceDataImportResults.Failed;
        }
        #endregion
    }
}
