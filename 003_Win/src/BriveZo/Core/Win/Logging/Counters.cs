namespace BriveZo.Core.Win.Logging
{
	/// <summary>
	/// The counter an application event carries a value for; callers name only None.
	/// </summary>
	public enum Counters
	{
		None
	}
}
