// Stand-in for the UI suite's DevExpress.XtraTreeList.Columns namespace: tree columns (caption, field,
// display order, width, in-place editor) and their options. Settable through ComponentResourceManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Data;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        internal TreeListColumn oColumn;
        bool bAllowEdit = true, bReadOnly;
        public bool AllowEdit { get { return bAllowEdit; } set { bAllowEdit = value; oColumn?.Changed(); } }
        public bool ReadOnly { get { return bReadOnly; } set { bReadOnly = value; oColumn?.Changed(); } }
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>One tree column. VisibleIndex -1 hides it; setting 0..n inserts it at that display position.</summary>
    public class TreeListColumn : Component
    {
        internal TreeList oTree;
        int iPendingIndex = -1, iWidth = 75;
        string sCaption = "", sFieldName = "";
        RepositoryItem oColumnEdit;
        SortOrder eSortOrder = SortOrder.None;
        readonly TreeListOptionsColumn oOptions = new TreeListOptionsColumn();

        public TreeListColumn() { oOptions.oColumn = this; }

        public string Name { get; set; } = "";
        public string Caption { get { return sCaption; } set { sCaption = value ?? ""; Changed(); } }
        public string FieldName { get { return sFieldName; } set { sFieldName = value ?? ""; Changed(); } }
        public int Width { get { return iWidth; } set { iWidth = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return oColumnEdit; } set { oColumnEdit = value; Changed(); } }
        public TreeListOptionsColumn OptionsColumn { get { return oOptions; } }
        public UnboundColumnType UnboundType { get; set; }
        public SortOrder SortOrder { get { return eSortOrder; } set { eSortOrder = value; oTree?.Reload(); } }

        public int VisibleIndex
        {
            get { return oTree != null ? oTree.lVisibleColumns.IndexOf(this) : iPendingIndex; }
            set { if (oTree != null) oTree.SetVisibleIndex(this, value); else iPendingIndex = value; }
        }
        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? int.MaxValue : -1; }
        }

        internal int PendingIndex { get { return iPendingIndex; } }
        internal void Changed() { oTree?.LayoutChanged(); }
        /// <summary>True when a user may change this column's cells.</summary>
        internal bool CanEdit { get { return oTree != null && oTree.OptionsBehavior.Editable && oOptions.AllowEdit && !oOptions.ReadOnly && (oColumnEdit == null || !oColumnEdit.ReadOnly); } }
    }

    /// <summary>Columns in AddRange order; the string indexer looks a column up by FieldName, ignoring case.</summary>
    public class TreeListColumnCollection : IEnumerable
    {
        readonly TreeList oTree;
        internal readonly List<TreeListColumn> lColumns = new List<TreeListColumn>();
        internal TreeListColumnCollection(TreeList roTree) { oTree = roTree; }

        /// <summary>
        /// Unlike DevExpress's TreeListColumnCollection, this one has no Count or Add, so columns
        /// join only through AddRange.
        /// </summary>
        public TreeListColumn this[int iIndex] { get { return lColumns[iIndex]; } }
        public TreeListColumn this[string sFieldName]
        {
            get { return lColumns.Find(c => string.Equals(c.FieldName, sFieldName, StringComparison.OrdinalIgnoreCase)); }
        }
        public void AddRange(TreeListColumn[] roColumns)
        {
            foreach (TreeListColumn oCol in roColumns) { oCol.oTree = oTree; lColumns.Add(oCol); }
            List<TreeListColumn> lShown = new List<TreeListColumn>(roColumns);
            lShown.RemoveAll(c => c.PendingIndex < 0);
            lShown.Sort((a, b) => a.PendingIndex.CompareTo(b.PendingIndex));
            foreach (TreeListColumn oCol in lShown) oTree.SetVisibleIndex(oCol, oCol.PendingIndex);
            oTree.LayoutChanged();
        }
        public void Remove(TreeListColumn roColumn)
        {
            if (!lColumns.Remove(roColumn)) return;
            oTree.lVisibleColumns.Remove(roColumn);
            roColumn.oTree = null;
            oTree.LayoutChanged();
        }
        public IEnumerator GetEnumerator() { return lColumns.GetEnumerator(); }
    }
}
