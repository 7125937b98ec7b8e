namespace BriveZo.Core.Win.Logging
{
	public enum ApplicationEventType
	{
		Information,
		Warning,
		Error
	}
}
