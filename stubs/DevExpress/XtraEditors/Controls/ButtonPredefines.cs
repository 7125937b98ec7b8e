// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        Ellipsis,
        Delete,
        OK,
        Plus,
        Minus,
        Close,
        SpinUp,
        SpinDown,
        DropDown
    }
}
