/*
 * Loads the CurrentVersionCheck setting, in which CheckForNewerVersionCommand keeps the client
 * version recorded on its previous run. When no row exists, a new unsaved setting with an empty
 * value is returned, so Result is never null after a successful run. Saving a new setting is left
 * to the caller.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;

    public sealed class GetCurrentVersionCheckCommand : Command<DatabaseSetting> {
        #region Constructors

        private GetCurrentVersionCheckCommand() { }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="GetCurrentVersionCheckCommand" />.
        /// </summary>
        public static GetCurrentVersionCheckCommand Create() {
            return new GetCurrentVersionCheckCommand();
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            Result = DatabaseSetting.GetByName("CurrentVersionCheck") ?? new DatabaseSetting("CurrentVersionCheck", string.Empty);
        }

        protected override void OnExecutionError(Exception exception) {
            LogError(string.Format(Resources.ErrorWhileRetrievingCurrentVersionCheck, exception.Message), exception);
        }
        #endregion

    }
}
