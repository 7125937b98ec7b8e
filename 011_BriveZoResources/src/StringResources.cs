namespace BriveZo.Resources
{
	/// <summary>Texts of the messages a server session gives</summary>
	public static class StringResources
	{
		/// <summary>{0} country, {1} city, {2} player</summary>
		public const string ServerSessionOnConnect = "Connection from {1} ({0}) with {2}";

		/// <summary>{0} country, {1} city, {2} time spent, {3} bytes transferred</summary>
		public const string ServerSessionOnDisconnect = "Disconnection from {1} ({0}) after {2}, {3} bytes transferred";
	}
}
