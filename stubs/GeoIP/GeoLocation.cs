// Stand-in for the legacy GeoIP Location record (global namespace; not served): what LookupService.getLocation answers.
public class GeoLocation
{
    public string countryCode;
    public string city;
}
