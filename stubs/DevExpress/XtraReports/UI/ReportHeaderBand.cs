// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed once before the rows.</summary>
    public class ReportHeaderBand : Band
    {
    }
}
