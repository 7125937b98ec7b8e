// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;

namespace DevExpress.XtraScheduler
{
    /// <summary>A part of the scheduler about to be shown (such as a DayHeader), which the handler may change.</summary>
    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(object objectInfo)
        {
            ObjectInfo = objectInfo;
        }

        public object ObjectInfo { get; private set; }
    }
}
