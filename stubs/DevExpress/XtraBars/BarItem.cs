// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A command shown by its links; each link is a tool strip item on a bar or in a sub-menu,
    /// and clicking it raises ItemClick.
    /// </summary>
    public class BarItem : Component
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private BarManager manager;
        private BarShortcut shortcut;
        private string caption;
        private Image glyph;
        private bool enabled = true;
        private BarItemVisibility visibility;
        private BarItemPaintStyle paintStyle;
        private BarItemLinkAlignment alignment;

        public event ItemClickEventHandler ItemClick;

        public BarManager Manager
        {
            get { return manager; }
            set
            {
                manager = value;
                if (manager == null)
                    return;
                manager.Items.Add(this);
                if (shortcut != null)
                    manager.ShortcutAdded();
            }
        }

        public string Name { get; set; }

        public int Id { get; set; }

        public object Tag { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; Update(); }
        }

        public Image Glyph
        {
            get { return glyph; }
            set { glyph = value; Update(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; Update(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Update(); }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return paintStyle; }
            set { paintStyle = value; Update(); }
        }

        public BarItemLinkAlignment Alignment
        {
            get { return alignment; }
            set { alignment = value; Update(); }
        }

        public BarShortcut ItemShortcut
        {
            get { return shortcut; }
            set
            {
                shortcut = value;
                if (shortcut != null && manager != null)
                    manager.ShortcutAdded();
                Update();
            }
        }

        public IList<BarItemLink> Links
        {
            get { return links.AsReadOnly(); }
        }

        /// <summary>Clicks the item as its first link would.</summary>
        public void PerformClick()
        {
            OnClick(links.Count > 0 ? links[0] : null);
        }

        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!enabled)
                return;
            RaiseItemClick(link);
        }

        protected void RaiseItemClick(BarItemLink link)
        {
            ItemClickEventHandler handler = ItemClick;
            if (handler != null)
                handler(this, new ItemClickEventArgs(this, link));
        }

        internal void AddLink(BarItemLink link)
        {
            links.Add(link);
        }

        internal void RemoveLink(BarItemLink link)
        {
            links.Remove(link);
        }

        /// <summary>The tool strip item a new link shows: a button on a bar, a menu item in a sub-menu.</summary>
        internal virtual ToolStripItem CreateToolStripItem(bool onBar)
        {
            return onBar ? (ToolStripItem)new ToolStripButton() : new ToolStripMenuItem();
        }

        /// <summary>Copies the item's state to a link's tool strip item.</summary>
        internal virtual void UpdateToolStripItem(BarItemLink link)
        {
            ToolStripItem strip = link.ToolStripItem;
            strip.Text = link.Caption ?? caption;
            strip.Image = glyph;
            strip.Enabled = enabled;
            strip.Available = link.Visible && visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
            strip.Alignment = alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (paintStyle == BarItemPaintStyle.Caption || glyph == null)
                strip.DisplayStyle = ToolStripItemDisplayStyle.Text;
            else if (paintStyle == BarItemPaintStyle.Standard && link.OnBar)
                strip.DisplayStyle = ToolStripItemDisplayStyle.Image;
            else
                strip.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            strip.ToolTipText = caption;
            if (link.Width > 0)
            {
                strip.AutoSize = false;
                strip.Width = link.Width;
            }
            ToolStripMenuItem menuItem = strip as ToolStripMenuItem;
            if (menuItem != null && shortcut != null)
                menuItem.ShortcutKeyDisplayString = shortcut.ToString();
        }

        /// <summary>Shows a pressed or checked state on a button or menu item.</summary>
        internal static void ShowChecked(ToolStripItem strip, bool value)
        {
            ToolStripButton button = strip as ToolStripButton;
            if (button != null)
                button.Checked = value;
            ToolStripMenuItem menuItem = strip as ToolStripMenuItem;
            if (menuItem != null)
                menuItem.Checked = value;
        }

        /// <summary>Shows the item's state on all its links.</summary>
        protected void Update()
        {
            foreach (BarItemLink link in links)
                UpdateToolStripItem(link);
        }
    }
}
