/*
 * Wraps the report layout named by EncodedStringTable.LookupString in an XRSubreport bound to the
 * given data source. The filters are not used.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;

internal sealed class PlainSubreportFactory : BindingSourceBase, IBoundView
{
    public PlainSubreportFactory(BindingSource bs)
        : base(bs)
    {
    }

    /// <summary>
    /// Loads the layout, binds datasource and returns it as a subreport source; no controls are
    /// configured.
    /// </summary>
    public static XRSubreport CreatePlainSubreport(ReportFilters filters, object datasource)
    {
        var subreport = new XRSubreport();
        var report = (XtraReport)GetReport(EncodedStringTable.LookupString(-1810972768));
        report.DataSource = datasource;
        subreport.ReportSource = report;
        return subreport;
    }
}
