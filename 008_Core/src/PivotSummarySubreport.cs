/*
 * Builds a comparison-by-type subreport. Its pivot grid shows values formatted by precision,
 * replaces two placeholder header texts, and colors cells by row stripe and by the sign of the
 * value. The handlers are static, so the filters they need travel through the pivot's Tag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Reporter.Core.Properties;
using DevExpress.XtraReports.UI;
using BriveZo.Business.Domain;

internal sealed class PivotSummarySubreport : BindingSourceBase, IBoundView
{
    public PivotSummarySubreport( BindingSource bsProgramas )
        : base( bsProgramas )
    {
    }

    public static XRSubreport CreateSummarySubreport( ReportFilters filters, object dataSource )
    {
        XRSubreport subReport = new XRSubreport();
        XtraReport xtraReport = BindingSourceBase.GetResource( Settings.Default.RelatorioProgramacaoComparativoTipo );
        ReportChartHelper.ConfigureDateTimeAxis( filters, xtraReport.FindControl( "graficoPreferidos", true ) as XRChart, HistoryEnums.Programados );
        ReportChartHelper.ApplyLabelFormat( filters, xtraReport.FindControl( "xrLabelPeriodo", true ) as XRLabel, HistoryEnums.Programados );
        xtraReport.FindControl( "xrLabelFilterInfo", true ).Text = ReportChartHelper.GetComparedPeriodText( filters );
        xtraReport.DataSource = dataSource;
        XRPivotGrid pivot = ( XRPivotGrid )xtraReport.FindControl( "xrPivotGrid1", true );
        pivot.Fields[ "Value" ].ValueFormat.FormatString = ReportChartHelper.GetPrecisionFormatString( filters, HistoryEnums.Programados );
        // The Tag must hold the ReportFilters before printing, because the display-text handler
        // casts it back to read the compared period.
        pivot.Tag = filters;
        pivot.FieldValueDisplayText += pivot_FieldValueDisplayText;
        pivot.PrintCell += pivot_PrintCell;
        pivot.Appearance.FieldValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        pivot.BestFit();
        subReport.ReportSource = xtraReport;
        return subReport;
    }

    private static void pivot_FieldValueDisplayText( object sender, DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventArgs e )
    {
        // String.Compare here is case-sensitive, so only the exact texts Group and None are
        // replaced. Every other header keeps its text.
        if ( String.Compare( e.DisplayText, "Group" ) == 0 )
        {
            e.DisplayText = ReportChartHelper.GetComparedPeriodText( ( ReportFilters ) ( ( XRPivotGrid ) sender ).Tag );
        }
        else if ( String.Compare( e.DisplayText, "None" ) == 0 )
        {
            e.DisplayText = EncodedStringTable.LookupString( -1810977345 );
        }
    }

    private static void pivot_PrintCell( object sender, DevExpress.XtraPivotGrid.CustomExportCellEventArgs e )
    {
        if ( ( e.RowIndex % 2 ) == 1 )
        {
            e.Brick.BackColor = Color.FromArgb( 240, 240, 240 );
        }
        // Only cells of the single data field named by this lookup are colored by sign, and null
        // values are skipped.
        if ( e.DataField.FieldName == EncodedStringTable.LookupString( -1810977333 ) && e.Value != null )
        {
            // The value is turned into text and parsed back as a float, using the current culture
            // in both steps.
            float value = float.Parse( e.Value.ToString() );
            if ( value < 0f )
            {
                // Sign coloring runs after the stripe, so it takes precedence. For example, -3.5
                // gives light red and 2 gives light green. Exactly 0 keeps the stripe or the
                // default color.
                e.Brick.BackColor = Color.FromArgb( 255, 128, 128 );
            }
            else if ( value > 0f )
            {
                e.Brick.BackColor = Color.FromArgb( 128, 255, 128 );
            }
        }
        e.Appearance.Options.UseBackColor = false;
    }
}
