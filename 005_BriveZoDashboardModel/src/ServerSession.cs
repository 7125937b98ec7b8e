namespace BriveZo.Dashboard.Model {
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;


    #region Server Session
    /// <summary>
    /// This entry represents a network connection session for a single
    /// client connection on a server.
    /// </summary>
    public class ServerSession {
        private long _id;
        private string _ipAddress;
        private long _ipAddressNum;

        private long _uniqueId;
        private int _listenersBegin;
        private int? _listenersEnd;

        private PlayerTag _player;

        private DateTime? _begin;
        private DateTime? _end;

        private long _duration;
        private long _bytesTransfered;

        private Server _server;
        private IEnumerable<FormattedServerMessage> _events;
        private TimeSpan _timeSpent;

        private string _cityName;
        private string _regionName;
        private string _countryName;
        private string _countryCode;
        private decimal _longitude;
        private decimal _latitude;

        /// <summary>
        /// The major stream ID this session is connected to.
        /// </summary>
        public long Id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }

        /// <summary>
        /// The IP Address of the connecting client.
        /// </summary>
        public string IpAddress {
            get {
                return this._ipAddress;
            }
            set {
                this._ipAddress = value;
            }
        }

        public long IpAddressNum {
            get {
                return this._ipAddressNum;
            }
            set {
                this._ipAddressNum = value;
            }
        }

        /// <summary>
        /// The unique identifier for quick comparisons.
        /// </summary>
        [XmlIgnore()]
        public long UniqueId {
            get {
                return this._uniqueId;
            }
            set {
                this._uniqueId = value;
            }
        }

        /// <summary>
        /// the number of listeners when this session started.
        /// </summary>
        [XmlIgnore()]
        public int ListenersBegin {
            get {
                return this._listenersBegin;
            }
            set {
                this._listenersBegin = value;
            }
        }

        /// <summary>
        /// The number of listeners when this session ended.
        /// </summary>
        [XmlIgnore()]
        public int? ListenersEnd {
            get {
                return this._listenersEnd;
            }
            set {
                this._listenersEnd = value;
            }
        }

        /// <summary>
        /// Information about the player connected to the client.
        /// </summary>
        [XmlIgnore()]
        public PlayerTag Player {
            get {
                return this._player;
            }
            set {
                this._player = value;
            }
        }

        /// <summary>
        /// The date and time the connection started.
        /// </summary>
        [XmlIgnore()]
        public DateTime? Begin {
            get {
                return this._begin;
            }
            set {
                this._begin = value;
            }
        }

        /// <summary>
        /// The date and time the connection ended.
        /// </summary>
        public DateTime? End {
            get {
                return this._end;
            }
            set {
                this._end = value;
            }
        }

        /// <summary>
        /// The total number of seconds that the connection lasted.
        /// </summary>
        public long Duration {
            get {
                return this._duration;
            }
            set {
                this._duration = value;
            }
        }

        /// <summary>
        /// The bytes transfered to the client.
        /// </summary>
        public long BytesTransfered {
            get {
                return this._bytesTransfered;
            }
            set {
                this._bytesTransfered = value;
            }
        }

        /// <summary>
        /// The stream that this session is connected to.
        /// </summary>
        [XmlIgnore()]
        public Server Server {
            get {
                return this._server;
            }
            set {
                this._server = value;
            }
        }

        /// <summary>
        /// The collection of events that belong to this session.
        /// </summary>
        [XmlIgnore()]
        public IEnumerable<FormattedServerMessage> Events {
            get {
                return this._events;
            }
            set {
                this._events = value;
            }
        }

        /// <summary>
        /// The difference between the beginning of the connection and the
        /// end of the connection.
        /// </summary>
        public TimeSpan TimeSpent {
            get {
                return this._timeSpent;
            }
            set {
                this._timeSpent = value;
            }
        }

        /// <summary>
        /// The concatination of the player name and player verion.
        /// </summary>
        public string PlayerFullName {
            get {
                if (this.Player == null) { return "Unknown"; }
                return this.Player.ToString();
            }
            set { }
        }

        /// <summary>
        /// The player's name, or unknown.
        /// </summary>
        public string PlayerName {
            get {
                if (this.Player == null) { return "Unknown"; }
                if (this.Player.Player == null) { return PlayerFullName; }
                return this.Player.Player.Name;
            }
            set { }
        }

        /// <summary>
        /// The platform that the player runns on.
        /// </summary>
        public string PlayerPlatform {
            get {
                if (this.Player == null) { return "Unknown"; }
                if (this.Player.Player == null) { return "Unknown"; }
                return this.Player.Player.Platform.ToString();
            }
            set { }
        }

        /// <summary>
        /// The player's consumption type.
        /// </summary>
        public string PlayerType {
            get {
                if (this.Player == null) { return "Unknown"; }
                if (this.Player.Player == null) { return "Unknown"; }
                return this.Player.Player.Type.ToString();
            }
            set { }
        }

        /// <summary>
        /// The city the client resides in.
        /// </summary>
        public string CityName {
            get {
                return this._cityName;
            }
            set {
                this._cityName = value;
            }
        }

        /// <summary>
        /// The region the client resides in.
        /// </summary>
        public string RegionName {
            get {
                return this._regionName;
            }
            set {
                this._regionName = value;
            }
        }

        /// <summary>
        /// The country the client resides in.
        /// </summary>
        public string CountryName {
            get {
                return this._countryName;
            }
            set {
                this._countryName = value;
            }
        }

        /// <summary>
        /// The country's abbreviation.
        /// </summary>
        public string CountryCode {
            get {
                return this._countryCode;
            }
            set {
                this._countryCode = value;
            }
        }

        /// <summary>
        /// The longitude of the user's current location.
        /// </summary>
        public decimal Longitude {
            get {
                return this._longitude;
            }
            set {
                this._longitude = value;
            }
        }

        /// <summary>
        /// The latitude of the client's current location.
        /// </summary>
        public decimal Latitude {
            get {
                return this._latitude;
            }
            set {
                this._latitude = value;
            }
        }

        /// <summary>
        /// A formatted duration of this session as a string.
        /// </summary>
        public String TimeSpentFormatted {
            get {
                return String.Format("{0}{1}:{2}:{3}", new String[] {
                    ((this.TimeSpent.Days > 0) ? string.Concat(this.TimeSpent.Days, "d:") : string.Empty), 
                    this.TimeSpent.Hours.ToString("00"), 
                    this.TimeSpent.Minutes.ToString("00"), 
                    this.TimeSpent.Seconds.ToString("00")});
            }
            set { }
        }

        /// <summary>
        /// The full name of the stream.
        /// </summary>
        public string StreamName {
            get {
                return this.Server.ToString();
            }
            set { }
        }
    }
    #endregion
}
