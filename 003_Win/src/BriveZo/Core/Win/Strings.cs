namespace BriveZo.Core.Win
{
	/// <summary>
	/// Reads the addresses in Strings.resx: the usage and error reporting endpoints, which point at
	/// this machine.
	/// </summary>
	internal static class Strings
	{
		private static readonly System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager("BriveZo.Core.Win.Strings", typeof(Strings).Assembly);

		internal static string norlaTiaLoggingUrl { get { return resourceManager.GetString("norlaTiaLoggingUrl"); } }

		internal static string errorReportingUrl { get { return resourceManager.GetString("errorReportingUrl"); } }
	}
}
