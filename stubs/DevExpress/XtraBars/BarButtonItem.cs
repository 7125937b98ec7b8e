// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraBars
{
    /// <summary>A button; with ButtonStyle Check a click also toggles Down.</summary>
    public class BarButtonItem : BarItem
    {
        private bool down;

        public BarButtonStyle ButtonStyle { get; set; }

        public bool Down
        {
            get { return down; }
            set { down = value; Update(); }
        }

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled)
                return;
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
                Down = !Down;
            RaiseItemClick(link);
        }

        internal override void UpdateToolStripItem(BarItemLink link)
        {
            base.UpdateToolStripItem(link);
            ShowChecked(link.ToolStripItem, down);
        }
    }
}
