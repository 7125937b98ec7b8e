using System;
using log4net;
using Ninject.Core;

namespace BriveZo.Core.Win
{
	/// <summary>
	/// Handles an exception nothing else caught: logs it, then lets the subclass deal with it.
	/// </summary>
	public abstract class ExceptionHandler
	{
		[Inject]
		public ILog Log { get; set; }

		[Inject]
		public IRuntimeConfiguration RuntimeConfiguration { get; set; }

		public void Handle(Exception exception)
		{
			LogException("Unhandled exception", exception);
			OnHandleException(exception);
		}

		protected abstract void OnHandleException(Exception exception);

		protected void LogException(string message, Exception exception)
		{
			if (Log != null) Log.Error(message, exception);
		}
	}
}
