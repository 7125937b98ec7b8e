using System.ComponentModel;

namespace BriveZo.Business.Domain {

    /// <summary>
    /// Define the type of the data referenced in history data
    /// </summary>
    public enum HistoryDataType {

        /// <summary>Not set</summary>
        [Description("Not set")]
        None = 0,

        [Description("Session")]
        Session = 1,

        [Description("Contact")]
        Contact = 2,

        [Description("Bounce")]
        Bounce = 3,

        [Description("TSL")]
        TSL = 10,

        [Description("Cume")]
        Cume = 20,

        [Description("AQH")]
        AQH = 30
    }
}
