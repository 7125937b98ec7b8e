/*
 * Presents the XPerMedia.repx layout either as a rendered subreport merged into a host report or
 * as an XRSubreport bound to a data source, without using the filters.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using BriveZo.Business.Domain.Summaries;

internal sealed class ReportDocumentRenderer : BindingSourceBase, IBoundView
{
    public ReportDocumentRenderer(BindingSource bs)
        : base(bs)
    {
    }

    /// <summary>
    /// Builds the subreport's document before handing it, with the host report, to
    /// SearchSubreportsAndReplaceData.
    /// </summary>
    public void RenderDocument(XtraReport report, ReportFilters filters)
    {
        var r = GetSub(@"XPerMedia.repx");
        r.CreateDocument(false);
        SearchSubreportsAndReplaceData(report, r);
    }

    /// <summary>
    /// Loads the layout with GetReport, binds datasource and wraps it; nothing else is configured.
    /// </summary>
    public static XRSubreport CreateDocumentSubreport(ReportFilters filters, object datasource)
    {
        var subreport = new XRSubreport();
        var report = (XtraReport)GetReport("XPerMedia.repx");
        report.DataSource = datasource;
        subreport.ReportSource = report;
        return subreport;
    }
}
