/*
 * Static helpers for time-bucketed history reports, each keyed on a HistoryPrecision level.
 * GetPrecisionGrouping builds SQL date-part expressions (year, month, day, hour, minute, second)
 * that end at the chosen level, and GetPrecisionFieldCount gives how many of those expressions
 * there are. GetDateStamp rebuilds a DateTime from a result row whose date parts sit in
 * consecutive columns in that same order, starting at a base index. GetPrecisionFromDates picks a
 * level from the length of a date range, and GetFormatString and GetTimeSpanPeriod give a display
 * format and a fixed bucket width for a level. Two small converters copy typed lists into object
 * arrays.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Resources;

namespace BriveZo.Business.Managers
{
    public class ReportingHelper
    {

        /// <summary>
        /// Copies each server into a new object array of the same length and order; an empty list
        /// gives an empty array, and a null list throws on reading Count.
        /// </summary>
        public static object[] GetServerObjects(IList<Server> streams)
        {
            object[] result = new object[streams.Count];

            for (int i = 0; i < streams.Count; i++)
            {
                result[i] = streams[i];
            }

            return result;
        }

        #region Date Stamping

        public static DateTime GetDateStamp(HistoryPrecision precision, object[] result)
        {
            return GetDateStamp(precision, result, false);
        }

        /// <summary>
        /// The date parts start at column 2 when multipleServers is true and at column 1 otherwise,
        /// so the row has one or two leading columns before the year.
        /// </summary>
        public static DateTime GetDateStamp(HistoryPrecision precision,
            object[] result, bool multipleServers)
        {
            return GetDateStamp(precision, result, multipleServers ? 2 : 1);
        }

        /// <summary>
        /// Reads GetPrecisionFieldCount(precision) columns from baseIndex on, as year, month, day,
        /// hour, minute, second, and fills unread parts with 1 for month and day and 0 for time.
        /// Each column is unboxed with an (int) cast, so a value boxed as another numeric type
        /// throws InvalidCastException, and a part out of range throws ArgumentOutOfRangeException
        /// from the DateTime constructor. For example, Hours with baseIndex 1 reads columns 1 to 4
        /// and sets minutes and seconds to 0.
        /// </summary>
        public static DateTime GetDateStamp(HistoryPrecision precision,
            object[] result, int baseIndex)
        {
            switch (precision)
            {
                case HistoryPrecision.Years:
                    return new DateTime((int)result[baseIndex], 1, 1);
                case HistoryPrecision.Months:
                    return new DateTime((int)result[baseIndex], (int)result[baseIndex+1], 1);
                case HistoryPrecision.Days:
                    return new DateTime((int)result[baseIndex], (int)result[baseIndex + 1],
                        (int)result[baseIndex + 2]);
                case HistoryPrecision.Hours:
                    return new DateTime((int)result[baseIndex], (int)result[baseIndex + 1],
                        (int)result[baseIndex + 2], (int)result[baseIndex + 3], 0, 0);
                case HistoryPrecision.Minutes:
                    return new DateTime((int)result[baseIndex], (int)result[baseIndex + 1],
                        (int)result[baseIndex + 2], (int)result[baseIndex + 3],
                        (int)result[baseIndex + 4], 0);
                case HistoryPrecision.Seconds:
                    return new DateTime((int)result[baseIndex], (int)result[baseIndex + 1],
                        (int)result[baseIndex + 2], (int)result[baseIndex + 3],
                        (int)result[baseIndex + 4], (int)result[baseIndex + 5]);
                // Any value not listed is read like Years, one column only.
                default:
                    return new DateTime((int)result[baseIndex], 1, 1);
            }
        }

        #endregion

        #region Precision String

        /// <summary>
        /// Peaks labels carry more context, such as the month name with the day or hour. The other
        /// labels are shorter: Hours gives only the hour ("hh") and Minutes only the minute ("mm").
        /// </summary>
        public static string GetFormatString(HistoryPrecision precision, HistoryEnums query)
        {
            if(query == HistoryEnums.Peaks)
            {
                switch (precision)
                {
                    case HistoryPrecision.Years:
                        return "yyyy";
                    case HistoryPrecision.Months:
                        return "MMM yyyy";
                    case HistoryPrecision.Days:
                        return "MMM d, yyyy";
                    case HistoryPrecision.Hours:
                        return "htt d/MMM";
                    case HistoryPrecision.Minutes:
                        return "h:mm d/MMM";
                    case HistoryPrecision.Seconds:
                        return "h:mm:ss";
                    default:
                        return "yyyy";
                }
            }
            else
            {
                switch (precision)
                {
                    case HistoryPrecision.Years:
                        return "yyyy";
                    case HistoryPrecision.Months:
                        return "MM/yy";
                    case HistoryPrecision.Days:
                        return "MM/dd/yy";
                    case HistoryPrecision.Hours:
                        return "hh";
                    case HistoryPrecision.Minutes:
                        return "mm";
                    case HistoryPrecision.Seconds:
                        return "h:mm:ss";
                    default:
                        return "yyyy";
                }
            }
        }


        /// <summary>
        /// Returns the resource text only when both FromCompared and ToCompared are non-null, and
        /// an empty string otherwise.
        /// </summary>
        public static string GetDateRange(ReportFilters filters)
        {
            StringBuilder result = new StringBuilder();

            result.Append("");

            if (filters.ToCompared != null && filters.FromCompared != null)
            {
                result.Append(Dialogs.SummaryPeakReport_DateRange2);
            }

            result.Append("");

            return result.ToString();
        }

        /// <summary>
        /// Builds a comma-separated list of SQL date functions, one for each level from year down
        /// to the chosen precision. dateRecord is pasted in verbatim, so it must already be a valid
        /// column expression. The expression count equals GetPrecisionFieldCount, and their order
        /// is the order GetDateStamp reads.
        /// </summary>
        public static string GetPrecisionGrouping(HistoryPrecision precision, bool addAlias, string dateRecord)
        {
            if (!addAlias)
            {
                switch (precision)
                {
                    case HistoryPrecision.Years:
                        return "year(" + dateRecord + ") ";
                    case HistoryPrecision.Months:
                        return "year(" + dateRecord + "), month(" + dateRecord + ")";
                    case HistoryPrecision.Days:
                        return "year(" + dateRecord + "), month(" + dateRecord + "),day(" + dateRecord + ")";
                    case HistoryPrecision.Hours:
                        return "year(" + dateRecord + "), month(" + dateRecord + "),day(" + dateRecord + "),hour(" + dateRecord + ")";
                    case HistoryPrecision.Minutes:
                        return "year(" + dateRecord + "), month(" + dateRecord + "),day(" + dateRecord + "),hour(" + dateRecord + "),minute(" + dateRecord + ")";
                    case HistoryPrecision.Seconds:
                        return "year(" + dateRecord + "), month(" + dateRecord + "),day(" + dateRecord + "),hour(" + dateRecord + "),minute(" + dateRecord + "),second(" + dateRecord + ")";
                    default:
                        return "year(" + dateRecord + ") ";
                }
            }
            else
            {
                // With aliases, the columns are named Y, M, D, H, `Min` and `Sec`. The last two
                // are backtick-quoted identifiers, the MySQL quoting style, as is `Date` in the
                // overload below.
                switch (precision)
                {
                    case HistoryPrecision.Years:
                        return "year(" + dateRecord + ") as Y";
                    case HistoryPrecision.Months:
                        return "year(" + dateRecord + ") as Y, month(" + dateRecord + ") as M";
                    case HistoryPrecision.Days:
                        return "year(" + dateRecord + ") as Y, month(" + dateRecord + ") as M, day(" + dateRecord + ") as D";
                    case HistoryPrecision.Hours:
                        return "year(" + dateRecord + ") as Y, month(" + dateRecord + ") as M, day(" + dateRecord + ") as D, hour(" + dateRecord + ") as H";
                    case HistoryPrecision.Minutes:
                        return "year(" + dateRecord + ") as Y, month(" + dateRecord + ") as M, day(" + dateRecord + ") as D, hour(" + dateRecord + ") as H, minute(" + dateRecord + ") as `Min`";
                    case HistoryPrecision.Seconds:
                        return "year(" + dateRecord + ") as Y, month(" + dateRecord + ") as M, day(" + dateRecord + ") as D, hour(" + dateRecord + ") as H, minute(" + dateRecord + ") as `Min`, second(" + dateRecord + ") as `Sec`";
                    default:
                        return "year(" + dateRecord + ") as Y";
                }
            }
        }

        /// <summary>
        /// Groups on the column `Date`.
        /// </summary>
        public static string GetPrecisionGrouping(HistoryPrecision precision, bool addAlias)
        {
            return GetPrecisionGrouping(precision, addAlias, "`Date`");
        }

        /// <summary>
        /// Number of date-part columns emitted by GetPrecisionGrouping and read by GetDateStamp;
        /// the default of 1 matches their Years fallback.
        /// </summary>
        public static int GetPrecisionFieldCount(HistoryPrecision precision)
        {
            switch (precision)
            {
                case HistoryPrecision.Years:
                    return 1;
                case HistoryPrecision.Months:
                    return 2;
                case HistoryPrecision.Days:
                    return 3;
                case HistoryPrecision.Hours:
                    return 4;
                case HistoryPrecision.Minutes:
                    return 5;
                case HistoryPrecision.Seconds:
                    return 6;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Only Days, Hours, Minutes and Seconds map to a fixed width. Years, Months and any other
        /// value have no fixed length and throw.
        /// </summary>
        public static TimeSpan GetTimeSpanPeriod(HistoryPrecision precision)
        {
            switch (precision)
            {
                case HistoryPrecision.Days:
                    return new TimeSpan(1, 0, 0, 0);
                case HistoryPrecision.Hours:
                    return new TimeSpan(0, 1, 0, 0);
                case HistoryPrecision.Minutes:
                    return new TimeSpan(0, 0, 1, 0);
                case HistoryPrecision.Seconds:
                    return new TimeSpan(0, 0, 0, 1);
                default:
                    throw new Exception(string.Format("Invalid precision passed: {0}", precision));
            }
        }

        #endregion


        #region Date Ranges

        /// <summary>
        /// Picks a precision from the length of to minus from, using strict greater-than tests, so
        /// a boundary value falls into the finer branch. For Peaks the result is one level finer
        /// than for other queries over most ranges. For example, a 40-day range gives Days for
        /// Peaks and Months otherwise, and a 6-hour range gives Seconds for Peaks and Minutes
        /// otherwise. Ranges of an hour or less, including negative ranges where to precedes from,
        /// give Seconds for both.
        /// </summary>
        public static HistoryPrecision GetPrecisionFromDates(DateTime from, DateTime to, HistoryEnums query)
        {
            TimeSpan offset = to - from;

            if (query == HistoryEnums.Peaks)
            {
                // Exactly 366 days fails this test; its TotalDays is over 31, so it gives Days.
                if (offset.TotalDays > 366)
                {
                    return HistoryPrecision.Months;
                }
                else if (offset.TotalDays > 31)
                {
                    return HistoryPrecision.Days;
                }
                else if (offset.TotalHours > 24)
                {
                    return HistoryPrecision.Hours;
                }
                else if (offset.TotalHours > 12)
                {
                    return HistoryPrecision.Minutes;
                }
                else
                {
                    return HistoryPrecision.Seconds;
                }
            }
            else
            {
                if (offset.TotalDays > 366)
                {
                    return HistoryPrecision.Years;
                }
                else if (offset.TotalDays > 31)
                {
                    return HistoryPrecision.Months;
                }
                else if (offset.TotalHours > 24)
                {
                    return HistoryPrecision.Days;
                }
                else if (offset.TotalHours > 12)
                {
                    return HistoryPrecision.Hours;
                }
                else if (offset.TotalHours > 1)
                {
                    return HistoryPrecision.Minutes;
                }
                else
                {
                    return HistoryPrecision.Seconds;
                }
            }
        }

        #endregion

        /// <summary>
        /// Same element-by-element copy as GetServerObjects, for description strings.
        /// </summary>
        internal static object[] GetDescriptionObjects(IList<string> descriptions)
        {
            object[] data = new object[descriptions.Count];

            for (int i = 0; i < descriptions.Count; i++)
            {
                data[i] = descriptions[i];
            }

            return data;
        }

        /// <summary>
        /// Steps the enum's integer value up by one and clamps it at the value of Seconds, so
        /// Seconds stays Seconds. The step relies on the enum's integer order matching the
        /// coarse-to-fine order.
        /// </summary>
        public static HistoryPrecision IncreasePrecision(HistoryPrecision historyPrecision)
        {
            int precision = (int)historyPrecision;
            precision++;
            if (precision > (int)HistoryPrecision.Seconds) precision = (int)HistoryPrecision.Seconds;

            return (HistoryPrecision)precision;
        }
    }
}
