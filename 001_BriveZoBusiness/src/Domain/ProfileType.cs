using System.ComponentModel;

namespace BriveZo.Business.Domain {

    /// <summary>The type of a profile: Redirect/Live, or On-Demand/File</summary>
    public enum ProfileType {

        [Description("Live")]
        Live = 0,

        [Description("On-Demand")]
        OnDemand = 1
    }
}
