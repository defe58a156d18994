// Stand-in for the UI suite's grid view bases (DevExpress.XtraGrid.Views.Base), written from the callers
// in src/. ColumnView keeps the row model: the bound DataView (a DataTable is read back as its
// DefaultView), the view's own filters, sorting and grouping, and the row handles callers use:
// 0..RowCount-1 for data rows in display order, negative handles for group rows (and the auto-filter row).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    #region BaseView
    public abstract class BaseView : Component, ISupportInitialize
    {
        internal GridControl oGrid;
        internal DataView oDv;
        internal int iInit;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return oGrid; }
            set { oGrid = value; }
        }

        /// <summary>The bound rows as a DataView; a bound DataTable is given as its DefaultView.</summary>
        public object DataSource { get { return oDv; } }

        public abstract int RowCount { get; }
        public bool IsEmpty { get { return RowCount == 0; } }

        public event EventHandler Click;
        public event EventHandler DoubleClick;

        public abstract bool PostEditor();
        public abstract void RefreshData();
        public abstract void ExportToXls(string sFilePath);
        public abstract void SaveLayoutToXml(string sXmlFile);
        public abstract void RestoreLayoutFromXml(string sXmlFile);

        internal abstract void SetDataSource(object oSource);
        internal abstract void RefreshDisplay();

        internal void RaiseClick(MouseEventArgs e)
        {
            if (Click != null) Click(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        internal void RaiseDoubleClick(MouseEventArgs e)
        {
            if (DoubleClick != null) DoubleClick(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        public void BeginInit() { iInit++; }

        public void EndInit()
        {
            if (iInit > 0) iInit--;
            if (iInit == 0) RefreshDisplay();
        }
    }
    #endregion

    #region ColumnView (row model)
    public abstract class ColumnView : BaseView
    {
        internal const int InvalidRowHandle = int.MinValue;
        internal const int AutoFilterRowHandle = int.MinValue + 2;

        private int iGroupCount;
        private bool bActiveFilterEnabled = true;

        internal bool bModelDirty = true;
        internal readonly List<DataRow> lstData = new List<DataRow>();
        internal readonly Dictionary<DataRow, int> dicDataHandle = new Dictionary<DataRow, int>();
        internal readonly List<GroupRow> lstGroups = new List<GroupRow>();
        internal readonly Dictionary<string, GroupRow> dicGroups = new Dictionary<string, GroupRow>();
        internal readonly List<int> lstTop = new List<int>();
        internal readonly HashSet<string> hsExpanded = new HashSet<string>();
        internal readonly List<KeyValuePair<GridColumn, bool>> lstSort = new List<KeyValuePair<GridColumn, bool>>();
        internal readonly Dictionary<string, string> dicAutoFilter = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            ActiveFilter = new ViewFilter(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public ViewFilter ActiveFilter { get; }

        public bool ActiveFilterEnabled
        {
            get { return bActiveFilterEnabled; }
            set { bActiveFilterEnabled = value; OnColumnChanged(true); }
        }

        /// <summary>Set by the designer with SortInfo: the first GroupCount sort columns group the rows.</summary>
        public int GroupCount
        {
            get { return Columns.lstColumns.Count(c => c.GroupIndex >= 0); }
            set { iGroupCount = value; ApplyGroupCount(); }
        }

        /// <summary>Shown columns in VisibleIndex order.</summary>
        public GridColumnReadOnlyCollection VisibleColumns
        {
            get { return new GridColumnReadOnlyCollection(ShownColumns()); }
        }

        public override int RowCount { get { EnsureModel(); return lstData.Count; } }

        public abstract int FocusedRowHandle { get; }
        public abstract object FocusedValue { get; }
        public abstract int[] GetSelectedRows();
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        internal void RaiseFocusedRowChanged()
        {
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs());
        }

        /// <summary>The DataRow of a data-row handle; null for group rows, the filter row or a bad handle.</summary>
        public DataRow GetDataRow(int iRowHandle)
        {
            EnsureModel();
            return iRowHandle >= 0 && iRowHandle < lstData.Count ? lstData[iRowHandle] : null;
        }

        public DataRow GetFocusedDataRow() { return GetDataRow(FocusedRowHandle); }

        internal void ApplyGroupCount()
        {
            for (int i = 0; i < iGroupCount && i < SortInfo.lstInfos.Count; i++)
                if (SortInfo.lstInfos[i].Column != null && SortInfo.lstInfos[i].Column.GroupIndex < 0) SortInfo.lstInfos[i].Column.GroupIndex = i;
        }

        internal DataColumn FindDataColumn(string sFieldName)
        {
            if (oDv == null || oDv.Table == null || string.IsNullOrEmpty(sFieldName)) return null;
            return oDv.Table.Columns.Contains(sFieldName) ? oDv.Table.Columns[sFieldName] : null;
        }

        internal abstract void OnColumnChanged(bool bData);

        internal List<GridColumn> ShownColumns()
        {
            List<GridColumn> lstCols = new List<GridColumn>();
            foreach (GridColumn oCol in Columns.lstColumns) if (oCol.VisibleIndex >= 0 && (oCol.GroupIndex < 0 || ShowGroupedColumns)) lstCols.Add(oCol);
            List<GridColumn> lstAll = Columns.lstColumns.ToList();
            return lstCols.OrderBy(c => c.VisibleIndex).ThenBy(c => lstAll.IndexOf(c)).ToList();
        }

        internal List<GridColumn> GroupColumns()
        {
            return Columns.lstColumns.Where(c => c.GroupIndex >= 0 && FindDataColumn(c.FieldName) != null).OrderBy(c => c.GroupIndex).ToList();
        }

        internal abstract bool ShowGroupedColumns { get; }

        #region Binding
        internal void Bind(object oSource)
        {
            if (oDv != null) oDv.ListChanged -= Dv_ListChanged;
            oDv = oSource as DataView;
            if (oDv == null && oSource is DataTable) oDv = ((DataTable)oSource).DefaultView;
            if (oDv == null && oSource is DataSet && ((DataSet)oSource).Tables.Count > 0) oDv = ((DataSet)oSource).Tables[0].DefaultView;
            if (oDv != null) oDv.ListChanged += Dv_ListChanged;
            hsExpanded.Clear();
            bModelDirty = true;
            if (oDv != null && Columns.lstColumns.Count == 0)
            {
                // A view without designer columns shows every field of the source.
                iInit++;
                foreach (DataColumn oDc in oDv.Table.Columns) Columns.Add(new GridColumn { FieldName = oDc.ColumnName, Caption = oDc.ColumnName, VisibleIndex = Columns.lstColumns.Count });
                iInit--;
            }
        }

        private void Dv_ListChanged(object sender, ListChangedEventArgs e)
        {
            bModelDirty = true;
            ScheduleRefresh();
        }

        internal abstract void ScheduleRefresh();
        #endregion

        #region Model
        /// <summary>The view's own filter: ActiveFilter expressions and the auto-filter row texts.</summary>
        internal string ViewFilterString()
        {
            List<string> lstParts = new List<string>();
            if (bActiveFilterEnabled) foreach (ColumnFilterInfo oInfo in ActiveFilter.dicFilters.Values) if (!string.IsNullOrEmpty(oInfo.FilterString)) lstParts.Add("(" + oInfo.FilterString + ")");
            foreach (KeyValuePair<string, string> kv in dicAutoFilter)
            {
                if (string.IsNullOrEmpty(kv.Value) || FindDataColumn(kv.Key) == null) continue;
                string sText = kv.Value.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                lstParts.Add("CONVERT([" + FindDataColumn(kv.Key).ColumnName + "], 'System.String') LIKE '" + sText + "*'");
            }
            return string.Join(" AND ", lstParts);
        }

        internal void EnsureModel()
        {
            if (!bModelDirty) return;
            bModelDirty = false;
            lstData.Clear(); dicDataHandle.Clear(); lstGroups.Clear(); dicGroups.Clear(); lstTop.Clear();
            if (oDv == null) return;

            List<DataRow> lstRows = new List<DataRow>();
            foreach (DataRowView oDrv in oDv) lstRows.Add(oDrv.Row);
            string sFilter = ViewFilterString();
            if (sFilter.Length > 0)
            {
                try
                {
                    string sAll = string.IsNullOrEmpty(oDv.RowFilter) ? sFilter : "(" + oDv.RowFilter + ") AND " + sFilter;
                    DataView oDvF = new DataView(oDv.Table, sAll, "", oDv.RowStateFilter);
                    HashSet<DataRow> hsPass = new HashSet<DataRow>();
                    foreach (DataRowView oDrv in oDvF) hsPass.Add(oDrv.Row);
                    lstRows = lstRows.Where(r => hsPass.Contains(r)).ToList();
                }
                catch (Exception) { }
            }

            // Sort: group columns first (by GroupIndex), then the other sort columns; ties keep the DataView order.
            List<GridColumn> lstGroupCols = GroupColumns();
            List<KeyValuePair<DataColumn, bool>> lstKeys = new List<KeyValuePair<DataColumn, bool>>();
            foreach (GridColumn oCol in lstGroupCols)
            {
                int iSort = lstSort.FindIndex(kv => kv.Key == oCol);
                lstKeys.Add(new KeyValuePair<DataColumn, bool>(FindDataColumn(oCol.FieldName), iSort >= 0 && lstSort[iSort].Value));
            }
            foreach (KeyValuePair<GridColumn, bool> kv in lstSort)
                if (kv.Key.GroupIndex < 0 && FindDataColumn(kv.Key.FieldName) != null) lstKeys.Add(new KeyValuePair<DataColumn, bool>(FindDataColumn(kv.Key.FieldName), kv.Value));
            if (lstKeys.Count > 0)
            {
                Dictionary<DataRow, int> dicPos = new Dictionary<DataRow, int>();
                for (int i = 0; i < lstRows.Count; i++) dicPos[lstRows[i]] = i;
                lstRows.Sort((a, b) =>
                {
                    foreach (KeyValuePair<DataColumn, bool> kv in lstKeys)
                    {
                        int iCmp = CompareValues(a[kv.Key], b[kv.Key]);
                        if (iCmp != 0) return kv.Value ? -iCmp : iCmp;
                    }
                    return dicPos[a].CompareTo(dicPos[b]);
                });
            }
            lstData.AddRange(lstRows);
            for (int i = 0; i < lstData.Count; i++) dicDataHandle[lstData[i]] = i;
            BuildGroups(lstGroupCols, 0, 0, lstData.Count, "", lstTop);
        }

        private void BuildGroups(List<GridColumn> lstGroupCols, int iLevel, int iStart, int iEnd, string sParentKey, List<int> lstChildren)
        {
            if (iLevel >= lstGroupCols.Count)
            {
                for (int i = iStart; i < iEnd; i++) lstChildren.Add(i);
                return;
            }
            DataColumn oDc = FindDataColumn(lstGroupCols[iLevel].FieldName);
            int iPos = iStart;
            while (iPos < iEnd)
            {
                object oValue = lstData[iPos][oDc];
                int iNext = iPos + 1;
                while (iNext < iEnd && CompareValues(lstData[iNext][oDc], oValue) == 0) iNext++;
                GroupRow oGroup = new GroupRow
                {
                    Handle = -(lstGroups.Count + 1), Level = iLevel, Column = lstGroupCols[iLevel], Value = oValue,
                    Key = sParentKey + "\u0001" + iLevel + "=" + Convert.ToString(oValue), DataCount = iNext - iPos
                };
                lstGroups.Add(oGroup);
                dicGroups[oGroup.Key] = oGroup;
                lstChildren.Add(oGroup.Handle);
                BuildGroups(lstGroupCols, iLevel + 1, iPos, iNext, oGroup.Key, oGroup.Children);
                iPos = iNext;
            }
        }

        internal static int CompareValues(object a, object b)
        {
            bool bNullA = a == null || a == DBNull.Value, bNullB = b == null || b == DBNull.Value;
            if (bNullA || bNullB) return bNullA == bNullB ? 0 : (bNullA ? -1 : 1);
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        internal GroupRow GetGroup(int iRowHandle)
        {
            EnsureModel();
            int i = -iRowHandle - 1;
            return iRowHandle < 0 && i < lstGroups.Count ? lstGroups[i] : null;
        }
        #endregion
    }

    /// <summary>One group row of the model: handle -(index+1), its level, column, value and children.</summary>
    internal class GroupRow
    {
        public int Handle, Level, DataCount;
        public GridColumn Column;
        public object Value;
        public string Key;
        public readonly List<int> Children = new List<int>();
    }
    #endregion

    #region Filter, events, enums
    public class ViewFilter
    {
        internal readonly Dictionary<GridColumn, ColumnFilterInfo> dicFilters = new Dictionary<GridColumn, ColumnFilterInfo>();
        private readonly ColumnView oView;
        internal ViewFilter(ColumnView roView) { oView = roView; }

        /// <summary>Filters the view (not the DataView) by the info's RowFilter expression; one filter a column.</summary>
        public void Add(GridColumn oColumn, ColumnFilterInfo oFilter)
        {
            dicFilters[oColumn] = oFilter;
            oView.OnColumnChanged(true);
        }

        /// <summary>Drops the column's filter.</summary>
        public void Remove(GridColumn oColumn)
        {
            dicFilters.Remove(oColumn);
            oView.OnColumnChanged(true);
        }
    }

    /// <summary>
    /// The arguments carry no data in this stub, unlike the library's, which report the previous
    /// and the new focused row handles.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs { }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// Only Info is carried here; the library's custom-draw arguments also give the drawing
    /// surface, the bounds and a Handled flag for the handler to take over the painting.
    /// </summary>
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        internal RowObjectCustomDrawEventArgs(object oInfo) { Info = oInfo; }
        public object Info { get; }
    }
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    /// <summary>
    /// This stub has only Default and Never; the library's enum also has ShowAlways, which keeps
    /// the filter panel shown even with no filter set.
    /// </summary>
    public enum ShowFilterPanelMode { Default, Never }
    #endregion
}
