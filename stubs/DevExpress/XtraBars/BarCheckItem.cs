// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraBars
{
    /// <summary>A check button: a click toggles Checked, and every change of Checked raises CheckedChanged.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Update();
                ItemClickEventHandler handler = CheckedChanged;
                if (handler != null)
                    handler(this, new ItemClickEventArgs(this, Links.Count > 0 ? Links[0] : null));
            }
        }

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled)
                return;
            Checked = !Checked;
            RaiseItemClick(link);
        }

        internal override void UpdateToolStripItem(BarItemLink link)
        {
            base.UpdateToolStripItem(link);
            ShowChecked(link.ToolStripItem, isChecked);
        }
    }
}
