namespace BriveZo.Core.Win
{
	public interface ICommand : ICommandResult
	{
		ICommand Execute();
	}
}
