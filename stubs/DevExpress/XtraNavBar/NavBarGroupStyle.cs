// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle
    {
        Default,
        SmallIconsText,
        LargeIconsText,
        SmallIconsList,
        LargeIconsList,
        ControlContainer
    }
}
