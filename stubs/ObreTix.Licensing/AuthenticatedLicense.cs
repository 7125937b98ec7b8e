// Stand-in for ObreTix.Licensing (licence server client, not served): a licence as the server would
// return it. This stand-in's server never returns one.
namespace ObreTix.Licensing
{
	public class AuthenticatedLicense
	{
		public string LicenseKey { get; set; }
		public string ProductInfo { get; set; }
		public int SerialNo { get; set; }
		public AuthenticatedLicenseStatus Status { get; set; }
	}
}
