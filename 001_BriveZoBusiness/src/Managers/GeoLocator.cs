using BriveZo.Business.Domain;
using BriveZo.Business.Parsing.Server;

namespace BriveZo.Business.Managers
{
    /// <summary>
    /// Tells where listeners are from their addresses, through the reference locations' LookupService
    /// (none given: every address stays unknown).
    /// </summary>
    public class GeoLocator
    {
        private readonly LookupService lookupService;

        public GeoLocator(LookupService lookupService)
        {
            this.lookupService = lookupService;
        }

        /// <summary>The location of an address, or null when it is unknown</summary>
        public UserLocation Locate(string ipAddress)
        {
            if (lookupService == null || string.IsNullOrEmpty(ipAddress))
                return null;

            GeoIP.Country country = lookupService.getCountry(ipAddress);
            if (country == GeoIP.Country.Unknown)
                return null;

            GeoLocation location = lookupService.getLocation(ipAddress);
            return new UserLocation
            {
                CountryCode = country.getCode(),
                CountryName = country.getName(),
                City = location != null ? location.city : null
            };
        }

        /// <summary>Sets the listener's and its session's country and city</summary>
        public void Geolocate(IListener listener, ServerSession session)
        {
            listener.Location = Locate(listener.IpAddress);
            if (listener.Location == null)
                return;

            session.CountryCode = listener.Location.CountryCode;
            session.CountryName = listener.Location.CountryName;
            session.CityName = listener.Location.City;
        }
    }
}
