/*
 * Wraps the XTime.repx layout as either a rendered subreport merged into a host report or an
 * XRSubreport bound to a data source. Neither path reads the filters.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using DevExpress.XtraReports.UI;

internal sealed class ExportDocumentRenderer : BindingSourceBase, IBoundView
{
    public ExportDocumentRenderer(BindingSource bs)
        : base(bs)
    {
    }

    /// <summary>
    /// Builds the subreport's pages first, then passes the host report and the subreport to
    /// SearchSubreportsAndReplaceData.
    /// </summary>
    public void RenderExportDocument(XtraReport report, ReportFilters filters)
    {
        var r = GetSub(@"XTime.repx");
        r.CreateDocument(false);
        SearchSubreportsAndReplaceData(report, r);
    }

    /// <summary>
    /// Only the data source is set on the loaded layout; no chart or label is configured.
    /// </summary>
    public static XRSubreport CreateExportSubreport(ReportFilters filters, object datasource)
    {
        var subreport = new XRSubreport();
        var report = (XtraReport)GetReport("XTime.repx");
        report.DataSource = datasource;
        subreport.ReportSource = report;
        return subreport;
    }
}
