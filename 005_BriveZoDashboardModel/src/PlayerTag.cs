namespace BriveZo.Dashboard.Model
{
    using System;

    /// <summary>
    /// Player Tag Object
    /// </summary>
    public class PlayerTag
    {
        #region Properties

        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Player
        /// </summary>
        public Player Player { get; set; }

        /// <summary>
        /// Full Name
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Tag
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Version
        /// </summary>
        public string Version { get; set; }

        #endregion

        #region Overrides

        /// <summary>
        /// String representation
        /// </summary>
        /// <returns>Formatted Player Tag</returns>
        public override string ToString()
        {
            // Null check
            if (this.Player == null)
            {
                return "Unknown";
            }

            // Check version
            if (string.IsNullOrEmpty(this.Version))
            {
                return this.Player.Name;
            }

            return string.Format("{0} ({1})", this.Player.Name, this.Version);
        }

        #endregion
    }
}
