using System.Collections.Generic;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing {

    /// <summary>
    /// A log parser for a server log file
    /// </summary>
    public interface IParser {
        #region Public properties

        /// <summary>Indicates if log parser supports peak informations</summary>
        bool IsPeakInfoAvailable { get; }

        /// <summary>Indicates if thread Id will be nulled on sessions</summary>
        bool IsServerThreadIdAvailableForSessions { get; }

        /// <summary>Tolerance in seconds between session dates matching</summary>
        int Tolerance { get; set; }

        /// <summary>Define the stream type</summary>
        ProfileType StreamType {
            get;
            set;
        }
        #endregion Public properties

        #region Public methods

        /// <summary>Add a session to a server session list</summary>
        /// <param name="list">The server session list</param>
        /// <param name="session">The session to merge were possible</param>
        void AddSession(ServerSessionCollection list, ServerSession session);

        /// <summary>Determines if a line is a data line and not an information line</summary>
        bool IsDataLine(string line);

        /// <summary>Merge session in a two session list</summary>
        /// <param name="firstSession">List were sessions could be merged</param>
        /// <param name="secondSession">List which could feed first list</param>
        void MergerSession(ServerSession firstSession, ServerSession secondSession);

        /// <summary>Parse a line</summary>
        /// <param name="line">the line to parse</param>
        /// <param name="timeZoneFactor">If server dates are set in a timezone different to parser's one: the time factor to use (using timeSpan)</param>
        /// <returns>A server event</returns>
        IServerEvent ParseLine(string line, int timeZoneFactor);

        /// <summary>Parse a line</summary>
        /// <param name="line">the line to parse</param>
        /// <returns>A server event</returns>
        IServerEvent ParseLine(string line);
        #endregion Public methods
    }

    /// <summary>
    /// A log parser for a mediaplaylist
    /// </summary>
    public interface IPlaylistParser {
        #region Public methods

        /// <summary>Parse a line</summary>
        /// <param name="line">the line to parse</param>
        /// <returns>A media play</returns>
        MediaPlay ParseLine(string line);

        #endregion Public methods
    }
}
