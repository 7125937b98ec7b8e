// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler
{
    public class SchedulerOptionsCustomization
    {
        public AppointmentConflictsMode AllowAppointmentConflicts { get; set; }

        public UsedAppointmentType AllowAppointmentResize { get; set; } = UsedAppointmentType.All;
    }
}
