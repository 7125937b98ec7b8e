using System;
using System.Collections.Generic;

namespace BriveZo.Core.Win
{
	/// <summary>
	/// Runs commands one at a time. A command handed to EnqueueOrProcess runs at once when nothing
	/// else is running, or waits in the queue until the running one is done (or until Flush). A
	/// command that throws, or ends with an error, is reported to OnExceptionEncountered; OnIdle
	/// follows when the queue is empty.
	/// </summary>
	public abstract class Controller : IDisposable
	{
		private readonly Queue<ICommand> queue = new Queue<ICommand>();
		private readonly Dictionary<ICommand, EventHandler<CommandCompletedEventArgs<ICommand>>> callbacks = new Dictionary<ICommand, EventHandler<CommandCompletedEventArgs<ICommand>>>();
		private bool processing;
		private bool disposed;

		protected IDictionary<ICommand, EventHandler<CommandCompletedEventArgs<ICommand>>> Callbacks
		{
			get { return callbacks; }
		}

		protected void EnqueueOrProcess(ICommand command)
		{
			EnqueueOrProcess(command, null);
		}

		protected void EnqueueOrProcess(ICommand command, EventHandler<CommandCompletedEventArgs<ICommand>> callback)
		{
			Validator.ArgumentNotNull(command, "command");
			lock (queue)
			{
				if (callback != null) callbacks[command] = callback;
				queue.Enqueue(command);
				if (processing) return;
				processing = true;
			}
			ProcessQueue();
		}

		public void Flush()
		{
			lock (queue)
			{
				if (processing) return;
				processing = true;
			}
			ProcessQueue();
		}

		private void ProcessQueue()
		{
			while (true)
			{
				ICommand command;
				lock (queue)
				{
					if (queue.Count == 0)
					{
						processing = false;
						break;
					}
					command = queue.Dequeue();
				}
				try
				{
					OnProcessing(command);
				}
				catch (Exception exception)
				{
					OnExceptionEncountered(command, exception);
				}
				finally
				{
					lock (queue) callbacks.Remove(command);
				}
				if (command.HasError) OnExceptionEncountered(command, command.Error);
			}
			OnIdle();
		}

		protected abstract void OnExceptionEncountered(ICommand command, Exception exception);

		protected abstract void OnIdle();

		protected abstract void OnProcessing(ICommand command);

		protected abstract void OnProcessing(ICommand command, EventHandler<CommandCompletedEventArgs<ICommand>> callback);

		protected virtual void DisposeUnManagedResources()
		{
			lock (queue)
			{
				queue.Clear();
				callbacks.Clear();
			}
		}

		public void Dispose()
		{
			if (disposed) return;
			disposed = true;
			DisposeUnManagedResources();
			GC.SuppressFinalize(this);
		}
	}
}
