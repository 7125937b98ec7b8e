namespace BriveZo.Business.Core.Commands.DatabaseSchemaInitializerCommand {
    using BriveZo.Core.Win;
    using NHibernate.Tool.hbm2ddl;

    public sealed class CreateDatabaseSchemaCommand : Command {
        #region Constructors
        private CreateDatabaseSchemaCommand() { }

        #endregion
        #region Public Methods
        /// <summary>
        /// Creates an instance of <see cref="CreateDatabaseSchemaCommand" />.
        /// </summary>
        public static CreateDatabaseSchemaCommand Create() {
            return new CreateDatabaseSchemaCommand();
        }
        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            LogInfo(@"  Creating database schema... ");
            SchemaExport export = new SchemaExport(NHibernateSessionManager.Config);
            export.Create(false, true);
        }
        #endregion
    }
}
