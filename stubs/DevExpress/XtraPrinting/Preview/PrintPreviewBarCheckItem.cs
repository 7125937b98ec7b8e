// Stand-in for DevExpress (not served): the print preview bar over the bars stand-in, acting on a PrintControl.
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>A check button whose click carries out Command on the PrintBarManager's PrintControl.</summary>
    public class PrintPreviewBarCheckItem : BarCheckItem
    {
        public PrintingSystemCommand Command { get; set; }

        public string Hint { get; set; }

        public int GroupIndex { get; set; }
    }
}
