namespace BriveZo.Business.Parsing.Server
{
    using System;
    using System.ComponentModel;
    using BriveZo.Business.Domain;

    public partial class WowzaMediaServer
    {
        /// <summary>
        /// Wowza's administration pages give no log file.
        /// </summary>
        public string DownloadLogFromAdminPage(Server server, string logFilesFolder, BackgroundWorker worker)
        {
            throw new NotSupportedException();
        }
    }
}
