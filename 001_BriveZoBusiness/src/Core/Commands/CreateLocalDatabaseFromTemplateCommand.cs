/*
 * Creates the local database file by copying the BriveZo.mdf template that sits beside the
 * executing assembly to the requested path. The target path must be non-empty at construction. The
 * copy overwrites any existing file, so an existing local database at that path is replaced, and a
 * copy failure is logged with a message asking the user to close other programs that use the
 * database.
 */
namespace BriveZo.Business.Core.Commands {
    using System;
    using BriveZo.Core.Win;
    using System.IO;
    using System.Reflection;

    public sealed class CreateLocalDatabaseFromTemplateCommand : Command {
        /// <summary>
        /// Full destination path of the copied database file.
        /// </summary>
        private string m_DatabaseFileName;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateLocalDatabaseFromTemplateCommand"/> class.
        /// </summary>
        /// <param name="databaseFileName">Name of the database file.</param>
        private CreateLocalDatabaseFromTemplateCommand(string databaseFileName) {
            Validator.ArgumentNotNullOrEmpty(databaseFileName, "databaseFileName");
            
            SetDatabaseFileName(databaseFileName);
        }

        #endregion

        #region Private Methods

        private string GetDatabaseFileName() {
            return m_DatabaseFileName;
        }

        private void SetDatabaseFileName(string databaseFileName) {
            m_DatabaseFileName = databaseFileName;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="CreateLocalDatabaseFromTemplateCommand" />.
        /// </summary>
        public static CreateLocalDatabaseFromTemplateCommand Create(string databaseFileName) {
            return new CreateLocalDatabaseFromTemplateCommand(databaseFileName);
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            // Overwrite is true, but File.Copy still throws when another process holds the target
            // open, which is the case the error message below addresses.
            File.Copy(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\BriveZo.mdf",
                   GetDatabaseFileName(), true);
        }

        protected override void OnExecutionError(Exception exception) {
            LogError(@"A fatal error occurred while creating the local database, please make sure you do not have another application running that are using the local database.", exception);
        }

        #endregion
    }
}
