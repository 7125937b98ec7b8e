// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A named element of a report laid out in its band at Bounds (units of 1/100 inch). Fixed controls
    /// are drawn in place; flowing ones (subreport, page break, pivot grid) print their rows through the page
    /// writer and push what follows them down.</summary>
    public class XRControl : Component
    {
        public XRControl()
        {
            Controls = new XRControlCollection(this);
            DataBindings = new XRBindingCollection();
            Text = string.Empty;
            Visible = true;
            Font = new Font(FontFamily.GenericSansSerif, 9f);
            ForeColor = Color.Black;
            TextAlignment = TextAlignment.TopLeft;
            Bounds = new Rectangle(0, 0, 100, 25);
        }

        public string Name { get; set; }

        public virtual string Text { get; set; }

        public Rectangle Bounds { get; set; }

        public Font Font { get; set; }

        public Color ForeColor { get; set; }

        /// <summary>Empty: transparent.</summary>
        public Color BackColor { get; set; }

        /// <summary>Empty: no border.</summary>
        public Color BorderColor { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public bool Visible { get; set; }

        public object Tag { get; set; }

        public XRControl Parent { get; internal set; }

        public XRControlCollection Controls { get; private set; }

        public XRBindingCollection DataBindings { get; private set; }

        internal virtual bool Flows
        {
            get { return false; }
        }

        internal virtual void Draw(Graphics g, Rectangle bounds, DataContext context)
        {
            DrawFrame(g, bounds);
            foreach (var child in Controls)
                if (child.Visible)
                    child.Draw(g, new Rectangle(bounds.X + child.Bounds.X, bounds.Y + child.Bounds.Y, child.Bounds.Width, child.Bounds.Height), context);
        }

        internal virtual void Flow(ReportWriter writer, DataContext context, int x)
        {
        }

        internal void DrawFrame(Graphics g, Rectangle bounds)
        {
            if (!BackColor.IsEmpty)
                using (var brush = new SolidBrush(BackColor))
                    g.FillRectangle(brush, bounds);
            if (!BorderColor.IsEmpty)
                using (var pen = new Pen(BorderColor))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        internal static void DrawText(Graphics g, string text, Font font, Color color, TextAlignment alignment, Rectangle bounds)
        {
            var name = alignment.ToString();
            using (var brush = new SolidBrush(color))
            using (var format = new StringFormat())
            {
                format.LineAlignment = name.StartsWith("Top") ? StringAlignment.Near : name.StartsWith("Middle") ? StringAlignment.Center : StringAlignment.Far;
                format.Alignment = name.EndsWith("Left") ? StringAlignment.Near : name.EndsWith("Center") ? StringAlignment.Center : StringAlignment.Far;
                g.DrawString(text ?? string.Empty, font, brush, new RectangleF(bounds.X + 2, bounds.Y + 1, bounds.Width - 4, bounds.Height - 2), format);
            }
        }

        /// <summary>This control and the controls inside it, depth first, that have the name.</summary>
        internal XRControl Find(string name, bool recursive)
        {
            foreach (var child in Controls)
            {
                if (child.Name == name)
                    return child;
                var found = recursive ? child.Find(name, true) : null;
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
