/*
 * Settings for reading a CSV playlist: the separator, an int per field, and an optional default
 * media type.
 */
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing {

    public struct CsvPlaylistParameters {

        public char Separator;

        public int Timestamp;

        public int Artists;

        public int Title;

        public int Type;

        public MediaType? DefaultType;
    }
}
