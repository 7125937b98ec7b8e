// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    /// <summary>The items of a manager.</summary>
    public class BarItems : Collection<BarItem>
    {
        private readonly BarManager manager;

        internal BarItems(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            if (Contains(item))
                return;
            base.InsertItem(index, item);
            item.Manager = manager;
        }
    }
}
