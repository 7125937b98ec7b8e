/*
 * Builds an XRSubreport from a stored layout. It sets the chart axis, the period label format and
 * the compared-period text from the filters before attaching the data source. The constructor only
 * passes the BindingSource to the base class.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;

internal sealed class SimpleSubreport : BindingSourceBase, IBoundView
{
    public SimpleSubreport(BindingSource bindingSource)
        : base(bindingSource)
    {
    }

    public static XRSubreport CreateSimpleSubreport(ReportFilters filters, object dataSource)
    {
        var subReport = new XRSubreport();
        var xtraReport = BindingSourceBase.GetResource(EncodedStringTable.LookupString(-1810978592));
        ReportChartHelper.ConfigureDateTimeAxis(filters, xtraReport.FindControl("graficoPreferidos", true) as XRChart, HistoryEnums.Programados);
        ReportChartHelper.ApplyLabelFormat(filters, xtraReport.FindControl("xrLabelPeriodo", true) as XRLabel, HistoryEnums.Programados);
        // The compared-period text is set as fixed Text on the control found by this lookup, not
        // bound to data.
        xtraReport.FindControl(EncodedStringTable.LookupString(-1810978420), true).Text = ReportChartHelper.GetComparedPeriodText(filters);
        xtraReport.DataSource = dataSource;
        subReport.ReportSource = xtraReport;
        return subReport;
    }
}
