// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: look of a styled control.
namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle
    {
        Office2007
    }
}
