// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    /// <summary>A tab page that can be hidden (PageVisible false takes its tab away, true puts it back in place).</summary>
    public class XtraTabPage : TabPage
    {
        private TabControl hiddenFrom;
        private int hiddenIndex;

        public bool PageVisible
        {
            get { return hiddenFrom == null; }
            set
            {
                var owner = Parent as TabControl;
                if (!value && hiddenFrom == null && owner != null)
                {
                    hiddenFrom = owner;
                    hiddenIndex = owner.TabPages.IndexOf(this);
                    owner.TabPages.Remove(this);
                }
                else if (value && hiddenFrom != null)
                {
                    hiddenFrom.TabPages.Insert(System.Math.Min(hiddenIndex, hiddenFrom.TabPages.Count), this);
                    hiddenFrom = null;
                }
            }
        }
    }
}
