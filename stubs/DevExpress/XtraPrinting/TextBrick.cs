// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>A drawn cell of text; handlers may change its colours before it is drawn.</summary>
    public class TextBrick
    {
        public TextBrick()
        {
            BackColor = Color.White;
            ForeColor = Color.Black;
        }

        public string Text { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }
    }
}
