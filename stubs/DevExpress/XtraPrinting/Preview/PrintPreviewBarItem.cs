// Stand-in for DevExpress (not served): the print preview bar over the bars stand-in, acting on a PrintControl.
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>A button whose click carries out Command on the PrintBarManager's PrintControl.</summary>
    public class PrintPreviewBarItem : BarButtonItem
    {
        public PrintingSystemCommand Command { get; set; }

        public string Hint { get; set; }

        public int ImageIndex { get; set; }

        public int GroupIndex { get; set; }
    }
}
