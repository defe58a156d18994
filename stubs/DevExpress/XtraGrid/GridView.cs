// Stand-in for the UI suite's grid view (DevExpress.XtraGrid.Views.Grid and .Grid.ViewInfo), written from
// the callers in src/. The rows of the ColumnView model are shown in the GridControl's DataGridView: an
// optional auto-filter row, group rows (click the +/- or double-click to expand) and data rows; check-box
// and editable cells write straight into the bound DataRow. Also layout XML, export and hit testing.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    #region Options and appearances
    public class GridOptionsBehavior
    {
        public bool AllowIncrementalSearch { get; set; }
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
        public bool ShowGroupSummaryEditorItem { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        /// <summary>
        /// This stub draws no group panel, so this value changes nothing; DevExpress shows a panel
        /// above the headers where columns can be dragged to group.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowGroupedColumns { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Only None exists in this stub; the DevExpress enum also has live-scrolling flags.
    /// </summary>
    public enum ScrollStyleFlags { None }
    #endregion

    #region GridView
    public class GridView : ColumnView
    {
        private const string AUTOFILTER = "\u0002AutoFilter";
        private bool bColumnsDirty = true, bRefreshing, bPending, bRestorePending;
        private object oSavedFocus;
        private List<object> lstSavedSel = new List<object>();
        private int iLastFocused = InvalidRowHandle;
        private readonly Dictionary<string, string> dicGroupText = new Dictionary<string, string>();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();
        /// <summary>
        /// Not read by BestFitColumns in this stub, which measures every cell; in DevExpress this
        /// value caps how many rows are measured.
        /// </summary>
        public int BestFitMaxRowCount { get; set; } = -1;
        public ScrollStyleFlags ScrollStyle { get; set; }

        /// <summary>{0} column caption, {1} group value, {2} group summary; "[#image]" is dropped.</summary>
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";

        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;

        internal override bool ShowGroupedColumns { get { return OptionsView.ShowGroupedColumns; } }
        private DataGridView Dgv { get { return oGrid == null || oGrid.MainView != this ? null : oGrid.oDgv; } }

        #region Handles, focus and selection
        private int HandleOf(object oTag)
        {
            EnsureModel();
            if (oTag is DataRow) { int iHandle; return dicDataHandle.TryGetValue((DataRow)oTag, out iHandle) ? iHandle : InvalidRowHandle; }
            if (AUTOFILTER.Equals(oTag)) return AutoFilterRowHandle;
            GroupRow oGroup;
            if (oTag is string && dicGroups.TryGetValue((string)oTag, out oGroup)) return oGroup.Handle;
            return InvalidRowHandle;
        }

        public override int FocusedRowHandle
        {
            get { return Dgv == null ? InvalidRowHandle : HandleOf(bRestorePending ? oSavedFocus : Dgv.CurrentRow == null ? null : Dgv.CurrentRow.Tag); }
        }

        /// <summary>Value of the focused cell: the field of the focused data row, or the group value.</summary>
        public override object FocusedValue
        {
            get
            {
                if (Dgv == null || Dgv.CurrentCell == null) return null;
                object oTag = bRestorePending ? oSavedFocus : Dgv.CurrentCell.OwningRow.Tag;
                GridColumn oCol = Dgv.CurrentCell.OwningColumn.Tag as GridColumn;
                if (oTag is DataRow && oCol != null && HandleOf(oTag) >= 0)
                {
                    DataColumn oDc = FindDataColumn(oCol.FieldName);
                    return oDc == null ? null : ((DataRow)oTag)[oDc];
                }
                GroupRow oGroup = GetGroup(HandleOf(oTag));
                return oGroup == null ? null : oGroup.Value;
            }
        }

        /// <summary>Handles of the highlighted rows in display order (group rows negative).</summary>
        public override int[] GetSelectedRows()
        {
            List<int> lstHandles = new List<int>();
            if (Dgv == null) return lstHandles.ToArray();
            foreach (DataGridViewRow oRow in Dgv.Rows)
            {
                if (bRestorePending ? !lstSavedSel.Contains(oRow.Tag) : !oRow.Selected) continue;
                int iHandle = HandleOf(oRow.Tag);
                if (iHandle != InvalidRowHandle && iHandle != AutoFilterRowHandle) lstHandles.Add(iHandle);
            }
            return lstHandles.ToArray();
        }
        #endregion

        #region Groups
        public bool IsGroupRow(int iRowHandle) { return GetGroup(iRowHandle) != null; }

        public int GetChildRowCount(int iRowHandle)
        {
            GroupRow oGroup = GetGroup(iRowHandle);
            return oGroup == null ? 0 : oGroup.Children.Count;
        }

        /// <summary>The handle of a group's child: a data row, or a group row of the next level.</summary>
        public int GetChildRowHandle(int iRowHandle, int iChildIndex)
        {
            GroupRow oGroup = GetGroup(iRowHandle);
            return oGroup == null || iChildIndex < 0 || iChildIndex >= oGroup.Children.Count ? InvalidRowHandle : oGroup.Children[iChildIndex];
        }

        public void ExpandAllGroups()
        {
            EnsureModel();
            foreach (GroupRow oGroup in lstGroups) hsExpanded.Add(oGroup.Key);
            ScheduleRefresh();
        }

        private void ToggleGroup(string sKey)
        {
            if (!hsExpanded.Remove(sKey)) hsExpanded.Add(sKey);
            RefreshDisplay();
        }

        private string GroupText(GroupRow oGroup)
        {
            DataColumn oDc = FindDataColumn(oGroup.Column.FieldName);
            string sValue = oGroup.Column.ColumnEdit != null ? Convert.ToString(oGroup.Column.ColumnEdit.GetDisplayValue(oGroup.Value))
                          : oGroup.Column.DisplayFormat.Format(oGroup.Value);
            List<string> lstSummary = new List<string>();
            // Only Count summaries make it into the group text; DevExpress also computes Sum, Min,
            // Max, Average and the other summary types, which this stub skips.
            foreach (GridGroupSummaryItem oItem in GroupSummary.lstItems)
                if (oItem.SummaryType == DevExpress.Data.SummaryItemType.Count)
                    lstSummary.Add(string.Format(string.IsNullOrEmpty(oItem.DisplayFormat) ? "(Count={0})" : oItem.DisplayFormat, oGroup.DataCount));
            string sCaption = oGroup.Column.Caption.Length > 0 ? oGroup.Column.Caption : (oDc != null ? oDc.ColumnName : oGroup.Column.FieldName);
            string sText = string.Format((GroupFormat ?? "").Replace("[#image]", ""), sCaption, sValue, string.Join(" ", lstSummary)).Trim();
            GridGroupRowInfo oInfo = new GridGroupRowInfo(oGroup.Column, oGroup.Value, sText);
            // Raised while the group text is built, with no Graphics and no Handled effect; only a
            // change to GroupText counts. In DevExpress the handler is called during painting and
            // can draw the row itself.
            if (CustomDrawGroupRow != null) CustomDrawGroupRow(this, new RowObjectCustomDrawEventArgs(oInfo));
            return oInfo.GroupText;
        }
        #endregion

        #region Binding and refresh
        internal override void SetDataSource(object oSource)
        {
            Bind(oSource);
            if (Dgv != null) Dgv.Rows.Clear();
            iLastFocused = InvalidRowHandle;
            RefreshDisplay();
        }

        internal override void OnColumnChanged(bool bData)
        {
            bColumnsDirty = true;
            if (bData) bModelDirty = true;
            ScheduleRefresh();
        }

        internal override void ScheduleRefresh()
        {
            if (iInit > 0 || oGrid == null || bPending || (oGrid.iInit > 0)) return;
            if (!oGrid.IsHandleCreated) { RefreshDisplay(); return; }
            bPending = true;
            oGrid.BeginInvoke(new MethodInvoker(() => { bPending = false; RefreshDisplay(); }));
        }

        public override void RefreshData()
        {
            bModelDirty = true;
            RefreshDisplay();
        }

        private bool CanEdit(GridColumn oCol)
        {
            return OptionsBehavior.Editable && oCol.OptionsColumn.AllowEdit && !oCol.OptionsColumn.ReadOnly && (oCol.ColumnEdit == null || !oCol.ColumnEdit.ReadOnly);
        }

        private void BuildColumns(DataGridView oDgv)
        {
            oDgv.Columns.Clear();
            foreach (GridColumn oCol in ShownColumns())
            {
                DataGridViewColumn oDgvCol = oCol.ColumnEdit != null ? oCol.ColumnEdit.CreateColumn() : new DataGridViewTextBoxColumn();
                oDgvCol.Name = oCol.Name ?? oCol.FieldName;
                oDgvCol.HeaderText = oCol.Caption.Length > 0 ? oCol.Caption : oCol.FieldName;
                oDgvCol.Width = Math.Max(oCol.Width, 5);
                oDgvCol.Tag = oCol;
                oDgvCol.SortMode = DataGridViewColumnSortMode.Programmatic;
                oDgvCol.ReadOnly = oDgvCol is DataGridViewCheckBoxColumn; // a tick changes only through ToggleCheck
                oDgvCol.Resizable = oCol.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                if (oCol.ColumnEdit == null && !string.IsNullOrEmpty(oCol.DisplayFormat.FormatString)) oDgvCol.DefaultCellStyle.Format = oCol.DisplayFormat.FormatString;
                int iSort = lstSort.FindIndex(kv => kv.Key == oCol);
                oDgvCol.HeaderCell.SortGlyphDirection = iSort < 0 ? SortOrder.None : (lstSort[iSort].Value ? SortOrder.Descending : SortOrder.Ascending);
                oDgv.Columns.Add(oDgvCol);
            }
            oDgv.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            oDgv.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            oDgv.MultiSelect = OptionsSelection.MultiSelect;
            oDgv.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            Appearance.SelectedRow.ApplyTo(oDgv.DefaultCellStyle, true);
            bColumnsDirty = false;
        }

        /// <summary>Row tags in display order: the filter row, group keys (string) and DataRows.</summary>
        private List<object> DisplayTags()
        {
            List<object> lstTags = new List<object>();
            if (OptionsView.ShowAutoFilterRow && oDv != null) lstTags.Add(AUTOFILTER);
            AddTags(lstTop, lstTags);
            return lstTags;
        }

        private void AddTags(List<int> lstHandles, List<object> lstTags)
        {
            foreach (int iHandle in lstHandles)
            {
                if (iHandle >= 0) { lstTags.Add(lstData[iHandle]); continue; }
                GroupRow oGroup = lstGroups[-iHandle - 1];
                lstTags.Add(oGroup.Key);
                if (hsExpanded.Contains(oGroup.Key)) AddTags(oGroup.Children, lstTags);
            }
        }

        private object[] RowValues(DataGridView oDgv, object oTag)
        {
            object[] aValues = new object[oDgv.Columns.Count];
            for (int i = 0; i < aValues.Length; i++)
            {
                GridColumn oCol = (GridColumn)oDgv.Columns[i].Tag;
                if (AUTOFILTER.Equals(oTag)) { string sText; aValues[i] = oDgv.Columns[i] is DataGridViewCheckBoxColumn ? (object)false : (dicAutoFilter.TryGetValue(oCol.FieldName, out sText) ? sText : ""); continue; }
                DataRow oDr = oTag as DataRow;
                DataColumn oDc = FindDataColumn(oCol.FieldName);
                object oValue = oDr == null || oDc == null ? null : oDr[oDc];
                if (oCol.ColumnEdit != null) aValues[i] = oCol.ColumnEdit.GetDisplayValue(oValue);
                else aValues[i] = oDr == null ? (object)"" : oValue;
            }
            return aValues;
        }

        /// <summary>Rebuilds the shown rows from the model, keeping focus, selection and scroll position.</summary>
        internal override void RefreshDisplay()
        {
            DataGridView oDgv = Dgv;
            if (oDgv == null || iInit > 0 || oGrid.iInit > 0 || bRefreshing) return;
            EnsureModel();
            bRefreshing = true;
            try
            {
                object oFocusTag = oDgv.CurrentRow == null ? null : oDgv.CurrentRow.Tag;
                int iFocusCol = oDgv.CurrentCell == null ? 0 : oDgv.CurrentCell.ColumnIndex;
                HashSet<object> hsSelected = new HashSet<object>(oDgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Tag));
                int iFirst = oDgv.FirstDisplayedScrollingRowIndex;
                bool bRebuild = bColumnsDirty;
                if (bColumnsDirty) BuildColumns(oDgv);
                List<object> lstTags = DisplayTags();
                if (!bRebuild && lstTags.Count == oDgv.Rows.Count)
                    for (int i = 0; i < lstTags.Count && !bRebuild; i++) bRebuild = !Equals(lstTags[i], oDgv.Rows[i].Tag);
                else bRebuild = true;
                dicGroupText.Clear();
                foreach (object oTag in lstTags)
                    if (oTag is string && !AUTOFILTER.Equals(oTag)) dicGroupText[(string)oTag] = GroupText(dicGroups[(string)oTag]);

                if (bRebuild)
                {
                    oDgv.Rows.Clear();
                    if (oDgv.Columns.Count > 0)
                        foreach (object oTag in lstTags)
                        {
                            int iRow = oDgv.Rows.Add(RowValues(oDgv, oTag));
                            DataGridViewRow oRow = oDgv.Rows[iRow];
                            oRow.Tag = oTag;
                            if (oTag is string) StyleSpecialRow(oDgv, oRow, (string)oTag);
                        }
                }
                else
                {
                    for (int i = 0; i < lstTags.Count; i++)
                        if (lstTags[i] is DataRow)
                        {
                            object[] aValues = RowValues(oDgv, lstTags[i]);
                            for (int j = 0; j < aValues.Length; j++) if (!Equals(oDgv.Rows[i].Cells[j].Value, aValues[j])) oDgv.Rows[i].Cells[j].Value = aValues[j];
                        }
                    oDgv.Invalidate();
                }

                if (bRebuild && oDgv.Rows.Count > 0 && oDgv.Columns.Count > 0)
                {
                    int iFocus = lstTags.IndexOf(oFocusTag);
                    if (iFocus < 0 || AUTOFILTER.Equals(oFocusTag) && oFocusTag != null && hsSelected.Count == 0 && iLastFocused == InvalidRowHandle)
                    {
                        iFocus = OptionsView.ShowAutoFilterRow && lstTags.Count > 1 ? 1 : 0;
                        hsSelected.Clear();
                        hsSelected.Add(lstTags[iFocus]);
                    }
                    int iCol = Math.Min(iFocusCol, oDgv.Columns.Count - 1);
                    oDgv.CurrentCell = oDgv.Rows[iFocus].Cells[iCol];
                    oDgv.ClearSelection();
                    foreach (DataGridViewRow oRow in oDgv.Rows) if (hsSelected.Contains(oRow.Tag)) oRow.Selected = true;
                    if (iFirst >= 0 && iFirst < oDgv.Rows.Count) try { oDgv.FirstDisplayedScrollingRowIndex = iFirst; } catch (Exception) { }
                }
            }
            finally { bRefreshing = false; }
            SaveFocus();
            CheckFocusChanged();
        }

        private void SaveFocus()
        {
            oSavedFocus = Dgv.CurrentRow == null ? null : Dgv.CurrentRow.Tag;
            lstSavedSel = Dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Tag).ToList();
        }

        /// <summary>Creating the DataGridView's window moves its current cell; the focus and selection set
        /// by binding are put back once the window is up.</summary>
        internal void Dgv_HandleCreated()
        {
            bRestorePending = true;
            oGrid.BeginInvoke(new MethodInvoker(() =>
            {
                bRestorePending = false;
                int iFocus = oSavedFocus == null ? -1 : Dgv.Rows.Cast<DataGridViewRow>().ToList().FindIndex(r => Equals(r.Tag, oSavedFocus));
                if (iFocus >= 0 && Dgv.Columns.Count > 0)
                {
                    bRefreshing = true;
                    try
                    {
                        Dgv.CurrentCell = Dgv.Rows[iFocus].Cells[Dgv.CurrentCell == null ? 0 : Dgv.CurrentCell.ColumnIndex];
                        Dgv.ClearSelection();
                        foreach (DataGridViewRow oRow in Dgv.Rows) if (lstSavedSel.Contains(oRow.Tag)) oRow.Selected = true;
                    }
                    finally { bRefreshing = false; }
                }
                CheckFocusChanged();
            }));
        }

        private void StyleSpecialRow(DataGridView oDgv, DataGridViewRow oRow, string sTag)
        {
            if (AUTOFILTER.Equals(sTag))
            {
                oDgv.Rows[oRow.Index].Frozen = true;
                oRow.DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 235);
                return;
            }
        }

        private void CheckFocusChanged()
        {
            int iFocused = FocusedRowHandle;
            if (iFocused == iLastFocused) return;
            iLastFocused = iFocused;
            RaiseFocusedRowChanged();
        }
        #endregion

        #region DataGridView events (wired by the GridControl)
        internal void Dgv_CurrentCellChanged()
        {
            if (!bRefreshing && !bRestorePending) CheckFocusChanged();
        }

        internal void Dgv_CellValueChanged(DataGridViewCellEventArgs e)
        {
            if (bRefreshing || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewRow oRow = Dgv.Rows[e.RowIndex];
            GridColumn oCol = (GridColumn)Dgv.Columns[e.ColumnIndex].Tag;
            object oCell = oRow.Cells[e.ColumnIndex].Value;
            // A filter-row value takes effect only once the cell edit is committed; DevExpress
            // with ImmediateUpdateAutoFilter applies it while the user types.
            if (AUTOFILTER.Equals(oRow.Tag))
            {
                dicAutoFilter[oCol.FieldName] = Convert.ToString(oCell);
                bModelDirty = true;
                ScheduleRefresh();
                return;
            }
            if (WriteCell(oRow.Tag as DataRow, oCol, oCell) && oCol.ColumnEdit != null) oCol.ColumnEdit.RaiseEditValueChanged(oCol.ColumnEdit);
        }

        /// <summary>Writes an edited value into the bound row (empty text as DBNull, converted to the field type).</summary>
        private bool WriteCell(DataRow oDr, GridColumn oCol, object oValue)
        {
            DataColumn oDc = FindDataColumn(oCol.FieldName);
            if (oDr == null || oDc == null || oDr.RowState == DataRowState.Deleted || oDr.RowState == DataRowState.Detached) return false;
            try
            {
                if (oValue == null || (oValue is string && ((string)oValue).Length == 0 && oDc.DataType != typeof(string))) oValue = DBNull.Value;
                else if (oDc.DataType != typeof(object) && !oDc.DataType.IsInstanceOfType(oValue)) oValue = Convert.ChangeType(oValue, oDc.DataType, CultureInfo.CurrentCulture);
                oDr[oDc] = oValue;
                return true;
            }
            catch (Exception) { bModelDirty = true; ScheduleRefresh(); return false; }
        }

        /// <summary>A tick or untick of a check-box cell: ValueChecked/ValueUnchecked go into the row at once.</summary>
        private void ToggleCheck(int iRow, int iCol)
        {
            GridColumn oCol = (GridColumn)Dgv.Columns[iCol].Tag;
            RepositoryItemCheckEdit oCheck = oCol.ColumnEdit as RepositoryItemCheckEdit;
            DataRow oDr = Dgv.Rows[iRow].Tag as DataRow;
            DataColumn oDc = FindDataColumn(oCol.FieldName);
            if (oCheck == null || oDr == null || oDc == null || !CanEdit(oCol)) return;
            bool bChecked = !oCheck.IsChecked(oDr[oDc]);
            if (!WriteCell(oDr, oCol, oCheck.ValueFor(bChecked))) return;
            bRefreshing = true;
            try { Dgv.Rows[iRow].Cells[iCol].Value = bChecked; Dgv.InvalidateCell(iCol, iRow); }
            finally { bRefreshing = false; }
            oCheck.RaiseCheckEvents(oCheck);
        }

        /// <summary>Only filter-row cells and editable text cells of data rows open an editor.</summary>
        internal void Dgv_CellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            GridColumn oCol = (GridColumn)Dgv.Columns[e.ColumnIndex].Tag;
            object oTag = Dgv.Rows[e.RowIndex].Tag;
            bool bCheck = Dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn;
            e.Cancel = bCheck || !(AUTOFILTER.Equals(oTag) ? oCol.OptionsFilter.AllowAutoFilter : oTag is DataRow && CanEdit(oCol));
        }

        internal void Dgv_KeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && Dgv.CurrentCell is DataGridViewCheckBoxCell) { ToggleCheck(Dgv.CurrentCell.RowIndex, Dgv.CurrentCell.ColumnIndex); e.Handled = true; }
            string sKey = Dgv.CurrentRow == null ? null : Dgv.CurrentRow.Tag as string;
            if (sKey != null && dicGroups.ContainsKey(sKey) && (e.KeyCode == Keys.Right || e.KeyCode == Keys.Left) && hsExpanded.Contains(sKey) == (e.KeyCode == Keys.Left))
            {
                ToggleGroup(sKey);
                e.Handled = true;
            }
        }

        /// <summary>Keys typed into a cell's editor reach the column's editor item; so does Enter, which then, unless handled, commits the cell.</summary>
        internal void Dgv_EditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.PreviewKeyDown -= Editor_PreviewKeyDown;
            e.Control.KeyDown -= Editor_KeyDown;
            e.Control.PreviewKeyDown += Editor_PreviewKeyDown;
            e.Control.KeyDown += Editor_KeyDown;
        }
        private RepositoryItem CurrentItem { get { return Dgv.CurrentCell == null ? null : ((GridColumn)Dgv.Columns[Dgv.CurrentCell.ColumnIndex].Tag).ColumnEdit; } }
        private void Editor_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) { if (e.KeyCode == Keys.Enter && CurrentItem != null) e.IsInputKey = true; }
        private void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            CurrentItem?.RaiseKeyDown(CurrentItem, e);
            if (e.KeyCode == Keys.Enter && !e.Handled) PostEditor();
        }

        internal void Dgv_CellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            if (e.Button == MouseButtons.Left && Dgv.Rows[e.RowIndex].Tag is DataRow)
            {
                RepositoryItem oItem = ((GridColumn)Dgv.Columns[e.ColumnIndex].Tag).ColumnEdit;
                oItem?.RaiseClick(oItem);
                if (e.Clicks == 1 && Dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) { ToggleCheck(e.RowIndex, e.ColumnIndex); return; }
            }
            string sKey = Dgv.Rows[e.RowIndex].Tag as string;
            if (sKey == null || AUTOFILTER.Equals(sKey) || !dicGroups.ContainsKey(sKey)) return;
            Rectangle oCell = Dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            Rectangle oRowRect = Dgv.GetRowDisplayRectangle(e.RowIndex, false);
            int iGlyph = oRowRect.Left + Dgv.RowHeadersWidth * (Dgv.RowHeadersVisible ? 1 : 0) + dicGroups[sKey].Level * 16;
            if (e.Clicks == 1 && oCell.Left + e.X >= iGlyph && oCell.Left + e.X < iGlyph + 18) ToggleGroup(sKey);
        }

        internal void Dgv_CellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            string sKey = e.RowIndex < 0 ? null : Dgv.Rows[e.RowIndex].Tag as string;
            if (sKey != null && dicGroups.ContainsKey(sKey)) ToggleGroup(sKey);
        }

        internal void Dgv_ColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            GridColumn oCol = Dgv.Columns[e.ColumnIndex].Tag as GridColumn;
            if (oCol == null || e.Button != MouseButtons.Left || oCol.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            int iSort = lstSort.FindIndex(kv => kv.Key == oCol);
            bool bDesc = iSort >= 0 && !lstSort[iSort].Value;
            // Shift+click adds to the sort and a plain click replaces it; this stub has no
            // Ctrl+click to clear a column's sort as in DevExpress.
            if ((Control.ModifierKeys & Keys.Shift) == 0) lstSort.RemoveAll(kv => kv.Key.GroupIndex < 0 || kv.Key == oCol);
            else if (iSort >= 0) lstSort.RemoveAt(iSort);
            lstSort.Add(new KeyValuePair<GridColumn, bool>(oCol, bDesc));
            OnColumnChanged(true);
        }

        internal void Dgv_ColumnLayoutChanged()
        {
            if (bRefreshing || Dgv == null) return;
            foreach (DataGridViewColumn oDgvCol in Dgv.Columns)
            {
                GridColumn oCol = oDgvCol.Tag as GridColumn;
                if (oCol == null) continue;
                oCol.SetLayout(oDgvCol.DisplayIndex, oDgvCol.Width, oCol.GroupIndex);
            }
        }

        internal void Dgv_CellPainting(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string sKey = Dgv.Rows[e.RowIndex].Tag as string;
            if (AUTOFILTER.Equals(sKey) && e.ColumnIndex >= 0 && Dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // The filter row has no check box to tick.
                e.PaintBackground(e.CellBounds, false);
                e.Handled = true;
                return;
            }
            if (sKey == null || AUTOFILTER.Equals(sKey)) return;
            bool bSelected = Dgv.Rows[e.RowIndex].Selected;
            Color oBack = bSelected ? SystemColors.Highlight : (Appearance.GroupRow.Options.UseBackColor ? Appearance.GroupRow.BackColor : Color.FromArgb(230, 230, 230));
            if (e.ColumnIndex < 0) { e.Paint(e.ClipBounds, DataGridViewPaintParts.All); e.Handled = true; return; }
            using (SolidBrush oBrush = new SolidBrush(oBack)) e.Graphics.FillRectangle(oBrush, e.CellBounds);
            e.Handled = true;
        }

        internal void Dgv_RowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            string sKey = Dgv.Rows[e.RowIndex].Tag as string;
            string sText;
            if (sKey == null || !dicGroupText.TryGetValue(sKey, out sText) || !dicGroups.ContainsKey(sKey)) return;
            bool bSelected = Dgv.Rows[e.RowIndex].Selected;
            Color oFore = bSelected ? SystemColors.HighlightText : (Appearance.GroupRow.Options.UseForeColor ? Appearance.GroupRow.ForeColor : Dgv.DefaultCellStyle.ForeColor);
            int iLeft = e.RowBounds.Left + (Dgv.RowHeadersVisible ? Dgv.RowHeadersWidth : 0) + dicGroups[sKey].Level * 16 - Dgv.HorizontalScrollingOffset;
            Rectangle oGlyph = new Rectangle(iLeft + 3, e.RowBounds.Top + (e.RowBounds.Height - 9) / 2, 9, 9);
            using (Pen oPen = new Pen(oFore)) using (SolidBrush oBrush = new SolidBrush(oFore))
            {
                e.Graphics.DrawRectangle(oPen, oGlyph);
                e.Graphics.DrawLine(oPen, oGlyph.Left + 2, oGlyph.Top + 4, oGlyph.Right - 2, oGlyph.Top + 4);
                if (!hsExpanded.Contains(sKey)) e.Graphics.DrawLine(oPen, oGlyph.Left + 4, oGlyph.Top + 2, oGlyph.Left + 4, oGlyph.Bottom - 2);
                e.Graphics.DrawString(sText, Dgv.Font, oBrush, iLeft + 18, e.RowBounds.Top + (e.RowBounds.Height - Dgv.Font.Height) / 2);
            }
        }
        #endregion

        #region Editing, hit test, best fit
        /// <summary>Commits the open in-place editor into the bound row.</summary>
        public override bool PostEditor()
        {
            if (Dgv == null || !Dgv.IsCurrentCellDirty && !Dgv.IsCurrentCellInEditMode) return true;
            return Dgv.EndEdit();
        }

        /// <summary>
        /// The result carries only the HitTest kind and only four values; the DevExpress hit info
        /// also gives the row handle, column and many finer areas.
        /// </summary>
        public GridHitInfo CalcHitInfo(Point oPoint)
        {
            GridHitTest eHit = GridHitTest.None;
            if (Dgv != null)
            {
                Point oPt = Dgv.PointToClient(oGrid.PointToScreen(oPoint));
                DataGridView.HitTestInfo oInfo = Dgv.HitTest(oPt.X, oPt.Y);
                if (oInfo.Type == DataGridViewHitTestType.ColumnHeader) eHit = GridHitTest.Column;
                else if (oInfo.Type == DataGridViewHitTestType.Cell && oInfo.RowIndex >= 0)
                {
                    object oTag = Dgv.Rows[oInfo.RowIndex].Tag;
                    eHit = oTag is DataRow ? GridHitTest.RowCell : (AUTOFILTER.Equals(oTag) ? GridHitTest.None : GridHitTest.GroupRow);
                }
            }
            return new GridHitInfo(eHit);
        }

        /// <summary>Widens the shown columns to their content (header and cells).</summary>
        public void BestFitColumns()
        {
            RefreshDisplay();
            if (Dgv == null) return;
            bRefreshing = true;
            try
            {
                foreach (DataGridViewColumn oDgvCol in Dgv.Columns)
                    if (oDgvCol.InheritedAutoSizeMode != DataGridViewAutoSizeColumnMode.Fill) Dgv.AutoResizeColumn(oDgvCol.Index, DataGridViewAutoSizeColumnMode.AllCells);
            }
            finally { bRefreshing = false; }
            Dgv_ColumnLayoutChanged();
        }
        #endregion

        #region Layout and export
        /// <summary>Writes column order, visibility, width, grouping and sorting to an XML file.</summary>
        public override void SaveLayoutToXml(string sXmlFile)
        {
            // Uses its own GridViewLayout/Column/Sort elements rather than the DevExpress layout
            // serialization, so layout files from the real grid do not restore here and files from
            // this stub do not restore there.
            XmlDocument oDoc = new XmlDocument();
            XmlElement oRoot = oDoc.CreateElement("GridViewLayout");
            oDoc.AppendChild(oRoot);
            foreach (GridColumn oCol in Columns.lstColumns)
            {
                XmlElement oEl = oDoc.CreateElement("Column");
                oEl.SetAttribute("Name", oCol.Name ?? "");
                oEl.SetAttribute("FieldName", oCol.FieldName);
                oEl.SetAttribute("VisibleIndex", oCol.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                oEl.SetAttribute("Width", oCol.Width.ToString(CultureInfo.InvariantCulture));
                oEl.SetAttribute("GroupIndex", oCol.GroupIndex.ToString(CultureInfo.InvariantCulture));
                oRoot.AppendChild(oEl);
            }
            foreach (KeyValuePair<GridColumn, bool> kv in lstSort)
            {
                XmlElement oEl = oDoc.CreateElement("Sort");
                oEl.SetAttribute("Name", kv.Key.Name ?? "");
                oEl.SetAttribute("FieldName", kv.Key.FieldName);
                oEl.SetAttribute("Descending", kv.Value ? "1" : "0");
                oRoot.AppendChild(oEl);
            }
            oDoc.Save(sXmlFile);
        }

        public override void RestoreLayoutFromXml(string sXmlFile)
        {
            XmlDocument oDoc = new XmlDocument();
            oDoc.Load(sXmlFile);
            foreach (XmlElement oEl in oDoc.DocumentElement.SelectNodes("Column"))
            {
                GridColumn oCol = FindLayoutColumn(oEl);
                if (oCol != null)
                    oCol.SetLayout(int.Parse(oEl.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture), int.Parse(oEl.GetAttribute("Width"), CultureInfo.InvariantCulture),
                                   int.Parse(oEl.GetAttribute("GroupIndex"), CultureInfo.InvariantCulture));
            }
            lstSort.Clear();
            foreach (XmlElement oEl in oDoc.DocumentElement.SelectNodes("Sort"))
            {
                GridColumn oCol = FindLayoutColumn(oEl);
                if (oCol != null) lstSort.Add(new KeyValuePair<GridColumn, bool>(oCol, oEl.GetAttribute("Descending") == "1"));
            }
            OnColumnChanged(true);
        }

        private GridColumn FindLayoutColumn(XmlElement oEl)
        {
            string sName = oEl.GetAttribute("Name");
            foreach (GridColumn oCol in Columns.lstColumns) if (sName.Length > 0 && oCol.Name == sName) return oCol;
            return Columns[oEl.GetAttribute("FieldName")];
        }

        /// <summary>Writes the rows passing the filters, in display order, as an Excel 2003 XML workbook.</summary>
        public override void ExportToXls(string sFilePath)
        {
            EnsureModel();
            List<GridColumn> lstCols = GroupColumns().Where(c => !ShowGroupedColumns || c.VisibleIndex < 0).ToList();
            lstCols.AddRange(ShownColumns());
            StringBuilder oSb = new StringBuilder();
            // Writes a SpreadsheetML text workbook whatever the file extension; DevExpress
            // ExportToXls writes a binary Excel file. Group rows and summaries are not written,
            // and grouped columns appear only as plain leading columns.
            oSb.Append("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            oSb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
            oSb.Append("<Styles><Style ss:ID=\"h\"><Font ss:Bold=\"1\"/></Style></Styles>\r\n<Worksheet ss:Name=\"Sheet1\"><Table>\r\n");
            foreach (GridColumn oCol in lstCols) oSb.Append("<Column ss:Width=\"" + Math.Max(oCol.Width * 3 / 4, 20) + "\"/>");
            oSb.Append("\r\n<Row>");
            foreach (GridColumn oCol in lstCols) oSb.Append("<Cell ss:StyleID=\"h\"><Data ss:Type=\"String\">" + SecurityElement.Escape(oCol.Caption.Length > 0 ? oCol.Caption : oCol.FieldName) + "</Data></Cell>");
            oSb.Append("</Row>\r\n");
            foreach (DataRow oDr in lstData)
            {
                oSb.Append("<Row>");
                foreach (GridColumn oCol in lstCols)
                {
                    DataColumn oDc = FindDataColumn(oCol.FieldName);
                    object oValue = oDc == null ? null : oDr[oDc];
                    bool bCheck = oCol.ColumnEdit is RepositoryItemCheckEdit;
                    bool bNumber = (oCol.ColumnEdit == null || bCheck) && oValue != null && oValue != DBNull.Value && (oValue is int || oValue is long || oValue is short || oValue is decimal || oValue is double || oValue is float || oValue is byte);
                    string sText = bNumber ? Convert.ToString(oValue, CultureInfo.InvariantCulture)
                                 : Convert.ToString(oCol.ColumnEdit != null && !bCheck ? oCol.ColumnEdit.GetDisplayValue(oValue) : oCol.DisplayFormat.Format(oValue), CultureInfo.CurrentCulture);
                    oSb.Append("<Cell><Data ss:Type=\"" + (bNumber ? "Number" : "String") + "\">" + SecurityElement.Escape(sText) + "</Data></Cell>");
                }
                oSb.Append("</Row>\r\n");
            }
            oSb.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
            File.WriteAllText(sFilePath, oSb.ToString(), new UTF8Encoding(false));
        }
        #endregion
    }
    #endregion
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>The group row being drawn: its column, value and the text shown (writable).</summary>
    public class GridGroupRowInfo
    {
        internal GridGroupRowInfo(DevExpress.XtraGrid.Columns.GridColumn oColumn, object oEditValue, string sGroupText)
        {
            Column = oColumn; EditValue = oEditValue; GroupText = sGroupText;
        }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; }
        public object EditValue { get; }
        public string GroupText { get; set; }
    }

    public enum GridHitTest { None, RowCell, GroupRow, Column }

    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest eHitTest) { HitTest = eHitTest; }
        public GridHitTest HitTest { get; }
    }
}
