/*
 * Audio formats a player can handle, numbered 1 to 8, with display text equal to the member name;
 * 0 has no name.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum PlayerCapabilityType {

        [Description("Mp3")]
        Mp3 = 1,

        [Description("Mp3Pro")]
        Mp3Pro = 2,

        [Description("Aac")]
        Aac = 3,

        [Description("AacPlus")]
        AacPlus = 4,

        [Description("Ogg")]
        Ogg = 5,

        [Description("Flac")]
        Flac = 6,

        [Description("RealMedia")]
        RealMedia = 7,

        [Description("Wma")]
        Wma = 8
    }
}
