/*
 * Kinds of media item with display text. Real kinds run 1 to 6, Unknown (90) and NotSet (99) sit
 * apart, and 0 has no name.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum MediaType {

        [Description("Song")]
        Song = 1,

        [Description("Movie")]
        Movie = 2,

        [Description("Commercial")]
        Commercial = 3,

        [Description("Interview")]
        Interview = 4,

        [Description("Jingle")]
        Jingle = 5,

        [Description("Talk show")]
        Talk = 6,

        [Description("Unknown")]
        Unknown = 90,

        [Description("Not set")]
        NotSet = 99
    }
}
