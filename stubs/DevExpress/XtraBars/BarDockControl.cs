// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;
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

        internal void UpdateSize()
        {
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
