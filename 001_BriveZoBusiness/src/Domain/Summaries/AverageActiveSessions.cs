/*
 * Turns session rows, each an object[] with the start at [0] and the end at [1], into a count of
 * active sessions for each minute of the report range. It then averages those counts per bucket of
 * the requested precision and appends each bucket to a HistoricalDataList. With comparison set, it
 * uses the compared range, writes ValueCompared instead of Value, and maps each timestamp onto the
 * selected range with ConvertToSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BriveZo.Business.Domain.Reporting;

namespace BriveZo.Business.Domain.Summaries
{
    class AverageActiveSessions
    {
        public DateTime Hour { get; set; }
        public double Count { get; set; }

        internal static void FillHistoricalDataList(IList<object> results, HistoricalDataList dataToFill, ReportFilters filters, HistoryPrecision precision, bool comparison)
        {
            var sessionsByDay = GetAverageActiveSessions(!comparison ? filters.From : filters.FromCompared, !comparison ? filters.To : filters.ToCompared, results);

            // The grouping key truncates each minute to the precision, resetting finer fields
            // according to the enum's integer order. For example, with Hour precision, 14:37
            // groups under 14:00, which averages that hour's 60 minute counts.
            var query = from x in sessionsByDay
                        group x by new DateTime(x.Key.Year, (int)precision > (int)HistoryPrecision.Year ? x.Key.Month : 1, (int)precision > (int)HistoryPrecision.Month ? x.Key.Day : 1, (int)precision > (int)HistoryPrecision.Day ? x.Key.Hour : 0, (int)precision > (int)HistoryPrecision.Hour ? x.Key.Minute : 0, (int)precision > (int)HistoryPrecision.Minute ? x.Key.Second : 0)
                            into g
                            select new
                                       {
                                           TimeStamp = g.Key,
                                           Value = g.Average(member => member.Value)
                                       };


            foreach (var r in query)
            {
                var data = new HistoricalData();
                if (!comparison)
                {
                    data.Value = Convert.ToDouble(r.Value);
                }
                else
                {
                    data.ValueCompared = Convert.ToDouble(r.Value);
                }

                data.TimeStamp = !comparison ? r.TimeStamp : filters.ConvertToSelected(r.TimeStamp);
                dataToFill.Add(data);
            }
        }

        /// <summary>
        /// from and to must be non-null, because .Value throws otherwise. There is one entry per
        /// minute, with `to` included, so 10:00 to 10:02 gives 3 entries. Minutes with zero
        /// sessions are kept and lower the averages.
        /// </summary>
        private static Dictionary<DateTime, double> GetAverageActiveSessions(DateTime? from, DateTime? to, IList<object> results)
        {
            var minutes = new Dictionary<DateTime, double>();
            for (var cursor = from.Value; cursor <= to.Value; cursor = cursor.AddMinutes(1))
            {
                var count = GetSessionCount(cursor, cursor.AddMinutes(1), results);
                minutes.Add(cursor, count);
            }
            return minutes;
        }

        /// <summary>
        /// Counts rows that overlap [cursorStart, cursorEnd): the row starts inside, ends inside,
        /// or spans the whole interval. For example, a 10:00:30–10:05 session counts for the
        /// minutes 10:00 to 10:04.
        /// </summary>
        private static double GetSessionCount(DateTime cursorStart, DateTime cursorEnd, IList<object> results)
        {
            var count = 0.0;
            foreach (var result in results)
            {
                var o = (object[])result;
                var start = Convert.ToDateTime(o[0]);
                var end = Convert.ToDateTime(o[1]);

                if ((start >= cursorStart && start < cursorEnd) || (end > cursorStart && end <= cursorEnd) || (start < cursorStart && end > cursorEnd))
                {
                    count++;
                }
            }
            return count;
        }
    }
}
