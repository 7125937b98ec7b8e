/*
 * Draws one bar per shown stream for the bandwidth its listeners use now: listeners times the
 * stream's bit rate, as the model's Server.Bandwidth counts it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    [PlugInDescription(Description = "Bandwidth")]
    internal sealed class BandwidthPanel : BuiltInPanel
    {
        private IList<KeyValuePair<string, long>> bandwidths = new List<KeyValuePair<string, long>>();

        public BandwidthPanel()
        {
            BackColor = Color.White;
        }

        /// <summary>
        /// Bits per second per shown stream, as of the last render.
        /// </summary>
        internal IList<KeyValuePair<string, long>> Bandwidths
        {
            get { return bandwidths; }
        }

        public override void RenderPanel()
        {
            base.RenderPanel();
            bandwidths = ListenersPerStream().Select(stream => new KeyValuePair<string, long>(stream.Key.Name, (long)stream.Value * stream.Key.BitRate * 1024)).ToList();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            long max = Math.Max(1, bandwidths.Count == 0 ? 1 : bandwidths.Max(b => b.Value));
            int row = Math.Max(Font.Height + 4, Font.Height * 2);
            for (int i = 0; i < bandwidths.Count; i++)
            {
                int top = 4 + i * row;
                int width = (int)((Width - 8) * bandwidths[i].Value / max);
                e.Graphics.FillRectangle(Brushes.SteelBlue, 4, top, Math.Max(1, width), row - 4);
                e.Graphics.DrawString(string.Format("{0}: {1:0.00} Mbps", bandwidths[i].Key, bandwidths[i].Value / 1048576m), Font, Brushes.Black, 6, top + 1);
            }
        }
    }
}
