// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler
{
    /// <summary>A way the scheduler can show its appointments; the stand-in shows the day view.</summary>
    public class SchedulerViewBase
    {
        public bool Enabled { get; set; } = true;
    }
}
