/*
 * Draws the live listener count of the shown streams over time. Each model change adds a sample
 * holding every stream's count; the line sums the streams enabled in the filter, so toggling a
 * stream redraws the whole history without it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Core.Win.Model;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    [PlugInDescription(Description = "Graph")]
    internal sealed class GraphPanel : BuiltInPanel
    {
        /// <summary>
        /// Samples kept; older ones are dropped.
        /// </summary>
        private const int MaxSamples = 240;

        private readonly List<KeyValuePair<DateTime, Dictionary<string, int>>> samples = new List<KeyValuePair<DateTime, Dictionary<string, int>>>();

        public GraphPanel()
        {
            BackColor = Color.White;
        }

        internal IList<int> Totals()
        {
            return samples.Select(sample => sample.Value.Where(count => IsStreamShown(count.Key)).Sum(count => count.Value)).ToList();
        }

        public override void ModelChange(object sender, ModelChangeEventArgs e)
        {
            if (DashBoard != null && !DashBoard.DashboardModel.IsRefreshing)
            {
                var counts = new Dictionary<string, int>();
                foreach (var stream in ListenersPerStreamUnfiltered())
                {
                    counts[stream.Key] = stream.Value;
                }
                samples.Add(new KeyValuePair<DateTime, Dictionary<string, int>>(DateTime.Now, counts));
                if (samples.Count > MaxSamples)
                {
                    samples.RemoveAt(0);
                }
            }
            base.ModelChange(sender, e);
        }

        private IEnumerable<KeyValuePair<string, int>> ListenersPerStreamUnfiltered()
        {
            var sessions = DashBoard.DashboardModel.ActiveUsers.ToArray();
            return DashBoard.DashboardModel.Servers.Select(s => new KeyValuePair<string, int>(s.Name, sessions.Count(u => u.Server != null && u.Server.Name == s.Name)));
        }

        public override void RenderPanel()
        {
            base.RenderPanel();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle area = new Rectangle(40, 10, Math.Max(1, Width - 50), Math.Max(1, Height - 30));
            e.Graphics.DrawRectangle(Pens.Gray, area);
            IList<int> totals = Totals();
            int max = Math.Max(1, totals.Count == 0 ? 1 : totals.Max());
            e.Graphics.DrawString(max.ToString(), Font, Brushes.Black, 2, area.Top);
            e.Graphics.DrawString("0", Font, Brushes.Black, 2, area.Bottom - Font.Height);
            if (totals.Count == 0)
            {
                return;
            }
            var points = new PointF[totals.Count];
            for (int i = 0; i < totals.Count; i++)
            {
                float x = totals.Count == 1 ? area.Right : area.Left + area.Width * i / (float)(totals.Count - 1);
                points[i] = new PointF(x, area.Bottom - area.Height * totals[i] / (float)max);
            }
            if (points.Length > 1)
            {
                e.Graphics.DrawLines(Pens.SteelBlue, points);
            }
            e.Graphics.FillEllipse(Brushes.SteelBlue, points[points.Length - 1].X - 3, points[points.Length - 1].Y - 3, 6, 6);
            e.Graphics.DrawString(totals[totals.Count - 1] + " listeners", Font, Brushes.Black, area.Left + 4, area.Top + 4);
        }
    }
}
