// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler
{
    public class SchedulerOptionsBehavior
    {
        public RecurrentAppointmentAction RecurrentAppointmentDeleteAction { get; set; }

        public RecurrentAppointmentAction RecurrentAppointmentEditAction { get; set; }

        public bool SelectOnRightClick { get; set; }
    }
}
