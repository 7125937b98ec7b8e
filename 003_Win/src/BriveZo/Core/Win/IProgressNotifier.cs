namespace BriveZo.Core.Win
{
	public interface IProgressNotifier : ITextualMessageNotifier
	{
		void DisplayProgress(int value);
	}
}
