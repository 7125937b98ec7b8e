// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>The links of a bar or sub-menu, in the order their tool strip items show.</summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        private readonly ToolStripItemCollection strip;
        private readonly bool onBar;

        internal BarItemLinkCollection(ToolStripItemCollection strip, bool onBar)
        {
            this.strip = strip;
            this.onBar = onBar;
        }

        public int Count
        {
            get { return links.Count; }
        }

        public BarItemLink this[int index]
        {
            get { return links[index]; }
        }

        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, strip, onBar);
            links.Add(link);
            link.BeginGroup = beginGroup;
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (links.Remove(link))
                link.Remove();
        }

        public void Clear()
        {
            while (links.Count > 0)
                Remove(links[links.Count - 1]);
        }

        public IEnumerator<BarItemLink> GetEnumerator()
        {
            return links.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
