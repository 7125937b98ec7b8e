// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: border lines of a style.
namespace DevComponents.DotNetBar
{
    public enum eStyleBorderType
    {
        None,
        Solid
    }
}
