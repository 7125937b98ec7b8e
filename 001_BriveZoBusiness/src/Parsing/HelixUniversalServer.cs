namespace BriveZo.Business.Parsing
{
    /// <summary>Helix Universal Server's access log, in the NCSA combined layout</summary>
    internal class HelixUniversalServer : W3CRecordFormat
    {
        public HelixUniversalServer()
            : base(null, ' ', "c-ip", "cs-ident", "cs-username", "datetime", "cs-request", "sc-status", "sc-bytes", "cs(Referer)", "cs(User-Agent)")
        {
        }
    }
}
