// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Drawing;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>One drawn page of a document: a bitmap at 100 pixels an inch (one pixel is one report unit).</summary>
    public class Page
    {
        public Page(Bitmap image)
        {
            Image = image;
        }

        public Bitmap Image { get; private set; }

        public Size Size
        {
            get { return Image.Size; }
        }

        /// <summary>The page as shown and exported: a copy with the watermark drawn over it.</summary>
        public Bitmap Render(PageWatermark watermark)
        {
            var copy = new Bitmap(Image);
            if (watermark != null && !string.IsNullOrEmpty(watermark.Text))
            {
                using (var g = Graphics.FromImage(copy))
                {
                    watermark.Draw(g, new Rectangle(Point.Empty, copy.Size));
                }
            }
            return copy;
        }
    }
}
