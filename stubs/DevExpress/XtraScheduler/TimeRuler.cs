// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler
{
    /// <summary>A ruler of hours beside the day columns; the scheduler's row headers show the hours.</summary>
    public class TimeRuler
    {
        public string Caption { get; set; }
    }
}
