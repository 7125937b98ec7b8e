/*
 * Loads images embedded in the BriveZo.Resources assembly by building a manifest resource name
 * from a fixed prefix plus the given code or file name. Flags and player icons are kept in static
 * dictionaries shared by all callers, so each is read from the assembly once;
 * GetImageWithExtension reads afresh every call.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace BriveZo.Resources
{
	public class ResourcesHelper
	{
		#region Constructors

		public ResourcesHelper()
		{
		}

		#endregion

		#region Private Static Fields

		/// <summary>
		/// Keys are compared case-sensitively, so "us" and "US" become separate entries.
		/// </summary>
		private static IDictionary<string, Image> _countryFlags = new Dictionary<string, Image>();
		private static IDictionary<string, Image> _playerIcons = new Dictionary<string, Image>();

		#endregion

		#region Public methods

		public static Image GetCountryFlag(string isoCode)
		{
			if (isoCode == null)
				return null;

			if (_countryFlags.ContainsKey(isoCode))
				return _countryFlags[isoCode];

			// For code "fr" this yields BriveZo.Resources.fr.jpg.
			var resourceValue = "BriveZo.Resources." + isoCode + ".jpg";
			Assembly myAssembly = Assembly.Load("BriveZo.Resources");

			var str = myAssembly.GetManifestResourceStream(resourceValue);

			if (str != null)
			{
				var image = Image.FromStream(str);

				if (image != null)
					_countryFlags.Add(isoCode, image);

				return image;
			}

			// A missing flag is not cached, so every later call searches the assembly again.
			return null;
		} 

		public static Image GetImageWithExtension(string imageName)
		{
			// The caller supplies the extension: "logo.png" yields BriveZo.Resources.logo.png.
			var resourceValue = "BriveZo.Resources." + imageName;
			Assembly myAssembly = Assembly.Load("BriveZo.Resources");

			var str = myAssembly.GetManifestResourceStream(resourceValue);

			if (str != null)
			{
				var image = Image.FromStream(str);

				return image;
			}

			return null;
		}

		public static Image GetPlayerIcon(string code)
		{
			if (_playerIcons.ContainsKey(code))
				return _playerIcons[code];

			// Portraits sit under the extra Players prefix, always as .jpg.
			var resourceValue = "BriveZo.Resources.Players." + code + ".jpg";
			Assembly myAssembly = Assembly.Load("BriveZo.Resources");

			var str = myAssembly.GetManifestResourceStream(resourceValue);

			if (str != null)
			{
				var image = Image.FromStream(str);

				if (image != null)
					_playerIcons.Add(code, image);

				return image;
			}

			return null;
		}	

		#endregion
	}
}
