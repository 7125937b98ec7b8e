namespace BriveZo.Resources.Disposition.Summaries.ProgramSummaryReport
{
	/// <summary>Texts of the report summing the sessions of the programs</summary>
	public static class Accel
	{
		public static class ProgramSummaryReport
		{
			/// <summary>The column summing every server</summary>
			public const string AllServers = "All servers";
		}
	}
}
