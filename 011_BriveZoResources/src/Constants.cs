namespace BriveZo.Resources
{
	/// <summary>Fixed names used by the log parsers</summary>
	public static class Constants
	{
		/// <summary>Name of the log parsers' logger</summary>
		public const string LogFileParserLogName = "LogFileParser";

		/// <summary>Ending of the folder name kept beside a parsed file for debugging</summary>
		public const string DebugFolderSuffix = ".debug";

		/// <summary>Ending of the file name where lines the parser rejects are written while debugging</summary>
		public const string RejectedLinesFileSuffix = ".err.txt";
	}
}
