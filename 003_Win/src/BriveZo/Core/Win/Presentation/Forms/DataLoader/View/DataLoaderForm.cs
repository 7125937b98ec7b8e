namespace BriveZo.Core.Win.Presentation.Forms.DataLoader.View
{
	/// <summary>
	/// Loads or deletes data through the strategy it is given, showing its progress; ShowDialog returns when
	/// the strategy is done.
	/// </summary>
	public class DataLoaderForm : BackgroundProcessForm
	{
	}
}
