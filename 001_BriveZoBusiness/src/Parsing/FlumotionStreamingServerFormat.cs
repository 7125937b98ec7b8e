namespace BriveZo.Business.Parsing
{
    /// <summary>Flumotion's access log: NCSA combined followed by the seconds connected</summary>
    internal class FlumotionStreamingServerFormat : W3CRecordFormat
    {
        public FlumotionStreamingServerFormat()
            : base(null, ' ', "c-ip", "cs-ident", "cs-username", "datetime", "cs-request", "sc-status", "sc-bytes", "cs(Referer)", "cs(User-Agent)", "x-duration")
        {
        }
    }
}
