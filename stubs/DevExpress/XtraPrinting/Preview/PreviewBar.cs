// Stand-in for DevExpress (not served): the print preview bar over the bars stand-in, acting on a PrintControl.
using DevExpress.XtraBars;

namespace DevExpress.XtraPrinting.Preview
{
    public class PreviewBar : Bar
    {
    }
}
