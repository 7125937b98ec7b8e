/*
 * Builds the cumulated-connections section from the standard "Countries" layout. CreateSubreport
 * returns a subreport bound to the given data. The instance method renders the layout as a
 * document and appends it to a template.
 */
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using BriveZo.Business.Domain.Reporting;
using BriveZo.Business.Domain.Summaries;
using BriveZo.Core.Win;
using BriveZo.Reporter.Core.Resources.Reports;
using BriveZo.Business.Managers;

sealed class CumulatedConnectionsSubreport : BindingSourceBase, IBoundView
{
    public CumulatedConnectionsSubreport(BindingSource countries) : base(countries) { }
    public void CreateReportDocument(XtraReport template, ReportFilters reportFilters) 
    {
        XtraReport newReport = GetStandardReport("Countries");
        // The document is generated first, so its pages exist when AppendToTemplate runs.
        newReport.CreateDocument(false);
        AppendToTemplate(template, newReport);
    }
    public static XRSubreport CreateSubreport(ReportFilters reportFilters, object sourceData)
    {
        XRSubreport reportSubreport = new XRSubreport();
        XtraReport report = BindingSourceBase.LoadStandardReport("Countries");
        report.DataSource = sourceData;
        reportSubreport.ReportSource = report;
        return reportSubreport;
    }
}
