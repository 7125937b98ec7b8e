// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>The window of a floating panel; closing it closes the panel.</summary>
    public class FloatForm : Form
    {
        internal FloatForm(DockPanel panel)
        {
            Panel = panel;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new System.Drawing.Size(300, 250);
        }

        public DockPanel Panel { get; private set; }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing && !e.Cancel)
            {
                e.Cancel = true;
                Panel.Close();
            }
        }
    }
}
