// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraTreeList
{
    public enum HitInfoType
    {
        None,
        Empty,
        Column,
        Row,
        Cell,
        Button,
        StateImage,
        SelectImage,
        Check
    }
}
