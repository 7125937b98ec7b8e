namespace BriveZo.Core.Win
{
	public interface IRuntimeConfiguration
	{
		bool SendErrorReportDialogOnFatalException { get; }
	}
}
