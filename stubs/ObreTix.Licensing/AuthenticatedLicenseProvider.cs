// Stand-in for ObreTix.Licensing (licence server client, not served): a licence server that always
// refuses. No licence is ever found, no key is ever accepted, and installing stores nothing.
namespace ObreTix.Licensing
{
	public class AuthenticatedLicenseProvider
	{
		private static string company;

		public static void SetParameters(string companyName)
		{
			company = companyName;
		}

		public AuthenticatedLicense GetLicense(string companyName, string licenseDirectory, bool validate)
		{
			return null;
		}

		public AuthenticatedLicense AuthenticateKey(string key)
		{
			return null;
		}

		public void InstallLicense(string licenseDirectory, AuthenticatedLicense license)
		{
		}
	}
}
