namespace BriveZo.Dashboard.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// Aggregated history values
    /// </summary>
    public class AggregatedHistoryList
    {
        #region Properties

        /// <summary>
        /// Items
        /// </summary>
        public IList<AggregatedHistory> Items { get; set; }

        /// <summary>
        /// Count of the items at the last time stamp
        /// </summary>
        public int LastCount { get; set; }

        #endregion
    }
}
