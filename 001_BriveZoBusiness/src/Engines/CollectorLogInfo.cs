/*
 * Tracks one log file's collection state: where it lives, its length, how far parsing has reached
 * (PrimaryMarkerEnd), and the reported progress text and percentage. It is built either from a
 * domain Log with its Server or from explicit field values; Clone uses the second constructor.
 */
using System;
using System.ComponentModel;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Engines
{
    [Serializable]
    public class CollectorLogInfo: ICloneable
    {
        public string Directory { get; set; }

        /// <summary>
        /// Indicates the parsed percentage of the log (will be 100 if the log is empty).
        /// </summary>
        public int GlobalPercentage
        {
            // The decimal cast avoids integer division: 250 of 1000 gives 25, and 1 of 3 gives
            // 33.33, which Convert.ToInt32 rounds to 33.
            get{ return  Length == 0 ? 100 : Convert.ToInt32((decimal)PrimaryMarkerEnd / Length * 100);}
        }

        public string FileName { get; set; }
        public bool HasBeenParsed { get; set; }
        public int Id { get; set; }
        public long Length { get; set; }

        /// <summary>
        /// Excluded from serialization, so a deserialized instance has no worker; Clone does not
        /// carry it over either.
        /// </summary>
        [NonSerialized]
        private BackgroundWorker _parsingWorker;
        public BackgroundWorker ParsingWorker
        {
            get { return _parsingWorker; }
            set { _parsingWorker = value; }
        }

        public long PrimaryMarkerEnd { get; set; }
        public string ProgressInfo { get; set; }
        public int ProgressPercentage { get; set; }
        public int ServerId { get; set; }
        public string ServerName { get; set; }
        public bool WaitingForLockingTimeOutNofified { get; set; }

        /// <summary>
        /// ServerId comes from log.Server while ServerName comes from the server argument;
        /// HasBeenParsed starts false and ProgressInfo null.
        /// </summary>
        public CollectorLogInfo(Log log, Server server)
        {
            FileName = log.Filename;
            Id = log.Id;
            Directory = log.Directory;
            ServerId = log.Server.Id;
            Length = log.Length;
            PrimaryMarkerEnd = log.PrimaryMarkerEnd;            
            ServerName = server.Name;
        }

        public CollectorLogInfo(string fileName, bool hasBeenParsed, int id, long length, long primaryMarkerEnd, string progressInfo, int progressPercentage, int serverId, string serverName, bool waitingForLockingTimeOutNofified, string directory)
        {
            FileName = fileName;
            HasBeenParsed = hasBeenParsed;
            Id = id;
            Length = length;
            PrimaryMarkerEnd = primaryMarkerEnd;
            ProgressInfo = progressInfo;
            ProgressPercentage = progressPercentage;
            ServerId = serverId;
            ServerName = serverName;
            WaitingForLockingTimeOutNofified = waitingForLockingTimeOutNofified;
            Directory = directory;
        }

        public void SetProgress(int progressPercentage, string progressInfo)
        {
            ProgressInfo = progressInfo;
            ProgressPercentage = progressPercentage;
        }

        #region ICloneable Members

        /// <summary>
        /// Null strings become empty strings, so a clone never has a null FileName, Directory,
        /// ProgressInfo or ServerName.
        /// </summary>
        public object Clone()
        {
            var fileName = FileName != null ? FileName : string.Empty;
            var directory = Directory != null ? Directory : string.Empty;
            var progressInfo = ProgressInfo != null ? ProgressInfo.Clone().ToString() : string.Empty;
            var serverName = ServerName != null ? ServerName.Clone().ToString() : string.Empty;

            return new CollectorLogInfo(fileName, HasBeenParsed, Id, Length, PrimaryMarkerEnd, progressInfo, ProgressPercentage, ServerId, serverName, WaitingForLockingTimeOutNofified, directory);
        }

        #endregion
    }
}
