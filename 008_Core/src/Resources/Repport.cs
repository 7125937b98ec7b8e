namespace BriveZo.Reporter.Core.Resources
{
    /// <summary>
    /// Texts the report data loader shows while it loads, and the byte units of its values.
    /// </summary>
    internal static class Repport
    {
        public const string Bytes = "Bytes";
        public const string Kbytes = "KB";
        public const string Mbytes = "MB";
        public const string Gbytes = "GB";

        public const string LoadingAAS = "Loading average active sessions";
        public const string LoadingAQH = "Loading average quarter hours of the day";
        public const string LoadingAQHDayNight = "Loading average quarter hours of the day and evening";
        public const string LoadingLMedias = "Loading the list of contents by sessions";
        public const string LoadingOfDataIsFinished = "Loading of data is finished";
        public const string LoadingReportingAth = "Loading aggregate tuning hours of the contents";
        public const string LoadingTopMedias = "Loading top contents by plays";
        public const string LoadingTopMedias2 = "Loading top contents by sessions";
        public const string LoadingTopMediasByVol = "Loading top contents by users";
        public const string LoadingTopMediasByVol2 = "Loading the list of contents by users";
        public const string LoadingTopReferrers = "Loading top referrers";
        public const string LoadingUpTime = "Loading up time";
    }
}
