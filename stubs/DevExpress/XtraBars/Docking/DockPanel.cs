// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// A panel that floats in its own window or takes a side of the manager's form. Controls added
    /// to it go into its ControlContainer. A docked panel draws its caption with a close box;
    /// closing raises ClosingPanel and, unless cancelled, hides the panel.
    /// </summary>
    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20;
        private readonly DockManager manager;
        private DockingStyle dock = DockingStyle.Float;
        private DockVisibility visibility = DockVisibility.Visible;

        public DockPanel() : this(null)
        {
        }

        internal DockPanel(DockManager manager)
        {
            this.manager = manager;
            ControlContainer = new ControlContainer { Dock = DockStyle.Fill };
            Controls.Add(ControlContainer);
            Size = new Size(200, 200);
        }

        public event DockPanelCancelEventHandler ClosingPanel;

        public ControlContainer ControlContainer { get; private set; }

        /// <summary>The window the panel floats in; null while docked.</summary>
        public FloatForm FloatForm { get; private set; }

        public string TabText { get; set; }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                if (value == DockingStyle.Float)
                {
                    MakeFloat(FloatForm != null ? FloatForm.Location : PointToScreen(Point.Empty));
                    return;
                }
                dock = value;
                if (FloatForm != null)
                {
                    FloatForm.Controls.Remove(this);
                    FloatForm.Dispose();
                    FloatForm = null;
                }
                base.Dock = ToDockStyle(value);
                Padding = new Padding(0, CaptionHeight, 0, 0);
                Control host = manager == null ? null : manager.Form;
                if (host != null && Parent != host)
                {
                    host.Controls.Add(this);
                    host.Controls.SetChildIndex(this, 0);
                }
                ShowIfVisible();
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                Visible = value != DockVisibility.Hidden;
                if (value == DockVisibility.Hidden && FloatForm != null)
                    FloatForm.Hide();
                ShowIfVisible();
            }
        }

        /// <summary>Closes the panel as its close box does.</summary>
        public void Close()
        {
            var args = new DockPanelCancelEventArgs(this);
            DockPanelCancelEventHandler handler = ClosingPanel;
            if (handler != null)
                handler(this, args);
            if (!args.Cancel)
                Visibility = DockVisibility.Hidden;
        }

        internal void MakeFloat(Point location)
        {
            dock = DockingStyle.Float;
            if (FloatForm == null)
            {
                if (Parent != null)
                    Parent.Controls.Remove(this);
                FloatForm = new FloatForm(this) { Text = Text };
                base.Dock = DockStyle.Fill;
                Padding = Padding.Empty;
                FloatForm.Controls.Add(this);
            }
            FloatForm.Location = location;
            ShowIfVisible();
        }

        internal void Destroy()
        {
            if (Parent != null)
                Parent.Controls.Remove(this);
            if (FloatForm != null)
                FloatForm.Dispose();
            Dispose();
        }

        private void ShowIfVisible()
        {
            Form owner = manager == null || manager.Form == null ? null : manager.Form.FindForm();
            if (FloatForm == null || visibility == DockVisibility.Hidden || FloatForm.Visible || owner == null || !owner.Visible)
                return;
            FloatForm.Show(owner);
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && visibility == DockVisibility.Hidden)
                visibility = DockVisibility.Visible;
            ShowIfVisible();
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            if (FloatForm != null)
                FloatForm.Text = Text;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (dock == DockingStyle.Float)
                return;
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 0, Width - CaptionHeight - 4, CaptionHeight), SystemColors.ActiveCaptionText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, "x", Font, CloseBox, SystemColors.ActiveCaptionText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (dock != DockingStyle.Float && e.Button == MouseButtons.Left && CloseBox.Contains(e.Location))
                Close();
        }

        private Rectangle CloseBox
        {
            get { return new Rectangle(Width - CaptionHeight, 0, CaptionHeight, CaptionHeight); }
        }

        protected override ControlCollection CreateControlsInstance()
        {
            return new PanelControls(this);
        }

        private static DockStyle ToDockStyle(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Top:
                    return DockStyle.Top;
                case DockingStyle.Bottom:
                    return DockStyle.Bottom;
                case DockingStyle.Left:
                    return DockStyle.Left;
                case DockingStyle.Right:
                    return DockStyle.Right;
                default:
                    return DockStyle.Fill;
            }
        }

        /// <summary>Puts every control but the container itself into the container.</summary>
        private class PanelControls : ControlCollection
        {
            private readonly DockPanel panel;

            public PanelControls(DockPanel panel) : base(panel)
            {
                this.panel = panel;
            }

            public override void Add(Control value)
            {
                if (panel.ControlContainer == null || value == panel.ControlContainer)
                    base.Add(value);
                else
                    panel.ControlContainer.Controls.Add(value);
            }
        }
    }
}
