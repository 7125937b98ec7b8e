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
			Counter = Counters.None;
			CounterValue = null;
		}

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
		public String Source { get; set; }
		public DateTime TimeStamp { get; set; }
		public ILog Logger { get; set; }
		public Exception Exception { get; set; }
		public Counters Counter { get; set; }
		public long? CounterValue { get; set; }

		public static ApplicationEvent Information(String message)
		{
			const ApplicationEventType _type = ApplicationEventType.Information;
			DateTime _timestamp = DateTime.Now;
			String _message = message;
			return new ApplicationEvent(_type, _timestamp, _message);
		}

		public static ApplicationEvent Information(ILog log, Exception ex, String message)
		{
			const ApplicationEventType _type = ApplicationEventType.Information;
			DateTime _timestamp = DateTime.Now;
			String _message = message;
			var _log = log;
			var _exception = ex;
			return new ApplicationEvent(_type, _timestamp, _message, _log, _exception);
		}

		public static ApplicationEvent Information(ILog log, Exception ex, String message, Counters counter, long counterValue)
		{
			const ApplicationEventType _type = ApplicationEventType.Information;
			DateTime _timestamp = DateTime.Now;
			String _message = message;
			var _log = log;
			var _exception = ex;
			var _counter = counter;
			var _counterValue = counterValue;
			return new ApplicationEvent(_type, _timestamp, _message, _log, _exception, _counter, _counterValue);
		}

		public static ApplicationEvent Warning(String message)
		{
			const ApplicationEventType _type = ApplicationEventType.Warning;
			DateTime _timestamp = DateTime.Now;
			String _message = message;
			return new ApplicationEvent(_type, _timestamp, _message);
		}

		public static ApplicationEvent Warning(ILog log, Exception ex, String message)
		{
			const ApplicationEventType _type = ApplicationEventType.Warning;
			DateTime _timestamp = DateTime.Now;
			String _message = message;
			var _log = log;
			var _exception = ex;
			return new ApplicationEvent(_type, _timestamp, _message, _log, _exception);
		}

		public static ApplicationEvent Error(String message)
		{
			const ApplicationEventType _type = ApplicationEventType.Error;
			DateTime _timestamp = DateTime.Now;
			String _message = message;
			return new ApplicationEvent(_type, _timestamp, _message);
		}

		public static object Error(ILog log, Exception ex, String message)
		{
			const ApplicationEventType _type = ApplicationEventType.Error;
			DateTime _timestamp = DateTime.Now;
			String _message = message;
			var _log = log;
			var _exception = ex;
			return new ApplicationEvent(_type, _timestamp, _message, _log, _exception);
		}

		public ApplicationEventLight ToApplicationEventLight()
		{
			return new ApplicationEventLight(Type, TimeStamp, Message, Exception, Counter, CounterValue) { Source = Source };
		}

		public override string ToString()
		{
			return Message;
		}

		public object Clone()
		{
			return new ApplicationEvent(Type, TimeStamp, Message, this.Logger, Exception, Counter, CounterValue) { Source = Source };
		}
	}
}
