/*
 * Runs NHibernate's SchemaUpdate against the configuration held in
 * NHibernateSessionManager.Config, which adds missing tables and columns without dropping existing
 * ones. The first true writes out the generated DDL script and the second applies it to the
 * database, so that configuration must already be in place.
 */
namespace BriveZo.Business.Core.Commands {
    using BriveZo.Core.Win;
    using BriveZo.Resources.Properties;
    using NHibernate.Tool.hbm2ddl;

    public sealed class UpdateDatabaseSchemaCommand : Command {
        #region Constructors
        private UpdateDatabaseSchemaCommand() { }

        #endregion
        #region Public Methods
        /// <summary>
        /// Creates an instance of <see cref="UpdateDatabaseSchemaCommand" />.
        /// </summary>
        public static UpdateDatabaseSchemaCommand Create() {
            return new UpdateDatabaseSchemaCommand();
        }
        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            LogInfo(@"  Updating database schema... ");
            SchemaUpdate sue = new SchemaUpdate(NHibernateSessionManager.Config);
            sue.Execute(true, true);
        }
        #endregion
    }
}
