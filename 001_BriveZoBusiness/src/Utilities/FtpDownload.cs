/*
 * Downloads files over FTP with the Rebex client for one configured server, resuming partial
 * downloads by appending to the local copy. The Download overloads all lead into the
 * three-argument one, which uses a local path under logDirectory when none is given. Progress is
 * reported only when a BackgroundWorker was supplied, through an optional per-call delegate or
 * else the worker's ReportProgress. Cancelling the worker aborts the transfer and marks the
 * DoWorkEventArgs cancelled. Other members list a server folder, fetch the head of a file, format
 * byte counts and test connection settings.
 */
using System;
using System.IO;
using Rebex.Net;
using System.ComponentModel;
using log4net;
using System.Reflection;
using System.Collections.Generic;
using BriveZo.Business.Domain;
using BriveZo.Resources;
using Properties = BriveZo.Resources.Properties;
using System.Text.RegularExpressions;

namespace BriveZo.Business.Utilities
{
    public class FtpDownload
    {
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        private static readonly BriveZo.Core.Win.Logging.Logger logger = new BriveZo.Core.Win.Logging.Logger();

        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// The worker's DoWork arguments; progress handlers set their Cancel flag when cancellation
        /// is pending.
        /// </summary>
        private DoWorkEventArgs e;
        /// <summary>
        /// Bytes still missing when a resumed download starts; used to turn transferred bytes into
        /// a percentage.
        /// </summary>
        private long ftpBytesToResume;
        /// <summary>
        /// Limit read by the DownloadFirstBytes handler to abort once enough has arrived.
        /// </summary>
        private long ftpBytesToBeDownloaded;
        private Domain.Server server;
        private string logDirectory;
        private Action<Engines.FileFtpTransferProgressEventArgs> progressDelegate;

        public FtpDownload(Domain.Server server, string logDirectory)
        {
            this.server = server;
            this.logDirectory = logDirectory;
        }

        public FtpDownload(Domain.Server server, string logDirectory, BackgroundWorker backgroundWorker, DoWorkEventArgs e)
        {
            this.server = server;
            this.logDirectory = logDirectory;
            this.backgroundWorker = backgroundWorker;
            this.e = e;
        }

        /// <summary>
        /// Getter and setter pair for progressDelegate; each Download call overwrites the stored
        /// value, null included.
        /// </summary>
        private Action<Engines.FileFtpTransferProgressEventArgs> ReportProgressDelegate()
        {
            return progressDelegate;
        }

        private void ReportProgressDelegate(Action<Engines.FileFtpTransferProgressEventArgs> value)
        {
            progressDelegate = value;
        }

        public void Download()
        {
            Download(server.FtpFilename);
        }

        /// <summary>
        /// The local file defaults to logDirectory plus the remote file's name, so /logs/a.txt goes
        /// to a.txt in logDirectory.
        /// </summary>
        public void Download(string remoteFile)
        {
            Download(remoteFile, Path.Combine(logDirectory, Path.GetFileName(remoteFile)));
        }

        public void Download(string remoteFile, Action<Engines.FileFtpTransferProgressEventArgs> reportProgressDelegate)
        {
            Download(remoteFile, Path.Combine(logDirectory, Path.GetFileName(remoteFile)), reportProgressDelegate);
        }

        public void Download(string remoteFile, string localFileName)
        {
            Download(remoteFile, localFileName, null);
        }

        /// <summary>
        /// Connects, logs in, switches to binary and compares the remote length with the local
        /// file. Equal lengths mean nothing to fetch, and a longer local file is only reported.
        /// Otherwise the transfer resumes at the local length and appends. An FtpException raised
        /// while cancellation is pending is swallowed, so the method ends normally and logs
        /// completion.
        /// </summary>
        public void Download(string remoteFile, string localFileName, Action<Engines.FileFtpTransferProgressEventArgs> reportProgressDelegate)
        {
            log.InfoFormat("Début du téléchargement de: '{0}'", remoteFile);
    
            string remoteName = remoteFile;

            Ftp ftpClient = null;
            long bytesTransferred = 0;
            FileStream outputFileStream = null;

            // Create the delegate
            ReportProgressDelegate(reportProgressDelegate);

            try
            {
                ftpClient = new Ftp();
                ftpClient.Connect(server.FtpHost, server.FtpPort);
                ftpClient.Login(server.FtpLogin, server.FtpPassword);
                ftpClient.SetTransferType(FtpTransferType.Binary);

                string localFile = localFileName;
                if (!Directory.Exists(logDirectory))
                {
                    Directory.CreateDirectory(logDirectory);
                }

                // Get the distant file length
                long remoteFileLength = 0;
                try
                {
                    // If the server cannot report a length, the error is only logged and the
                    // length stays 0. That skips both comparisons below and downloads from the
                    // current local length.
                    remoteFileLength = ftpClient.GetFileLength(remoteName);
                }
                catch (FtpException e1)
                {
                    log.Error(e1.Message, e1);
                }
                catch
                {
                    throw;
                }

                // Append mode keeps existing bytes and starts writing at the end, so Length is the
                // resume offset.
                outputFileStream = File.Open(localFile, FileMode.Append, FileAccess.Write, FileShare.Read);

                if (remoteFileLength > 0 && outputFileStream.Length == remoteFileLength)
                {
                    if (backgroundWorker != null)
                    {
                        backgroundWorker.ReportProgress(0, string.Format(Properties.Resources.FileHasAlreadyBeenDownloaded, outputFileStream.Length, remoteFileLength, remoteFile));
                    }
                    else
                    {
                        log.InfoFormat(Properties.Resources.FileHasAlreadyBeenDownloaded, outputFileStream.Length, remoteFileLength, remoteFile);
                    }
                }
                else if (remoteFileLength > 0 && outputFileStream.Length > remoteFileLength)
                {
                    if (backgroundWorker != null)
                    {
                        backgroundWorker.ReportProgress(0, string.Format(Properties.Resources.LocalFileIsLonger, outputFileStream.Length, remoteFileLength));
                    }
                    else
                    {
                        log.WarnFormat(Properties.Resources.LocalFileIsLonger, outputFileStream.Length, remoteFileLength);
                    }
                }
                else
                {
                    // For example, with 1000 bytes remote and 400 local this is 600, and 300 bytes
                    // transferred later shows 50 percent.
                    ftpBytesToResume = remoteFileLength - outputFileStream.Length;

                    if (outputFileStream.Length > 0)
                    {
                        if (backgroundWorker != null)
                        {
                            backgroundWorker.ReportProgress(0, string.Format(Properties.Resources.DownloadResumedAtOffset, outputFileStream.Length, remoteFile));
                        }
                        else
                        {
                            log.InfoFormat(Properties.Resources.DownloadResumedAtOffset, outputFileStream.Length, remoteFile);
                        }
                    }

                    // Runs on each progress event but does nothing without a worker, so callers
                    // without one get no progress.
                    ftpClient.TransferProgress += delegate (object o, FtpTransferProgressEventArgs e)
                    {
                        if (backgroundWorker != null)
                        {
                            if (backgroundWorker.CancellationPending)
                            {
                                // The handler parameter e hides the field, hence this.e for the
                                // DoWork arguments.
                                this.e.Cancel = true;
                                ((Ftp)o).Abort();
                            }

                            FtpTransferProgressInfo info;

                            int value = 0;
                            // When the remaining size is unknown or not positive, only the count
                            // so far is shown and the percentage stays 0.
                            if (ftpBytesToResume <= 0)
                            {
                                string message = FormatBytes(e.BytesTransfered) + " de données téléchargées";
                                info = new FtpTransferProgressInfo(null, message, e.BytesSinceLastEvent, e.BytesTransfered);
                            }
                            else
                            {
                                string message = FormatBytes(ftpBytesToResume - e.BytesTransfered) + " restants";

                                value = Convert.ToInt32(new decimal(e.BytesTransfered) / new decimal(ftpBytesToResume) * 100);
                                info = new FtpTransferProgressInfo(value, message, e.BytesSinceLastEvent, e.BytesTransfered);
                            }
                            
                            if (ReportProgressDelegate() != null)
                            {
                                ReportProgressDelegate().Invoke(new Engines.FileFtpTransferProgressEventArgs(e, this.server.Id, info, this.server.FtpFilename));
                            }
                            else
                            {
                                backgroundWorker.ReportProgress(value, info);
                            }
                        }
                    };

                    // The third argument is the remote offset and equals the bytes already on
                    // disk, so the stream and the server stay aligned.
                    bytesTransferred = ftpClient.GetFile(remoteName, outputFileStream, outputFileStream.Length);
                }
            }
            catch (FtpException e)
            {
                // Rethrown only when the transfer was not cancelled through the worker.
                if (backgroundWorker == null || !backgroundWorker.CancellationPending)
                {
                    log.ErrorFormat(Properties.Resources.ErrorFtp, e.Message);
                    throw;
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat(Properties.Resources.ErrorOccured, e.Message);
                throw;
            }
            finally
            {
                if (outputFileStream != null) 
                    outputFileStream.Close();
                if (ftpClient != null)
                    ftpClient.Dispose();
            }

            log.InfoFormat(Properties.Resources.DownloadComplete, bytesTransferred, string.Format("ftp://{0}:{1}/{2}", server.FtpHost, server.FtpPort, remoteFile), server.Name);
        }

        /// <summary>
        /// Lists the folder holding the server's configured file, taken as everything before the
        /// file name, so /logs/a.log gives /logs/. Returns the folder plus each item name. The
        /// parameter hides the field of the same name. An FTP error returns the list built so far,
        /// logged unless the worker is cancelling; other exceptions are rethrown.
        /// </summary>
        public IList<string> ListServerFiles(Domain.Server server)
        {
            Ftp ftpClient = null;
            List<string> files = new List<string>();
            string folder;

            try
            {
                ftpClient = new Ftp();
                ftpClient.Connect(server.FtpHost, server.FtpPort);
                ftpClient.Login(server.FtpLogin, server.FtpPassword);
                ftpClient.SetTransferType(FtpTransferType.Binary);

                folder = server.FtpFilename.Substring(0, server.FtpFilename.Length - Path.GetFileName(server.FtpFilename).Length);

                FtpList items = ftpClient.GetList(folder);

                files = new List<string>();
                foreach (FtpItem i in items)
                {
                    files.Add(folder + i.Name);
                }

                return files;
            }
            catch (FtpException e)
            {
                if (backgroundWorker == null || !backgroundWorker.CancellationPending)
                {
                    log.ErrorFormat(Properties.Resources.ErrorFtp, e.Message);
                    return files;
                }
                return files;
            }
            catch (Exception e)
            {
                log.ErrorFormat(Properties.Resources.ErrorOccured, e.Message);
                throw;
            }
            finally
            {
                if (ftpClient != null)
                    ftpClient.Dispose();
            }
        }

        /// <summary>
        /// Fetches the start of a remote file into a new or truncated local file, aborting once
        /// more than bytesToBeDownloaded bytes have arrived. The check runs per progress event, so
        /// the file can hold more than the limit.
        /// </summary>
        public void DownloadFirstBytes(string remoteFile, string localFile, long bytesToBeDownloaded)
        {
            Ftp ftpClient = null;
            FileStream outputFileStream = null;

            try
            {
                this.ftpBytesToBeDownloaded = bytesToBeDownloaded;

                ftpClient = new Ftp();
                ftpClient.Connect(server.FtpHost, server.FtpPort);
                ftpClient.Login(server.FtpLogin, server.FtpPassword);
                ftpClient.SetTransferType(FtpTransferType.Binary);

                outputFileStream = new FileStream(localFile, FileMode.Create, FileAccess.ReadWrite, FileShare.None);

                ftpClient.TransferProgress += delegate(object o, FtpTransferProgressEventArgs e)
                    {
                        if (backgroundWorker != null)
                        {
                            if (backgroundWorker.CancellationPending)
                            {
                                this.e.Cancel = true;
                                ((Ftp)o).Abort();
                            }

                        }

                        // Stop the process if the file is downloaded
                        if (e.BytesTransfered > this.ftpBytesToBeDownloaded)
                        {
                            ((Ftp)o).Abort();
                        }
                    };

                ftpClient.GetFile(remoteFile, outputFileStream);
            }
            catch (FtpException e)
            {
                // Aborting raises an FtpException with OperationAborted or a failed data
                // connection. Those errors, and any error during worker cancellation, end the
                // method normally.
                if ((backgroundWorker == null || !backgroundWorker.CancellationPending) && e.Status != FtpExceptionStatus.DataConnectionFailed && e.Status != FtpExceptionStatus.OperationAborted)
                {
                    log.ErrorFormat(Properties.Resources.ErrorFtp, e.Message);
                    throw;
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat(Properties.Resources.ErrorOccured, e.Message);
                throw;
            }
            finally
            {
                if (outputFileStream != null)
                {
                    outputFileStream.Close();
                    outputFileStream.Dispose();
                }
                if (ftpClient != null)
                    ftpClient.Dispose();
            }
        }

        /// <summary>
        /// Uses binary units: 1099511627776 is 1024 to the fourth power, down to 1048576 for Mo,
        /// and anything smaller is shown in Ko. For example, 1572864 gives 1.50 Mo and 512 gives
        /// 0.50 Ko, with the current culture's decimal separator.
        /// </summary>
        public static string FormatBytes(long bytes)
        {
            if (bytes >= 1099511627776)
                return (bytes / 1099511627776.0).ToString("F2") + " To";
            if (bytes >= 1073741824)
                return (bytes / 1073741824.0).ToString("F2") + " Go";
            if (bytes >= 1048576)
                return (bytes / 1048576.0).ToString("F2") + " Mo";

            return (bytes / 1024.0).ToString("F2") + " Ko";
        }

        /// <summary>
        /// Discards the match count, so only a connection, login or listing failure shows up, as an
        /// exception.
        /// </summary>
        public static void TestFtpSettings(BriveZo.Business.Domain.Server server)
        {
            TestFtpSettings(server.FtpHost, server.FtpPort, server.FtpLogin, server.FtpPassword, server.FtpFilename);
        }

        /// <summary>
        /// Connects and logs in. When remoteFile is set, counts the files in its folder whose names
        /// match its file name case-insensitively, with * as a wildcard. Regex.Escape turns * into
        /// \*, which becomes .*, so *.log becomes ^.*\.log$. An empty remoteFile returns 0 after a
        /// successful login.
        /// </summary>
        public static int TestFtpSettings(string host, int port, string username, string password, string remoteFile)
        {
            Ftp ftpClient = null;

            try
            {
                ftpClient = new Ftp();
                ftpClient.Connect(host, port);
                ftpClient.Login(username, password);
                ftpClient.SetTransferType(FtpTransferType.Binary);

                if (!string.IsNullOrEmpty(remoteFile))
                {
                    string folder;
                    folder = remoteFile.Substring(0, remoteFile.Length - Path.GetFileName(remoteFile).Length);

                    FtpList items = ftpClient.GetList(folder);

                    List<string> files = new List<string>();
                    foreach (FtpItem i in items)
                    {
                        files.Add(Path.GetFileName(i.Name));
                    }

                    int matches = 0;
                    string name = Path.GetFileName(remoteFile);
                    foreach (string s in files)
                    {
                        Regex regex = new Regex(string.Format("(?i)^{0}$", Regex.Escape(name).Replace("\\*", ".*")));
                        if (regex.IsMatch(s))
                            matches++;
                    }

                    return matches;
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // The session is closed even when connecting, logging in or listing throws.
                if (ftpClient != null)
                    ftpClient.Disconnect();
            }
        }
    }
}
