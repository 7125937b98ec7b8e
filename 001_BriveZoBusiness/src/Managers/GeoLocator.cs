using BriveZo.Business.Domain;

namespace BriveZo.Business.Managers
{
    /// <summary>Gives sessions the country and city of their IP address, through the lookup service</summary>
    public class GeoLocator
    {
        private readonly LookupService lookupService;

        public GeoLocator(LookupService lookupService)
        {
            this.lookupService = lookupService;
        }

        /// <summary>Sets the session's country and city when the lookup service knows its address</summary>
        public void Geolocate(ServerSession session)
        {
            if (this.lookupService == null)
                return;

            GeoLocation location = this.lookupService.getLocation(session.IpAddressNum);
            if (location == null)
                return;

            session.CountryCode = location.countryCode;
            session.CityName = location.city;
        }
    }
}
