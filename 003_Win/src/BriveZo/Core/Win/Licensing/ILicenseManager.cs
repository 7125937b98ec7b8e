using ObreTix.Licensing;

namespace BriveZo.Core.Win.Licensing
{
	public interface ILicenseManager
	{
		LicenseInfo GetLicenseInfo();
		LicenseInfo GetLicenseInfo(bool silent);
		LicenseInfo UpdateLicenseInfo(AuthenticatedLicense license);
	}
}
