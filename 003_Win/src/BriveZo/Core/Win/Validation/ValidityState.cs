namespace BriveZo.Core.Win.Validation
{
	/// <summary>
	/// The outcome of a validation, such as a command that checks data is in place.
	/// </summary>
	public enum ValidityState
	{
		Valid,
		Invalid
	}
}
