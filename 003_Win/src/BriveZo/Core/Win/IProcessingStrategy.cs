using System.ComponentModel;

namespace BriveZo.Core.Win
{
    /// <summary>A job run by a background worker</summary>
    public interface IProcessingStrategy
    {
        /// <summary>Runs the job</summary>
        void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e);

        /// <summary>Text shown before the job starts</summary>
        string Introduction { get; }
    }
}
