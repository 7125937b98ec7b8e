// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler.Drawing
{
    /// <summary>The header of one day column: its day and the caption shown.</summary>
    public class DayHeader
    {
        public DayHeader(TimeInterval interval, string caption)
        {
            Interval = interval;
            Caption = caption;
        }

        public TimeInterval Interval { get; private set; }

        public string Caption { get; set; }
    }
}
