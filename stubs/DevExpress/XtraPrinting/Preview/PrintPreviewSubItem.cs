// Stand-in for DevExpress (not served): the print preview bar over the bars stand-in, acting on a PrintControl.
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>A sub-menu of the preview; its Command only names it.</summary>
    public class PrintPreviewSubItem : BarSubItem
    {
        public PrintingSystemCommand Command { get; set; }
    }
}
