// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A tree of nodes over a tree view. A node holds one value per column; its text is the values
    /// of the visible columns. A click on a node's check box runs BeforeCheckNode, which may change
    /// the new state, sets it and runs AfterCheckNode; selecting a node makes it the focused node.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private readonly Dictionary<int, TreeListNode> byId = new Dictionary<int, TreeListNode>();
        private TreeListNode focusedNode;
        private ImageList selectImageList;
        private ImageList stateImageList;
        private int nextId;
        private bool showingCheck;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsView = new TreeListOptionsView(this);
            RepositoryItems = new RepositoryItemCollection();
            HideSelection = false;
        }

        public event CheckNodeEventHandler BeforeCheckNode;

        public event NodeEventHandler AfterCheckNode;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public new TreeListNodes Nodes { get; private set; }

        public TreeListColumnCollection Columns { get; private set; }

        public TreeListOptionsBehavior OptionsBehavior { get; private set; }

        public TreeListOptionsView OptionsView { get; private set; }

        public RepositoryItemCollection RepositoryItems { get; private set; }

        public ScrollVisibility VertScrollVisibility { get; set; }

        /// <summary>Whether the left mouse button is down on a node.</summary>
        public TreeListState State { get; private set; }

        /// <summary>The images of nodes, picked by ImageIndex and SelectImageIndex.</summary>
        public ImageList SelectImageList
        {
            get { return selectImageList; }
            set { selectImageList = value; UpdateImageList(); }
        }

        /// <summary>The images picked by StateImageIndex; shown when there is no SelectImageList.</summary>
        public new ImageList StateImageList
        {
            get { return stateImageList; }
            set { stateImageList = value; UpdateImageList(); }
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                SelectedNode = value == null ? null : value.TreeNode;
                if (value == null)
                    focusedNode = null;
            }
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNodes owner = parentNode == null ? Nodes : parentNode.Nodes;
            var node = new TreeListNode(nextId++, owner, nodeData as object[] ?? new[] { nodeData });
            byId[node.Id] = node;
            owner.Add(node);
            node.UpdateImages();
            ShowCheck(node);
            return node;
        }

        /// <summary>Adds a node under the node of the given id (-1: at the top) with its images.</summary>
        public TreeListNode AppendNode(object nodeData, int parentNodeId, int imageIndex, int selectImageIndex, int stateImageIndex)
        {
            TreeListNode parent;
            byId.TryGetValue(parentNodeId, out parent);
            TreeListNode node = AppendNode(nodeData, parent);
            node.ImageIndex = imageIndex;
            node.SelectImageIndex = selectImageIndex;
            node.StateImageIndex = stateImageIndex;
            return node;
        }

        public TreeListNode FindNodeByID(int id)
        {
            TreeListNode node;
            return byId.TryGetValue(id, out node) ? node : null;
        }

        /// <summary>The first node, depth first, whose value in the field's column equals the value.</summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            int column = ColumnIndexOf(fieldName);
            return column < 0 ? null : byId.Values.OrderBy(n => n.Id).FirstOrDefault(n => Equals(n.GetValue(column), value));
        }

        public void ClearNodes()
        {
            Nodes.Clear();
            focusedNode = null;
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeNode shown = GetNodeAt(point);
            if (shown == null)
                return new TreeListHitInfo(HitInfoType.None, null);
            return new TreeListHitInfo(HitInfoType.Cell, (TreeListNode)shown.Tag);
        }

        public void BeginInit()
        {
            BeginUpdate();
        }

        public void EndInit()
        {
            EndUpdate();
            RefreshTexts();
        }

        internal TreeNodeCollection ShownNodes
        {
            get { return base.Nodes; }
        }

        internal int ColumnIndexOf(string fieldName)
        {
            foreach (TreeListColumn column in Columns)
            {
                if (column.FieldName == fieldName)
                    return column.AbsoluteIndex;
            }
            return -1;
        }

        /// <summary>A node's text: the values of the visible columns, or its first value when none is visible.</summary>
        internal string TextOf(object[] values)
        {
            var text = new StringBuilder();
            foreach (TreeListColumn column in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                int index = column.AbsoluteIndex;
                if (index < values.Length && values[index] != null && !(values[index] is Image))
                    text.Append(text.Length > 0 ? "  " : string.Empty).Append(values[index]);
            }
            if (text.Length == 0 && values.Length > 0 && values[0] != null && !(values[0] is Image))
                text.Append(values[0]);
            return text.ToString();
        }

        internal void RefreshTexts()
        {
            foreach (TreeListNode node in byId.Values)
                node.UpdateText();
        }

        internal void ShowCheck(TreeListNode node)
        {
            showingCheck = true;
            try
            {
                node.TreeNode.Checked = node.CheckState == CheckState.Checked;
            }
            finally
            {
                showingCheck = false;
            }
        }

        internal void Forget(TreeListNode node)
        {
            foreach (TreeListNode child in node.Nodes)
                Forget(child);
            byId.Remove(node.Id);
            if (focusedNode == node)
                focusedNode = null;
        }

        protected override void OnBeforeCheck(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCheck(e);
            if (showingCheck)
                return;
            e.Cancel = true;
            var node = (TreeListNode)e.Node.Tag;
            CheckState previous = node.CheckState;
            var args = new CheckNodeEventArgs(node, previous, previous == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            CheckNodeEventHandler before = BeforeCheckNode;
            if (before != null)
                before(this, args);
            if (!args.CanCheck)
                return;
            node.CheckState = args.State;
            NodeEventHandler after = AfterCheckNode;
            if (after != null)
                after(this, new NodeEventArgs(node));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            TreeListNode old = focusedNode;
            focusedNode = e.Node == null ? null : (TreeListNode)e.Node.Tag;
            FocusedNodeChangedEventHandler handler = FocusedNodeChanged;
            if (handler != null && old != focusedNode)
                handler(this, new FocusedNodeChangedEventArgs(old, focusedNode));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && GetNodeAt(e.Location) != null)
                State = TreeListState.NodePressed;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            State = TreeListState.Regular;
        }

        private void UpdateImageList()
        {
            ImageList = selectImageList ?? stateImageList;
            foreach (TreeListNode node in byId.Values)
                node.UpdateImages();
        }
    }
}
