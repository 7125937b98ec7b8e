/*
 * Builds the program summary subreport. The chart, label and parameter text are set from the
 * filters, and then the pivot grid gets two static handlers that rename total captions and tint
 * cells by sign. The filters reach those handlers through the grid's Tag.
 */
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Resources;
using BriveZo.Resources.Disposition.Summaries.ProgramSummaryReport;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ChannelPivotSubreport : BindingSourceBase, IBoundView
{
    public ChannelPivotSubreport(BindingSource source) : base(source)
    {
    }

    public static XRSubreport CreateChannelSubreport(ReportFilters settings, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = BindingSourceBase.GetReport("ProgramSummaryReport");
        ReportChartHelper.ConfigureDateTimeAxis(settings, (XRChart)report.FindControl("Chart1", true), HistoryEnums.Rate);
        ReportChartHelper.ApplyLabelFormat(settings, (XRLabel)report.FindControl("Label1", true), HistoryEnums.Rate);
        report.FindControl("ParamsLabel", true).Text = ReportChartHelper.GetComparedPeriodText(settings);
        report.DataSource = data;
        XRPivotGrid ctrl = (XRPivotGrid) report.FindControl("pivotGrid", true);
        // Value cells use the precision format that the filters choose for the rate history.
        ctrl.Fields["Value"].ValueFormat.FormatString = ReportChartHelper.GetPrecisionFormatString(settings, HistoryEnums.Rate);
        // The handlers are static, so the display-text handler recovers the filters by casting the
        // sending grid's Tag back to ReportFilters.
        ctrl.Tag = settings;
        ctrl.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(ChannelPivotSubreport.ctrl_FieldValueDisplayText);
        ctrl.PrintCell += new EventHandler<CustomExportCellEventArgs>(ChannelPivotSubreport.ctrl_PrintCell);
        ctrl.Appearance.FieldValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        ctrl.BestFit();
        subreport.ReportSource = report;
        return subreport;
    }

    private static void ctrl_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
    {
        // This is a case-sensitive exact match: the all-servers total caption becomes the compared
        // period text, and the all-dispositions caption becomes GlobalSettings.AllFor.
        if (string.Compare(e.DisplayText, Accel.ProgramSummaryReport.AllServers, false) == 0)
        {
            e.DisplayText = ReportChartHelper.GetComparedPeriodText((ReportFilters)((XRPivotGrid) sender).Tag);
        }
        else if (string.Compare(e.DisplayText, Hints.Dispositions.All, false) == 0)
        {
            e.DisplayText = GlobalSettings.AllFor;
        }
    }

    private static void ctrl_PrintCell(object sender, CustomExportCellEventArgs e)
    {
        // Odd rows get light gray (240,240,240), so the printed rows are striped.
        if ((e.RowIndex % 2) == 1)
        {
            e.Brick.BackColor = Color.FromArgb(240, 240, 240);
        }
        if (e.DataField.FieldName == "Value" && e.Value != null)
        {
            string s = e.Value.ToString();
            // For example, -2.5 tints the cell red (255,128,128), 3 tints it green (128,255,128),
            // and 0 leaves the color set earlier.
            float num = float.Parse(s);
            if (num < 0f)
            {
                e.Brick.BackColor = Color.FromArgb(0xff, 0x80, 0x80);
            }
            else if (num > 0f)
            {
                e.Brick.BackColor = Color.FromArgb(0x80, 0xff, 0x80);
            }
        }
        // Turns off the appearance back color so the brick colors chosen above are what print.
        e.Appearance.Options.UseBackColor = false;
    }
}
