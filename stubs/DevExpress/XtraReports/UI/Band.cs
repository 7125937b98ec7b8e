// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A strip of a report holding controls, printed at the writer's current line. Controls whose
    /// heights overlap form a row; a row of fixed controls moves whole to the next page when it doesn't fit; flowing
    /// controls print after the fixed ones of their row and push the following rows down.</summary>
    public class Band : XRControl
    {
        public Band()
        {
            Height = 0;
        }

        /// <summary>Least height in 1/100 inch; the band grows to hold its controls.</summary>
        public int Height { get; set; }

        internal virtual void Render(ReportWriter writer, DataContext context, int x)
        {
            var controls = Controls.Where(c => c.Visible).OrderBy(c => c.Bounds.Top).ToList();
            var designY = 0;
            for (var i = 0; i < controls.Count;)
            {
                var row = new List<XRControl> { controls[i] };
                int rowTop = controls[i].Bounds.Top, rowBottom = controls[i].Bounds.Bottom;
                for (i++; i < controls.Count && controls[i].Bounds.Top < rowBottom; i++)
                {
                    row.Add(controls[i]);
                    rowBottom = Math.Max(rowBottom, controls[i].Bounds.Bottom);
                }
                writer.Y += Math.Max(0, rowTop - designY);
                var fixedControls = row.Where(c => !c.Flows).ToList();
                var fixedHeight = fixedControls.Count > 0 ? fixedControls.Max(c => c.Bounds.Bottom) - rowTop : 0;
                if (fixedControls.Count > 0)
                {
                    writer.EnsureSpace(fixedHeight);
                    foreach (var control in fixedControls)
                        control.Draw(writer.Graphics, new Rectangle(x + control.Bounds.X, writer.Y + control.Bounds.Y - rowTop, control.Bounds.Width, control.Bounds.Height), context);
                }
                int start = writer.Y, page = writer.PageCount;
                foreach (var control in row.Where(c => c.Flows))
                    control.Flow(writer, context, x + control.Bounds.X);
                if (writer.PageCount == page)
                    writer.Y = Math.Max(writer.Y, start + (row.Any(c => c.Flows) ? fixedHeight : rowBottom - rowTop));
                designY = rowBottom;
            }
            writer.Y += Math.Max(0, Height - designY);
        }

        /// <summary>Draws the fixed controls at y without moving the writer (page headers and footers).</summary>
        internal void DrawAt(Graphics g, DataContext context, int x, int y)
        {
            foreach (var control in Controls.Where(c => c.Visible && !c.Flows))
                control.Draw(g, new Rectangle(x + control.Bounds.X, y + control.Bounds.Y, control.Bounds.Width, control.Bounds.Height), context);
        }

        internal int FullHeight
        {
            get { return Math.Max(Height, Controls.Count == 0 ? 0 : Controls.Max(c => c.Bounds.Bottom)); }
        }
    }
}
