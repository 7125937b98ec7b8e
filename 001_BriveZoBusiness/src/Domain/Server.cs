/*
 * Maps a streaming-server record to its NHibernate table and carries the rules for how its
 * connection, FTP, parsing and monitoring settings are held. Instance members turn stored strings
 * into URLs, lists and directory paths. The static members work against an NHibernate session:
 * they query servers by program or profile, and they take or release a parsing lock with
 * conditional HQL updates. A status check copies the current state into the last state, counts
 * consecutive unreachable results, writes those fields back in a transaction it opens only if none
 * is active, and returns whether a notification is due. Notify then sends the e-mail and the HTTP
 * callback, and the Validate methods check user input, returning null on success or a message.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BriveZo.Core.Win;
using log4net;
using System.Text.RegularExpressions;
using System.Text;
using System.Net;
using NHibernate;
using BriveZo.Resources.Properties;
using NHibernate.Criterion;
using NHibernate.Impl;
using System.Net.Mail;
using System.IO;
using System.Net.Sockets;
using BriveZo.Business.Domain.Base;
using NHibernate.Mapping.Attributes;
using BriveZo.Business.Domain.Interfaces;

namespace BriveZo.Business.Domain
{
    /// <summary>
    /// The entity is persisted to the "Stream" table. The [Property] attributes on each member
    /// define the column mapping.
    /// </summary>
    [Serializable]
    [Class(Table = "Stream")]
    public class Server : DomainObject<Server>, IAuditable
    {
        #region Private Fields

        /// <summary>
        /// Caches the hash code taken while the object had Id 0. Once set, GetHashCode keeps
        /// returning it, so the hash does not change when the object is later saved and gets a real
        /// Id.
        /// </summary>
        private int? _oldHashCode;

        private ServerTypes _type;
        private MediaProgram _mediaProgram;
        private string _name;
        private string _mount;
        private DateTime? _lastUpdated;
        private int _overlapsTolerance;
        private bool _checkForExistingSessionsAtParsing;
        private bool _calculatePeaksAtParsing;
        private string _logFiles;

        private string _host;
        private int _port;
        private string _login;
        private string _password;
        private string _ftpHost;
        private int _ftpPort;
        private string _ftpLogin;
        private string _ftpPassword;
        private string _ftpFilename;
        private bool _ftpEnabled;
        private bool _active;
        private int _maxTime;
        private int _timeZone;
        private Guid _serial;
        private DateTime? _firstEvent;
        private DateTime? _lastEvent;
        private bool? _parsingLock;
        private bool? _isSilence;
        private DateTime? _parsingTS;
        private bool? _geolocateAfterParsing;
        private StreamEncodings _streamEncoding;
        private int _bitRate;

        /// <summary>
        /// Lazy, field-accessed bag of logs keyed by the ServerId column. Cascade is All, so saving
        /// or deleting the server cascades to its logs. Inverse is true, so NHibernate writes the
        /// foreign key from each Log's side, which is why AddLog sets log.Server.
        /// </summary>
        [Bag(0, Inverse = true, Cascade = CascadeStyle.All, Access = "field", Lazy = true)]
        [OneToMany(2, ClassType = typeof(Log))]
        [Key(1, Column = "ServerId")]
        private IList<Log> _logs = new List<Log>();

        private string _sources;
        private ServerState _lastStatusValue;
        private ServerState _currentStatusValue;
        /// <summary>
        /// The field initialiser and the constructor both set this to the current time, so a new
        /// server never has a default(DateTime) status date.
        /// </summary>
        private DateTime _lastStatusDate = DateTime.Now;
        private DateTime? _firstFailure;
        private int _currentViewers;
        private int _maxViewers;
        private string _includedPlayers;
        private string _includedServerEvents;
        private bool _monitor;
        private bool _groupNotifications;
        private string _notifyEmail;
        private bool _notifyLoadProblem;
        private int _loadThreshold;
        private int _reachThreshold;
        private int _reachCount;
        private string _notifyUrl;

        #endregion Private Fields
        #region Constructor

        /// <summary>
        /// Fills every setting with a default so a new server can be saved without further input.
        /// Among them are Shoutcast type, port 8000, FTP port 21 with path "/", 100 max viewers,
        /// reach threshold 10, load threshold 90, MaxTime 2880, a fresh Serial, and monitoring, FTP
        /// and geolocation switched on.
        /// </summary>
        public Server()
        {
            // Takes the machine's UTC offset and removes one hour while daylight saving is in
            // effect, which leaves the standard offset. For example, a machine at UTC+2 in summer
            // gives 120 - 60 = 60, so TimeZone is stored as 60 minutes.
            TimeSpan offset = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            if (System.TimeZone.CurrentTimeZone.IsDaylightSavingTime(DateTime.Now))
            {
                offset = offset.Subtract(new TimeSpan(0, 60, 0));
            }

            TimeZone = (int)offset.TotalMinutes;
            FtpFilename = "/";
            FtpPort = 21;
            Port = 8000;
            LastStatusDate = DateTime.Now;
            Serial = Guid.NewGuid();
            MaxViewers = 100;
            ReachThreshold = 10;
            LoadThreshold = 90;
            MaxTime = 2880;
            GroupNotifications = true;
            Active = true;
            Monitor = true;
            FtpEnabled = true;
            GeolocateAfterParsing = true;
            IncludedServerEvents = string.Empty;
            OverlapsTolerance = 0;
            CheckForExistingSessionsAtParsing = false;
            CalculatePeaksAtParsing = false;

            Type = ServerTypes.Shoutcast;
        }

        #endregion Constructor
        #region Associations

        [Property(NotNull = false, Access = "property", Type = "int", Column = "ServerTypeId")]
        public virtual ServerTypes Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// Gets or sets the MediaProgram.
        /// </summary>
        /// <value>The MediaProgram.</value>
        [ManyToOne(Access = "property", Column = "ChannelId", NotNull = false, ClassType = typeof(MediaProgram), Fetch = NHibernate.Mapping.Attributes.FetchMode.Join)]
        [XmlIgnore]
        public virtual MediaProgram MediaProgram
        {
            get
            {
                return _mediaProgram;
            }

            set
            {
                _mediaProgram = value;
            }
        }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        [Property(NotNull = true, Access = "property", Column = "Name")]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the mount.
        /// </summary>
        /// <value>The mount.</value>
        [Property(NotNull = false, Access = "property", Column = "Mount")]
        public virtual string Mount
        {
            get
            {
                return _mount;
            }
            set
            {
                // A null mount is treated as empty, so the string calls below never see null.
                if (value == null)
                {
                    value = string.Empty;
                }

                // Any value that already holds a '/' anywhere is stored exactly as given, so
                // "/live" and "a/b" are kept unchanged.
                if (value.IndexOf("/") > -1)
                {
                    _mount = value;
                }
                else if (value.TrimStart('/') == string.Empty)
                {
                    _mount = string.Empty;
                }
                else
                {
                    // A value without a slash gets one in front: "live" becomes "/live".
                    // FullUrlWithMount can then append the mount directly after the port.
                    _mount = "/" + value.TrimStart('/');
                }
            }
        }

        [Property(NotNull = false, Access = "property", Column = "LastUpdated")]
        public virtual DateTime? LastUpdated
        {
            get { return _lastUpdated; }
            set { _lastUpdated = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "OverlapsTolerance")]
        public virtual int OverlapsTolerance
        {
            get { return _overlapsTolerance; }
            set { _overlapsTolerance = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "CheckForExistingSessionsAtParsing")]
        public virtual bool CheckForExistingSessionsAtParsing
        {
            get { return _checkForExistingSessionsAtParsing; }
            set { _checkForExistingSessionsAtParsing = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "CalculatePeaksAtParsing")]
        public virtual bool CalculatePeaksAtParsing
        {
            get { return _calculatePeaksAtParsing; }
            set { _calculatePeaksAtParsing = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "LogFiles")]
        public virtual string LogFiles
        {
            get { return _logFiles; }
            set { _logFiles = value; }
        }
        #endregion Associations
        #region Properties

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        /// <value>The host.</value>
        [Property(NotNull = false, Access = "property", Column = "Host")]
        public virtual string Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        [Property(NotNull = false, Access = "property", Column = "Port")]
        public virtual int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Gets or sets the login.
        /// </summary>
        /// <value>The login.</value>
        [Property(NotNull = false, Access = "property", Column = "Login")]
        public virtual string Login
        {
            get { return _login; }
            set { _login = value; }
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        [Property(NotNull = false, Access = "property", Column = "Passwd")]
        public virtual string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "FtpHost")]
        public virtual string FtpHost
        {
            get { return _ftpHost; }
            set { _ftpHost = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "FtpPort")]
        public virtual int FtpPort
        {
            get { return _ftpPort; }
            set { _ftpPort = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "FtpLogin")]
        public virtual string FtpLogin
        {
            get { return _ftpLogin; }
            set { _ftpLogin = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "FtpPassword")]
        public virtual string FtpPassword
        {
            get { return _ftpPassword; }
            set { _ftpPassword = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "FtpFilename")]
        public virtual string FtpFilename
        {
            get { return _ftpFilename; }
            set { _ftpFilename = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "FtpEnabled")]
        public virtual bool FtpEnabled
        {
            get { return _ftpEnabled; }
            set { _ftpEnabled = value; }
        }

        public virtual string FtpShortPath
        {
            get
            {
                return Utilities.ReplaceInvalidPathChars(string.Concat(
                    _ftpHost.Replace("http://", "_"),
                    "_",
                    _ftpPort,
                    "_",
                    _ftpLogin,
                    _ftpFilename.Replace("http://", "_")
                    ), '_');
            }
        }

        /// <summary>
        /// Returns logDirectory/&lt;profile serial&gt;/&lt;FtpShortPath&gt;, so each profile keeps
        /// its own subfolder per FTP account. MediaProgram and its Profile must be set, or this
        /// throws a NullReferenceException.
        /// </summary>
        public virtual string GetFtpLogFilesDirectory(string logDirectory)
        {
            return Path.Combine(Path.Combine(logDirectory, MediaProgram.Profile.Serial.ToString()), this.FtpShortPath);
        }

        [Property(NotNull = false, Access = "property", Column = "Active")]
        public virtual bool Active
        {
            get { return _active; }
            set { _active = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "MaxTime")]
        public virtual int MaxTime
        {
            get { return _maxTime; }
            set { _maxTime = value; }
        }

        /// <summary>
        /// Holds the server's standard UTC offset in minutes, as computed in the constructor.
        /// GetTimeZoneFactor compares it with the machine's own offset.
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "TimeZone")]
        public virtual int TimeZone
        {
            get
            {
                return _timeZone;
            }

            set
            {
                _timeZone = value;
            }
        }

        [Property(NotNull = false, Access = "property", Column = "Serial")]
        public virtual Guid Serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "FirstEvent")]
        [XmlIgnore]
        public virtual DateTime? FirstEvent
        {
            get { return _firstEvent; }
            set { _firstEvent = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "LastEvent")]
        [XmlIgnore]
        public virtual DateTime? LastEvent
        {
            get { return _lastEvent; }
            set { _lastEvent = value; }
        }

        /// <summary>
        /// Excluded from XML serialisation. LockParsing and UnLockParsing change it in the database
        /// through direct HQL updates, so the in-memory value can lag behind the stored one.
        /// </summary>
        [XmlIgnore]
        [Property(NotNull = false, Access = "property", Column = "ParsingLock")]
        public virtual bool? ParsingLock
        {
            get { return _parsingLock; }
            set { _parsingLock = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "IsSilence")]
        public virtual bool? IsSilence
        {
            get { return _isSilence; }
            set { _isSilence = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "ParsingTS")]
        public virtual DateTime? ParsingTS
        {
            get { return _parsingTS; }
            set { _parsingTS = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "GeolocateAfterParsing")]
        public virtual bool? GeolocateAfterParsing
        {
            get { return _geolocateAfterParsing; }
            set { _geolocateAfterParsing = value; }
        }

        [Property(NotNull = true, Access = "property", Column = "StreamEncoding")]
        public virtual StreamEncodings StreamEncoding
        {
            get
            {
                return _streamEncoding;
            }

            set
            {
                _streamEncoding = value;
            }
        }

        [Property(NotNull = true, Access = "property", Column = "BitRate")]
        public virtual int BitRate
        {
            get
            {
                return _bitRate;
            }

            set
            {
                _bitRate = value;
            }
        }

        [XmlIgnore]
        public virtual IList<Log> Logs
        {
            get { return _logs; }
            set { _logs = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "Sources")]
        public virtual string Sources
        {
            get
            {
                return _sources;
            }
            set
            {
                _sources = value;
            }
        }

        /// <summary>
        /// Presents the '|'-separated Sources string as URIs. Null or empty Sources gives an empty
        /// list. Each piece must be an absolute URI, because new Uri throws on anything else,
        /// including an empty piece produced by a doubled '|'.
        /// </summary>
        [XmlIgnore]
        public virtual IList<Uri> SourcesList
        {
            get
            {
                IList<Uri> result = new List<Uri>();
                if (string.IsNullOrEmpty(_sources))
                {
                    return result;
                }

                string[] sources = _sources.Split('|');
                foreach (string source in sources)
                {
                    result.Add(new Uri(source));
                }

                return result;
            }
            // Joins the URIs with '|' and trims the trailing separator. For example, two URIs give
            // "a|b", and an empty list stores "". A null list throws in the foreach.
            set
            {
                string sources = string.Empty;
                foreach (Uri uri in value)
                {
                    sources += uri.ToString() + "|";
                }

                _sources = sources.TrimEnd('|');
            }
        }

        [Property(NotNull = false, Access = "property", Column = "LastStatusValue")]
        public virtual ServerState LastStatusValue
        {
            get { return _lastStatusValue; }
            set { _lastStatusValue = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "CurrentStatusValue")]
        public virtual ServerState CurrentStatusValue
        {
            get { return _currentStatusValue; }
            set { _currentStatusValue = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "LastStatusDate")]
        public virtual DateTime LastStatusDate
        {
            get { return _lastStatusDate; }
            set { _lastStatusDate = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "FirstFailure")]
        public virtual DateTime? FirstFailure
        {
            get { return _firstFailure; }
            set { _firstFailure = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "CurrentViewers")]
        public virtual int CurrentViewers
        {
            get { return _currentViewers; }
            set { _currentViewers = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "MaxViewers")]
        public virtual int MaxViewers
        {
            get { return _maxViewers; }
            set { _maxViewers = value; }
        }

        /// <summary>
        /// An auto-property with no backing field among the private fields. It is mapped straight
        /// to the CostPerViewer column.
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "CostPerViewer")]
        public virtual decimal CostPerViewer
        {
            get;
            set;
        }

        /// <summary>
        /// When nothing is stored, the getter returns a default of four semicolon-terminated
        /// integer codes: Shoutcast, Web, 99 and WheatStone. The stored field itself stays null or
        /// empty.
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "IncludedPlayers")]
        public virtual string IncludedPlayers
        {
            get
            {
                return string.IsNullOrEmpty(_includedPlayers) ? string.Format("{0};{1};{2};{3};", (int)PlayerTypes.Shoutcast, (int)PlayerTypes.Web, 99, (int)PlayerTypes.WheatStone) : _includedPlayers;
            }
            set
            {
                _includedPlayers = value;
            }
        }

        /// <summary>
        /// Splits IncludedPlayers on ';' and skips empty pieces, including the one after the
        /// trailing ';'. For example, "1;2;" gives two entries. Enum.Parse accepts numeric strings
        /// and returns the value even if no enum member matches it, and it throws on a non-numeric,
        /// non-member name.
        /// </summary>
        public virtual IList<PlayerTypes> IncludedPlayersList
        {
            get
            {
                IList<PlayerTypes> result = new List<PlayerTypes>();
                foreach (string playerTypeText in IncludedPlayers.Split(';'))
                {
                    if (!string.IsNullOrEmpty(playerTypeText))
                    {
                        result.Add((PlayerTypes)Enum.Parse(typeof(PlayerTypes), playerTypeText, true));
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Null is presented as "", so IncludedServerEventsList can always call Split.
        /// </summary>
        [Property(NotNull = false, Access = "property", Column = "IncludedServerEvents")]
        public virtual string IncludedServerEvents
        {
            get
            {
                return string.IsNullOrEmpty(_includedServerEvents) ? string.Empty : _includedServerEvents;
            }
            set
            {
                _includedServerEvents = value;
            }
        }

        /// <summary>
        /// Parses IncludedServerEvents the same way as IncludedPlayersList: split on ';', skip
        /// empties, and Enum.Parse each piece case-insensitively. With no configured events the
        /// list is empty.
        /// </summary>
        public virtual IList<ServerEventTypes> IncludedServerEventsList
        {
            get
            {
                IList<ServerEventTypes> result = new List<ServerEventTypes>();
                foreach (string serverEventTypeText in IncludedServerEvents.Split(';'))
                {
                    if (!string.IsNullOrEmpty(serverEventTypeText))
                    {
                        result.Add((ServerEventTypes)Enum.Parse(typeof(ServerEventTypes), serverEventTypeText, true));
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Load as a percentage of capacity. For example, 45 current viewers with MaxViewers 100
        /// gives 45. When MaxViewers is 0 or negative it returns 0, which avoids a division by
        /// zero. CheckAndUpdateStatus compares this value with LoadThreshold.
        /// </summary>
        [XmlIgnore]
        public virtual decimal CurrentLoad
        {
            get
            {
                if (_maxViewers > 0)
                {
                    return (Convert.ToDecimal(_currentViewers) / Convert.ToDecimal(_maxViewers)) * 100;
                }

                return 0;
            }
        }

        [Property(NotNull = false, Access = "property", Column = "Monitor")]
        public virtual bool Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "GroupNotifications")]
        public virtual bool GroupNotifications
        {
            get { return _groupNotifications; }
            set { _groupNotifications = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "NotifyEmail")]
        public virtual string NotifyEmail
        {
            get { return _notifyEmail; }
            set { _notifyEmail = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "NotifyLoadProblem")]
        public virtual bool NotifyLoadProblem
        {
            get { return _notifyLoadProblem; }
            set { _notifyLoadProblem = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "LoadThreshold")]
        public virtual int LoadThreshold
        {
            get { return _loadThreshold; }
            set { _loadThreshold = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "ReachThreshold")]
        public virtual int ReachThreshold
        {
            get { return _reachThreshold; }
            set { _reachThreshold = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "ReachCount")]
        public virtual int ReachCount
        {
            get { return _reachCount; }
            set { _reachCount = value; }
        }

        [Property(NotNull = false, Access = "property", Column = "NotifyUrl")]
        public virtual string NotifyUrl
        {
            get { return _notifyUrl; }
            set { _notifyUrl = value; }
        }

        #endregion Properties

        #region ToString

        /// <summary>
        /// Strings the representation.
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // Produces "Name [LastEvent]" when a last event is known, otherwise just the name.
            return LastEvent.HasValue ? string.Format("{0} [{1}]", Name, LastEvent) : Name;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Infers the encoding from the name, ignoring case. "MP3" is tested first, so a name
        /// holding both "mp3" and "aac+" becomes Mp3, and a name with neither becomes Others. Name
        /// must be non-null.
        /// </summary>
        public virtual void SetStreamEncodingFromName()
        {
            if (Name.ToUpper().Contains("MP3"))
            {
                StreamEncoding = StreamEncodings.Mp3;
            }
            else if (Name.ToUpper().Contains("AAC+"))
            {
                StreamEncoding = StreamEncodings.Aacplus;
            }
            else
            {
                StreamEncoding = StreamEncodings.Others;
            }
        }

        /// <summary>
        /// Adds the log.
        /// </summary>
        /// <param name="log">The log.</param>
        public virtual void AddLog(Log log)
        {
            // Sets the back-reference before adding to the bag. Because the bag is inverse, the
            // Log's Server property is what NHibernate persists as the ServerId link.
            log.Server = this;
            _logs.Add(log);
        }

        /// <summary>
        /// Gets the log.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        public virtual Log GetLog(string filename)
        {
            // Linear search over the lazily loaded Logs bag; reading it may trigger a load from
            // the database. It returns the first log whose Filename equals the argument exactly
            // (case-sensitive), or null if none does.
            foreach (Log log in Logs)
            {
                if (log.Filename.Equals(filename))
                {
                    return log;
                }
            }

            return null;
        }

        /// <summary>
        /// Gives null instead of throwing when the server has no MediaProgram. The profile may
        /// still be null if the program has none.
        /// </summary>
        public virtual Profile GetProfile()
        {
            if (MediaProgram != null)
            {
                return MediaProgram.Profile;
            }

            return null;
        }

        /// <summary>
        /// FTP settings count as present whenever a host is set. Port, login and the FtpEnabled
        /// flag are not checked here.
        /// </summary>
        public virtual bool HasFtpSettings()
        {
            return !string.IsNullOrEmpty(FtpHost);
        }

        /// <summary>
        /// Returns the minutes to add to server-local times to get machine-local standard time. It
        /// takes the machine's standard offset the same way the constructor does and subtracts the
        /// server's TimeZone. For example, TimeZone 60 on a machine at -300 gives -300 - 60 = -360,
        /// and a server created on the same machine gives 0.
        /// </summary>
        public virtual int GetTimeZoneFactor()
        {
            TimeSpan offset = System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            if (System.TimeZone.CurrentTimeZone.IsDaylightSavingTime(DateTime.Now))
            {
                offset = offset.Subtract(new TimeSpan(0, 60, 0));
            }

            return Convert.ToInt32(-TimeZone + offset.TotalMinutes);
        }

        [XmlIgnore]
        public virtual string FullUrl
        {
            get
            {
                return string.Format("http://{0}:{1}", Host, Port.ToString());
            }
        }

        [XmlIgnore]
        public virtual string FullUrlWithMount
        {
            get
            {
                return string.Format("{0}{1}:{2}{3}", Type == ServerTypes.WindowsMedia ? "mms://" : "http://", Host, Port, Mount);
            }
        }

        /// <summary>
        /// Identity follows the database Id. Two unsaved objects (both Id 0) are equal only if they
        /// are the same instance. Otherwise the Ids are compared, so an unsaved server never equals
        /// a saved one.
        /// </summary>
        public override bool Equals(object obj)
        {
            Server item = obj as Server;
            if (item == null)
            {
                return false;
            }

            bool otherIsTransient = Equals(item.Id, 0);
            bool thisIsTransient = Equals(Id, 0);
            if (otherIsTransient && thisIsTransient)
            {
                return ReferenceEquals(item, this);
            }

            return item.Id.Equals(Id);
        }

        /// <summary>
        /// While Id is 0, this returns the base hash and remembers it. After that, the remembered
        /// value is returned even once an Id is assigned, so a server kept in a hash set across a
        /// save stays findable. Servers loaded with an Id hash by Id.
        /// </summary>
        public override int GetHashCode()
        {
            if (_oldHashCode.HasValue)
            {
                return _oldHashCode.Value;
            }

            bool thisIsTransient = Equals(Id, 0);
            if (thisIsTransient)
            {
                _oldHashCode = base.GetHashCode();
                return _oldHashCode.Value;
            }

            return Id.GetHashCode();
        }
        #endregion Public Methods
        #region Statics

        public static long Count()
        {
            ISession nhSession = NHibernateSessionManager.Instance.GetSession();

            // HQL count over every mapped Server row, with no filtering by profile or state.
            long result = nhSession.CreateQuery("SELECT COUNT(*) FROM Server").UniqueResult<long>();
            return result;
        }

        public static long CountByProfile(Profile profile)
        {
            // Returns early when the profile has no programs, so the IN clause is never built with
            // an empty parameter list.
            if (profile.MediaPrograms.Count == 0)
            {
                return 0;
            }

            ISession nhSession = NHibernateSessionManager.Instance.GetSession();

            // The profile's MediaPrograms are copied to an array and bound as the list parameter
            // of the IN clause.
            long result = nhSession.CreateQuery("SELECT COUNT(*) FROM Server WHERE MediaProgram IN (:channels)")
                .SetParameterList("channels", new List<MediaProgram>(profile.MediaPrograms).ToArray()).UniqueResult<long>();
            return result;
        }

        internal static IList<Server> GetAllWithChannel(ISession nhibernateSession)
        {
            // Each static query follows this pattern: use the caller's session if one is given,
            // otherwise the session held by NHibernateSessionManager.
            ISession nhSession = nhibernateSession != null ? nhibernateSession : NHibernateSessionManager.Instance.GetSession();

            // Returns only servers attached to a MediaProgram; unassigned servers are left out.
            IList<Server> servers = nhSession.CreateCriteria(typeof(Server)).Add(Expression.IsNotNull("MediaProgram")).List<Server>();
            return servers;
        }

        public static IList<Server> GetByMediaProgram(MediaProgram program, ISession hibernateSession)
        {
            IList<Server> servers = null;
            ISession nhSession = hibernateSession != null ? hibernateSession : NHibernateSessionManager.Instance.GetSession();

            servers = nhSession.CreateCriteria(typeof(Server))
                .Add(Expression.Eq("MediaProgram", program)).List<Server>();

            return servers;
        }

        public static IList<Server> GetByMediaProgram(MediaProgram program)
        {
            return GetByMediaProgram(program, null);
        }

        public static IList<Server> GetByProfile(Profile profile, int max, ISession hibernateSession)
        {
            IList<Server> servers = null;
            ISession nhSession = (hibernateSession != null) ? hibernateSession : NHibernateSessionManager.Instance.GetSession();

            // Filters to servers whose MediaProgram is one of the profile's programs.
            ICriteria criteria = nhSession.CreateCriteria(typeof(Server))
                .Add(Expression.InG("MediaProgram", profile.MediaPrograms));
            // A max of -1 means no limit; any other value is passed to SetMaxResults. The
            // overloads without a max pass -1.
            if (max != -1)
            {
                criteria.SetMaxResults(max);
            }

            servers = criteria.List<Server>();

            return servers;
        }

        public static IList<Server> GetByProfile(Profile profile, ISession hibernateSession)
        {
            return GetByProfile(profile, -1, hibernateSession);
        }

        public static IList<Server> GetByProfile(Profile profile)
        {
            return GetByProfile(profile, -1, null);
        }

        public static IList<Server> GetByProfile(Profile profile, int max)
        {
            return GetByProfile(profile, max, null);
        }

        /// <summary>
        /// Returns the profile's servers that are both monitored and active. A null profile gives
        /// an empty list without querying.
        /// </summary>
        public static IEnumerable<Server> GetMonitoredServers(Profile profile, ISession nhibernateSession)
        {
            if (profile == null)
            {
                return new List<Server>();
            }

            IList<Server> servers;
            ISession nhSession = (nhibernateSession != null) ? nhibernateSession : NHibernateSessionManager.Instance.GetSession();

            servers = nhSession.CreateCriteria(typeof(Server))
                .Add(Expression.InG("MediaProgram", profile.MediaPrograms))
                .Add(Expression.Eq("Monitor", true))
                .Add(Expression.Eq("Active", true))
                .List<Server>();

            return servers;
        }

        /// <summary>
        /// Unlike the profile overload, this one spans all profiles and filters only on Monitor, so
        /// inactive servers are included.
        /// </summary>
        public static IEnumerable<Server> GetMonitoredServers(ISession nhibernateSession)
        {
            IList<Server> servers;
            ISession nhSession = (nhibernateSession != null) ? nhibernateSession : NHibernateSessionManager.Instance.GetSession();

            servers = nhSession.CreateCriteria(typeof(Server))
                .Add(Expression.Eq("Monitor", true))
                .List<Server>();

            return servers;
        }

        public static IEnumerable<Server> GetMonitoredServers(Profile profile)
        {
            return GetMonitoredServers(profile, null);
        }

        public static bool LockParsing(Server server)
        {
            return LockParsing(server.Id, NHibernateSessionManager.Instance.GetSession(), false);
        }

        /// <summary>
        /// Acquires the parsing lock with a single conditional update. Without force, it sets
        /// ParsingLock to true and stamps ParsingTS, but only where the row's ParsingLock is false.
        /// Of two concurrent callers, only one sees a row updated and gets true. A row whose
        /// ParsingLock is NULL does not match "= false" in SQL, so only a forced lock claims it.
        /// Forcing overwrites regardless of the current value.
        /// </summary>
        public static bool LockParsing(long serverId, ISession session, bool forceLock)
        {
            int updatedEntities;

            string queryString;
            if (!forceLock)
            {
                queryString = "update Server " +
                                  "set ParsingLock = :param_parsinglock, ParsingTS = :param_parsingts where Id = :param_serverid and ParsingLock = :param_parsinglock2";

                updatedEntities = session.CreateQuery(queryString)
                  .SetBoolean("param_parsinglock", true)
                  .SetDateTime("param_parsingts", DateTime.Now)
                  .SetInt64("param_serverid", serverId)
                  .SetBoolean("param_parsinglock2", false)
                  .ExecuteUpdate();
            }
            else
            {
                queryString = "update Server set ParsingLock = :param_parsinglock, ParsingTS = :param_parsingts where Id = :param_serverid";

                updatedEntities = session.CreateQuery(queryString)
                  .SetBoolean("param_parsinglock", true)
                  .SetDateTime("param_parsingts", DateTime.Now)
                  .SetInt64("param_serverid", serverId)
                  .ExecuteUpdate();
            }

            // True means a row changed: the lock was taken, or for a forced call the server Id
            // exists.
            return updatedEntities > 0;
        }

        public static bool UnLockParsing(Server server)
        {
            return UnLockParsing(server.Id, NHibernateSessionManager.Instance.GetSession(), false);
        }

        /// <summary>
        /// Mirror of LockParsing. Without force, it clears the lock only where ParsingLock is
        /// currently true and returns false if it was already free or null. Both paths refresh
        /// ParsingTS to now.
        /// </summary>
        public static bool UnLockParsing(long serverId, ISession session, bool forceUnlock)
        {
            int updatedEntities;

            string queryString;
            if (!forceUnlock)
            {
                queryString = "update Server " +
                                  "set ParsingLock = :param_parsinglock, ParsingTS = :param_parsingts where Id = :param_serverid and ParsingLock = :param_parsinglock2";

                updatedEntities = session.CreateQuery(queryString)
                  .SetBoolean("param_parsinglock", false)
                  .SetDateTime("param_parsingts", DateTime.Now)
                  .SetInt64("param_serverid", serverId)
                  .SetBoolean("param_parsinglock2", true)
                  .ExecuteUpdate();
            }
            else
            {
                queryString = "update Server set ParsingLock = :param_parsinglock, ParsingTS = :param_parsingts where Id = :param_serverid";

                updatedEntities = session.CreateQuery(queryString)
                  .SetBoolean("param_parsinglock", false)
                  .SetDateTime("param_parsingts", DateTime.Now)
                  .SetInt64("param_serverid", serverId)
                  .ExecuteUpdate();
            }

            return updatedEntities > 0;
        }

        public static void Enable(Server server)
        {
            EnableDisable(server, true);
        }

        public static void Disable(Server server)
        {
            EnableDisable(server, false);
        }

        /// <summary>
        /// Sets Active on the given object, then saves and flushes through the manager's current
        /// session, so the change reaches the database immediately rather than at transaction end.
        /// </summary>
        public static void EnableDisable(Server server, bool enable)
        {
            ISession nhSession = NHibernateSessionManager.Instance.GetSession();
            server.Active = enable;
            NHibernateSessionManager.Instance.GetSession().SaveOrUpdate(server);
            NHibernateSessionManager.Instance.GetSession().Flush();
        }

        public static bool CheckAndUpdateStatus(Server server)
        {
            return CheckAndUpdateStatus(server, NHibernateSessionManager.Instance.GetSession());
        }

        /// <summary>
        /// Runs one monitoring cycle. It shifts the current state into LastStatusValue, asks
        /// ServerHelper for live status, and records the time, state and listeners. MaxViewers is
        /// overwritten only when the probe reports a positive capacity, so a 0 from the probe keeps
        /// the configured value.
        /// </summary>
        public static bool CheckAndUpdateStatus(Server server, ISession session)
        {
            ServerState oldStatus = server.CurrentStatusValue;
            server.LastStatusValue = oldStatus;
            ServerStatus serverStatus = BriveZo.Business.Parsing.Server.ServerHelper.GetServerStatus(server);
            server.LastStatusDate = DateTime.Now;
            server.CurrentStatusValue = serverStatus.State;
            if (serverStatus.MaxViewers > 0)
            {
                server.MaxViewers = serverStatus.MaxViewers;
            }
            server.CurrentViewers = serverStatus.Listeners;

            // Tracks consecutive failures. Unreachable after unreachable increments ReachCount. A
            // first unreachable result sets ReachCount to 1 and FirstFailure to now. Any other
            // state resets both. For example, with ReachThreshold 10, the tenth unreachable check
            // in a row returns true.
            if (oldStatus == ServerState.Unreachable &&
                server.CurrentStatusValue == ServerState.Unreachable)
            {
                server.ReachCount++;
            }
            else if (server.CurrentStatusValue == ServerState.Unreachable)
            {
                server.ReachCount = 1;
                server.FirstFailure = server.LastStatusDate;
            }
            else
            {
                server.ReachCount = 0;
                server.FirstFailure = null;
            }

            // A transaction is started only when the session has no active one, and only a
            // transaction started here is committed. A caller's own transaction is left for the
            // caller to commit.
            bool beginAndCommitTx = false;
            if (session.Transaction == null || !session.Transaction.IsActive)
            {
                session.BeginTransaction();
                beginAndCommitTx = true;
            }

            // Persists the status fields with a targeted HQL update instead of saving the whole
            // entity.
            Server.UpdateStatus(server, session);

            if (beginAndCommitTx)
            {
                session.Transaction.Commit();
            }

            // True signals that a notification is due: either enough consecutive failures, or load
            // monitoring is on and CurrentLoad has reached LoadThreshold. For example, with 95 of
            // 100 viewers and LoadThreshold 90, it returns true.
            if (server.ReachCount >= server.ReachThreshold)
            {
                return true;
            }
            else if (server.NotifyLoadProblem && server.CurrentLoad >= server.LoadThreshold)
            {
                return true;
            }

            return false;
        }

        public static ServerStatus CheckStatus(Server server)
        {
            return BriveZo.Business.Parsing.Server.ServerHelper.GetServerStatus(server);
        }

        /// <summary>
        /// Same state transitions, persistence and return rule as CheckAndUpdateStatus, but uses a
        /// ServerStatus the caller already obtained instead of probing the server.
        /// </summary>
        public static bool UpdateStatus(Server server, ServerStatus serverStatus, ISession session)
        {
            ServerState oldStatus = server.CurrentStatusValue;
            server.LastStatusValue = oldStatus;
            server.LastStatusDate = DateTime.Now;
            server.CurrentStatusValue = serverStatus.State;
            if (serverStatus.MaxViewers > 0)
            {
                server.MaxViewers = serverStatus.MaxViewers;
            }
            server.CurrentViewers = serverStatus.Listeners;

            if (oldStatus == ServerState.Unreachable &&
                server.CurrentStatusValue == ServerState.Unreachable)
            {
                server.ReachCount++;
            }
            else if (server.CurrentStatusValue == ServerState.Unreachable)
            {
                server.ReachCount = 1;
                server.FirstFailure = server.LastStatusDate;
            }
            else
            {
                server.ReachCount = 0;
                server.FirstFailure = null;
            }

            bool beginAndCommitTx = false;
            if (session.Transaction == null || !session.Transaction.IsActive)
            {
                session.BeginTransaction();
                beginAndCommitTx = true;
            }

            Server.UpdateStatus(server, session);

            if (beginAndCommitTx)
            {
                session.Transaction.Commit();
            }

            if (server.ReachCount >= server.ReachThreshold)
            {
                return true;
            }
            else if (server.NotifyLoadProblem && server.CurrentLoad >= server.LoadThreshold)
            {
                return true;
            }

            return false;
        }

        public static int UpdateFirstAndLastEvents(long serverId, DateTime? firstEvent, DateTime? lastEvent)
        {
            return UpdateFirstAndLastEvents(serverId, firstEvent, lastEvent, NHibernateSessionManager.Instance.GetSession());
        }

        /// <summary>
        /// Builds the HQL so that only the event dates that have values are assigned. LastUpdated
        /// is always set to now. Passing two nulls therefore only touches LastUpdated and never
        /// clears stored event dates. Returns the number of rows updated.
        /// </summary>
        public static int UpdateFirstAndLastEvents(long serverId, DateTime? firstEvent, DateTime? lastEvent, ISession session)
        {
            StringBuilder hqlPart = new StringBuilder();
            hqlPart.Append("update Server set LastUpdated = :param_lastupdated");
            hqlPart.Append(firstEvent.HasValue ? ", FirstEvent = :param_firstevent" : string.Empty);
            hqlPart.Append(lastEvent.HasValue ? ", LastEvent = :param_lastevent" : string.Empty);

            hqlPart.Append(" where Id = :param_serverid");

            IQuery query = session.CreateQuery(hqlPart.ToString());
            // Parameters are bound only for the clauses that were appended; binding a name missing
            // from the HQL would fail.
            if (firstEvent.HasValue)
            {
                query.SetDateTime("param_firstevent", firstEvent.Value);
            }

            if (lastEvent.HasValue)
            {
                query.SetDateTime("param_lastevent", lastEvent.Value);
            }

            query.SetDateTime("param_lastupdated", DateTime.Now).SetInt64("param_serverid", serverId);

            return query.ExecuteUpdate();
        }

        public static int UpdateStatus(Server server)
        {
            return UpdateStatus(server, NHibernateSessionManager.Instance.GetSession());
        }

        /// <summary>
        /// Writes the status fields from the in-memory server into its row by Id. FirstFailure is
        /// added to the SET clause only when it has a value, so when it is null the column keeps
        /// whatever the database holds. Returns the updated row count.
        /// </summary>
        public static int UpdateStatus(Server server, ISession session)
        {
            StringBuilder hqlPart = new StringBuilder();
            hqlPart.Append(" update Server set LastStatusValue = :param_laststatusvalue, LastStatusDate = :param_laststatusdate, "
                + "  CurrentStatusValue = :param_currentstatusvalue, MaxViewers = :param_maxviewers, CurrentViewers = :param_currentviewers,"
                + " ReachCount = :param_reachcount");
            hqlPart.Append(server.FirstFailure.HasValue ? ", FirstFailure = :param_firstfailture" : string.Empty);

            hqlPart.Append(" where Id = :param_serverid");

            IQuery query = session.CreateQuery(hqlPart.ToString());
            // LastStatusValue and CurrentStatusValue are bound as their integer enum values,
            // matching the int columns.
            query.SetInt32("param_laststatusvalue", (int)server.LastStatusValue)
                 .SetDateTime("param_laststatusdate", server.LastStatusDate)
                 .SetEnum("param_currentstatusvalue", server.CurrentStatusValue).SetInt32("param_currentstatusvalue", (int)server.CurrentStatusValue)
                    .SetInt32("param_maxviewers", server.MaxViewers)
                    .SetInt32("param_currentviewers", server.CurrentViewers)
                    .SetInt32("param_reachcount", server.ReachCount);

            if (server.FirstFailure != null)
            {
                query.SetDateTime("param_firstfailture", (DateTime)server.FirstFailure);
            }

            query.SetInt64("param_serverid", server.Id);

            return query.ExecuteUpdate();
        }

        /// <summary>
        /// A null IsSilence is stored as false, so the column always receives a definite value.
        /// </summary>
        public static int UpdateIsSilence(Server server, ISession session)
        {
            string queryString = "update Server set IsSilence = :param_IsSilence where Id = :param_Server";

            return session.CreateQuery(queryString)
                .SetBoolean("param_IsSilence", (server.IsSilence.HasValue && server.IsSilence.Value) ? true : false)
                .SetInt32("param_Server", server.Id).ExecuteUpdate();
        }

        /// <summary>
        /// Sends the problem notice over both channels the server has configured. The e-mail goes
        /// from and to NotifyEmail, with the subject and body taken from resource strings, and SMTP
        /// credentials are set only when a username is given. The HTTP callback is a POST with
        /// name, statuses and the silence flag in the query string. An e-mail failure is held back
        /// and rethrown only after the callback attempt, so a mail error does not stop the
        /// callback. An exception from the callback propagates straight away.
        /// </summary>
        public static void Notify(Server server, string smtpHost, int smtpPort, string smtpUsername, string smtpPassword)
        {
            Exception exception = null;

            if (!string.IsNullOrEmpty(server.NotifyEmail))
            {
                try
                {
                    MailMessage mailMessage = new MailMessage();
                    mailMessage.From = new MailAddress(server.NotifyEmail);
                    mailMessage.Subject = string.Format(Resources.Properties.Resources.LabelProblemWith, server.Name);

                    mailMessage.To.Add(new MailAddress(server.NotifyEmail));

                    mailMessage.Body = string.Format(Resources.Properties.Resources.LabelLastStatus, server.LastStatusValue, server.CurrentStatusValue)
                        + ((server.IsSilence.HasValue && server.IsSilence.Value) ? "\n" + Resources.Properties.Resources.LabelSilenceDetected : "\n" + Resources.Properties.Resources.LabelSilenceNotDetected);

                    mailMessage.IsBodyHtml = false;

                    SmtpClient smtpClient = new SmtpClient(smtpHost, smtpPort);
                    if (!string.IsNullOrEmpty(smtpUsername))
                    {
                        smtpClient.Credentials = new NetworkCredential(smtpUsername, smtpPassword);
                    }

                    smtpClient.Send(mailMessage);
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }

            if (!string.IsNullOrEmpty(server.NotifyUrl))
            {
                bool isSilence = server.IsSilence.HasValue && server.IsSilence.Value ? true : false;
                // The query values are inserted with string.Format as they are, so a server name
                // with '&' or spaces reaches the endpoint as written. isSilence is rendered by
                // bool.ToString as "True" or "False".
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(string.Format("{0}?name={1}&last_status={2}&current_status={3}&is_silence={4}", server.NotifyUrl, server.Name, server.LastStatusValue, server.CurrentStatusValue, isSilence)));
                request.Method = "POST";
                // A 10000 ms timeout bounds how long a slow endpoint can hold up the caller. The
                // response body is read to the end but not used.
                request.Timeout = 10000;
                
                request.UserAgent = "BriveZoApp";
                string responseString = string.Empty;
                using (WebResponse response = request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            responseString = reader.ReadToEnd();
                            reader.Close();
                        }
                        response.Close();
                    }
                }
            }

            if (exception != null)
            {
                throw exception;
            }
        }

        public static string ValidateEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return Resources.Properties.Resources.ErrorMandatoryField;
            }

            string pattern = "^[a-zA-Z0-9_'\\.\\-·ÁÉÍÓÚÑÇÀÈÌÒÙÄËÏÖńŃ]+(\\+[a-zA-Z0-9_'\\.\\-·ÁÉÍÓÚÑÇÀÈÌÒÙÄËÏÖńŃ]+)*@[a-zA-Z0-9_'\\.\\-·ÁÉÍÓÚÑÇÀÈÌÒÙÄËÏÖńŃ]+(\\.[a-zA-Z0-9_'\\.\\-·ÁÉÍÓÚÑÇÀÈÌÒÙÄËÏÖńŃ]+)*(\\.[a-zA-Z]{2,4})$";
            Regex regex = new Regex(pattern);
            if (!regex.IsMatch(email))
            {
                return "Incorrect format";
            }

            return null;
        }

        public static string ValidateFqdn(string fqdn)
        {
            if (string.IsNullOrEmpty(fqdn))
            {
                return Resources.Properties.Resources.ErrorMandatoryField;
            }

            // The scheme prefixes are checked case-insensitively before the pattern, so the user
            // gets a specific hint instead of a generic format error.
            if (fqdn.ToUpper().StartsWith("HTTP://"))
            {
                return "remove 'http://'";
            }

            if (fqdn.ToUpper().StartsWith("MMS://"))
            {
                return "remove 'mms://'";
            }

            // Accepts a hostname of 1 to 255 characters. Each dot-separated label starts and ends
            // with a letter or digit, has at most 63 characters, and may contain inner hyphens; a
            // trailing dot is allowed. For example, "radio.example.com" passes and "-bad.com"
            // fails.
            string pattern = @"^(?=.{1,255}$)[0-9A-Za-z](?:(?:[0-9A-Za-z]|\b-){0,61}[0-9A-Za-z])?(?:\.[0-9A-Za-z](?:(?:[0-9A-Za-z]|\b-){0,61}[0-9A-Za-z])?)*\.?$";
            Regex regex = new Regex(pattern);
            if (!regex.IsMatch(fqdn))
            {
                return "Incorrect format";
            }

            return null;
        }

        public static string ValidateIpAddress(string ipAddress)
        {
            if (string.IsNullOrEmpty(ipAddress))
            {
                return Resources.Properties.Resources.ErrorMandatoryField;
            }


            string pattern = @"^[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}$";
            Regex regex = new Regex(pattern);
            if (!regex.IsMatch(ipAddress))
            {
                return "Incorrect format";
            }

            return null;
        }

        /// <summary>
        /// A host is accepted if it passes either the FQDN check or the IPv4 shape check. Because
        /// the messages of the two checks differ, the combined failure always reports "Incorrect
        /// format", whatever the cause.
        /// </summary>
        public static string ValidateHostName(string hostName)
        {
            string fqdnResult = ValidateFqdn(hostName);
            if (string.IsNullOrEmpty(fqdnResult))
            {
                return null;
            }

            string ipAddressResult = ValidateIpAddress(hostName);
            if (string.IsNullOrEmpty(ipAddressResult))
            {
                return null;
            }

            return "Incorrect format";
        }

        /// <summary>
        /// Only requires a non-empty value. Slash handling is left to the Mount setter.
        /// </summary>
        public static string ValidateMount(string mount)
        {
            if (string.IsNullOrEmpty(mount))
            {
                return Resources.Properties.Resources.ErrorMandatoryField;
            }

            return null;
        }

        /// <summary>
        /// The URL must parse as an absolute Uri; parse failures are caught and reported as
        /// "incorrect URL format". After that, only the host part is validated, so scheme, port and
        /// path are not checked.
        /// </summary>
        public static string ValidateUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return Resources.Properties.Resources.ErrorMandatoryField;
            }
            
            try
            {
                Uri uri = new Uri(url);
                return ValidateHostName(uri.Host);
            }
            catch (Exception)
            {
                return "incorrect URL format";
            }
        }
        #endregion Statics

        #region Upgrades

        /// <summary>
        /// Returns every server with FtpEnabled set, across all profiles. Whether FTP settings are
        /// actually filled in is not checked; HasFtpSettings does that per server.
        /// </summary>
        public static IList<Server> GetAllWithFtpSync(ISession nhibernateSession)
        {
            ISession nhSession = nhibernateSession != null ? nhibernateSession : NHibernateSessionManager.Instance.GetSession();

            IList<Server> servers = nhSession.CreateCriteria(typeof(Server)).Add(Expression.Eq("FtpEnabled", true)).List<Server>();
            return servers;
        }

        #endregion
    }
}
