// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: corners of a styled panel.
namespace DevComponents.DotNetBar
{
    public enum eCornerType
    {
        Square,
        Rounded
    }
}
