/*
 * Resolves the edition and feature limits the application may use from a cached authenticated
 * license, and falls back to an evaluation while the registry-tracked days in use stay within
 * fourteen. It also installs newly entered keys into the same cache. GetLicenseInfo loads the
 * license and hands it to UpdateLicenseInfo. That method turns unauthenticated or empty licenses
 * into Evaluation and parses the rest through the private converter. When a lease or upgrade key
 * has run out, it shows a message and the install form, then converts whatever the form returns.
 */
using System;
using System.Linq;
using ObreTix.Licensing;
using System.Windows.Forms;

namespace BriveZo.Core.Win.Licensing
{
	public class ProxyLicenseManager : ILicenseManager
	{
		/// <summary>
		/// Machine-wide cache folder under CommonApplicationData, used both when reading and when
		/// installing licenses, so an installed key is found by later lookups.
		/// </summary>
		private readonly string cacheDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BriveZo";
		public ProxyLicenseManager() { }

		#region ILicenseManager Members

		public LicenseInfo GetLicenseInfo()
		{
			return GetLicenseInfo(false);
		}

		public LicenseInfo GetLicenseInfo(bool silent)
		{
			var authProvider = new AuthenticatedLicenseProvider();
			var companyName = "BriveZo";
			// A null result is treated as having no license and sends control to the evaluation
			// day check.
			var license = authProvider.GetLicense(companyName, cacheDirectory, true);
			if (license == null)
			{
				var evalMonitor = new RegistryEvaluationMonitor(@"SOFTWARE\BriveZo", true, true);
				// Within the allowed days UpdateLicenseInfo(null) yields Evaluation with dashboard
				// and reporter enabled; beyond them the caller gets null.
				if (evalMonitor.DaysInUse <= 14)
				{
					return UpdateLicenseInfo(null);
				}
				return null;
			}
			else
				return UpdateLicenseInfo(license);
		}

		public void InstallLicense(LicenseInfo info, string key)
		{
			if (!String.IsNullOrEmpty(key))
			{
				var authProvider = new AuthenticatedLicenseProvider();
				AuthenticatedLicenseProvider.SetParameters("BriveZo");

				var license = authProvider.AuthenticateKey(key);
				if (license != null)
				{
					authProvider.InstallLicense(cacheDirectory, license);

					info = UpdateLicenseInfo(license);
				}
			}
		}

		public LicenseInfo UpdateLicenseInfo(AuthenticatedLicense license)
		{
			// first, check that a null license returns an Evaluation license type
			if (license == null || (license != null && license.Status != AuthenticatedLicenseStatus.Authenticated) || String.IsNullOrEmpty(license.ProductInfo))
			{
				var licInfo = LicenseInfo.Create(ProductEdition.Evaluation, license);
				// Evaluation grants both dashboard and reporter.
				licInfo.CanUseReporter = licInfo.CanUseDashboard = true;
				return licInfo;
			}

			var info = GetLicenseInfo(license);
			//limit lease licences
			var product_release_date = new DateTime(2010, 4, 15);
			// A lease is compared with the current time. A perpetual license is compared with the
			// hard-coded release date below, so an upgrade key ending before that date no longer
			// unlocks this build.
			if (info.IsLeasing && info.Expiration < DateTime.Now)
			{
				//lease license has expired
				MessageBox.Show(String.Format("Your BriveZo License Lease has expired on {0}.", info.Expiration.ToShortDateString()));
				// The form's license goes straight to the converter without passing these expiry
				// checks again; a null from the form converts to Community edition.
				license = new AuthenticatedLicenseInstallForm().ShowDialog(cacheDirectory, null);
				return GetLicenseInfo(license);

			}
			else if (!info.IsLeasing && info.Expiration < product_release_date)
			{
				//perpetual license for old version
				MessageBox.Show(
					String.Format("Your BriveZo License has expired and requires an Upgrade Key to use this version of BriveZo.\nYour Upgrade Key is for software released prior to {0}, but this software was released on {1}.",
					info.Expiration.ToShortDateString(), product_release_date.ToShortDateString()));
				license = new AuthenticatedLicenseInstallForm().ShowDialog(cacheDirectory, null);
				return GetLicenseInfo(license);
			}
			else
				return info;
		}

		private LicenseInfo GetLicenseInfo(AuthenticatedLicense c)
		{
			LicenseInfo info = null;
			// A null license skips parsing and becomes Community edition.
			if (c != null)
			{
				string prod_info = c.ProductInfo;
				// Product info is a semicolon-separated record: edition, max profiles, max
				// servers, feature letters, then optional lease fields. For example
				// "Professional;5;;dr;Y365" gives Professional, 5 profiles, -1 servers, both
				// features, leasing, and an expiration 365 days after the fixed base date.
				string[] tokens = prod_info.Split(new char[] { ';' });
				if (tokens.Length >= 4)
				{
					switch (tokens[0])
					{
						case "Express":
							info = LicenseInfo.Create(ProductEdition.Express, c);
							break;
						case "Professional":
							info = LicenseInfo.Create(ProductEdition.Professional, c);
							break;
						case "Enterprise":
							info = LicenseInfo.Create(ProductEdition.Enterprise, c);
							break;
						default:
							// Any unrecognised edition name falls back to Community.
							info = LicenseInfo.Create(ProductEdition.Community, c);
							break;
					}
					// An empty count becomes -1; non-numeric text makes Convert.ToInt32 throw.
					info.MaxProfiles = string.IsNullOrEmpty(tokens[1]) ? -1 : Convert.ToInt32(tokens[1]);
					info.MaxServers = string.IsNullOrEmpty(tokens[2]) ? -1 : Convert.ToInt32(tokens[2]);
					if (tokens[3].Contains('d')) info.CanUseDashboard = true;
					if (tokens[3].Contains('r')) info.CanUseReporter = true;

					//backwards compat for licenses that don't have the dashboard/reporter flag set
					if (!tokens[3].Contains('d') && !tokens[3].Contains('r'))
						info.CanUseDashboard = info.CanUseReporter = true;

					//test for lease length
					if (tokens.Length > 4)
					{
						if (tokens[4].StartsWith("Y"))
							info.IsLeasing = true;
						if (tokens.Length > 5)
						{
							// A sixth field, when present, holds the day count and takes
							// precedence over any digits after the leading letter of the fifth.
							int days = Convert.ToInt32(tokens[5]);
							info.Expiration = new DateTime(2010, 3, 18).AddDays(days);
						}
						else if (tokens[4].Length > 1)
						{
							int days = Convert.ToInt32(tokens[4].Substring(1));
							info.Expiration = new DateTime(2010, 3, 18).AddDays(days);
						}
					}
				}
				else
				{
					// Fewer than four fields returns Evaluation at once, without copying key or
					// serial.
					return LicenseInfo.Create(ProductEdition.Evaluation, c);
				}
				info.Key = c.LicenseKey;
				info.Serial = c.SerialNo;
			}
			else
				info = LicenseInfo.Create(ProductEdition.Community, c);

			return info;
		}

		#endregion

	}
}
