/*
 * Builds the cume-by-channel subreport. It loads the standard "CumeByChannel" layout and sets its
 * chart's date axis to the history precision implied by the filter date range. It then binds the
 * supplied data and styles the pivot grid. CreateSubreport does all the setup and attaches two
 * static handlers to the pivot grid. Those handlers run later, while the report renders, and read
 * the filters back from the grid's Tag. The class itself only passes its binding source to the
 * base constructor.
 */
using System;
using System.Windows.Forms;
using BriveZo.Business.Managers;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Reporting;
using DevExpress.XtraCharts;
using DevExpress.XtraReports.UI;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;
using DevExpress.XtraPivotGrid;
using DevExpress.Utils;
using BriveZo.Reporter.Core.Resources.Reports;
using System.Drawing;

sealed class CumeByChannelSubreport : BindingSourceBase, IBoundView
{
    public CumeByChannelSubreport(BindingSource cumeByChannel) : base(cumeByChannel) { }
    public static XRSubreport CreateSubreport(ReportFilters reportFilters, object sourceData)
    {
        XRSubreport reportSubreport = new XRSubreport();
        XtraReport report = BindingSourceBase.LoadStandardReport("CumeByChannel");
        // Precision comes from the span between From and To in the filters, and it selects the
        // axis units in the switch below.
        HistoryPrecision precision = ReportingHelper.GetPrecisionFromDates(reportFilters.From, reportFilters.To, HistoryEnums.CumeByChannel);
        XRChart chart = (report.FindControl("chart", true) as XRChart);

        XYDiagram diagram = ((XYDiagram)chart.Diagram);
        // Manual is the starting mode, so any precision the switch does not list keeps a manual
        // scale with the axis's existing unit.
        diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
        switch (precision)
        {
            // Yearly and monthly leave the unit to the chart by averaging. Finer precisions pin
            // both measure unit and grid alignment one step below the precision, e.g. Daily plots
            // by hour and Hourly by minute.
            case HistoryPrecision.Yearly:
            case HistoryPrecision.Monthly:
                diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.AutomaticAverage;
                break;
            case HistoryPrecision.Weekly:
                diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Day;
                break;
            case HistoryPrecision.Daily:
                diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Hour;
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Hour;
                break;
            case HistoryPrecision.Hourly:
                diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Minute;
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Minute;
                break;
            case HistoryPrecision.Daypart:
                diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Second;
                break;
        }

        diagram.AxisX.Label.Staggered = false;

        // Runs after the switch, so any axis setting it makes is applied on top of the values
        // chosen above.
        ReportChartHelper.ConfigureDateTimeAxis(reportFilters, chart, HistoryEnums.Cume);
        ReportChartHelper.ApplyLabelFormat(reportFilters, report.FindControl("chartTitle", true) as XRLabel, HistoryEnums.Cume);
        report.FindControl("itemTitle", true).Text = ReportChartHelper.GetComparedPeriodText(reportFilters);
        report.DataSource = sourceData;

        XRPivotGrid xrPivotGrid1 = (report.FindControl("xrPivotGrid1", true) as XRPivotGrid);
        (xrPivotGrid1.Fields["OriginChannel"]).ValueFormat.FormatString = ReportChartHelper.GetPrecisionFormatString(reportFilters, HistoryEnums.Cume);
        // The filters are kept in Tag because the display-text handler is static and recovers them
        // from its sender.
        xrPivotGrid1.Tag = reportFilters;
        xrPivotGrid1.Appearance.FieldValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        xrPivotGrid1.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(xrPivotGrid1_FieldValueDisplayText);
        xrPivotGrid1.PrintCell += new EventHandler<CustomExportCellEventArgs>(XrPivotGrid1_PrintCell);
        xrPivotGrid1.BestFit();

        reportSubreport.ReportSource = report;
        return reportSubreport;
    }
    private static void xrPivotGrid1_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
    {
        // Header placeholders are replaced only on an exact, case-sensitive match; any other text
        // passes through unchanged.
        if (string.Compare(e.DisplayText, "<<PeriodName>>", false) == 0)
            e.DisplayText = ReportChartHelper.GetComparedPeriodText((ReportFilters)((XRPivotGrid)sender).Tag);
        else if (string.Compare(e.DisplayText, "<<OriginChannel>>", false) == 0)
            e.DisplayText = "Country";
    }
    private static void XrPivotGrid1_PrintCell(object sender, CustomExportCellEventArgs e)
    {
        // Odd rows get a light grey background, giving alternating row shading.
        if (e.RowIndex % 2 == 1)
        {
            e.Brick.BackColor = Color.FromArgb(240, 240, 240);
        }
        // Growth colouring comes after the stripe and replaces it: negative values turn red and
        // positive values green. A value of exactly zero keeps the stripe or default colour, and
        // null values are skipped before parsing.
        if (e.DataField.FieldName == "YtDGrowth" && e.Value != null)
        {
            float growth = float.Parse(e.Value.ToString());
            if (growth < 0)
            {
                e.Brick.BackColor = Color.FromArgb(255, 128, 128);
            }
            else if (growth > 0)
            {
                e.Brick.BackColor = Color.FromArgb(128, 255, 128);
            }
        }
        // Turns off the appearance's own back colour so it does not take the place of the brick
        // colour chosen above.
        e.Appearance.Options.UseBackColor = false;
    }
}
