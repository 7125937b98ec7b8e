namespace BriveZo.Core.Win
{
	public interface IProgressNotifier
	{
		void DisplayProgress(int value);
	}
}
