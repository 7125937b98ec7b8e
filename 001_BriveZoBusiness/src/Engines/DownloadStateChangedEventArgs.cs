using System;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Business.Engines
{
    /// <summary>
    /// Stand des Herunterladens der Logfiles
    /// </summary>
    public class DownloadStateChangedEventArgs : EventArgs
    {
        public DownloadStateChangedEventArgs(int downloadProgress, string downloadInfo, ApplicationEventLight applicationEvent)
        {
            this.DownloadProgress = downloadProgress;
            this.DownloadInfo = downloadInfo;
            this.ApplicationEvent = applicationEvent;
        }

        public int DownloadProgress { get; private set; }

        public string DownloadInfo { get; private set; }

        public ApplicationEventLight ApplicationEvent { get; private set; }
    }
}
