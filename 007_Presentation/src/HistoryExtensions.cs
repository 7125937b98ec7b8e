/*
 * Maps a report's history precision, from year down to second, to what the presentation layer
 * needs: a date format pattern for labels, a chart measurement unit, a lowercase unit name, and a
 * DateTime built from an array of date parts. Each of the three Get methods takes a HistoryEnums
 * value and a ReportFilters, resolves the precision through ResolvePrecision, and passes it to the
 * matching To method. The precision is therefore chosen in one place, while each output is derived
 * from it separately. In the label, unit and name mappings, any precision outside the six listed
 * cases falls back to day granularity.
 */
using System;
using DevExpress.XtraCharts;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;

internal static class HistoryExtensions
{
    public static string GetPrecisionLabel(this HistoryEnums historyEnum, ReportFilters reportFilter)
    {
        Validator.ArgumentNotNull(reportFilter, "reportFilter");

        // The filter is checked here and checked again inside ResolvePrecision, so callers of
        // either entry point get the same argument validation.
        return historyEnum.ResolvePrecision(reportFilter).ToLabel();
    }

    public static DevExpress.XtraCharts.DateTimeMeasurementUnit GetChartUnit(this HistoryEnums historyEnum, ReportFilters reportFilter)
    {
        Validator.ArgumentNotNull(reportFilter, "reportFilter");

        return historyEnum.ResolvePrecision(reportFilter).ToChartUnit();
    }

    public static string GetPrecisionName(this HistoryEnums historyEnum, ReportFilters reportFilter)
    {
        Validator.ArgumentNotNull(reportFilter, "reportFilter");

        return historyEnum.ResolvePrecision(reportFilter).ToName();
    }

    public static HistoryPrecision ResolvePrecision(this HistoryEnums historyEnum, ReportFilters reportFilter)
    {
        Validator.ArgumentNotNull(reportFilter, "reportFilter");

        // The filter decides the precision for the given history kind, so the choice lives
        // entirely in ReportFilters.GetPrecision; this extension only validates and forwards.
        return reportFilter.GetPrecision(historyEnum);
    }

    public static string ToLabel(this HistoryPrecision precision)
    {
        // Each case returns a .NET custom date format whose finest field matches the precision.
        // For example, Hour gives "yyyy-MM-dd HH", which drops minutes and seconds.
        switch (precision)
        {
            case HistoryPrecision.Year:
                return "yyyy";
            case HistoryPrecision.Month:
                return "yyyy-MM";
            case HistoryPrecision.Day:
                return "yyyy-MM-dd";
            case HistoryPrecision.Hour:
                return "yyyy-MM-dd HH";
            case HistoryPrecision.Minute:
                return "yyyy-MM-dd HH:mm";
            case HistoryPrecision.Second:
                return "yyyy-MM-dd HH:mm:ss";
        }
        return "yyyy-MM-dd";
    }

    public static DateTimeMeasurementUnit ToChartUnit(this HistoryPrecision precision)
    {
        switch (precision)
        {
            case HistoryPrecision.Year:
                return DateTimeMeasurementUnit.Year;
            case HistoryPrecision.Month:
                return DateTimeMeasurementUnit.Month;
            case HistoryPrecision.Day:
                return DateTimeMeasurementUnit.Day;
            case HistoryPrecision.Hour:
                return DateTimeMeasurementUnit.Hour;
            case HistoryPrecision.Minute:
                return DateTimeMeasurementUnit.Minute;
            case HistoryPrecision.Second:
                return DateTimeMeasurementUnit.Second;
        }
        return DateTimeMeasurementUnit.Day;
    }

    public static string ToName(this HistoryPrecision precision)
    {
        switch (precision)
        {
            case HistoryPrecision.Year:
                return "year";
            case HistoryPrecision.Month:
                return "month";
            case HistoryPrecision.Day:
                return "day";
            case HistoryPrecision.Hour:
                return "hour";
            case HistoryPrecision.Minute:
                return "minute";
            case HistoryPrecision.Second:
                return "second";
        }
        return "day";
    }

    /// <summary>
    /// Reads date parts from index 1 onward in year, month, day, hour, minute, second order, and
    /// never reads element 0. Only as many parts as the precision needs are used, and the rest take
    /// the smallest valid value: Minute reads elements 1 to 5 and sets seconds to 0. Each element
    /// must be a boxed int, because the (int) cast unboxes and rejects other numeric types such as
    /// long.
    /// </summary>
    public static System.DateTime ToDateTime(this HistoryPrecision precision, object[] value)
    {
        switch (precision)
        {
            case HistoryPrecision.Year:
                return new System.DateTime((int)value[1], 1, 1);
            case HistoryPrecision.Month:
                return new System.DateTime((int)value[1], (int)value[2], 1);
            case HistoryPrecision.Day:
                return new System.DateTime((int)value[1], (int)value[2], (int)value[3]);
            case HistoryPrecision.Hour:
                return new System.DateTime((int)value[1], (int)value[2], (int)value[3], (int)value[4], 0, 0);
            case HistoryPrecision.Minute:
                return new System.DateTime((int)value[1], (int)value[2], (int)value[3], (int)value[4], (int)value[5], 0);
            case HistoryPrecision.Second:
                return new System.DateTime((int)value[1], (int)value[2], (int)value[3], (int)value[4], (int)value[5], (int)value[6]);
        }

        return System.Convert.ToDateTime(value);
    }
}
