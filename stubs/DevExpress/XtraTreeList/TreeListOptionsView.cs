// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsView
    {
        private readonly TreeList treeList;
        private bool showCheckBoxes;

        internal TreeListOptionsView(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public bool ShowCheckBoxes
        {
            get { return showCheckBoxes; }
            set { showCheckBoxes = value; treeList.CheckBoxes = value; }
        }
    }
}
