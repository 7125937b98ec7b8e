// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler
{
    public enum AppointmentTimeVisibility
    {
        Auto,
        Always,
        Never
    }
}
