// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraReports.UI
{
    /// <summary>Prints another report's bands in place, with its own DataSource (or the rows around it).</summary>
    public class XRSubreport : XRControl
    {
        public XtraReport ReportSource { get; set; }

        internal override bool Flows
        {
            get { return true; }
        }

        internal override void Flow(ReportWriter writer, DataContext context, int x)
        {
            if (ReportSource != null)
                ReportSource.RenderBody(writer, context, x);
        }
    }
}
