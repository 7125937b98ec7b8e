/*
 * Device kinds a player runs on, with display text. Specific platforms are 1 to 6, while Other is
 * 50 and Unknown is 99.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum PlayerPlatform {

        [Description("Computer")]
        Computer = 1,

        [Description("Phone")]
        Phone = 2,

        [Description("Car")]
        Car = 3,

        [Description("Appliance")]
        Appliance = 4,

        [Description("Link")]
        Link = 5,

        [Description("Portable player")]
        Portable = 6,

        [Description("Other")]
        Other = 50,

        [Description("Unknown")]
        Unknown = 99
    }
}
