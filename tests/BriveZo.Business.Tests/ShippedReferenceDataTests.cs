using System;
using System.Collections.Generic;
using System.IO;
using BriveZo.Business.Core.Commands;
using BriveZo.Business.Domain;
using BriveZo.Business.Strategies;
using BriveZo.Business.Utilities;
using Xunit;

namespace BriveZo.Business.Tests
{
    public class ShippedReferenceDataTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "brivezo-shipped-" + Guid.NewGuid().ToString("N"));

        public ShippedReferenceDataTests()
        {
            Assert.False(ExtractReferenceDataCommand.Create(folder).Execute().HasError);
        }

        [Fact]
        public void TheShippedArchiveHoldsItsVersionAndTheDashboardsCountries()
        {
            Assert.Equal(new Version(BriveZo.Resources.Properties.Resources.ReferenceDataVersion), VersionChecker.CheckLocalReferenceDataVersion(folder));

            // as the Dashboard reads its countries, without storing them
            IList<Country> countries = new LocationsImporter().ImportCountries(Path.Combine(folder, "Locations/GeoIP.dat"), null, false);
            Assert.Contains(countries, c => c.Code == "AU" && c.Name == "Australia");
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }
    }
}
