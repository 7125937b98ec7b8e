// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: one value per column, child nodes, a check state and images.</summary>
    public class TreeListNode
    {
        private readonly TreeListNodes owner;
        private object[] values;
        private CheckState checkState;
        private bool visible = true;
        private int imageIndex = -1;
        private int selectImageIndex = -1;
        private int stateImageIndex = -1;

        internal TreeListNode(int id, TreeListNodes owner, object[] values)
        {
            Id = id;
            this.owner = owner;
            this.values = values ?? new object[0];
            Nodes = new TreeListNodes(owner.TreeList, this);
            TreeNode = new TreeNode { Tag = this };
            UpdateText();
        }

        public int Id { get; private set; }

        public TreeList TreeList
        {
            get { return owner.TreeList; }
        }

        public TreeListNode ParentNode
        {
            get { return owner.ParentNode; }
        }

        public TreeListNodes Nodes { get; private set; }

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; TreeList.ShowCheck(this); }
        }

        public bool Checked
        {
            get { return checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public bool Expanded
        {
            get { return TreeNode.IsExpanded; }
            set
            {
                if (value)
                    TreeNode.Expand();
                else
                    TreeNode.Collapse();
            }
        }

        public bool Selected
        {
            get { return TreeList.FocusedNode == this; }
            set
            {
                if (value)
                    TreeList.FocusedNode = this;
            }
        }

        /// <summary>A hidden node stays in its list but is not shown.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                if (value)
                    Show();
                else
                    Hide();
            }
        }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; UpdateImages(); }
        }

        public int SelectImageIndex
        {
            get { return selectImageIndex; }
            set { selectImageIndex = value; UpdateImages(); }
        }

        public int StateImageIndex
        {
            get { return stateImageIndex; }
            set { stateImageIndex = value; UpdateImages(); }
        }

        /// <summary>The value in a column given as a column, its index or its field name.</summary>
        public object this[object column]
        {
            get { return GetValue(column); }
            set { SetValue(column is int ? (int)column : column is TreeListColumn ? ((TreeListColumn)column).AbsoluteIndex : TreeList.ColumnIndexOf(column as string), value); }
        }

        /// <summary>The value in the column of the given index.</summary>
        public object GetValue(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;
        }

        /// <summary>The value in a column given as a column, its index or its field name.</summary>
        public object GetValue(object column)
        {
            TreeListColumn treeListColumn = column as TreeListColumn;
            if (treeListColumn != null)
                return GetValue(treeListColumn.AbsoluteIndex);
            if (column is int)
                return GetValue((int)column);
            return GetValue(TreeList.ColumnIndexOf(column as string));
        }

        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0)
                return;
            if (columnIndex >= values.Length)
                System.Array.Resize(ref values, columnIndex + 1);
            values[columnIndex] = value;
            UpdateText();
        }

        internal TreeNode TreeNode { get; private set; }

        internal void UpdateText()
        {
            TreeNode.Text = owner.TreeList.TextOf(values);
        }

        internal void UpdateImages()
        {
            bool selectImages = TreeList.SelectImageList != null;
            TreeNode.ImageIndex = selectImages ? imageIndex : stateImageIndex;
            TreeNode.SelectedImageIndex = selectImages ? (selectImageIndex >= 0 ? selectImageIndex : imageIndex) : stateImageIndex;
        }

        internal void Show()
        {
            if (visible && !owner.Shown.Contains(TreeNode))
                owner.Shown.Insert(owner.ShownIndexOf(this), TreeNode);
        }

        internal void Hide()
        {
            if (owner.Shown.Contains(TreeNode))
                owner.Shown.Remove(TreeNode);
        }
    }
}
