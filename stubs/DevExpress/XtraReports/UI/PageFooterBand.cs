// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed at the bottom of every page (of the report that makes the pages).</summary>
    public class PageFooterBand : Band
    {
    }
}
