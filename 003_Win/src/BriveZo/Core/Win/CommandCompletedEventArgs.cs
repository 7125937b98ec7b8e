using System;

namespace BriveZo.Core.Win
{
	public class CommandCompletedEventArgs<T> : EventArgs
	{
		public CommandCompletedEventArgs(T command)
		{
			Command = command;
		}

		public T Command { get; private set; }
	}
}
