namespace BriveZo.Business.Parsing
{
    /// <summary>Windows Media Services' extended W3C log (its fields directive, or else its usual fields)</summary>
    internal class WindowsMediaServicesExtendedLogFormat : W3CRecordFormat
    {
        public WindowsMediaServicesExtendedLogFormat(string mount)
            : base(mount, ' ', "c-ip", "date", "time", "c-dns", "cs-uri-stem", "c-starttime", "x-duration", "c-rate", "c-status", "c-playerid", "c-playerversion", "c-playerlanguage", "cs(User-Agent)", "cs(Referer)", "c-hostexe", "c-hostexever", "c-os", "c-osversion", "c-cpu", "filelength", "filesize", "avgbandwidth", "protocol", "transport", "audiocodec", "videocodec", "channelURL", "sc-bytes")
        {
        }
    }
}
