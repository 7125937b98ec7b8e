using System;
using System.Collections.Generic;
using System.ComponentModel;
using BriveZo.Business.Domain;
using BriveZo.Business.Enums;

namespace BriveZo.Business.Parsing.Server {

    /// <summary>
    /// A streaming server class describing a server
    /// </summary>
    public interface IStreamingServer {
        #region Public properties

        /// <summary>Determines if source connection requires a password</summary>
        ServerAuthenticationModes AuthenticationMode {
            get;
        }

        /// <summary>Number of current listeners</summary>
        string CurrentListeners {
            get;
            set;
        }

        /// <summary>Max number of listeners</summary>
        int MaxListeners {
            get;
            set;
        }

        /// <summary>Current content</summary>
        string CurrentContent {
            get;
            set;
        }

        /// <summary>Date of last info received from server</summary>
        DateTime? CurrentContentRealTimeStamp {
            get;
            set;
        }

        /// <summary>State of the server</summary>
        ServerState ServerState {
            get;
        }

        /// <summary>A name given afterward</summary>
        string Name {
            get;
            set;
        }
        #endregion Public properties

        #region Public methods

        /// <summary>Return the status of the server</summary>
        ServerStatus GetServerStatus(Domain.Server server);

        /// <summary>Create the stream URL given a streaming server and a relay url with additionnal informations</summary>
        string GetStreamUrl(Domain.Server server);

        /// <summary>Create the uri of the xml flow given a streaming server and a relay url with additionnal informations</summary>
        /// <param name="server">The server to query for messages</param>
        List<Uri> GetXmlUri(Domain.Server server);
        /// <summary>List of current listeners</summary>
        IList<IListener> ServerListeners {
            get;
        }

        /// <summary>Parse a server xml</summary>
        void ParseXml(IList<string> xmls);

        /// <summary>Return the last log file from the administration interface</summary>
        /// <param name="server">The server to query</param>
        /// <param name="logFilesFolder">The directory used to stock log files</param>
        /// <returns>The full path name to the file</returns>
        string DownloadLogFromAdminPage(Domain.Server server, string logFilesFolder, BackgroundWorker worker);
        IDictionary<string, string> Properties { get; }
        #endregion Public methods
    }

    /// <summary>Type of Real Time stats</summary>
    public enum RealTimeStats {
        Status = 0,
        FullInfo = 1
    }
}
