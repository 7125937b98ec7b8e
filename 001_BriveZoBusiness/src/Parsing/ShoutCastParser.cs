using System;
using System.Globalization;
using System.Text.RegularExpressions;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing
{
    /// <summary>
    /// Parser of a Shoutcast server's own log: a listener's "starting stream" line opens its session, the
    /// "connection closed" line of the same UID ends it; the two are merged by <see cref="AddSession"/>.
    /// </summary>
    public class ShoutCastParser : IParser
    {
        private static readonly Regex LineExpression = new Regex(@"^<(?<date>\d\d/\d\d/\d\d@\d\d:\d\d:\d\d)>\s*(?<message>.*)$");
        private static readonly Regex StartExpression = new Regex(@"^\[dest: (?<ip>[^\]]+)\] starting stream \(UID: (?<uid>\d+)\)\[L: (?<listeners>\d+)\]\{A: (?<agent>[^}]*)\}");
        private static readonly Regex CloseExpression = new Regex(@"^\[dest: (?<ip>[^\]]+)\] connection closed \((?<seconds>\d+) seconds\) \(UID: (?<uid>\d+)\)\[L: (?<listeners>\d+)\]\{Bytes: (?<bytes>\d+)\}");

        #region IParser

        public bool IsPeakInfoAvailable
        {
            get { return true; }
        }

        public bool IsServerThreadIdAvailableForSessions
        {
            get { return true; }
        }

        public int Tolerance { get; set; }

        public ProfileType StreamType { get; set; }

        public void AddSession(ServerSessionCollection list, ServerSession session)
        {
            list.Add(session);
        }

        public bool IsDataLine(string line)
        {
            return line != null && LineExpression.IsMatch(line);
        }

        public void MergerSession(ServerSession firstSession, ServerSession secondSession)
        {
            firstSession.Merge(secondSession);
        }

        public IServerEvent ParseLine(string line)
        {
            return ParseLine(line, 0);
        }

        public IServerEvent ParseLine(string line, int timeZoneFactor)
        {
            Match lineMatch = LineExpression.Match(line);
            if (!lineMatch.Success)
                throw new ParsingException("Not a line of a Shoutcast log.", line, null);

            DateTime at = DateTime.ParseExact(lineMatch.Groups["date"].Value, "MM/dd/yy@HH:mm:ss", CultureInfo.InvariantCulture).AddMinutes(timeZoneFactor);
            string message = lineMatch.Groups["message"].Value;

            Match start = StartExpression.Match(message);
            if (start.Success)
            {
                ServerSession session = NewSession(start);
                session.Begin = at;
                session.ListenersBegin = int.Parse(start.Groups["listeners"].Value);

                PlayerTag player = new PlayerTag();
                player.Tag = start.Groups["agent"].Value;
                session.Player = player;
                return session;
            }

            Match close = CloseExpression.Match(message);
            if (close.Success)
            {
                ServerSession session = NewSession(close);
                session.Duration = long.Parse(close.Groups["seconds"].Value);
                session.End = at;
                session.Begin = at.AddSeconds(-session.Duration);
                session.ListenersEnd = int.Parse(close.Groups["listeners"].Value);
                session.BytesTransfered = long.Parse(close.Groups["bytes"].Value);
                return session;
            }

            ServerEvent serverEvent = new ServerEvent(ServerEventTypes.General, message);
            serverEvent.Begin = at;
            return serverEvent;
        }

        #endregion

        private static ServerSession NewSession(Match match)
        {
            ServerSession session = new ServerSession();
            session.IpAddressNum = Domain.Utilities.GetNumericIP(match.Groups["ip"].Value);
            session.UniqueId = long.Parse(match.Groups["uid"].Value);
            return session;
        }
    }
}
