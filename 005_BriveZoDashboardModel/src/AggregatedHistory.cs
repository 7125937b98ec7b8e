namespace BriveZo.Dashboard.Model
{
    using System;

    /// <summary>
    /// One value of an aggregated history at a point in time
    /// </summary>
    public class AggregatedHistory
    {
        #region Properties

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Format of the time stamp's label
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Key
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Label
        /// </summary>
        public string Label { get; set; }

        /// <summary>
        /// Time stamp
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        public long? Value { get; set; }

        #endregion
    }
}
