/*
 * Turns one separated playlist line into an unsaved MediaPlay, taking artists, title, media type
 * and timestamp from the column indexes in CsvPlaylistParameters.
 */
using System;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing.Playlist
{
    public class CommonCsvPlaylistParser : IPlaylistParser
    {
        private CsvPlaylistParameters _parameters;

        public CommonCsvPlaylistParser(CsvPlaylistParameters indexes)
        {
            Parameters = indexes;
        }

        private CsvPlaylistParameters Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public MediaPlay ParseLine(string line)
        {
            try
            {
                string[] fields = line.Split(Parameters.Separator);

                // Quote characters are removed from artists and title only, not from the other
                // fields.
                string artists = fields[Parameters.Artists].Replace("\"", string.Empty);
                string title = fields[Parameters.Title].Replace("\"", string.Empty);
                // A DefaultType overrides the type column; otherwise the column is matched to a
                // MediaType name, ignoring case.
                MediaType type = Parameters.DefaultType != null ? (MediaType)Parameters.DefaultType : (MediaType)Enum.Parse(typeof(MediaType), fields[Parameters.Type], true);

                Media media = new Media(artists, title, type);
                MediaPlay mediaPlay = new MediaPlay();
                mediaPlay.Media = media;

                mediaPlay.Timestamp = Convert.ToDateTime(fields[Parameters.Timestamp]);
                // A play read from this format has no duration, so End equals the start time.
                mediaPlay.End = mediaPlay.Timestamp;
                mediaPlay.Dirty = true;

                return mediaPlay;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing column, a bad type name or an unreadable
                // timestamp, becomes a ParsingException holding the line and the original error.
                throw new ParsingException("Cannot decode the playlist csv line. Wrong file or pattern!", line, ex);
            }
        }
    }
}
