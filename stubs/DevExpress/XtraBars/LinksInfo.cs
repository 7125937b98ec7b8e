// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    /// <summary>The links a designer lists for a bar or sub-menu; each one added becomes a link.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly BarItemLinkCollection links;
        private readonly Action changed;

        internal LinksInfo(BarItemLinkCollection links, Action changed)
        {
            this.links = links;
            this.changed = changed;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
                Add(info);
        }

        protected override void InsertItem(int index, LinkPersistInfo info)
        {
            base.InsertItem(index, info);
            BarItemLink link = links.Add(info.Item, info.BeginGroup);
            if ((info.UserDefine & BarLinkUserDefines.Width) != 0)
                link.Width = info.Width;
            if ((info.UserDefine & BarLinkUserDefines.Caption) != 0)
                link.Caption = info.Caption;
            if (!info.Visible)
                link.Visible = false;
            if (changed != null)
                changed();
        }
    }
}
