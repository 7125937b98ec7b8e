using ObreTix.Licensing;

namespace BriveZo.Core.Win.Licensing
{
	/// <summary>
	/// The licence of the desktop programs: found, asked for or evaluated as the server's is, and read
	/// as the proxy reads it (edition, limits, and which of the two programs it allows).
	/// </summary>
	public class DesktopLicenseManager : ServerLicenseManager
	{
		private readonly string cacheDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\BriveZo";

		public override LicenseInfo UpdateLicenseInfo(AuthenticatedLicense license)
		{
			return new ProxyLicenseManager().UpdateLicenseInfo(license);
		}

		public void InstallLicense(LicenseInfo info)
		{
			new AuthenticatedLicenseInstallForm().ShowDialog(cacheDirectory, info == null ? null : info.Key);
		}
	}
}
