// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>Days side by side, each cut into TimeScale slots; the scheduler shows DayCount days from its Start.</summary>
    public class DayView : SchedulerViewBase
    {
        private int dayCount = 1;
        private TimeSpan timeScale = TimeSpan.FromMinutes(30);

        public DayView()
        {
            AppointmentDisplayOptions = new AppointmentDisplayOptions();
            TimeRulers = new TimeRulerCollection();
        }

        public AppointmentDisplayOptions AppointmentDisplayOptions { get; private set; }

        public TimeRulerCollection TimeRulers { get; private set; }

        public int DayCount
        {
            get { return dayCount; }
            set { dayCount = Math.Max(1, value); OnChanged(); }
        }

        public TimeSpan TimeScale
        {
            get { return timeScale; }
            set { timeScale = value > TimeSpan.Zero ? value : timeScale; OnChanged(); }
        }

        public bool DateTimeScrollbarVisible { get; set; } = true;

        public NavigationButtonVisibility NavigationButtonVisibility { get; set; }

        public bool ShowAllDayArea { get; set; } = true;

        public bool ShowMoreButtons { get; set; } = true;

        public bool ShowMoreButtonsOnEachColumn { get; set; }

        internal event EventHandler Changed;

        private void OnChanged()
        {
            EventHandler handler = Changed;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
