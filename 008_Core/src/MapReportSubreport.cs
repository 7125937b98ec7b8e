/*
 * Prepares a map report layout in two ways. PrintMapReport renders it and hands it, with the
 * caller's report, to CorporativeLayout. CreateMapSubreport binds it to a data source and wraps it
 * in an XRSubreport. Both paths apply the same chart axis, two label formats and filter text, so a
 * change to one path generally belongs in the other as well.
 */
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;

internal sealed class MapReportSubreport : BindingSourceBase, IBoundView
{
    public MapReportSubreport(BindingSource bindingSource)
        : base(bindingSource)
    {
    }

    public void PrintMapReport(XtraReport report, ReportFilters filters)
    {
        XtraReport subReport =
            CreateReport(EncodedStringTable.LookupString(-1810978660));
        // Every setting is applied before CreateDocument, so the generated pages reflect them.
        ReportChartHelper.ConfigureDateTimeAxis(filters, subReport.FindControl(EncodedStringTable.LookupString(-1810978007), true) as XRChart, HistoryEnums.Programados);
        // Each lookup searches nested controls by name. A control that is missing, or is not an
        // XRLabel, reaches the helper as null.
        ReportChartHelper.ApplyLabelFormat(filters, subReport.FindControl(EncodedStringTable.LookupString(-1810978618), true) as XRLabel, HistoryEnums.Programados);
        ReportChartHelper.ApplyLabelFormat(filters, subReport.FindControl(EncodedStringTable.LookupString(-1810977736), true) as XRLabel, HistoryEnums.Programados);
        subReport.FindControl("xrLabelFilterInfo", true).Text = ReportChartHelper.GetComparedPeriodText(filters);
        subReport.CreateDocument(false);
        CorporativeLayout(report, subReport);
    }

    public static XRSubreport CreateMapSubreport(ReportFilters filters, object dataSource)
    {
        var subReport = new XRSubreport();
        var xtraReport = BindingSourceBase.GetResource(EncodedStringTable.LookupString(-1810978660));
        ReportChartHelper.ConfigureDateTimeAxis(filters, xtraReport.FindControl(EncodedStringTable.LookupString(-1810978007), true) as XRChart, HistoryEnums.Programados);
        ReportChartHelper.ApplyLabelFormat(filters, xtraReport.FindControl(EncodedStringTable.LookupString(-1810978618), true) as XRLabel, HistoryEnums.Programados);
        ReportChartHelper.ApplyLabelFormat(filters, xtraReport.FindControl(EncodedStringTable.LookupString(-1810977736), true) as XRLabel, HistoryEnums.Programados);
        xtraReport.FindControl("xrLabelFilterInfo", true).Text = ReportChartHelper.GetComparedPeriodText(filters);
        // The data source is attached after the controls are configured and before the layout
        // becomes the subreport's source.
        xtraReport.DataSource = dataSource;
        subReport.ReportSource = xtraReport;
        return subReport;
    }
}
