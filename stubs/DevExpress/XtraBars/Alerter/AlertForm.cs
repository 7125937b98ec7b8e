// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>The window of one notice: its caption and text.</summary>
    public class AlertForm : Form
    {
        internal AlertForm(string caption, string text)
        {
            Text = caption;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, Padding = new Padding(8) });
        }
    }
}
