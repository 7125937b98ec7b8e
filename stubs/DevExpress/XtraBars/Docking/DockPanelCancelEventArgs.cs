// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;

namespace DevExpress.XtraBars.Docking
{
    public class DockPanelCancelEventArgs : CancelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel)
        {
            Panel = panel;
        }

        public DockPanel Panel { get; private set; }
    }
}
