using System;

namespace BriveZo.Business.Domain {

    /// <summary>Base interface to describe a server event</summary>
    public interface IServerEvent {

        /// <summary>Time of the event</summary>
        DateTime? Begin { get; set; }

        /// <summary>The server firing the event</summary>
        Server Server { get; set; }

        /// <summary>The type of event</summary>
        ServerEventTypes Type { get; }

        /// <summary>9 digits integer: ip address converted from [xxx].[xxx].[xxx].[xxx]</summary>
        long IpAddressNum { get; set; }
    }
}
