using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Parsing;
using NHibernate;
using NHibernate.Criterion;

namespace BriveZo.Business.Managers
{
    /// <summary>
    /// Stores what the parsers read (sessions, events) and keeps the stored sessions up to date:
    /// closing them, their peak counts and their geolocation.
    /// </summary>
    public static class ServerEventManager
    {
        #region Constants

        /// <summary>Extensions of files in a log folder that are not log files</summary>
        public const string REGEX_LOGFILE_EXTENSION_RECEIVE_STREAMS = ".rcvs";
        public const string REGEX_LOGFILE_EXTENSION_RECEIVE_SESSIONS = ".rcvss";
        public const string REGEX_LOGFILE_EXTENSION_RECEIVE_ALL = ".rcva";
        public const string REGEX_LOGFILE_EXTENSION_ADIRECTSTREAMS = ".ads";
        public const string REGEX_LOGFILE_EXTENSION_HSM = ".hsm";
        public const string REGEX_LOGFILE_EXTENSION_MDB = ".mdb";

        #endregion

        #region Sessions and events

        /// <summary>
        /// Saves the parsed sessions of a server, geolocated when a lookup service is given. With
        /// <paramref name="checkForExisting"/>, a session already stored for the same server, IP address and
        /// unique id is merged with the parsed one instead of being stored twice.
        /// </summary>
        public static void PersistAllSessions(ServerSessionCollection sessions, Server server, BackgroundWorker worker, DoWorkEventArgs e,
            ISession session, LookupService lookupService, bool useTransaction, IParser parser, int timeout, bool checkForExisting, int batchSize)
        {
            List<ServerSession> toSave = sessions.Cast<ServerSession>().ToList();
            Persist(toSave, worker, e, session, useTransaction, batchSize, delegate(ServerSession serverSession)
            {
                serverSession.Server = server;

                if (lookupService != null && serverSession.CountryCode == null)
                {
                    Geolocate(serverSession, lookupService.getLocation(serverSession.IpAddressNum));
                }

                ServerSession existing = checkForExisting ? FindExisting(serverSession, session, timeout) : null;
                if (existing != null)
                {
                    if (parser != null)
                        parser.MergerSession(existing, serverSession);
                    else
                        existing.Merge(serverSession);

                    session.Update(existing);
                }
                else
                {
                    session.SaveOrUpdate(serverSession);
                }
            });
        }

        /// <summary>Saves the parsed events of a server</summary>
        public static void PersistEvents(IList<ServerEvent> events, Server server, BackgroundWorker worker, DoWorkEventArgs e,
            ISession session, bool useTransaction, int batchSize)
        {
            Persist(events, worker, e, session, useTransaction, batchSize, delegate(ServerEvent serverEvent)
            {
                serverEvent.Server = server;
                session.Save(serverEvent);
            });
        }

        /// <summary>
        /// A server (re)started at <paramref name="startup"/>: the sessions it still had open end there.
        /// </summary>
        public static void PersistPrimaryMarkerEnd(Server server, DateTime startup, ISession session)
        {
            IList<ServerSession> open = session.CreateCriteria(typeof(ServerSession))
                .Add(Restrictions.Eq("Server", server))
                .Add(Restrictions.IsNull("End"))
                .Add(Restrictions.Le("Begin", startup))
                .List<ServerSession>();

            foreach (ServerSession serverSession in open)
            {
                End(serverSession, startup);
                session.Update(serverSession);
            }
        }

        /// <summary>Ends a session that stayed open longer than its server's maximum time</summary>
        public static void CloseSession(ServerSession serverSession)
        {
            End(serverSession, serverSession.Begin.Value.AddMinutes(serverSession.Server.MaxTime));
            NHibernateSessionManager.Instance.GetSession().Update(serverSession);
        }

        /// <summary>Writes the pending changes of the shared session</summary>
        public static void Flush()
        {
            NHibernateSessionManager.Instance.GetSession().Flush();
        }

        #endregion

        #region Peaks

        /// <summary>Number of sessions of the server in the period whose listener counts are not computed</summary>
        public static int GetSessionsWithPeakToUpdateCount(Server server, DateTime from, DateTime to)
        {
            return Convert.ToInt32(PeakToUpdateCriteria(NHibernateSessionManager.Instance.GetSession(), server, from, to)
                .SetProjection(Projections.RowCount())
                .UniqueResult());
        }

        /// <summary>
        /// Computes, for the sessions of the server in the period that lack them, the number of sessions
        /// of the server open when each began and when it ended.
        /// </summary>
        public static void UpdatePeakSessions(DateTime from, DateTime to, Server server, ISession session, BackgroundWorker worker,
            string processKey, int batchSize, int total)
        {
            int done = 0;
            while (done < total)
            {
                IList<ServerSession> batch = PeakToUpdateCriteria(session, server, from, to)
                    .AddOrder(Order.Asc("Begin"))
                    .SetMaxResults(batchSize)
                    .List<ServerSession>();
                if (batch.Count == 0)
                    break;

                foreach (ServerSession serverSession in batch)
                {
                    serverSession.ListenersBegin = CountOpenAt(session, server, serverSession.Begin.Value);
                    if (serverSession.End != null)
                        serverSession.ListenersEnd = CountOpenAt(session, server, serverSession.End.Value);
                    session.Update(serverSession);
                }

                session.Flush();
                done += batch.Count;

                if (worker != null)
                {
                    int percent = Math.Min(100, done * 100 / total);
                    worker.ReportProgress(percent, new BriveZo.Core.Win.ProgressWithCode(processKey, string.Format("{0} of {1} sessions updated", done, total), percent));
                    if (worker.CancellationPending)
                        break;
                }
            }
        }

        #endregion

        #region Geolocation

        /// <summary>Number of IP addresses of the report's sessions that have no country yet</summary>
        public static int GetNotGeolocalizedIpAddressesCount(ReportFilters filters)
        {
            return Convert.ToInt32(NotGeolocalizedCriteria(filters)
                .SetProjection(Projections.CountDistinct("IpAddressNum"))
                .UniqueResult());
        }

        /// <summary>Up to <paramref name="batchSize"/> IP addresses of the report's sessions that have no country yet</summary>
        public static IList<long> GetNotGeolocalizedIpAddresses(ReportFilters filters, int batchSize)
        {
            return NotGeolocalizedCriteria(filters)
                .SetProjection(Projections.Distinct(Projections.Property("IpAddressNum")))
                .SetMaxResults(batchSize)
                .List<long>();
        }

        /// <summary>Gives the sessions of each IP address that have no country the location found for it</summary>
        public static void GeolocalizeIpAddresses(Dictionary<long, GeoLocation> locations)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            foreach (KeyValuePair<long, GeoLocation> location in locations)
            {
                session.CreateQuery("update ServerSession s set s.CountryCode = :country, s.CityName = :city where s.IpAddressNum = :ip and s.CountryCode is null")
                    .SetString("country", location.Value.countryCode)
                    .SetString("city", location.Value.city)
                    .SetInt64("ip", location.Key)
                    .ExecuteUpdate();
            }
        }

        #endregion

        #region Helpers

        private static void Persist<T>(IList<T> items, BackgroundWorker worker, DoWorkEventArgs e, ISession session, bool useTransaction,
            int batchSize, Action<T> save)
        {
            ITransaction transaction = useTransaction ? session.BeginTransaction() : null;
            try
            {
                for (int i = 0; i < items.Count; i++)
                {
                    save(items[i]);

                    if ((i + 1) % Math.Max(1, batchSize) == 0 || i == items.Count - 1)
                    {
                        session.Flush();
                        if (worker != null && worker.WorkerReportsProgress)
                            worker.ReportProgress((i + 1) * 100 / items.Count, string.Format("{0} / {1}", i + 1, items.Count));
                    }

                    if (worker != null && worker.CancellationPending)
                    {
                        if (e != null)
                            e.Cancel = true;
                        break;
                    }
                }

                if (transaction != null)
                    transaction.Commit();
            }
            catch
            {
                if (transaction != null && transaction.IsActive)
                    transaction.Rollback();
                throw;
            }
        }

        private static void End(ServerSession serverSession, DateTime end)
        {
            serverSession.End = end;
            serverSession.Duration = Math.Max(0L, (long)(end - serverSession.Begin.Value).TotalSeconds);
        }

        private static void Geolocate(ServerSession serverSession, GeoLocation location)
        {
            if (location == null)
                return;

            serverSession.CountryCode = location.countryCode;
            serverSession.CityName = location.city;
        }

        private static ServerSession FindExisting(ServerSession serverSession, ISession session, int timeout)
        {
            ICriteria criteria = session.CreateCriteria(typeof(ServerSession))
                .Add(Restrictions.Eq("Server", serverSession.Server))
                .Add(Restrictions.Eq("IpAddressNum", serverSession.IpAddressNum))
                .Add(Restrictions.Eq("UniqueId", serverSession.UniqueId))
                .SetMaxResults(1);
            if (NHibernateSessionManager.CanSetTimeout())
                criteria.SetTimeout(timeout);

            return criteria.UniqueResult<ServerSession>();
        }

        private static ICriteria PeakToUpdateCriteria(ISession session, Server server, DateTime from, DateTime to)
        {
            return session.CreateCriteria(typeof(ServerSession))
                .Add(Restrictions.Eq("Server", server))
                .Add(Restrictions.Lt("ListenersBegin", 0))
                .Add(Restrictions.Between("Begin", from, to));
        }

        private static int CountOpenAt(ISession session, Server server, DateTime time)
        {
            return Convert.ToInt32(session.CreateCriteria(typeof(ServerSession))
                .Add(Restrictions.Eq("Server", server))
                .Add(Restrictions.Le("Begin", time))
                .Add(Restrictions.Or(Restrictions.IsNull("End"), Restrictions.Ge("End", time)))
                .SetProjection(Projections.RowCount())
                .UniqueResult());
        }

        private static ICriteria NotGeolocalizedCriteria(ReportFilters filters)
        {
            return NHibernateSessionManager.Instance.GetSession().CreateCriteria(typeof(ServerSession))
                .Add(Restrictions.In("Server", filters.Servers.ToArray()))
                .Add(Restrictions.Between("Begin", filters.From, filters.To))
                .Add(Restrictions.IsNull("CountryCode"));
        }

        #endregion
    }
}
