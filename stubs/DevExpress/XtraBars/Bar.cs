// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Controls;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A tool bar: its links show as items of a tool strip (BarControl) that sits in the manager's
    /// dock control for DockStyle. Every change lays the bar out again and calls OnBarChanged.
    /// </summary>
    public class Bar : Component
    {
        private BarDockStyle dockStyle = BarDockStyle.Top;
        private bool visible = true;
        private string text;

        public Bar()
        {
            BarControl = new CustomBarControl(this);
            OptionsBar = new BarOptions(this);
            ItemLinks = new BarItemLinkCollection(BarControl.Items, true);
            LinksPersistInfo = new LinksInfo(ItemLinks, Changed);
        }

        public Bar(BarManager manager) : this()
        {
            if (manager != null)
                manager.Bars.Add(this);
        }

        public BarManager Manager { get; private set; }

        public CustomBarControl BarControl { get; private set; }

        public BarOptions OptionsBar { get; private set; }

        public BarItemLinkCollection ItemLinks { get; private set; }

        public LinksInfo LinksPersistInfo { get; private set; }

        public string BarName { get; set; }

        public string Text
        {
            get { return text; }
            set { text = value; BarControl.Text = value; }
        }

        public int DockCol { get; set; }

        public int DockRow { get; set; }

        public BarCanDockStyle CanDockStyle { get; set; }

        public Point FloatLocation { get; set; }

        public BarDockStyle DockStyle
        {
            get { return dockStyle; }
            set { dockStyle = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public BarItemLink AddItem(BarItem item)
        {
            BarItemLink link = ItemLinks.Add(item, false);
            Changed();
            return link;
        }

        internal void SetManager(BarManager manager)
        {
            Manager = manager;
            Changed();
        }

        /// <summary>The size the bar takes in its dock: the bar control's width and the height its items need.</summary>
        protected internal virtual Size CalcBarEndSize()
        {
            int height = BarControl.Font.Height + 8;
            foreach (ToolStripItem item in BarControl.Items)
            {
                if (item.Available)
                    height = Math.Max(height, item.GetPreferredSize(Size.Empty).Height + item.Margin.Vertical + BarControl.Padding.Vertical);
            }
            return new Size(BarControl.Width, height);
        }

        /// <summary>Called after each change of the bar, once the bar is laid out.</summary>
        protected internal virtual void OnBarChanged()
        {
        }

        /// <summary>Puts the bar control into the dock control of its side, sizes it and reports the change.</summary>
        internal void Changed()
        {
            if (Manager == null || Manager.IsLoading)
                return;
            BarDockControl dock = Manager.DockControls[DockStyle];
            if (!Visible || dock == null)
            {
                if (BarControl.Parent != null)
                    BarControl.Parent.Controls.Remove(BarControl);
            }
            else
            {
                bool vertical = DockStyle == BarDockStyle.Left || DockStyle == BarDockStyle.Right;
                BarControl.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
                BarControl.Dock = vertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
                if (BarControl.Parent != dock)
                    dock.Controls.Add(BarControl);
                Size size = CalcBarEndSize();
                if (vertical)
                    BarControl.Width = size.Width;
                else
                    BarControl.Height = size.Height;
                dock.UpdateSize();
            }
            OnBarChanged();
        }
    }
}
