/*
 * Averages concurrent sessions like AverageActiveSessions, but it counts rows per 15-minute slot
 * and discards empty slots before averaging per precision bucket. FilterHistoricalDataList is
 * meant to run first on the same rows. It drops sessions outside the chosen weekdays and hours and
 * clips boundary times in place, so the counts reflect only the selected part of each day.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BriveZo.Business.Domain.Reporting;

namespace BriveZo.Business.Domain.Summaries
{
    class AverageQuarterHour
    {
        public DateTime Hour { get; set; }
        public double Count { get; set; }

        /// <summary>
        /// Only non-empty quarters exist, so each average is taken over occupied quarters only. For
        /// example, a day with quarters counting 4 and 2 and all others empty averages 3.
        /// </summary>
        internal static void FillHistoricalDataList(IList<object> results, HistoricalDataList dataToFill, ReportFilters filters, HistoryPrecision precision, bool comparison)
        {
            var quartersByDay = GetQuarterHours(!comparison ? filters.From : filters.FromCompared, !comparison ? filters.To : filters.ToCompared, results);

            var query = from x in quartersByDay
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
        /// Slots are aligned to `from`, not to clock quarters: a 10:05 start gives slots at 10:05,
        /// 10:20 and so on. Slots with a zero count are not stored.
        /// </summary>
        private static Dictionary<DateTime, double> GetQuarterHours(DateTime? from, DateTime? to, IList<object> results)
        {
            var quarterHours = new Dictionary<DateTime, double>();

            for (var cursor = from.Value; cursor <= to.Value; cursor = cursor.AddMinutes(15))
            {
                var count = GetSessionCount(cursor, cursor.AddMinutes(15), results);
                if(count > 0)
                    quarterHours.Add(cursor, count);
            }
            return quarterHours;
        }

        /// <summary>
        /// Uses the same overlap rule as the per-minute version: a row counts if it starts inside,
        /// ends inside, or spans [cursorStart, cursorEnd).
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

        /// <summary>
        /// Changes results in place. It walks backwards so that RemoveAt never shifts rows not yet
        /// visited, and it writes clipped times back into the row arrays.
        /// </summary>
        internal static void FilterHistoricalDataList(IList<object> results, IList<DayOfWeek> includedDays, int startHour, int endHour)
        {
            for (var i = results.Count - 1; i >= 0; i--)
            {
                var o = (object[])results[i];
                var start = Convert.ToDateTime(o[0]);
                var end = Convert.ToDateTime(o[1]);

                // A row is dropped only when neither its start day nor its end day is included.
                if (!includedDays.Contains(start.DayOfWeek) && !includedDays.Contains(end.DayOfWeek))
                {
                    results.RemoveAt(i);
                    continue;
                }

                // Drops sessions that cross into another weekday or last longer than one day.
                if (start.DayOfWeek != end.DayOfWeek || (end - start).TotalDays > 1)
                {
                    results.RemoveAt(i);
                    continue;
                }

                // Compares hour components only, and endHour is inclusive. With hours 8 to 18, a
                // 7:30–9:00 row becomes 8:00–9:00, a 17:00–19:10 row becomes 17:00–18:00, and an
                // 18:30–18:50 row stays unchanged.
                if (start.Hour < startHour && end.Hour < startHour)
                {
                    results.RemoveAt(i);
                    continue;
                }

                if (start.Hour > endHour && end.Hour > endHour)
                {
                    results.RemoveAt(i);
                    continue;
                }

                if (start.Hour < startHour)
                {
                    // The new DateTime drops minutes and seconds, so the start moves to
                    // startHour:00 on the same date.
                    start = new DateTime(start.Year, start.Month, start.Day, startHour, 0, 0);
                    o[0] = start;
                }

                if (end.Hour > endHour)
                {
                    end = new DateTime(end.Year, end.Month, end.Day, endHour, 0, 0);
                    o[1] = end;
                }
            }
        }
    }
}
