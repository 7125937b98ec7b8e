// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: parts of the colour scheme a style takes its colours from.
namespace DevComponents.DotNetBar
{
    public enum eColorSchemePart
    {
        PanelBackground,
        PanelBackground2,
        PanelBorder,
        PanelText
    }
}
