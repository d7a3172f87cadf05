// Stand-in for DevExpress XtraTreeList: TreeList is a TreeView; each appended node shows its cell values.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// ShowIndicator and ShowColumns are only stored and change nothing on screen, unlike
    /// DevExpress, where they show or hide the indicator and the column headers.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        public TreeList() { Nodes = new TreeListNodes(base.Nodes); }
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Adds a node under parentNode (a root node when null); nodeData holds the cell values (an object[]).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            // All cells are joined with spaces into one node text, unlike DevExpress, which shows
            // each value in its own column.
            string text = nodeData is object[] cells ? string.Join(" ", cells.Select(c => c?.ToString())) : nodeData?.ToString();
            var node = new TreeNode(text);
            (parentNode?.Node.Nodes ?? base.Nodes).Add(node);
            return new TreeListNode(node);
        }

        public void BeginUnboundLoad() => BeginUpdate();
        public void EndUnboundLoad() => EndUpdate();
        public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
        public object MenuManager { get; set; }
        public new TreeListNodes Nodes { get; }
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public int TreeLevelWidth { get => Indent; set => Indent = value; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal TreeListNode(TreeNode node) { Node = node; }
        internal TreeNode Node { get; }
    }

    public class TreeListNodes
    {
        private readonly TreeNodeCollection _nodes;
        internal TreeListNodes(TreeNodeCollection nodes) { _nodes = nodes; }
        public void Clear() => _nodes.Clear();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowSort { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; }
        public bool AllowFilter { get; set; }
    }

    public class TreeListColumn
    {
        public string Name { get; set; }
        public int VisibleIndex { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
    }

    public class TreeListColumnCollection : List<TreeListColumn> { }
}
