namespace BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand {
    using BriveZo.Business.Domain;
    using BriveZo.Core.Win;

    /// <summary>Records in a new database the version of its schema</summary>
    public sealed class AddReferenceDataCommand : Command {
        #region Constructors
        private AddReferenceDataCommand() { }

        #endregion
        #region Public Methods
        /// <summary>
        /// Creates an instance of <see cref="AddReferenceDataCommand" />.
        /// </summary>
        public static AddReferenceDataCommand Create() {
            return new AddReferenceDataCommand();
        }
        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            LogInfo(@"  Adding reference data... ");
            DatabaseSetting.SaveOrUpdate(DatabaseSetting.DatabaseVersionKey, DatabaseSetting.DatabaseVersion);
        }
        #endregion
    }
}
