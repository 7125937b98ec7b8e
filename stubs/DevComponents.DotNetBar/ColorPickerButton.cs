// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: a button that lets the user pick a colour (a ColorDialog) and
// shows the picked SelectedColor in SelectedColorImageRectangle.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ColorPickerButton : Button
    {
        private Color _selectedColor = Color.Empty;

        public eButtonColor ColorTable { get; set; }
        public Rectangle SelectedColorImageRectangle { get; set; }

        public Color SelectedColor
        {
            get { return _selectedColor; }
            set
            {
                _selectedColor = value;
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = SelectedColor;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    SelectedColor = dialog.Color;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!SelectedColor.IsEmpty && !SelectedColorImageRectangle.IsEmpty)
            {
                using (Brush brush = new SolidBrush(SelectedColor))
                {
                    e.Graphics.FillRectangle(brush, SelectedColorImageRectangle);
                }
            }
        }
    }
}
