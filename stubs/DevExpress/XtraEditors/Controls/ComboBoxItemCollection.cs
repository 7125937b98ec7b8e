// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The items of a combo box. A combo box editor keeps them in its own list, so what is added here
    /// is what the drop-down shows; a ComboBoxItem is stored as its value.
    /// </summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        private IList store = new ArrayList();

        public int Count
        {
            get { return store.Count; }
        }

        public object this[int index]
        {
            get { return store[index]; }
            set { store[index] = Unwrap(value); }
        }

        public int Add(object item)
        {
            return store.Add(Unwrap(item));
        }

        public void AddRange(object[] items)
        {
            foreach (var item in items)
                Add(item);
        }

        public void Insert(int index, object item)
        {
            store.Insert(index, Unwrap(item));
        }

        public void Remove(object item)
        {
            store.Remove(item);
        }

        public void RemoveAt(int index)
        {
            store.RemoveAt(index);
        }

        public void Clear()
        {
            store.Clear();
        }

        public bool Contains(object item)
        {
            return store.Contains(item);
        }

        public int IndexOf(object item)
        {
            return store.IndexOf(item);
        }

        public IEnumerator GetEnumerator()
        {
            return store.GetEnumerator();
        }

        /// <summary>Moves the items into the list the editor shows and keeps them there from now on.</summary>
        internal void MoveTo(IList target)
        {
            if (target == store)
                return;
            foreach (var item in store)
                target.Add(item);
            store = target;
        }

        protected virtual object Unwrap(object item)
        {
            var comboItem = item as ComboBoxItem;
            return comboItem != null ? comboItem.Value : item;
        }
    }
}
