using BriveZo.Core.Win;

namespace BriveZo.Business.Strategies {
    /// <summary>Describe some operations for import and export</summary>
    public interface IImportExportStrategy {

        /// <summary>Start the import/export program</summary>
        void Start(string filename, string baseDirectory, IProgressNotifier notifier);

        /// <summary>Returns the introduction for the Import/export program</summary>
        string Introduction { get; }

        /// <summary>Returns true if the program is an export program, false is it's an import program</summary>
        bool IsExport();
    }
}
