namespace BriveZo.Dashboard.Model
{
    using System;

    /// <summary>
    /// Player Object
    /// </summary>
    public class Player
    {
        #region Properties

        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Url
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Type of player
        /// </summary>
        public PlayerTypes Type { get; set; }

        /// <summary>
        /// Platform
        /// </summary>
        public PlayerPlatform Platform { get; set; }


        /// <summary>
        /// String representation of player
        /// </summary>
        /// <returns>Formatted Player</returns>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Name))
            {
                return "Unknown";
            }

            return this.Name;
        }
        #endregion
    }
}
