// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    /// <summary>Shows small notice windows at the bottom right of the screen; BeforeFormShow may change each one.</summary>
    public class AlertControl : Component
    {
        public AlertControl()
        {
        }

        public AlertControl(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public event AlertFormEventHandler BeforeFormShow;

        public bool AllowHtmlText { get; set; }

        public bool ShowPinButton { get; set; }

        public void Show(Form owner, string caption, string text)
        {
            var form = new AlertForm(caption, text);
            AlertFormEventHandler handler = BeforeFormShow;
            if (handler != null)
                handler(this, new AlertFormEventArgs(form));
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            form.Location = new Point(area.Right - form.Width, area.Bottom - form.Height);
            form.Show(owner);
        }
    }
}
