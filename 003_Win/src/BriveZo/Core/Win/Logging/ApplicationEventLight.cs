/*
 * Holds one application event as plain fields: its type, time, message, source, an optional
 * exception and a counter with an optional value. The static factories for information, warning
 * and error stamp the event with local DateTime.Now, leave the counter at None and the value and
 * exception null, and the overloads taking a source set it after construction. ToApplicationEvent
 * copies every field into an ApplicationEvent and then copies Source separately, since the
 * constructor call passes no source.
 */
using System;

namespace BriveZo.Core.Win.Logging
{
    [Serializable]
    public class ApplicationEventLight
    {
        private ApplicationEventType type;
        private string message, source;
        private DateTime timestamp;
        private Exception exception;
        private Counters counter;
        private long? counterValue;

        /// <summary>
        /// Leaves type and counter at their zero enum values, the timestamp at DateTime.MinValue
        /// and the reference fields and counter value null, so callers must fill the properties
        /// themselves.
        /// </summary>
        public ApplicationEventLight()
        {
        }

        /// <summary>
        /// Short form for events with no counter data: the counter becomes None and the value and
        /// exception null, while Source stays null.
        /// </summary>
        public ApplicationEventLight(ApplicationEventType type, DateTime timestamp, string message)
        {
            Type = type;
            TimeStamp = timestamp;
            Message = message;
            Counter = Counters.None;
            CounterValue = null;
            Exception = null;
        }

        public ApplicationEventLight(ApplicationEventType type, DateTime timestamp, string message, Exception ex, Counters counter, long? counterValue)
        {
            Type = type;
            TimeStamp = timestamp;
            Message = message;
            Exception = ex;
            Counter = counter;
            CounterValue = counterValue;
        }

        public ApplicationEventType Type { get { return type; } set { type = value; } }
        public string Message { get { return message; } set { message = value; } }
        /// <summary>
        /// No constructor sets Source; only the factory overloads taking a source, or callers,
        /// assign it.
        /// </summary>
        public string Source { get { return source; } set { source = value; } }
        public DateTime TimeStamp { get { return timestamp; } set { timestamp = value; } }
        public Exception Exception { get { return exception; } set { exception = value; } }
        public Counters Counter { get { return counter; } set { counter = value; } }
        public long? CounterValue { get { return counterValue; } set { counterValue = value; } }

        public static ApplicationEventLight Information(string message)
        {
            ApplicationEventType type = ApplicationEventType.Information;
            // DateTime.Now is local time, so stamps follow the machine's time zone and daylight
            // saving changes.
            DateTime now = DateTime.Now;

            return new ApplicationEventLight(type, now, message);
        }

        public static ApplicationEventLight Information(string message, string source)
        {
            ApplicationEventType type = ApplicationEventType.Information;
            DateTime now = DateTime.Now;

            // Source is assigned after construction because the constructor used has no source
            // parameter.
            ApplicationEventLight _event = new ApplicationEventLight(type, now, message);
            _event.Source = source;
            return _event;
        }

        public static ApplicationEventLight Warning(string message)
        {
            ApplicationEventType type = ApplicationEventType.Warning;
            DateTime now = DateTime.Now;

            return new ApplicationEventLight(type, now, message);
        }

        public static ApplicationEventLight Warning(string message, string source)
        {
            ApplicationEventType type = ApplicationEventType.Warning;
            DateTime now = DateTime.Now;

            ApplicationEventLight _event = new ApplicationEventLight(type, now, message);
            _event.Source = source;
            return _event;
        }


        public static ApplicationEventLight Error(string message)
        {
            ApplicationEventType type = ApplicationEventType.Error;
            DateTime now = DateTime.Now;

            return new ApplicationEventLight(type, now, message);
        }

        public static ApplicationEventLight Error(string message, string source)
        {
            ApplicationEventType type = ApplicationEventType.Error;
            DateTime now = DateTime.Now;

            ApplicationEventLight _event = new ApplicationEventLight(type, now, message);
            _event.Source = source;
            return _event;
        }

        public ApplicationEvent ToApplicationEvent()
        {
            // The cast fixes which constructor overload the null argument binds to, so no logger
            // is attached to the converted event.
            ApplicationEvent result = new ApplicationEvent(Type, TimeStamp, Message, (log4net.ILog)null, Exception, Counter, CounterValue);
            // Copied separately because the constructor call carries no source; without this line
            // the converted event would lose it.
            result.Source = this.Source;
            return result;
        }

    }
}
