// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    /// <summary>A text on a bar, such as a status line.</summary>
    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }

        public StringAlignment TextAlignment { get; set; }

        /// <summary>Shows the current caption at once.</summary>
        public void Refresh()
        {
            Update();
            foreach (BarItemLink link in Links)
            {
                if (link.ToolStripItem.Owner != null)
                    link.ToolStripItem.Owner.Update();
            }
        }

        internal override ToolStripItem CreateToolStripItem(bool onBar)
        {
            return new ToolStripLabel();
        }

        internal override void UpdateToolStripItem(BarItemLink link)
        {
            base.UpdateToolStripItem(link);
            link.ToolStripItem.TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight
                : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }
}
