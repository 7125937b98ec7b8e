namespace BriveZo.Resources
{
	/// <summary>Texts every report shares</summary>
	public static class GlobalSettings
	{
		/// <summary>Shown in place of a grouping's grand total</summary>
		public const string AllFor = "All";
	}
}
