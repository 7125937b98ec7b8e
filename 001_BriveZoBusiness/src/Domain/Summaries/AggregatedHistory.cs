/*
 * Holds one time-stamped measurement: a nullable value at a point in time, an optional key naming
 * the series it belongs to, a display format, a description and an image. Label renders the
 * timestamp with the stored format. AggregatedHistoryList treats TimeStamp together with Key as
 * the identity of a point.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace BriveZo.Business.Domain.Summaries
{
    public class AggregatedHistory
    {
        private string _format;
        private DateTime _timeStamp;
        private long? _value;
        private string _key;
        private string _description;
        private Bitmap _binaryData;

        public AggregatedHistory()
        {
            
        }

        /// <summary>
        /// hour and minute are unboxed with (int) casts, so they must hold boxed int values; any
        /// other boxed type throws InvalidCastException. date supplies only the year, month and
        /// day, seconds are zero and Key stays null.
        /// </summary>
        public AggregatedHistory(object hour, object minute, DateTime date, long? value, string format)
        {
            _timeStamp = new DateTime(date.Year, date.Month, date.Day, (int)hour, (int)minute,0);
            _format = format;
            _value = value;
        }

        /// <summary>
        /// Every date part is unboxed with an (int) cast, so each must be a boxed int; seconds are
        /// always zero.
        /// </summary>
        public AggregatedHistory(object year, object month, object day, object hour, object minute, long? value, string format, string key)
        {
            _timeStamp = new DateTime((int)year, (int)month, (int)day, (int)hour, (int)minute, 0);            
            _format = format;
            _value = value;
            _key = key;
        }

        public AggregatedHistory(DateTime timeStamp, long? value, string format)
        {
            _timeStamp = timeStamp;
            _value = value;
            _format = format;
        }

        public AggregatedHistory(DateTime timeStamp, long? value, string format, string key)
        {
            _timeStamp = timeStamp;
            _value = value;
            _format = format;
            _key = key;
        }

        /// <summary>
        /// Formats on every read, so changing Format changes the label. For example, format "HH:mm"
        /// with a 14:05 timestamp gives "14:05".
        /// </summary>
        public string Label
        {
            get { return _timeStamp.ToString(_format); }
        }

        public string Format
        {
            get { return _format; }
            set { _format = value; }
        }

        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }

        public long? Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Leaves the image out of XML serialization.
        /// </summary>
        [XmlIgnore]
        public Bitmap BinaryData
        {
            get { return _binaryData; }
            set { _binaryData = value; }
        }

        
    }
}
