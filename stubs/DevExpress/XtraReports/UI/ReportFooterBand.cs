// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed once after the rows.</summary>
    public class ReportFooterBand : Band
    {
    }
}
