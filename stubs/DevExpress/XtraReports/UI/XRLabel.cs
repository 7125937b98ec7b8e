// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
    /// <summary>Text, or the value its "Text" binding reads from the row being printed.</summary>
    public class XRLabel : XRControl
    {
        internal override void Draw(Graphics g, Rectangle bounds, DataContext context)
        {
            DrawFrame(g, bounds);
            DrawText(g, GetDisplayText(context), Font, ForeColor, TextAlignment, bounds);
        }

        internal string GetDisplayText(DataContext context)
        {
            var binding = DataBindings["Text"];
            return binding == null ? Text : XRBinding.Format(binding.GetValue(context), binding.FormatString);
        }
    }
}
