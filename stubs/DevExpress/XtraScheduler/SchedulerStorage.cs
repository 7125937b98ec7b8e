// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;

namespace DevExpress.XtraScheduler
{
    /// <summary>Holds the appointments a scheduler shows and edits.</summary>
    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage()
        {
            Appointments = new AppointmentCollection();
        }

        public SchedulerStorage(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        public AppointmentCollection Appointments { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
