namespace BriveZo.Core.Win
{
	/// <summary>
	/// A command that leaves a value in Result.
	/// </summary>
	public abstract class Command<T> : Command
	{
		public T Result { get; protected set; }

		public new Command<T> Execute()
		{
			base.Execute();
			return this;
		}
	}
}
