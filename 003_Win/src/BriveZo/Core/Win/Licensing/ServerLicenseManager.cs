/*
 * Resolves license information for the server build. When no cached license exists, it lets an
 * interactive user choose between closing, evaluating or installing a key. GetLicenseInfo drives
 * that dialog loop and applies the fourteen-day evaluation limit only when running silently or
 * non-interactively. It then passes the result to UpdateLicenseInfo, which runs the same lease and
 * upgrade expiry checks as the proxy manager but converts through ConvertToLicenseInfo. That
 * converter treats every well-formed record as Professional, and UpdateLicenseInfo is virtual so
 * subclasses can replace the checks.
 */
using System;
using System.Windows.Forms;
using ObreTix.Licensing;

namespace BriveZo.Core.Win.Licensing
{
	public class ServerLicenseManager : ILicenseManager
	{
		private readonly string cacheDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\BriveZo";
		public ServerLicenseManager() { }

		#region ILicenseManager Members

		public LicenseInfo GetLicenseInfo()
		{
			return GetLicenseInfo(false);
		}

		public LicenseInfo GetLicenseInfo(bool silent)
		{
			var authProvider = new AuthenticatedLicenseProvider();
			var companyName = "BriveZo";
			var license = authProvider.GetLicense(companyName, cacheDirectory, true);
			var evaluate = false;
			// The loop repeats only while nothing is installed. An install form returning null
			// shows the evaluation dialog again, Evaluate leaves with a null license, and Closing
			// returns null at once.
			while (license == null && !evaluate && !silent && Environment.UserInteractive)
			{
				var monitor = new RegistryEvaluationMonitor(@"SOFTWARE\BriveZo", true, true);
				var dialog = new EvaluationDialog(monitor, "server");
				EvaluationDialogResult result = dialog.ShowDialog();
				switch (result)
				{
					case EvaluationDialogResult.Closing:
						return null;
					case EvaluationDialogResult.Evaluate:
						evaluate = true;
						break;
					case EvaluationDialogResult.InstallLicense:
						license = new AuthenticatedLicenseInstallForm().ShowDialog(cacheDirectory, null);
						break;
				}
			}
			// Silent or non-interactive callers see no dialog, so the day limit is enforced here:
			// more than 14 days in use returns null, otherwise the null license becomes
			// Evaluation.
			if (license == null && (silent || !Environment.UserInteractive))
			{
				var evalMonitor = new RegistryEvaluationMonitor(@"SOFTWARE\BriveZo", true, true);
				if (evalMonitor.DaysInUse > 14)
				{
					return null;
				}
			}
			return UpdateLicenseInfo(license);
		}

		public virtual LicenseInfo UpdateLicenseInfo(AuthenticatedLicense license)
		{
			// first, check that a null license returns an Evaluation license type
			if (license == null || (license != null && license.Status != AuthenticatedLicenseStatus.Authenticated) || String.IsNullOrEmpty(license.ProductInfo))
			{
				var licInfo = LicenseInfo.Create(ProductEdition.Evaluation, license);
		// Evaluation enables both dashboard and reporter.
		licInfo.CanUseDashboard = licInfo.CanUseReporter = true;
				return licInfo;
			}

			var info = ConvertToLicenseInfo(license);
			//limit lease licences
			var product_release_date = new DateTime(2010, 4, 15);
			if (info.IsLeasing && info.Expiration < DateTime.Now)
			{
				//lease license has expired
				MessageBox.Show(String.Format("Your BriveZo License Lease has expired on {0}.", info.Expiration.ToShortDateString()));
				// The replacement license is converted without another expiry check; a null from
				// the form converts to Community.
				license = new AuthenticatedLicenseInstallForm().ShowDialog(cacheDirectory, null);
				return ConvertToLicenseInfo(license);

			}
			else if (!info.IsLeasing && info.Expiration < product_release_date)
			{
				//perpetual license for old version
				MessageBox.Show(
					String.Format("Your BriveZo License has expired and requires an Upgrade Key to use this version of BriveZo.\nYour Upgrade Key is for software released prior to {0}, but this software was released on {1}.",
					info.Expiration.ToShortDateString(), product_release_date.ToShortDateString()));
				license = new AuthenticatedLicenseInstallForm().ShowDialog(cacheDirectory, null);
				return ConvertToLicenseInfo(license);
			}
			else
				return info;
		}

		private LicenseInfo ConvertToLicenseInfo(AuthenticatedLicense c)
		{
			LicenseInfo info = null;
			if (c != null)
			{
				var info_str = c.ProductInfo;
				var qps = info_str.Split(new char[] { ';' });
				if (qps.Length >= 4)
				{
					// Every record with at least four fields is Professional; the edition field is
					// not read.
					info = LicenseInfo.Create(ProductEdition.Professional, c);
					// Counts are converted with no empty check, so an empty or non-numeric field
					// makes Convert.ToInt32 throw.
					info.MaxProfiles = Convert.ToInt32(qps[1]);
					info.MaxServers = Convert.ToInt32(qps[2]);
					//test for lease length
					if (qps.Length > 5)
					{
						if (qps[4] == "Y")
							info.IsLeasing = true;
						int days = Convert.ToInt32(qps[5]);
						info.Expiration = new DateTime(2010, 3, 18).AddDays(days);
					}

				}
				else
					return LicenseInfo.Create(ProductEdition.Evaluation, c);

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
