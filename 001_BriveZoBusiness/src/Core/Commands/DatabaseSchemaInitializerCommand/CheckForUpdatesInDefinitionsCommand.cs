namespace BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand {
    using System;
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;

    /// <summary>Valid when the definitions (reference data) of the database are as recent as the program's</summary>
    public sealed class CheckForUpdatesInDefinitionsCommand : Command<ReferenceDataUpdateValidationResult> {
        #region Constructors
        private CheckForUpdatesInDefinitionsCommand() { }

        #endregion
        #region Public Methods
        /// <summary>
        /// Creates an instance of <see cref="CheckForUpdatesInDefinitionsCommand" />.
        /// </summary>
        public static CheckForUpdatesInDefinitionsCommand Create() {
            return new CheckForUpdatesInDefinitionsCommand();
        }
        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            var versionCommand = ((Command)GetReferenceDataVersionCommand.Create().Using(Log).Using(Logger).Using(Notifier)).Cast<GetReferenceDataVersionCommand>();
            if (versionCommand.Execute().HasError) {
                Error = versionCommand.Error;
                Result = ReferenceDataUpdateValidationResult.Failed;
                return;
            }

            Version version;
            Result = Version.TryParse(versionCommand.Result.Value, out version) && version >= new Version(DatabaseSetting.ReferenceDataVersion)
                ? ReferenceDataUpdateValidationResult.Valid
                : ReferenceDataUpdateValidationResult.Invalid;
        }

        protected override void OnExecutionError(Exception exception) {
            base.OnExecutionError(exception);
            Result = ReferenceDataUpdateValidationResult.Failed;
        }
        #endregion
    }
}
