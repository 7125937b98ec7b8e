// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>One appearance of an item on a bar or in a sub-menu, shown by a tool strip item.</summary>
    public class BarItemLink
    {
        private readonly ToolStripItemCollection owner;
        private ToolStripSeparator separator;
        private bool visible = true;
        private int width;
        private string caption;

        internal BarItemLink(BarItem item, ToolStripItemCollection owner, bool onBar)
        {
            Item = item;
            OnBar = onBar;
            this.owner = owner;
            ToolStripItem = item.CreateToolStripItem(onBar);
            ToolStripItem.Click += delegate { Item.OnClick(this); };
            owner.Add(ToolStripItem);
            item.AddLink(this);
            item.UpdateToolStripItem(this);
        }

        public BarItem Item { get; private set; }

        /// <summary>Whether a separator stands before the link.</summary>
        public bool BeginGroup
        {
            get { return separator != null; }
            set
            {
                if (value == BeginGroup)
                    return;
                if (value)
                {
                    separator = new ToolStripSeparator();
                    owner.Insert(owner.IndexOf(ToolStripItem), separator);
                }
                else
                {
                    owner.Remove(separator);
                    separator = null;
                }
            }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Item.UpdateToolStripItem(this); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Item.UpdateToolStripItem(this); }
        }

        /// <summary>The link's own caption; null shows the item's caption.</summary>
        public string Caption
        {
            get { return caption; }
            set { caption = value; Item.UpdateToolStripItem(this); }
        }

        internal bool OnBar { get; private set; }

        internal ToolStripItem ToolStripItem { get; private set; }

        internal void Remove()
        {
            BeginGroup = false;
            owner.Remove(ToolStripItem);
            Item.RemoveLink(this);
        }
    }
}
