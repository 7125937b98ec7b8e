using System.Collections.Generic;

namespace BriveZo.Core.Win
{
    /// <summary>Runs a queue of jobs with a progress display</summary>
    public interface IProgressInterface
    {
        /// <summary>The jobs to run, in their order</summary>
        Queue<IProcessingStrategy> Strategies { get; set; }

        /// <summary>Runs the queued jobs; false when the user cancelled</summary>
        bool Start();

        /// <summary>Tells the user something that stops the run</summary>
        void ShowAlert(string title, string message);
    }
}
