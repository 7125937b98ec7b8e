// Stand-in for DevExpress (not served): the report designer is not rebuilt; this window shows the report's pages.
using System.Windows.Forms;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public class XRDesignRibbonFormEx : Form
    {
        private readonly PrintControl printControl = new PrintControl { Dock = DockStyle.Fill };

        public XRDesignRibbonFormEx()
        {
            Controls.Add(printControl);
            Width = 900;
            Height = 700;
        }

        public void OpenReport(XtraReport report)
        {
            if (report == null)
                return;
            Text = report.Name;
            printControl.PrintingSystem = report.PrintingSystem;
        }
    }
}
