/*
 * Assembles a multi-section report on a background worker. For each selected component it calls
 * that component's subreport builder with the shared filters and data, then collects the results.
 * Only after all builders have run does it append each subreport to the target report, in its own
 * detail band followed by a page break. Progress is reported after each build and once at 100 at
 * the end. A cancellation request is checked between steps and simply ends the method. Sections
 * appear in the fixed sequence of checks here, not in the order of the supplied list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;
using BriveZo.Reporter.Core.Resources.Reports;
using DevExpress.XtraReports.UI;
using Component = BriveZo.Reporter.Core.Resources.Reports.Component;

sealed class ReportProcessingStrategy2 : IProcessingStrategy
{
    /// <summary>
    /// Set at construction and read by Start. The filters and binding source are passed unchanged
    /// to every builder, and Report is the document that receives the bands.
    /// </summary>
    private XtraReport Report { get; set; }
    private BindingSource ReportData { get; set; }
    private ReportFilters ReportFilters { get; set; }
    private IList<Component> ReportComponents { get; set; }
    /// <summary>
    /// Stores references only; nothing is built until Start runs.
    /// </summary>
    public ReportProcessingStrategy2(XtraReport report, IList<Component> reportsComponents, BindingSource reportData, ReportFilters reportFilters)
    {
        this.Report = report;
        this.ReportData = reportData;
        this.ReportFilters = reportFilters;
        this.ReportComponents = reportsComponents;
    }
    /// <summary>
    /// Text shown before the run begins, taken from the shared resources.
    /// </summary>
    public string Introduction
    {
        get { return BriveZo.Resources.Properties.Resources.LabelPleaseClickOnStartButtonToBegin; }
    }
    public void Start(object[] argument, BackgroundWorker worker, DoWorkEventArgs e)
    {
        // Each built component advances progress by 100 divided by the component count, in whole
        // numbers. With 3 components the increment is 33, so reports go 0, 33, 66, then 100 at the
        // end. Because progress++ is post-increment, the first report is 0. An empty component
        // list makes this division throw before anything is built.
        int increment = 100 / this.ReportComponents.Count, progress = 0;
        // Subreports are held here and are not attached to Report until every builder has run.
        List<XRSubreport> reportComponent = new List<XRSubreport>();
        // These checks return without touching Report, so a cancel during building leaves the
        // target report as it was and drops the subreports built so far. With a null worker,
        // building runs to the end and no progress is sent.
        if (worker != null && worker.CancellationPending) return;
        // Every block follows the same pattern: check cancellation, build, add, report. Contains
        // means a component listed twice still gets one subreport, while the count in the
        // increment includes both entries.
        if (this.ReportComponents.Contains(Component.Sessions))
        {
            // ReportData is handed to every builder as its source data, and each builder decides
            // how to read it.
            reportComponent.Add(MapReportSubreport.CreateMapSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Sessions");
        }
        // Cancellation is noticed only between builders, not while one is running.
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.QualifiedSessionsByStream))
        {
            reportComponent.Add(ChannelPivotSubreport.CreateChannelSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "QualifiedSessionsByStream");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.QualifiedSessionsByChannel))
        {
            reportComponent.Add(PivotSummarySubreport.CreateSummarySubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "QualifiedSessionsByChannel");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.BouncesByStream))
        {
            reportComponent.Add(PivotSubreportFactory.CreatePivotSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "BouncesByStream");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.BouncesByChannel))
        {
            reportComponent.Add(ChartPivotSubreportFactory.CreateChartPivotSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "BouncesByChannel");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.PeaksPeriod))
        {
            reportComponent.Add(ProgramEventSubreport.CreateProgramEventSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "PeaksPeriod");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.PeaksWeek))
        {
            // The only builder here that is constructed with the data first and then called as an
            // instance method.
            reportComponent.Add(new HourlyLinesReport(this.ReportData).CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "PeaksWeek");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Cume))
        {
            reportComponent.Add(DateScaleChartReport.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Cume");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.CumeByStream))
        {
            reportComponent.Add(PrecisionChartSubreportFactory.CreatePrecisionSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "CumeByStream");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.CumeByChannel))
        {
            // CumeByChannelSubreport binds ReportData directly as its report's data source and
            // sets its chart axis from these filters.
            reportComponent.Add(CumeByChannelSubreport.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "CumeByChannel");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Aqh))
        {
            reportComponent.Add(ChannelChartSubreport.CreateChartSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Aqh");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.AqhDay))
        {
            reportComponent.Add(ChartSubreport.CreateChartSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "AqhDay");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.AqhDayNight))
        {
            reportComponent.Add(SimpleSubreport.CreateSimpleSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "AqhDayNight");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Aas))
        {
            reportComponent.Add(ChartLabelReport.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Aas");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Tsc))
        {
            reportComponent.Add(SummaryChartReport.CreateSummarySubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Tsc");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Tts))
        {
            reportComponent.Add(PlaceholderBoundView.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Tts");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Cts))
        {
            reportComponent.Add(ChartTextReport.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Cts");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.TopReferrersByUrl))
        {
            reportComponent.Add(PlainSubreportReport.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "TopReferrersByUrl");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.TopReferrersByDomain))
        {
            reportComponent.Add(PlainSubreportFactory.CreatePlainSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "TopReferrersByDomain");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Countries))
        {
            reportComponent.Add(HistoricalSubreport.CreateHistoricalSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Countries");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Cities))
        {
            reportComponent.Add(SecondaryAxisReport.CreateSecondaryAxisSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Cities");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.TopShows))
        {
            reportComponent.Add(SimpleReportSubreport.CreateSimpleSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "TopShows");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.CumulatedConnections))
        {
            // CumulatedConnectionsSubreport loads the standard "Countries" layout for this
            // component.
            reportComponent.Add(CumulatedConnectionsSubreport.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "CumulatedConnections");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Connections))
        {
            reportComponent.Add(EventChartReportSubreport.CreateEventSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Connections");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Bandwidth))
        {
            reportComponent.Add(BandwidthChartReport.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Bandwidth");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Capacity))
        {
            reportComponent.Add(ProgramTimelineSubreport.CreateTimelineSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Capacity");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.UpTime))
        {
            reportComponent.Add(ChartDocumentRenderer.CreateChartSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "UpTime");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Players))
        {
            // PlayersSubreport needs ReportData's DataSource to be a ReportsComponentData with
            // PlayersData, which it sums to scale its percentage axis.
            reportComponent.Add(PlayersSubreport.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Players");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.Platforms))
        {
            reportComponent.Add(PivotGridSubreport.CreateValueSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "Platforms");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.TopMediasByPlays))
        {
            reportComponent.Add(PlainReportSubreport.CreatePlainSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "TopMediasByPlays");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.TopMediasBySessions))
        {
            reportComponent.Add(ReportDocumentRenderer.CreateDocumentSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "TopMediasBySessions");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.TopMediasByUsers))
        {
            reportComponent.Add(SimpleReportB.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "TopMediasByUsers");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.TopMediasByAth))
        {
            reportComponent.Add(SimpleReportA.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "TopMediasByAth");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.ListMediasByUsers))
        {
            reportComponent.Add(ExportDocumentRenderer.CreateExportSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "ListMediasByUsers");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.ListMediasBySessions))
        {
            reportComponent.Add(SimpleReportC.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "ListMediasBySessions");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.ContentListByAth))
        {
            reportComponent.Add(BasicReportSubreport.CreateBasicSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "ContentListByAth");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.RoyaltyReport))
        {
            reportComponent.Add(EmptyBoundView.CreateSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "RoyaltyReport");
        }
        if (worker != null && worker.CancellationPending) return;
        if (this.ReportComponents.Contains(Component.RoyaltyReportDetails))
        {
            // Last builder in the sequence; progress now stands at the increment times the number
            // of components built.
            reportComponent.Add(PreviewDocumentRenderer.CreatePreviewSubreport(this.ReportFilters, this.ReportData));
            ReportProgress(worker, increment * progress++, "RoyaltyReportDetails");
        }
        // One more check before attaching, so a cancel after the last builder still leaves Report
        // untouched.
        if (worker != null && worker.CancellationPending) return;
        // Attaching follows list order, which is the order of the checks above.
        foreach (XRSubreport subReport in reportComponent)
        {
            // Each subreport gets its own DetailReportBand holding a single DetailBand. The outer
            // band is added to Report before its contents are filled in.
            DetailReportBand detailReport = new DetailReportBand();
            this.Report.Bands.Add(detailReport);
            DetailBand detail = new DetailBand();
            detailReport.Bands.Add(detail);
            detail.Controls.Add(subReport);
            // The page break after every subreport makes the next section start on a new page; one
            // also follows the last section.
            detail.Controls.Add(new XRPageBreak());
            // A cancel here stops partway and leaves the subreports attached so far in Report.
            if (worker != null && worker.CancellationPending) return;
        }
        // Sends 100 whatever the per-component steps reached, since integer division usually
        // leaves them short of it.
        ReportProgress(worker, 100, "None");
        // Blocks the worker thread for one second after the final progress report, before Start
        // returns.
        System.Threading.Thread.Sleep(1000);
    }
    /// <summary>
    /// The value passed as increment is an absolute percentage, not a step. It is clamped to at
    /// most 100 and sent with a ProgressWithCode tagged "Self" and the component name; with a null
    /// worker nothing is sent.
    /// </summary>
    protected void ReportProgress(BackgroundWorker worker, int increment, object source) 
    {
        if (increment > 100) increment = 100;
        if (worker != null) worker.ReportProgress(increment, new ProgressWithCode("Self", source.ToString(), increment));
    }
}
