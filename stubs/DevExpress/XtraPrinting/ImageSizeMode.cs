// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraPrinting
{
    public enum ImageSizeMode
    {
        Normal, StretchImage, ZoomImage, AutoSize, CenterImage, Squeeze, Tile
    }
}
