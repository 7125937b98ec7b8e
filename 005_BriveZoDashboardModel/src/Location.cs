namespace BriveZo.Dashboard.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// Location via IP
    /// </summary>
    public class Location
    {
        #region Properties

        /// <summary>
        /// Latitude Value
        /// </summary>
        public decimal Latitude { get; set; }
        
        /// <summary>
        /// Longitude Value
        /// </summary>
        public decimal Longitude { get; set; }

        /// <summary>
        /// Name of the location
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Sessions for this location
        /// </summary>
        public IList<ServerSession> Sessions { get; set; }

        #endregion

        #region Overrides

        /// <summary>
        /// Checks equality
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns>Equality</returns>
        public override bool Equals(object obj)
        {
            var other = obj as Location;
            if (other == null)
            {
                return false;
            }

            return Latitude.Equals(other.Latitude)
                && Longitude.Equals(other.Longitude);
        }

        /// <summary>
        /// Gets hash code of value
        /// </summary>
        /// <returns>Hash Code</returns>
        public override int GetHashCode()
        {
            return Latitude.GetHashCode() ^ Longitude.GetHashCode();
        }
        #endregion
    }
}
