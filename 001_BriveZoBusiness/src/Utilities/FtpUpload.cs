using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using BriveZo.Business.Domain;
using log4net;

namespace BriveZo.Business.Utilities
{
    /// <summary>
    /// Sends the local file of an FTP task to its server, under the task's remote name in the
    /// server's remote directory.
    /// </summary>
    public class FtpUpload
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FtpUpload));

        /// <summary>
        /// Uploads task.LocalFile (a file on this machine, FtpTaskType.NotRemote) to the given server,
        /// or to the task's own server when none is given; the worker and its arguments, when given,
        /// let a cancelled worker skip the transfer.
        /// </summary>
        public void ProcessTask(FtpTask task, FtpServer server, BackgroundWorker backgroundWorker, DoWorkEventArgs e)
        {
            FtpServer target = server ?? task.Server;

            if (backgroundWorker != null && backgroundWorker.CancellationPending)
            {
                if (e != null)
                    e.Cancel = true;
                return;
            }

            var uri = new UriBuilder(Uri.UriSchemeFtp, target.Host, target.Port, (target.RemoteDirectory ?? string.Empty) + "/" + task.RemoteFile).Uri;
            var request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.UseBinary = true;
            request.UsePassive = true;
            if (!string.IsNullOrEmpty(target.Username))
                request.Credentials = new NetworkCredential(target.Username, target.Password);

            log.InfoFormat("Uploading {0} to {1}", task.LocalFile, uri);
            using (Stream input = File.OpenRead(task.LocalFile))
            using (Stream output = request.GetRequestStream())
            {
                input.CopyTo(output);
            }
            using (var response = (FtpWebResponse)request.GetResponse())
            {
                log.InfoFormat("{0} uploaded: {1}", task.RemoteFile, response.StatusDescription);
            }
        }
    }
}
