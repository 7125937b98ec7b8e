/*
 * Shows the ProgramListReport layout either rendered into an email report or as a subreport over
 * supplied data, with no filter-driven setup.
 */
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;
using BriveZo.Business.Domain;

internal sealed class PlainReportSubreport : BindingSourceBase, IBoundView
{
    public PlainReportSubreport(BindingSource source) : base(source)
    {
    }

    public void RefreshPlainReport(XtraReport emailReport, ReportFilters settings)
    {
        XtraReport report = LoadReport("ProgramListReport");
        report.CreateDocument(false);
        base.PopulateParentReport(emailReport, report);
    }

    /// <summary>
    /// Uses the static GetReport, unlike the refresh path's LoadReport, and only attaches the data.
    /// </summary>
    public static XRSubreport CreatePlainSubreport(ReportFilters settings, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = BindingSourceBase.GetReport("ProgramListReport");
        report.DataSource = data;
        subreport.ReportSource = report;
        return subreport;
    }
}
