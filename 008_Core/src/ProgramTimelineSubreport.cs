/*
 * Builds the program max/avg/peak subreport. Events become chart lines, the date axis follows a
 * precision derived from the date range, and a red dashed line marks total server capacity. That
 * capacity, summed from the filtered servers' MaxViewers, scales the Y axis. It also turns Viewers
 * pivot cells into a fraction of capacity, which the print handler highlights above 0.8.
 */
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Resources;
using BriveZo.Resources.Disposition.Summaries.ProgramMaxAvgPeakReport;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ProgramTimelineSubreport : BindingSourceBase, IBoundView
{
    public ProgramTimelineSubreport(BindingSource source) : base(source)
    {
    }

    static ProgramTimelineSubreport()
    {
    }

    public static XRSubreport CreateTimelineSubreport(ReportFilters settings, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = BindingSourceBase.GetReport("ProgramMaxAvgPeakReport");
        IList<ProgramEvent> list = ProgramEvent.GetByProgramsInTime(settings.Programs, settings.From, settings.To);
        // Precision comes from the From–To span using the share kind, and it drives both the event
        // filtering and the axis switch below.
        HistoryPrecision precisionFromDates = ReportingHelper.GetPrecisionFromDates(settings.From, settings.To, HistoryEnums.Share);
        ReportChartHelper.AddEventConstantLines(ProgramEvent.FilterByPrecision(list, precisionFromDates, settings.ChannelEventsImportances), (XRChart)report.FindControl("Chart1", true), null, true);
        XRChart control = (XRChart) report.FindControl("Chart1", true);
        XYDiagram diagram = (XYDiagram) control.Diagram;
        // The axis is put in manual mode with a custom format, and the switch then picks its unit,
        // grid step and format string.
        diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
        diagram.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
        switch (precisionFromDates)
        {
            case HistoryPrecision.Day:
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Day;
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Day;
                diagram.AxisX.DateTimeOptions.FormatString = EncodedStringTable.LookupString(-1810977775);
                break;
            case HistoryPrecision.Hour:
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Hour;
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Hour;
                diagram.AxisX.DateTimeOptions.FormatString = EncodedStringTable.LookupString(-1810977761);
                break;
            // Default is handled like Minute and uses the same format string as Hour.
            case HistoryPrecision.Default:
            case HistoryPrecision.Minute:
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Minute;
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Minute;
                diagram.AxisX.DateTimeOptions.FormatString = EncodedStringTable.LookupString(-1810977761);
                break;
            case HistoryPrecision.Second:
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeOptions.FormatString = EncodedStringTable.LookupString(-1810977753);
                break;
            // Realtime and Live use second units like Second but a different format string; a
            // precision with no case keeps the layout's own unit and format.
            case HistoryPrecision.Realtime:
            case HistoryPrecision.Live:
                diagram.AxisX.DateTimeGridAlignment = DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeMeasureUnit = DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeOptions.FormatString = EncodedStringTable.LookupString(-1810977741);
                break;
        }
        ReportChartHelper.ApplyLabelFormat(settings, (XRLabel)report.FindControl("Label1", true), HistoryEnums.Rate);
        // Capacity example: servers with MaxViewers 300 and 200 give max 500.
        int max = 0;
        foreach (Server server in settings.Servers)
        {
            max += server.MaxViewers;
        }
        // The line title puts the capacity into the localized MaxViewers text, and the line is
        // placed at AxisValue max further down.
        ConstantLine element = new ConstantLine(string.Format(Accel.ProgramMaxAvgPeakReport.MaxViewers, max));
        diagram = (XYDiagram) control.Diagram;
        ((Axis2D) diagram.AxisY).ConstantLines.Add(element);
        // Adds 10% headroom: for max 500 the Y axis ends at 550, leaving room above the capacity
        // line.
        diagram.AxisY.Range.MaxValue = max * 1.1;
        // The secondary Y axis spans 0 to 1.1, the scale of the viewer ratio, and shows whole
        // numbers.
        SecondaryAxisY ey2 = new SecondaryAxisY();
        ey2.Range.MinValue = 0;
        ey2.Range.MaxValue = 1.1;
        ey2.Label.Angle = 0;
        ey2.NumericOptions.Format = NumericFormat.Number;
        ey2.NumericOptions.Precision = 0;
        diagram.SecondaryAxesY.Add(ey2);
        element.AxisValue = max;
        element.Title.Visible = true;
        element.Title.TextColor = Color.Black;
        element.Title.Antialiasing = false;
        element.Title.Font = new Font(Hints.Graphs.ConstantLine.FontName, (float) 10f, FontStyle.Bold);
        element.Title.ShowBelowLine = true;
        element.Title.Alignment = ConstantLineTitleAlignment.Near;
        element.Color = Color.Red;
        element.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
        element.LineStyle.Thickness = 2;
        report.DataSource = data;
        XRPivotGrid control2 = (XRPivotGrid) report.FindControl("pivotGrid", true);
        control2.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(ProgramTimelineSubreport.ctrl_FieldValueDisplayText);
        // The lambda captures max, so each Viewers cell value is divided by the final capacity
        // sum.
        control2.CustomCellValue += (sender, e) => ProgramTimelineSubreport.ApplyViewerRatio(e, max);
        control2.PrintCell += new EventHandler<CustomExportCellEventArgs>(ProgramTimelineSubreport.ctrl_PrintCell);
        control2.Appearance.FieldValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        control2.BestFit();
        subreport.ReportSource = report;
        return subreport;
    }

    /// <summary>
    /// Only the all-dispositions caption is renamed here; this report does not replace the
    /// all-servers caption.
    /// </summary>
    private static void ctrl_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
    {
        if (e.DisplayText == Hints.Dispositions.All)
        {
            e.DisplayText = GlobalSettings.AllFor;
        }
    }

    private static void ctrl_PrintCell(object sender, CustomExportCellEventArgs e)
    {
        if ((e.RowIndex % 2) == 1)
        {
            e.Brick.BackColor = Color.FromArgb(240, 240, 240);
        }
        // The 0.8 threshold is on the ratio scale that ApplyViewerRatio produces: with capacity
        // 500, 450 viewers gives 0.9 and turns orange, while 400 gives exactly 0.8 and does not.
        if (e.DataField.Caption == Accel.ProgramMaxAvgPeakReport.Viewers && e.Value != null)
        {
            string s = e.Value.ToString();
            double num = float.Parse(s);
            if (num > 0.8)
            {
                e.Brick.BackColor = Color.Orange;
            }
        }
        e.Appearance.Options.UseBackColor = false;
    }

    /// <summary>
    /// Rewrites Viewers cells as the value divided by total; other fields and null values pass
    /// through unchanged.
    /// </summary>
    private static void ApplyViewerRatio(PivotCellValueEventArgs e, int total)
    {
        if (e.DataField.Caption == Accel.ProgramMaxAvgPeakReport.Viewers && e.Value != null)
        {
            float num = float.Parse(e.Value.ToString());
            // A float divided by an int gives a float ratio, for example 250 / 500 = 0.5.
            e.Value = num / total;
        }
    }
}
