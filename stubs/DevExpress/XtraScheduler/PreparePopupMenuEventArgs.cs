// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    /// <summary>The menu about to open; setting Menu to null opens none.</summary>
    public class PreparePopupMenuEventArgs : EventArgs
    {
        public PreparePopupMenuEventArgs(ContextMenuStrip menu)
        {
            Menu = menu;
        }

        public ContextMenuStrip Menu { get; set; }
    }
}
