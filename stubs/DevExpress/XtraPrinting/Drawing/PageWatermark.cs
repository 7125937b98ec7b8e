// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Drawing;

namespace DevExpress.XtraPrinting.Drawing
{
    /// <summary>Text drawn slanted across every shown or exported page.</summary>
    public class PageWatermark
    {
        public PageWatermark()
        {
            Text = string.Empty;
            Font = new Font(FontFamily.GenericSansSerif, 60f);
            ForeColor = Color.Red;
            TextTransparency = 50;
        }

        public string Text { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        public bool ShowBehind { get; set; }

        /// <summary>0 (opaque) to 255 (invisible).</summary>
        public int TextTransparency { get; set; }

        internal void Draw(Graphics g, Rectangle bounds)
        {
            var alpha = 255 - System.Math.Max(0, System.Math.Min(255, TextTransparency));
            using (var brush = new SolidBrush(Color.FromArgb(alpha, ForeColor)))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                var state = g.Save();
                g.TranslateTransform(bounds.X + bounds.Width / 2f, bounds.Y + bounds.Height / 2f);
                g.RotateTransform(-45f);
                g.DrawString(Text, Font, brush, PointF.Empty, format);
                g.Restore(state);
            }
        }
    }
}
