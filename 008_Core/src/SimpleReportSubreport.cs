/*
 * Wraps the ChannelSummaryReport layout as a subreport bound to the supplied data; the filters
 * play no part and no controls are configured.
 */
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

internal sealed class SimpleReportSubreport : BindingSourceBase, IBoundView
{
    public SimpleReportSubreport(BindingSource source) : base(source)
    {
    }

    public static XRSubreport CreateSimpleSubreport(ReportFilters settings, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = BindingSourceBase.GetReport("ChannelSummaryReport");
        report.DataSource = data;
        subreport.ReportSource = report;
        return subreport;
    }
}
