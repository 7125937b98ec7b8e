/*
 * Extension methods that set a chart's date axis and a label's format string from the report
 * filters and a history criterion. The unit and format text come from PrecisionExtensions.
 */
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using BriveZo.Core.Win;
using BriveZo.Business.Domain;

internal static class ReportFormatExtensions
{
    public static void ApplyChartDateFormat(this XRChart chart, ReportFilters filters, HistoryEnums criteria)
    {
        Validator.ArgumentNotNull(chart, "xrChart");
        Validator.ArgumentNotNull(filters, "filters");

        // The chart's diagram must be an XYDiagram, or the cast throws.
        XYDiagram diagramaProgramasPreferidos = (XYDiagram) chart.Diagram;

        // The measure unit and the grid alignment use the same computed unit, so grid lines line
        // up with the measured intervals.
        diagramaProgramasPreferidos.AxisX.DateTimeMeasureUnit =
            PrecisionExtensions.GetMeasurementUnit(criteria, filters);
        diagramaProgramasPreferidos.AxisX.DateTimeGridAlignment =
            PrecisionExtensions.GetMeasurementUnit(criteria, filters);
        diagramaProgramasPreferidos.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
        diagramaProgramasPreferidos.AxisX.DateTimeOptions.FormatString = PrecisionExtensions.GetPrecisionLabelForFilters(criteria, filters);
    }

    public static void ApplyLabelFormat(this XRLabel label, ReportFilters filters, HistoryEnums criteria)
    {
        Validator.ArgumentNotNull(filters, "filters");
        // A null label, or one without bindings, is left untouched, though filters is still
        // checked. Only the first binding receives the format.
        if (label != null && label.DataBindings.Count > 0)
        {
            label.DataBindings[0].FormatString = PrecisionExtensions.GetPrecisionCaptionForFilters(criteria, filters);
        }
    }
}
