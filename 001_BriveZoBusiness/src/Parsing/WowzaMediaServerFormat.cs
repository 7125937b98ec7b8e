namespace BriveZo.Business.Parsing
{
    /// <summary>Wowza's tab separated W3C access log: a session is its connection's destroy event</summary>
    internal class WowzaMediaServerFormat : W3CRecordFormat
    {
        public WowzaMediaServerFormat(string mount)
            : base(mount, '\t', "date", "time", "tz", "x-event", "x-category", "x-severity", "x-status", "x-ctx", "x-comment", "x-vhost", "x-app", "x-appinst", "x-duration", "s-ip", "s-port", "s-uri", "c-ip", "c-proto", "c-referrer", "c-user-agent", "c-client-id", "cs-bytes", "sc-bytes", "x-stream-id", "x-spos", "cs-stream-bytes", "sc-stream-bytes", "x-sname")
        {
        }

        public override bool Accepts(ParsedRecord record)
        {
            return record["x-event"] == "destroy" && base.Accepts(record);
        }
    }
}
