// Stand-in for the UI suite's DevExpress.XtraTreeList.Nodes namespace: a node is one row of the tree's bound
// DataView; its indexer and GetValue/SetValue read and write that DataRow (any field, not only columns).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        internal readonly TreeList oTree;
        internal readonly DataRow oRow;
        internal TreeListNode oParent;
        internal readonly TreeListNodes oChildren;
        internal bool bExpanded;
        readonly int iId;

        internal TreeListNode(TreeList roTree, DataRow roRow, int iNodeId)
        {
            oTree = roTree; oRow = roRow; iId = iNodeId; oChildren = new TreeListNodes(roTree);
        }

        public int Id { get { return iId; } }
        public int Level { get { return oParent == null ? 0 : oParent.Level + 1; } }
        public TreeListNode ParentNode { get { return oParent; } }
        public bool Selected
        {
            get { return oTree.Selection.Contains(this); }
            set { oTree.SelectNode(this, value); }
        }

        /// <summary>Value of a field of the bound row, by field name (any case), column index or column.</summary>
        public object this[object columnID] { get { return GetValue(columnID); } set { SetValue(columnID, value); } }

        public object GetValue(object columnID)
        {
            DataColumn oCol = FindColumn(columnID);
            if (oCol == null || oRow.RowState == DataRowState.Deleted || oRow.RowState == DataRowState.Detached) return null;
            return oRow[oCol];
        }

        public void SetValue(object columnID, object value)
        {
            DataColumn oCol = FindColumn(columnID);
            if (oCol == null) return;
            oRow[oCol] = value ?? DBNull.Value;
        }

        public void ExpandAll()
        {
            SetExpanded(this);
            oTree.LayoutChanged();
        }

        static void SetExpanded(TreeListNode roNode)
        {
            roNode.bExpanded = true;
            foreach (TreeListNode oChild in roNode.oChildren.lNodes) SetExpanded(oChild);
        }

        DataColumn FindColumn(object columnID)
        {
            string sField;
            if (columnID is int) sField = oTree.Columns[(int)columnID].FieldName;
            else if (columnID is Columns.TreeListColumn) sField = ((Columns.TreeListColumn)columnID).FieldName;
            else sField = Convert.ToString(columnID);
            return oTree.FindDataColumn(oRow.Table, sField);
        }
    }

    /// <summary>A list of nodes; the tree's own Nodes holds the top-level nodes only.</summary>
    public class TreeListNodes : IEnumerable
    {
        readonly TreeList oTree;
        internal readonly List<TreeListNode> lNodes = new List<TreeListNode>();
        internal TreeListNodes(TreeList roTree) { oTree = roTree; }

        public int Count { get { return lNodes.Count; } }
        public TreeListNode FirstNode { get { return lNodes.Count > 0 ? lNodes[0] : null; } }
        public TreeListNode LastNode { get { return lNodes.Count > 0 ? lNodes[lNodes.Count - 1] : null; } }
        public TreeListNode this[int iIndex] { get { return lNodes[iIndex]; } }
        public int IndexOf(TreeListNode roNode) { return lNodes.IndexOf(roNode); }
        /// <summary>Removes the displayed nodes; the bound data stays as it is.</summary>
        public void Clear() { if (oTree.Nodes == this) oTree.ClearNodes(); else lNodes.Clear(); }
        public IEnumerator GetEnumerator() { return lNodes.GetEnumerator(); }
    }
}
