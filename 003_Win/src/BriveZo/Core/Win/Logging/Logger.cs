/*
 * Routes an ApplicationEvent to log4net at the level that matches its type, writing to the log4net
 * logger the event carries. Each level method returns silently when that logger is null or the
 * level is disabled. It passes the exception along only when one is present. All members are
 * virtual so a subclass can change where output goes, and DebuggerStepThrough makes the debugger
 * step over them.
 */
using System;
using System.Diagnostics;

namespace BriveZo.Core.Win.Logging 
{
	public class Logger : ILogger
	{
		/// <summary>
		/// Initializes a new instance of the Logger class.
		/// </summary>
		public Logger()
		{
		}

		[DebuggerStepThrough]
		public virtual void Log(ApplicationEvent applicationEvent)
		{
            // Event types other than Error, Warning and Information are dropped without output.
            // LogDebug is never reached from here; it must be called directly.
            switch (applicationEvent.Type)
            {
                case ApplicationEventType.Error:
                    LogError(applicationEvent.Logger, applicationEvent.Message, applicationEvent.Exception);
                    break;
                case ApplicationEventType.Warning:
                    LogWarn(applicationEvent.Logger, applicationEvent.Message, applicationEvent.Exception);
                    break;
                case ApplicationEventType.Information:
                    LogInfo(applicationEvent.Logger, applicationEvent.Message, applicationEvent.Exception);
                    break;
            }
        }

        [DebuggerStepThrough]
        public virtual void LogDebug(log4net.ILog log, string message, Exception ex)
        {
            // debug logging
            if (log == null || !log.IsDebugEnabled)
                return;

            // The overload is chosen so that log4net gets an exception argument only when one is
            // present.
            if (ex != null)
                log.Debug(message, ex);
            else
                log.Debug(message);
        }

        [DebuggerStepThrough]
        public virtual void LogError(log4net.ILog log, string message, Exception ex)
        {
            // Checking the level first skips the call entirely when error output is disabled.
            if (log == null || !log.IsErrorEnabled)
                return;

            if (ex != null)
                log.Error(message, ex);
            else
                log.Error(message);
        }

        [DebuggerStepThrough]
        public virtual void LogInfo(log4net.ILog log, string message, Exception ex)
        {
            if (log == null || !log.IsInfoEnabled)
                return;

            if (ex != null)
                log.Info(message, ex);
            else
                log.Info(message);
        }

        [DebuggerStepThrough]
        public virtual void LogWarn(log4net.ILog log, string message, Exception ex)
        {
            if (log == null || !log.IsWarnEnabled)
                return;

            if (ex != null)
                log.Warn(message, ex);
            else
                log.Warn(message);
        }
    }
}
