namespace BriveZo.Settings.Presentation
{
	/// <summary>
	/// The menu images of the manage profiles form, read from ImageResources.resx.
	/// </summary>
	internal sealed class ImageResources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private ImageResources()
		{
		}

		internal static global::System.Resources.ResourceManager GetResourceManager()
		{
			if (object.ReferenceEquals(resourceMan, null))
			{
				resourceMan = new global::System.Resources.ResourceManager("BriveZo.Settings.Presentation.ImageResources", typeof(ImageResources).Assembly);
			}
			return resourceMan;
		}

		internal static global::System.Drawing.Bitmap Edit()
		{
			return GetBitmap("Edit");
		}

		internal static global::System.Drawing.Bitmap Delete()
		{
			return GetBitmap("Delete");
		}

		internal static global::System.Drawing.Bitmap DeleteProfile()
		{
			return GetBitmap("DeleteProfile");
		}

		internal static global::System.Drawing.Bitmap AddChannel()
		{
			return GetBitmap("AddChannel");
		}

		internal static global::System.Drawing.Bitmap AddStream()
		{
			return GetBitmap("AddStream");
		}

		internal static global::System.Drawing.Bitmap Import()
		{
			return GetBitmap("Import");
		}

		internal static global::System.Drawing.Bitmap Export()
		{
			return GetBitmap("Export");
		}

		private static global::System.Drawing.Bitmap GetBitmap(string name)
		{
			return ((global::System.Drawing.Bitmap)(GetResourceManager().GetObject(name)));
		}
	}
}
