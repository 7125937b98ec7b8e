/*
 * Time units for history data precision, each with display text. Values step by 10 from
 * Millisecond (10) up to Year (100), then Decade jumps to 200, so comparing the numbers orders the
 * units from shortest to longest. None is 0, the default of an unset field.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    /// <summary>
    /// define precision for history data
    /// </summary>
    public enum HistoryDataComponent {

        [Description("Not set")]
        None = 0,

        [Description("Milliseconds")]
        Millisecond = 10,

        [Description("Seconds")]
        Second = 20,

        [Description("Minutes")]
        Minute = 30,

        [Description("Quarter-hours")]
        QuarterHour = 40,

        [Description("Half hours")]
        HalfHour = 50,

        [Description("Hours")]
        Hour = 60,

        [Description("Days")]
        Day = 70,

        [Description("Weeks")]
        Week = 80,

        [Description("Months")]
        Month = 90,

        [Description("Years")]
        Year = 100,

        [Description("Decades")]
        Decade = 200,
    }
}
