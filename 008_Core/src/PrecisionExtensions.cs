/*
 * Translates a history precision into chart and formatting settings: a text label, a chart
 * measurement unit, a date format string, or a DateTime assembled from a row of date parts. The
 * methods taking a HistoryEnums selection resolve its precision through ResolvePrecision, which
 * asks the filters. They then call the matching HistoryPrecision mapper. Precisions a switch does
 * not list get that switch's fallback value.
 */
using System;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;
using log4net;

static class PrecisionExtensions
{
    public static string GetPrecisionLabelForFilters(this HistoryEnums historySelection, ReportFilters reportFilters)
    {
        Validator.ArgumentNotNull(reportFilters, "reportFilters");
        return historySelection.ResolvePrecision(reportFilters).GetPrecisionLabel();
    }
    public static DateTimeMeasurementUnit GetMeasurementUnit(this HistoryEnums historySelection, ReportFilters reportFilters)
    {
        Validator.ArgumentNotNull(reportFilters, "reportFilters");
        return historySelection.ResolvePrecision(reportFilters).ToMeasurementUnit();
    }
    public static string GetPrecisionCaptionForFilters(this HistoryEnums historySelection, ReportFilters reportFilters)
    {
        Validator.ArgumentNotNull(reportFilters, "reportFilters");
        return historySelection.ResolvePrecision(reportFilters).GetPrecisionCaption();
    }
    /// <summary>
    /// Every filter-based method goes through here, so the filters' GetPrecision decides the
    /// precision for all of them.
    /// </summary>
    public static HistoryPrecision ResolvePrecision(this HistoryEnums historySelection, ReportFilters reportFilters)
    {
        Validator.ArgumentNotNull(reportFilters, "reportFilters");
        return reportFilters.GetPrecision(historySelection);
    }
    public static string GetPrecisionLabel(this HistoryPrecision precision)
    {
        switch (precision)
        {
            case HistoryPrecision.Hourly:
                return "Hours";
            case HistoryPrecision.Daily:
                return "Days";
            case HistoryPrecision.Monthly:
                return "Months";
            case HistoryPrecision.Yearly:
                return "Year";
            case HistoryPrecision.Daypart:
                return "Dayparts";
        }
        // Weekly, and any other unlisted precision, yields "none".
        return "none";
    }
    public static DateTimeMeasurementUnit ToMeasurementUnit(this HistoryPrecision precision)
    {
        switch (precision)
        {
            case HistoryPrecision.Hourly:
                return DateTimeMeasurementUnit.Minute;
            case HistoryPrecision.Daily:
                return DateTimeMeasurementUnit.Hour;
            case HistoryPrecision.Monthly:
                return DateTimeMeasurementUnit.Month;
            case HistoryPrecision.Yearly:
                return DateTimeMeasurementUnit.Year;
            case HistoryPrecision.Daypart:
                return DateTimeMeasurementUnit.Second;
        }
        // Weekly and any unlisted precision fall back to Day.
        return DateTimeMeasurementUnit.Day;
    }
    /// <summary>
    /// Returns a .NET custom date format string: "h tt" shows the hour with an AM/PM designator,
    /// and "MMM-yy" shows an abbreviated month and a two-digit year. Daypart reuses the daily
    /// day-month format.
    /// </summary>
    public static string GetPrecisionCaption(this HistoryPrecision precision)
    {
        switch (precision)
        {
            case HistoryPrecision.Hourly:
                return "h tt";
            case HistoryPrecision.Daily:
                return "dd-MMM";
            case HistoryPrecision.Monthly:
                return "MMM-yy";
            case HistoryPrecision.Yearly:
                return "yyyy";
            case HistoryPrecision.Daypart:
                return "dd-MMM";
        }
        return "none";
    }
    /// <summary>
    /// The row holds date parts from index 1 onward: year, month, day, hour, minute. Index 0 is not
    /// read, and each element used must be a boxed int for the casts. For Monthly, a row of {x, y,
    /// m} yields midnight on the first day of month m in year y.
    /// </summary>
    public static DateTime BuildPeriodDate(this HistoryPrecision precision, object[] row) {
        switch(precision) {
            case HistoryPrecision.Yearly:
            // Daypart and any other unlisted precision are treated like Yearly and give 1 January
            // of the year.
            default:
                return new DateTime((Int32)row[1], 1, 1);
            case HistoryPrecision.Monthly:
                return new DateTime((Int32)row[1], (Int32)row[2], 1);
            case HistoryPrecision.Weekly:
                return new DateTime((Int32)row[1], (Int32)row[2], (Int32)row[3]);
            case HistoryPrecision.Daily:
                // Daily keeps the hour and Hourly keeps the minute, matching the unit each maps to
                // in ToMeasurementUnit.
                return new DateTime((Int32)row[1], (Int32)row[2], (Int32)row[3], (Int32)row[4], 00, 00);
            case HistoryPrecision.Hourly:
                return new DateTime((Int32)row[1], (Int32)row[2], (Int32)row[3], (Int32)row[4], (Int32)row[5], 00);
        }
    }
}
