/*
 * Gathers a live monitoring snapshot: active sessions, recent media messages and sessions, stream
 * statuses, server status, and recent connection, disconnection and viewer histories. Each
 * collection getter creates an empty instance when its field is null, so reads never return null,
 * even right after null is assigned. GetLocations groups the active sessions by Location equality.
 */
using System;
using System.Collections.Generic;

namespace BriveZo.Business.Domain.Summaries
{
    [Serializable]
    public class RealTimeData
    {
        private IList<ServerSession> _activeSessions;
        private IList<FormattedServerMessage> _lastMedias;
        private ServerSessionCollection _lastSessions;
        private AggregatedHistoryList _lastViewers;
        private AggregatedHistoryList _lastDeconnections;
        private AggregatedHistoryList _lastConnections;
        private ServerStatus _serverStatus;
        /// <summary>
        /// Created lazily under streamStatuesLock, so concurrent first reads share one list. The
        /// lock covers only that creation, so code sharing the list must synchronise its own use of
        /// it.
        /// </summary>
        private volatile IList<StreamMonitor> _streamStatuses;
        private object streamStatuesLock = new object();

        public RealTimeData()
        {
            // Mode starts as Xml.
            Mode = RealTimeMode.Xml;
        }
        
        
        public IList<ServerSession> ActiveSessions
        {
            get { return _activeSessions ?? (_activeSessions = new List<ServerSession>()); }
            set { _activeSessions = value; }
        }

        public IList<FormattedServerMessage> LastMedias
        {
            get { return _lastMedias ?? (_lastMedias = new List<FormattedServerMessage>()); }
            set { _lastMedias = value; }
        }

        public ServerSessionCollection LastSessions
        {
            get { return _lastSessions ?? (_lastSessions = new ServerSessionCollection()); }
            set { _lastSessions = value; }
        }

        /// <summary>
        /// There is no setter, so statuses can only be added through the returned list reference.
        /// </summary>
        public IList<StreamMonitor> LastStatuses
        {
            get
            {
                lock (streamStatuesLock)
                {
                    return _streamStatuses ?? (_streamStatuses = new List<StreamMonitor>());
                }
            }
        }

        public AggregatedHistoryList LastConnections
        {
            get { return _lastConnections ?? (_lastConnections = new AggregatedHistoryList()); }
            set { _lastConnections = value; }
        }

        public AggregatedHistoryList LastDeconnections
        {
            get { return _lastDeconnections ?? (_lastDeconnections = new AggregatedHistoryList()); }
            set { _lastDeconnections = value; }
        }
        public AggregatedHistoryList LastViewers
        {
            get { return _lastViewers ?? (_lastViewers = new AggregatedHistoryList()); }
            set { _lastViewers = value; }
        }

        public RealTimeMode Mode { get; set; }

        public ServerStatus ServerStatus
        {
            get { return _serverStatus ?? (_serverStatus = new ServerStatus()); }
            set { _serverStatus = value; }
        }

        /// <summary>
        /// Builds a new list on every read. Contains and IndexOf rely on Location equality: a
        /// session whose Location is already present is appended to that Location's Sessions, and
        /// otherwise a new Location built from the session is added.
        /// </summary>
        public IList<Location> GetLocations
        {
            get
            {
                IList<Location> locations = new List<Location>();
                if (ActiveSessions != null)
                {
                    Location location;
                    foreach (ServerSession serverSession in ActiveSessions)
                    {
                        location = new Location(serverSession);
                        if(!locations.Contains(location))
                        {
                            locations.Add(new Location(serverSession));
                        } else
                        {
                            locations[locations.IndexOf(location)].Sessions.Add(serverSession);
                            
                        }
                    }
                }
                return locations;
            }
        }
    }
}
