/*
 * Converts a MediaProgram to and from a plain copy that holds its name and one stream snapshot per
 * server, with each server handled by DashboardLayoutStream.FromStream or ToStream. Restoring
 * builds new MediaProgram and Server objects rather than reusing the originals.
 */
using System;
using System.Collections.Generic;

using BriveZo.Business.Domain;

namespace BriveZo.Dashboard.Presentation
{
    /// <summary>
    /// Binary serialization of this type also covers both fields, so the stream snapshot type must
    /// stay serializable too.
    /// </summary>
    [Serializable]
    public class DashboardLayoutChannel
    {
        private String channelName;
        private List<DashboardLayoutStream> dashboardLayoutStreams;

        public DashboardLayoutChannel()
        {
        }

        public String Name
        {
            get { return this.channelName; }
            set { this.channelName = value; }
        }

        /// <summary>
        /// This is null on a newly constructed instance until it is set, and ToChannel enumerates
        /// it.
        /// </summary>
        public List<DashboardLayoutStream> Streams
        {
            get { return this.dashboardLayoutStreams; }
            set { this.dashboardLayoutStreams = value; }
        }

        public static DashboardLayoutChannel FromChannel(MediaProgram channel)
        {
            DashboardLayoutChannel dashboardLayoutChannel = new DashboardLayoutChannel();

            dashboardLayoutChannel.Name = channel.Name;
            // A fresh list receives the snapshots in the channel's server order.
            dashboardLayoutChannel.Streams = new List<DashboardLayoutStream>();

            foreach (Server currentServer in channel.Servers)
            {
                dashboardLayoutChannel.Streams.Add(DashboardLayoutStream.FromStream(currentServer));
            }

            return dashboardLayoutChannel;
        }

        public static MediaProgram ToChannel(DashboardLayoutChannel layoutChannel)
        {
            MediaProgram mediaProgram = new MediaProgram();

            mediaProgram.Name = layoutChannel.Name;

            foreach (DashboardLayoutStream currentRadioStream in layoutChannel.Streams)
            {
                Server server = DashboardLayoutStream.ToStream(currentRadioStream);
                // Each rebuilt server is linked back to the new program that now owns it.
                server.MediaProgram = mediaProgram;
                mediaProgram.Servers.Add(server);
            }

            return mediaProgram;
        }
    }
}
