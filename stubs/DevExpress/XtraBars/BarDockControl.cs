// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Controls;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>One side of a form that holds the bars docked there; it is as thick as its bars.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            Appearance = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>Orders the bars by DockRow, row 0 outermost, and takes their total thickness.</summary>
        internal void UpdateSize()
        {
            CustomBarControl[] bars = Controls.OfType<CustomBarControl>().OrderByDescending(c => c.Bar.DockRow).ToArray();
            for (int index = 0; index < bars.Length; index++)
                Controls.SetChildIndex(bars[index], index);
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int size = 0;
            foreach (Control control in Controls)
                size += vertical ? control.Width : control.Height;
            if (vertical)
                Width = size;
            else
                Height = size;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            UpdateSize();
        }
    }
}
