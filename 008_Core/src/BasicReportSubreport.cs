/*
 * Shows a basic report from a layout whose name comes from EncodedStringTable. It is either
 * rendered into an email report or wrapped as a subreport over supplied data.
 */
using BriveZo.Business.Domain.Summaries;
using DevExpress.XtraReports.UI;
using System.Windows.Forms;

internal sealed class BasicReportSubreport : BindingSourceBase, IBoundView
{
    public BasicReportSubreport(BindingSource source) : base(source)
    {
    }

    /// <summary>
    /// Loads the layout through the instance LoadReport and builds its document before handing the
    /// report to PopulateParentReport.
    /// </summary>
    public void RefreshBasicReport(XtraReport emailReport, ReportFilters settings)
    {
        XtraReport report = LoadReport(EncodedStringTable.LookupString(-1810978738));
        report.CreateDocument(false);
        base.PopulateParentReport(emailReport, report);
    }

    /// <summary>
    /// Uses the static GetReport rather than LoadReport and only attaches the data; no controls are
    /// configured.
    /// </summary>
    public static XRSubreport CreateBasicSubreport(ReportFilters settings, object data)
    {
        XRSubreport subreport = new XRSubreport();
        XtraReport report = BindingSourceBase.GetReport(EncodedStringTable.LookupString(-1810978738));
        report.DataSource = data;
        subreport.ReportSource = report;
        return subreport;
    }
}
