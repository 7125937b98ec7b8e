namespace BriveZo.Resources.Messages
{
	/// <summary>Texts of the report data</summary>
	public static class Resources
	{
		/// <summary>Key of the data whose place is not known</summary>
		public const string NotAvailable = "N/A";
	}
}
