using System;
using log4net;
using BriveZo.Core.Win.Logging;
using BriveZo.Core.Win.Presentation;

namespace BriveZo.Core.Win
{
	/// <summary>
	/// A unit of work. Execute runs ExecuteInternal, keeps an exception it throws in Error (after
	/// OnExecutionError), and then calls the completion handler. The Using methods set where the
	/// command logs and shows its progress and messages, and return the command for chaining.
	/// </summary>
	public abstract class Command : ICommand
	{
		private static readonly ILogger DefaultLogger = new Logger();

		private ILogger logger;
		private Action<ICommand> completionHandler;

		public ILog Log { get; private set; }

		public ILogger Logger
		{
			get { return logger ?? DefaultLogger; }
			private set { logger = value; }
		}

		public IProgressNotifier Notifier { get; private set; }

		public ISplashScreen Splash { get; private set; }

		public Exception Error { get; protected set; }

		public bool HasError { get { return Error != null; } }

		public Command Using(ILog log)
		{
			Log = log;
			return this;
		}

		public Command Using(ILogger logger)
		{
			Logger = logger;
			return this;
		}

		public Command Using(IProgressNotifier notifier)
		{
			Notifier = notifier;
			return this;
		}

		public Command Using(ISplashScreen splash)
		{
			Splash = splash;
			return this;
		}

		public ICommand WithCompletionHandler(Action<ICommand> handler)
		{
			completionHandler = handler;
			return this;
		}

		public T Cast<T>() where T : Command
		{
			return (T)this;
		}

		public Command Execute()
		{
			Error = null;
			try
			{
				ExecuteInternal();
			}
			catch (Exception exception)
			{
				Error = exception;
				OnExecutionError(exception);
			}
			if (completionHandler != null) completionHandler(this);
			return this;
		}

		ICommand ICommand.Execute()
		{
			return Execute();
		}

		protected abstract void ExecuteInternal();

		protected virtual void OnExecutionError(Exception exception)
		{
			LogError(string.Format("{0} failed: {1}", GetType().Name, exception.Message), exception);
		}

		protected void LogInfo(string message)
		{
			Logger.LogInfo(Log, message, null);
			DisplayMessage(message);
		}

		protected void LogWarn(string message)
		{
			Logger.LogWarn(Log, message, null);
			DisplayMessage(message);
		}

		protected void LogError(string message, Exception exception)
		{
			Logger.LogError(Log, message, exception);
			DisplayMessage(message);
		}

		protected void DisplayProgress(int value)
		{
			if (Notifier != null) Notifier.DisplayProgress(value);
		}

		private void DisplayMessage(string message)
		{
			ITextualMessageNotifier textual = Splash ?? Notifier as ITextualMessageNotifier;
			if (textual != null) textual.DisplayMessage(message);
		}
	}
}
