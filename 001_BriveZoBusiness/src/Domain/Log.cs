using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using BriveZo.Business.Domain.Base;

using NHibernate.Mapping.Attributes;
using NHibernate.Driver;
using NHibernate;
using NHibernate.Criterion;

namespace BriveZo.Business.Domain {
    /// <summary>
    ///  Represents a log file.
    /// </summary>
    [Class(Table = "StreamLogFile")]
    public class Log : DomainObject<Log> {
        private string _filename;
        private string _directory;
        private bool _archive;
        private string _firstDataLine;
        private long _length;
        private long _primaryMarkerBegin;
        private long _primaryMarkerEnd;
        private long _secondaryMarkerBegin;
        private long _secondaryMarkerEnd;
        private Server _server;
        private DateTime _lastEntry = DateTime.Now;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Log() {

        }

        /// <summary>
        /// Log complete name.
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "Filename")]
        public virtual string Filename {
            get {
                return _filename;
            }
            set {
                _filename = value;
            }
        }

        /// <summary>
        /// Remote path for the log file.
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "Directory")]
        public virtual string Directory {
            get {
                return _directory;
            }
            set {
                _directory = value;
            }
        }

        /// <summary>
        /// True if the log file has already been removed from the server.
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "Archive")]
        public virtual bool Archive {
            get {
                return _archive;
            }
            set {
                _archive = value;
            }
        }

        /// <summary>
        /// First log file line
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "FirstDataLine", Length = 8000)]
        public virtual string FirstDataLine {
            get {
                return _firstDataLine;
            }
            set {
                _firstDataLine = value;
            }
        }

        /// <summary>
        /// Last byte index within the log file the StreamCatcher has checked
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "Length")]
        public virtual long Length {
            get {
                return _length;
            }
            set {
                _length = value;
            }
        }

        /// <summary>
        /// Last byte index for current streaming session
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "PrimaryMarkerBegin")]
        public virtual long PrimaryMarkerBegin {
            get {
                return _primaryMarkerBegin;
            }
            set {
                _primaryMarkerBegin = value;
            }
        }

        /// <summary>
        /// Last byte index for current streaming session
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "PrimaryMarkerEnd")]
        public virtual long PrimaryMarkerEnd {
            get {
                return _primaryMarkerEnd;
            }
            set {
                _primaryMarkerEnd = value;
            }
        }
        /// <summary>
        /// Last byte index for current streaming session
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "SecondaryMarkerBegin")]
        public virtual long SecondaryMarkerBegin {
            get {
                return _secondaryMarkerBegin;
            }
            set {
                _secondaryMarkerBegin = value;
            }
        }

        /// <summary>
        /// Last byte index for current streaming session
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "SecondaryMarkerEnd")]
        public virtual long SecondaryMarkerEnd {
            get {
                return _secondaryMarkerEnd;
            }
            set {
                _secondaryMarkerEnd = value;
            }
        }

        /// <summary>
        /// Last data in the file
        /// </summary>
        [Property(NotNull = true, Access = "property", Column = "LastEntry")]
        public virtual DateTime LastEntry {
            get {
                return _lastEntry;
            }
            set {
                _lastEntry = value;
            }
        }

        /// <summary>
        /// Gets and sets the server this log file belongs to.
        /// </summary>
        [ManyToOne(Access = "property", Column = "ServerId", NotNull = true, Lazy = Laziness.Proxy)]
        public virtual Server Server {
            get {
                return _server;
            }
            set {
                _server = value;
            }
        }

        /// <summary>
        /// List of fileds of the log, radio/tv
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "Fields")]
        public virtual string Fields {
            get;
            set;
        }

        /// <summary>
        /// Returns the local log file pathname, or file name if Directory property
        /// is an empty string.
        /// </summary>
        /// <param name="logDirectory">Local directory for downloaded files.</param>
        /// <returns>Local log file path name.</returns>
        public virtual string GetLocalFileName(string logDirectory) {
            if (string.IsNullOrEmpty(Directory)) {
                return Path.Combine(Server.GetFtpLogFilesDirectory(logDirectory), Filename);
            } else {
                return Path.Combine(Directory, Filename);
            }
        }

        /// <summary>
        /// Returns a string that represents the current log object.
        /// </summary>
        /// <returns>A string that represents the current log object.</returns>
        public override string ToString() {
            return string.Format("File: {0}; Length: {1}; LastEntry: {2}", Filename, PrimaryMarkerEnd, LastEntry);
        }

        /// <summary>
        /// Returns all logs of a server
        /// </summary>
        /// <param name="server">Log filter</param>
        /// <returns>List of logs</returns>
        public static IList<Log> GetByServer(Server server) {
            IList<Log> logs = null;
            ISession session = NHibernateSessionManager.Instance.GetSession();
            logs = session.CreateCriteria(typeof(Log))
                .Add(NHibernate.Criterion.Expression.Eq("Server", server))
                .SetFetchMode("Server", NHibernate.FetchMode.Join)
                .List<Log>();
            return logs;
        }

        /// <summary>
        /// Deletes all log file records of a server
        /// </summary>
        /// <param name="server">Log filter</param>
        /// <returns>Number of rows deleted</returns>
        public static int DeleteByServer(Server server, ISession session) {
            ISQLQuery query = session.CreateSQLQuery("DELETE FROM StreamLogFile WHERE ServerID = :serverId");
            query.SetParameter("serverId", server.Id);
            int resultat = query.ExecuteUpdate();
            return resultat;
        }

        /// <summary>
        /// Deletes all log files history
        /// </summary>
        /// <param name="server">Server to change</param>
        public static int DeleteLogFiles(Server server) {
            return DeleteByServer(server, NHibernateSessionManager.Instance.GetSession());
        }

        /// <summary>
        /// Resets the read position of the log and saves it
        /// </summary>
        public virtual void Reset() {
            FirstDataLine = string.Empty;
            PrimaryMarkerEnd = 0;
            Length = 0;

            ISession session = NHibernateSessionManager.Instance.GetSession();
            session.Update(this);
            session.Flush();
        }

    }
}
