using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum ServerEventTypes {
        /// <summary>A general event relating server</summary>
        General = 1,
        /// <summary>The server is running (or started)</summary>
        ServerStartup = 20,
        /// <summary>The server has scanned directory</summary>
        DirectoryTouch = 30,
        /// <summary>An error occured while directory information was fetched (ie.: unavailable directory)</summary>
        DirectoryResolvingError = 31,
        /// <summary>A source was added to the directory</summary>
        DirectoryAdd = 32,
        /// <summary>A source was removed from directory</summary>
        DirectoryRemove = 33,
        /// <summary>Source connection</summary>
        SourceConnection = 40,
        /// <summary>Source deconnection</summary>
        SourceDeconnection = 41,
        SourceDropped = 42,
        /// <summary>An error occured when streaming source</summary>
        SourceError = 43,
        /// <summary>Unable to find a relay (included: no relay directly available no backup fiels found)</summary>
        SourceNoData = 44,
        /// <summary>Content information where delivered</summary>
        SourceInfo = 45,
        /// <summary>Reported to be watched from relay (useful when calculating total audience on a server)</summary>
        SourceListening = 46,
        /// <summary>Successfully relaying (useful when calculating total audience: relay server doesn't calculate relayed audience into total server audience)</summary>
        SourceRelayEstablished = 47,
        /// <summary>Drop of a previously established relay</summary>
        SourceRelayDisconnected = 48,
        SourceRelayErrorConnecting = 49,
        /// <summary>A client has tried to connect using an invalid password</summary>
        SourceInvalidPassword = 61,
        /// <summary>Server is resolving relay host url</summary>
        SourceResolvingRelayHost = 62,
        /// <summary>Server is reading data from backup stream</summary>
        SourceReadBytesFromBackupFiles = 63,
        /// <summary>A viewer has connected to a stream (opened a session)</summary>
        ViewerConnection = 50,
        /// <summary>Viewer session closed. This event contains informations: dropped bytes, sent bytes, bitrate</summary>
        ViewerDeconnection = 51,
        /// <summary>Viewer couldn't connect to a stream (ie: stream full)</summary>
        ViewerFull = 52,
        /// <summary>Client has tried to access a file not available</summary>
        ViewerInvalidResourceRequest = 53,
        /// <summary>Client has tried to play a stream from the server while no source is available on server</summary>
        ViewerServerUnavailable = 54,
        /// <summary>Client has tried to access a non public stream</summary>
        ViewerRipperNotAllowed = 55,
        /// <summary>Client has tried to connect a stream while it has been banned</summary>
        ViewerIpBan = 56,
        /// <summary>Client has been kicked</summary>
        ViewerKicked = 57,
        ViewerAddedToReserveList = 58,
        ViewerRemovedFromBanList = 59,
        CommentInformation = 64,
        AdminConnection = 65,

        /// <summary>The server reported an error</summary>
        [Description("Error")]
        Error = 70,

        /// <summary>The server rejected a request</summary>
        [Description("Rejected request")]
        Reject = 71,

        /// <summary>The server served a request</summary>
        [Description("Served request")]
        Service = 72,

        /// <summary>Unknown event</summary>
        [Description("Unknown type event")]
        Unknown = 99
    }
}
