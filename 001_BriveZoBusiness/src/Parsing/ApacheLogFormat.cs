namespace BriveZo.Business.Parsing
{
    /// <summary>NCSA combined access log</summary>
    internal class ApacheLogFormat : W3CRecordFormat
    {
        public ApacheLogFormat(string mount)
            : base(mount, ' ', "c-ip", "cs-ident", "cs-username", "datetime", "cs-request", "sc-status", "sc-bytes", "cs(Referer)", "cs(User-Agent)")
        {
        }
    }
}
