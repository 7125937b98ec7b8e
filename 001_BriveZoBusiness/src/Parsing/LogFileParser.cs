/*
 * Turns a streaming-server log file into server events and sessions, one line at a time, through
 * an IParser chosen from the server's type when none was supplied. DetectParserToBeUsed builds and
 * configures that parser, and the ParseFile overloads and GetFirstDataLine drive it over a
 * SmartStreamReader. Each parsed line and each ParsingException is passed on through the
 * LineParsed and ParsingError events. The windowed ParseFile reads from a start offset up to a
 * byte or session limit and hands back the end position, so a later call can resume there. When a
 * BackgroundWorker is given, progress and cancellation go through ReportParsingProgress, which
 * reads the position fields the parse loops keep updated.
 */
using System;
using log4net;
using BriveZo.Business.Domain;
using BriveZo.Business.Enums;
using System.IO;
using BriveZo.Business.Utilities;
using Commons.Text;
using System.Windows.Forms;
using BriveZo.Resources.Properties;
#region Using
using System.ComponentModel;
#endregion

namespace BriveZo.Business.Parsing
{
    using Resources = BriveZo.Resources.Properties.Resources;

    /// <summary>
    /// Keeps its parser across calls: once supplied or detected, _parser is reused by every later
    /// parse on the same instance, because detection only runs while it is null.
    /// </summary>
    public class LogFileParser
    {
        private static readonly ILog _log = LogManager.GetLogger("BriveZo.Services.Control.Parsers.LogFileParser");
        /// <summary>
        /// Read once when the type is initialised, so debug logging switched on later is not seen
        /// by this class.
        /// </summary>
        private static readonly bool isDebugEnabled = _log.IsDebugEnabled;
        /// <summary>
        /// Null until supplied to a constructor or set by DetectParserToBeUsed; every parse entry
        /// point runs detection only while it is still null.
        /// </summary>
        private IParser _parser = null;
        /// <summary>
        /// Set only by the worker overloads; without it no progress is reported and parsing cannot
        /// be cancelled.
        /// </summary>
        private BackgroundWorker _bw = null;
        /// <summary>
        /// The running job's arguments, which receive Cancel = true when the worker asks to stop.
        /// </summary>
        private DoWorkEventArgs _e = null;
        /// <summary>
        /// Passed to the parser with every line in the windowed ParseFile; the simple ParseFile and
        /// the header replay do not use it.
        /// </summary>
        private int _timeZoneFactor;
        /// <summary>
        /// Byte limit of the current windowed parse; zero or less means no limit.
        /// </summary>
        private long _maxLength;
        /// <summary>
        /// Offset where the current window began, after AdjustPosition; byte progress is measured
        /// from here.
        /// </summary>
        private long _startPosition;
        /// <summary>
        /// Length of the file when it was opened, used for the whole-file percentage in the
        /// progress text.
        /// </summary>
        private long _fileLength;
        /// <summary>
        /// Session limit of the current windowed parse; zero or less disables both the limit and
        /// the session-based progress.
        /// </summary>
        private int _maxSessions;
        /// <summary>
        /// Incremented for each session line and reset only by the constructors, so it accumulates
        /// across windowed parses on one instance.
        /// </summary>
        private int _currenSessionCount;
        /// <summary>
        /// Number of bytes the current parse is expected to cover; it is the divisor for byte-based
        /// progress.
        /// </summary>
        private long _parsedBytes;
        /// <summary>
        /// Assigned only when detection runs on this instance.
        /// </summary>
        private LogFormats _logFormat;
        private Domain.Server _server;
        /// <summary>
        /// Byte offset of the next unread line, updated after every line; exposed as
        /// CurrentPosition and used as the resume point.
        /// </summary>
        private long _currentPosition;

        /// <summary>
        /// Without a parser or worker, the format is detected on the first parse and no progress is
        /// reported.
        /// </summary>
        public LogFileParser(int timeZoneFactor, Domain.Server server)
        {
            _parser = null;
            _timeZoneFactor = timeZoneFactor;
            _server = server;
            _currenSessionCount = 0;
        }

        public LogFileParser(IParser parser, int timeZoneFactor, Domain.Server server)
        {
            _parser = parser;
            _timeZoneFactor = timeZoneFactor;
            _server = server;
            _currenSessionCount = 0;
        }

        /// <summary>
        /// The worker overloads also take the DoWorkEventArgs of the running job, so that
        /// cancellation can be flagged on it.
        /// </summary>
        public LogFileParser(int timeZoneFactor, BackgroundWorker backgroundWorker, DoWorkEventArgs e, Domain.Server server)
        {
            _parser = null;
            _bw = backgroundWorker;
            _e = e;
            _timeZoneFactor = timeZoneFactor;
            _server = server;
            _currenSessionCount = 0;
        }

        public LogFileParser(IParser parser, int timeZoneFactor, BackgroundWorker backgroundWorker, DoWorkEventArgs e, Domain.Server server)
        {
            _parser = parser;
            _bw = backgroundWorker;
            _e = e;
            _timeZoneFactor = timeZoneFactor;
            _server = server;
            _currenSessionCount = 0;
        }

        public long CurrentPosition
        {
            get { return _currentPosition; }
        }

        public IParser Parser
        {
            get
            {
                return _parser;
            }
        }

        public event ParsingErrorHandler ParsingError;
        protected void OnParsingError(ParsingException ex)
        {
            // Copies the delegate to a local before the null check, so a handler removed between
            // the check and the call cannot cause a NullReferenceException.
            ParsingErrorHandler parsingError = ParsingError;

            if (parsingError != null)
            {
                parsingError(ex);
            }
        }

        public event LineParsedHandler LineParsed;
        protected void OnLineParsed(string line, IServerEvent serverEvent)
        {
            // Same local-copy pattern; serverEvent may be null when the parser did not recognise
            // the line.
            LineParsedHandler lineParsed = LineParsed;

            if (lineParsed != null)
            {
                lineParsed(line, serverEvent);
            }
        }

        /// <summary>
        /// Opens the file only for detection and closes it in finally, whether detection succeeds
        /// or throws.
        /// </summary>
        public LogFormats DetectParserToBeUsed(string file)
        {
            SmartStreamReader fileReader = null;

            try
            {
                fileReader = new SmartStreamReader(file);
                return DetectParserToBeUsed(fileReader);
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fileReader != null)
                {
                    fileReader.Close();
                    fileReader.Dispose();
                }
            }
        }

        /// <summary>
        /// Replaces _parser according to _server.Type and returns the matching log format; every
        /// branch copies the server's overlap tolerance and profile stream type onto the new
        /// parser.
        /// </summary>
        public LogFormats DetectParserToBeUsed(SmartStreamReader reader)
        {
            switch (_server.Type)
            {
                case ServerTypes.Shoutcast:
                    GenericW3CParser shoutCastW3CParser = new GenericW3CParser();
                    // Shoutcast logs come in two layouts: if the reader shows a W3C header of any
                    // kind, the generic W3C parser is kept; otherwise the plain ShoutCast parser
                    // is used.
                    if (shoutCastW3CParser.MatchesFormat(reader) != W3CBaseParser.W3CHeaderType.NoHeader)
                    {
                        _parser = shoutCastW3CParser;
                        _parser.Tolerance = _server.OverlapsTolerance;
                        _parser.StreamType = _server.MediaProgram.Profile.Type;
                        // Returns W3CShoutCast rather than W3C, so the header replay in the
                        // windowed ParseFile is not run for this format.
                        return LogFormats.W3CShoutCast;
                    }
                    _parser = new ShoutCastParser();
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.ShoutCast;
                case ServerTypes.Icecast:
                    // The Icecast format receives the mount and whether the profile is on-demand,
                    // and the mount is also passed to the W3C parser; W3CIceCast is returned, so
                    // no header replay happens either.
                    _parser = new GenericW3CParser(new IceCastFormat(_server.Mount, _server.MediaProgram.Profile.Type == ProfileType.OnDemand), _server.Mount);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3CIceCast;
                case ServerTypes.WindowsMedia:
                    _parser = new GenericW3CParser(new WindowsMediaServicesExtendedLogFormat(_server.Mount), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.NcsaCombined:
                    _parser = new GenericW3CParser(new ApacheLogFormat(_server.Mount), _server.Mount);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.WowzaMediaServer:
                    _parser = new GenericW3CParser(new WowzaMediaServerFormat(_server.Mount), _server.Mount);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.vBrickEthernetTvPortalServer:
                    _parser = new GenericW3CParser(new vBrickOcastFormat(), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.Red5:
                    _parser = new GenericW3CParser(new RedFiveFormat(), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.QuickTimeStreamingServer:
                    _parser = new GenericW3CParser(new QuickTimeServerFormat(), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.HelixUniversalServer:
                    _parser = new GenericW3CParser(new HelixUniversalServer(), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.FlumotionStreamingServer:
                    _parser = new GenericW3CParser(new FlumotionStreamingServerFormat(), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.FlashMediaServer:
                    _parser = new GenericW3CParser(new FlashMediaServerFormat(_server.Mount), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.DarwingStreamingServer:
                    _parser = new GenericW3CParser(new DarwinStreamingServerFormat(), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                case ServerTypes.GenericW3C:
                    _parser = new GenericW3CParser(new GenericServerFormat(), null);
                    _parser.Tolerance = _server.OverlapsTolerance;
                    _parser.StreamType = _server.MediaProgram.Profile.Type;
                    return LogFormats.W3C;
                default:
                    // Any server type without a branch here fails instead of falling back to a
                    // default parser.
                    throw new Exception(string.Format("The selected server type {0} cannot be handled. a respective parser could not be found!", _server.Type));
            }
        }

        /// <summary>
        /// Parses the whole file from the start, with no window, limits or time-zone factor, and
        /// collects nothing; callers get results only through the events.
        /// </summary>
        public void ParseFile(string filename)
        {
            bool isCanceled = false;
            string line = string.Empty;
            _startPosition = 0;
            long lineNumber = 0;

            // FileShare.ReadWrite lets the log be opened while another process still has it open
            // for writing.
            using (SmartStreamReader fileReader = new SmartStreamReader(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (_parser == null)
                {
                    _logFormat = DetectParserToBeUsed(fileReader);
                }

                // The whole file is the progress range here and _startPosition is zero, so byte
                // progress is position over length.
                _parsedBytes = fileReader.Length;
                _fileLength = _parsedBytes;

                while (fileReader.Peek() >= 0 && !isCanceled)
                {
                    line = fileReader.ReadLine();
                    try
                    {
                        IServerEvent serverEvent = _parser.ParseLine(line);

                        // An unrecognised line is reported as a ParsingError, but it is still
                        // counted for progress and still raised through LineParsed with a null
                        // event.
                        if (serverEvent == null)
                        {
                            OnParsingError(new ParsingException("The log line could not be recognized or decoded! See fail file.", line));
                        }

                        // This overload reports progress after every line, with the event as
                        // state.
                        isCanceled = ReportParsingProgress(serverEvent);

                        OnLineParsed(line, serverEvent);
                    }
                    catch (ParsingException ex)
                    {
                        // A ParsingException only skips its line; any other exception ends the
                        // parse.
                        isCanceled = ReportParsingProgress(ex);
                        OnParsingError(ex);
                    }
                    catch
                    {
                        throw;
                    }

                    _currentPosition = fileReader.Position;
                    lineNumber++;
                }
            }
        }

        /// <summary>
        /// Returns the first line the parser classes as data, detecting the format first if needed,
        /// or null when the file has no such line.
        /// </summary>
        public string GetFirstDataLine(string filename)
        {
            SmartStreamReader fileReader = null;

            try
            {
                fileReader = new SmartStreamReader(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                if (_parser == null)
                {
                    _logFormat = DetectParserToBeUsed(fileReader);
                }

                while (fileReader.Peek() >= 0)
                {
                    string line = fileReader.ReadLine();

                    if (_parser.IsDataLine(line))
                    {
                        return line;
                    }
                }

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                if (fileReader != null)
                {
                    fileReader.Close();
                    fileReader.Dispose();
                }
            }
        }

        /// <summary>
        /// Parses one window of the file starting at startPosition and returns the events and
        /// sessions found, with lastPosition set to where the next window should start. The window
        /// ends at end of file, on cancellation, when the position passes startPosition plus
        /// maxLength, or once maxSessions sessions are collected; limits of zero or less are
        /// ignored.
        /// </summary>
        public ServerEventListPair ParseFile(string filename, long startPosition, long maxLength, int maxSessions, out long lastPosition)
        {
            DateTime timeAtOperationStart = DateTime.Now;
            SmartStreamReader fileReader = null;
            string line = string.Empty;
            ServerEventListPair listPair = new ServerEventListPair();
            bool shouldCancel = false;

            try
            {
                _startPosition = startPosition;
                _maxLength = maxLength;
                _maxSessions = maxSessions;

                fileReader = new SmartStreamReader(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                _fileLength = fileReader.Length;

                if (_parser == null)
                {
                    _logFormat = DetectParserToBeUsed(fileReader);
                }

                // When resuming a W3C log mid-file, up to the first 15 lines are fed to the parser
                // and their results discarded, so it has seen the header lines before parsing data
                // from the middle; a failure here is logged and rethrown.
                if (startPosition > 0 && _logFormat == LogFormats.W3C)
                {
                    fileReader.Position = 0;

                    for (int i = 0; i < 15; i++)
                    {
                        try
                        {
                            if (fileReader.Peek() == -1)
                            {
                                break;
                            }

                            line = fileReader.ReadLine();

                            if (string.IsNullOrEmpty(line))
                            {
                                continue;
                            }

                            _parser.ParseLine(line);
                        }
                        catch (Exception ex)
                        {
                            _log.ErrorFormat("An error had occured trying to read the header information from file: {0} in {1}", ex.Message, filename);
                            throw;
                        }
                    }
                }


                // The adjusted offset becomes both the window start for progress and the first
                // position read.
                _startPosition = _currentPosition = fileReader.AdjustPosition(_startPosition);

                long endPosition = _fileLength;

                // Example: a file of 10,000 bytes, position 2,000 and maxLength 3,000 leave 8,000
                // bytes, more than 3,000, so endPosition becomes 5,000 and _parsedBytes 3,000;
                // with maxLength 0 the end stays at 10,000.
                if (_maxLength > 0 && endPosition - _currentPosition > _maxLength)
                {
                    endPosition = _currentPosition + _maxLength;
                }

                _parsedBytes = endPosition - _currentPosition;

                long lineNumber = 0;
                int errorCount = 0;

                // The position is checked before each read, so a line starting at or before
                // endPosition is read whole and the window can end a little past it; the byte
                // check uses the maxLength argument, so zero or less turns it off.
                while (fileReader.Peek() >= 0 && !shouldCancel && (maxLength <= 0 || _currentPosition <= endPosition) && (maxSessions <= 0 || listPair.TotalCount < maxSessions))
                {
                    line = fileReader.ReadLine();

                    // Blank lines only advance the position; they do not count towards lineNumber
                    // or reset errorCount.
                    if (string.IsNullOrEmpty(line))
                    {
                        _currentPosition = fileReader.Position;
                        continue;
                    }

                    if (isDebugEnabled)
                    {
                        _log.DebugFormat("Parsing line: {0}", line);
                    }

                    try
                    {
                        IServerEvent serverEvent = _parser.ParseLine(line, _timeZoneFactor);

                        // Sessions are handed to the parser to add to the list, and events other
                        // than comment information go straight into the event list; anything else,
                        // including null, is only passed on through LineParsed.
                        if (serverEvent is ServerSession)
                        {
                            _parser.AddSession(listPair.Sessions, serverEvent as ServerSession);
                            _currenSessionCount++;
                        }
                        else if (serverEvent is ServerEvent)
                        {
                            if ((serverEvent as ServerEvent).Type != ServerEventTypes.CommentInformation) // Ignore comments
                            {
                                listPair.Events.Add(serverEvent as ServerEvent);
                            }
                        }

                        // lineNumber starts at zero, so progress is also reported on the first
                        // parsed line.
                        if (lineNumber % 500 == 0)
                        {
                            // only run every 500 lines
                            shouldCancel = ReportParsingProgress(null);
                        }

                        if (isDebugEnabled && serverEvent == null)
                        {
                            _log.DebugFormat("Could not properly tokenize line: {0}", line);
                        }

                        OnLineParsed(line, serverEvent);
                        // Any line parsed without a ParsingException resets the count of
                        // consecutive errors.
                        errorCount = 0;
                    }
                    catch (ParsingException ex)
                    {
                        // A failing line is logged, kept in the event list as an Unknown event
                        // carrying the raw text, and reported through progress and ParsingError
                        // before parsing continues.
                        _log.Error(string.Format(Resources.ErrorWhileParsing, _currentPosition, ex.Message), ex);
                        _log.ErrorFormat(Resources.ErrorLine, line);
                        listPair.Events.Add(new ServerEvent(ServerEventTypes.Unknown, line));
                        shouldCancel = ReportParsingProgress(null);
                        OnParsingError(ex);
                        errorCount++;
                    }
                    catch
                    {
                        throw;
                    }

                    _currentPosition = fileReader.Position;
                    lineNumber++;

                    // Trips on the 21st ParsingException in a row, after the position has already
                    // moved past that line.
                    if (errorCount > 20)
                    {
                        throw new Exception("More thex 20 errors parsing ocurred in a row. Operation aborted");
                    }
                }

                if (isDebugEnabled)
                {
                    _log.DebugFormat("Parsing cancelled at position: {0}", _currentPosition);
                    _log.DebugFormat("Last line read was: {0}", line);
                }

                if (isDebugEnabled)
                {
                    _log.DebugFormat("Position when end of file was: {0}", _currentPosition);
                }

                // A last report, so the worker sees the final position even when fewer than 500
                // lines were read since the previous one.
                ReportParsingProgress(null);

                // lastPosition is the offset of the first unread line, which a following call can
                // pass back as startPosition.
                lastPosition = _currentPosition;
            }
            catch (Exception ex)
            {
                // Logs where parsing stopped and the line being handled, then rethrows; finally
                // still closes the reader.
                _log.ErrorFormat(Resources.ErrorWhileParsing, _currentPosition, ex.Message);
                _log.ErrorFormat(Resources.ErrorLine, line);
                throw;
            }
            finally
            {
                if (fileReader != null)
                {
                    fileReader.Close();
                    fileReader.Dispose();
                }
            }


            lastPosition = _currentPosition;
            DateTime timeAtOperationEnd = DateTime.Now;
            // The summary divides file length and result count by the elapsed seconds to give
            // throughput rates.
            TimeSpan testSpan = timeAtOperationEnd.Subtract(timeAtOperationStart);
            _log.InfoFormat(Resources.MessageLogFileParsingResult,
                  testSpan.Minutes,
                  testSpan.Seconds,
                  testSpan.Milliseconds,
                  _fileLength,
                  listPair.TotalCount,
                  _fileLength / testSpan.TotalSeconds,
                  listPair.TotalCount / testSpan.TotalSeconds,
                  filename,
                  _server.Name);

            return listPair;
        }

        /// <summary>
        /// Returns true when the worker asks to stop, after setting _e.Cancel; without a worker it
        /// reports nothing and returns false. Progress is the larger of the byte share of the
        /// window and the session share of maxSessions, capped at 100. Example: a window starting
        /// at 2,000 with _parsedBytes 3,000 and position 3,500 gives 50, and 40 of 100 sessions
        /// gives 40, so 50 is reported.
        /// </summary>
        private bool ReportParsingProgress(object serverEvent)
        {
            if (_bw != null)
            {
                // Bytes left after the current position, shown as a formatted size in the display
                // text.
                long parsed = _fileLength - _currentPosition;
                int tmp = _parsedBytes > 0 ? Convert.ToInt32((decimal)(_currentPosition - _startPosition) / (decimal)_parsedBytes * 100) : 0;
                int tmp2 = _maxSessions > 0 ? Convert.ToInt32((decimal)_currenSessionCount / _maxSessions * 100) : 0;
                int progress = tmp2 > tmp ? tmp2 : tmp;
                
                if (progress > 100)
                {
                    progress = 100;
                }

                string output = string.Empty;
                // The display text also carries the whole-file percentage and the raw position and
                // length, independent of the window.
                long total = _fileLength > 0 ? Convert.ToInt32((decimal)_currentPosition / _fileLength * 100) : 0;
                output = string.Format("{0} / {1}% ({2} / {3})", Domain.Utilities.FormatBytes(parsed), total, _currentPosition, _fileLength);

                ParsingState state = new ParsingState(serverEvent, output);

                _bw.ReportProgress(progress, state);

                if (_bw.CancellationPending)
                {
                    _e.Cancel = true;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Calls are only kept in builds that define DEBUG; the method appends text to the given
        /// file.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void Debug(string file, string text)
        {
            System.IO.File.AppendAllText(file, text);
        }
    }
}
