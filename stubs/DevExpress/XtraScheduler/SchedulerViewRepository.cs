// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraScheduler
{
    /// <summary>The views of a scheduler.</summary>
    public class SchedulerViewRepository
    {
        public SchedulerViewRepository()
        {
            DayView = new DayView();
            WorkWeekView = new WorkWeekView();
            WeekView = new WeekView();
            MonthView = new MonthView();
            TimelineView = new TimelineView();
        }

        public DayView DayView { get; private set; }

        public WorkWeekView WorkWeekView { get; private set; }

        public WeekView WeekView { get; private set; }

        public MonthView MonthView { get; private set; }

        public TimelineView TimelineView { get; private set; }
    }
}
