// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>The area of a dock panel that holds its controls.</summary>
    public class ControlContainer : Panel
    {
    }
}
