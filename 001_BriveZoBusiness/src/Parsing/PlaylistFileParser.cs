/*
 * Reads a window of a playlist file line by line through an IPlaylistParser and collects the
 * MediaPlay results in file order. ParseFile sets the window fields, loops until the end, the byte
 * limit or cancellation, and hands back the next start offset. ReportParsingProgress turns those
 * fields into BackgroundWorker progress. Bad lines are logged and raised through ParsingError and
 * parsing continues, while each good line is raised through LineParsed.
 */
using System;
using System.Collections.Generic;

using log4net;
using BriveZo.Business.Domain;

#region Using
using System.ComponentModel;
using BriveZo.Business.Parsing.Playlist;
using BriveZo.Business.Utilities;
using Commons.Text;
using System.IO;
using BriveZo.Resources.Properties;
#endregion


namespace BriveZo.Business.Parsing
{
    using Resources = BriveZo.Resources.Properties.Resources;

    public class PlaylistFileParser
    {
        #region Fields
        private static readonly ILog _log = LogManager.GetLogger("BriveZo.Services.Control.Parsers.LogFileParser");
        /// <summary>
        /// Set only by the constructor; there is no format detection here.
        /// </summary>
        private IPlaylistParser _parser;
        private long _currentPosition;

        private long _fileLength;
        private long _startPosition;
        private long _parsedBytes;
        private long _maxLength;
        /// <summary>
        /// Optional; when null, progress is not reported and parsing cannot be cancelled.
        /// </summary>
        private BackgroundWorker _bw;
        /// <summary>
        /// Used only for its name in the timing summary.
        /// </summary>
        private MediaProgram _currentChannel;
        #endregion

        public PlaylistFileParser(IPlaylistParser parser, BackgroundWorker worker)
        {
            Parser = parser;
            _bw = worker;
        }

        public IPlaylistParser Parser
        {
            get { return _parser; }
            private set { _parser = value; }
        }

        public long CurrentPosition
        {
            get { return _currentPosition; }
            set { _currentPosition = value; }
        }

        private long FileLength
        {
            get { return _fileLength; }
            set { _fileLength = value; }
        }

        private long StartPosition
        {
            get { return _startPosition; }
            set { _startPosition = value; }
        }

        private long ParsedBytes
        {
            get { return _parsedBytes; }
            set { _parsedBytes = value; }
        }

        private long MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        private BackgroundWorker BW
        {
            get { return _bw; }
            set { _bw = value; }
        }

        private MediaProgram CurrentChannel
        {
            get { return _currentChannel; }
            set { _currentChannel = value; }
        }

        /// <summary>
        /// startPosition is adjusted by the reader before use, a maxLength of zero or less reads to
        /// the end of the file, and ignoreFirstLine discards one line at the adjusted start, such
        /// as a column header. lastPosition is the offset of the first unread line.
        /// </summary>
        public IList<MediaPlay> ParseFile(string filename, long startPosition, long maxLength, out long lastPosition, MediaProgram channel, bool ignoreFirstLine)
        {
            DateTime operationStart = DateTime.Now;
            SmartStreamReader fileReader = null;
            string line = string.Empty;
            IList<MediaPlay> playList = new List<MediaPlay>();

            StartPosition = startPosition;
            MaxLength = maxLength;
            CurrentChannel = channel;

            bool isCanceled = false;

            try
            {
                fileReader = new SmartStreamReader(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                FileLength = fileReader.Length;

                CurrentPosition = fileReader.AdjustPosition(StartPosition);

                // Example: a file of 10,000 bytes, start 0 and MaxLength 4,000 give endPosition
                // 4,000 and ParsedBytes 4,000; with MaxLength 0 both stay at the file length.
                long endPosition = fileReader.Length;

                if (MaxLength > 0 && endPosition - CurrentPosition > MaxLength)
                {
                    endPosition = CurrentPosition + MaxLength;
                }

                ParsedBytes = endPosition - CurrentPosition;

                long lineNumber = 0;

                // The skipped line is read before the loop without moving CurrentPosition, so
                // progress still counts its bytes.
                if (ignoreFirstLine)
                {
                    fileReader.ReadLine();
                }

                // Unlike the log parser, this window is always bounded, since endPosition is at
                // most the file length; blank lines go to the parser like any other line.
                while (fileReader.Peek() >= 0 && !isCanceled && CurrentPosition <= endPosition)
                {
                    line = fileReader.ReadLine();
                    try
                    {
                        MediaPlay mediaPlay = Parser.ParseLine(line);

                        if (mediaPlay != null)
                        {
                            playList.Add(mediaPlay);
                        }
                        else
                        {
                            // A null result is turned into a ParsingException, so it takes the
                            // same logging and error path as a parser failure and the loop
                            // continues.
                            throw new ParsingException(Resources.ErrorPatternNotFound, line);
                        }

                        // Reports on the first line and then every 500th; failing lines report on
                        // their own.
                        if (lineNumber % 500 == 0)
                        {
                            isCanceled = ReportParsingProgress(null);
                        }

                        OnLineParsed(line, mediaPlay);
                    }
                    catch (ParsingException ex)
                    {
                        _log.ErrorFormat(Resources.ErrorWhileParsing, CurrentPosition, ex.Message);
                        _log.ErrorFormat(Resources.ErrorLine, line);

                        // Reports with the exception as state, so the worker can show the failing
                        // line.
                        isCanceled = ReportParsingProgress(ex);

                        OnParsingError(ex);
                    }
                    catch
                    {
                        throw;
                    }

                    CurrentPosition = fileReader.Position;
                    lineNumber++;
                }

                lastPosition = CurrentPosition;

                // A cancel request seen on this last report returns at once, without the timing
                // summary.
                if (ReportParsingProgress(null))
                {
                    return playList;
                }
            }
            catch (Exception ex)
            {
                _log.ErrorFormat(Resources.ErrorWhileParsing, CurrentPosition, ex.Message);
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


            lastPosition = CurrentPosition;
            DateTime operationEnd = DateTime.Now;
            TimeSpan testSpan = operationEnd.Subtract(operationStart);
            _log.InfoFormat(Resources.MessageLogFileParsingResult,
                  testSpan.Minutes,
                  testSpan.Seconds,
                  testSpan.Milliseconds,
                  FileLength,
                  playList.Count,
                  FileLength / testSpan.TotalSeconds,
                  playList.Count / testSpan.TotalSeconds,
                  filename, CurrentChannel.Name);

            return playList;
        }

        private bool ReportParsingProgress(object serverEvent)
        {
            if (_bw != null)
            {
                long parsed = FileLength - CurrentPosition;
                // Share of the window already read: start 0, position 250 and ParsedBytes 1,000
                // give 25.
                int progress = Convert.ToInt32((decimal)(CurrentPosition - StartPosition) * 100 / (decimal)ParsedBytes);
                string output = string.Empty;

                // MaxLength equals ParsedBytes when the window was cut short by the limit or
                // matches it exactly; only then is the whole-file percentage added to the display
                // text.
                if (MaxLength == ParsedBytes)
                {
                    long total = Convert.ToInt32(CurrentPosition * 100 / (decimal)FileLength);
                    output = string.Format("{0} / {1}%", Domain.Utilities.FormatBytes(parsed), total);
                }
                else
                {
                    output = Domain.Utilities.FormatBytes(parsed);
                }

                ParsingState state = new ParsingState(serverEvent, output);

                _bw.ReportProgress(progress, state);

                // Only signals the caller, since there is no DoWorkEventArgs here to flag.
                if (_bw.CancellationPending)
                {
                    return true;
                }
            }

            return false;
        }

        public event ParsingErrorHandler ParsingError;
        protected void OnParsingError(ParsingException ex)
        {
            // Copies the delegate first, so a handler removed between the check and the call
            // cannot cause a NullReferenceException.
            ParsingErrorHandler parsingError = ParsingError;

            if (parsingError != null)
            {
                parsingError(ex);
            }
        }

        /// <summary>
        /// Raised only for lines that produced a MediaPlay.
        /// </summary>
        public event PlaylistLineParsedHandler LineParsed;
        protected void OnLineParsed(string line, MediaPlay mediaPlay)
        {
            PlaylistLineParsedHandler lineParsed = LineParsed;

            if(lineParsed != null)
            {
                lineParsed(line, mediaPlay);
            }
        }
    }
}
