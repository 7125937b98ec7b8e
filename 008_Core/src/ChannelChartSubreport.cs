/*
 * Wraps a rate chart layout, named through EncodedStringTable, as a subreport. The chart axis,
 * label format and compared period text are set from the filters before the data is attached.
 */
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

internal sealed class ChannelChartSubreport : BindingSourceBase, IBoundView
{
    public ChannelChartSubreport(BindingSource source) : base(source)
    {
    }

    public static XRSubreport CreateChartSubreport(ReportFilters settings, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = BindingSourceBase.GetReport(EncodedStringTable.LookupString(-1810978403));
        // The layout must contain an XRChart named Chart1 and an XRLabel named Label1; the period
        // text control's name also comes from EncodedStringTable.
        ReportChartHelper.ConfigureDateTimeAxis(settings, (XRChart)report.FindControl("Chart1", true), HistoryEnums.Rate);
        ReportChartHelper.ApplyLabelFormat(settings, (XRLabel)report.FindControl("Label1", true), HistoryEnums.Rate);
        report.FindControl(EncodedStringTable.LookupString(-1810978420), true).Text = ReportChartHelper.GetComparedPeriodText(settings);
        report.DataSource = data;
        subreport.ReportSource = report;
        return subreport;
    }
}
