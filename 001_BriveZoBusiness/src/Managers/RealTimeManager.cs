using System;
using System.Collections.Generic;
using System.ComponentModel;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Parsing.Server;

namespace BriveZo.Business.Managers
{
    /// <summary>
    /// Fills the dashboard's RealTimeData: live, from what each streaming server says now (its status and
    /// its listeners, geolocated); in archive mode, from the sessions and statuses the database holds.
    /// </summary>
    public static class RealTimeManager
    {
        private const string StatusCacheKey = "#RealTimeStatus";
        private const string InfoCacheKey = "#RealTimeInfo";

        /// <param name="maxDurationInRealTimeReports">Sessions open longer than this many seconds are left out (0: none)</param>
        /// <param name="span">How far back the history lists (viewers, statuses, ended sessions) reach</param>
        /// <param name="internalCache">Seconds a server's answers are kept before it is asked again</param>
        public static void FillRealTimeDataAndGeolocateSessions(Profile profile, RealTimeData realTimeData, IList<Server> servers, RealTimeMode? mode,
            int maxDurationInRealTimeReports, BackgroundWorker worker, GeoLocator geoLocator, TimeSpan span, int internalCache)
        {
            DateTime now = DateTime.Now;
            DateTime from = now - span;

            if (mode == RealTimeMode.Archive)
            {
                FillFromDatabase(realTimeData, servers, maxDurationInRealTimeReports, worker, from, now);
                return;
            }

            List<ServerSession> sessions = new List<ServerSession>();
            ServerStatus total = new ServerStatus();

            foreach (Server server in servers)
            {
                if (worker != null && worker.CancellationPending)
                    return;

                // The listeners first: an Icecast status check opens the stream itself for a moment.
                StreamInfo info = CachedServerHelper.LoadStreamInfo(server, internalCache, InfoCacheKey);
                ServerStatus status = CachedServerHelper.GetServerStatus(server, internalCache, StatusCacheKey);
                AddStatus(realTimeData, StreamMonitor.Create(server, status, now, false), from);

                total.Listeners += status.Listeners;
                total.MaxViewers += status.MaxViewers;
                if (status.State == ServerState.Up || total.State != ServerState.Up && status.State > total.State)
                    total.State = status.State;

                foreach (Listener listener in info.Users)
                {
                    ServerSession session = CreateSession(server, listener, status.Listeners, now);
                    if (maxDurationInRealTimeReports > 0 && (now - session.Begin.Value).TotalSeconds > maxDurationInRealTimeReports)
                        continue;

                    if (geoLocator != null)
                        geoLocator.Geolocate(listener, session);
                    sessions.Add(session);
                }
            }

            lock (realTimeData.ActiveSessions)
            {
                List<ServerSession> previous = new List<ServerSession>(realTimeData.ActiveSessions);
                foreach (ServerSession session in sessions)
                {
                    ServerSession known = previous.Find(s => s.Server == session.Server && s.IpAddressNum == session.IpAddressNum && s.Player.Tag == session.Player.Tag);
                    if (known != null)
                    {
                        previous.Remove(known);
                        session.Begin = known.Begin;
                    }
                    else
                    {
                        realTimeData.LastConnections.Add(new AggregatedHistory(now, 1, "{0}", session.IpAddress));
                    }
                }

                foreach (ServerSession ended in previous)
                {
                    ended.End = now;
                    ended.Duration = (long)(now - ended.Begin.Value).TotalSeconds;
                    realTimeData.LastSessions.Add(ended);
                    realTimeData.LastDeconnections.Add(new AggregatedHistory(now, 1, "{0}", ended.IpAddress));
                }

                realTimeData.ActiveSessions.Clear();
                foreach (ServerSession session in sessions)
                    realTimeData.ActiveSessions.Add(session);
            }

            realTimeData.LastSessions.Prune(from);
            realTimeData.LastViewers.Add(new AggregatedHistory(now, total.Listeners, "{0}"));
            Prune(realTimeData.LastViewers, from);
            Prune(realTimeData.LastConnections, from);
            Prune(realTimeData.LastDeconnections, from);
            realTimeData.ServerStatus = total;
        }

        private static ServerSession CreateSession(Server server, IListener listener, int listeners, DateTime now)
        {
            int seconds;
            ServerSession session = new ServerSession();
            session.Server = server;
            session.IpAddressNum = Domain.Utilities.GetNumericIP(listener.IpAddress);
            session.Player = new PlayerTag(listener.UserAgent ?? string.Empty);
            session.Begin = int.TryParse(listener.ConnectTime, out seconds) ? now.AddSeconds(-seconds) : now;
            session.ListenersBegin = listeners;
            return session;
        }

        private static void FillFromDatabase(RealTimeData realTimeData, IList<Server> servers, int maxDurationInRealTimeReports, BackgroundWorker worker, DateTime from, DateTime now)
        {
            NHibernate.ISession nhSession = NHibernateSessionManager.Instance.GetSession();
            List<ServerSession> active = new List<ServerSession>();
            ServerSessionCollection ended = new ServerSessionCollection();

            foreach (Server server in servers)
            {
                if (worker != null && worker.CancellationPending)
                    return;

                foreach (ServerSession session in ServerSession.GetAllByPeriod(from, now, server, nhSession))
                {
                    if (session.End != null)
                        ended.Add(session);
                    else if (maxDurationInRealTimeReports <= 0 || session.Begin == null || (now - session.Begin.Value).TotalSeconds <= maxDurationInRealTimeReports)
                        active.Add(session);
                }
            }

            lock (realTimeData.ActiveSessions)
            {
                realTimeData.ActiveSessions.Clear();
                foreach (ServerSession session in active)
                    realTimeData.ActiveSessions.Add(session);
            }

            realTimeData.LastSessions = ended;
            lock (realTimeData.LastStatuses)
            {
                realTimeData.LastStatuses.Clear();
                if (servers.Count > 0)
                {
                    foreach (StreamMonitor monitor in StreamMonitor.GetAllByPeriod(from, now, servers, nhSession))
                        realTimeData.LastStatuses.Add(monitor);
                }
            }
        }

        private static void AddStatus(RealTimeData realTimeData, StreamMonitor monitor, DateTime from)
        {
            lock (realTimeData.LastStatuses)
            {
                for (int i = realTimeData.LastStatuses.Count - 1; i >= 0; i--)
                {
                    if (realTimeData.LastStatuses[i].TimeStamp < from)
                        realTimeData.LastStatuses.RemoveAt(i);
                }
                realTimeData.LastStatuses.Add(monitor);
            }
        }

        private static void Prune(AggregatedHistoryList history, DateTime from)
        {
            for (int i = history.Count - 1; i >= 0; i--)
            {
                if (((AggregatedHistory)history[i]).TimeStamp < from)
                    history.RemoveAt(i);
            }
        }
    }
}
