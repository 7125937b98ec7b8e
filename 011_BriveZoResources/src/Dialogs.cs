namespace BriveZo.Resources
{
	/// <summary>Texts of the report dialogs</summary>
	public static class Dialogs
	{
		/// <summary>Told after the dates of a report that compares two periods</summary>
		public const string SummaryPeakReport_DateRange2 = " compared with a second period";
	}
}
