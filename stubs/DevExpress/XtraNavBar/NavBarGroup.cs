// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>A group of a nav bar: a header button that expands or collapses its control container.</summary>
    public class NavBarGroup : Component
    {
        private NavBarGroupControlContainer controlContainer;
        private bool expanded;
        private bool visible = true;
        private int groupClientHeight = 100;

        public NavBarGroup()
        {
            Header = new Button { TextImageRelation = TextImageRelation.ImageBeforeText, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
            Header.Click += delegate
            {
                Expanded = !Expanded;
                if (NavBar != null)
                    NavBar.ActiveGroup = this;
            };
        }

        public string Name { get; set; }

        public string Caption
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        public Image LargeImage
        {
            get { return Header.Image; }
            set { Header.Image = value; Changed(); }
        }

        public NavBarGroupStyle GroupStyle { get; set; }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return controlContainer; }
            set { controlContainer = value; Changed(); }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int GroupClientHeight
        {
            get { return groupClientHeight; }
            set { groupClientHeight = value; Changed(); }
        }

        internal NavBarControl NavBar { get; set; }

        internal Button Header { get; private set; }

        private void Changed()
        {
            if (NavBar != null)
                NavBar.PerformLayout();
        }
    }
}
