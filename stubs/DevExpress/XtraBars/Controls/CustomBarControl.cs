// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Controls
{
    /// <summary>The control that shows a bar: a tool strip holding one tool strip item per link.</summary>
    public class CustomBarControl : ToolStrip
    {
        internal CustomBarControl(Bar bar)
        {
            Bar = bar;
            AutoSize = false;
            GripStyle = ToolStripGripStyle.Hidden;
        }

        public Bar Bar { get; private set; }
    }
}
