// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: tooltips shown through a Windows Forms ToolTip (header as
// title, body and footer as text). TooltipDuration is in seconds, DelayTooltipHideDuration in milliseconds.
// LicenseKey is the component's own setting, kept as given and checked by nothing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SuperTooltip : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public SuperTooltip()
        {
            DefaultFont = SystemFonts.DefaultFont;
            TooltipDuration = 20;
            DelayTooltipHideDuration = 500;
        }

        public Font DefaultFont { get; set; }
        public int DelayTooltipHideDuration { get; set; }
        public string LicenseKey { get; set; }

        public int TooltipDuration
        {
            get { return _toolTip.AutoPopDelay / 1000; }
            set { _toolTip.AutoPopDelay = Math.Max(1, value) * 1000; }
        }

        public void SetSuperTooltip(Control control, SuperTooltipInfo info)
        {
            if (info == null)
            {
                _toolTip.SetToolTip(control, null);
                return;
            }
            _toolTip.ToolTipTitle = info.HeaderText ?? string.Empty;
            string text = info.BodyText ?? string.Empty;
            if (!string.IsNullOrEmpty(info.FooterText))
            {
                text += Environment.NewLine + info.FooterText;
            }
            _toolTip.SetToolTip(control, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
