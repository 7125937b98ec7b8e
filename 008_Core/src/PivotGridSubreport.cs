/*
 * Builds a value comparison report from a layout named in settings. It either renders the report
 * into a caller's report or returns it as an XRSubreport whose pivot grid is formatted and
 * striped. Only the factory path touches the pivot grid; the print path sets just the chart axis.
 */
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Business.Domain;
using BriveZo.Reporter.Core.Properties;
using System.Drawing;
using DevExpress.XtraPivotGrid;

internal sealed class PivotGridSubreport : BindingSourceBase, IBoundView
{
    public PivotGridSubreport(BindingSource bsProgramas)
        : base(bsProgramas)
    {
    }

    public void PrintValueReport(XtraReport report, ReportFilters filters)
    {
        XtraReport subReport =
            CreateReport(Settings.Default.RelatorioProgramacaoComparativoData);
        ReportChartHelper.ConfigureDateTimeAxis(filters, subReport.FindControl(EncodedStringTable.LookupString(-1810977863), true) as XRChart, HistoryEnums.Programados);
        subReport.CreateDocument(false);
        CorporativeLayout(report, subReport);
    }

    public static XRSubreport CreateValueSubreport(ReportFilters filters, object dataSource)
    {
        var subReport = new XRSubreport();
        var xtraReport = BindingSourceBase.GetResource(Settings.Default.RelatorioProgramacaoComparativoData);
        ReportChartHelper.ConfigureDateTimeAxis(filters, xtraReport.FindControl(EncodedStringTable.LookupString(-1810977863), true) as XRChart, HistoryEnums.Programados);
        xtraReport.DataSource = dataSource;

        var pivot = (XRPivotGrid) xtraReport.FindControl("xrPivotGrid1", true);
        // The Value field is formatted with the same precision criterion as the chart axis.
        pivot.Fields["Value"].ValueFormat.FormatString = ReportChartHelper.GetPrecisionFormatString(filters, HistoryEnums.Programados);
        pivot.Appearance.FieldValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        pivot.PrintCell += pivot_PrintCell;
        // BestFit runs after the format and alignment are set, so the column widths are measured
        // on the formatted text.
        pivot.BestFit();

        subReport.ReportSource = xtraReport;
        return subReport;
    }

    static void pivot_PrintCell(object sender, CustomExportCellEventArgs e)
    {
        // RowIndex counts from zero, so the second, fourth and every other later row get the light
        // gray band.
        if ((e.RowIndex%2) == 1)
        {
            e.Brick.BackColor = Color.FromArgb(240, 240, 240);
        }
        // Turning off UseBackColor keeps the appearance from overriding the brick color chosen
        // above.
        e.Appearance.Options.UseBackColor = false;
    }
}
