/*
 * Shared static helpers for the report factories. They map filter precision and time span to axis
 * units, date formats and number formats; build the comparison caption; scale byte values; and
 * draw dashed, titled constant lines on a chart's x-axis for program events or media plays.
 * Precision-based methods move the precision up through ReportingHelper.IncreasePrecision when the
 * type is Output and use it as is otherwise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;

internal sealed class ReportChartHelper
{
    /// <summary>
    /// Returns the given list instance itself, so callers get back exactly what they passed.
    /// </summary>
    internal static IList<ProgramEvent> SelectProgramEvents(IList<ProgramEvent> events, ReportFilters filters)
    {
        return events;
    }

    /// <summary>
    /// A null chart adds nothing. Each event adds one dashed black line at its Begin time, titled
    /// with its short description. A null font falls back to bold 10-point Microsoft Sans Serif.
    /// </summary>
    internal static void AddEventConstantLines(IList<ProgramEvent> events, XRChart chart, Font font, bool showBelow)
    {
        if (chart == null) return;

        var diagram = (XYDiagram) chart.Diagram;
        foreach (var programEvent in events)
        {
            var cline = new ConstantLine(programEvent.ShortDescription);
            // The line joins the axis before its value is set; each call adds new lines without
            // clearing earlier ones.
            diagram.AxisX.ConstantLines.Add(cline);
            cline.AxisValue = programEvent.Begin;

            cline.Visible = true;
            cline.ShowInLegend = true;
            cline.LegendText = string.Empty;
            cline.ShowBehind = false;
            // The second assignment wins, so the line stays out of the legend.
            cline.ShowInLegend = false;
            cline.Title.Visible = true;
            cline.Title.Text = programEvent.ShortDescription;
            cline.Title.TextColor = Color.Black;
            cline.Title.Antialiasing = false;
            cline.Title.Font = font ?? new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            cline.Title.ShowBelowLine = showBelow;
            cline.Title.Alignment = ConstantLineTitleAlignment.Near;
            cline.Color = Color.Black;
            cline.LineStyle.DashStyle = DashStyle.Dash;
            cline.LineStyle.Thickness = 1;                
        }
    }

    /// <summary>
    /// The chart must be non-null with an XYDiagram. The same unit drives grid alignment and
    /// measure unit, and labels use a custom format chosen by the time span.
    /// </summary>
    internal static void ConfigureDateTimeAxis(ReportFilters filters, XRChart chart, HistoryEnums type)
    {
        var diagram = (XYDiagram)chart.Diagram;
        diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
        diagram.AxisX.DateTimeGridAlignment = GetDateTimeMeasurementUnit(filters, type);
        diagram.AxisX.DateTimeMeasureUnit = GetDateTimeMeasurementUnit(filters, type);
        diagram.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
        diagram.AxisX.DateTimeOptions.FormatString = GetDateTimeFormatString(filters, type);
    }

    /// <summary>
    /// Sampled maps to milliseconds, Minute and HalfHour to minutes, Hour to hours, and Day and
    /// every other precision, such as QuarterHour, to days.
    /// </summary>
    internal static DateTimeMeasurementUnit GetDateTimeMeasurementUnit(ReportFilters filters, HistoryEnums type)
    {
        var precision = type == HistoryEnums.Output
                            ? ReportingHelper.IncreasePrecision(filters.Precision)
                            : filters.Precision;
        switch (precision)
        {
            case HistoryPrecision.Sampled:
                return DateTimeMeasurementUnit.Millisecond;
            case HistoryPrecision.Minute:
                return DateTimeMeasurementUnit.Minute;
            case HistoryPrecision.HalfHour:
                return DateTimeMeasurementUnit.Minute;
            case HistoryPrecision.Hour:
                return DateTimeMeasurementUnit.Hour;
            case HistoryPrecision.Day:
                return DateTimeMeasurementUnit.Day;
        }
        return DateTimeMeasurementUnit.Day;
    }

    /// <summary>
    /// Picks the first rule that matches, from the widest span down: a 400-day span gives
    /// MM/dd/yyyy, 60 days gives dd.MMM, and 10 days (240 hours) gives ddd HH:mm. Spans up to 24
    /// hours give HH:mm. The type argument does not affect the result.
    /// </summary>
    internal static string GetDateTimeFormatString(ReportFilters filters, HistoryEnums type)
    {
        if (filters.TimeSpan.TotalDays > 366) return "MM/dd/yyyy";
        if (filters.TimeSpan.TotalDays > 31) return "dd.MMM";
        if (filters.TimeSpan.TotalHours > 24) return "ddd HH:mm";
        return "HH:mm";
    }

    /// <summary>
    /// Composite format strings: Sampled and Minute show whole numbers with group separators,
    /// HalfHour, Hour and Day allow one optional decimal, and any other precision falls back to the
    /// MB pattern.
    /// </summary>
    internal static string GetPrecisionFormatString(ReportFilters filters, HistoryEnums type)
    {
        var precision = type == HistoryEnums.Output
                            ? ReportingHelper.IncreasePrecision(filters.Precision)
                            : filters.Precision;
        switch (precision)
        {
            case HistoryPrecision.Sampled:
                return "{0:#,##0} #";
            case HistoryPrecision.Minute:
                return "{0:#,##0} #";
            case HistoryPrecision.HalfHour:
            case HistoryPrecision.Hour:
                return "{0:#,##0.#} #";
            case HistoryPrecision.Day:
                return "{0:#,##0.#} #";
        }
        return "{0:#,##0.# MB}";
    }

    /// <summary>
    /// A null or unbound label is skipped; only the first data binding gets the format.
    /// </summary>
    internal static void ApplyLabelFormat(ReportFilters filters, XRLabel label, HistoryEnums type)
    {
        if (label != null && label.DataBindings.Count > 0)
        {
            label.DataBindings[0].FormatString = GetPrecisionFormatString(filters, type);
        }
    }

    /// <summary>
    /// Thresholds go up in steps of 1024: below 1024 gives Kb, 1024 up to 1048576 gives Mb, and so
    /// on up to Tb. Example: 2048 gives Mb.
    /// </summary>
    internal static string GetByteUnitLabel(double bearbeitetDo)
    {
        if (bearbeitetDo < 1024) return "Kb";
        if (bearbeitetDo >= 1024 && bearbeitetDo < 1048576) return "Mb";
        if (bearbeitetDo >= 1048576 && bearbeitetDo < 1073741824) return "Gb";
        return "Tb";
    }

    /// <summary>
    /// The divisor is chosen from currentMb with the same thresholds as GetByteUnitLabel. Example:
    /// currentMb 2048 and value 2048 give 2.
    /// </summary>
    internal static double ScaleByteValue(double currentMb, double bearbeitetDo)
    {
        if (currentMb < 1024) return bearbeitetDo;
        if (currentMb >= 1024 && currentMb < 1048576) return bearbeitetDo / 1024;
        if (currentMb >= 1048576 && currentMb < 1073741824) return bearbeitetDo / 1048576;
        return bearbeitetDo / 1073741824;
    }

    /// <summary>
    /// Both compared dates must be set. The text uses the whole days between From and FromCompared,
    /// so a From seven days after FromCompared reads compared to 7 days ago.
    /// </summary>
    internal static string GetComparedPeriodText(ReportFilters filters)
    {
        if (filters.FromCompared != null && filters.ToCompared != null)
        {
            var span = filters.From - filters.FromCompared.Value;
            return String.Format("compared to {0} days ago", span.Days);
        }
        return "Nothing selected for comparing";
    }

    /// <summary>
    /// Plays in the From to To range are fetched before the null-chart check. Each play then adds a
    /// dashed black line at its timestamp, always with a bold title below the line.
    /// </summary>
    internal static void AddMediaConstantLines(ReportFilters filters, IList<MediaProgram> results, XRChart chart)
    {
        var mediaPlays = MediaPlay.GetByRange(results, filters.From, filters.To, null);
        if (chart == null) return;

        var diagram = (XYDiagram)chart.Diagram;
        foreach (var mediaPlay in mediaPlays)
        {
            var cline = new ConstantLine(mediaPlay.Media.ToString());
            diagram.AxisX.ConstantLines.Add(cline);
            cline.AxisValue = mediaPlay.Timestamp;

            cline.Visible = true;
            cline.ShowInLegend = true;
            cline.LegendText = string.Empty;
            cline.ShowBehind = false;
            cline.ShowInLegend = false;
            cline.Title.Visible = true;
            cline.Title.Text = mediaPlay.Media.ToString();
            cline.Title.TextColor = Color.Black;
            cline.Title.Antialiasing = false;
            cline.Title.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
            cline.Title.ShowBelowLine = true;
            cline.Title.Alignment = ConstantLineTitleAlignment.Near;
            cline.Color = Color.Black;
            cline.LineStyle.DashStyle = DashStyle.Dash;
            cline.LineStyle.Thickness = 1;
        }
    }
}
