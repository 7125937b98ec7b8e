namespace BriveZo.Core.Win
{
	public interface ITextualMessageNotifier
	{
		void DisplayMessage(string message);
	}
}
