/*
 * Loads a fixed report layout in one of two ways: as a document merged into a caller's report, or
 * as an XRSubreport bound to a data source.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;

internal sealed class HistoricalSubreport : BindingSourceBase, IBoundView
{
    public HistoricalSubreport(BindingSource bindingSource)
        : base(bindingSource)
    {
    }

    public void PrintHistoricalReport(XtraReport report, ReportFilters filters)
    {
        XtraReport subReport =
            CreateReport(EncodedStringTable.LookupString(-1810977575));
        // The subreport's pages are generated before CorporativeLayout receives it together with
        // the target report.
        subReport.CreateDocument(false);
        CorporativeLayout(report, subReport);
    }

    public static XRSubreport CreateHistoricalSubreport(ReportFilters filters, object dataSource)
    {
        var subReport = new XRSubreport();
        var xtraReport = BindingSourceBase.GetResource(EncodedStringTable.LookupString(-1810977575));
        xtraReport.DataSource = dataSource;
        subReport.ReportSource = xtraReport;
        return subReport;
    }
}
