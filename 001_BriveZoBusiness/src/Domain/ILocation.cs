namespace BriveZo.Business.Domain {
    /// <summary>Base interface to describe a localization</summary>
    public interface ILocation {
        string Name { get; set; }

        /// <summary>The longitude, the angular distance east or west between a hypothetical north/south reference line (the prime meridian, by convention in Greenwich, England) and the Prime Meridian through any vertical line that intersects Earth.</summary>
        decimal Longitude { get; set; }

        /// <summary>The latitude, the angular distance north or south between a hypothetical east/west reference line (the equator) and any location on Earth.</summary>
        decimal Latitude { get; set; }
    }
}
