using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing.Server {

    /// <summary>Describe a listener</summary>
    public interface IListener {
        #region Public properties

        /// <summary>A string describing the connection time of the listener (should NOT be parsed to obtain precise infos)</summary>
        string ConnectTime {
            get;
            set;
        }

        /// <summary>Ip Address of the listener</summary>
        string IpAddress {
            get;
            set;
        }

        /// <summary>UserAgent advertised by the player</summary>
        string UserAgent {
            get;
            set;
        }

        /// <summary>Location of the listener</summary>
        UserLocation Location {
            get;
            set;
        }

        /// <summary>Player of the listener</summary>
        PlayerDef Player {
            get;
            set;
        }
        #endregion Public properties
    }
}
