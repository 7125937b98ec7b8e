// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: a panel drawn with the borders its Style names and
// its Text as a caption along the top.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class GroupPanel : Panel
    {
        private readonly ElementStyle _style = new ElementStyle();
        private readonly ElementStyle _styleMouseDown = new ElementStyle();
        private readonly ElementStyle _styleMouseOver = new ElementStyle();

        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }

        public ElementStyle Style
        {
            get { return _style; }
        }

        public ElementStyle StyleMouseDown
        {
            get { return _styleMouseDown; }
        }

        public ElementStyle StyleMouseOver
        {
            get { return _styleMouseOver; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            DrawBorder(e.Graphics, Style.BorderTop, Style.BorderTopWidth, r.Left, r.Top, r.Right - 1, r.Top);
            DrawBorder(e.Graphics, Style.BorderBottom, Style.BorderBottomWidth, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            DrawBorder(e.Graphics, Style.BorderLeft, Style.BorderLeftWidth, r.Left, r.Top, r.Left, r.Bottom - 1);
            DrawBorder(e.Graphics, Style.BorderRight, Style.BorderRightWidth, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            if (!string.IsNullOrEmpty(Text))
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(4, 2), ForeColor);
            }
        }

        private static void DrawBorder(Graphics graphics, eStyleBorderType type, int width, int x1, int y1, int x2, int y2)
        {
            if (type == eStyleBorderType.Solid && width > 0)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark, width))
                {
                    graphics.DrawLine(pen, x1, y1, x2, y2);
                }
            }
        }
    }
}
