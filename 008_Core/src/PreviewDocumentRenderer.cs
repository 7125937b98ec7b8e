/*
 * Turns the XPage.repx layout into either a rendered subreport merged into a host report or an
 * XRSubreport bound to a data source. The filters passed to both methods are not read.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using DevExpress.XtraReports.UI;

internal sealed class PreviewDocumentRenderer : BindingSourceBase, IBoundView
{
    public PreviewDocumentRenderer(BindingSource bs)
        : base(bs)
    {
    }

    /// <summary>
    /// The document is created before SearchSubreportsAndReplaceData receives it with the host
    /// report.
    /// </summary>
    public void RenderPreviewDocument(XtraReport report, ReportFilters filters)
    {
        var r = GetSub(@"XPage.repx");
        r.CreateDocument(false);
        SearchSubreportsAndReplaceData(report, r);
    }

    /// <summary>
    /// Binds datasource to the freshly loaded layout and wraps it; nothing else is configured.
    /// </summary>
    public static XRSubreport CreatePreviewSubreport(ReportFilters filters, object datasource)
    {
        var subreport = new XRSubreport();
        var report = (XtraReport)GetReport("XPage.repx");
        report.DataSource = datasource;
        subreport.ReportSource = report;
        return subreport;
    }
}
