/*
 * Audio encodings of a stream with display text; Unknown is 0, the default.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum StreamEncodings {

        [Description("Unknown")]
        Unknown = 0,

        [Description("Others format")]
        Others = 1,

        [Description("MP3")]
        Mp3 = 2,

        [Description("AAC-plus")]
        Aacplus = 3
    }
}
