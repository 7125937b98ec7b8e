/*
 * Builds the program summary pivot report with its chart axis, label format and compared period
 * text set from the filters. It is either rendered into an email report or returned as a subreport
 * over supplied data.
 */
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

internal sealed class SummaryChartReport : BindingSourceBase, IBoundView
{
    public SummaryChartReport(BindingSource source) : base(source)
    {
    }

    public void RefreshSummaryReport(XtraReport emailReport, ReportFilters settings)
    {
        XtraReport report = LoadReport("ProgramSummaryPivotReport");
        // The chart's control name is read from EncodedStringTable; the label is Label1, and the
        // period text goes to ParamsLabel.
        ReportChartHelper.ConfigureDateTimeAxis(settings, (XRChart) report.FindControl(EncodedStringTable.LookupString(-1810977626), true), HistoryEnums.Rate);
        ReportChartHelper.ApplyLabelFormat(settings, (XRLabel) report.FindControl("Label1", true), HistoryEnums.Rate);
        report.FindControl("ParamsLabel", true).Text = ReportChartHelper.GetComparedPeriodText(settings);
        // Renders only after the controls are set, so the document reflects the configured axis
        // and labels.
        report.CreateDocument(false);
        base.PopulateParentReport(emailReport, report);
    }

    public static XRSubreport CreateSummarySubreport(ReportFilters settings, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = BindingSourceBase.GetReport("ProgramSummaryPivotReport");

        ReportChartHelper.ConfigureDateTimeAxis(settings, (XRChart) report.FindControl(EncodedStringTable.LookupString(-1810977626), true), HistoryEnums.Rate);
        ReportChartHelper.ApplyLabelFormat(settings, (XRLabel)report.FindControl("Label1", true), HistoryEnums.Rate);
        report.FindControl("ParamsLabel", true).Text = ReportChartHelper.GetComparedPeriodText(settings);
        // Unlike the refresh path, this path attaches the data; the pivot grid gets no extra
        // handlers.
        report.DataSource = data;

        subreport.ReportSource = report;
        return subreport;
    }
}
