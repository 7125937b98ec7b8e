/*
 * Loads the LastVersionCheck setting, in which CheckForNewerVersionCommand stores the newest
 * server version it has seen. A missing row gives a new unsaved setting with an empty value, which
 * that command reads as version 0.0.0.0. The setting is persisted only when the caller saves it.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;
    using Resources = BriveZo.Resources.Properties.Resources;

    public sealed class GetLastVersionCheckCommand : Command<DatabaseSetting> {
        #region Constructors

        private GetLastVersionCheckCommand() {}

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="GetLastVersionCheckCommand" />.
        /// </summary>
        public static GetLastVersionCheckCommand Create() {
            return new GetLastVersionCheckCommand();
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            Result = DatabaseSetting.GetByName("LastVersionCheck") ?? new DatabaseSetting("LastVersionCheck", string.Empty);
        }

        protected override void OnExecutionError(Exception exception) {
            LogError(string.Format(Resources.ErrorWhileRetrievingLastVersionCheck, exception.Message), exception);
        }
        #endregion
    }
}
