/*
 * Callback given a raw log line and the server event parsed from it.
 */
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing {

    public delegate void LineParsedHandler(string line, IServerEvent serverEvent);
}
