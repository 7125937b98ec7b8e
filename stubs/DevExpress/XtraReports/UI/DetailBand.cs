// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Printed once for each row of its report or detail report.</summary>
    public class DetailBand : Band
    {
    }
}
