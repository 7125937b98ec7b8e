namespace BriveZo.Dashboard.Model
{
    using System;
    /// <summary>
    /// Server Message
    /// </summary>
    public class FormattedServerMessage : IComparable<FormattedServerMessage>
    {
        /// <summary>
        /// Formatted Message
        /// </summary>
        public string FormattedMessage { get; set; }

        /// <summary>
        /// TimeStamp
        /// </summary>
        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Country code
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Ip Address from request
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Compares
        /// </summary>
        public int CompareTo(FormattedServerMessage other)
        {
            return this.TimeStamp.CompareTo(other.TimeStamp);
        }
    }
}
