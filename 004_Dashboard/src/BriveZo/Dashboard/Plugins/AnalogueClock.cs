/*
 * Draws a clock face showing the local time, redrawn every second.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    [PlugInDescription(Description = "Analogue Clock")]
    internal sealed class AnalogueClock : BuiltInPanel
    {
        private readonly Timer timer = new Timer();

        public AnalogueClock()
        {
            BackColor = Color.White;
            timer.Interval = 1000;
            timer.Tick += (sender, e) => Invalidate();
            timer.Start();
        }

        /// <summary>
        /// The time tells nothing of streams, so the panel has no stream filter menu.
        /// </summary>
        public override bool isStreamFilterable()
        {
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float radius = Math.Max(10, Math.Min(Width, Height) / 2f - 6);
            var centre = new PointF(Width / 2f, Height / 2f);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.DrawEllipse(Pens.Black, centre.X - radius, centre.Y - radius, radius * 2, radius * 2);
            for (int hour = 0; hour < 12; hour++)
            {
                DrawHand(e.Graphics, Pens.Black, centre, hour / 12.0, radius * 0.9f, radius);
            }
            DateTime now = DateTime.Now;
            using (var hourPen = new Pen(Color.Black, 4))
            using (var minutePen = new Pen(Color.Black, 2))
            {
                DrawHand(e.Graphics, hourPen, centre, (now.Hour % 12 + now.Minute / 60.0) / 12.0, 0, radius * 0.5f);
                DrawHand(e.Graphics, minutePen, centre, (now.Minute + now.Second / 60.0) / 60.0, 0, radius * 0.8f);
            }
            DrawHand(e.Graphics, Pens.Red, centre, now.Second / 60.0, 0, radius * 0.9f);
        }

        /// <summary>
        /// A line along the turn fraction (0 is twelve o'clock) from one distance to another.
        /// </summary>
        private static void DrawHand(Graphics graphics, Pen pen, PointF centre, double turn, float from, float to)
        {
            double angle = turn * 2 * Math.PI;
            float sin = (float)Math.Sin(angle);
            float cos = (float)Math.Cos(angle);
            graphics.DrawLine(pen, centre.X + from * sin, centre.Y - from * cos, centre.X + to * sin, centre.Y - to * cos);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
