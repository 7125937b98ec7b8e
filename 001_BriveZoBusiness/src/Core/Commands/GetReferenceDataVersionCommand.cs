/*
 * Loads the reference data version setting stored under DatabaseSetting.ReferenceDataVersionKey,
 * or builds a new unsaved one with an empty value when it is missing. ImportReferenceDataCommand
 * reads this value to decide whether an import is needed, then sets and saves it.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;

    public sealed class GetReferenceDataVersionCommand : Command<DatabaseSetting> {
        #region Constructors

        private GetReferenceDataVersionCommand() { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="GetReferenceDataVersionCommand" />.
        /// </summary>
        public static GetReferenceDataVersionCommand Create() {
            return new GetReferenceDataVersionCommand();
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            Result = DatabaseSetting.GetByName(DatabaseSetting.ReferenceDataVersionKey);
            // An empty value makes ImportReferenceDataCommand import on any database that never
            // recorded a version.
            if (Result == null) {
                // Create one...
                Result = new DatabaseSetting(DatabaseSetting.ReferenceDataVersionKey, string.Empty);
            }
        }

        protected override void OnExecutionError(Exception exception) {
            LogError(string.Format(Resources.ErrorWhileRetrievingDefinitionVersion, exception.Message), exception);
        }
        #endregion

    }
}
