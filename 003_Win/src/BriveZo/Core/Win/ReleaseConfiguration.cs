namespace BriveZo.Core.Win
{
	/// <summary>
	/// The configuration of a released build: a fatal exception is shown to the user in the error
	/// report dialog.
	/// </summary>
	public class ReleaseConfiguration : IRuntimeConfiguration
	{
		public bool SendErrorReportDialogOnFatalException { get { return true; } }
	}
}
