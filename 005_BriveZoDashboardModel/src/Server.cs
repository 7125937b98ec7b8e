namespace BriveZo.Dashboard.Model
{
    using System;
    using System.Linq;

    /// <summary>
    /// Server object
    /// </summary>
    public class Server
    {
        #region Properties

        /// <summary>
        /// Display in selection or active sessions for monitoring
        /// </summary>
        public virtual bool Active { get; set; } 

        /// <summary>
        /// Current Load Percentage %
        /// </summary>
        public virtual decimal CurrentLoad
        {
            get
            {
                if (this.MaxViewers > 0)
                {
                    return Convert.ToDecimal(this.CurrentViewers) / Convert.ToDecimal(this.MaxViewers) * 100;
                }
                else
                {
                    return 0;
                }
            }
        }
        
        /// <summary>
        /// Bandwidth used (Bitrate * Viewers)
        /// </summary>
        public virtual long Bandwidth
        {
            get
            {
                return ((long)this.CurrentViewers * this.BitRate * 1024);
            }
        }

        /// <summary>
        /// Bandwidth used (Bitrate * Viewers)
        /// </summary>
        public virtual string BandwidthFormatted
        {
            get
            {
                var result = (decimal)this.Bandwidth;

                if (this.BitRate == 0)
                {
                    return "***";
                }
                
                return string.Format("{0} Mbps", (result / 1048576).ToString("0.00"));
            }
        }
        
        /// <summary>
        /// Current Caster satus
        /// </summary>
        public virtual ServerState CurrentStatusValue { get; set; }

        /// <summary>
        /// Current viewer count
        /// </summary>
        public virtual int CurrentViewers { get; set; }

        /// <summary>
        /// First event for day
        /// </summary>
        public virtual DateTime? FirstEvent { get; set; }

        /// <summary>
        /// First failure for day
        /// </summary>
        public virtual DateTime? FirstFailure { get; set; }

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        public virtual string Host { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        public virtual int Id { get; set; }

        /// <summary>
        /// Last event for this day
        /// </summary>
        public virtual DateTime? LastEvent { get; set; }

        /// <summary>
        /// Last timestamp from casters
        /// </summary>
        public virtual DateTime LastStatusDate { get; set; }

        /// <summary>
        /// Last Caster status from caster ping
        /// </summary>
        public virtual ServerState LastStatusValue { get; set; }

        /// <summary>
        /// Last record updated
        /// </summary>
        public virtual DateTime? LastUpdated { get; set; }

        /// <summary>
        /// Maximum viewers during day
        /// </summary>
        public virtual int MaxViewers { get; set; }

        /// <summary>
        /// Bitrate
        /// </summary>
        public virtual int BitRate { get; set; }
        
        /// <summary>
        /// If this server is being monitored
        /// </summary>
        public virtual bool Monitored { get; set; }
        
        /// <summary>
        /// Name of the ice cast server
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// Channel being monitored (stream MP3 name)
        /// </summary>
        public virtual string Channel { get; set; }

        /// <summary>
        /// Port Number for stream
        /// </summary>
        public virtual int Port { get; set; }

        /// <summary>
        /// Count of unique players on this server
        /// </summary>
        public virtual int ReachCount { get; set; }

        /// <summary>
        /// Stream encoding
        /// </summary>
        public virtual StreamEncodings StreamEncoding { get; set; }

        /// <summary>
        /// Timezone
        /// </summary>
        public virtual int TimeZone { get; set; }

        #endregion

        #region Overrides

        /// <summary>
        /// String representation
        /// </summary>
        /// <returns>Name of server</returns>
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
