// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraBars
{
    /// <summary>How a designer describes one link: the item, a separator before it and the link's own settings.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Visible = true;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width)
            : this(item, beginGroup)
        {
            UserDefine = userDefine;
            Caption = caption;
            Visible = visible;
            Width = width;
        }

        public BarItem Item { get; private set; }

        public bool BeginGroup { get; private set; }

        public BarLinkUserDefines UserDefine { get; private set; }

        public string Caption { get; private set; }

        public bool Visible { get; private set; }

        public int Width { get; private set; }
    }
}
