// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraScheduler
{
    /// <summary>The appointments a storage holds; the scheduler shows them again after each change.</summary>
    public class AppointmentCollection : Collection<Appointment>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, Appointment item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void SetItem(int index, Appointment item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
