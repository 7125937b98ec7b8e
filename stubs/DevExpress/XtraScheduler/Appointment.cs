// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.XtraScheduler
{
    public class Appointment
    {
        public Appointment(DateTime start, DateTime end, string subject)
        {
            Start = start;
            End = end;
            Subject = subject;
        }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public string Subject { get; set; }

        public TimeSpan Duration
        {
            get { return End - Start; }
        }
    }
}
