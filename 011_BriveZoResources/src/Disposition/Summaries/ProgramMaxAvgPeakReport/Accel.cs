namespace BriveZo.Resources.Disposition.Summaries.ProgramMaxAvgPeakReport
{
	/// <summary>Texts of the report of the programs' peaks against their capacity</summary>
	public static class Accel
	{
		public static class ProgramMaxAvgPeakReport
		{
			/// <summary>{0} the viewers all servers can take</summary>
			public const string MaxViewers = "Capacity: {0} viewers";

			/// <summary>Caption of the viewers' data field</summary>
			public const string Viewers = "Viewers";
		}
	}
}
