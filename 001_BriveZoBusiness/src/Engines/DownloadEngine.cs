using System;
using System.ComponentModel;
using BriveZo.Business.Domain;
using BriveZo.Business.Utilities;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;
using log4net;

namespace BriveZo.Business.Engines
{
    /// <summary>
    /// Lädt die Logfiles der Server eines Profils per FTP in das Verzeichnis, in dem der <c>CollectorEngine</c> sie sucht.
    /// </summary>
    public class DownloadEngine
    {
        #region Events
        public event EventHandler<DownloadStateChangedEventArgs> DownloadStateChanged;
        #endregion Events

        #region Fields
        private readonly ILog log = LogManager.GetLogger(typeof(DownloadEngine));
        private BackgroundWorker worker;
        #endregion Fields

        #region Constructors
        public DownloadEngine(string logFileFolder)
        {
            Validator.ArgumentNotNullOrEmpty(logFileFolder, "logFileFolder");
            this.LogFileFolder = logFileFolder;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// der <c>DownloadEngine</c> wurde gestartet
        /// </summary>
        public bool Started { get; private set; }

        private string LogFileFolder { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Lädt die Logfiles aller aktiven Server des Profils mit FTP-Einstellungen herunter.
        /// </summary>
        public void StartSynchronously(Profile profile)
        {
            Validator.ArgumentNotNull(profile, "profile");

            this.Started = true;
            this.worker = new BackgroundWorker();
            this.worker.WorkerReportsProgress = true;
            this.worker.WorkerSupportsCancellation = true;
            this.worker.ProgressChanged += delegate(object sender, ProgressChangedEventArgs e)
            {
                this.OnDownloadStateChanged(new DownloadStateChangedEventArgs(e.ProgressPercentage, e.UserState != null ? e.UserState.ToString() : null, null));
            };

            try
            {
                foreach (MediaProgram program in profile.MediaPrograms)
                {
                    foreach (Server server in program.Servers)
                    {
                        if (!this.Started || this.worker.CancellationPending)
                            return;

                        if (!server.Active || !server.HasFtpSettings())
                            continue;

                        this.Download(server);
                    }
                }
            }
            finally
            {
                this.Started = false;
            }
        }

        /// <summary>
        /// Bricht das Herunterladen ab.
        /// </summary>
        public void Stop()
        {
            if (this.worker != null)
                this.worker.CancelAsync();

            this.Started = false;
        }

        private void Download(Server server)
        {
            this.OnDownloadStateChanged(new DownloadStateChangedEventArgs(0, server.Name + Environment.NewLine + server.FtpFilename, null));

            try
            {
                FtpDownload download = new FtpDownload(server, server.GetFtpLogFilesDirectory(this.LogFileFolder), this.worker, new DoWorkEventArgs(null));
                download.Download(server.FtpFilename, delegate(FileFtpTransferProgressEventArgs e)
                {
                    this.OnDownloadStateChanged(new DownloadStateChangedEventArgs(e.Info.Progress ?? 0, server.Name + Environment.NewLine + e.Info.Info, null));
                });
            }
            catch (Exception exc)
            {
                this.log.Error(exc.Message, exc);

                ApplicationEventLight applicationEvent = new ApplicationEventLight();
                applicationEvent.TimeStamp = DateTime.Now;
                applicationEvent.Message = server.Name + Environment.NewLine + exc.Message;
                this.OnDownloadStateChanged(new DownloadStateChangedEventArgs(0, applicationEvent.Message, applicationEvent));
            }
        }

        private void OnDownloadStateChanged(DownloadStateChangedEventArgs args)
        {
            EventHandler<DownloadStateChangedEventArgs> handler = this.DownloadStateChanged;
            if (handler != null)
                handler(this, args);
        }
        #endregion Methods
    }
}
