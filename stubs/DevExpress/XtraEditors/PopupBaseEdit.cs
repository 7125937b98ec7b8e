// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A text editor with a drop-down button: pressing it raises ButtonClick and opens the popup; when the
    /// popup closes (not cancelled by Escape) QueryResultValue lets the handler set the value taken, then
    /// Closed is raised.
    /// </summary>
    public class PopupBaseEdit : TextEdit
    {
        private readonly Button dropButton;
        private ToolStripDropDown dropDown;
        private Control popupParent;

        public PopupBaseEdit()
        {
            dropButton = new Button { Dock = DockStyle.Right, Width = 18, Cursor = Cursors.Default, TabStop = false };
            dropButton.Paint += (sender, e) => ControlPaint.DrawComboButton(e.Graphics, dropButton.ClientRectangle, ButtonState.Normal);
            dropButton.Click += delegate { PerformButtonClick(); };
            Controls.Add(dropButton);
        }

        public event ButtonPressedEventHandler ButtonClick;

        public event QueryResultValueEventHandler QueryResultValue;

        public event ClosedEventHandler Closed;

        public new RepositoryItemPopupBase Properties
        {
            get { return (RepositoryItemPopupBase)base.Properties; }
        }

        public bool IsPopupOpen
        {
            get { return dropDown != null; }
        }

        protected override RepositoryItemTextEdit CreateProperties()
        {
            return new RepositoryItemPopupBase();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties.TextEditStyle != TextEditStyles.Standard)
            {
                ReadOnly = true;
                BackColor = SystemColors.Window;
            }
        }

        /// <summary>Raises ButtonClick for the first button and opens the popup.</summary>
        public void PerformButtonClick()
        {
            var handler = ButtonClick;
            if (handler != null)
                handler(this, new ButtonPressedEventArgs(Properties.Buttons.Count > 0 ? Properties.Buttons[0] : null));
            if (IsPopupOpen)
                ClosePopup();
            else
                ShowPopup();
        }

        public virtual void ShowPopup()
        {
            var control = GetPopupControl();
            if (control == null || dropDown != null)
                return;
            popupParent = control.Parent;
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = Properties.CloseOnOuterMouseClick };
            dropDown.Items.Add(new ToolStripControlHost(control) { AutoSize = false, Size = control.Size, Margin = Padding.Empty, Padding = Padding.Empty });
            control.Visible = true;
            dropDown.Closed += (sender, e) => OnPopupClosed(e.CloseReason == ToolStripDropDownCloseReason.Keyboard ? PopupCloseMode.Cancel : PopupCloseMode.Normal);
            dropDown.Show(this, new Point(0, Height));
        }

        /// <summary>Closes the popup, taking its value.</summary>
        public void ClosePopup()
        {
            if (dropDown != null)
                dropDown.Close(ToolStripDropDownCloseReason.CloseCalled);
        }

        /// <summary>Closes the popup, keeping the value the editor had.</summary>
        public void CancelPopup()
        {
            if (dropDown != null)
                dropDown.Close(ToolStripDropDownCloseReason.Keyboard);
        }

        /// <summary>The control the popup shows; null for none.</summary>
        protected virtual Control GetPopupControl()
        {
            return null;
        }

        /// <summary>The value the popup gives when it closes.</summary>
        protected virtual object GetPopupValue()
        {
            return EditValue;
        }

        protected void OnPopupClosed(PopupCloseMode closeMode)
        {
            var control = GetPopupControl();
            dropDown.Items.Clear();
            dropDown.Dispose();
            dropDown = null;
            control.Visible = false;
            if (popupParent != null)
                popupParent.Controls.Add(control);
            if (closeMode != PopupCloseMode.Cancel)
            {
                var e = new QueryResultValueEventArgs(GetPopupValue());
                var query = QueryResultValue;
                if (query != null)
                    query(this, e);
                EditValue = e.Value;
            }
            var closed = Closed;
            if (closed != null)
                closed(this, new ClosedEventArgs(closeMode));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ReadOnly && !Properties.ReadOnly && e.Button == MouseButtons.Left)
                PerformButtonClick();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
                PerformButtonClick();
        }
    }
}
