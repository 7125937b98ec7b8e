namespace BriveZo.Resources
{
	/// <summary>Names of the report layouts and of their controls, and the texts the report parts print</summary>
	public static class XtraResources
	{
		// Layouts embedded in BriveZo.Reporter.Core
		public const string BandwidthReport = "BandwidthReport";
		public const string HomeReport = "HomeReport";
		public const string MainReport = "MainReport";
		public const string ScheduleReport = "ScheduleReport";
		public const string ShareReport = "ShareReport";
		public const string StreamReport = "StreamReport";
		public const string TopCitiesReport = "TopCitiesReport";
		public const string TotalTimeListeningReport = "TotalTimeListeningReport";
		public const string UniqueByCountryReport = "UniqueByCountryReport";
		public const string UniqueListenersReport = "UniqueListenersReport";

		// Controls of those layouts
		public const string AverageChart = "AverageChart";
		public const string bandWidthChart = "bandWidthChart";
		public const string DayChart1 = "DayChart1";
		public const string DayChart2 = "DayChart2";
		public const string DayChart3 = "DayChart3";
		public const string DayChart4 = "DayChart4";
		public const string DayChart5 = "DayChart5";
		public const string DayChart6 = "DayChart6";
		public const string DayChart7 = "DayChart7";
		public const string ListenersChart = "ListenersChart";
		public const string Title = "Title";

		/// <summary>Font family of the lines marking hours and events on charts</summary>
		public const string ConstantLineFont = "Microsoft Sans Serif";

		/// <summary>Legend of the lines marking hours</summary>
		public const string ConstantLineLegend = "Hours";

		/// <summary>Format of the hour written on an hour line</summary>
		public const string HourFormat = "HH:mm";

		/// <summary>{0} a show on the air at that hour, appended to the hour</summary>
		public const string ShowNameFormat = " {0}";

		/// <summary>Legend of the bandwidth series, followed by its unit</summary>
		public const string MaxBandwidthLegend = "Bandwidth in ";

		/// <summary>Code of the progress the report parts give</summary>
		public const string ProgressCode = "REPORT";

		/// <summary>{0} step, {1} percentage done</summary>
		public const string ProgressLogFormat = "{0} ({1}%)";
	}
}
