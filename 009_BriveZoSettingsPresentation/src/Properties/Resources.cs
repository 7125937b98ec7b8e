namespace BriveZo.Settings.Properties
{
	/// <summary>
	/// The images of the settings forms, read from Resources.resx.
	/// </summary>
	public class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal Resources()
		{
		}

		public static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("BriveZo.Settings.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		public static global::System.Drawing.Bitmap LogPostion
		{
			get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("LogPostion"))); }
		}

		public static global::System.Drawing.Bitmap Business_Object_Delete_icon
		{
			get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Business_Object_Delete_icon"))); }
		}
	}
}
