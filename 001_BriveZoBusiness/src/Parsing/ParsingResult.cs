/*
 * Plain settable holder for a last log-entry time, a last read position, a byte count, and parsed
 * and persisted session counts, with no logic of its own.
 */
using System;

namespace BriveZo.Business.Parsing
{
    public class ParsingResult
    {
        #region Fields
        /// <summary>
        /// Until set, LastLogEntry is DateTime.MinValue and the counts are zero.
        /// </summary>
        private DateTime _lastLogEntry;
        private long _lastPosition;
        private long _parsedBytes;
        private int _persistedSessions;
        private int _parsedSessions;

        #endregion

        /// <summary>
        /// Parameterless, so every value is filled through the setters.
        /// </summary>
        public ParsingResult()
        {
        }

        public DateTime LastLogEntry
        {
            get { return _lastLogEntry; }
            set { _lastLogEntry = value; }
        }

        public long LastPosition
        {
            get { return _lastPosition; }
            set { _lastPosition = value; }
        }

        public long ParsedBytes
        {
            get { return _parsedBytes; }
            set { _parsedBytes = value; }
        }

        public int PersistedSessions
        {
            get { return _persistedSessions; }
            set { _persistedSessions = value; }
        }

        public int ParsedSessions
        {
            get { return _parsedSessions; }
            set { _parsedSessions = value; }
        }
    }
}
