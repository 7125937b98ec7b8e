using System;
using BriveZo.Business.Utilities;
using Rebex.Net;

namespace BriveZo.Business.Engines
{
    /// <summary>
    /// Fortschritt der FTP-Übertragung einer Logdatei eines Servers
    /// </summary>
    public class FileFtpTransferProgressEventArgs : EventArgs
    {
        public FileFtpTransferProgressEventArgs(FtpTransferProgressEventArgs transferProgress, int serverId, FtpTransferProgressInfo info, string fileName)
        {
            this.TransferProgress = transferProgress;
            this.ServerId = serverId;
            this.Info = info;
            this.FileName = fileName;
        }

        public FtpTransferProgressEventArgs TransferProgress { get; private set; }

        public int ServerId { get; private set; }

        public FtpTransferProgressInfo Info { get; private set; }

        public string FileName { get; private set; }
    }
}
