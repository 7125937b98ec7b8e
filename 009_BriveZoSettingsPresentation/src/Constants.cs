namespace BriveZo.Settings
{
	/// <summary>
	/// Fixed values the settings forms share.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Separates the numbers of a stored list (Server.IncludedPlayers, IncludedServerEvents), as Server splits them.
		/// </summary>
		public const string ListSeparator = ";";

		/// <summary>
		/// The usage-log function name of the edit stream form being shown.
		/// </summary>
		public const string NorlaTiaEditStreamFunctionName = "Edit Stream";

		/// <summary>
		/// The usage-log function name of a settings form being closed.
		/// </summary>
		public const string NorlaTiaSettingsFunctionName = "Settings";
	}
}
