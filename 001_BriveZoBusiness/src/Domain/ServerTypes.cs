/*
 * Kinds of streaming server or log source; some have display text in Description attributes.
 * Numbers are not contiguous: 12 is unused, BriveZoProxy is 99 and GenericW3C is 100, and
 * ShoutcastV2, Local, Stream and Audio take 14 to 17 even though they are declared after those
 * two.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum ServerTypes {

        /// <summary>
        /// NotSet, Shoutcast, Icecast and BriveZoProxy have no Description attribute.
        /// </summary>
        NotSet = 0,

        Shoutcast = 1,

        Icecast = 2,

        [Description("Windows Media Services")]
        WindowsMedia = 3,

        [Description("Wowza Media Server")]
        WowzaMediaServer = 4,

        [Description("Darwing Streaming Server")]
        DarwingStreamingServer = 5,

        [Description("Flash Media Server")]
        FlashMediaServer = 6,

        [Description("Flumotion Streaming Server")]
        FlumotionStreamingServer = 7,

        [Description("Real Helix Universal Server")]
        HelixUniversalServer = 8,

        [Description("Apple QuickTime Streaming Server")]
        QuickTimeStreamingServer = 9,

        [Description("Red5")]
        Red5 = 10,

        [Description("vBrick Ethernet TV Portal Server")]
        vBrickEthernetTvPortalServer = 11,

        [Description("NCSA Combined Log Format")]
        NcsaCombined = 13,

        BriveZoProxy = 99,

        [Description("W3C Generic Log Format")]
        GenericW3C = 100,

        [Description("Shoutcast v2")]
        ShoutcastV2 = 14,

        [Description("Local log files")]
        Local = 15,

        [Description("Stream")]
        Stream = 16,

        [Description("Audio")]
        Audio = 17,

        // Other names callers use for the same types
        None = NotSet,
        /// <summary>
        /// These aliases share values with existing members: None and Unknown equal NotSet, so
        /// turning 0 into text does not reliably give one fixed name among the three.
        /// </summary>
        Unknown = NotSet,
        ShoutCast = Shoutcast,
        ShoutcastV1 = Shoutcast,
        Windows = WindowsMedia
    }
}
