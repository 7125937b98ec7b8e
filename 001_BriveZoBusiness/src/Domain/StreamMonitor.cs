/*
 * Records per-minute samples of a stream, holding state, listeners, bandwidth, current content and
 * machine, in the StreamMonitor table, and supplies the queries and bulk jobs around them. Samples
 * arrive live through the Create overloads or are rebuilt for a period from session data, and
 * rebuilt rows carry the machine name GENERATED. MustUpdate reports whether any minute of a loaded
 * period is missing or dirty. The two generators take the same loaded list plus an open session,
 * insert missing minutes, correct changed or dirty ones, and flush every 250 changes. SetDirty
 * marks generated rows so they count as needing an update again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using log4net;
using NHibernate.Mapping.Attributes;
using NHibernate;
using BriveZo.Core.Win;
using NHibernate.Transform;
using NHibernate.Type;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Business.Domain.Base;
using BriveZo.Business.Managers;

namespace BriveZo.Business.Domain
{
    [Serializable]
    [Class(Table = "StreamMonitor")]
    public class StreamMonitor : DomainObject<StreamMonitor>
    {
        #region Variables

        public static ILog log = LogManager.GetLogger(typeof(StreamMonitor));
        /// <summary>
        /// Machine value that marks rows built from session data instead of sampled live; SetDirty
        /// touches only rows carrying it.
        /// </summary>
        private const string STR_GENERATED = "GENERATED";
        private string _currentContent;

        #endregion Variables

        public StreamMonitor() { }

        #region Properties

        /// <summary>
        /// Stored in the StreamId column and fetched with a join whenever a monitor is loaded.
        /// </summary>
        [ManyToOne(Access = "property", Column = "StreamId", NotNull = false, ClassType = typeof(Server), Fetch = NHibernate.Mapping.Attributes.FetchMode.Join, Index = "IDX_STREAMMON_SERVERID")]
        public virtual Server Stream
        {
            get;
            set;
        }
        [Property(NotNull = true, Access = "property", Index = "IDX_STREAMMON_TS", Column = "TimeStamp")]
        public virtual DateTime TimeStamp
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "State")]
        public virtual ServerState State
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "CurrentUsers")]
        public virtual int CurrentUsers
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "CurrentBandwidth")]
        public virtual decimal CurrentBandwidth
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Type="string", Column = "CurrentContent", Length=500)]
        public virtual string CurrentContent
        {
            get { return _currentContent; }
            // Keeps the value within the 500-character column: a 620-character title is cut to its
            // first 500 characters, while null and shorter values pass through unchanged.
            set { _currentContent = value != null && value.Length > 500 ? value.Substring(0, 500) : value; }
        }

        [Property(NotNull = false, Access = "property", Index = "IDX_STREAMMON_MACHINE", Column = "Machine")]
        public virtual string Machine
        {
            get;
            set;
        }

        [Property(NotNull = false, Access = "property", Column = "MaxUsers")]
        public virtual int MaxUsers
        {
            get;
            set;
        }

        /// <summary>
        /// Set by SetDirty and cleared by both generators; MustUpdate treats a dirty minute the
        /// same as a missing one.
        /// </summary>
        [Property(NotNull=true, Access = "property", Column = "IsDirty")]
        public virtual bool IsDirty
        {
            get;
            set;
        }

        #endregion Properties

        #region Static Methods

        /// <summary>
        /// Builds through the three-argument overload and then replaces its current-minute stamp
        /// with the given time. When persist is true, that overload has already saved and flushed
        /// before this assignment.
        /// </summary>
        internal static StreamMonitor Create(Server server, ServerStatus status, DateTime timestamp, bool persist)
        {
            StreamMonitor monitor = Create(server, status, persist);
            monitor.TimeStamp = timestamp;
            return monitor;
        }

        /// <summary>
        /// Builds an unsaved sample already marked Up; MaxUsers, bandwidth and content keep their
        /// defaults.
        /// </summary>
        public static StreamMonitor Create(Server server, string machine, int users, DateTime timestamp)
        {
            StreamMonitor monitor = new StreamMonitor() {
                CurrentUsers = users,
                Machine = machine,
                Stream = server,
                TimeStamp = timestamp,
                State = ServerState.Up
            };
            return monitor;
        }
        /// <summary>
        /// Fills a sample from a live status reading, stamped at the current minute with this
        /// machine's name. Bandwidth is listeners times the stream's bit rate, so 120 listeners at
        /// 128 give 15360. With persist set, the sample is saved and flushed at once through the
        /// session manager's current session.
        /// </summary>
        internal static StreamMonitor Create(Server server, ServerStatus status, bool persist)
        {
            StreamMonitor monitor = new StreamMonitor()
            {
                Stream = server,
                MaxUsers = status.MaxViewers,
                State = status.State,
                TimeStamp = thisMinute(),
                CurrentUsers = status.Listeners,
                CurrentBandwidth = (decimal)(status.Listeners * server.BitRate),
                CurrentContent = status.CurrentSong,
                Machine = Environment.MachineName
            };

            if (persist)
            {
                NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession();
                session.Save(monitor);
                session.Flush();
            }
            return monitor;
        }

        /// <summary>
        /// Returns the current local time with seconds and fractions dropped, so samples taken
        /// within the same minute share one timestamp.
        /// </summary>
        private static DateTime thisMinute()
        {
            DateTime rightNow = DateTime.Now;
            return new DateTime(rightNow.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);
        }

        /// <summary>
        /// Runs a bulk HQL update that bypasses loaded objects. It flags every GENERATED row of the
        /// stream whose TimeStamp lies in the inclusive range and returns how many rows changed;
        /// live rows are left alone.
        /// </summary>
        public static int SetDirty(DateTime from, DateTime to, Server stream)
        {
            NHibernate.ISession session = NHibernateSessionManager.Instance.GetSession();
            string hql = "update StreamMonitor set IsDirty = :dirty where TimeStamp >= :from and TimeStamp <= :to and Stream = :streamRef and Machine = :machine";
            int result = session.CreateQuery(hql)
                .SetBoolean("dirty", true)
                .SetDateTime("from", from)
                .SetDateTime("to", to)
                .SetEntity("streamRef", stream)
                .SetAnsiString("machine", STR_GENERATED)
                .ExecuteUpdate();
            return result;
        }

        /// <summary>
        /// Runs a plain SQL delete of every sample for the server, keyed on its Id, and returns the
        /// number of rows deleted. The 420-second timeout is applied only when the session manager
        /// reports that one can be set.
        /// </summary>
        public static int DeleteByServer(Server server, NHibernate.ISession session)
        {
            NHibernate.ISQLQuery query = session.CreateSQLQuery(@"Delete From StreamMonitor where StreamId = :streamId");
            query.SetParameter("streamId", server.Id);
            if (NHibernateSessionManager.CanSetTimeout())
            {
                query.SetTimeout(420); //7 minutes
            }
            int result = query.ExecuteUpdate();
            return result;
        }

        /// <summary>
        /// Both bounds are inclusive, and a null session falls back to the session manager's
        /// current one.
        /// </summary>
        public static IList<StreamMonitor> GetAllByPeriod(DateTime from, DateTime to, IList<Server> servers, ISession session)
        {
            if (session == null)
            {
                session = NHibernateSessionManager.Instance.GetSession();
            }
            IList<StreamMonitor> monitors = session.CreateCriteria(typeof(StreamMonitor))
                .Add(NHibernate.Criterion.Restrictions.InG<Server>("Stream", servers))
                .Add(NHibernate.Criterion.Restrictions.Ge("TimeStamp", from))
                .Add(NHibernate.Criterion.Restrictions.Le("TimeStamp", to))
                .List<StreamMonitor>();
            return monitors;
        }
        /// <summary>
        /// Uses the same inclusive range for a single stream, with the same fallback when no
        /// session is given.
        /// </summary>
        public static IList<StreamMonitor> GetByPeriodAndStream(DateTime from, DateTime to, Server stream, ISession nhibSession)
        {
            ISession session = nhibSession != null ? nhibSession : NHibernateSessionManager.Instance.GetSession();
            ICriteria criteria = session.CreateCriteria(typeof(StreamMonitor));
            criteria
                .Add(NHibernate.Criterion.Restrictions.Eq("Stream", stream))
                .Add(NHibernate.Criterion.Restrictions.Le("TimeStamp", to))
                .Add(NHibernate.Criterion.Restrictions.Ge("TimeStamp", from));
            return criteria.List<StreamMonitor>();
        }
        /// <summary>
        /// Groups by minute but keeps only minutes that are multiples of five, summing CurrentUsers
        /// over all rows in each minute across machines. The window is widened by one minute on
        /// each side before the query runs.
        /// </summary>
        public static IList<HistoricalData> GetAllByPeriodGroupedByHour(DateTime from, DateTime to, Server server, ISession session)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("Select sum(mon.CurrentUsers), year(mon.TimeStamp), month(mon.TimeStamp), day(mon.TimeStamp), hour(mon.TimeStamp), minute(mon.TimeStamp) from [StreamMonitor] as mon ");
            sql.Append("where mon.Stream = :serverRef and mon.TimeStamp >= :from and mon.TimeStamp <= :to ");
            // ROUND with a non-zero third argument truncates, so the test is floor(minute / 5) * 5
            // - minute = 0. Minute 10 gives 2 * 5 - 10 = 0 and is kept; minute 12 gives 2 * 5 - 12
            // = -2 and is dropped.
            sql.Append("and cast(ROUND(CAST(datepart(Minute, mon.TimeStamp) AS FLOAT) / 5, 0, 1) as int) * 5 - datepart(Minute, mon.TimeStamp)  = 0 ");
            sql.Append("group by year(mon.TimeStamp), month(mon.TimeStamp), day(mon.TimeStamp), hour(mon.TimeStamp), minute(mon.TimeStamp) ");
            IQuery query = session.CreateQuery(sql.ToString());
            query.SetEntity("serverRef", server);
            query.SetDateTime("from", from.AddMinutes(-1));
            query.SetDateTime("to", to.AddMinutes(1));
            IList<object> res = query.List<object>();
            IList<HistoricalData> results = new List<HistoricalData>();
            foreach (object[] array in res)
            {
                // Each row holds the sum followed by year, month, day, hour and minute, which are
                // rebuilt here into a timestamp at that minute.
                DateTime timestamp = new DateTime((int)array[1], (int)array[2], (int)array[3], (int)array[4], (int)array[5], 0);
                double value = Convert.ToDouble(array[0]);
                results.Add(new HistoricalData() { TimeStamp = timestamp, Value = value });
            }
            return results;
        }

        /// <summary>
        /// Returns true as soon as a minute, counted from `from` up to but not including `from`
        /// plus the rounded minute span, has no row with exactly that timestamp or has a dirty one.
        /// From 10:00 to 10:03 checks 10:00, 10:01 and 10:02. Rows outside the range are ignored,
        /// the first of any duplicate timestamps wins, and a zero or negative span returns false.
        /// </summary>
        public static bool MustUpdate(IList<StreamMonitor> facts, DateTime from, DateTime to)
        {
            int totalMinutes = Convert.ToInt32((to - from).TotalMinutes);
            IDictionary<DateTime, StreamMonitor> monitors = new Dictionary<DateTime, StreamMonitor>();

            foreach (StreamMonitor fact in facts)
            {
                // Keys must match to the tick, so a row stamped with seconds never counts for its
                // minute.
                if (fact.TimeStamp >= from && fact.TimeStamp <= to && !monitors.ContainsKey(fact.TimeStamp))
                {
                    monitors.Add(fact.TimeStamp, fact);
                }
            }

            for (int index = 0; index < totalMinutes; index++)
            {
                DateTime curr = from.AddMinutes(index);
                if(!monitors.ContainsKey(curr))
                {
                    return true;
                }
                else
                {
                    StreamMonitor temp = monitors[curr];
                    if (temp == null || temp.IsDirty)
                    {
                        return true;
                    }
                    continue;
                }
            }
            return false;
        }
        /// <summary>
        /// Creates one FactYear slot per year from 2000 through the year after the current one
        /// (length is the current year minus 1998). For every session, it adds one to Peak in each
        /// minute slot the session spans, which gives concurrent sessions per minute. Begin times
        /// before 2000 or beyond the last slot produce an index outside the array.
        /// </summary>
        public static FactYear[] GeneratePeaks(DateTime from, DateTime to, Server stream)
        {
            FactYear[] results = new FactYear[DateTime.Now.Year - 1998];
            int i;
            for (i = 0; i < results.Length; i++)
            {
                results[i] = new FactYear();
            }
            // Each row's first two values are read as the session's begin and end times.
            IList<object> res = ServerSession.GetAllByPeriodBeginAndEnd(from, to, stream, null);
            foreach (object[] ary in res)
            {
                DateTime beginTime = Convert.ToDateTime(ary[0]);
                DateTime endTime = Convert.ToDateTime(ary[1]);

                SessionFact temp = null;
                // Steps from the begin time in whole minutes while not past the end, keeping the
                // seconds. A session from 10:00:30 to 10:02:10 therefore counts 10:00 and 10:01
                // only.
                for (; beginTime <= endTime; beginTime = beginTime.AddMinutes(1))
                {
                    temp = results[beginTime.Year - 2000].Months[beginTime.Month - 1].Days[beginTime.Day - 1].Hours[beginTime.Hour].Minutes[beginTime.Minute].GetOrCreate(string.Empty, null, null);
                    temp.Peak += 1;
                }
            }
            return results;
        }

        /// <summary>
        /// Generates more data in the StreamMonitor table from the StreamSession
        /// </summary>
        public static int GenerateWithStreamSessions(DateTime from, DateTime to, Server stream, IList<StreamMonitor> facts, IProgressNotifier notifier, ISession session)
        {
            // Indexes the caller's rows inside the range by exact timestamp, with the first
            // duplicate winning, so each generated minute below can be matched to an existing row.
            IDictionary<DateTime, StreamMonitor> dict = new Dictionary<DateTime, StreamMonitor>();
            foreach (StreamMonitor monitor in facts)
            {
                if (monitor.TimeStamp >= from && monitor.TimeStamp <= to && !dict.ContainsKey(monitor.TimeStamp))
                {
                    dict.Add(monitor.TimeStamp, monitor);
                }
            }
            TimeSpan ts = to - from;
            int totalMinutes = Convert.ToInt32(ts.TotalMinutes);
            if (notifier != null)
            {
                log.InfoFormat("Inserting/updating minutes in StreamMonitor table for server {0}", stream.Name);
                notifier.DisplayMessage(string.Format("Inserting/updating minutes in StreamMonitor table for server {0}", stream.Name));
                notifier.DisplayProgress(5);
            }
            FactYear[] peaks = GeneratePeaks(from, to, stream);
            int totalProcessed = 0;
            int total = 0;
            // The bound is inclusive, so 10:00 to 10:02 visits three minutes, one more than
            // MustUpdate checks for the same range.
            for (int index = 0; index <= totalMinutes; index++)
            {
                DateTime start = from.AddMinutes(index);
                // Truncation keeps the dictionary key and the FactYear slot aligned even when
                // `from` carries seconds.
                DateTime current = ToMinute(start);
                int found = peaks[current.Year - 2000].Months[current.Month - 1].Days[current.Day - 1].Hours[current.Hour].Minutes[current.Minute].Fact.Peak;

                // A missing minute gets a new GENERATED row holding the session count, appended to
                // the caller's list as well as saved. An existing row from any machine is
                // overwritten only when its count differs or it is dirty.
                if (!dict.ContainsKey(current))
                {
                    StreamMonitor monitor = new StreamMonitor()
                    {
                        IsDirty = false,
                        CurrentUsers = found,
                        Stream = stream,
                        TimeStamp = current,
                        Machine = STR_GENERATED
                    };
                    facts.Add(monitor);
                    session.Save(monitor);
                    totalProcessed++;
                }
                else
                {
                    StreamMonitor monitor = dict[current];
                    if (monitor.CurrentUsers != found || monitor.IsDirty)
                    {
                        monitor.CurrentUsers = found;
                        monitor.IsDirty = false;
                        session.Update(monitor);
                        totalProcessed++;
                    }
                }
                total++;
                // Flushes when the change count reaches a multiple of 250. Progress is changes
                // over total minutes: 500 of 1,440 is 34.7, which Convert.ToInt16 rounds to 35.
                if (totalProcessed != 0 && totalProcessed % 250 == 0)
                {
                    session.Flush();
                    if (notifier != null)
                    {
                        int i = Convert.ToInt16(((decimal)totalProcessed / (decimal)totalMinutes) * 100);
                        notifier.DisplayMessage(string.Format("Inserting/updating minutes in StreamMonitor table ({0}/{1}) for server {2}", total, totalMinutes, stream.Name));
                        notifier.DisplayProgress(i);
                    }
                }
            }
            // Writes the remaining changes and reports completion; the return value is inserts
            // plus updates, not minutes visited.
            session.Flush();
            if (notifier != null)
            {
                log.InfoFormat("Inserting/updating minutes in StreamMonitor table ({0}/{1}) for server {2}", totalMinutes, totalMinutes, stream.Name);
                notifier.DisplayMessage(string.Format("Inserting/updating minutes in StreamMonitor table ({0}/{1}) for server {2}", totalMinutes, totalMinutes, stream.Name));
                notifier.DisplayProgress(100);
            }
            return totalProcessed;
        }
        /// <summary>
        /// Performs the same upsert, but takes each minute's count from the database as the largest
        /// NbUsers per minute returned by PeakInfo for the range and stream. The list is filled
        /// between the truncated bounds with a one-minute period before the upsert runs. It returns
        /// how many entries were walked, not how many were saved.
        /// </summary>
        public static int GenerateWithStreamSessionsPeakInfo(DateTime from, DateTime to, Server stream, IList<StreamMonitor> facts, IProgressNotifier notifier, ISession session)
        {
            IDictionary<DateTime, StreamMonitor> dict = new Dictionary<DateTime, StreamMonitor>();
            foreach (StreamMonitor monitor in facts)
            {
                if (monitor.TimeStamp >= from && monitor.TimeStamp <= to && !dict.ContainsKey(monitor.TimeStamp))
                {
                    dict.Add(monitor.TimeStamp, monitor);
                }
            }

            StringBuilder sqlPeak = new StringBuilder();
            sqlPeak.AppendFormat("SELECT ");
            sqlPeak.Append("max([NbUsers]) as [PeakUsers]");
            sqlPeak.Append(@", DATEPART(Year, PeakInfo.PeakMinute) as [Year]");
            sqlPeak.Append(@", DATEPART(Month, PeakInfo.PeakMinute) as [Month] ");
            sqlPeak.Append(@", DATEPART(Day, PeakInfo.PeakMinute) as [Day] ");
            sqlPeak.Append(@", DATEPART(Hour, PeakInfo.PeakMinute) as [Hour] ");
            sqlPeak.Append(@", DATEPART(Minute, PeakInfo.PeakMinute) as [Minute] ");
            sqlPeak.Append(@"FROM ");
            sqlPeak.Append("[PeakInfo](:from, :to, :serverRef)");
            sqlPeak.Append(@"GROUP BY ");
            sqlPeak.Append("DATEPART(Year, PeakInfo.PeakMinute), DATEPART(Month, PeakInfo.PeakMinute), DATEPART(Day, PeakInfo.PeakMinute), DATEPART(Hour, PeakInfo.PeakMinute), DATEPART(Minute, PeakInfo.PeakMinute)");

            IQuery sqlQueryPeak = session.CreateSQLQuery(sqlPeak.ToString());
            sqlQueryPeak.SetDateTime(@"from", from).SetDateTime(@"to", to).SetEntity(@"serverRef", stream);

            if (notifier != null)
            {
                log.InfoFormat("Inserting/updating minutes in StreamMonitor table for server {0}", stream.Name);
                notifier.DisplayMessage(string.Format("Inserting/updating minutes in StreamMonitor table for server {0}", stream.Name));
                notifier.DisplayProgress(5);
            }

            IList<object> rows = sqlQueryPeak.List<object>();
            HistoricalDataList peaks = new HistoricalDataList();
            foreach (object[] ary in rows)
            {
                HistoricalData data = new HistoricalData();
                // ReportingHelper assembles the timestamp from the row's date-part columns at
                // minute precision; the first column holds the peak value.
                DateTime timestamp = ReportingHelper.GetDateStamp(HistoryPrecision.Minutes, ary, false);
                data.SetValue(Convert.ToDouble(ary[0]), HistoryDataValueType.Value);
                data.PrimaryKey = ary[1].ToString();
                data.TimeStamp = timestamp;
                peaks.Add(data);
            }

            peaks.Sort(new HistoricalDataTimeStampComparer());
            peaks.Fill(ToMinute(from), ToMinute(to), ReportingHelper.GetTimeSpanPeriod(HistoryPrecision.Minutes));
            // Sorted again after Fill so the loop below walks the minutes in time order.
            peaks.Sort(new HistoricalDataTimeStampComparer());

            int pos = 0;
            int saved = 0;
            foreach (HistoricalData data in peaks)
            {
                DateTime current = ToMinute(data.TimeStamp);
                if (dict.ContainsKey(current))
                {
                    StreamMonitor monitor = dict[current];
                    // An existing row is corrected when it is dirty or its count differs from the
                    // peak; Convert.ToInt32 rounds the double to the nearest integer before
                    // storing it.
                    if (monitor.IsDirty || monitor.CurrentUsers != data.Value)
                    {
                        monitor.CurrentUsers = Convert.ToInt32(data.Value);
                        monitor.IsDirty = false;
                        session.Update(monitor);
                        saved++;
                    }
                }
                else
                {
                    StreamMonitor monitor = new StreamMonitor()
                    {
                        IsDirty = false,
                        CurrentUsers = Convert.ToInt32(data.Value),
                        Stream = stream,
                        TimeStamp = current,
                        Machine = STR_GENERATED
                    };
                    facts.Add(monitor);
                    session.Save(monitor);
                    saved++;
                }
                pos++;
                // Uses the same 250-change flush rule, but progress here is entries walked over
                // the list size.
                if (saved != 0 && saved % 250 == 0)
                {
                    session.Flush();
                    if (notifier != null)
                    {
                        int i = Convert.ToInt16(((decimal)pos / (decimal)peaks.Count) * 100);
                        notifier.DisplayMessage(string.Format("Inserting/updating minutes in StreamMonitor table ({0}/{1}) for server {2}", pos, peaks.Count, stream.Name));
                        notifier.DisplayProgress(i);
                    }
                }
            }

            session.Flush();
            if (notifier != null)
            {
                log.InfoFormat("Inserting/updating minutes in StreamMonitor table ({0}/{1}) for server {2}", peaks.Count, peaks.Count, stream.Name);
                notifier.DisplayMessage(string.Format("Inserting/updating minutes in StreamMonitor table ({0}/{1}) for server {2}", peaks.Count, peaks.Count, stream.Name));
                notifier.DisplayProgress(100);
            }
            return pos;
        }

        #endregion Static Methods

        /// <summary>
        /// Drops seconds and fractions so timestamps can act as per-minute dictionary keys;
        /// 10:04:59.9 becomes 10:04:00.
        /// </summary>
        private static DateTime ToMinute(DateTime dateTime)
        {
            return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
        }
        /// <summary>
        /// Counts the stream's samples with TimeStamp in the inclusive range. The disjunction holds
        /// a single term, so the filter reduces to from &lt;= TimeStamp &lt;= to, and the count
        /// comes back as an object that is converted to int.
        /// </summary>
        public static int CountByPeriod(DateTime from, DateTime to, Server stream, NHibernate.ISession session)
        {
            NHibernate.ICriteria criteria = session.CreateCriteria(typeof(StreamMonitor))
                .SetProjection(NHibernate.Criterion.Projections.Count("Id"))
                .Add(NHibernate.Criterion.Restrictions.Eq("Stream", stream))
                .Add(NHibernate.Criterion.Restrictions.Disjunction().Add(NHibernate.Criterion.Restrictions.And(NHibernate.Criterion.Restrictions.Ge("TimeStamp", from), NHibernate.Criterion.Restrictions.Le("TimeStamp", to)))
                );
            object result = criteria.UniqueResult();
            return Convert.ToInt32(result);
        }
    }
}
