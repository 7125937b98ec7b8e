// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;

        public bool AllowIndeterminateCheckState { get; set; }

        public bool Editable { get; set; } = true;
    }
}
