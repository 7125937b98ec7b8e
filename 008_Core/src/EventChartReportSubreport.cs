/*
 * Builds the program popularity report, with program events in the filtered period drawn as
 * constant lines on its chart. RefreshEventReport renders it into an email report.
 * CreateEventSubreport also sets the label, period text and pivot grid, then returns the report as
 * a subreport over supplied data. Both fetch events, derive a precision, filter the events and
 * only then configure the date axis.
 */
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Business.Managers;
using BriveZo.Resources;
using BriveZo.Resources.Disposition.Summaries.ProgramSummaryReport;
using DevExpress.XtraCharts;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

internal sealed class EventChartReportSubreport : BindingSourceBase, IBoundView
{
    public EventChartReportSubreport(BindingSource source) : base(source)
    {
    }

    public void RefreshEventReport(XtraReport emailReport, ReportFilters settings)
    {
        XtraReport report = LoadReport("ProgramPopularityReport");
        IList<ProgramEvent> list = ProgramEvent.GetByProgramsInTime(settings.Programs, settings.From, settings.To);
        // Precision comes from the From–To span using the share history kind, while the axis uses
        // the rate kind.
        HistoryPrecision precisionFromDates = ReportingHelper.GetPrecisionFromDates(settings.From, settings.To, HistoryEnums.Share);
        // The events are filtered by that precision and by settings.ChannelEventsImportances
        // before being drawn as lines on Chart1.
        ReportChartHelper.AddEventConstantLines(ProgramEvent.FilterByPrecision(list, precisionFromDates, settings.ChannelEventsImportances), (XRChart)report.FindControl("Chart1", true), null, true);
        ReportChartHelper.ConfigureDateTimeAxis(settings, (XRChart)report.FindControl("Chart1", true), HistoryEnums.Rate);
        // Renders the document before handing the report to PopulateParentReport.
        report.CreateDocument(false);
        base.PopulateParentReport(emailReport, report);
    }

    public static XRSubreport CreateEventSubreport(ReportFilters settings, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = BindingSourceBase.GetReport("ProgramPopularityReport");
        IList<ProgramEvent> list = ProgramEvent.GetByProgramsInTime(settings.Programs, settings.From, settings.To);
        HistoryPrecision precisionFromDates = ReportingHelper.GetPrecisionFromDates(settings.From, settings.To, HistoryEnums.Share);
        ReportChartHelper.AddEventConstantLines(ProgramEvent.FilterByPrecision(list, precisionFromDates, settings.ChannelEventsImportances), (XRChart)report.FindControl("Chart1", true), null, true);
        ReportChartHelper.ConfigureDateTimeAxis(settings, (XRChart)report.FindControl("Chart1", true), HistoryEnums.Rate);
        ReportChartHelper.ApplyLabelFormat(settings, (XRLabel)report.FindControl("Label1", true), HistoryEnums.Rate);
        report.FindControl("ParamsLabel", true).Text = ReportChartHelper.GetComparedPeriodText(settings);
        report.DataSource = data;
        // The pivot setup gives Value cells the precision format, renames total captions and tints
        // cells by sign.
        XRPivotGrid ctrl = (XRPivotGrid) report.FindControl("pivotGrid", true);
        ctrl.Fields["Value"].ValueFormat.FormatString = ReportChartHelper.GetPrecisionFormatString(settings, HistoryEnums.Rate);
        ctrl.FieldValueDisplayText += new PivotFieldDisplayTextEventHandler(EventChartReportSubreport.ctrl_FieldValueDisplayText);
        ctrl.PrintCell += new EventHandler<CustomExportCellEventArgs>(EventChartReportSubreport.ctrl_PrintCell);
        ctrl.Appearance.FieldValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
        // Tag is set after the handlers are attached; this works because the display-text handler
        // reads it only when the grid raises the event.
        ctrl.Tag = settings;
        ctrl.BestFit();
        subreport.ReportSource = report;
        return subreport;
    }

    private static void ctrl_FieldValueDisplayText(object sender, PivotFieldDisplayTextEventArgs e)
    {
        // Exact, case-sensitive caption matches: all-servers totals show the compared period text,
        // and all-dispositions totals show GlobalSettings.AllFor.
        if (string.Compare(e.DisplayText, Accel.ProgramSummaryReport.AllServers, false) == 0)
        {
            e.DisplayText = ReportChartHelper.GetComparedPeriodText((ReportFilters)((XRPivotGrid) sender).Tag);
        }
        else if (string.Compare(e.DisplayText, Hints.Dispositions.All, false) == 0)
        {
            e.DisplayText = GlobalSettings.AllFor;
        }
    }

    private static void ctrl_PrintCell(object sender, CustomExportCellEventArgs e)
    {
        if ((e.RowIndex % 2) == 1)
        {
            e.Brick.BackColor = Color.FromArgb(240, 240, 240);
        }
        // The field name to tint is read from EncodedStringTable; only cells of that field that
        // hold a value are colored.
        if (e.DataField.FieldName == EncodedStringTable.LookupString(-1810977987) && e.Value != null)
        {
            // Negative values tint red (255,128,128) and positive values green (128,255,128); zero
            // keeps the stripe or default color.
            float num = float.Parse(e.Value.ToString());
            if (num < 0f)
            {
                e.Brick.BackColor = Color.FromArgb(0xff, 0x80, 0x80);
            }
            else if (num > 0f)
            {
                e.Brick.BackColor = Color.FromArgb(0x80, 0xff, 0x80);
            }
        }
        // Turns off the appearance back color so the brick colors set above are what print.
        e.Appearance.Options.UseBackColor = false;
    }
}
