/*
 * Builds the chart-with-spot subreport from the XTotalWithSpot.repx layout in two ways: rendering
 * it into a host report, or returning it wrapped in an XRSubreport. Both paths fill in the chart
 * axis, the caption format and the comparison text from the same ReportFilters in the same order.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using DevExpress.XtraReports.UI;

internal sealed class ChartDocumentRenderer : BindingSourceBase, IBoundView
{
    public ChartDocumentRenderer(BindingSource bs)
        : base(bs)
    {
    }

    /// <summary>
    /// Loads the layout through GetSub, configures it, builds its pages, then passes the host
    /// report and the built subreport to SearchSubreportsAndReplaceData.
    /// </summary>
    public void RenderChartDocument(XtraReport report, ReportFilters filters)
    {
        var r = GetSub(@"XTotalWithSpot.repx");
        ReportChartHelper.ConfigureDateTimeAxis(filters, (XRChart)r.FindControl("XrChart1", true), HistoryEnums.Input);
        ReportChartHelper.ApplyLabelFormat(filters, (XRLabel)r.FindControl("Caption", true), HistoryEnums.Input);
        r.FindControl("BookmarkText", true).Text = ReportChartHelper.GetComparedPeriodText(filters);
        // The chart, caption and bookmark are all set before this call, so the pages are built
        // with those settings.
        r.CreateDocument(false);
        SearchSubreportsAndReplaceData(report, r);
    }

    /// <summary>
    /// Static variant that loads the layout through GetReport and binds datasource directly,
    /// without building a document.
    /// </summary>
    public static XRSubreport CreateChartSubreport(ReportFilters filters, object datasource)
    {
        var subreport = new XRSubreport();
        var report = (XtraReport)GetReport("XTotalWithSpot.repx");
        ReportChartHelper.ConfigureDateTimeAxis(filters, (XRChart)report.FindControl("XrChart1", true), HistoryEnums.Input);
        ReportChartHelper.ApplyLabelFormat(filters, (XRLabel)report.FindControl("Caption", true), HistoryEnums.Input);
        report.FindControl("BookmarkText", true).Text = ReportChartHelper.GetComparedPeriodText(filters);

        // Data is bound last, after the controls found by name have been configured.
        report.DataSource = datasource;
        subreport.ReportSource = report;
        return subreport;
    }
}
