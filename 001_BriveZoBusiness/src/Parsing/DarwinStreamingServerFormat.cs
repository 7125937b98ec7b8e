namespace BriveZo.Business.Parsing
{
    /// <summary>Darwin Streaming Server's W3C access log, laid out as Windows Media's</summary>
    internal class DarwinStreamingServerFormat : W3CRecordFormat
    {
        public DarwinStreamingServerFormat()
            : base(null, ' ', "c-ip", "date", "time", "c-dns", "cs-uri-stem", "c-starttime", "x-duration", "c-rate", "c-status", "c-playerid", "c-playerversion", "c-playerlanguage", "cs(User-Agent)", "cs(Referer)", "c-hostexe", "c-hostexever", "c-os", "c-osversion", "c-cpu", "filelength", "filesize", "avgbandwidth", "protocol", "transport", "audiocodec", "videocodec", "channelURL", "sc-bytes")
        {
        }
    }
}
