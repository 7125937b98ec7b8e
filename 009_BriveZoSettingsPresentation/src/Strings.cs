namespace BriveZo.Settings
{
	/// <summary>
	/// The texts of the settings forms, read from Strings.resx.
	/// </summary>
	public class Strings
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal Strings()
		{
		}

		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("BriveZo.Settings.Strings", typeof(Strings).Assembly);
				}
				return resourceMan;
			}
		}

		public static global::System.Globalization.CultureInfo Culture { get; set; }

		public static string Text_ProgramNameIsRequired
		{
			get { return ResourceManager.GetString("Text_ProgramNameIsRequired", Culture); }
		}

		public static string Text_CallLettersAreRequired
		{
			get { return ResourceManager.GetString("Text_CallLettersAreRequired", Culture); }
		}

		public static string Text_ChannelsWithoutServersOrWithConfiguredProblemsCannotBeSaved
		{
			get { return ResourceManager.GetString("Text_ChannelsWithoutServersOrWithConfiguredProblemsCannotBeSaved", Culture); }
		}

		public static string Text_HostNameIsInvalid
		{
			get { return ResourceManager.GetString("Text_HostNameIsInvalid", Culture); }
		}

		public static string Text_DescriptionOfWhatWillBeCreated
		{
			get { return ResourceManager.GetString("Text_DescriptionOfWhatWillBeCreated", Culture); }
		}

		public static string Text_DescriptionOfServerSummary
		{
			get { return ResourceManager.GetString("Text_DescriptionOfServerSummary", Culture); }
		}
	}
}
