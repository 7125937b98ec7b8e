/*
 * Produces an XRSubreport from the GraphAndEvents.repx layout that holds a chart and a pivot grid
 * bound to one data source. The factory method configures the chart and caption from the filters,
 * sets the value format on the pivot field, and stores the filters in the grid's Tag. The static
 * handlers attached to the grid read that Tag when headers are drawn and colour cells at print
 * time.
 */
using System.Drawing;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;

internal sealed class ChartPivotSubreportFactory : BindingSourceBase, IBoundView
{
    public ChartPivotSubreportFactory(BindingSource bs)
        : base(bs)
    {
    }

    /// <summary>
    /// FindControl searches nested controls; if a named control is missing or has another type, the
    /// cast or the following member access throws.
    /// </summary>
    public static XRSubreport CreateChartPivotSubreport(ReportFilters filters, object datasource)
    {
        var subreport = new XRSubreport();
        var report = (XtraReport)GetReport("GraphAndEvents.repx");

        ReportChartHelper.ConfigureDateTimeAxis(filters, (XRChart)report.FindControl("XrChart1", true), HistoryEnums.Input);
        ReportChartHelper.ApplyLabelFormat(filters, (XRLabel)report.FindControl("Caption", true), HistoryEnums.Input);
        report.FindControl("BookmarkText", true).Text = ReportChartHelper.GetComparedPeriodText(filters);

        report.DataSource = datasource;
        // The number format for the Value1_Format0_ field follows the filter precision, the same
        // rule used for the caption label.
        var gv = (XRPivotGrid)report.FindControl("XrPivotGrid1", true);((PivotGridFieldBase)gv.Fields["Value1_Format0_"]).ValueFormat.FormatString = ReportChartHelper.GetPrecisionFormatString(filters,
                                                                   HistoryEnums.Input);
        
        // The static display-text handler has no other route to the filters, so they travel in
        // Tag.
        gv.Tag = filters;
        gv.FieldValueDisplayText += gv_FieldValueDisplayText;
        gv.PrintCell += gv_PrintCell;
        // Sizing runs after the format and handlers are set, so it measures the final text.
        gv.BestFit();

        subreport.ReportSource = report;
        return subreport;
    }

    /// <summary>
    /// Replaces header texts that equal the field names (case-sensitive): Value1_Format0_ becomes
    /// the comparison text and Value2_Format0_ becomes "MB"; any other text is left as it is.
    /// </summary>
    static void gv_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
    {
        if (string.Compare(e.DisplayText, "Value1_Format0_", false) == 0)
        {
            e.DisplayText = ReportChartHelper.GetComparedPeriodText((ReportFilters)((XRPivotGrid)sender).Tag);
        }
        else if (string.Compare(e.DisplayText, "Value2_Format0_", false) == 0)
        {
            e.DisplayText = "MB";
        }
   }

    /// <summary>
    /// Odd row indexes get a light grey stripe. In Value2 cells a negative value turns red and a
    /// positive one green, while zero keeps the stripe or the default background. float.Parse
    /// throws if the value's text is not a number.
    /// </summary>
    static void gv_PrintCell(object sender, CustomExportCellEventArgs e)
    {
        if (e.RowIndex%2 == 1)
            e.Brick.BackColor = Color.FromArgb(240, 240, 240);
        if (e.DataField.FieldName == "Value2" && e.Value != null)
        {
            var val = float.Parse(e.Value.ToString());
            if (val < 0) e.Brick.BackColor = Color.FromArgb(255, 128, 128);
            else if (val > 0) e.Brick.BackColor = Color.FromArgb(128, 255, 128);

        }
        // Turns off the appearance back colour so it does not take precedence over the brick
        // colour set above.
        e.Appearance.Options.UseBackColor = false;
    }
}
