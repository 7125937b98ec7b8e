// Stand-in for DevExpress (not served): the print preview bar over the bars stand-in, acting on a PrintControl.
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>The zoom box: picking "150%" zooms the PrintBarManager's PrintControl to 1.5.</summary>
    public class ZoomBarEditItem : BarEditItem
    {
        public string Hint { get; set; }

        public int Width { get; set; }
    }
}
