/*
 * Builds a time-based comparison subreport from a layout named in settings. It draws program
 * events as constant lines on the chart, adding media markers for short spans. It then fits the
 * chart's date axis to a precision derived from the filter dates, binds the data and formats the
 * pivot grid. That precision is computed once from From and To and drives the event filtering, the
 * media branch and the axis settings, so all three stay consistent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Reporter.Core.Properties;
using DevExpress.XtraReports.UI;
using BriveZo.Business.Domain;
using DevExpress.XtraCharts;

internal sealed class ProgramEventSubreport : BindingSourceBase, IBoundView
{
    public ProgramEventSubreport( BindingSource bsProgramas )
        : base( bsProgramas )
    {
    }

    public static XRSubreport CreateProgramEventSubreport( ReportFilters filters, object dataSource )
    {
        XRSubreport subReport = new XRSubreport();
        XtraReport xtraReport = BindingSourceBase.GetResource( Settings.Default.RelatorioProgramacaoComparativoTempo );
        // Events are queried with the filter's programs and date range. They are then narrowed by
        // precision and by the channel event importances before being drawn.
        IList<ProgramEvent> events = ProgramEvent.GetByProgramsInTime(
                                                            filters.Programs, filters.From, filters.To );
        HistoryPrecision precisionType = ReportingHelper.GetPrecisionFromDates( filters.From, filters.To, HistoryEnums.Total );
        ReportChartHelper.AddEventConstantLines( ProgramEvent.FilterByPrecision( events, precisionType, filters.ChannelEventsImportances ), xtraReport.FindControl( EncodedStringTable.LookupString( -1810977792 ), true ) as XRChart, null, true );
        // Media lines are added only when three conditions hold: the precision's integer value is
        // above 4, the filter span is under two hours, and at least one program is selected.
        // Otherwise the chart shows event lines alone.
        if ( ( int ) precisionType > 4 )
        {
            if ( filters.TimeSpan.TotalHours < 2 && filters.Programs.Count > 0 )
            {
                ReportChartHelper.AddMediaConstantLines( filters, filters.Programs, xtraReport.FindControl( EncodedStringTable.LookupString( -1810977792 ), true ) as XRChart );
            }
        }

        XRChart chart = ( XRChart ) xtraReport.FindControl( EncodedStringTable.LookupString( -1810977792 ), true );
        XYDiagram diagram = ( XYDiagram ) chart.Diagram;
        // Manual scale mode and a custom format let the switch below fix the axis unit and label
        // text, instead of leaving them to the chart.
        diagram.AxisX.DateTimeScaleMode = DateTimeScaleMode.Manual;
        diagram.AxisX.DateTimeOptions.Format = DateTimeFormat.Custom;
        // Precisions not listed here keep the measure unit, grid alignment and format string
        // stored in the layout. Only the scale mode and the custom format above change for them.
        switch ( precisionType )
        {
            case HistoryPrecision.Seconds:
                diagram.AxisX.DateTimeGridAlignment = DevExpress.XtraCharts.DateTimeMeasurementUnit.Day;
                diagram.AxisX.DateTimeMeasureUnit = DevExpress.XtraCharts.DateTimeMeasurementUnit.Day;
                diagram.AxisX.DateTimeOptions.FormatString = "ss";
                break;
            case HistoryPrecision.TenSeconds:
                diagram.AxisX.DateTimeGridAlignment = DevExpress.XtraCharts.DateTimeMeasurementUnit.Hour;
                diagram.AxisX.DateTimeMeasureUnit = DevExpress.XtraCharts.DateTimeMeasurementUnit.Hour;
                diagram.AxisX.DateTimeOptions.FormatString = "sss";
                break;
            case HistoryPrecision.Minute:
            // Minute and TenMinutes share one setting, as do FourHours and Day below.
            case HistoryPrecision.TenMinutes:
                diagram.AxisX.DateTimeGridAlignment = DevExpress.XtraCharts.DateTimeMeasurementUnit.Minute;
                diagram.AxisX.DateTimeMeasureUnit = DevExpress.XtraCharts.DateTimeMeasurementUnit.Minute;
                diagram.AxisX.DateTimeOptions.FormatString = "sss";
                break;
            // In each case the grid alignment and the measure unit are set to the same unit, so
            // grid lines fall on the measured steps.
            case HistoryPrecision.Hour:
                diagram.AxisX.DateTimeMeasureUnit = DevExpress.XtraCharts.DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeGridAlignment = DevExpress.XtraCharts.DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeOptions.FormatString = @"hh\:mm";
                break;
            case HistoryPrecision.FourHours:
            case HistoryPrecision.Day:
                diagram.AxisX.DateTimeGridAlignment = DevExpress.XtraCharts.DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeMeasureUnit = DevExpress.XtraCharts.DateTimeMeasurementUnit.Second;
                diagram.AxisX.DateTimeOptions.FormatString = EncodedStringTable.LookupString( -1810977741 );
                break;
        }
        // The data source is bound after the chart setup. The pivot grid is configured afterwards
        // and fitted last.
        xtraReport.DataSource = dataSource;
        XRPivotGrid pivot = ( XRPivotGrid ) xtraReport.FindControl( "xrPivotGrid1", true );
        pivot.Appearance.FieldValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        pivot.FieldValueDisplayText += pivot_FieldValueDisplayText;
        pivot.PrintCell += pivot_PrintCell;
        pivot.BestFit();
        subReport.ReportSource = xtraReport;
        return subReport;
    }

    private static void pivot_FieldValueDisplayText( object sender, DevExpress.XtraPivotGrid.PivotFieldDisplayTextEventArgs e )
    {
        // Only grand total headers are renamed; other header values keep their text.
        if ( e.ValueType == DevExpress.XtraPivotGrid.PivotGridValueType.GrandTotal )
        {
            e.DisplayText = "Total";
        }
    }

    private static void pivot_PrintCell( object sender, DevExpress.XtraPivotGrid.CustomExportCellEventArgs e )
    {
        // Uses the same zero-based striping as the other pivot subreports, with no sign coloring.
        if ( ( e.RowIndex % 2 ) == 1 )
        {
            e.Brick.BackColor = Color.FromArgb( 240, 240, 240 );
        }
        e.Appearance.Options.UseBackColor = false;
    }
}
