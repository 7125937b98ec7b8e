/*
 * Loads the DatabaseVersion setting. When none is stored, it returns a new unsaved setting with an
 * empty value, so callers always get a non-null Result after success and an empty Value means no
 * version was stored yet. Errors are logged with the exception message through the
 * ErrorWhileRetrievingDatabaseVersion resource.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;

    public sealed class GetDatabaseVersionCommand : Command<DatabaseSetting> {
        #region Constructors

        private GetDatabaseVersionCommand() { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="GetDatabaseVersionCommand" />.
        /// </summary>
        public static GetDatabaseVersionCommand Create() {
            return new GetDatabaseVersionCommand();
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            Result = DatabaseSetting.GetByName("DatabaseVersion") ?? new DatabaseSetting("DatabaseVersion", string.Empty);
        }

        protected override void OnExecutionError(Exception exception) {
            LogError(string.Format(Resources.ErrorWhileRetrievingDatabaseVersion, exception.Message), exception);
        }
        #endregion

    }
}
