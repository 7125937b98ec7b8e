// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: colour of a super tooltip.
namespace DevComponents.DotNetBar
{
    public enum eTooltipColor
    {
        Default
    }
}
