// Stand-in for DevComponents.DotNetBar (not served), thin Windows Forms controls: colour tables of a ColorPickerButton.
namespace DevComponents.DotNetBar
{
    public enum eButtonColor
    {
        OrangeWithBackground
    }
}
