namespace BriveZo.Settings
{
	/// <summary>
	/// The application settings the settings forms read: the help file their help providers open.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public sealed partial class Data : global::System.Configuration.ApplicationSettingsBase
	{
		private static Data defaultInstance = ((Data)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Data())));

		public static Data Default
		{
			get { return defaultInstance; }
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("BriveZo.chm")]
		public string DocumentationFile
		{
			get { return ((string)(this["DocumentationFile"])); }
		}
	}
}
