/*
 * Holds one FTP job as a plain data object: the local and remote file paths, the FtpServer
 * involved and an FtpTaskType. The constructor fills all four fields, and each property reads or
 * replaces one of them with no checks.
 */
using System;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Domain {
    public class FtpTask {
        private string _localFile;
        private string _remoteFile;
        private FtpTaskType _type;
        private FtpServer _server;

        /// <summary>
        /// No argument is validated, so null paths or a null server are stored as given and only
        /// cause trouble when a caller uses them.
        /// </summary>
        public FtpTask(string localFile, string remoteFile, FtpServer server, FtpTaskType type) {
            _localFile = localFile;
            _remoteFile = remoteFile;
            _server = server;
            _type = type;
        }

        public string LocalFile {
            get {
                return _localFile;
            }
            set {
                _localFile = value;
            }
        }

        public string RemoteFile {
            get {
                return _remoteFile;
            }
            set {
                _remoteFile = value;
            }
        }

        public FtpTaskType Type {
            get {
                return _type;
            }
            set {
                _type = value;
            }
        }

        public FtpServer Server {
            get {
                return _server;
            }
            set {
                _server = value;
            }
        }

    }
}
