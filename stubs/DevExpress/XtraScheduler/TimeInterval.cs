// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>A span of time from Start lasting Duration.</summary>
    public class TimeInterval
    {
        public TimeInterval()
        {
            Start = DateTime.MinValue;
            Duration = DateTime.MaxValue - DateTime.MinValue;
        }

        public TimeInterval(DateTime start, TimeSpan duration)
        {
            Start = start;
            Duration = duration;
        }

        public DateTime Start { get; set; }

        public TimeSpan Duration { get; set; }

        public DateTime End
        {
            get { return Duration >= DateTime.MaxValue - Start ? DateTime.MaxValue : Start + Duration; }
        }

        public bool Contains(DateTime time)
        {
            return time >= Start && time <= End;
        }
    }
}
