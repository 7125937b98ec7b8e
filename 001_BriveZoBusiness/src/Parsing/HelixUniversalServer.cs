namespace BriveZo.Business.Parsing
{
    /// <summary>
    /// Helix Universal Server's access log: the NCSA common fields, then the client's player in brackets, its
    /// GUID, three statistics blocks, the file's size and length, the seconds sent, resends, components and start
    /// </summary>
    internal class HelixUniversalServer : W3CRecordFormat
    {
        public HelixUniversalServer()
            : base(null, ' ', "c-ip", "cs-ident", "cs-username", "datetime", "cs-request", "sc-status", "sc-bytes", "cs(User-Agent)", "c-guid", "x-stat1", "x-stat2", "x-stat3", "filesize", "filelength", "x-duration", "x-resends", "x-failed-resends", "x-components", "c-starttime", "s-ip")
        {
        }
    }
}
