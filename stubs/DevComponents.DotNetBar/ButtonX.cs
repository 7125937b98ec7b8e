// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: a push button.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
    }
}
