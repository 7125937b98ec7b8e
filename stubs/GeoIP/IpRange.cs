// Stand-in part of the legacy GeoIP LookupService (not served): one range of the data file.
namespace GeoIP
{
    internal class IpRange
    {
        public IpRange(long from, long to, string countryCode, string countryName, string city)
        {
            From = from;
            To = to;
            CountryCode = countryCode;
            CountryName = countryName;
            City = city;
        }

        public long From { get; private set; }
        public long To { get; private set; }
        public string CountryCode { get; private set; }
        public string CountryName { get; private set; }
        public string City { get; private set; }
    }
}
