/*
 * Represents one server within a profile: its Active flag, download progress, whether its files
 * have been downloaded, and a CollectorLogInfo for each of its logs. Instances are built from a
 * domain Server, from explicit field values (the path Clone takes), or empty. The download worker
 * lives only in memory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Engines
{
    [Serializable]
    public class CollectorServerInfo: ICloneable
    {
        #region Fields

        private IList<CollectorLogInfo> _logs;

        /// <summary>
        /// Not serialized, so it is null after deserialization, and Clone leaves it unset.
        /// </summary>
        [NonSerialized]
        private BackgroundWorker _downloadWorker;

        #endregion
            
        #region Constructors

        public CollectorServerInfo()
        {
            _logs = new List<CollectorLogInfo>();
        }

        /// <summary>
        /// Starts not yet downloaded, with zero progress and empty progress text, and passes the
        /// domain server to each log so the log can record the server name.
        /// </summary>
        public CollectorServerInfo(Server server)
        {
            _logs = new List<CollectorLogInfo>(server.Logs.Count);

            Active = server.Active;
            DownloadProgressInfo = string.Empty;
            DownloadProgressPercentage = 0;
            Id = server.Id;
            FilesHaveBeenDownloaded = false;
            Name = server.Name;
            
            foreach (var log in server.Logs)
            {
                _logs.Add(new CollectorLogInfo(log, server));
            }
        }

        /// <summary>
        /// Copies the given log references into a new list, so the two lists can change
        /// independently while sharing the same log objects.
        /// </summary>
        public CollectorServerInfo(bool active, string downloadProgressInfo, int downloadProgressPercentage, bool filesHaveBeenDownloaded, int id, List<CollectorLogInfo> logs, string name)
        {
            _logs = new List<CollectorLogInfo>(logs.Count);

            Active = active;
            DownloadProgressInfo = downloadProgressInfo;
            DownloadProgressPercentage = downloadProgressPercentage;
            FilesHaveBeenDownloaded = filesHaveBeenDownloaded;
            Id = id;

            foreach (var log in logs)
            {
                _logs.Add(log);
            }

            Name = name;
        }

        #endregion

        #region Public Properties

        public bool Active { get; set; }
        public string DownloadProgressInfo { get; set; }
        public int DownloadProgressPercentage { get; set; }

        public BackgroundWorker DownloadWorker
        {
            get { return _downloadWorker; }
            set { _downloadWorker = value; }
        }
        public bool FilesHaveBeenDownloaded { get; set; }
        public int Id { get; set; }
        public IList<CollectorLogInfo> Logs { get { return _logs; } set { _logs = value; } }
        public string Name { get; set; }

        #endregion

        #region Public Methods

        public void SetDownloadProgress(int progressPercentage, string progressInfo)
        {
            DownloadProgressInfo = progressInfo;
            DownloadProgressPercentage = progressPercentage;
        }

        /// <summary>
        /// Takes only the progress text and percentage from downloadInfo; FilesHaveBeenDownloaded,
        /// Active and Logs stay as they are.
        /// </summary>
        public void MergeDownloadInfo(CollectorServerInfo downloadInfo)
        {
            DownloadProgressInfo = downloadInfo.DownloadProgressInfo;
            DownloadProgressPercentage = downloadInfo.DownloadProgressPercentage;            
        }


        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones the logs before building the copy, and turns a null Name or DownloadProgressInfo
        /// into an empty string.
        /// </summary>
        public object Clone()
        {
            var logs = new List<CollectorLogInfo>(Logs.Count);

            foreach (var log in Logs)
            {
                logs.Add((CollectorLogInfo)log.Clone());
            }

            var name = Name != null ? Name.Clone().ToString() : string.Empty;
            var downloadProgressInfo = DownloadProgressInfo != null ? DownloadProgressInfo.Clone().ToString() : string.Empty;
            var ret = new CollectorServerInfo(Active, downloadProgressInfo, DownloadProgressPercentage, FilesHaveBeenDownloaded, Id, logs, name);
            
            return ret;
        }

        #endregion
    }
}
