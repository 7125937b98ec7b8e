// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>The child nodes of a node, or the top nodes of a tree list, in order.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; private set; }

        public TreeListNode ParentNode { get; private set; }

        public int Count
        {
            get { return nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return nodes[index]; }
        }

        public void Remove(TreeListNode node)
        {
            if (!nodes.Remove(node))
                return;
            node.Hide();
            TreeList.Forget(node);
        }

        public void Clear()
        {
            while (nodes.Count > 0)
                Remove(nodes[nodes.Count - 1]);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return nodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Add(TreeListNode node)
        {
            nodes.Add(node);
            node.Show();
        }

        /// <summary>The tree view nodes that show these nodes.</summary>
        internal TreeNodeCollection Shown
        {
            get { return ParentNode == null ? TreeList.ShownNodes : ParentNode.TreeNode.Nodes; }
        }

        /// <summary>Where a node shows among its shown siblings.</summary>
        internal int ShownIndexOf(TreeListNode node)
        {
            int index = 0;
            foreach (TreeListNode sibling in nodes)
            {
                if (sibling == node)
                    break;
                if (sibling.Visible)
                    index++;
            }
            return index;
        }
    }
}
