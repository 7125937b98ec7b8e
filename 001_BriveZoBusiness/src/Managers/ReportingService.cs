/*
 * Builds reporting series by assembling NHibernate HQL queries from string fragments returned by
 * v.ds, binding date range, server, country, player, media and session-limit parameters, and
 * turning each result row into a HistoricalData entry in a HistoricalDataList. Many reports share
 * one shape: a public method creates the list, a private worker fills it for the selected range,
 * and a second worker call with comparison set fills the *Compared value slots when both
 * FromCompared and ToCompared are present. Every worker fetches the current session from
 * NHibernateSessionManager, and the class has no fields, so the list passed down is the only state
 * that calls share. Country, city and player rankings run a capped query and then a remainder
 * query, and all three write each row's share of the total into Value2. Media reports either read
 * stored MediaPlay records or run their own aggregate query, depending on ProfileType.
 */
using NHibernate;
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Business.Domain.Summaries;

namespace BriveZo.Business.Managers
{
    /// <summary>
    /// Every method is static and the class declares no fields, so an instance carries no state;
    /// each report's results live only in the HistoricalDataList that the call creates or receives.
    /// </summary>
    public class ReportingService
    {
        public ReportingService() { }

        #region GetTop168

        /// <summary>
        /// Allocates a new list and delegates to the three-argument overload, which clears and
        /// refills it; the returned list therefore holds only the week computed from weekStart.
        /// </summary>
        public static HistoricalDataList GetTop168(DateTime weekStart, ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetTop168(weekStart, filters, dataToFill);

            return dataToFill;
        }

        /// <summary>
        /// Lays out one week of hourly entries from the calendar day of weekStart, labels each hour
        /// through the first server's media program, then runs three aggregate queries that write
        /// into Value, Value2 and Value3 of the matching hour. The caller's list is cleared first,
        /// so anything it held is lost. The closing sort uses
        /// HistoricalDataTotalDescendingComparer, so the returned order is not by time.
        /// </summary>
        public static HistoricalDataList GetTop168(DateTime weekStart, ReportFilters filters, HistoricalDataList dataToFill)
        {
            // A separate filter object holds the week bounds and a copy of the server list;
            // countries, players and the timeout are still read from the caller's filters further
            // down.
            ReportFilters filtersWeek = new ReportFilters();
            // Rebuilding the date from year, month and day drops the time of day: a weekStart at
            // 14:30 gives From at 00:00 of that day.
            filtersWeek.From = new DateTime(weekStart.Year, weekStart.Month, weekStart.Day);
            // Adding 6 days 23:59:59 puts To at the last second of the seventh day, so From to To
            // spans 7 × 24 = 168 whole hours.
            filtersWeek.To = filtersWeek.From.Add(new TimeSpan(6, 23, 59, 59));
            // new List copies the server references, so adding or removing servers in
            // filters.Servers afterwards does not change this week filter.
            filtersWeek.Servers = new List<Server>(filters.Servers);

            // Clearing here makes the overload safe to call repeatedly on the same list; without
            // it hours from an earlier week would remain and the positional labelling below would
            // be shifted.
            dataToFill.Clear();

            // The first hour of the week is added explicitly as one end point of the range.
            HistoricalData item = new HistoricalData();
            item.TimeStamp = filtersWeek.From;
            dataToFill.Add(item);

            // The last hour, From plus 6 days 23 hours, is added as the other end point before
            // Fill is asked to complete the range.
            item = new HistoricalData();
            item.TimeStamp = filtersWeek.From.Add(new TimeSpan(6, 23, 0, 0));
            dataToFill.Add(item);

            // Fill receives the week bounds and a one-hour step; the writes through dataToFill[ts]
            // further down expect an entry for every hour a query row can land on.
            dataToFill.Fill(filtersWeek.From, filtersWeek.To, new TimeSpan(1, 0, 0));
            // This timestamp sort is what the labelling loop relies on, since that loop works by
            // position: index 0 must be the first hour of the week, index 1 the second, and so on.
            dataToFill.Sort(new HistoricalDataTimeStampComparer());

            MediaProgram mediaProgram = null;

            // Only the first server supplies the media program: the loop breaks after one pass,
            // and an empty server list leaves mediaProgram null.
            foreach (Server server in filters.Servers)
            {
                mediaProgram = server.MediaProgram;
                break;
            }

            // Without a program (no servers, or a first server with no MediaProgram) the method
            // returns the hourly skeleton with timestamps only, with no descriptions and no query
            // values.
            if (mediaProgram == null)
                return dataToFill;

            // Position k is handed to GetHourByIndex, so after the timestamp sort k = 0 is From's
            // hour and k = 25 is 01:00 on the second day.
            for (int k = 0; k < dataToFill.Count; k++)
            {
                // Description is set per entry, so the hour label stays attached to its entry when
                // the final sort reorders the list.
                dataToFill[k].Description = mediaProgram.GetHourByIndex(k);
            }

            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;
            IQuery q;
            IList<object> queryResults;

            // Two base fragments are fetched once and reused: dataQueryInside frames the first
            // query, sessionDataQuery frames the second and third, each appended before the shared
            // middle fragments and again after the closing fragment.
            string sessionDataQuery = v.ds(-976087708);
            string dataQueryInside = v.ds(-976087769);

            stringbuilder = new StringBuilder();
            // AppendFormat with no arguments still parses its text as a composite format string,
            // so a literal brace in that fragment must be doubled or the call throws
            // FormatException.
            stringbuilder.AppendFormat(v.ds(-976087586));
            stringbuilder.Append(dataQueryInside);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976087562));
            stringbuilder.Append(v.ds(-976087652));
            stringbuilder.Append(v.ds(-976087619));
            stringbuilder.Append(v.ds(-976087448));
            stringbuilder.Append(v.ds(-976087433));
            stringbuilder.Append(v.ds(-976087517));
            stringbuilder.Append(v.ds(-976087342));
            stringbuilder.Append(v.ds(-976087423));
            stringbuilder.Append(v.ds(-976087378));

            // The country clause and the country parameter list bound after CreateQuery are
            // guarded by the same test; NHibernate fails when a named parameter is in the query
            // text but unbound, or bound but absent from the text, so each clause and its binding
            // must change together.
            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            // Same pairing rule as for countries: the players clause and the players parameter
            // list share one condition.
            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            // The fragment appended here precedes a second copy of dataQueryInside, so the framing
            // fragment appears on both sides of the conditional clauses.
            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(dataQueryInside);

            // CreateQuery parses the assembled string as HQL; any mismatch between the fragments
            // shows up here or when List runs, not while the text is being built.
            q = session.CreateQuery(stringbuilder.ToString());
            // Dates come from filtersWeek, not from the caller's filters, so the query always
            // spans the computed week whatever From and To the caller set.
            q.SetDateTime(v.ds(-976007405), filtersWeek.From)
                .SetDateTime(v.ds(-976007396), filtersWeek.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filtersWeek.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                // Cast<object>().ToArray() turns the typed country collection into the object
                // array SetParameterList accepts.
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            // A timeout is set only when the session manager reports that it can be and a positive
            // TimeOut is given; otherwise the query runs with NHibernate's default.
            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            // List<object>() returns one element per result row; the loop casts each element to
            // object[], with the aggregate in t[0] and the time columns that
            // ReportingHelper.GetDateStamp reads.
            queryResults = q.List<object>();

            foreach (object[] t in queryResults)
            {
                // GetDateStamp at hour precision turns the row's time columns into a timestamp;
                // the list's DateTime indexer then picks the entry with that timestamp, which must
                // already exist from the hourly fill.
                DateTime ts = ReportingHelper.GetDateStamp(HistoryPrecision.Hours, t);
                dataToFill[ts].Value = Convert.ToDouble(t[0]);
            }

            // Second query, rebuilt from scratch and framed by sessionDataQuery with its own
            // middle fragments; its per-hour results go to Value2 of the same hour entries.
            stringbuilder = new StringBuilder();
            stringbuilder.AppendFormat(v.ds(-976087586));
            stringbuilder.Append(sessionDataQuery);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976087562));
            stringbuilder.Append(v.ds(-976087652));
            stringbuilder.Append(v.ds(-976087619));
            stringbuilder.Append(v.ds(-976087251));
            stringbuilder.Append(v.ds(-976087448));
            stringbuilder.Append(v.ds(-976087076));
            stringbuilder.Append(v.ds(-976087160));
            stringbuilder.Append(v.ds(-976087109));
            stringbuilder.Append(v.ds(-976088986));
            stringbuilder.Append(v.ds(-976087378));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(sessionDataQuery);

            // This query binds exactly the same parameters as the first, so the clause fragments
            // added above must use the same parameter names.
            q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filtersWeek.From)
                .SetDateTime(v.ds(-976007396), filtersWeek.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filtersWeek.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            queryResults = q.List<object>();

            foreach (object[] t in queryResults)
            {
                DateTime ts = ReportingHelper.GetDateStamp(HistoryPrecision.Hours, t);
                // Value2 is written through the same hour indexer, so each row updates an existing
                // hour rather than adding a new entry.
                dataToFill[ts].Value2 = Convert.ToDouble(t[0]);
            }

            // Third query, again framed by sessionDataQuery but with a further set of middle
            // fragments; results go to Value3, so every hour ends up with up to three values from
            // three queries.
            stringbuilder = new StringBuilder();
            stringbuilder.AppendFormat(v.ds(-976087586));
            stringbuilder.Append(sessionDataQuery);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976087562));
            stringbuilder.Append(v.ds(-976087251));
            stringbuilder.Append(v.ds(-976087448));
            stringbuilder.Append(v.ds(-976089065));
            stringbuilder.Append(v.ds(-976089038));
            stringbuilder.Append(v.ds(-976088894));
            stringbuilder.Append(v.ds(-976088877));
            stringbuilder.Append(v.ds(-976088960));
            stringbuilder.Append(v.ds(-976088908));
            stringbuilder.Append(v.ds(-976088732));
            stringbuilder.Append(v.ds(-976088810));
            stringbuilder.Append(v.ds(-976087378));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(sessionDataQuery);

            q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filtersWeek.From)
                .SetDateTime(v.ds(-976007396), filtersWeek.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filtersWeek.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            queryResults = q.List<object>();

            foreach (object[] t in queryResults)
            {
                DateTime ts = ReportingHelper.GetDateStamp(HistoryPrecision.Hours, t);
                // Hours the third query returns no row for keep whatever Value3 a freshly created
                // HistoricalData holds.
                dataToFill[ts].Value3 = Convert.ToDouble(t[0]);
            }

            // The final sort uses HistoricalDataTotalDescendingComparer; each entry keeps its
            // TimeStamp and Description, so the hour it stands for can still be read after the
            // reorder.
            dataToFill.Sort(new HistoricalDataTotalDescendingComparer());

            return dataToFill;
        }
        #endregion


        #region Amount of User Sessions per Channel

        /// <summary>
        /// Sessions split by channel: the worker adds a channel column to the select and grouping
        /// and stores its value as each entry's PrimaryKey.
        /// </summary>
        public static HistoricalDataList GetSessionsPerChannel(ReportFilters filters)
        {
            return GetSessions(filters, HistoryGrouping.Channel);
        }
        #endregion

        #region Amount of User Sessions per Stream

        /// <summary>
        /// Sessions split by server: same as the channel variant, with the server column as
        /// PrimaryKey.
        /// </summary>
        public static HistoricalDataList GetSessionsPerStream(ReportFilters filters)
        {
            return GetSessions(filters, HistoryGrouping.Server);
        }
        #endregion

        #region Amount of User Sessions

        /// <summary>
        /// Sessions without a key column; entries are told apart only by timestamp and value slot.
        /// </summary>
        public static HistoricalDataList GetSessions(ReportFilters filters)
        {
            return GetSessions(filters, HistoryGrouping.None);
        }

        /// <summary>
        /// Runs the worker once per session-length band, each band writing its own value slot. Each
        /// band's upper bound is the next band's lower bound minus one, so bands touch without
        /// overlapping: BounceValue 10, ContactValue 60 and SessionValue 300 give 10–59, 60–299 and
        /// 300 up to SessionMaxLength, or 604800 when SessionMaxLength is not positive.
        /// </summary>
        private static HistoricalDataList GetSessions(ReportFilters filters, HistoryGrouping historyGrouping)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            // First band, from BounceValue to ContactValue - 1, stored in Value.
            GetSessions(filters, dataToFill, filters.BounceValue, (filters.ContactValue - 1),
                HistoryDataValueType.Value, false, historyGrouping);
            // Second band, from ContactValue to SessionValue - 1, stored in Value2.
            GetSessions(filters, dataToFill, filters.ContactValue, (filters.SessionValue - 1),
                HistoryDataValueType.Value2, false, historyGrouping);
            // Third band, from SessionValue up to SessionMaxLength when positive, otherwise
            // 604800, stored in Value3.
            GetSessions(filters, dataToFill, filters.SessionValue, (filters.SessionMaxLength > 0 ? filters.SessionMaxLength : 604800),
                HistoryDataValueType.Value3, false, historyGrouping);

            // Both compared dates must be set; the worker reads FromCompared.Value and
            // ToCompared.Value only when comparison is true, and the three bands are repeated into
            // the *Compared slots.
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetSessions(filters, dataToFill, filters.BounceValue, (filters.ContactValue - 1),
                    HistoryDataValueType.ValueCompared, true, historyGrouping);
                GetSessions(filters, dataToFill, filters.ContactValue, (filters.SessionValue - 1),
                    HistoryDataValueType.Value2Compared, true, historyGrouping);
                GetSessions(filters, dataToFill, filters.SessionValue, (filters.SessionMaxLength > 0 ? filters.SessionMaxLength : 604800),
                    HistoryDataValueType.Value3Compared, true, historyGrouping);
            }

            return dataToFill;
        }

        /// <summary>
        /// Runs one banded session query and appends one new entry per result row. Entries from
        /// different bands or passes are never merged, so one timestamp can appear several times in
        /// the list, each entry with a different value slot set.
        /// </summary>
        private static void GetSessions
            (ReportFilters filters, HistoricalDataList dataToFill, int min, int max, HistoryDataValueType valueType,
            bool comparison, HistoryGrouping historyGrouping)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;

            stringbuilder = new StringBuilder();
            // The grouping expression depends on filters.Precision and is used twice, in the
            // select list and after the closing fragment, so the selected and grouped columns stay
            // the same.
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(filters.Precision, false);

            stringbuilder.AppendFormat(v.ds(-976088794));

            // For Server or Channel grouping a key column fragment is placed before the precision
            // grouping; the same fragment is added again before the second use of precisionGroup
            // so the key is both selected and grouped.
            if (historyGrouping == HistoryGrouping.Server)
            {
                stringbuilder.AppendFormat(v.ds(-976088625));
            }
            else if (historyGrouping == HistoryGrouping.Channel)
            {
                stringbuilder.AppendFormat(v.ds(-976088604));
            }

            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            // These fragments appear in the same order in most session queries of this class; the
            // band clauses that follow take the min and max parameters bound after CreateQuery.
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));
            stringbuilder.Append(v.ds(-976088494));
            stringbuilder.Append(v.ds(-976088456));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            // Unlike GetTop168, this worker also honours a media filter, paired with the
            // filters.Medias parameter list bound below.
            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));

            // The key fragment is repeated here for the grouping part, mirroring the select part
            // above; dropping one copy would leave a selected column that is not grouped, or the
            // reverse.
            if (historyGrouping == HistoryGrouping.Server)
            {
                stringbuilder.AppendFormat(v.ds(-976088625));
            }
            else if (historyGrouping == HistoryGrouping.Channel)
            {
                stringbuilder.AppendFormat(v.ds(-976088604));
            }

            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            // min and max are bound unconditionally because the band clauses are always appended
            // to the text above.
            q.SetInt32(v.ds(-976088378), min);
            q.SetInt32(v.ds(-976088360), max);
            // comparison picks FromCompared and ToCompared; Nullable.Value throws
            // InvalidOperationException if either is null, which the public caller rules out by
            // checking both first.
            q.SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers))
                .SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To);

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                // filters.Medias.ToArray() is bound as it is, without the Cast<object> used for
                // countries and players.
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            // Each row holds the aggregate at t[0]; when a grouping is active the key follows at
            // t[1], and the time columns are read by GetDateStamp.
            IList<object> queryResults = q.List<object>();

            HistoricalData item;
            DateTime ts;

            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                // The third argument tells GetDateStamp whether a grouping key occupies t[1], so
                // it can find the time columns that follow.
                ts = ReportingHelper.GetDateStamp(filters.Precision, t, historyGrouping != HistoryGrouping.None);

                if (comparison)
                {
                    // Compared rows are passed through filters.ConvertToSelected, so both passes
                    // store entries at timestamps within the selected range as that call computes
                    // them.
                    ts = filters.ConvertToSelected(ts);
                }

                // SetValue routes the number into the slot named by valueType, which is how one
                // worker fills Value, Value2, Value3 or their compared counterparts.
                item.SetValue(Convert.ToDouble(t[0]), valueType);

                if (historyGrouping != HistoryGrouping.None)
                {
                    // The key is stored as text, whatever type the database column has.
                    item.PrimaryKey = t[1].ToString();
                }

                item.TimeStamp = ts;
                dataToFill.Add(item);
            }
        }

        #endregion

        #region Users in General Peaks Series

        /// <summary>
        /// Builds the peaks series over the selected range and, when both compared dates exist,
        /// adds a second pass over the compared range; both passes store into Value, so compared
        /// rows differ only in their range and converted timestamps.
        /// </summary>
        public static HistoricalDataList GetPeaksSerie(ReportFilters filters, TimeSpan? period = null)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetPeaksSeries(filters, dataToFill, false, period, false, true);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetPeaksSeries(filters, dataToFill, false, period, true, true);
            }

            return dataToFill;
        }

        /// <summary>
        /// Queries one value per finer-grained period and key, then sorts, fills the selected range
        /// and sorts again. Only dates and servers are bound; country, player and media filters are
        /// not part of this query.
        /// </summary>
        private static void GetPeaksSeries(ReportFilters filters, HistoricalDataList dataToFill,
            bool adjustValues, TimeSpan? period, bool comparison, bool peaksOnly)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder = new StringBuilder();

            // IncreasePrecision supplies the period actually grouped on; the same period drives
            // GetDateStamp and the Fill step, so row timestamps and filler slots line up.
            HistoryPrecision reportingPeriod = ReportingHelper.IncreasePrecision(filters.Precision);
            // This GetPrecisionGrouping overload receives an extra fragment from v.ds, passed
            // through as it is.
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(reportingPeriod, false, v.ds(-976088447));

            stringbuilder.AppendFormat(v.ds(-976088429));
            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976019387));
            stringbuilder.Append(v.ds(-976088251));
            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(v.ds(-976088296));
            stringbuilder.Append(precisionGroup);

            // The query text is built from fixed fragments and precisionGroup alone, with no
            // conditional clauses, so only the three parameters below need binding.
            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            DateTime ts;
            HistoricalData item = null;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                // Every row carries a key in t[1], so GetDateStamp is always told the row is
                // grouped.
                ts = ReportingHelper.GetDateStamp(reportingPeriod, t, true);

                if (comparison)
                {
                    ts = filters.ConvertToSelected(ts);
                }

                // The value slot is fixed to Value in both passes, unlike the banded workers that
                // receive a valueType.
                item.SetValue(Convert.ToDouble(t[0]), HistoryDataValueType.Value);
                item.PrimaryKey = t[1].ToString();
                item.TimeStamp = ts;

                dataToFill.Add(item);
            }

            // Sort, fill, sort: Fill receives filters.From and filters.To even on the comparison
            // pass, since compared timestamps were already converted; the second sort puts entries
            // added by Fill back into timestamp order. With a comparison the list is filled twice,
            // once after each pass.
            dataToFill.Sort(new HistoricalDataTimeStampComparer());
            dataToFill.Fill(filters.From, filters.To, ReportingHelper.GetTimeSpanPeriod(reportingPeriod));
            dataToFill.Sort(new HistoricalDataTimeStampComparer());
        }
        #endregion

        #region Uptime

        /// <summary>
        /// Collects one entry per stream monitor sample for the selected and, if set, the compared
        /// range, then returns dataToFill.GroupAvg(filters.Precision) instead of the raw list, so
        /// samples are reduced per precision period.
        /// </summary>
        public static HistoricalDataList GetUpTimeData(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetUpTimeData(filters, dataToFill, false);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetUpTimeData(filters, dataToFill, true);
            }

            // The list built by the workers is not returned itself; callers receive the new list
            // that GroupAvg produces.
            return dataToFill.GroupAvg(filters.Precision);
        }

        /// <summary>
        /// Gets an uptime data. 
        /// </summary>
        private static HistoricalDataList GetUpTimeData
            (ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            // StreamMonitor.GetAllByPeriod receives the chosen range, filters.Servers and null for
            // its last argument.
            IList<StreamMonitor> streamMonitors = StreamMonitor.GetAllByPeriod(
                comparison ? filters.FromCompared.Value : filters.From,
                comparison ? filters.ToCompared.Value : filters.To,
                filters.Servers, null);

            HistoricalData item;
            foreach (StreamMonitor streamMonitor in streamMonitors)
            {
                item = new HistoricalData();
                // Rebuilding the DateTime from its parts drops seconds and fractions, so all
                // samples within one minute share a timestamp: 10:42:37 becomes 10:42:00.
                item.TimeStamp = new DateTime(
                    streamMonitor.TimeStamp.Year, streamMonitor.TimeStamp.Month, streamMonitor.TimeStamp.Day,
                     streamMonitor.TimeStamp.Hour, streamMonitor.TimeStamp.Minute, 0);

                if (comparison)
                {
                    // Conversion runs after truncation, so the compared timestamp is computed from
                    // the whole minute.
                    item.TimeStamp = filters.ConvertToSelected(item.TimeStamp);
                }

                // A sample counts as 100 when the state is Up or any user is connected, otherwise
                // 0, so an average of samples reads as a percentage: 45 samples at 100 and 15 at 0
                // average to 75.
                if (!comparison)
                    item.Value = (streamMonitor.State == ServerState.Up ||
                        streamMonitor.CurrentUsers > 0) ? 100 : 0;
                else
                    item.ValueCompared = (streamMonitor.State == ServerState.Up ||
                        streamMonitor.CurrentUsers > 0) ? 100 : 0;

                // Entries are keyed by the stream's name, which is how grouping can keep streams
                // apart.
                item.PrimaryKey = streamMonitor.Stream.Name;

                dataToFill.Add(item);
            }

            return dataToFill;
        }
        #endregion

        #region Time Spent Connected (Cumultative)

        /// <summary>
        /// Cumulative data split by stream in two bands: 0–59 into Value and 60 up to
        /// SessionMaxLength, or 604800 when it is not positive, into Value2; the compared pass
        /// fills the matching *Compared slots.
        /// </summary>
        public static HistoricalDataList GetCumeDataByStream(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetCumeData(filters, dataToFill, 0, 59,
                HistoryDataValueType.Value, false, HistoryGrouping.Server);
            GetCumeData(filters, dataToFill, 60, (filters.SessionMaxLength > 0 ? filters.SessionMaxLength : 604800),
                HistoryDataValueType.Value2, false, HistoryGrouping.Server);

            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetCumeData(filters, dataToFill, 0, 59,
                    HistoryDataValueType.ValueCompared, true, HistoryGrouping.Server);
                GetCumeData(filters, dataToFill, 60, (filters.SessionMaxLength > 0 ? filters.SessionMaxLength : 604800),
                    HistoryDataValueType.Value2Compared, true, HistoryGrouping.Server);
            }

            return dataToFill;
        }

        /// <summary>
        /// Same two bands as the stream variant, with the channel column as key.
        /// </summary>
        public static HistoricalDataList GetCumeDataByChannel(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetCumeData(filters, dataToFill, 0, 59,
                HistoryDataValueType.Value, false, HistoryGrouping.Channel);
            GetCumeData(filters, dataToFill, 60, (filters.SessionMaxLength > 0 ? filters.SessionMaxLength : 604800),
                HistoryDataValueType.Value2, false, HistoryGrouping.Channel);

            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetCumeData(filters, dataToFill, 0, 59,
                    HistoryDataValueType.ValueCompared, true, HistoryGrouping.Channel);
                GetCumeData(filters, dataToFill, 60, (filters.SessionMaxLength > 0 ? filters.SessionMaxLength : 604800),
                    HistoryDataValueType.Value2Compared, true, HistoryGrouping.Channel);
            }

            return dataToFill;
        }

        /// <summary>
        /// Ungrouped variant with four bands, 0–59, 60–299, 300–899 and 900 upward, written to
        /// Value through Value4; the compared pass repeats them into the four compared slots.
        /// </summary>
        public static HistoricalDataList GetCumeData(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetCumeData(filters, dataToFill, 0, 59,
                HistoryDataValueType.Value, false, HistoryGrouping.None);
            GetCumeData(filters, dataToFill, 60, 299,
                HistoryDataValueType.Value2, false, HistoryGrouping.None);
            GetCumeData(filters, dataToFill, 300, 899,
                HistoryDataValueType.Value3, false, HistoryGrouping.None);
            GetCumeData(filters, dataToFill, 900, (filters.SessionMaxLength > 0 ? filters.SessionMaxLength : 604800),
                HistoryDataValueType.Value4, false, HistoryGrouping.None);

            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetCumeData(filters, dataToFill, 0, 59,
                    HistoryDataValueType.ValueCompared, true, HistoryGrouping.None);
                GetCumeData(filters, dataToFill, 60, 299,
                    HistoryDataValueType.Value2Compared, true, HistoryGrouping.None);
                GetCumeData(filters, dataToFill, 300, 899,
                    HistoryDataValueType.Value3Compared, true, HistoryGrouping.None);
                GetCumeData(filters, dataToFill, 900, (filters.SessionMaxLength > 0 ? filters.SessionMaxLength : 604800),
                    HistoryDataValueType.Value4Compared, true, HistoryGrouping.None);
            }

            return dataToFill;
        }

        /// <summary>
        /// Runs one banded query and moves rows within the selected range into dataToFill. Day,
        /// hour, minute and second precisions are grouped as requested; any other precision is
        /// grouped by day, and for Months and Years rows are folded into one entry per month, year
        /// and key by a running mean.
        /// </summary>
        private static void GetCumeData
            (ReportFilters filters, HistoricalDataList dataToFill, int min, int max, HistoryDataValueType valueType,
            bool comparison, HistoryGrouping historyGrouping)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder = new StringBuilder();

            HistoryPrecision reportingPeriod = filters.Precision;
            HistoryPrecision groupingPeriod;

            // Precisions outside the four listed fall back to day grouping, so a month report
            // queries daily rows and combines them in code further down.
            switch (reportingPeriod)
            {
                case HistoryPrecision.Days:
                case HistoryPrecision.Hours:
                case HistoryPrecision.Minutes:
                case HistoryPrecision.Seconds:
                    groupingPeriod = reportingPeriod;
                    break;
                default:
                    groupingPeriod = HistoryPrecision.Days;
                    break;
            }

            string precisionGroup = ReportingHelper.GetPrecisionGrouping(groupingPeriod, false);

            // The opening fragment differs from the session queries, while the grouping handling
            // that follows is the same as in GetSessions.
            stringbuilder.AppendFormat(v.ds(-976088274));

            if (historyGrouping == HistoryGrouping.Server)
            {
                stringbuilder.AppendFormat(v.ds(-976088625));
            }
            else if (historyGrouping == HistoryGrouping.Channel)
            {
                stringbuilder.AppendFormat(v.ds(-976088604));
            }

            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088100));
            stringbuilder.Append(v.ds(-976087448));
            stringbuilder.Append(v.ds(-976088192));
            stringbuilder.Append(v.ds(-976088152));
            stringbuilder.Append(v.ds(-976032673));
            stringbuilder.Append(v.ds(-976087378));

            // Band clauses are included only when both bounds are non-negative; the same test
            // guards the binding of min and max further down, keeping text and parameters paired.
            if (min > -1 && max > -1)
            {
                stringbuilder.Append(v.ds(-976088494));
                stringbuilder.Append(v.ds(-976088456));
            }

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));

            if (historyGrouping == HistoryGrouping.Server)
            {
                stringbuilder.AppendFormat(v.ds(-976088625));
            }
            else if (historyGrouping == HistoryGrouping.Channel)
            {
                stringbuilder.AppendFormat(v.ds(-976088604));
            }

            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());

            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (min > -1 && max > -1)
            {
                q.SetInt32(v.ds(-976088378), min);
                q.SetInt32(v.ds(-976088360), max);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            // Rows go to a temporary list first so they can be sorted and range-checked before
            // anything reaches the caller's list.
            HistoricalDataList temporaryListData = new HistoricalDataList();

            HistoricalData item;
            DateTime ts;

            foreach (object[] t in queryResults)
            {
                // Timestamps use reportingPeriod while the query grouped by groupingPeriod; the
                // two differ only for precisions outside day, hour, minute and second.
                ts = ReportingHelper.GetDateStamp(reportingPeriod, t, historyGrouping != HistoryGrouping.None);

                if (comparison)
                {
                    ts = filters.ConvertToSelected(ts);
                }

                item = new HistoricalData();

                item.SetValue(Convert.ToDouble(t[0]), valueType);

                if (historyGrouping != HistoryGrouping.None)
                {
                    item.PrimaryKey = t[1].ToString();
                }
                item.TimeStamp = ts;

                temporaryListData.Add(item);
            }

            // Sorting by timestamp makes entries reach dataToFill in time order, and the running
            // mean absorbs rows in that order.
            temporaryListData.Sort(new HistoricalDataTimeStampComparer());

            HistoricalData founded;
            // merged counts how many rows have been averaged into each entry during this call; it
            // starts empty on every call, so an entry left by an earlier band call counts as zero
            // and its slot for the current valueType is simply set on the first match.
            Dictionary<HistoricalData, int> merged = new Dictionary<HistoricalData, int>();
            foreach (HistoricalData data in temporaryListData)
            {
                // Rows outside filters.From to filters.To are dropped; the comparison pass relies
                // on ConvertToSelected having moved its timestamps into this range.
                if (data.TimeStamp >= filters.From &&
                    data.TimeStamp <= filters.To)
                {
                    // For Months and Years an existing entry is looked up by month, year and
                    // PrimaryKey; both lookups match on the same three fields.
                    if (reportingPeriod == HistoryPrecision.Months ||
                        reportingPeriod == HistoryPrecision.Years)
                    {
                        founded = null;

                        if (reportingPeriod == HistoryPrecision.Months)
                        {
                            founded = dataToFill.Items.Where(he => he.TimeStamp.Month == data.TimeStamp.Month &&
                                he.TimeStamp.Year == data.TimeStamp.Year &&
                                he.PrimaryKey == data.PrimaryKey).FirstOrDefault();
                        }
                        else if (reportingPeriod == HistoryPrecision.Years)
                        {
                            founded = dataToFill.Items.Where(he => he.TimeStamp.Month == data.TimeStamp.Month &&
                                he.TimeStamp.Year == data.TimeStamp.Year &&
                                he.PrimaryKey == data.PrimaryKey).FirstOrDefault();
                        }

                        if (founded != null)
                        {
                            // A missing count means this call has not averaged into the entry yet,
                            // so the old value is weighted by zero.
                            int count = merged.ContainsKey(founded) ? merged[founded] : 0;
                            // Running mean: with count rows already averaged, new = (old × count +
                            // x) / (count + 1). An entry at 10 after one row, then a row of 20,
                            // becomes (10 × 1 + 20) / 2 = 15 with count 2; a third row of 30 gives
                            // (15 × 2 + 30) / 3 = 20.
                            founded.SetValue((founded.GetValue(valueType) * count + data.GetValue(valueType)) / (count + 1), valueType);
                            merged[founded] = count + 1;
                        }
                        else
                        {
                            // The first row for a month and key becomes its own entry and is
                            // counted once, so the next match averages with weight 1.
                            dataToFill.Add(data);
                            merged[data] = 1;
                        }
                    }
                    else
                    {
                        // Other precisions add each row as it is, so bands produce separate
                        // entries even when timestamps coincide.
                        dataToFill.Add(data);
                    }
                }
            }
        }
        #endregion

        #region Number of Sessions per server

        /// <summary>
        /// Sessions per server for the selected range and, when both compared dates are set, for
        /// the compared range into ValueCompared.
        /// </summary>
        public static HistoricalDataList GetSessionsPerServer(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetSessionsPerServer(filters, dataToFill, false);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetSessionsPerServer(filters, dataToFill, true);
            }

            return dataToFill;
        }

        /// <summary>
        /// Counts sessions per precision period and key; session-length and byte limits are added
        /// only when positive, each clause paired with its parameter binding further down.
        /// </summary>
        private static void GetSessionsPerServer
            (ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;

            stringbuilder = new StringBuilder();
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(filters.Precision, false);
            stringbuilder.AppendFormat(v.ds(-976032752));
            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            // A zero or negative SessionMaxLength, SessionMinLength or SessionMinBytes means no
            // restriction on that measure; the check is repeated identically at binding time.
            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976088456));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }

            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            // This query closes with a different fragment before repeating precisionGroup than the
            // other grouped queries do.
            stringbuilder.Append(v.ds(-976032528));
            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976088360), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (filters.SessionMinBytes > 0)
            {
                // The byte limit is bound with SetInt64, matching a 64-bit SessionMinBytes.
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            DateTime ts = DateTime.MinValue;
            HistoricalData item;
            foreach (object[] t in queryResults)
            {
                // Rows always carry a key in t[1], so GetDateStamp is told the row is grouped.
                ts = ReportingHelper.GetDateStamp(filters.Precision, t, true);
                if (comparison)
                {
                    ts = filters.ConvertToSelected(ts);
                }

                item = new HistoricalData();
                // The slot follows the pass: Value for the selected range, ValueCompared for the
                // compared one.
                if (!comparison)
                {
                    item.Value = Convert.ToDouble(t[0]);
                }
                else
                {
                    item.ValueCompared = Convert.ToDouble(t[0]);
                }
                item.PrimaryKey = t[1].ToString();
                item.TimeStamp = ts;
                dataToFill.Add(item);
            }
        }
        #endregion

        #region Get Connections Count
        /// <summary>
        /// Appends one entry per finer period to the caller's list without clearing it: Value holds
        /// the period's count and Value2 the running total so far. There is no comparison pass;
        /// only filters.From and filters.To are bound.
        /// </summary>
        public static void GetConnectionsCount(ReportFilters filters, HistoricalDataList historicalDataList)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;

            stringbuilder = new StringBuilder();
            // IncreasePrecision moves grouping one step finer than filters.Precision; the same
            // call is repeated when stamping rows so grouping and stamps agree.
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(ReportingHelper.IncreasePrecision(filters.Precision), false);
            stringbuilder.AppendFormat(v.ds(-976032607));
            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088100));
            stringbuilder.Append(v.ds(-976032448));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.SessionMaxLength > 0)
            {
                // The max clause used here and its parameter differ from the band clauses in
                // GetSessions, so the two pairs must not be mixed when editing.
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }

            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From)
                .SetDateTime(v.ds(-976007396), filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;
            // sumVal follows the order in which the query returns rows: counts 5, 3 and 7 give
            // Value2 of 5, 8 and 15.
            double sumVal = 0;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();
                item.Value = Convert.ToDouble(t[0]);
                sumVal += item.Value;
                item.Value2 = sumVal;
                // The two-argument GetDateStamp is used because these rows carry no key column.
                item.TimeStamp = ReportingHelper.GetDateStamp(ReportingHelper.IncreasePrecision(filters.Precision), t);
                historicalDataList.Add(item);
            }
        }
        #endregion

        #region Get Deconnections Count
        /// <summary>
        /// Same as GetConnectionsCount apart from one middle fragment of the query; Value holds
        /// each period's count and Value2 the running total, appended to the caller's list.
        /// </summary>
        public static void GetDeconnectionsCount(ReportFilters filters, HistoricalDataList historicalDataList)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;

            stringbuilder = new StringBuilder();
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(ReportingHelper.IncreasePrecision(filters.Precision), false);
            stringbuilder.AppendFormat(v.ds(-976032607));
            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088100));
            stringbuilder.Append(v.ds(-976032475));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }

            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From)
                .SetDateTime(v.ds(-976007396), filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;
            // The running total restarts at zero on each call, so totals from an earlier call on
            // the same list are not continued.
            double sumVal = 0;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();
                item.Value = Convert.ToDouble(t[0]);
                sumVal += item.Value;
                item.Value2 = sumVal;
                item.TimeStamp = ReportingHelper.GetDateStamp(ReportingHelper.IncreasePrecision(filters.Precision), t);
                historicalDataList.Add(item);
            }
        }
        #endregion

        #region Time Spent Connected Average | Mean

        /// <summary>
        /// Time connected, averaged per period, for the selected range and optionally the compared
        /// range into ValueCompared.
        /// </summary>
        public static HistoricalDataList GetTimeSpentConnectedAverageMean(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetTimeSpentConnectedAverageMean(filters, dataToFill, false);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetTimeSpentConnectedAverageMean(filters, dataToFill, true);
            }

            return dataToFill;
        }

        /// <summary>
        /// Reads one aggregate per precision period, divides it by 3600, rounds to two decimals and
        /// stores it in Value or ValueCompared; the list is returned as well as filled.
        /// </summary>
        private static HistoricalDataList GetTimeSpentConnectedAverageMean
            (ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;

            stringbuilder = new StringBuilder();
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(filters.Precision, false);
            stringbuilder.AppendFormat(v.ds(-976032306));
            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088100));
            stringbuilder.Append(v.ds(-976032273));
            // This extra fragment is the only middle part the average variant appends that the
            // total variant does not; the opening fragments also differ.
            stringbuilder.Append(v.ds(-976032192));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }

            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;
            double divideSeconds;
            DateTime itemTs;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                divideSeconds = Convert.ToDouble(t[0]);

                // No key flag is passed because these rows carry only the aggregate and time
                // columns.
                itemTs = ReportingHelper.GetDateStamp(filters.Precision, t);

                if (comparison)
                {
                    itemTs = filters.ConvertToSelected(itemTs);
                }

                // Example: 5400 / 3600 = 1.5, and 4000 / 3600 = 1.111… which rounds to 1.11.
                // Math.Round with two digits rounds exact midpoints to the even digit.
                divideSeconds = divideSeconds / 3600;

                if (!comparison)
                {
                    item.Value = Math.Round(divideSeconds, 2);
                }
                else
                {
                    item.ValueCompared = Math.Round(divideSeconds, 2);
                }

                item.TimeStamp = itemTs;

                dataToFill.Add(item);
            }

            return dataToFill;
        }
        #endregion

        #region Time Spent Connected Total

        /// <summary>
        /// Total time connected per period for the selected range and optionally the compared
        /// range.
        /// </summary>
        public static HistoricalDataList GetTimeSpentConnectedTotal(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetTimeSpentConnectedTotal(filters, dataToFill, false);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetTimeSpentConnectedTotal(filters, dataToFill, true);
            }

            return dataToFill;
        }

        /// <summary>
        /// Same processing as the average variant: aggregate divided by 3600 and rounded to two
        /// decimals, into Value or ValueCompared.
        /// </summary>
        private static HistoricalDataList GetTimeSpentConnectedTotal
            (ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;

            stringbuilder = new StringBuilder();
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(filters.Precision, false);
            stringbuilder.AppendFormat(v.ds(-976032164));
            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088100));
            stringbuilder.Append(v.ds(-976032273));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }

            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;
            double divideSeconds;
            DateTime itemTs;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                divideSeconds = Convert.ToDouble(t[0]);
                itemTs = ReportingHelper.GetDateStamp(filters.Precision, t);

                if (comparison)
                {
                    itemTs = filters.ConvertToSelected(itemTs);
                }

                // Division happens after the timestamp conversion but does not depend on it; only
                // the value changes here.
                divideSeconds = divideSeconds / 3600;

                if (!comparison)
                {
                    item.Value = Math.Round(divideSeconds, 2);
                }
                else
                {
                    item.ValueCompared = Math.Round(divideSeconds, 2);
                }

                item.TimeStamp = itemTs;

                dataToFill.Add(item);
            }

            return dataToFill;
        }
        #endregion

        #region Cumulative Sessions Duration

        /// <summary>
        /// Duration distribution for the selected range and, when both compared dates are set, for
        /// the compared range into ValueCompared of separate entries.
        /// </summary>
        public static HistoricalDataList GetCumulativeSessionsDurationData(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetCumeData(filters, dataToFill, false);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetCumeData(filters, dataToFill, true);
            }

            return dataToFill;
        }

        /// <summary>
        /// Adds fourteen entries keyed "1" to "14" and then one more; each holds a session count
        /// from GetSessionCount. The lower bound is filters.SessionMinLength for every entry while
        /// the upper bound grows. Entries get no TimeStamp, and the compared pass adds its own
        /// entries with the same keys.
        /// </summary>
        private static void GetCumeData
            (ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            int sessionMin = 15;
            int sessionMax = 60 * 15;

            // i runs from 1 to 14 because the loop stops before sessionMin, giving upper bounds of
            // 60, 120, … 840.
            for (int i = 1; i < sessionMin; i++)
            {
                HistoricalData item = new HistoricalData();
                item.PrimaryKey = i.ToString();

                if (!comparison)
                {
                    item.Value = GetSessionCount(filters, (i * 60), filters.SessionMinLength, false);
                }
                else
                {
                    item.ValueCompared = GetSessionCount(filters, (i * 60), filters.SessionMinLength, true);
                }

                dataToFill.Add(item);
            }

            HistoricalData item1 = new HistoricalData();
            // string.Format inserts sessionMin, so the last entry's key is built from a fragment
            // and the number 15.
            item1.PrimaryKey = string.Format(v.ds(-976032131), sessionMin);
            if (!comparison)
            {
                // The last upper bound is sessionMax × 60 = 900 × 60 = 54000.
                item1.Value = GetSessionCount(filters, (sessionMax * 60), filters.SessionMinLength, false);
            }
            else
            {
                item1.ValueCompared = GetSessionCount(filters, (sessionMax * 60), filters.SessionMinLength, true);
            }

            dataToFill.Add(item1);
        }

        /// <summary>
        /// Returns a single scalar count for the given bounds. max and min are bound only when
        /// non-negative, and the fragment that refers to them is always in the text.
        /// </summary>
        public static double GetSessionCount(ReportFilters filters, int max, int min, bool comparison)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder = new StringBuilder();

            stringbuilder.AppendFormat(v.ds(-976032250));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));
            // There is no precision grouping here, so the query yields one aggregate for the whole
            // range, read with UniqueResult.
            stringbuilder.Append(v.ds(-976032218));

            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (max > -1)
            {
                q.SetInt32(v.ds(-976088360), max);
            }

            if (min > -1)
            {
                q.SetInt32(v.ds(-976088378), min);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            double val = Convert.ToDouble(q.UniqueResult());
            return val;
        }

        #endregion

        #region Top 40 per country

        /// <summary>
        /// Country ranking for the selected range only; no comparison pass runs.
        /// </summary>
        public static HistoricalDataList GetCountriesDataTop40(ReportFilters reportFilters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetCountriesDataTop40(reportFilters, dataToFill, false);

            return dataToFill;
        }

        /// <summary>
        /// Builds 39 ranked rows plus one remainder entry, 40 in all, and sets each row's Value2 to
        /// its share of the combined total. Only filters.From and filters.To are queried.
        /// </summary>
        private static void GetCountriesDataTop40
            (ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            double top39SessionCount = 0;
            // The first query is capped at 39 rows through SetMaxResults.
            GetCountriesDataTop(filters, dataToFill, 39, null);

            IList<string> primaryKeys = new List<string>();
            foreach (HistoricalData hd in dataToFill)
            {
                // Keys and values are collected in one pass: the keys feed the second query and
                // the values start the total.
                primaryKeys.Add(hd.PrimaryKey);
                top39SessionCount += hd.Value;
            }

            HistoricalDataList top1000SessionCount = new HistoricalDataList();
            // The second query adds a clause on the keys from the first and is capped at 1000
            // rows; its values are summed into the remainder. When the first query returned
            // nothing the key list is empty, the clause is left out, and the remainder sums up to
            // 1000 rows of all countries.
            GetCountriesDataTop(filters, top1000SessionCount, 1000, primaryKeys);

            double over40SessionCount = 0;
            foreach (HistoricalData hd in top1000SessionCount)
            {
                over40SessionCount += hd.Value;
            }

            // The total is the ranked sum plus the remainder, so the shares in Value2 add up to 1
            // across all entries.
            top39SessionCount += over40SessionCount;

            // The remainder entry's PrimaryKey and SecondaryKey get the same fragment and its
            // Description another; its TimeStamp is the current time, outside the MinValue-based
            // sequence of the ranked rows.
            HistoricalData other40 = new HistoricalData();
            other40.TimeStamp = DateTime.Now;
            other40.PrimaryKey = other40.SecondaryKey = v.ds(-976032019);
            other40.Description = v.ds(-976032012);
            other40.Value = over40SessionCount;
            dataToFill.Add(other40);

            // Example: ranked rows summing to 900 and a remainder of 100 give a total of 1000, so
            // a country with 90 gets Value2 0.09 and the remainder 0.1.
            foreach (HistoricalData hd in dataToFill)
            {
                hd.Value2 = hd.Value / top39SessionCount;
            }
        }

        /// <summary>
        /// Fetches up to 50 ranked country rows with no key clause and no remainder.
        /// </summary>
        private static void GetCountriesDataTop50
            (ReportFilters filters, HistoricalDataList dataToFill)
        {
            GetCountriesDataTop(filters, dataToFill, 50, null);
        }

        /// <summary>
        /// Ranked query shared by the country reports: max caps the rows through SetMaxResults, and
        /// a non-empty primaryKeys list adds a key clause whose values go through
        /// ReportingHelper.GetDescriptionObjects.
        /// </summary>
        private static void GetCountriesDataTop
            (ReportFilters filters, HistoricalDataList dataToFill, int max, IList<string> primaryKeys)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder = new StringBuilder();
            stringbuilder.AppendFormat(v.ds(-976032125));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            if (primaryKeys != null && primaryKeys.Count > 0)
            {
                stringbuilder.Append(v.ds(-976032078));
            }

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }
            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            // Three closing fragments follow instead of the single closing fragment plus
            // precisionGroup used by time-series queries; no precision grouping is applied.
            stringbuilder.Append(v.ds(-976031903));
            stringbuilder.Append(v.ds(-976031887));
            stringbuilder.Append(v.ds(-976031996));

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To).SetMaxResults(max)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            if (primaryKeys != null && primaryKeys.Count > 0)
            {
                q.SetParameterList(v.ds(-976031954), ReportingHelper.GetDescriptionObjects(primaryKeys));
            }

            IList<object> queryResults = q.List<object>();

            DateTime ts = DateTime.MinValue;
            HistoricalData item;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                item.Value = Convert.ToDouble(t[0]);
                // A null key is stored as an empty string, so later code can compare keys without
                // null checks.
                item.PrimaryKey = t[1] != null ? t[1].ToString() : string.Empty;
                // Each row gets DateTime.MinValue plus one second per earlier row, so timestamps
                // are distinct and follow the order the query returned.
                item.TimeStamp = ts;
                ts = ts.AddSeconds(1);
                dataToFill.Add(item);
            }
        }
        #endregion

        #region Top 30 per city

        /// <summary>
        /// City ranking for the selected range only.
        /// </summary>
        public static HistoricalDataList GetCitiesDataTop30(ReportFilters reportFilters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetCitiesDataTop30(reportFilters, dataToFill);

            return dataToFill;
        }

        /// <summary>
        /// Same scheme as the country ranking with 29 ranked rows plus a remainder. Empty city keys
        /// are replaced by a fragment before the keys are collected, so the second query receives
        /// that replacement rather than an empty string.
        /// </summary>
        private static void GetCitiesDataTop30
            (ReportFilters filters, HistoricalDataList dataToFill)
        {
            double top29SessionCount = 0;
            GetCitiesDataTop(filters, dataToFill, 29, null);

            IList<string> primaryKeys = new List<string>();
            foreach (HistoricalData hd in dataToFill)
            {
                if (hd.PrimaryKey == string.Empty)
                {
                    hd.PrimaryKey = v.ds(-976031938);
                }

                primaryKeys.Add(hd.PrimaryKey);
                top29SessionCount += hd.Value;
            }

            HistoricalDataList top1000SessionCount = new HistoricalDataList();
            // The remainder query takes the collected keys, including any replacement, and is
            // capped at 1000 rows.
            GetCitiesDataTop(filters, top1000SessionCount, 1000, primaryKeys);

            double over30SessionCount = 0;
            foreach (HistoricalData hd in top1000SessionCount)
            {
                over30SessionCount += hd.Value;
            }

            top29SessionCount += over30SessionCount;

            // Unlike the country remainder, PrimaryKey and SecondaryKey get different fragments
            // and no Description is set.
            HistoricalData other30 = new HistoricalData();
            other30.TimeStamp = DateTime.Now;
            other30.PrimaryKey = v.ds(-976032012);
            other30.SecondaryKey = v.ds(-976032019);
            other30.Value = over30SessionCount;
            dataToFill.Add(other30);

            foreach (HistoricalData hd in dataToFill)
            {
                // Shares are computed for every entry, the remainder included, against the ranked
                // sum plus the remainder.
                hd.Value2 = hd.Value / top29SessionCount;
            }
        }

        /// <summary>
        /// Fetches up to 50 ranked city rows with no key clause and no remainder.
        /// </summary>
        private static void GetCitiesDataTop50
            (ReportFilters filters, HistoricalDataList dataToFill)
        {
            GetCitiesDataTop(filters, dataToFill, 50, null);
        }

        /// <summary>
        /// Rows have three columns, value, primary key and secondary key, and each null key becomes
        /// an empty string. The key clause is appended before the country clause here, unlike the
        /// country query; parameters are named, so clause order does not affect binding.
        /// </summary>
        private static void GetCitiesDataTop
            (ReportFilters filters, HistoricalDataList dataToFill, int max, IList<string> primaryKeys)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder = new StringBuilder();
            stringbuilder.AppendFormat(v.ds(-976031794));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (primaryKeys != null && primaryKeys.Count > 0)
            {
                stringbuilder.Append(v.ds(-976031864));
            }

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }
            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            stringbuilder.Append(v.ds(-976019019));
            // The closing fragment goes through AppendFormat, so the same rule on literal braces
            // applies.
            stringbuilder.AppendFormat(v.ds(-976031822));

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To).SetMaxResults(max)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            if (primaryKeys != null && primaryKeys.Count > 0)
            {
                q.SetParameterList(v.ds(-976031954), ReportingHelper.GetDescriptionObjects(primaryKeys));
            }

            IList<object> queryResults = q.List<object>();

            DateTime ts = DateTime.MinValue;
            HistoricalData item;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                item.Value = Convert.ToDouble(t[0]);
                item.PrimaryKey = t[1] != null ? t[1].ToString() : string.Empty;
                item.SecondaryKey = t[2] != null ? t[2].ToString() : string.Empty;
                item.TimeStamp = ts;
                ts = ts.AddSeconds(1);
                dataToFill.Add(item);
            }
        }
        #endregion

        #region Get Av Quarted Hours

        /// <summary>
        /// Quarter-hour averages restricted to chosen weekdays and an hour window, for the selected
        /// range and optionally the compared range.
        /// </summary>
        public static HistoricalDataList GetAverageQuartedHoursDay(ReportFilters filters, IList<DayOfWeek> includedDays, int startHour, int endHour)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetAverageQuartedHoursDay(filters, dataToFill, false, includedDays, startHour, endHour);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetAverageQuartedHoursDay(filters, dataToFill, true, includedDays, startHour, endHour);
            }

            return dataToFill;
        }

        /// <summary>
        /// Public worker: callers passing comparison true must have set FromCompared and
        /// ToCompared, or Nullable.Value throws. The query has no grouping; it binds a fixed 300 to
        /// its own parameter and hands the raw rows to AverageQuarterHour.
        /// </summary>
        public static void GetAverageQuartedHoursDay(ReportFilters filters, HistoricalDataList dataToFill,
            bool comparison, IList<DayOfWeek> includedDays, int startHour, int endHour)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;
            stringbuilder = new StringBuilder();
            HistoryPrecision reportingPeriod = filters.Precision;
            stringbuilder.AppendFormat(v.ds(-976007677));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));
            stringbuilder.Append(v.ds(-976007327));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            // The query text of this method, GetAverageQuartedHours and GetAverageActiveSessions
            // is built from the same fragments; what differs is this bound number, 300 here and 60
            // for active sessions, and which helper turns the rows into entries.
            q.SetInt32(v.ds(-976007422), 300);
            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            // Rows are first narrowed by day of week and the startHour to endHour window through
            // FilterHistoricalDataList, then converted into entries by FillHistoricalDataList with
            // the report precision and comparison flag.
            AverageQuarterHour.FilterHistoricalDataList(queryResults, includedDays, startHour, endHour);
            AverageQuarterHour.FillHistoricalDataList(queryResults, dataToFill, filters, reportingPeriod, comparison);
            AverageQuarterHour.FilterHistoricalDataList(queryResults, includedDays, startHour, endHour);
        }

        /// <summary>
        /// Quarter-hour averages without day or hour restriction, for the selected and optionally
        /// the compared range.
        /// </summary>
        public static HistoricalDataList GetAverageQuartedHours(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetAverageQuartedHours(filters, dataToFill, false);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetAverageQuartedHours(filters, dataToFill, true);
            }

            return dataToFill;
        }

        /// <summary>
        /// Public worker that runs the same query as the weekday variant and passes all rows
        /// straight to FillHistoricalDataList.
        /// </summary>
        public static void GetAverageQuartedHours(ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;
            stringbuilder = new StringBuilder();
            HistoryPrecision reportingPeriod = filters.Precision;
            stringbuilder.AppendFormat(v.ds(-976007677));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));
            stringbuilder.Append(v.ds(-976007327));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetInt32(v.ds(-976007422), 300);
            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            AverageQuarterHour.FillHistoricalDataList(queryResults, dataToFill, filters, reportingPeriod, comparison);
        }
        #endregion

        #region Get Av Active Sessions

        /// <summary>
        /// Active-session averages for the selected and optionally the compared range.
        /// </summary>
        public static HistoricalDataList GetAverageActiveSessions(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetAverageActiveSessions(filters, dataToFill, false);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetAverageActiveSessions(filters, dataToFill, true);
            }

            return dataToFill;
        }

        /// <summary>
        /// Public worker with the same query text as the quarter-hour workers but 60 as the bound
        /// number; AverageActiveSessions converts the rows into entries.
        /// </summary>
        public static void GetAverageActiveSessions(ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;
            stringbuilder = new StringBuilder();
            HistoryPrecision reportingPeriod = filters.Precision;
            stringbuilder.AppendFormat(v.ds(-976007677));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));
            stringbuilder.Append(v.ds(-976007327));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetInt32(v.ds(-976007422), 60);
            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            AverageActiveSessions.FillHistoricalDataList(queryResults, dataToFill, filters, reportingPeriod, comparison);
        }
        #endregion

        #region Bandwidth

        /// <summary>
        /// Bandwidth per precision period for the selected and optionally the compared range.
        /// </summary>
        public static HistoricalDataList GetBandwidth(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetBandwidth(filters, dataToFill, false);
            if (filters.FromCompared != null && filters.ToCompared != null)
            {
                GetBandwidth(filters, dataToFill, true);
            }

            return dataToFill;
        }

        /// <summary>
        /// Reads one aggregate per precision period and stores it in Value or ValueCompared, with
        /// no key column and no post-processing.
        /// </summary>
        private static void GetBandwidth(ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;

            stringbuilder = new StringBuilder();
            HistoryPrecision reportingPeriod = filters.Precision;
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(reportingPeriod, false);

            stringbuilder.AppendFormat(v.ds(-976033678));
            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), comparison ? filters.FromCompared.Value : filters.From)
                .SetDateTime(v.ds(-976007396), comparison ? filters.ToCompared.Value : filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;
            DateTime ts = DateTime.MinValue;

            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();
                // The two-argument GetDateStamp fits these rows, which carry no key column.
                ts = ReportingHelper.GetDateStamp(reportingPeriod, t);
                if (comparison)
                {
                    ts = filters.ConvertToSelected(ts);
                }

                if (!comparison)
                {
                    item.Value = Convert.ToDouble(t[0]);
                }
                else
                {
                    item.ValueCompared = Convert.ToDouble(t[0]);
                }
                item.TimeStamp = ts;
                dataToFill.Add(item);
            }
        }
        #endregion

        #region GetAllPlayersData

        /// <summary>
        /// Passing Int32.MaxValue makes the ranking skip the remainder query, so every player row
        /// the query returns is kept, each with its share in Value2.
        /// </summary>
        public static HistoricalDataList GetAllPlayersData(ReportFilters reportFilters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            // The worker requests max - 1 rows, so here the cap passed to SetMaxResults is
            // Int32.MaxValue - 1.
            GetPlayersDataTop(reportFilters, dataToFill, Int32.MaxValue);

            return dataToFill;
        }
        #endregion

        #region Top players

        /// <summary>
        /// Returns top - 1 ranked rows plus a remainder entry: top = 10 yields nine players and one
        /// remainder row.
        /// </summary>
        public static HistoricalDataList GetPlayersDataTop(ReportFilters reportFilters, Int32 top)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetPlayersDataTop(reportFilters, dataToFill, top);

            return dataToFill;
        }

        /// <summary>
        /// Ranks players, replaces empty keys with a fragment, optionally adds a remainder entry,
        /// and sets each entry's Value2 to its share of the combined total.
        /// </summary>
        private static void GetPlayersDataTop
            (ReportFilters filters, HistoricalDataList dataToFill, Int32 max)
        {
            double top39SessionCount = 0;
            // One slot is kept free for the remainder entry, hence max - 1.
            GetPlayersDataTop(filters, dataToFill, max - 1, null);

            IList<string> primaryKeys = new List<string>();
            foreach (HistoricalData hd in dataToFill)
            {
                if (hd.PrimaryKey == string.Empty)
                {
                    hd.PrimaryKey = v.ds(-976031938);
                }

                primaryKeys.Add(hd.PrimaryKey);
                top39SessionCount += hd.Value;
            }

            // The remainder query runs only for a finite top and is capped at 10000 rows.
            if (max < Int32.MaxValue)
            {
                HistoricalDataList top1000SessionCount = new HistoricalDataList();
                GetPlayersDataTop(filters, top1000SessionCount, 10000, primaryKeys);

                double over40SessionCount = 0;
                foreach (HistoricalData hd in top1000SessionCount)
                {
                    over40SessionCount += hd.Value;
                }
                top39SessionCount += over40SessionCount;

                HistoricalData other40 = new HistoricalData();
                other40.TimeStamp = DateTime.Now;
                // As with cities, the remainder entry's PrimaryKey and SecondaryKey come from
                // different fragments.
                other40.PrimaryKey = v.ds(-976032012);
                other40.SecondaryKey = v.ds(-976032019);
                other40.Value = over40SessionCount;
                dataToFill.Add(other40);
            }

            // Without a remainder (Int32.MaxValue) the total is the sum of all returned rows, so
            // the shares still add up to 1.
            foreach (HistoricalData hd in dataToFill)
            {
                hd.Value2 = hd.Value / top39SessionCount;
            }
        }

        /// <summary>
        /// Fetches up to 50 ranked player rows with no exclusion list.
        /// </summary>
        private static void GetPlayersDataTop50
            (ReportFilters filters, HistoricalDataList dataToFill)
        {
            GetPlayersDataTop(filters, dataToFill, 50, null);
        }

        /// <summary>
        /// Unlike the country and city queries, this query has no key clause: rows whose PrimaryKey
        /// is already in primaryKeys are dropped in code. The 10000 cap applies before that
        /// exclusion, so ranked players still count toward it. Entries get no TimeStamp.
        /// </summary>
        private static void GetPlayersDataTop
            (ReportFilters filters, HistoricalDataList dataToFill, Int32 max, IList<string> primaryKeys)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;
            stringbuilder = new StringBuilder();
            stringbuilder.AppendFormat(v.ds(-976033768));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }
            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.AppendFormat(v.ds(-976033588));

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To).SetMaxResults(max)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                item.Value = Convert.ToDouble(t[0]);
                item.PrimaryKey = t[1].ToString();

                // A null primaryKeys list keeps every row; otherwise a row is kept only when its
                // key is not already ranked.
                if (primaryKeys == null || !primaryKeys.Contains(item.PrimaryKey))
                {
                    dataToFill.Add(item);
                }
            }
        }
        #endregion

        #region Referrers

        /// <summary>
        /// Referrer counts in a single uncapped query with the usual session, country, player and
        /// media filters; rows whose key column t[1] is null are skipped, and entries carry only
        /// Value and PrimaryKey.
        /// </summary>
        public static HistoricalDataList GetTopReferrers(ReportFilters filters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder;
            stringbuilder = new StringBuilder();
            stringbuilder.AppendFormat(v.ds(-976033657));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }
            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.AppendFormat(v.ds(-976033616));

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;
            foreach (object[] t in queryResults)
            {
                if (t[1] != null)
                {
                    item = new HistoricalData();
                    item.Value = Convert.ToDouble(t[0]);
                    item.PrimaryKey = t[1].ToString();
                    dataToFill.Add(item);
                }
            }

            return dataToFill;
        }
        #endregion

        #region Platform

        /// <summary>
        /// Platform split per precision period with per-timestamp shares in Value2.
        /// </summary>
        public static HistoricalDataList GetPlayersPlatformSeries(ReportFilters reportFilters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetPlayersPlatformSeries(reportFilters, dataToFill);

            return dataToFill;
        }

        /// <summary>
        /// Platform totals over the whole range, without precision grouping, timestamps or shares;
        /// each row becomes an entry with Value and PrimaryKey.
        /// </summary>
        private static void GetPlayersPlatformSeriesForMonth
            (ReportFilters filters, HistoricalDataList dataToFill)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            StringBuilder stringbuilder;
            stringbuilder = new StringBuilder();
            stringbuilder.AppendFormat(v.ds(-976033437));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }
            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            stringbuilder.Append(v.ds(-976019019));
            stringbuilder.AppendFormat(v.ds(-976033496));

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;

            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();
                item.Value = Convert.ToDouble(t[0]);
                item.PrimaryKey = t[1].ToString();
                dataToFill.Add(item);
            }
        }

        /// <summary>
        /// Groups by precision and platform key, stamps each row through GetDateStamp with the key
        /// flag set, then hands the list to AddPlaformSeriesPercentages for per-timestamp shares.
        /// </summary>
        private static void GetPlayersPlatformSeries
            (ReportFilters filters, HistoricalDataList dataToFill)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            StringBuilder stringbuilder;
            stringbuilder = new StringBuilder();
            HistoryPrecision reportingPeriod = filters.Precision;
            string precisionGroup = ReportingHelper.GetPrecisionGrouping(reportingPeriod, false);
            stringbuilder.AppendFormat(v.ds(-976033289));
            stringbuilder.Append(precisionGroup);
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087196));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            if (filters.SessionMaxLength > 0)
            {
                stringbuilder.Append(v.ds(-976032399));
            }
            if (filters.SessionMinLength > 0)
            {
                stringbuilder.Append(v.ds(-976088494));
            }
            if (filters.SessionMinBytes > 0)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            // This closing fragment precedes precisionGroup in place of the one used by most
            // grouped queries.
            stringbuilder.Append(v.ds(-976033354));
            stringbuilder.Append(precisionGroup);

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Players != null && filters.Players.Count > 0)
            {
                q.SetParameterList(v.ds(-976087265), filters.Players.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (filters.SessionMaxLength > 0)
            {
                q.SetInt32(v.ds(-976032491), filters.SessionMaxLength);
            }

            if (filters.SessionMinLength > 0)
            {
                q.SetInt32(v.ds(-976088378), filters.SessionMinLength);
            }

            if (filters.SessionMinBytes > 0)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            HistoricalData item;

            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();
                item.Value = Convert.ToDouble(t[0]);
                item.PrimaryKey = t[1].ToString();
                item.TimeStamp = ReportingHelper.GetDateStamp(reportingPeriod, t, true);
                dataToFill.Add(item);
            }

            // Shares are computed over the whole list, so entries the caller put in before this
            // call are included in the per-timestamp sums.
            AddPlaformSeriesPercentages(dataToFill);
        }

        /// <summary>
        /// Two passes over the list: the first sums Value per timestamp, the second divides each
        /// entry by its timestamp's sum. Example: platforms with 50, 30 and 20 at one timestamp
        /// give a sum of 100, so Value2 is 0.5, 0.3 and 0.2.
        /// </summary>
        private static void AddPlaformSeriesPercentages(HistoricalDataList historicalDataList)
        {
            Dictionary<string, double> totalTimestampValues = new Dictionary<string, double>();

            string dataTimestamp;

            foreach (HistoricalData historicalData in historicalDataList)
            {
                // The tick count as a string serves as the dictionary key, so timestamps must
                // match exactly down to the tick to share a sum.
                dataTimestamp = historicalData.TimeStamp.Ticks.ToString();
                if (!totalTimestampValues.ContainsKey(dataTimestamp))
                {
                    totalTimestampValues.Add(dataTimestamp, historicalData.Value);
                }
                else
                {
                    totalTimestampValues[dataTimestamp] = totalTimestampValues[dataTimestamp] + historicalData.Value;
                }
            }

            foreach (HistoricalData historicalData in historicalDataList)
            {
                historicalData.Value2 = historicalData.Value / totalTimestampValues[historicalData.TimeStamp.Ticks.ToString()];
            }
        }
        #endregion

        #region Extract data

        /// <summary>
        /// Returns the raw query rows rather than HistoricalData. The select fragment depends on
        /// whether Precision differs from the enum's default; grouping columns follow
        /// filters.Grouping in the order given, and the grouping part with the same columns is
        /// appended only when Precision is not the default. Only dates and servers are bound.
        /// </summary>
        public static IList<object> ExtractSessions(ReportFilters filters)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            StringBuilder precisionGroup = new StringBuilder();
            StringBuilder stringbuilder = new StringBuilder();

            // With a precision set, the opening fragment is appended as plain text; with the
            // default precision another fragment goes through AppendFormat.
            if (filters.Precision != default(HistoryPrecision))
            {
                stringbuilder.Append(v.ds(-976033181));
            }
            else
            {
                stringbuilder.AppendFormat(v.ds(-976033156));
            }

            if (filters.Precision != default(HistoryPrecision))
            {
                // precisionGroup collects the precision expression first and then any grouping
                // columns, and the same text is reused for both the select and grouping parts.
                precisionGroup.Append(ReportingHelper.GetPrecisionGrouping(filters.Precision, false));
            }

            // Each recognised grouping appends its column fragment; values without a case add
            // nothing, and a grouping listed twice has its fragment appended twice.
            foreach (HistoryGrouping historyGrouping in filters.Grouping)
            {
                switch (historyGrouping)
                {
                    case HistoryGrouping.LocalizationCountry:
                        precisionGroup.Append(v.ds(-976033049));
                        break;
                    case HistoryGrouping.LocalizationCity:
                        precisionGroup.Append(v.ds(-976033027));
                        break;
                    case HistoryGrouping.LocalizationLongitude:
                        precisionGroup.Append(v.ds(-976033138));
                        break;
                    case HistoryGrouping.LocalizationLatitude:
                        precisionGroup.Append(v.ds(-976033118));
                        break;
                    case HistoryGrouping.PlayerFamily:
                        precisionGroup.Append(v.ds(-976033097));
                        break;
                    case HistoryGrouping.PlayerVersion:
                        precisionGroup.Append(v.ds(-976032942));
                        break;
                    case HistoryGrouping.PlayerType:
                        precisionGroup.Append(v.ds(-976032915));
                        break;
                    case HistoryGrouping.PlayerPlatform:
                        precisionGroup.Append(v.ds(-976033016));
                        break;
                    case HistoryGrouping.Channel:
                        precisionGroup.Append(v.ds(-976032981));
                        break;
                    case HistoryGrouping.Server:
                        precisionGroup.Append(v.ds(-976032820));
                        break;
                }
            }

            stringbuilder.Append(precisionGroup.ToString());
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            // With the default precision no grouping part is appended, so the grouping columns
            // appear only in the select text.
            if (filters.Precision != default(HistoryPrecision))
            {
                stringbuilder.Append(v.ds(-976019019));
                stringbuilder.Append(precisionGroup.ToString());
            }

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            // The timeout is a fixed 600 whenever the session manager allows one; filters.TimeOut
            // is not read here.
            if (NHibernateSessionManager.CanSetTimeout())
            {
                q.SetTimeout(600);
            }

            return q.List<object>();
        }

        #endregion

        #region Get Top medias per number

        /// <summary>
        /// Media ranking by count for the selected range only.
        /// </summary>
        public static HistoricalDataList GetTopMediasByNumberTop40(ReportFilters reportFilters)
        {
            HistoricalDataList dataToFill = new HistoricalDataList();

            GetTopMediasByNumberTop40(reportFilters, dataToFill, false);

            return dataToFill;
        }

        /// <summary>
        /// Ranks up to 40 media rows and sets Value2 to each row's share of the sum of those rows;
        /// there is no remainder entry. Example: rows of 40, 30, 20 and 10 give shares 0.4, 0.3,
        /// 0.2 and 0.1.
        /// </summary>
        private static void GetTopMediasByNumberTop40
            (ReportFilters filters, HistoricalDataList dataToFill, bool comparison)
        {
            double session;
            session = 0;
            GetTopMediasByNumber(filters, dataToFill, 40, null);

            IList<string> primaryKeys = new List<string>();
            foreach (HistoricalData hd in dataToFill)
            {
                primaryKeys.Add(hd.PrimaryKey);
                session += hd.Value;
            }

            foreach (HistoricalData hd in dataToFill)
            {
                hd.Value2 = hd.Value / session;
            }
        }

        /// <summary>
        /// Fetches up to 50 ranked media rows with no key clause.
        /// </summary>
        private static void GetTopMediasByNumberTop50
            (ReportFilters filters, HistoricalDataList dataToFill)
        {
            GetTopMediasByNumber(filters, dataToFill, 50, null);
        }

        /// <summary>
        /// Queries by filters.Programs rather than by servers; a key list, when given, is bound as
        /// a plain array. Rows have four columns: value, key and two text columns passed to
        /// Media.FormatDescription with null as the third argument.
        /// </summary>
        private static void GetTopMediasByNumber
            (ReportFilters filters, HistoricalDataList dataToFill, int max, IList<string> primaryKeys)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            StringBuilder stringbuilder = new StringBuilder();
            stringbuilder.AppendFormat(v.ds(-976032798));
            stringbuilder.Append(v.ds(-976032848));
            stringbuilder.Append(v.ds(-976034744));
            stringbuilder.Append(v.ds(-976034705));

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976034780));
            }

            if (primaryKeys != null && primaryKeys.Count > 0)
            {
                stringbuilder.Append(v.ds(-976034612));
            }

            stringbuilder.Append(v.ds(-976031903));
            stringbuilder.Append(v.ds(-976034564));
            stringbuilder.Append(v.ds(-976034636));

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            // The program list is bound with filters.Programs.ToArray(), without the
            // GetServerObjects conversion used for servers.
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To).SetMaxResults(max)
                .SetParameterList(v.ds(-976034472), filters.Programs.ToArray());

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            if (primaryKeys != null && primaryKeys.Count > 0)
            {
                q.SetParameterList(v.ds(-976031954), primaryKeys.ToArray());
            }
            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            IList<object> queryResults = q.List<object>();

            DateTime ts = DateTime.MinValue;
            int order = 1;
            HistoricalData item;
            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                item.Value = Convert.ToDouble(t[0]);
                item.PrimaryKey = t[1] != null ? t[1].ToString() : string.Empty;
                // The secondary key comes from t[3], the same column passed second to
                // FormatDescription.
                item.SecondaryKey = t[3] != null ? t[3].ToString() : string.Empty;
                item.Description = Media.FormatDescription(t[2], t[3], null);
                // Value4 records the 1-based rank in query order, so the first row gets 1 and the
                // tenth gets 10.
                item.Value4 = order;

                item.TimeStamp = ts;
                ts = ts.AddSeconds(1);
                dataToFill.Add(item);

                order++;
            }
        }
        #endregion

        #region Get Top medias per sessions

        /// <summary>
        /// A non-default ProfileType selects the aggregate query; the default reads stored
        /// MediaPlay records for filters.Programs.
        /// </summary>
        public static HistoricalDataList GetTopMediasBySessions(ReportFilters filters)
        {
            if (filters.ProfileType != default(ProfileType))
            {
                return GetTopMediasByJourneysSessions(filters);
            }

            return GetTopMediasByProgramSessions(filters);
        }

        /// <summary>
        /// One entry per MediaPlay in the range: timestamp from the play, key from the media's
        /// HashCode, title and artists with a fragment removed, and Sessions as Value. Nothing is
        /// aggregated here, so a media with several plays appears several times.
        /// </summary>
        private static HistoricalDataList GetTopMediasByProgramSessions(ReportFilters filters)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            IList<MediaPlay> mediaPlays = MediaPlay.GetByRange(
                filters.Programs, filters.From, filters.To, filters.Medias);

            HistoricalDataList dataToFill = new HistoricalDataList();
            HistoricalData item;

            foreach (MediaPlay mediaPlay in mediaPlays)
            {
                item = new HistoricalData();
                item.TimeStamp = mediaPlay.Timestamp;

                item.PrimaryKey = mediaPlay.Media.HashCode.ToString();
                // string.Replace removes every occurrence of the fragment from the title before it
                // becomes SecondaryKey and part of Description.
                item.SecondaryKey = mediaPlay.Media.Title.Replace(v.ds(-976016287), string.Empty);
                item.Description = Media.FormatDescription(
                    mediaPlay.Media.Artists.Replace(v.ds(-976016287), string.Empty),
                    mediaPlay.Media.Title.Replace(v.ds(-976016287), string.Empty),
                    mediaPlay.Media.Filename);
                item.Value = mediaPlay.Sessions;

                dataToFill.Add(item);
            }

            return dataToFill;
        }

        /// <summary>
        /// Aggregates per media through HQL with country and media filters; rows have five columns,
        /// with the key in t[1], the secondary key in t[3], and t[2] to t[4] passed to
        /// FormatDescription.
        /// </summary>
        private static HistoricalDataList GetTopMediasByJourneysSessions(ReportFilters filters)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder = new StringBuilder();

            stringbuilder.AppendFormat(v.ds(-976034458));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            stringbuilder.Append(v.ds(-976031903));
            stringbuilder.Append(v.ds(-976034497));
            stringbuilder.Append(v.ds(-976034429));

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            DateTime ts = DateTime.MinValue;

            HistoricalDataList dataToFill = new HistoricalDataList();
            HistoricalData item;

            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                item.Value = Convert.ToDouble(t[0]);
                item.PrimaryKey = t[1].ToString();
                item.SecondaryKey = t[3] != null ? t[3].ToString() : string.Empty;
                item.Description = Media.FormatDescription(
                    t[2], t[3], t[4]);
                // Timestamps follow the same MinValue-plus-one-second sequence as the country and
                // city rankings, preserving query order.
                item.TimeStamp = ts;
                ts = ts.AddSeconds(1);
                dataToFill.Add(item);
            }

            return dataToFill;
        }
        #endregion

        #region Get Top medias per users

        /// <summary>
        /// A non-default ProfileType selects the aggregate users query; the default reads stored
        /// MediaPlay records.
        /// </summary>
        public static HistoricalDataList GetTopMediasByUsers(ReportFilters filters)
        {
            if (filters.ProfileType != default(ProfileType))
            {
                return GetTopMediasByJourneysUsers(filters);
            }

            return GetTopMediasByProgramUsers(filters);
        }

        /// <summary>
        /// Same per-play entries as the sessions variant, with Users in Value instead of Sessions.
        /// </summary>
        private static HistoricalDataList GetTopMediasByProgramUsers(ReportFilters filters)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            IList<MediaPlay> mediaPlays = MediaPlay.GetByRange(
                filters.Programs, filters.From, filters.To, filters.Medias);

            HistoricalDataList dataToFill = new HistoricalDataList();
            HistoricalData item;

            foreach (MediaPlay mediaPlay in mediaPlays)
            {
                item = new HistoricalData();
                item.TimeStamp = mediaPlay.Timestamp;

                item.PrimaryKey = mediaPlay.Media.HashCode.ToString();
                item.SecondaryKey = mediaPlay.Media.Title.Replace(v.ds(-976016287), string.Empty);
                item.Description = Media.FormatDescription(
                    mediaPlay.Media.Artists.Replace(v.ds(-976016287), string.Empty),
                    mediaPlay.Media.Title.Replace(v.ds(-976016287), string.Empty),
                    mediaPlay.Media.Filename);
                item.Value = mediaPlay.Users;

                dataToFill.Add(item);
            }

            return dataToFill;
        }

        /// <summary>
        /// Same row layout as the journeys sessions query, with a different closing fragment and an
        /// optional byte limit bound with SetInt64.
        /// </summary>
        private static HistoricalDataList GetTopMediasByJourneysUsers(ReportFilters filters)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();
            StringBuilder stringbuilder = new StringBuilder();

            stringbuilder.AppendFormat(v.ds(-976034398));
            stringbuilder.Append(v.ds(-976007649));
            stringbuilder.Append(v.ds(-976088696));
            stringbuilder.Append(v.ds(-976007552));
            stringbuilder.Append(v.ds(-976007504));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                stringbuilder.Append(v.ds(-976087363));
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                stringbuilder.Append(v.ds(-976088546));
            }

            if (filters.SessionMinBytes > 0L)
            {
                stringbuilder.Append(v.ds(-976032570));
            }

            stringbuilder.Append(v.ds(-976031903));
            stringbuilder.Append(v.ds(-976034497));
            stringbuilder.Append(v.ds(-976034292));

            IQuery q = session.CreateQuery(stringbuilder.ToString());
            q.SetDateTime(v.ds(-976007405), filters.From).SetDateTime(v.ds(-976007396), filters.To)
                .SetParameterList(v.ds(-976007385), ReportingHelper.GetServerObjects(filters.Servers));

            if (filters.Countries != null && filters.Countries.Count > 0)
            {
                q.SetParameterList(v.ds(-976087281), filters.Countries.Cast<object>().ToArray());
            }

            if (filters.Medias != null && filters.Medias.Count > 0)
            {
                q.SetParameterList(v.ds(-976088342), filters.Medias.ToArray());
            }

            if (filters.SessionMinBytes > 0L)
            {
                q.SetInt64(v.ds(-976032624), filters.SessionMinBytes);
            }

            if (NHibernateSessionManager.CanSetTimeout() && filters.TimeOut > 0)
            {
                q.SetTimeout(filters.TimeOut);
            }

            IList<object> queryResults = q.List<object>();

            DateTime ts = DateTime.MinValue;

            HistoricalDataList dataToFill = new HistoricalDataList();
            HistoricalData item;

            foreach (object[] t in queryResults)
            {
                item = new HistoricalData();

                item.Value = Convert.ToDouble(t[0]);
                item.PrimaryKey = t[1].ToString();
                item.SecondaryKey = t[3] != null ? t[3].ToString() : string.Empty;
                item.Description = Media.FormatDescription(
                    t[2], t[3], t[4]);
                item.TimeStamp = ts;
                ts = ts.AddSeconds(1);
                dataToFill.Add(item);
            }

            return dataToFill;
        }
        #endregion

        #region Get Top medias per ATh

        /// <summary>
        /// Delegates to GetTopMediasByQ1 whatever the ProfileType.
        /// </summary>
        public static HistoricalDataList GetTopMediasByATh(ReportFilters filters)
        {
            return GetTopMediasByQ1(filters);
        }

        /// <summary>
        /// Per-play entries carrying three measures: AggregateTuningHours cast to double in Value,
        /// Users in Value2 and Sessions in Value3.
        /// </summary>
        private static HistoricalDataList GetTopMediasByQ1(ReportFilters filters)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            IList<MediaPlay> mediaPlays = BriveZo.Business.Domain.MediaPlay.GetByRange(
                filters.Programs, filters.From, filters.To, filters.Medias);

            HistoricalDataList dataToFill = new HistoricalDataList();
            HistoricalData item;
            foreach (MediaPlay mediaPlay in mediaPlays)
            {
                item = new HistoricalData();
                item.TimeStamp = mediaPlay.Timestamp;

                item.PrimaryKey = mediaPlay.Media.HashCode.ToString();
                item.SecondaryKey = mediaPlay.Media.Title.Replace(v.ds(-976016287), string.Empty);
                item.Description = Media.FormatDescription(
                    mediaPlay.Media.Artists.Replace(v.ds(-976016287), string.Empty),
                    mediaPlay.Media.Title.Replace(v.ds(-976016287), string.Empty),
                    mediaPlay.Media.Filename);
                item.Value = (double)mediaPlay.AggregateTuningHours;
                item.Value2 = mediaPlay.Users;
                item.Value3 = mediaPlay.Sessions;

                dataToFill.Add(item);
            }

            return dataToFill;
        }

        #endregion

        #region Get Royalty Details

        /// <summary>
        /// Builds the same per-play entries as GetTopMediasByQ1: tuning hours, users and sessions
        /// in Value, Value2 and Value3, keyed by the media's HashCode.
        /// </summary>
        public static HistoricalDataList GetRoyaltyDetails(ReportFilters filters)
        {
            ISession session = NHibernateSessionManager.Instance.GetSession();

            IList<MediaPlay> mediaPlays = BriveZo.Business.Domain.MediaPlay.GetByRange(
                filters.Programs, filters.From, filters.To, filters.Medias);

            HistoricalDataList dataToFill = new HistoricalDataList();
            HistoricalData item;
            foreach (MediaPlay mediaPlay in mediaPlays)
            {
                item = new HistoricalData();
                item.TimeStamp = mediaPlay.Timestamp;

                item.PrimaryKey = mediaPlay.Media.HashCode.ToString();
                item.SecondaryKey = mediaPlay.Media.Title.Replace(v.ds(-976016287), string.Empty);
                item.Description = Media.FormatDescription(
                    mediaPlay.Media.Artists.Replace(v.ds(-976016287), string.Empty),
                    mediaPlay.Media.Title.Replace(v.ds(-976016287), string.Empty),
                    mediaPlay.Media.Filename);
                item.Value = (double)mediaPlay.AggregateTuningHours;
                item.Value2 = mediaPlay.Users;
                item.Value3 = mediaPlay.Sessions;

                dataToFill.Add(item);
            }

            return dataToFill;
        }

        #endregion
    }
}
