using System.ComponentModel;

namespace BriveZo.Business.Domain {

    public enum ServerState {

        [Description("Unknown")]
        Unknown = 0,

        [Description("Unreachable")]
        Unreachable = 1,

        [Description("Down")]
        Down = 2,

        [Description("Up")]
        Up = 3,

        // Other names callers use for the same states
        Offline = Down
    }
}
