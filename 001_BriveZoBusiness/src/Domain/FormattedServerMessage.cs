/*
 * Carries one server message with its timestamp, two prebuilt text forms, a country code and an IP
 * address, and sorts by timestamp.
 */
using System;

namespace BriveZo.Business.Domain
{
    [Serializable]
    public class FormattedServerMessage : IComparable<FormattedServerMessage>
    {
        public FormattedServerMessage() { }

        public FormattedServerMessage(DateTime timeStamp, String formattedMessage, String formattedWebMessage, String countryCode, string ipAddress)
        {
            TimeStamp = timeStamp;
            FormattedMessage = formattedMessage;
            FormattedWebMessage = formattedWebMessage;
            CountryCode = countryCode;
            IpAddress = ipAddress;
        }

        public DateTime TimeStamp { get; set; }
        public String FormattedMessage { get; set; }
        public String FormattedWebMessage { get; set; }
        public String CountryCode { get; set; }
        public string IpAddress { get; set; }

        #region Implementation of IComparable<FormattedServerMessage>

        public int CompareTo(FormattedServerMessage other)
        {
            // Ordering uses TimeStamp alone, so List.Sort puts messages in chronological order and
            // equal times keep no guaranteed order; DateTime comparison ignores Kind and compares
            // raw ticks.
            return TimeStamp.CompareTo(other.TimeStamp);
        }
        #endregion
    }
}
