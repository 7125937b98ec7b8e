namespace BriveZo.Core.Win.Presentation.Forms.ProcessingDialog.View
{
	/// <summary>
	/// Runs the processing strategy it is given, showing its progress; ShowDialog returns when the strategy
	/// is done. Logs to the processing dialog's own logger.
	/// </summary>
	public class ProcessingDialogForm : BackgroundProcessForm
	{
	}
}
