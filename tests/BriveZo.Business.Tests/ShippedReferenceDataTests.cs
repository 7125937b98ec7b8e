using System;
using System.Collections.Generic;
using System.IO;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Domain;
using BriveZo.Business.Managers;
using BriveZo.Business.Strategies;
using BriveZo.Business.Utilities;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class ShippedReferenceDataTests : IDisposable
    {
        internal readonly string Folder = Path.Combine(Path.GetTempPath(), "brivezo-shipped-" + Guid.NewGuid().ToString("N"));

        public ShippedReferenceDataTests()
        {
            Assert.False(ExtractReferenceDataCommand.Create(Folder).Execute().HasError);
        }

        internal string Locations
        {
            get { return Path.Combine(Folder, "Locations"); }
        }

        [Fact]
        public void TheShippedArchiveGivesCountriesAndGeolocatesSessions()
        {
            Assert.Equal(new Version(BriveZo.Resources.Properties.Resources.ReferenceDataVersion), VersionChecker.CheckLocalReferenceDataVersion(Folder));

            // as the Dashboard reads its countries, without storing them
            IList<Country> countries = new LocationsImporter().ImportCountries(Path.Combine(Locations, "GeoIP.dat"), null, false);
            Assert.Contains(countries, c => c.Code == "AU" && c.Name == "Australia");

            ServerSession session = new ServerSession();
            session.IpAddressNum = Domain.Utilities.GetNumericIP("10.1.2.3");
            new GeoLocator(new LookupService(Path.Combine(Locations, "Locations.xml"), LookupService.GEOIP_STANDARD)).Geolocate(session);

            Assert.Equal("AU", session.CountryCode);
            Assert.Equal("Sydney", session.CityName);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }
    }
}
