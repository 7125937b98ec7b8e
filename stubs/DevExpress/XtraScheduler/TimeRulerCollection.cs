// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.ObjectModel;

namespace DevExpress.XtraScheduler
{
    public class TimeRulerCollection : Collection<TimeRuler>
    {
    }
}
