// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors
{
    /// <summary>A form with its own look and feel settings.</summary>
    public class XtraForm : Form
    {
        private readonly UserLookAndFeel lookAndFeel;

        public XtraForm()
        {
            lookAndFeel = new UserLookAndFeel(this);
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return lookAndFeel; }
        }
    }
}
