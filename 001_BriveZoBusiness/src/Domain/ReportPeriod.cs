/*
 * Reporting periods relative to the present, each with display text, numbered 0 to 9. Today is 0,
 * so a field left unset means Today.
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    /// <summary>Describe a period to report</summary>
    public enum ReportPeriod {

        [Description("Today")]
        Today = 0,

        [Description("Yesterday")]
        Yesterday = 1,

        /// <summary>
        /// Last7Days and LastWeek are separate values (2 and 3), so a caller must choose which of
        /// the two it means.
        /// </summary>
        [Description("Last 7 days")]
        Last7Days = 2,

        [Description("Last week")]
        LastWeek = 3,

        [Description("This month")]
        ThisMonth = 4,

        [Description("Last month")]
        LastMonth = 5,

        [Description("This year")]
        ThisYear = 6,

        [Description("Last year")]
        LastYear = 7,

        [Description("Last 2 years")]
        Last2Years = 8,

        [Description("Last 5 years")]
        Last5Years = 9
    }
}
