// Stand-in for DevExpress (not served): the print preview bar over the bars stand-in, acting on a PrintControl.
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>A status text the PrintBarManager keeps up to date: the zoom for Type "ZoomFactor", else "Page n of m".</summary>
    public class PrintPreviewStaticItem : BarStaticItem
    {
        public string Type { get; set; }

        public int LeftIndent { get; set; }

        public int RightIndent { get; set; }

        public int Width { get; set; }
    }
}
