// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    /// <summary>The bars of a manager; adding a bar gives it the manager and places it.</summary>
    public class BarCollection : Collection<Bar>
    {
        private readonly BarManager manager;

        internal BarCollection(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
                Add(bar);
        }

        protected override void InsertItem(int index, Bar item)
        {
            if (Contains(item))
                return;
            base.InsertItem(index, item);
            item.SetManager(manager);
        }
    }
}
