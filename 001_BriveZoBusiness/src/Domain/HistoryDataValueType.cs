/*
 * Picks one of four values of a history data record, or its compared counterpart. Numbers run 0 to
 * 7, and each Compared member is its plain counterpart plus 4; for example, Value3 (2) pairs with
 * Value3Compared (6).
 */
using System.ComponentModel;

namespace BriveZo.Business.Domain {

    /// <summary>
    /// Define a value of a history data
    /// </summary>
    public enum HistoryDataValueType {

        [Description("First value")]
        Value = 0,

        [Description("Second value")]
        Value2 = 1,

        [Description("Third value")]
        Value3 = 2,

        [Description("Fourth value")]
        Value4 = 3,

        /// <summary>
        /// Compared members start at 4, the count of plain values.
        /// </summary>
        [Description("First value compared")]
        ValueCompared = 4,

        [Description("Second value compared")]
        Value2Compared = 5,

        [Description("Third value compared")]
        Value3Compared = 6,

        [Description("Fourth value compared")]
        Value4Compared = 7
    }
}
