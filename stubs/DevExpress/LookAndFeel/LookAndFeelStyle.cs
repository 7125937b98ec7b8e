// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        WindowsXP,
        Skin
    }
}
