/*
 * Callback given a raw playlist line and the MediaPlay parsed from it.
 */
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing {

    public delegate void PlaylistLineParsedHandler(string line, MediaPlay mediaPlay);
}
