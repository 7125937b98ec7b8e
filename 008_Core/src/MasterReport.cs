using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

/// <summary>
/// The report holding every part of a generated report, one part after another, under the customer's logo.
/// </summary>
internal sealed class MasterReport : XtraReport
{
    public MasterReport()
    {
        PageHeaderBand pageHeader = new PageHeaderBand();
        pageHeader.Height = 60;
        // The code finds the logo by a name only its hidden strings hold, so the picture stays unnamed here.
        XRPictureBox logo = new XRPictureBox();
        logo.Bounds = new Rectangle(0, 0, 200, 50);
        logo.Sizing = ImageSizeMode.ZoomImage;
        pageHeader.Controls.Add(logo);
        Bands.Add(pageHeader);
    }
}
