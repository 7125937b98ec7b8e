namespace BriveZo.Business.Parsing
{
    /// <summary>Flash Media Server's tab separated access log: a session is its disconnect event</summary>
    internal class FlashMediaServerFormat : W3CRecordFormat
    {
        public FlashMediaServerFormat(string mount)
            : base(mount, '\t', "x-event", "x-category", "date", "time", "tz", "x-ctx", "s-ip", "x-pid", "x-cpu-load", "x-mem-load", "x-adaptor", "x-vhost", "x-app", "x-appinst", "x-duration", "x-status", "c-ip", "c-proto", "s-uri", "cs-uri-stem", "cs-uri-query", "c-referrer", "c-user-agent", "c-client-id", "cs-bytes", "sc-bytes")
        {
        }

        public override bool Accepts(ParsedRecord record)
        {
            return record["x-event"] == "disconnect" && base.Accepts(record);
        }
    }
}
