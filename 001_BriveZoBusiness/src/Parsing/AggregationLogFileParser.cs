/*
 * Parses a streaming-server log file into per-minute audience aggregates held in a FactYear array,
 * nested year, month, day, hour and minute, with each minute keyed by country code, player code
 * and player version. ParseFile picks a parser from the server type when none was supplied, and
 * for W3C logs resumed mid-file it first replays the header lines. It then reads lines from an
 * adjusted start offset up to a byte budget and hands every ServerSession the parser yields to
 * StoreSession. Progress goes to the notifier every 500 lines and after each parse error, and more
 * than 20 consecutive errors end the run. The facts array can be passed back in with the returned
 * lastPosition, so one file can be aggregated in chunks.
 */
using System;
using System.IO;
using log4net;

using BriveZo.Business.Domain;
using BriveZo.Business.Utilities;
using Commons.Text;
using BriveZo.Core.Win;
using BriveZo.Business.Enums;

namespace BriveZo.Business.Parsing
{
	public class AggregationLogFileParser
	{
        /// <summary>
        /// Optional; when null, ShowProgress reports nothing.
        /// </summary>
        private BriveZo.Core.Win.IProgressNotifier notifier;
		/// <summary>
		/// Passed unchanged to every ParseLine call in the main loop, but not to the header replay.
		/// </summary>
		private int timeZoneFactor;
		
        /// <summary>
        /// Start offset after AdjustPosition; it is the zero point of the byte-based progress.
        /// </summary>
        private long startPosition;
        /// <summary>
        /// Byte budget for one ParseFile call; zero or less means read to end of file.
        /// </summary>
        private long maxLength;
        private long length;
        /// <summary>
        /// Bytes this call intends to cover, used as the denominator of byte progress.
        /// </summary>
        private long max;
        /// <summary>
        /// Counts sessions handed to StoreSession; ParseFile never resets it, so it accumulates
        /// across calls on one instance.
        /// </summary>
        private int nbSessions;
        private int maxSessions;
        /// <summary>
        /// Limit in seconds; StoreSession drops longer sessions, and zero or less disables the
        /// check.
        /// </summary>
        private int maxSessionDuration;
        private long _currentPosition;
        /// <summary>
        /// May be null at construction; ParseFile then fills it through DetectParserToBeUsed.
        /// </summary>
        private IParser parser;
        /// <summary>
        /// Sized once at construction; StoreSession indexes it by Year - 2000, so a run in 2024
        /// gets 26 slots covering indexes 0 to 25.
        /// </summary>
        private FactYear[] facts = new FactYear[DateTime.Now.Year - 1998];
		private static readonly ILog log = LogManager.GetLogger(Resources.Constants.LogFileParserLogName);
	
        /// <summary>
        /// Read once at type initialisation, so later changes to the logging level are not seen
        /// here.
        /// </summary>
        private static readonly bool isDebugEnabled = log.IsDebugEnabled; // Thread Safe.

        /// <summary>
        /// Only assigned when ParseFile detects the parser itself.
        /// </summary>
        private LogFormats format;
        private Domain.Server server;
        private LookupService lookupService;
        private PlayerLookup playerLookup;
        public long CurrentPosition
        {
            get { return _currentPosition; }
        }


		/// <summary>
		/// Every facts slot is filled with an empty FactYear so StoreSession can index straight
		/// into it.
		/// </summary>
		public AggregationLogFileParser(IParser parser, int timeZoneFactor, int maxSessionDuration, Domain.Server server, LookupService lookupService, PlayerLookup playerLookup, IProgressNotifier notifier)
		{
            this.parser = parser;
            this.timeZoneFactor = timeZoneFactor;
            this.server = server;
            this.nbSessions = 0;
            this.lookupService = lookupService;
            this.playerLookup = playerLookup;
            this.notifier = notifier;
            this.maxSessionDuration = maxSessionDuration;

            for (int i = 0; i < facts.Length; i++)
            {
                facts[i] = new FactYear();
            }
		}
        public IParser Parser
        {
            get { return parser; }
        }

        #region ParsingError Handling
        /// <summary>
        /// Raised once per ParsingException; the line is skipped and parsing goes on.
        /// </summary>
        public event ParsingErrorHandler ParsingError;
        protected void OnParsingError(ParsingException ex)
        {
            if (ParsingError != null)
                ParsingError(ex);
        }
        #endregion
        #region LineParsed Handling
        /// <summary>
        /// Raised after each non-empty line that parsed without a ParsingException; serverEvent is
        /// null when the line produced no event.
        /// </summary>
        public event LineParsedHandler LineParsed;
        protected void OnLineParsed(string line, IServerEvent serverEvent)
        {
            if (LineParsed != null)
                LineParsed(line, serverEvent);
        }
        #endregion


        /// <summary>
        /// Replaces the parser field according to server.Type and copies the server's overlap
        /// tolerance and profile stream type onto it. For Shoutcast, a W3C header found by
        /// MatchesFormat selects the W3C parser, otherwise ShoutCastParser is used. Only the plain
        /// LogFormats.W3C result makes ParseFile replay header lines on resume. Unknown server
        /// types throw.
        /// </summary>
        public LogFormats DetectParserToBeUsed(SmartStreamReader reader)
        {
            switch (server.Type)
            {
                case ServerTypes.Shoutcast:
                    GenericW3CParser w3cParser = new GenericW3CParser();
                    if (w3cParser.MatchesFormat(reader) != W3CBaseParser.W3CHeaderType.NoHeader)
                    {
                        parser = w3cParser;
                        parser.Tolerance = server.OverlapsTolerance;
                        parser.StreamType = server.MediaProgram.Profile.Type;
                        return LogFormats.W3CShoutCast;
                    }
                    parser = new ShoutCastParser();
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.ShoutCast;

                case ServerTypes.Icecast:
                    // The mount is given to both the format and the parser, and the format is told
                    // whether the profile is on-demand.
                    parser = new GenericW3CParser(new IceCastFormat(server.Mount, server.MediaProgram.Profile.Type == ProfileType.OnDemand), server.Mount);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3CIceCast;

                case ServerTypes.WindowsMedia:
                    parser = new GenericW3CParser(new WindowsMediaServicesExtendedLogFormat(server.Mount), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.NcsaCombined:
                    parser = new GenericW3CParser(new ApacheLogFormat(server.Mount), server.Mount);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.WowzaMediaServer:
                    parser = new GenericW3CParser(new WowzaMediaServerFormat(server.Mount), server.Mount);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
            
                case ServerTypes.vBrickEthernetTvPortalServer:
                    parser = new GenericW3CParser(new vBrickOcastFormat(), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.Red5:
                    parser = new GenericW3CParser(new RedFiveFormat(), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.QuickTimeStreamingServer:
                    parser = new GenericW3CParser(new QuickTimeServerFormat(), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.HelixUniversalServer:
                    parser = new GenericW3CParser(new HelixUniversalServer(), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.FlumotionStreamingServer:
                    parser = new GenericW3CParser(new FlumotionStreamingServerFormat(), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.FlashMediaServer:
                    parser = new GenericW3CParser(new FlashMediaServerFormat(server.Mount), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.DarwingStreamingServer:
                    parser = new GenericW3CParser(new DarwinStreamingServerFormat(), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                case ServerTypes.GenericW3C:
                    parser = new GenericW3CParser(new GenericServerFormat(), null);
                    parser.Tolerance = server.OverlapsTolerance;
                    parser.StreamType = server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;

                default:
                    throw new Exception(string.Format("There was no parser implementation found for the given server type '{0}'.", server.Type));
            }
        }

        /// <summary>
        /// Returns the first line the current parser accepts as data, or null when none is found.
        /// The parser must already be set. ReadWrite sharing lets a log still being written by the
        /// server be opened.
        /// </summary>
        public string GetFirstDataLine(string filename)
        {
            SmartStreamReader reader = null;
            try
            {
                reader = new SmartStreamReader(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                while (reader.Peek() >= 0)
                {
                    string strLine = reader.ReadLine();
                    if (parser.IsDataLine(strLine)) return strLine;
                }
                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }

        /// <summary>
        /// Parses the file.
        /// </summary>
        /// <param name="filename">The filename.</param>
        public FactYear[] ParseFile(string filename, FactYear[] previousFacts, long startPosition, long maxLength, int maxSessions, out long lastPosition)
        {
            DateTime begin = DateTime.Now;
            SmartStreamReader reader = null;
            string strLine = string.Empty;

            DateTime minDate = DateTime.MinValue, maxDate = DateTime.MinValue;
            if (previousFacts != null)
            {
                this.facts = previousFacts;
            }
            string debugPath = filename + Resources.Constants.DebugFolderSuffix;
            string debugFile = filename + Resources.Constants.RejectedLinesFileSuffix;
            bool abort = false;
            try
            {
                this.startPosition = startPosition;
                this.maxLength = maxLength;
                this.maxSessions = maxSessions;
                
                reader = new SmartStreamReader(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                length = reader.Length;

                if (this.parser == null)
                {
                    format = this.DetectParserToBeUsed(reader);
                }

                // Header replay reads at most 15 lines from offset 0; blank lines count toward the
                // 15, and the ParseLine results are discarded.
                if( (startPosition > 0 ) && ( format ==  LogFormats.W3C ))
                {//the FIRST pass does not need the W3C directives
                    //read the W3C directives BEFORE setting the reader's position to startPosition
                    //the parsing relies on these
                    reader.Position = 0;
                    for (int i = 0; i < 15; i++)
                    {
                        try
                        {
                            if (reader.Peek() == -1)
                                break;
                            strLine = reader.ReadLine();
                            if (string.IsNullOrEmpty(strLine))
                            {
                                continue;
                            }
                            parser.ParseLine(strLine);
                        }
                        catch (Exception ex)
                        {
                            if (log.IsErrorEnabled) log.ErrorFormat("An unexpected error occurred while parsing file : {0}. Filename={1}", new object[] { ex.Message, filename });
                            throw;
                        }
                    }
                }
                // The requested start goes through reader.AdjustPosition, and the result becomes
                // both the progress origin and the current position.
                this.startPosition = _currentPosition = reader.AdjustPosition(this.startPosition);
                long stop = length;
                // Example: length 10,000, start 2,000, maxLength 5,000 gives stop 7,000 and max
                // 5,000; with maxLength 0, stop stays at 10,000.
                if ((this.maxLength > 0) && ((stop - _currentPosition) > this.maxLength))
                {
                    stop = _currentPosition + this.maxLength;
                }
                max = stop - _currentPosition; //(in byte);
                long nbLine = 0;
                int parsingExceptionCount = 0;
                // The stop test uses the position before the next read, so a line starting at or
                // before stop is still consumed and the run can end slightly past stop.
                while (reader.Peek() >= 0 && ( ! abort && (maxLength <= 0 || _currentPosition <= stop)))
                {
                    strLine = reader.ReadLine();
                    // Blank lines move the position but are not counted in nbLine and do not reset
                    // the consecutive error count.
                    if (string.IsNullOrEmpty(strLine))
                    {
                        _currentPosition = reader.Position;
                        continue;
                    }
                    if (isDebugEnabled) log.DebugFormat("strLine = [ {0} ]", strLine);
                    try
                    {
                        IServerEvent serverEvent = parser.ParseLine(strLine, timeZoneFactor);
                        if (serverEvent is ServerSession)
                        {
                            StoreSession(serverEvent as ServerSession);
                            ++nbSessions;
                        }

                        //reduce notifications to avoid freezing app
                        if (nbLine % 500 == 0)
                        {
                            abort = ShowProgress(null);
                        }

                        if (isDebugEnabled && serverEvent == null) log.DebugFormat("serverEvent == null for line : strLine = {0}", strLine);
                        OnLineParsed(strLine, serverEvent);
                        // Any successful line resets the count, so it only measures consecutive
                        // failures.
                        parsingExceptionCount = 0;

                    }
                    catch (ParsingException ex)
                    {
                        // hide exception and continue
                        log.Error(string.Format(Resources.Properties.Resources.ErrorWhileParsing, _currentPosition, ex.Message), ex);
                        // The failing line is logged and then counted before the position advances
                        // past it.
                        log.ErrorFormat(Resources.Properties.Resources.ErrorLine, strLine);
                        abort = ShowProgress(null);
                        OnParsingError(ex);
                        parsingExceptionCount++;
                    }
                    catch
                    {
                        throw;
                    }
                    // Reached after success or a ParsingException; any other exception propagates
                    // to the outer handler.
                    _currentPosition = reader.Position;
                    // Appends each processed line without a newline. Because the method is marked
                    // Conditional("DEBUG"), non-DEBUG builds drop this call entirely.
                    if (isDebugEnabled) AddErrToLogForDebug(debugFile, strLine);
                    nbLine++;
                    // The 21st consecutive ParsingException throws, which ends the run through the
                    // outer catch.
                    if (parsingExceptionCount > 20)
                    {
                        throw new Exception(Resources.Properties.Resources.TooManyConsecutiveErrors);
                    }
                }
                if (isDebugEnabled)
                {
                    log.DebugFormat("last reader.Position={0} was not the last attempt to display progres.bar", _currentPosition);
                    log.DebugFormat("last line was [ {0} ]", strLine);
                }
                if (isDebugEnabled) log.DebugFormat("last reader.Position={0}", _currentPosition);
                // Final progress update so the display reflects the last position reached.
                ShowProgress(null);
                lastPosition = this._currentPosition;
            }
            catch (Exception ex)
            {
                // Any failure is logged with the position and the last line read, then rethrown;
                // the finally block still closes the reader.
                log.ErrorFormat(Resources.Properties.Resources.ErrorWhileParsing, _currentPosition, ex.Message);
                log.ErrorFormat(Resources.Properties.Resources.ErrorLine, strLine);
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
            lastPosition = this._currentPosition;

            // Returns the same array instance that was passed as previousFacts, when one was
            // given, so the caller can feed it back with lastPosition for the next chunk.
            return this.facts;
        }
        /// <summary>
        /// Store the ServerSession object in the cube.
        /// </summary>
        /// <param name="session">The ServerSession to store in the cube.</param>
        private void StoreSession(ServerSession session)
        {
            // Sessions missing either timestamp contribute nothing.
            if (session.Begin == null || session.End == null)
                return;
            // Example: with a limit of 3600 seconds, a two-hour session is dropped.
            if (maxSessionDuration > 0 && ((session.End.Value - session.Begin.Value).TotalSeconds > maxSessionDuration))
                return;

            // Stays empty without a lookup service, so such sessions share one country bucket.
            string countryCode = string.Empty;
            if (lookupService != null)
                countryCode = lookupService.getCountry(session.IpAddressNum).getCode();
            PlayerDef p = null;

            if (playerLookup != null)
            {
                p = playerLookup.Lookup(session.Player == null ? null : session.Player.Tag);
            }

            // The start minute only counts a connection. The end minute gets the totals and one
            // class by duration: at least 900 seconds is qualified, 60 to 899 is a contact, and
            // below 60 is a bounce. A 120-second session therefore adds to Contacts.
            facts[session.Begin.Value.Year - 2000]
                .Months[session.Begin.Value.Month - 1]
                .Days[session.Begin.Value.Day - 1]
                .Hours[session.Begin.Value.Hour]
                .Minutes[session.Begin.Value.Minute]
                    .GetOrCreate(countryCode, p != null ? p.Code : null, p != null ? p.Version : null).Connections += 1;

            SessionFact fm = facts[session.End.Value.Year - 2000]
                .Months[session.End.Value.Month - 1]
                .Days[session.End.Value.Day - 1]
                .Hours[session.End.Value.Hour]
                .Minutes[session.End.Value.Minute]
                    .GetOrCreate(countryCode, p != null ? p.Code : null, p != null ? p.Version : null);

            fm.Peak += 1;
            fm.TotalDuration += session.Duration;
            fm.TotalBytes += session.BytesTransfered;
            fm.Deconnections += 1;
            if (session.Duration >= 900)
                fm.QualifiedSessions += 1;
            else if (session.Duration >= 60)
                fm.Contacts += 1;
            else
                fm.Bounces += 1;

            // Walks minute by minute from Begin to End, adding one Peak to each visited minute.
            DateTime current = session.Begin.Value;
            SessionFact fm2 = null;
            int currentPart = AquaQualificationPart(session.Begin.Value.Minute);
            // Stays false until a quarter-hour boundary is crossed. At each boundary it becomes
            // true only if more than 5 minutes remain before End.
            bool aquaQualifiedSession=false;

            // Example: Begin 10:10:00, End 10:40:00. At 10:15 there are 25 minutes left and at
            // 10:30 there are 10 left, so 10:15 to 10:40 gain Aqh and 10:10 to 10:14 do not.
            for (; current <= session.End.Value; current = current.AddMinutes(1))
            {
                int part = AquaQualificationPart(current.Minute);
                if (part != currentPart)
                {
                    currentPart = part;
                    if ((session.End.Value - current).TotalMinutes > 5)
                        aquaQualifiedSession = true;
                    else
                        aquaQualifiedSession = false;
                }
                fm2 = facts[current.Year - 2000]
                        .Months[current.Month - 1]
                        .Days[current.Day - 1]
                        .Hours[current.Hour]
                        .Minutes[current.Minute]
                        .GetOrCreate(countryCode, p != null ? p.Code : null, p != null ? p.Version : null);
                fm2.Peak += 1;
                if (aquaQualifiedSession)
                    fm2.Aqh += 1;
            }
        }

        /// <summary>
        /// Returns the quarter of the hour the given minute belongs to.
        /// </summary>
        /// <param name="peek"></param>
        /// <returns></returns>
        private int AquaQualificationPart(int peek)
        {
            // Returns 0, 1, 2 or 4 for the four quarters of an hour. StoreSession only compares
            // these values for change, so any distinct values work.
            if (peek < 15)
                return 0;
            if (peek < 30)
                return 1;
            if (peek < 45)
                return 2;
            return 4;
        }

        #region Message Notifications
        
		/// <summary>
		/// Byte progress is measured from startPosition over max, and session progress is
		/// nbSessions over maxSessions; the larger is shown, capped at 100. Example: start 2,000,
		/// position 4,500 and max 5,000 give 50%, while 300 of 400 sessions give 75%, so 75 is
		/// displayed. The message instead shows bytes remaining and the whole-file percentage.
		/// Every path returns false, and ParseFile stores that as its abort flag.
		/// </summary>
		private bool ShowProgress(object ex)
		{
            if (notifier != null)
			{
                long proceeded = length - _currentPosition;
                int aquaProgress = max > 0 ? Convert.ToInt32(((decimal)_currentPosition - (decimal)startPosition) / (decimal)max * 100) : 0;
                int sessionsProgress = 0;
                if (maxSessions > 0)
                    sessionsProgress = Convert.ToInt32((decimal)this.nbSessions / (decimal)maxSessions * 100);
                int effectiveProgress = sessionsProgress > aquaProgress ? sessionsProgress : aquaProgress;
                if (effectiveProgress > 100)
                    effectiveProgress = 100;
                string msg = string.Empty;
                long percentage = length > 0 ? Convert.ToInt32((decimal)_currentPosition / (decimal)length * 100) : 0;
                msg = string.Format("{0} proceeded ({1} %) at position {2}, total length={3} ... Please wait.",
                    new object[] { 
                        Domain.Utilities.FormatBytes(proceeded), 
                        percentage,
                        _currentPosition,
                        length});
				new ParsingState(ex, msg);
                notifier.DisplayMessage( msg );
				notifier.DisplayProgress( effectiveProgress );
			}
		    return false;
		}
		#endregion

		/// <summary>
		/// Compiled calls exist only in builds defining DEBUG.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		private void AddErrToLogForDebug(string debugFile, string value)
		{
			File.AppendAllText(debugFile, value);
		}
	}
}
