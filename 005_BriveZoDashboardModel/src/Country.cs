namespace BriveZo.Dashboard.Model
{
    /// <summary>
    /// Country
    /// </summary>
    public class Country
    {
        #region Properties

        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// ISO code, two letters
        /// </summary>
        public string IsoCode2 { get; set; }

        /// <summary>
        /// ISO code, three letters
        /// </summary>
        public string IsoCode3 { get; set; }

        /// <summary>
        /// ISO country name
        /// </summary>
        public string IsoCountry { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Latitude
        /// </summary>
        public decimal Latitude { get; set; }

        /// <summary>
        /// Longitude
        /// </summary>
        public decimal Longitude { get; set; }

        /// <summary>
        /// Latitude of the top left corner
        /// </summary>
        public decimal LatitudeTopLeft { get; set; }

        /// <summary>
        /// Longitude of the top left corner
        /// </summary>
        public decimal LongitudeTopLeft { get; set; }

        /// <summary>
        /// Latitude of the bottom right corner
        /// </summary>
        public decimal LatitudeBottomRight { get; set; }

        /// <summary>
        /// Longitude of the bottom right corner
        /// </summary>
        public decimal LongitudeBottomRight { get; set; }

        #endregion
    }
}
