// Stand-in for the UI suite's grid columns (DevExpress.XtraGrid.Columns), written from the callers in
// src/: designer columns (Caption/VisibleIndex/Width also through ApplyResources), FieldName looked up
// case-insensitively, grouping by GroupIndex, sort infos and view filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    #region GridColumn
    public class GridColumn : Component
    {
        private string sCaption = "", sFieldName = "";
        private int iVisibleIndex = -1, iWidth = 75, iGroupIndex = -1;
        private RepositoryItem oColumnEdit;
        internal ColumnView oView;

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();

        public string Caption { get { return sCaption; } set { sCaption = value ?? ""; Changed(false); } }
        public string FieldName { get { return sFieldName; } set { sFieldName = value ?? ""; Changed(true); } }
        public RepositoryItem ColumnEdit { get { return oColumnEdit; } set { oColumnEdit = value; Changed(false); } }
        public int Width { get { return iWidth; } set { iWidth = value; Changed(false); } }

        /// <summary>-1 hides the column; 0.. orders the shown columns.</summary>
        public int VisibleIndex { get { return iVisibleIndex; } set { iVisibleIndex = value < 0 ? -1 : value; Changed(false); } }

        public bool Visible
        {
            get { return iVisibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                if (!value) { VisibleIndex = -1; return; }
                int iMax = -1;
                if (oView != null) foreach (GridColumn oCol in oView.Columns.lstColumns) if (oCol.iVisibleIndex > iMax) iMax = oCol.iVisibleIndex;
                VisibleIndex = iMax + 1;
            }
        }

        /// <summary>-1 ungrouped; 0, 1, ... group levels.</summary>
        public int GroupIndex { get { return iGroupIndex; } set { iGroupIndex = value < 0 ? -1 : value; Changed(true); } }

        /// <summary>Type of the bound field in the current data source (object when unknown).</summary>
        public Type ColumnType
        {
            get
            {
                System.Data.DataColumn oDc = oView == null ? null : oView.FindDataColumn(sFieldName);
                return oDc == null ? typeof(object) : oDc.DataType;
            }
        }

        /// <summary>Layout from the user's moves and sizing or a restored layout, without a change notice.</summary>
        internal void SetLayout(int riVisibleIndex, int riWidth, int riGroupIndex)
        {
            iVisibleIndex = riVisibleIndex < 0 ? -1 : riVisibleIndex; iWidth = riWidth; iGroupIndex = riGroupIndex < 0 ? -1 : riGroupIndex;
        }

        private void Changed(bool bData)
        {
            if (oView != null) oView.OnColumnChanged(bData);
        }
    }
    #endregion

    #region Column options
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowSort { get; set; }
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public DefaultBoolean ImmediateUpdatePopupDateFilterOnCheck { get; set; }
    }
    #endregion

    #region Collections
    public class GridColumnCollection
    {
        internal readonly List<GridColumn> lstColumns = new List<GridColumn>();
        private readonly ColumnView oView;

        internal GridColumnCollection(ColumnView roView) { oView = roView; }

        public GridColumn this[int iIndex] { get { return lstColumns[iIndex]; } }

        /// <summary>Column by FieldName (case-insensitive); null when none.</summary>
        public GridColumn this[string sFieldName]
        {
            get
            {
                foreach (GridColumn oCol in lstColumns) if (string.Equals(oCol.FieldName, sFieldName, StringComparison.OrdinalIgnoreCase)) return oCol;
                return null;
            }
        }

        public void Add(GridColumn oColumn)
        {
            oColumn.oView = oView;
            lstColumns.Add(oColumn);
            oView.OnColumnChanged(true);
        }

        public void AddRange(GridColumn[] aColumns)
        {
            foreach (GridColumn oCol in aColumns) Add(oCol);
        }
    }

    public class GridColumnReadOnlyCollection
    {
        private readonly List<GridColumn> lstColumns;
        internal GridColumnReadOnlyCollection(List<GridColumn> rlstColumns) { lstColumns = rlstColumns; }
        public int Count { get { return lstColumns.Count; } }
        public GridColumn this[int iIndex] { get { return lstColumns[iIndex]; } }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn oColumn, ColumnSortOrder eSortOrder) { Column = oColumn; SortOrder = eSortOrder; }
        internal readonly GridColumn Column;
        internal readonly ColumnSortOrder SortOrder;
        /// <summary>
        /// A sort info built with ColumnSortOrder.None counts as descending here and still enters
        /// the view's sort list, whereas in DevExpress None means the column is not sorted.
        /// </summary>
        internal bool Descending { get { return SortOrder != ColumnSortOrder.Ascending; } }
    }

    public class GridColumnSortInfoCollection
    {
        internal readonly List<GridColumnSortInfo> lstInfos = new List<GridColumnSortInfo>();
        private readonly ColumnView oView;
        internal GridColumnSortInfoCollection(ColumnView roView) { oView = roView; }

        /// <summary>The first GroupCount infos group the view (designer pattern GroupCount + SortInfo).</summary>
        public void AddRange(GridColumnSortInfo[] aInfos)
        {
            lstInfos.AddRange(aInfos);
            foreach (GridColumnSortInfo oInfo in aInfos) if (oInfo.Column != null) oView.lstSort.Add(new KeyValuePair<GridColumn, bool>(oInfo.Column, oInfo.Descending));
            oView.ApplyGroupCount();
            oView.OnColumnChanged(true);
        }
    }

    /// <summary>A view filter: FilterString is a DataView RowFilter expression, DisplayText only shown.</summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo(string sFilterString, string sDisplayText) { FilterString = sFilterString; DisplayText = sDisplayText; }
        internal readonly string FilterString, DisplayText;
    }
    #endregion
}
