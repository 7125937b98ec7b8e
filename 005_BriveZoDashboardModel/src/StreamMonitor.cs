namespace BriveZo.Dashboard.Model {
    using System;


    #region Stream Monitor
    /// <summary>
    /// Stream statistics monitoring class.
    /// </summary>
    public class StreamMonitor {
        private int _currentUsers;
        private decimal _currentBandwidth;
        private DateTime _timeStamp;
        private int _maxUsers;
        private string _machine;
        private ServerState _state;
        private Server _stream;
        private string _currentContent;

        /// <summary>
        /// The number of listeners for a given stream in near real time.
        /// </summary>
        public int CurrentUsers {
            get {
                return this._currentUsers;
            }
            set {
                this._currentUsers = value;
            }
        }

        /// <summary>
        /// The stream's bandwidth in bits per second.
        /// </summary>
        public decimal CurrentBandwidth {
            get {
                return this._currentBandwidth;
            }
            set {
                this._currentBandwidth = value;
            }
        }

        /// <summary>
        /// The date stamp that this information was recorded.
        /// </summary>
        public DateTime TimeStamp {
            get {
                return this._timeStamp;
            }
            set {
                this._timeStamp = value;
            }
        }

        /// <summary>
        /// The maximum number of users for this stream per it's
        /// configuration.
        /// </summary>
        public int MaxUsers {
            get {
                return this._maxUsers;
            }
            set {
                this._maxUsers = value;
            }
        }

        /// <summary>
        /// The name of the machine that this server is running on.
        /// </summary>
        public string Machine {
            get {
                return this._machine;
            }
            set {
                this._machine = value;
            }
        }

        /// <summary>
        /// The current status of the server.
        /// </summary>
        public ServerState State {
            get {
                return this._state;
            }
            set {
                this._state = value;
            }
        }

        /// <summary>
        /// The complete stream information that this monitor record 
        /// was collected against.
        /// </summary>
        public Server Stream {
            get {
                return this._stream;
            }
            set {
                this._stream = value;
            }
        }

        /// <summary>
        /// A contenation of the artist - song as sent in the metadata.
        /// </summary>
        public string CurrentContent {
            get {
                return this._currentContent;
            }
            set {
                this._currentContent = value;
            }
        }
    }
    #endregion
}
