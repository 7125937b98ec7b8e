// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A menu of the manager's bars: each entry shows or hides its bar.</summary>
    public class BarToolbarsListItem : BarItem
    {
        protected internal override void OnClick(BarItemLink link)
        {
        }

        internal override ToolStripItem CreateToolStripItem(bool onBar)
        {
            ToolStripDropDownItem item = onBar ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
            item.DropDownOpening += delegate
            {
                item.DropDownItems.Clear();
                if (Manager == null)
                    return;
                foreach (Bar bar in Manager.Bars)
                {
                    Bar shown = bar;
                    var entry = new ToolStripMenuItem(bar.Text ?? bar.BarName);
                    entry.Checked = bar.Visible;
                    entry.Click += delegate { shown.Visible = !shown.Visible; };
                    item.DropDownItems.Add(entry);
                }
            };
            item.DropDownItems.Add(new ToolStripMenuItem());
            return item;
        }
    }
}
