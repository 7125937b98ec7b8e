using System;
using log4net;

namespace BriveZo.Core.Win.Logging
{
	public interface ILogger
	{
		void Log(ApplicationEvent applicationEvent);
		void LogDebug(ILog log, string message, Exception ex = null);
		void LogError(ILog log, string message, Exception ex = null);
		void LogInfo(ILog log, string message, Exception ex = null);
		void LogWarn(ILog log, string message, Exception ex = null);
	}
}
