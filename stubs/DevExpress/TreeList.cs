// Stand-in for the UI suite's TreeList control (DevExpress.XtraTreeList.TreeList), written from its callers:
// a DataGridView inside a UserControl shows the nodes of a bound DataView/DataTable. Binding is synchronous
// and focuses the first node; the nodes follow the view's RowFilter/Sort/values through ListChanged; focus
// and selection raise their events for code and for the mouse; check-box columns write ValueChecked /
// ValueUnchecked into the bound row; a click on a button edit's button raises its ButtonClick; mouse events
// of the inner grid reach the tree's own handlers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class TreeList : UserControl, ISupportInitialize
    {
        #region Fields
        readonly InnerGrid oGrid;
        readonly TreeListColumnCollection oColumns;
        internal readonly List<TreeListColumn> lVisibleColumns = new List<TreeListColumn>();
        readonly TreeListNodes oNodes;
        readonly TreeListMultiSelection oSelection;
        readonly RepositoryItemCollection oRepositoryItems = new RepositoryItemCollection();
        object oDataSource;
        DataView oView;
        /// <summary>
        /// KeyFieldName starts empty in this stub, so no parent-child tree forms until a caller
        /// sets it; DevExpress starts it at "ID", with ParentFieldName "ParentID" as here.
        /// </summary>
        string sKeyFieldName = "", sParentFieldName = "ParentID";
        object oRootValue;
        TreeListNode oFocused;
        List<TreeListNode> lShown = new List<TreeListNode>();
        Dictionary<DataRow, TreeListNode> dNodes = new Dictionary<DataRow, TreeListNode>();
        int iInit, iNextId, iFocusedColumn = -1;
        bool bLayoutDirty = true, bViewDirty, bSyncing, bTreeMode;
        TreeListNode oPendNode;
        TreeListColumn oPendColumn;
        object oPendValue;
        #endregion

        public TreeList()
        {
            oColumns = new TreeListColumnCollection(this);
            oNodes = new TreeListNodes(this);
            oGrid = new InnerGrid(this);
            oSelection = new TreeListMultiSelection(this);
            OptionsBehavior = new TreeListOptionsBehavior { oTree = this };
            OptionsSelection = new TreeListOptionsSelection { oTree = this };
            OptionsView = new TreeListOptionsView { oTree = this };
            oGrid.Dock = DockStyle.Fill;
            oGrid.VirtualMode = true;
            oGrid.AllowUserToAddRows = false;
            oGrid.AllowUserToDeleteRows = false;
            oGrid.AllowUserToResizeRows = false;
            oGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            oGrid.MultiSelect = false;
            oGrid.BackgroundColor = SystemColors.Window;
            oGrid.RowHeadersWidth = 24;
            oGrid.CellValueNeeded += Grid_CellValueNeeded;
            oGrid.CellValuePushed += Grid_CellValuePushed;
            oGrid.CellMouseClick += Grid_CellMouseClick;
            oGrid.SelectionChanged += Grid_StateChanged;
            oGrid.CurrentCellChanged += Grid_StateChanged;
            oGrid.MouseDown += (s, e) => OnMouseDown(ToTree(e));
            oGrid.MouseUp += (s, e) => OnMouseUp(ToTree(e));
            oGrid.MouseClick += (s, e) => OnMouseClick(ToTree(e));
            oGrid.MouseDoubleClick += (s, e) => OnMouseDoubleClick(ToTree(e));
            oGrid.Click += (s, e) => OnClick(e is MouseEventArgs ? ToTree((MouseEventArgs)e) : e);
            oGrid.DoubleClick += (s, e) => OnDoubleClick(e is MouseEventArgs ? ToTree((MouseEventArgs)e) : e);
            oGrid.KeyDown += Grid_KeyDown;
            oGrid.EditingControlShowing += Grid_EditingControlShowing;
            oGrid.KeyPress += (s, e) => OnKeyPress(e);
            oGrid.KeyUp += (s, e) => OnKeyUp(e);
            Controls.Add(oGrid);
        }

        #region Public surface
        public event NodeEventHandler AfterFocusNode;
        public event BeforeFocusNodeEventHandler BeforeFocusNode;
        public event CellValueChangedEventHandler CellValueChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler SelectionChanged;

        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public TreeListColumnCollection Columns { get { return oColumns; } }
        public TreeListNodes Nodes { get { return oNodes; } }
        public TreeListMultiSelection Selection { get { return oSelection; } }
        public RepositoryItemCollection RepositoryItems { get { return oRepositoryItems; } }
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsSelection OptionsSelection { get; }
        public TreeListOptionsView OptionsView { get; }

        /// <summary>A DataView or DataTable (shown through its DefaultView). Read back as the object assigned.</summary>
        public object DataSource
        {
            get { return oDataSource; }
            set
            {
                if (oView != null) oView.ListChanged -= View_ListChanged;
                oDataSource = value;
                // Only a DataView or a DataTable gives nodes in this stub; any other source, a
                // list of objects for one, leaves the tree empty, whereas DevExpress also binds
                // IList and IBindingList sources.
                oView = value as DataView ?? (value as DataTable)?.DefaultView;
                if (oView != null) oView.ListChanged += View_ListChanged;
                dNodes = new Dictionary<DataRow, TreeListNode>();
                iNextId = 0;
                LoadNodes(true);
            }
        }
        public string KeyFieldName { get { return sKeyFieldName; } set { sKeyFieldName = value ?? ""; Reload(); } }
        public string ParentFieldName { get { return sParentFieldName; } set { sParentFieldName = value ?? ""; Reload(); } }
        public object RootValue { get { return oRootValue; } set { oRootValue = value; Reload(); } }

        public TreeListNode FocusedNode
        {
            get { return oFocused; }
            set { if (value != oFocused) SetFocusAndSelection(value, value == null ? new List<TreeListNode>() : new List<TreeListNode> { value }); }
        }
        public void SetFocusedNode(TreeListNode node) { FocusedNode = node; }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            // Tells only Cell, Column or None here; DevExpress also reports row indicators, expand
            // buttons, empty areas and other parts of the control.
            DataGridView.HitTestInfo oHit = oGrid.HitTest(pt.X - oGrid.Left, pt.Y - oGrid.Top);
            if (oHit.Type == DataGridViewHitTestType.Cell) return new TreeListHitInfo(HitInfoType.Cell);
            if (oHit.Type == DataGridViewHitTestType.ColumnHeader) return new TreeListHitInfo(HitInfoType.Column);
            return new TreeListHitInfo(HitInfoType.None);
        }

        /// <summary>Removes the displayed nodes only; the bound data stays as it is.</summary>
        public void ClearNodes()
        {
            oNodes.lNodes.Clear();
            dNodes = new Dictionary<DataRow, TreeListNode>();
            RefreshView();
            SetFocusAndSelection(null, new List<TreeListNode>());
        }

        /// <summary>Writes the value of the active in-place editor (a typed text, a tick) into the bound row.</summary>
        public void PostEditor()
        {
            if (oGrid.IsCurrentCellInEditMode) oGrid.EndEdit();
            if (oPendNode == null) return;
            TreeListNode oNode = oPendNode;
            object oValue = oPendValue;
            TreeListColumn oCol = oPendColumn;
            string sField = oPendColumn.FieldName;
            oPendNode = null; oPendColumn = null; oPendValue = null;
            CancelEventArgs oCancel = new CancelEventArgs();
            oCol.ColumnEdit?.RaiseValidating(oCol.ColumnEdit, oCancel);
            if (oCancel.Cancel) { InvalidateNode(oNode); return; }
            oNode.SetValue(sField, oValue);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(oNode));
        }
        public void EndCurrentEdit() { PostEditor(); }

        public TreeListNode FindNodeByID(int nodeID) { return dNodes.Values.FirstOrDefault(n => n.Id == nodeID); }

        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null) return;
            if (ExpandParents(node)) RefreshView();
            int iRow = lShown.IndexOf(node);
            if (iRow >= 0 && oGrid.IsHandleCreated && iRow < oGrid.RowCount && !oGrid.Rows[iRow].Displayed)
                oGrid.FirstDisplayedScrollingRowIndex = iRow;
        }

        /// <summary>Writes the shown columns of every node (tree order) as an Excel 2003 XML workbook.</summary>
        public void ExportToXls(string sFilePath)
        {
            // Every cell is written as text, without formatting; DevExpress's ExportToXls writes a
            // binary XLS file instead.
            StringBuilder oSb = new StringBuilder("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            oSb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n<Worksheet ss:Name=\"Sheet1\"><Table>\r\n<Row>");
            foreach (TreeListColumn oCol in lVisibleColumns)
                oSb.Append("<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(oCol.Caption.Length > 0 ? oCol.Caption : oCol.FieldName) + "</Data></Cell>");
            oSb.Append("</Row>\r\n");
            List<TreeListNode> lAll = new List<TreeListNode>();
            AddShown(oNodes, lAll, true);
            foreach (TreeListNode oNode in lAll)
            {
                oSb.Append("<Row>");
                foreach (TreeListColumn oCol in lVisibleColumns)
                {
                    object oRaw = oNode.GetValue(oCol.FieldName);
                    string sText = Convert.ToString(oCol.ColumnEdit != null ? oCol.ColumnEdit.GetDisplayValue(oRaw) : (oRaw == DBNull.Value ? null : oRaw), CultureInfo.CurrentCulture);
                    oSb.Append("<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(sText) + "</Data></Cell>");
                }
                oSb.Append("</Row>\r\n");
            }
            oSb.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
            File.WriteAllText(sFilePath, oSb.ToString(), new UTF8Encoding(false));
        }

        public void BeginInit() { iInit++; }
        public void EndInit() { if (--iInit <= 0) { iInit = 0; RefreshView(); } }
        #endregion

        #region Nodes from the data
        internal DataColumn FindDataColumn(DataTable roTable, string sField)
        {
            if (roTable == null || string.IsNullOrEmpty(sField)) return null;
            return roTable.Columns[sField];
        }

        internal void Reload() { if (oView != null) LoadNodes(false); }

        /// <summary>Builds the nodes from the view in its order; keeps the node objects of rows still shown.</summary>
        void LoadNodes(bool bNewBinding)
        {
            Dictionary<DataRow, TreeListNode> dOld = dNodes;
            dNodes = new Dictionary<DataRow, TreeListNode>();
            List<TreeListNode> lAll = new List<TreeListNode>();
            if (oView != null)
                foreach (DataRowView oDrv in oView)
                {
                    TreeListNode oNode;
                    if (!dOld.TryGetValue(oDrv.Row, out oNode)) oNode = new TreeListNode(this, oDrv.Row, iNextId++);
                    oNode.oParent = null;
                    oNode.oChildren.lNodes.Clear();
                    dNodes[oDrv.Row] = oNode;
                    lAll.Add(oNode);
                }
            // Only the first column that has a sort order sorts here; DevExpress sorts by several
            // columns in turn.
            TreeListColumn oSortCol = oColumns.lColumns.FirstOrDefault(c => c.SortOrder != SortOrder.None && oView != null && FindDataColumn(oView.Table, c.FieldName) != null);
            if (oSortCol != null)
            {
                Func<TreeListNode, object> fKey = n => { object o = n.GetValue(oSortCol.FieldName); return o == DBNull.Value ? null : o; };
                lAll = (oSortCol.SortOrder == SortOrder.Ascending ? lAll.OrderBy(fKey, System.Collections.Generic.Comparer<object>.Default)
                                                                  : lAll.OrderByDescending(fKey, System.Collections.Generic.Comparer<object>.Default)).ToList();
            }
            oNodes.lNodes.Clear();
            bTreeMode = false;
            DataColumn oKeyCol = oView == null ? null : FindDataColumn(oView.Table, sKeyFieldName);
            DataColumn oParentCol = oView == null ? null : FindDataColumn(oView.Table, sParentFieldName);
            if (oKeyCol != null && oParentCol != null && oKeyCol != oParentCol)
            {
                Dictionary<string, TreeListNode> dByKey = new Dictionary<string, TreeListNode>();
                foreach (TreeListNode oNode in lAll)
                {
                    string sKey = KeyText(oNode.oRow[oKeyCol]);
                    if (sKey != null && !dByKey.ContainsKey(sKey)) dByKey.Add(sKey, oNode);
                }
                string sRoot = KeyText(oRootValue);
                foreach (TreeListNode oNode in lAll)
                {
                    string sParent = KeyText(oNode.oRow[oParentCol]);
                    TreeListNode oParent;
                    if (sParent != null && sParent != sRoot && dByKey.TryGetValue(sParent, out oParent) && oParent != oNode)
                    {
                        oNode.oParent = oParent;
                        oParent.oChildren.lNodes.Add(oNode);
                        bTreeMode = true;
                    }
                    else oNodes.lNodes.Add(oNode);
                }
            }
            else oNodes.lNodes.AddRange(lAll);

            // Focus: a new binding focuses the first node; otherwise focus stays unless its row left the view.
            TreeListNode oNewFocus = oFocused;
            List<TreeListNode> lSel = oSelection.Items.Cast<TreeListNode>().Where(n => dNodes.ContainsKey(n.oRow) && dNodes[n.oRow] == n).ToList();
            if (bNewBinding || oNewFocus == null || !lAll.Contains(oNewFocus))
            {
                oNewFocus = oNodes.FirstNode;
                if (oNewFocus != oFocused) lSel = oNewFocus == null ? new List<TreeListNode>() : new List<TreeListNode> { oNewFocus };
            }
            if (oPendNode != null && !lAll.Contains(oPendNode)) { oPendNode = null; oPendColumn = null; }
            RefreshView();
            SetFocusAndSelection(oNewFocus, lSel);
        }

        static string KeyText(object roValue)
        {
            return (roValue == null || roValue == DBNull.Value) ? null : Convert.ToString(roValue, CultureInfo.InvariantCulture);
        }

        void View_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                if (dNodes.Count > 0) oGrid.Invalidate();
                return;
            }
            LoadNodes(false);
        }
        #endregion

        #region Focus and selection
        /// <summary>Sets the focused node and the selection, then raises the focus and selection events for what changed.</summary>
        void SetFocusAndSelection(TreeListNode roFocus, List<TreeListNode> rlSelection, bool bFromGrid = false)
        {
            bool bFocusChanged = roFocus != oFocused;
            if (bFocusChanged && roFocus != null) BeforeFocusNode?.Invoke(this, new BeforeFocusNodeEventArgs(roFocus));
            TreeListNode oOld = oFocused;
            oFocused = roFocus;
            bool bSelChanged = rlSelection != null && !oSelection.Items.Cast<TreeListNode>().SequenceEqual(rlSelection);
            if (bSelChanged) { oSelection.Items.Clear(); oSelection.Items.AddRange(rlSelection); }
            if (!bFromGrid)
            {
                if (bFocusChanged && roFocus != null && ExpandParents(roFocus)) RefreshView();
                SyncGrid();
            }
            if (bFocusChanged)
            {
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(roFocus));
                if (roFocus != null) AfterFocusNode?.Invoke(this, new NodeEventArgs(roFocus));
            }
            if (bSelChanged) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void SelectNode(TreeListNode roNode, bool bSelect)
        {
            List<TreeListNode> lSel = oSelection.Items.Cast<TreeListNode>().ToList();
            if (!bSelect) { lSel.Remove(roNode); SetFocusAndSelection(oFocused, lSel); return; }
            // Single selection follows the focused node: ticking another node selected leaves the user's pick.
            if (!OptionsSelection.MultiSelect && oFocused != null && roNode != oFocused && lSel.Contains(oFocused)) return;
            if (!OptionsSelection.MultiSelect) lSel.Clear();
            if (!lSel.Contains(roNode)) lSel.Add(roNode);
            SetFocusAndSelection(roNode, lSel);
        }

        /// <summary>Called after code emptied Selection.</summary>
        internal void SelectionChangedByCode()
        {
            SyncGrid();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        static bool ExpandParents(TreeListNode roNode)
        {
            bool bChanged = false;
            for (TreeListNode oP = roNode.oParent; oP != null; oP = oP.oParent)
                if (!oP.bExpanded) { oP.bExpanded = true; bChanged = true; }
            return bChanged;
        }

        /// <summary>Shows the tree's focus and selection in the inner grid.</summary>
        void SyncGrid()
        {
            if (!oGrid.IsHandleCreated || iInit > 0 || bViewDirty) return;
            bSyncing = true;
            try
            {
                int iRow = oFocused == null ? -1 : lShown.IndexOf(oFocused);
                if (iRow >= 0 && iRow < oGrid.RowCount && oGrid.ColumnCount > 0)
                {
                    int iCol = oGrid.CurrentCell != null ? oGrid.CurrentCell.ColumnIndex : 0;
                    oGrid.CurrentCell = oGrid[iCol, iRow];
                }
                else if (oGrid.CurrentCell != null) oGrid.CurrentCell = null;
                oGrid.ClearSelection();
                foreach (TreeListNode oNode in oSelection.Items)
                {
                    int i = lShown.IndexOf(oNode);
                    if (i >= 0 && i < oGrid.RowCount) oGrid.Rows[i].Selected = true;
                }
            }
            finally { bSyncing = false; }
        }

        /// <summary>The user moved the focus or the selection in the inner grid: take it over.</summary>
        void Grid_StateChanged(object sender, EventArgs e)
        {
            if (bSyncing || oGrid.iUserInput == 0) return;
            DataGridViewCell oCell = oGrid.CurrentCell;
            TreeListNode oFocus = (oCell != null && oCell.RowIndex >= 0 && oCell.RowIndex < lShown.Count) ? lShown[oCell.RowIndex] : null;
            List<TreeListNode> lSel = new List<TreeListNode>();
            if (OptionsSelection.MultiSelect)
            {
                foreach (DataGridViewRow oRow in oGrid.SelectedRows)
                    if (oRow.Index >= 0 && oRow.Index < lShown.Count) lSel.Add(lShown[oRow.Index]);
                lSel = lSel.OrderBy(n => lShown.IndexOf(n)).ToList();
            }
            else if (oFocus != null) lSel.Add(oFocus);
            SetFocusAndSelection(oFocus, lSel, true);
            int iCol = oCell == null ? -1 : oCell.ColumnIndex;
            if (iCol != iFocusedColumn) { iFocusedColumn = iCol; FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs()); }
        }
        #endregion

        #region Display
        internal void SetVisibleIndex(TreeListColumn roColumn, int iIndex)
        {
            lVisibleColumns.Remove(roColumn);
            if (iIndex >= 0) lVisibleColumns.Insert(Math.Min(iIndex, lVisibleColumns.Count), roColumn);
            LayoutChanged();
        }

        internal void LayoutChanged() { bLayoutDirty = true; RefreshView(); }

        /// <summary>Rebuilds the inner grid's columns (when the layout changed) and rows from the nodes.</summary>
        void RefreshView()
        {
            if (iInit > 0) { bViewDirty = true; return; }
            bViewDirty = false;
            bSyncing = true;
            try
            {
                oGrid.Rows.Clear();
                if (bLayoutDirty) BuildColumns();
                List<TreeListNode> lNew = new List<TreeListNode>();
                AddShown(oNodes, lNew);
                lShown = lNew;
                if (oGrid.ColumnCount > 0) oGrid.RowCount = lShown.Count;
            }
            finally { bSyncing = false; }
            SyncGrid();
        }

        void AddShown(TreeListNodes roNodes, List<TreeListNode> rlShown, bool bAll = false)
        {
            foreach (TreeListNode oNode in roNodes.lNodes)
            {
                rlShown.Add(oNode);
                if (oNode.bExpanded || bAll) AddShown(oNode.oChildren, rlShown, bAll);
            }
        }

        void BuildColumns()
        {
            bLayoutDirty = false;
            oGrid.Columns.Clear();
            oGrid.MultiSelect = OptionsSelection.MultiSelect;
            oGrid.RowHeadersVisible = OptionsView.ShowIndicator;
            Appearance.SelectedRow.ApplyTo(oGrid.DefaultCellStyle, true);
            foreach (TreeListColumn oCol in lVisibleColumns)
            {
                DataGridViewColumn oGc = oCol.ColumnEdit != null ? oCol.ColumnEdit.CreateColumn() : new DataGridViewTextBoxColumn();
                oGc.Tag = oCol;
                oGc.Name = oCol.Name;
                oGc.HeaderText = oCol.Caption;
                // Header clicks never sort in this stub, while DevExpress sorts on a header click
                // unless sorting is turned off.
                oGc.SortMode = DataGridViewColumnSortMode.NotSortable;
                oGc.ReadOnly = !(oCol.CanEdit && IsTextEditor(oCol.ColumnEdit));
                if (OptionsView.AutoWidth) { oGc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; oGc.FillWeight = Math.Max(1, oCol.Width); }
                else oGc.Width = Math.Max(2, oCol.Width);
                oGrid.Columns.Add(oGc);
            }
        }

        static bool IsTextEditor(RepositoryItem roItem)
        {
            return roItem is RepositoryItemTextEdit && !(roItem is RepositoryItemImageComboBox) && !(roItem is RepositoryItemLookUpEditBase);
        }

        void InvalidateNode(TreeListNode roNode)
        {
            int iRow = lShown.IndexOf(roNode);
            if (iRow >= 0 && iRow < oGrid.RowCount) oGrid.InvalidateRow(iRow);
        }

        /// <summary>
        /// Depth and expand state are drawn as text in the first column (for a collapsed parent at
        /// level 2: eight spaces, then "[+] "), and only when that column is read-only; DevExpress
        /// draws tree lines and expand buttons in their own area.
        /// </summary>
        string Prefix(TreeListNode roNode)
        {
            string sGlyph = roNode.oChildren.Count == 0 ? "    " : (roNode.bExpanded ? "[-] " : "[+] ");
            return new string(' ', 4 * roNode.Level) + sGlyph;
        }

        void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= lShown.Count || e.ColumnIndex < 0 || e.ColumnIndex >= oGrid.ColumnCount) return;
            TreeListNode oNode = lShown[e.RowIndex];
            TreeListColumn oCol = (TreeListColumn)oGrid.Columns[e.ColumnIndex].Tag;
            object oRaw = (oNode == oPendNode && oCol == oPendColumn) ? oPendValue : oNode.GetValue(oCol.FieldName);
            object oShow = oCol.ColumnEdit != null ? oCol.ColumnEdit.GetDisplayValue(oRaw) : (oRaw == DBNull.Value ? null : oRaw);
            if (bTreeMode && e.ColumnIndex == 0 && !(oShow is bool) && oGrid.Columns[0].ReadOnly) oShow = Prefix(oNode) + Convert.ToString(oShow);
            e.Value = oShow;
        }

        /// <summary>A typed value was committed in an editable text cell: write it into the row.</summary>
        void Grid_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= lShown.Count) return;
            TreeListNode oNode = lShown[e.RowIndex];
            TreeListColumn oCol = (TreeListColumn)oGrid.Columns[e.ColumnIndex].Tag;
            object oValue = e.Value;
            if (oValue == null || (oValue is string && ((string)oValue).Length == 0)) oValue = DBNull.Value;
            oNode.SetValue(oCol.FieldName, oValue);
            oCol.ColumnEdit?.RaiseEditValueChanged(oCol.ColumnEdit);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(oNode));
        }

        void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.RowIndex < 0 || e.RowIndex >= lShown.Count || e.ColumnIndex < 0) return;
            TreeListNode oNode = lShown[e.RowIndex];
            TreeListColumn oCol = (TreeListColumn)oGrid.Columns[e.ColumnIndex].Tag;
            oCol.ColumnEdit?.RaiseClick(oCol.ColumnEdit);
            if (oCol.ColumnEdit is RepositoryItemCheckEdit && oCol.CanEdit) { ToggleCheck(oNode, oCol); return; }
            RepositoryItemButtonEdit oButtonEdit = oCol.ColumnEdit as RepositoryItemButtonEdit;
            if (oButtonEdit?.ShownButton != null && e.X >= oGrid.Columns[e.ColumnIndex].Width - RepositoryItemButtonEdit.ButtonWidth - 1)
            { oButtonEdit.RaiseButtonClick(oButtonEdit, oButtonEdit.ShownButton); return; }
            if (bTreeMode && e.ColumnIndex == 0 && oNode.oChildren.Count > 0 && e.X < TextRenderer.MeasureText(Prefix(oNode), oGrid.Font).Width)
                Toggle(oNode);
        }

        void Toggle(TreeListNode roNode)
        {
            roNode.bExpanded = !roNode.bExpanded;
            RefreshView();
        }

        /// <summary>A user tick: the new value is pending in the editor, the editor's events run, then it is posted.</summary>
        void ToggleCheck(TreeListNode roNode, TreeListColumn roCol)
        {
            if (oPendNode != null) PostEditor();
            RepositoryItemCheckEdit oItem = (RepositoryItemCheckEdit)roCol.ColumnEdit;
            oPendNode = roNode;
            oPendColumn = roCol;
            oPendValue = oItem.ValueFor(!oItem.IsChecked(roNode.GetValue(roCol.FieldName)));
            InvalidateNode(roNode);
            oItem.RaiseCheckEvents(oItem);
            PostEditor();
        }

        /// <summary>Keys typed into a text cell reach the column's editor item.</summary>
        void Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyDown -= Editor_KeyDown;
            e.Control.KeyPress -= Editor_KeyPress;
            e.Control.KeyDown += Editor_KeyDown;
            e.Control.KeyPress += Editor_KeyPress;
        }
        RepositoryItem CurrentItem { get { return oGrid.CurrentCell == null ? null : ((TreeListColumn)oGrid.Columns[oGrid.CurrentCell.ColumnIndex].Tag).ColumnEdit; } }
        void Editor_KeyDown(object sender, KeyEventArgs e) { CurrentItem?.RaiseKeyDown(CurrentItem, e); }
        void Editor_KeyPress(object sender, KeyPressEventArgs e) { CurrentItem?.RaiseKeyPress(CurrentItem, e); }

        void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
            if (e.Handled || oFocused == null) return;
            DataGridViewCell oCell = oGrid.CurrentCell;
            TreeListColumn oCol = oCell == null ? null : (TreeListColumn)oGrid.Columns[oCell.ColumnIndex].Tag;
            if (e.KeyCode == Keys.Space && oCol != null && oCol.ColumnEdit is RepositoryItemCheckEdit && oCol.CanEdit)
            { ToggleCheck(oFocused, oCol); e.Handled = true; }
            else if ((e.KeyCode == Keys.Add && !oFocused.bExpanded) || (e.KeyCode == Keys.Subtract && oFocused.bExpanded))
            { if (oFocused.oChildren.Count > 0) Toggle(oFocused); e.Handled = true; }
        }

        /// <summary>The inner grid; it counts user input so that only the user's moves change the tree's focus.</summary>
        class InnerGrid : DataGridView
        {
            readonly TreeList oTree;
            internal int iUserInput;
            internal InnerGrid(TreeList roTree) { oTree = roTree; }
            protected override void OnMouseDown(MouseEventArgs e) { iUserInput++; try { base.OnMouseDown(e); } finally { iUserInput--; } }
            protected override void OnMouseMove(MouseEventArgs e) { iUserInput++; try { base.OnMouseMove(e); } finally { iUserInput--; } }
            protected override void OnKeyDown(KeyEventArgs e) { iUserInput++; try { base.OnKeyDown(e); } finally { iUserInput--; } }
            protected override bool ProcessDialogKey(Keys keyData) { iUserInput++; try { return base.ProcessDialogKey(keyData); } finally { iUserInput--; } }
            protected override bool ProcessDataGridViewKey(KeyEventArgs e) { iUserInput++; try { return base.ProcessDataGridViewKey(e); } finally { iUserInput--; } }
            protected override void OnBindingContextChanged(EventArgs e) { base.OnBindingContextChanged(e); oTree.SyncGrid(); }
            protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); oTree.SyncGrid(); }
        }

        MouseEventArgs ToTree(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + oGrid.Left, e.Y + oGrid.Top, e.Delta);
        }
        #endregion
    }
}
