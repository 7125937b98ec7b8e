/*
 * Shows the number of listeners connected now to the shown streams in large digits.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveZo.Extensibility.Dashboard.Plugins;

namespace BriveZo.Dashboard.Plugins
{
    [PlugInDescription(Description = "Digital Display")]
    internal sealed class DigitalDisplay : BuiltInPanel
    {
        private int listeners;

        public DigitalDisplay()
        {
            BackColor = Color.Black;
        }

        internal int Listeners
        {
            get { return listeners; }
        }

        public override void RenderPanel()
        {
            base.RenderPanel();
            listeners = ListenersPerStream().Sum(stream => stream.Value);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var font = new Font(FontFamily.GenericMonospace, System.Math.Max(8, System.Math.Min(Height / 2, Width / 4)), FontStyle.Bold, GraphicsUnit.Pixel))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(listeners.ToString("00000"), font, Brushes.LimeGreen, ClientRectangle, format);
            }
        }
    }
}
