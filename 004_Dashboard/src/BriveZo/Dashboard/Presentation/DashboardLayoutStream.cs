/*
 * Holds a stream server's connection and playback settings in a serializable record and converts
 * it to and from the business Server object, field by field. FromStream and ToStream are inverses.
 * A field added to one must also be added to the other, or it is lost when a saved layout is read
 * back.
 */
using System;

namespace BriveZo.Dashboard.Presentation
{
    [Serializable]
    public class DashboardLayoutStream
    {
        public int BitRate { get; set; }

        public String Host { get; set; }

        public String Login { get; set; }

        public String Mount { get; set; }

        public String Name { get; set; }

        public String Password { get; set; }

        public int MaxUsers { get; set; }

        public int Port { get; set; }

        public BriveZo.Business.Domain.ServerTypes Type { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// Every field of stream is read, so a null stream throws at the first access.
        /// </summary>
        public static DashboardLayoutStream FromStream(BriveZo.Business.Domain.Server stream)
        {
            DashboardLayoutStream newLayoutStream = new DashboardLayoutStream();

            newLayoutStream.BitRate = stream.BitRate;
            newLayoutStream.Host = stream.Host;
            newLayoutStream.Login = stream.Login;
            newLayoutStream.Mount = stream.Mount;
            newLayoutStream.Name = stream.Name;
            newLayoutStream.Password = stream.Password;
            newLayoutStream.Port = stream.Port;
            // Type is the same enum on both sides, so it needs no mapping in this direction.
            newLayoutStream.Type = stream.Type;
            newLayoutStream.Active = stream.Active;
            // The layout's MaxUsers carries the Server's MaxViewers. Both hold the same listener
            // limit under different names.
            newLayoutStream.MaxUsers = stream.MaxViewers;

            return newLayoutStream;
        }

        public static BriveZo.Business.Domain.Server ToStream(DashboardLayoutStream layoutStream)
        {
            BriveZo.Business.Domain.Server newStream = new BriveZo.Business.Domain.Server();

            newStream.BitRate = layoutStream.BitRate;
            newStream.Host = layoutStream.Host;
            newStream.Login = layoutStream.Login;
            newStream.Mount = layoutStream.Mount;
            newStream.Name = layoutStream.Name;
            newStream.Password = layoutStream.Password;
            newStream.Port = layoutStream.Port;
            newStream.Type = (BriveZo.Business.Domain.ServerTypes) (layoutStream == null ? 1 : (int) layoutStream.Type);
            newStream.Active = layoutStream.Active;
            newStream.MaxViewers = layoutStream.MaxUsers;

            return newStream;
        }
    }
}
