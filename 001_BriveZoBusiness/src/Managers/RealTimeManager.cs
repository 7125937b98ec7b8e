using System;
using System.Collections.Generic;
using System.ComponentModel;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Parsing.Server;
using NHibernate;

namespace BriveZo.Business.Managers
{
    /// <summary>Fills the real time data of a profile: who listens now on each of its servers</summary>
    public static class RealTimeManager
    {
        private const string CacheKey = "RealTime";

        /// <summary>
        /// Reads the current listeners of each server, from the servers themselves (live) or from the sessions the
        /// collector stored over the last <paramref name="span"/> (archive); sessions begun more than
        /// <paramref name="maxDuration"/> minutes ago are left out; each listener is geolocated.
        /// </summary>
        public static void FillRealTimeDataAndGeolocateSessions(Profile profile, RealTimeData realTimeData, IList<Server> servers,
            RealTimeMode? mode, int maxDuration, BackgroundWorker worker, GeoLocator geoLocator, TimeSpan span, int internalCache)
        {
            if (profile == null || servers == null)
                return;

            DateTime now = DateTime.Now;
            List<ServerSession> active = new List<ServerSession>();
            ServerStatus total = new ServerStatus();

            foreach (Server server in servers)
            {
                if (worker != null && worker.CancellationPending)
                    return;

                int count = 0;
                foreach (ServerSession session in mode == RealTimeMode.LogFile ? FromDatabase(server, now - span, now, realTimeData) : FromServer(server, internalCache, now))
                {
                    if (maxDuration > 0 && session.Begin < now.AddMinutes(-maxDuration))
                        continue;

                    if (geoLocator != null)
                        geoLocator.Geolocate(session);

                    active.Add(session);
                    count++;
                }

                realTimeData.LastViewers.Add(new AggregatedHistory(now, count, "HH:mm", server.Name));

                // Live, the server's status too, asked after its listeners: an Icecast status check opens the stream itself for a moment.
                if (mode != RealTimeMode.LogFile)
                    AddStatus(realTimeData, server, internalCache, now, now - span, total);
            }

            if (mode != RealTimeMode.LogFile)
                realTimeData.ServerStatus = total;
            realTimeData.ActiveSessions = active;
            realTimeData.LastViewers.Trim(now - span, now);
        }

        private static IEnumerable<ServerSession> FromServer(Server server, int cacheTime, DateTime now)
        {
            StreamInfo info = CachedServerHelper.LoadStreamInfo(server, cacheTime, CacheKey);
            List<ServerSession> sessions = new List<ServerSession>();
            if (info == null)
                return sessions;

            foreach (Listener listener in info.Users)
            {
                ServerSession session = new ServerSession();
                session.Server = server;
                session.IpAddressNum = Domain.Utilities.GetNumericIP(listener.IpAddress);

                // servers give the time connected in seconds; anything else counts as connected now
                int seconds;
                session.Begin = int.TryParse(listener.ConnectTime, out seconds) ? now.AddSeconds(-seconds) : now;

                PlayerTag player = new PlayerTag();
                player.Tag = listener.UserAgent;
                session.Player = player;
                sessions.Add(session);
            }

            return sessions;
        }

        /// <summary>Adds the server's status to the last statuses (those older than the span dropped) and to the total: up when one server is</summary>
        private static void AddStatus(RealTimeData realTimeData, Server server, int cacheTime, DateTime now, DateTime from, ServerStatus total)
        {
            ServerStatus status = CachedServerHelper.GetServerStatus(server, cacheTime, CacheKey + "Status");
            total.Listeners += status.Listeners;
            total.MaxViewers += status.MaxViewers;
            if (status.State == ServerState.Up || total.State != ServerState.Up && status.State > total.State)
                total.State = status.State;

            lock (realTimeData.LastStatuses)
            {
                for (int i = realTimeData.LastStatuses.Count - 1; i >= 0; i--)
                {
                    if (realTimeData.LastStatuses[i].TimeStamp < from)
                        realTimeData.LastStatuses.RemoveAt(i);
                }
                realTimeData.LastStatuses.Add(StreamMonitor.Create(server, status, now, false));
            }
        }

        private static IEnumerable<ServerSession> FromDatabase(Server server, DateTime from, DateTime to, RealTimeData realTimeData)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            List<ServerSession> open = new List<ServerSession>();

            foreach (ServerSession serverSession in ServerSession.GetAllByPeriod(from, to, server, session))
            {
                realTimeData.LastSessions.Add(serverSession);
                if (serverSession.End == null)
                    open.Add(serverSession);
            }

            return open;
        }
    }
}
