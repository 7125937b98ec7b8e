// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>The area under a group's header that holds the group's controls.</summary>
    public class NavBarGroupControlContainer : Panel
    {
    }
}
