using System.ComponentModel;

namespace BriveZo.Business.Domain {

    /// <summary>Properties Rights on a user profile element</summary>
    public enum UserProfileRight {
        [Description("View")]
        View = 0,

        [Description("Modify")]
        Modify = 1,
    }
}
