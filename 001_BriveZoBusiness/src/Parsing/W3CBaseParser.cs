using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BriveZo.Business.Domain;
using BriveZo.Business.Utilities;
using Commons.Text;

namespace BriveZo.Business.Parsing
{
    /// <summary>
    /// Parser of access logs whose lines are records (<see cref="W3CRecordFormat"/>): each accepted record is a
    /// finished session, ending at its date and time and lasting its duration.
    /// </summary>
    public abstract class W3CBaseParser : IParser
    {
        /// <summary>Whether a log starts with a W3C fields directive</summary>
        public enum W3CHeaderType
        {
            NoHeader = 0,
            Fields = 1
        }

        public const string FieldsDirective = "#Fields:";

        private static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFF", "dd/MMM/yyyy:HH:mm:ss" };

        internal W3CBaseParser(W3CRecordFormat format, string mount)
        {
            this.RecordFormat = format;
            this.Mount = mount;
        }

        internal W3CRecordFormat RecordFormat { get; private set; }

        public string Mount { get; private set; }

        #region IParser

        public bool IsPeakInfoAvailable
        {
            get { return false; }
        }

        public bool IsServerThreadIdAvailableForSessions
        {
            get { return false; }
        }

        public int Tolerance { get; set; }

        public ProfileType StreamType { get; set; }

        public void AddSession(ServerSessionCollection list, ServerSession session)
        {
            list.Add(session);
        }

        public bool IsDataLine(string line)
        {
            return !string.IsNullOrEmpty(line) && !line.StartsWith("#");
        }

        public void MergerSession(ServerSession firstSession, ServerSession secondSession)
        {
            firstSession.Merge(secondSession);
        }

        public IServerEvent ParseLine(string line)
        {
            return ParseLine(line, 0);
        }

        /// <summary>
        /// A directive line gives a comment event (a fields directive names the fields of the lines after it);
        /// an accepted record gives its session; a record of another mount point gives nothing.
        /// </summary>
        public IServerEvent ParseLine(string line, int timeZoneFactor)
        {
            if (line.StartsWith("#"))
            {
                if (line.StartsWith(FieldsDirective))
                    this.RecordFormat.SetHeaders(new List<string>(line.Substring(FieldsDirective.Length).Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)));

                return new ServerEvent(ServerEventTypes.CommentInformation, line);
            }

            ParsedRecord record = new ParsedRecord(this.RecordFormat.Headers, W3CRecordFormat.SplitFields(line, this.RecordFormat.GetSeparator()));
            if (!this.RecordFormat.Accepts(record))
                return null;

            try
            {
                return ToSession(record, line, timeZoneFactor);
            }
            catch (Exception ex)
            {
                // a line without the fields of a record (no date, an address or number that doesn't read)
                throw new ParsingException("Not a record of the log's fields.", line, ex);
            }
        }

        #endregion

        /// <summary>Reads the first lines for a fields directive, then goes back to where the reader was</summary>
        public W3CHeaderType MatchesFormat(SmartStreamReader reader)
        {
            long position = reader.Position;
            W3CHeaderType result = W3CHeaderType.NoHeader;

            reader.Position = 0;
            for (int i = 0; i < 15 && reader.Peek() >= 0; i++)
            {
                string line = reader.ReadLine();
                if (line != null && line.StartsWith(FieldsDirective))
                {
                    ParseLine(line);
                    result = W3CHeaderType.Fields;
                    break;
                }
            }

            reader.Position = position;
            return result;
        }

        private static ServerSession ToSession(ParsedRecord record, string line, int timeZoneFactor)
        {
            // W3C logs give "date" and "time"; access logs a "datetime" followed by its UTC offset
            string dateTime = record["date"] != null ? record["date"] + " " + record["time"] : record["datetime"].Split(' ')[0];
            DateTime end = DateTime.ParseExact(dateTime, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None).AddMinutes(timeZoneFactor);
            long duration = (long)ReadNumber(record, "x-duration", "time-taken");

            ServerSession session = new ServerSession();
            session.IpAddressNum = Domain.Utilities.GetNumericIP(record["c-ip"]);
            session.UniqueId = new MurmurHash2Simple().Hash(Encoding.UTF8.GetBytes(line));
            session.End = end;
            session.Begin = end.AddSeconds(-duration);
            session.Duration = duration;
            session.BytesTransfered = (long)ReadNumber(record, "sc-bytes", "bytes");

            PlayerTag player = new PlayerTag();
            player.Tag = record["cs(User-Agent)"] ?? record["c-user-agent"];
            session.Player = player;

            return session;
        }

        private static double ReadNumber(ParsedRecord record, params string[] headers)
        {
            foreach (string header in headers)
            {
                double value;
                if (double.TryParse(record[header], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                    return value;
            }

            return 0;
        }
    }
}
