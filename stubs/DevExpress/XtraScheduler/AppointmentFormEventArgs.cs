// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>An appointment about to be edited; Handled true means the handler did it, so nothing is shown.</summary>
    public class AppointmentFormEventArgs : EventArgs
    {
        public AppointmentFormEventArgs(Appointment appointment)
        {
            Appointment = appointment;
        }

        public Appointment Appointment { get; private set; }

        public bool Handled { get; set; }
    }
}
