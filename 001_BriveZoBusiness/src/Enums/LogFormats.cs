namespace BriveZo.Business.Enums {

    /// <summary>Log formats</summary>
    public enum LogFormats {
        /// <summary>Not set</summary>
        None = 0,

        /// <summary>ShoutCast log format</summary>
        ShoutCast = 1,

        /// <summary>W3C log format</summary>
        W3C = 2,

        /// <summary>IceCast log format</summary>
        W3CIceCast = 3,

        /// <summary>W3C log format for shoutcast - NOT YET SUPPORTED BY COLLECTOR</summary>
        W3CShoutCast = 4
    }
}
