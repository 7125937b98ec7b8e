/*
 * Carries one application event: its severity type, time and message, and optionally a source,
 * logger, exception and a counter with its value. The static factories stamp the event with
 * DateTime.Now and pick the constructor matching the supplied details. Constructors without
 * counter arguments set Counter to None with no value. An event can be turned into a lighter
 * ApplicationEventLight that leaves out the logger, or cloned.
 */
using System;
using System.Diagnostics;
using log4net;

namespace BriveZo.Core.Win.Logging
{
	public class ApplicationEvent : ICloneable
	{
		[DebuggerStepThrough]
		public ApplicationEvent(ApplicationEventType type, DateTime timestamp, string message)
		{
			Type = type;
			TimeStamp = timestamp;
			Message = message;
			// Counters.None with a null value marks an event that reports no counter.
			Counter = Counters.None;
			CounterValue = null;
		}

		/// <summary>
		/// Takes a non-nullable counter value; Logger and Exception stay null.
		/// </summary>
		[DebuggerStepThrough]
		public ApplicationEvent(ApplicationEventType type, DateTime timestamp, string message, Counters counter, long counterValue)
		{
			Type = type;
			TimeStamp = timestamp;
			Message = message;
			Counter = counter;
			CounterValue = counterValue;
		}

		[DebuggerStepThrough]
		public ApplicationEvent(ApplicationEventType type, DateTime timestamp, string message, ILog logger, Exception ex)
		{
			Type = type;
			TimeStamp = timestamp;
			Message = message;
			Logger = logger;
			Exception = ex;
			Counter = Counters.None;
			CounterValue = null;
		}	

		[DebuggerStepThrough]
		public ApplicationEvent(ApplicationEventType type, DateTime timestamp, string message, ILog logger, Exception ex, Counters counter, long? counterValue)
		{
			Type = type;
			TimeStamp = timestamp;
			Message = message;
			Logger = logger;
			Exception = ex;
			Counter = counter;
			CounterValue = counterValue;
		}

		public ApplicationEventType Type { get; set; }
		public String Message { get; set; }
		/// <summary>
		/// No constructor sets Source, only this property or an initializer, which is why Clone and
		/// ToApplicationEventLight copy it explicitly.
		/// </summary>
		public String Source { get; set; }
		public DateTime TimeStamp { get; set; }
		public ILog Logger { get; set; }
		public Exception Exception { get; set; }
		public Counters Counter { get; set; }
		public long? CounterValue { get; set; }

		public static ApplicationEvent Information(String message)
		{
			return new ApplicationEvent(ApplicationEventType.Information, DateTime.Now, message);
		}

		public static ApplicationEvent Information(ILog log, Exception ex, String message)
		{
			return new ApplicationEvent(ApplicationEventType.Information, DateTime.Now, message, log, ex);
		}

		public static ApplicationEvent Information(ILog log, Exception ex, String message, Counters counter, long counterValue)
		{
			return new ApplicationEvent(ApplicationEventType.Information, DateTime.Now, message, log, ex, counter, counterValue);
		}

		public static ApplicationEvent Warning(String message)
		{
			return new ApplicationEvent(ApplicationEventType.Warning, DateTime.Now, message);
		}

		public static ApplicationEvent Warning(ILog log, Exception ex, String message)
		{
			return new ApplicationEvent(ApplicationEventType.Warning, DateTime.Now, message, log, ex);
		}

		public static ApplicationEvent Error(String message)
		{
			return new ApplicationEvent(ApplicationEventType.Error, DateTime.Now, message);
		}

		/// <summary>
		/// Declared to return object, so callers must cast to use the result as an
		/// ApplicationEvent.
		/// </summary>
		public static object Error(ILog log, Exception ex, String message)
		{
			return new ApplicationEvent(ApplicationEventType.Error, DateTime.Now, message, log, ex);
		}

		public ApplicationEventLight ToApplicationEventLight()
		{
			// The light form keeps type, time, message, exception, counter and Source but not the
			// logger.
			return new ApplicationEventLight(Type, TimeStamp, Message, Exception, Counter, CounterValue) { Source = Source };
		}

		public override string ToString()
		{
			// Only the message is rendered, not type or timestamp.
			return Message;
		}

		public object Clone()
		{
			// Shallow copy: the clone shares the same Logger and Exception instances with this
			// event.
			return new ApplicationEvent(Type, TimeStamp, Message, this.Logger, Exception, Counter, CounterValue) { Source = Source };
		}
	}
}
