using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BriveZo.Business.Domain;
using BriveZo.Business.Parsing;
using BriveZo.Business.Parsing.Playlist;
using NHibernate;

namespace BriveZo.Business.Managers
{
    /// <summary>Parses a usage log or a playlist file piece by piece and stores what it reads</summary>
    public class ParsingManager
    {
        private readonly BackgroundWorker worker;
        private readonly DoWorkEventArgs e;
        private readonly LookupService lookupService;

        public ParsingManager(BackgroundWorker worker, DoWorkEventArgs e, LookupService lookupService)
        {
            this.worker = worker;
            this.e = e;
            this.lookupService = lookupService;
        }

        /// <summary>
        /// Parses the log file of a server from <paramref name="startPosition"/> and stores the sessions and events read.
        /// </summary>
        public ParsingResult ParseLogFileAndPersistSessions(string file, long startPosition, long maxLength, int maxSessions, Server server,
            int overlapTolerance, bool checkForExistingSessions, int batchSize)
        {
            LogFileParser parser = new LogFileParser(server.GetTimeZoneFactor(), this.worker, this.e, server);
            // as the collector does: detecting the parser this way records the log's format, so that parsing from a
            // position reads the fields directive first
            parser.GetFirstDataLine(file);
            parser.Parser.Tolerance = overlapTolerance;

            long lastPosition;
            ServerEventListPair parsed = parser.ParseFile(file, startPosition, maxLength, maxSessions, out lastPosition);

            using (ISession session = NHibernateSessionManager.Instance.SessionFactory.OpenSession())
            {
                ServerEventManager.PersistAllSessions(parsed.Sessions, server, this.worker, this.e, session, this.lookupService, true,
                    parser.Parser, 120, checkForExistingSessions, batchSize);
                ServerEventManager.PersistEvents(parsed.Events, server, this.worker, this.e, session, true, batchSize);
            }

            ParsingResult result = new ParsingResult();
            result.LastPosition = lastPosition;
            result.ParsedBytes = lastPosition - startPosition;
            result.ParsedSessions = parsed.Sessions.Count;
            result.PersistedSessions = parsed.Sessions.Count;
            return result;
        }

        /// <summary>
        /// Parses a CSV playlist from <paramref name="startPosition"/> and stores its plays for the channel; a media
        /// already stored (same hash) is used again. Returns the position where parsing stopped.
        /// </summary>
        public long ParsePlaylistAndPersistMedias(string file, long startPosition, long maxLength, CsvPlaylistParameters parameters,
            MediaProgram channel, bool ignoreFirstLine, int batchSize)
        {
            PlaylistFileParser parser = new PlaylistFileParser(new CommonCsvPlaylistParser(parameters), this.worker);

            long lastPosition;
            IList<MediaPlay> plays = parser.ParseFile(file, startPosition, maxLength, out lastPosition, channel, ignoreFirstLine);

            Dictionary<int, Media> medias = new Dictionary<int, Media>();
            List<int> hashCodes = plays.Where(p => p.Media != null).Select(p => p.Media.HashCode).Distinct().ToList();
            if (hashCodes.Count > 0)
            {
                foreach (Media media in Media.GetMediasByHashCodes(hashCodes))
                    medias[media.HashCode] = media;
            }

            using (ISession session = NHibernateSessionManager.Instance.SessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                int count = 0;
                foreach (MediaPlay play in plays)
                {
                    Media media;
                    if (medias.TryGetValue(play.Media.HashCode, out media))
                    {
                        play.Media = media;
                    }
                    else
                    {
                        session.Save(play.Media);
                        medias.Add(play.Media.HashCode, play.Media);
                    }

                    play.Channel = channel;
                    session.Save(play);

                    if (++count % System.Math.Max(1, batchSize) == 0)
                        session.Flush();
                }

                transaction.Commit();
            }

            return lastPosition;
        }
    }
}
