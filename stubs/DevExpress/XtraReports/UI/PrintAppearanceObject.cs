// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class PrintAppearanceObject
    {
        public PrintAppearanceObject(TextAlignment alignment, Color backColor)
        {
            TextAlignment = alignment;
            BackColor = backColor;
            ForeColor = Color.Black;
        }

        public TextAlignment TextAlignment { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }
    }
}
