// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler
{
    public class AppointmentDisplayOptions
    {
        public bool ShowRecurrence { get; set; } = true;

        public bool ShowReminder { get; set; } = true;

        public AppointmentTimeVisibility StartTimeVisibility { get; set; }
    }
}
