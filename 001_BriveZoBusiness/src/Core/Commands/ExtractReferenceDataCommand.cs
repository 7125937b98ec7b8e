/*
 * Unpacks the ReferenceData.zip archive found beside the executing assembly into a target folder,
 * and creates that folder first when it is missing. The folder path must be non-empty;
 * Compression.ExtractZip handles the archive itself.
 */
namespace BriveZo.Business.Core.Commands {
    using BriveZo.Business.Utilities;
    using BriveZo.Core.Win;
    using System.IO;
    using System.Reflection;

    public class ExtractReferenceDataCommand : Command {
        /// <summary>
        /// Destination folder for the extracted reference data files.
        /// </summary>
        private string m_TargetFolder;

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtractReferenceDataCommand"/> class.
        /// </summary>
        /// <param name="targetFolder">The target folder.</param>
        private ExtractReferenceDataCommand(string targetFolder) {
            Validator.ArgumentNotNullOrEmpty(targetFolder, "targetFolder");
            
            SetTargetFolder(targetFolder);
        }
        #endregion

        #region Private Methods

        private string GetTargetFolder() {
            return m_TargetFolder;
        }

        private void SetTargetFolder(string targetFolder) {
            m_TargetFolder = targetFolder;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="ExtractReferenceDataCommand" />.
        /// </summary>
        public static ExtractReferenceDataCommand Create(string targetFolder) {
            return new ExtractReferenceDataCommand(targetFolder);
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            LogInfo("Starting loading default reference data...");
            
            // Directory.CreateDirectory also creates any missing parent folders, so a nested
            // target path works.
            if (!Directory.Exists(GetTargetFolder())) {
                Directory.CreateDirectory(GetTargetFolder());
            }
            
            // The archive path is built by appending a backslash and the file name to the folder
            // of the executing assembly.
            var fileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\ReferenceData.zip";
            Compression.ExtractZip(fileName, GetTargetFolder());
        }
        #endregion
    }
}
