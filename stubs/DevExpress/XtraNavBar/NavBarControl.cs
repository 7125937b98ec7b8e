// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>Stacks its visible groups top to bottom: each header, then its container while expanded.</summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 26;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            OptionsNavPane = new NavPaneOptions();
        }

        public NavBarGroupCollection Groups { get; private set; }

        public NavBarGroup ActiveGroup { get; set; }

        public NavPaneOptions OptionsNavPane { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        internal void GroupAdded(NavBarGroup group)
        {
            group.NavBar = this;
            Controls.Add(group.Header);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int top = 0;
            foreach (NavBarGroup group in Groups)
            {
                group.Header.Visible = group.Visible;
                if (group.ControlContainer != null && group.ControlContainer.Parent != this)
                    Controls.Add(group.ControlContainer);
                bool open = group.Visible && group.Expanded && group.ControlContainer != null;
                if (group.ControlContainer != null)
                    group.ControlContainer.Visible = open;
                if (!group.Visible)
                    continue;
                group.Header.SetBounds(0, top, ClientSize.Width, HeaderHeight);
                top += HeaderHeight;
                if (!open)
                    continue;
                group.ControlContainer.SetBounds(0, top, ClientSize.Width, group.GroupClientHeight);
                top += group.GroupClientHeight;
            }
        }
    }
}
