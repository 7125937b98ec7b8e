// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>A label that sizes itself to its text (or grows downward when AutoSizeMode is Vertical).</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;
        private ToolTip toolTip;
        private bool allowHtmlString;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>True: the text's tags are not shown (a br tag breaks the line; no bold or colour).</summary>
        public bool AllowHtmlString
        {
            get { return allowHtmlString; }
            set { allowHtmlString = value; Invalidate(); }
        }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        public string ToolTip
        {
            get { return toolTip == null ? string.Empty : toolTip.GetToolTip(this); }
            set
            {
                if (toolTip == null)
                    toolTip = new ToolTip();
                toolTip.SetToolTip(this, value);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!allowHtmlString)
            {
                base.OnPaint(e);
                return;
            }
            TextRenderer.DrawText(e.Graphics, ShownText(), Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
        }

        private string ShownText()
        {
            if (!allowHtmlString)
                return Text;
            return Regex.Replace(Regex.Replace(Text, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", string.Empty);
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0)
                return;
            var height = TextRenderer.MeasureText(ShownText(), Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height;
            if (height != Height)
                Height = height;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
