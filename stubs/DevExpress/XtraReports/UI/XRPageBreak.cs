// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Makes what follows it start on a new page.</summary>
    public class XRPageBreak : XRControl
    {
        internal override bool Flows
        {
            get { return true; }
        }

        internal override void Flow(ReportWriter writer, DataContext context, int x)
        {
            writer.BreakPage();
        }
    }
}
