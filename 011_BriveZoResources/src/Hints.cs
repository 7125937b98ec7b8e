namespace BriveZo.Resources
{
	/// <summary>Texts and settings the report pivots and charts share</summary>
	public static class Hints
	{
		/// <summary>Texts of the pivot groupings</summary>
		public static class Dispositions
		{
			/// <summary>The grand total of a grouping</summary>
			public const string All = "All";
		}

		/// <summary>Settings of the charts</summary>
		public static class Graphs
		{
			/// <summary>Lines drawn across a chart</summary>
			public static class ConstantLine
			{
				/// <summary>Font family of a line's title</summary>
				public const string FontName = "Microsoft Sans Serif";
			}
		}
	}
}
