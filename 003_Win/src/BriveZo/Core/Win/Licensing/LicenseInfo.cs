using System;
using ObreTix.Licensing;

namespace BriveZo.Core.Win.Licensing
{
	/// <summary>
	/// What a licence allows: its edition, which programs it may run, how many servers and profiles
	/// (-1 for no limit), and its serial, key and expiration.
	/// </summary>
	public class LicenseInfo
	{
		private LicenseInfo(ProductEdition edition, AuthenticatedLicense license)
		{
			Edition = edition;
			License = license;
			MaxServers = -1;
			MaxProfiles = -1;
		}

		public static LicenseInfo Create(ProductEdition edition, AuthenticatedLicense license)
		{
			return new LicenseInfo(edition, license);
		}

		public ProductEdition Edition { get; private set; }
		public AuthenticatedLicense License { get; private set; }
		public bool CanUseReporter { get; set; }
		public bool CanUseDashboard { get; set; }
		public int MaxServers { get; set; }
		public int MaxProfiles { get; set; }
		public int Serial { get; set; }
		public string Key { get; set; }
		public DateTime Expiration { get; set; }
		public bool IsLeasing { get; set; }

		/// <summary>
		/// The entry editions keep one dashboard layout.
		/// </summary>
		public bool CanUseMultipleLayouts
		{
			get { return Edition != ProductEdition.None && Edition != ProductEdition.Community && Edition != ProductEdition.Express && Edition != ProductEdition.Basic; }
		}
	}
}
