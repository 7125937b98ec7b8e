// Stand-in for DevExpress (not served): a plain chart drawn with System.Drawing.
using System.Drawing;

namespace DevExpress.XtraCharts
{
    public class ConstantLineTitle
    {
        public ConstantLineTitle()
        {
            Visible = true;
            TextColor = Color.Black;
            Font = new Font(FontFamily.GenericSansSerif, 8f);
        }

        public bool Visible { get; set; }

        /// <summary>Empty: the line's name is shown.</summary>
        public string Text { get; set; }

        public Color TextColor { get; set; }

        public bool Antialiasing { get; set; }

        public Font Font { get; set; }

        public bool ShowBelowLine { get; set; }

        public ConstantLineTitleAlignment Alignment { get; set; }
    }
}
