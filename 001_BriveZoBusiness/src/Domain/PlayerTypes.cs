/*
 * Kinds of client program, with display text. Numbers do not follow declaration order: Other (50)
 * comes before Shoutcast (6) and WheatStone (7), and Unknown is 99. Web is another name for
 * Browser, so both are 3.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum PlayerTypes {

        [Description("Player")]
        Player = 1,

        [Description("Ripper")]
        Ripper = 2,

        [Description("Browser")]
        Browser = 3,

        [Description("Spider")]
        Spider = 4,

        [Description("Directory")]
        Directory = 5,

        [Description("Other")]
        Other = 50,

        [Description("Shoutcast")]
        Shoutcast = 6,

        [Description("WheatStone")]
        WheatStone = 7,

        [Description("Unknown")]
        Unknown = 99,

        // Other names callers use for the same types
        Web = Browser
    }
}
