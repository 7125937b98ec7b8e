// Stand-in for ObreTix.Licensing (licence server client, not served): the state of a licence.
namespace ObreTix.Licensing
{
	public enum AuthenticatedLicenseStatus
	{
		Unauthenticated,
		Authenticated
	}
}
