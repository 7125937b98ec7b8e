// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Helpers.Docking
{
    /// <summary>A manager's dock controls, found by the side they are docked to.</summary>
    public class BarDockControls : Collection<BarDockControl>
    {
        private readonly BarManager manager;

        internal BarDockControls(BarManager manager)
        {
            this.manager = manager;
        }

        public BarDockControl this[BarDockStyle dockStyle]
        {
            get
            {
                DockStyle side = ToDockStyle(dockStyle);
                foreach (BarDockControl control in this)
                {
                    if (control.Dock == side)
                        return control;
                }
                return null;
            }
        }

        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            manager.LayoutBars();
        }

        private static DockStyle ToDockStyle(BarDockStyle dockStyle)
        {
            switch (dockStyle)
            {
                case BarDockStyle.Top:
                    return DockStyle.Top;
                case BarDockStyle.Bottom:
                    return DockStyle.Bottom;
                case BarDockStyle.Left:
                    return DockStyle.Left;
                case BarDockStyle.Right:
                    return DockStyle.Right;
                default:
                    return DockStyle.None;
            }
        }
    }
}
