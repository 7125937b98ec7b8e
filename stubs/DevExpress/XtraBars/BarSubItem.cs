// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A sub-menu: its links show in one drop-down that every link of the sub item opens.</summary>
    public class BarSubItem : BarItem
    {
        private readonly ToolStripDropDownMenu dropDown = new ToolStripDropDownMenu();

        public BarSubItem()
        {
            ItemLinks = new BarItemLinkCollection(dropDown.Items, false);
            LinksPersistInfo = new LinksInfo(ItemLinks, null);
        }

        public BarItemLinkCollection ItemLinks { get; private set; }

        public LinksInfo LinksPersistInfo { get; private set; }

        public BarItemLink AddItem(BarItem item)
        {
            return ItemLinks.Add(item);
        }

        /// <summary>A sub item opens its drop-down; it raises no ItemClick of its own.</summary>
        protected internal override void OnClick(BarItemLink link)
        {
        }

        internal override ToolStripItem CreateToolStripItem(bool onBar)
        {
            ToolStripDropDownItem item = onBar ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
            item.DropDown = dropDown;
            return item;
        }
    }
}
