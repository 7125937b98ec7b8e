// Stand-in for ObreTix.Licensing (not served): what the user chose in the evaluation dialog.
namespace ObreTix.Licensing
{
	public enum EvaluationDialogResult
	{
		Closing,
		Evaluate,
		InstallLicense
	}
}
