// Stand-in for the legacy GeoIP LookupService (global namespace; not served). It answers from a small
// IP-range file of its own XML format (the reference data's Locations.xml):
//   <locations>
//     <range from="1.2.3.0" to="1.2.3.255" country="AU" name="Australia" city="Sydney" />
//   </locations>
// "from" and "to" (inclusive) are dotted IPv4 addresses or their numbers (a*2^24 + b*2^16 + c*2^8 + d);
// "name" and "city" may be left out. An address no range holds is unknown: getCountry answers code "UN",
// getLocation answers null. A missing file leaves every address unknown.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;
using GeoIP;

public class LookupService
{
    public const int GEOIP_STANDARD = 0;

    private readonly string _databaseFile;
    private List<IpRange> _ranges = new List<IpRange>();

    public LookupService()
    {
    }

    public LookupService(string databaseFile, int options)
    {
        _databaseFile = databaseFile;
        open();
    }

    /// <summary>(Re)reads the data file, e.g. after the reference data was replaced.</summary>
    public void open()
    {
        List<IpRange> ranges = new List<IpRange>();
        if (_databaseFile != null && File.Exists(_databaseFile))
        {
            XmlDocument document = new XmlDocument();
            document.Load(_databaseFile);
            foreach (XmlElement element in document.GetElementsByTagName("range"))
            {
                ranges.Add(new IpRange(
                    ToNumber(element.GetAttribute("from")),
                    ToNumber(element.GetAttribute("to")),
                    element.GetAttribute("country"),
                    element.GetAttribute("name"),
                    element.GetAttribute("city")));
            }
            ranges.Sort((a, b) => a.From.CompareTo(b.From));
        }
        _ranges = ranges;
    }

    /// <summary>Releases the data (the file can then be replaced); lookups answer unknown until open().</summary>
    public void close()
    {
        _ranges = new List<IpRange>();
    }

    public Country getCountry(long ipAddress)
    {
        IpRange range = Find(ipAddress);
        return range == null ? Country.Unknown : new Country(range.CountryCode, range.CountryName);
    }

    public Country getCountry(string ipAddress)
    {
        return getCountry(ToNumber(ipAddress));
    }

    public GeoLocation getLocation(long ipAddress)
    {
        IpRange range = Find(ipAddress);
        if (range == null)
        {
            return null;
        }
        GeoLocation location = new GeoLocation();
        location.countryCode = range.CountryCode;
        location.city = range.City;
        return location;
    }

    public GeoLocation getLocation(string ipAddress)
    {
        return getLocation(ToNumber(ipAddress));
    }

    private IpRange Find(long ipAddress)
    {
        List<IpRange> ranges = _ranges;
        int low = 0, high = ranges.Count - 1;
        while (low <= high)
        {
            int middle = (low + high) / 2;
            IpRange range = ranges[middle];
            if (ipAddress < range.From)
            {
                high = middle - 1;
            }
            else if (ipAddress > range.To)
            {
                low = middle + 1;
            }
            else
            {
                return range;
            }
        }
        return null;
    }

    private static long ToNumber(string address)
    {
        long number;
        if (long.TryParse(address, NumberStyles.None, CultureInfo.InvariantCulture, out number))
        {
            return number;
        }
        IPAddress ip;
        if (!IPAddress.TryParse(address, out ip))
        {
            return -1;
        }
        byte[] bytes = ip.GetAddressBytes();
        if (bytes.Length != 4)
        {
            return -1;
        }
        return ((long)bytes[0] << 24) | ((long)bytes[1] << 16) | ((long)bytes[2] << 8) | bytes[3];
    }
}
