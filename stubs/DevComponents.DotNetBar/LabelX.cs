// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: a label whose TextAlignment sets the horizontal alignment of its text.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LabelX : Label
    {
        private readonly ElementStyle _backgroundStyle = new ElementStyle();
        private StringAlignment _textAlignment;

        public ElementStyle BackgroundStyle
        {
            get { return _backgroundStyle; }
        }

        public StringAlignment TextAlignment
        {
            get { return _textAlignment; }
            set
            {
                _textAlignment = value;
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }
}
