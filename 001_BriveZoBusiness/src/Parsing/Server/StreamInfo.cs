using System.Collections.Generic;
using BriveZo.Business.Domain;

namespace BriveZo.Business.Parsing.Server
{
    /// <summary>What a streaming server says of its stream: name, state and listeners</summary>
    public class StreamInfo
    {
        public StreamInfo()
        {
            this.Users = new List<Listener>();
        }

        public string Name { get; set; }

        public ServerState State { get; set; }

        public int ConcurrentUsers { get; set; }

        public List<Listener> Users { get; set; }

        /// <summary>Reads the information a streaming server has loaded</summary>
        public static StreamInfo FromStreamingServer(IStreamingServer streamingServer)
        {
            StreamInfo info = new StreamInfo();
            info.Name = streamingServer.Name;
            info.State = streamingServer.ServerState;

            int concurrentUsers;
            int.TryParse(streamingServer.CurrentListeners, out concurrentUsers);
            info.ConcurrentUsers = concurrentUsers;

            foreach (IListener listener in streamingServer.ServerListeners)
            {
                info.Users.Add(Listener.FromInterface(listener));
            }

            return info;
        }
    }
}
