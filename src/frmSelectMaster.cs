// Shared base of the simple master-list pickers (layout set in code, no .resx).
// A subclass gives, in its constructor or by overriding:
//   Setup(title, key field, code field, code caption, desc field, desc caption) - caption, key and the two
//     criteria fields, which also become the first two columns; AddColumn(field, caption, width) for more;
//   GetSQL(List<object> lValues) - the query (parameters @p0, @p1 … added to lValues; Like() helps),
//     it reads txtCode / txtDesc and the subclass's own criteria;
//   bMultiSelect (check-box column CHK, "Select all"), sPreselect (keys or codes split by "," or "#ENT#",
//     matched on sPreselectField, default the key field), bSearchOnLoad, OnSelected() after coDs is set,
//   CanSelect(node) - whether a node may be picked in single-select mode; PreselectFrom(ds) ticks a caller's list.
// Select copies the picked rows into coDs (a clone of the result holding only them), sets DialogResult OK
// and hides; Cancel/close hides with DialogResult Cancel and coDs as it was.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

namespace Search
{
    public class frmSelectMaster : Form
    {
        #region Variables Declaration
        protected Shared.Tools oTools;
        /// <summary>Rows of the last query; typing filters its default view.</summary>
        protected DataSet oDs = null;
        /// <summary>The picked rows (schema of oDs); assigned only by Select.</summary>
        public DataSet coDs;
        /// <summary>
        /// Read at Load to show or hide the CHK column and "Select all", and at Select to choose
        /// between ticked rows and the focused node, so a subclass must set it before the form
        /// loads.
        /// </summary>
        protected bool bMultiSelect = false;
        /// <summary>True when "Select all" was ticked at Select.</summary>
        protected bool bSelectAll = false;
        /// <summary>
        /// When false the list stays empty until Search, Clear or Return in a criteria box runs the
        /// first query.
        /// </summary>
        protected bool bSearchOnLoad = true;
        protected string sPreselect = string.Empty;
        /// <summary>
        /// An empty value makes Preselect match on sKeyField instead.
        /// </summary>
        protected string sPreselectField = string.Empty;
        /// <summary>
        /// sKeyField becomes the primary key of every result table, so it must name a column of the
        /// query whose values are unique and not null, or Search fails into ShowError.
        /// </summary>
        protected string sKeyField = string.Empty, sCodeField = string.Empty, sDescField = string.Empty;

        protected ToolStrip tsMain;
        protected ToolStripButton tsbtnSearch, tsbtnSelect, tsbtnClear, tsbtnCancel;
        protected GroupBox gboCriteria;
        protected Label lblCode, lblDesc;
        protected TextBox txtCode, txtDesc;
        protected CheckBox chkSelectAll;
        protected TreeList xtlList;
        protected TreeListColumn tlcCHK;
        private RepositoryItemCheckEdit repCHK;
        #endregion

        #region Constructors
        /// <summary>
        /// Only keeps the reference; nothing is queried until Load.
        /// </summary>
        public frmSelectMaster(ref Shared.Tools roTools)
        {
            InitializeComponent();
            this.oTools = roTools;
        }
        #endregion

        #region Hooks
        /// <summary>
        /// The code and description columns are added right after the hidden or leading CHK column,
        /// so calling this twice would add them twice.
        /// </summary>
        protected void Setup(string sTitle, string vsKeyField, string vsCodeField, string sCodeCaption, string vsDescField, string sDescCaption)
        {
            this.Text = sTitle;
            this.sKeyField = vsKeyField;
            this.sCodeField = vsCodeField;
            this.sDescField = vsDescField;
            this.lblCode.Text = sCodeCaption;
            this.lblDesc.Text = sDescCaption;
            AddColumn(vsCodeField, sCodeCaption, 150);
            AddColumn(vsDescField, sDescCaption, 300);
        }

        protected TreeListColumn AddColumn(string sField, string sCaption, int iWidth)
        {
            TreeListColumn oCol = new TreeListColumn();
            oCol.FieldName = sField;
            oCol.Caption = sCaption;
            oCol.Name = "tlc" + sField;
            oCol.Width = iWidth;
            // Only the CHK column can be edited when the list is made editable in multi-select
            // mode.
            oCol.OptionsColumn.AllowEdit = false;
            this.xtlList.Columns.AddRange(new TreeListColumn[] { oCol });
            oCol.Visible = true;
            return oCol;
        }

        protected virtual string GetSQL(List<object> lValues)
        {
            return string.Empty;
        }

        /// <summary>" AND sField LIKE @pN" for a prefix match of the text, or "" when it is empty.</summary>
        protected string Like(List<object> lValues, string sField, string sText)
        {
            // Blank text adds no parameter, so the numbering stays contiguous; e.g. with one value
            // already in lValues, "AB " adds "AB%" and returns " AND field LIKE @p1".
            if (sText.Trim().Length == 0) return string.Empty;
            lValues.Add(sText.Trim() + "%");
            return " AND " + sField + " LIKE @p" + (lValues.Count - 1);
        }

        /// <summary>
        /// Runs after coDs and bSelectAll are set but before DialogResult and Hide, so an override
        /// can still read the grid and the picked rows.
        /// </summary>
        protected virtual void OnSelected() { }

        /// <summary>Keeps the caller's list as the result until Select, and ticks its rows (by the key field).</summary>
        protected void PreselectFrom(DataSet roDs)
        {
            // Cancel leaves coDs as it is, so until Select the caller gets its own list back
            // unchanged.
            this.coDs = roDs;
            List<string> lKeys = new List<string>();
            // sKeyField is read here, so Setup must run before this call; deleted rows are skipped
            // because their current values cannot be read.
            if (roDs != null && roDs.Tables.Count > 0 && roDs.Tables[0].Columns.Contains(this.sKeyField))
                foreach (DataRow oDr in roDs.Tables[0].Rows)
                    if (oDr.RowState != DataRowState.Deleted) lKeys.Add(oDr[this.sKeyField].ToString());
            // Replaces any sPreselect set earlier; the ticks are applied at the next Search.
            this.sPreselect = string.Join("#ENT#", lKeys);
        }

        /// <summary>Whether the node may be picked in single-select mode; Select is greyed when not.</summary>
        protected virtual bool CanSelect(TreeListNode oNode) { return true; }
        #endregion

        #region Events
        private void frmSelectMaster_Load(object sender, EventArgs e)
        {
            try
            {
                Shared.WidowsXP.XPVisualize(this);
                // A VisibleIndex of -1 hides the column, so single-select lists show only the data
                // columns.
                this.tlcCHK.VisibleIndex = this.bMultiSelect ? 0 : -1;
                this.chkSelectAll.Visible = this.bMultiSelect;
                this.xtlList.OptionsBehavior.Editable = this.bMultiSelect;
                // With multi-select off, Selection holds only the focused node, so single-select
                // Select picks at most one row.
                this.xtlList.OptionsSelection.MultiSelect = false;
                if (this.bSearchOnLoad) this.Search();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            this.Search();
        }

        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            // Each text change runs DynamicSearch, and unticking "Select all" clears CHK on the
            // visible rows before the new query replaces them.
            this.txtCode.Text = "";
            this.txtDesc.Text = "";
            this.chkSelectAll.Checked = false;
            this.Search();
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // coDs and bSelectAll are left as they were.
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void tsbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is loaded yet, so the dialog stays open.
                if (this.oDs == null || this.oDs.Tables.Count == 0) return;
                // Commits a check box still being edited, so the click is in CHK before the rows
                // are read.
                this.xtlList.PostEditor();
                List<DataRow> lRows = new List<DataRow>();
                if (this.bMultiSelect)
                    lRows.AddRange(this.oDs.Tables[0].Select("CHK=1"));
                else
                    foreach (TreeListNode oNode in this.xtlList.Selection)
                    {
                        // Rows.Find relies on the primary key set in Search.
                        DataRow oDr = this.oDs.Tables[0].Rows.Find(oNode[this.sKeyField]);
                        if (oDr != null && this.CanSelect(oNode)) lRows.Add(oDr);
                    }
                // Single select with no usable node keeps the dialog open; multi-select with
                // nothing ticked still closes with an empty coDs.
                if (lRows.Count == 0 && !this.bMultiSelect) return;
                // Clone copies the schema, including CHK and the primary key, but no rows.
                this.coDs = this.oDs.Clone();
                foreach (DataRow oDr in lRows) this.coDs.Tables[0].ImportRow(oDr);
                // The imported rows become Unchanged, so the caller sees no pending edits.
                this.coDs.AcceptChanges();
                this.bSelectAll = this.bMultiSelect && this.chkSelectAll.Checked;
                this.OnSelected();
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void frmSelectMaster_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A modal dialog is only hidden by closing; a modeless one is kept for the caller too.
            if (!this.Modal && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        private void frmSelectMaster_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape in any control cancels.
            if (e.KeyCode == Keys.Escape) this.tsbtnCancel_Click(sender, e);
        }

        private void Trap_KeyDown(object sender, KeyEventArgs e)
        {
            // Return runs a new database query, while typing only filters the rows already loaded.
            if (e.KeyCode == Keys.Return) this.Search();
        }

        private void txtCriteria_TextChanged(object sender, EventArgs e)
        {
            this.DynamicSearch();
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.oDs == null || this.oDs.Tables.Count == 0) return;
            // Only rows that pass the current filter are changed; e.g. with "A" in the code box,
            // ticking "Select all" leaves rows starting with "B" unticked.
            foreach (DataRowView oDrv in this.oDs.Tables[0].DefaultView)
                oDrv.Row["CHK"] = this.chkSelectAll.Checked ? 1 : 0;
        }

        private void xtlList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!this.bMultiSelect && this.xtlList.CalcHitInfo(e.Location).HitInfoType == HitInfoType.Cell)
                this.tsbtnSelect_Click(sender, e);
        }
        #endregion

        #region Local Functions
        /// <summary>Queries the database with the criteria and reloads the list. 1 / -1.</summary>
        protected int Search()
        {
            int iReturn = -1;
            string sErr = string.Empty;
            List<object> lValues = new List<object>();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // GetData fills oDs by reference; a negative result shows its message and skips
                // straight to restoring the cursor.
                if (this.oTools.GetData(this.GetSQL(lValues), lValues.ToArray(), ref this.oDs, ref sErr) < 0)
                {
                    MessageBox.Show(sErr, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto OnReturn;
                }
                DataTable oDt = this.oDs.Tables[0];
                // CHK is an int column so that the check editor's 1 and 0 and the "CHK=1"
                // selections agree.
                if (!oDt.Columns.Contains("CHK")) oDt.Columns.Add("CHK", typeof(int)).DefaultValue = 0;
                // Every row starts unticked before preselection and "Select all" are applied.
                foreach (DataRow oDr in oDt.Rows) oDr["CHK"] = 0;
                oDt.PrimaryKey = new DataColumn[] { oDt.Columns[this.sKeyField] };
                this.Preselect(oDt);
                if (this.bMultiSelect && this.chkSelectAll.Checked) foreach (DataRow oDr in oDt.Rows) oDr["CHK"] = 1;
                // Makes the CHK changes the rows' original values, so none of them is pending.
                oDt.AcceptChanges();
                this.xtlList.DataSource = oDt.DefaultView;
                // Applies the text already in the boxes to the new rows and refreshes the focus
                // and the Select button.
                this.DynamicSearch();
                iReturn = 1;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        // Reached on success, on a GetData error and after an exception, so the wait cursor is
        // always reset.
        OnReturn:
            Cursor.Current = Cursors.Default;
            return iReturn;
        }

        private void Preselect(DataTable oDt)
        {
            // Preselection runs on the new table during each Search, so ticks follow the
            // sPreselect text, not what was ticked before.
            string sField = this.sPreselectField.Length > 0 ? this.sPreselectField : this.sKeyField;
            if (this.sPreselect == null || this.sPreselect.Trim().Length == 0 || !oDt.Columns.Contains(sField)) return;
            List<string> lKeys = new List<string>(this.sPreselect.Split(new string[] { ",", "#ENT#" }, StringSplitOptions.RemoveEmptyEntries));
            // Quotes and spaces are stripped and both sides are upper-cased, so "'a01', B02" ticks
            // rows whose field reads A01, a01 or B02.
            lKeys = lKeys.ConvertAll(s => s.Trim().Trim('\'').ToUpper());
            foreach (DataRow oDr in oDt.Rows)
                if (lKeys.Contains(oDr[sField].ToString().ToUpper())) oDr["CHK"] = 1;
            // Single select: the first preselected row gets the focus once bound.
            this.oFirstPreselected = this.bMultiSelect ? null : oDt.Select("CHK=1");
        }

        /// <summary>
        /// Rows ticked by Preselect in single-select mode; DynamicSearch focuses the first one that
        /// is still in the view.
        /// </summary>
        private DataRow[] oFirstPreselected;

        /// <summary>Filters the loaded rows by the two boxes (prefix match), without a query.</summary>
        protected void DynamicSearch()
        {
            if (this.oDs == null || this.oDs.Tables.Count == 0) return;
            string sFilter = string.Empty;
            // CONVERT lets numeric codes match by prefix too; quotes are doubled and [, * and %
            // are bracketed so they match literally, and the trailing * makes the match a prefix
            // one, e.g. "A*1" becomes LIKE 'A[*]1*'.
            if (this.txtCode.Text.Trim().Length > 0 && this.sCodeField.Length > 0)
                sFilter = "CONVERT(" + this.sCodeField + ", 'System.String') LIKE '" + this.txtCode.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "*'";
            if (this.txtDesc.Text.Trim().Length > 0 && this.sDescField.Length > 0)
                sFilter += (sFilter.Length > 0 ? " AND " : "") + "CONVERT(" + this.sDescField + ", 'System.String') LIKE '" + this.txtDesc.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "*'";
            // Both boxes empty give an empty filter, which shows every row.
            this.oDs.Tables[0].DefaultView.RowFilter = sFilter;
            // Expanding every node keeps matching child rows in view.
            foreach (TreeListNode oNode in this.xtlList.Nodes) oNode.ExpandAll();
            // A node's id is its row's index in the bound view, so a preselected child node is found too.
            DataView oDv = this.oDs.Tables[0].DefaultView;
            if (this.oFirstPreselected != null && this.oFirstPreselected.Length > 0)
                for (int i = 0; i < oDv.Count; i++)
                    if (oDv[i].Row == this.oFirstPreselected[0] && this.xtlList.FindNodeByID(i) != null) { this.xtlList.FocusedNode = this.xtlList.FindNodeByID(i); break; }
            // Called directly, with no event args, so the Select button is updated even when the
            // focused node did not change.
            this.xtlList_FocusedNodeChanged(this.xtlList, null);
        }

        private void xtlList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeListNode oNode = this.xtlList.FocusedNode;
            // Select stays enabled with no focused node, so only a focused node that CanSelect
            // rejects disables it in single-select mode.
            this.tsbtnSelect.Enabled = this.xtlList.Nodes.Count > 0 && (this.bMultiSelect || oNode == null || this.CanSelect(oNode));
        }

        protected void ShowError(Exception ex)
        {
            MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // A failure while logging is ignored so that reporting an error never throws.
            try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
            catch { }
        }
        #endregion

        #region Layout
        /// <summary>
        /// Docked controls are laid out from the last added, so the tool strip sits at the top, the
        /// criteria box below it and the list fills the rest; Name takes the subclass's type name,
        /// which ShowError logs.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsMain = new ToolStrip();
            this.tsbtnSearch = new ToolStripButton("Search");
            this.tsbtnSelect = new ToolStripButton("Select");
            this.tsbtnClear = new ToolStripButton("Clear");
            this.tsbtnCancel = new ToolStripButton("Cancel");
            this.gboCriteria = new GroupBox();
            this.lblCode = new Label();
            this.lblDesc = new Label();
            this.txtCode = new TextBox();
            this.txtDesc = new TextBox();
            this.chkSelectAll = new CheckBox();
            this.xtlList = new TreeList();
            this.tlcCHK = new TreeListColumn();
            this.repCHK = new RepositoryItemCheckEdit();
            this.SuspendLayout();

            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSelect.Name = "tsbtnSelect";
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnSearch.Click += new EventHandler(this.tsbtnSearch_Click);
            this.tsbtnSelect.Click += new EventHandler(this.tsbtnSelect_Click);
            this.tsbtnClear.Click += new EventHandler(this.tsbtnClear_Click);
            this.tsbtnCancel.Click += new EventHandler(this.tsbtnCancel_Click);
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.tsbtnSearch, this.tsbtnSelect, this.tsbtnClear, this.tsbtnCancel });
            this.tsMain.Name = "tsMain";

            this.lblCode.SetBounds(10, 22, 105, 20);
            this.txtCode.SetBounds(118, 19, 140, 20);
            this.lblDesc.SetBounds(268, 22, 92, 20);
            this.txtDesc.SetBounds(362, 19, 200, 20);
            this.txtCode.Name = "txtCode";
            this.txtDesc.Name = "txtDesc";
            this.txtCode.TextChanged += new EventHandler(this.txtCriteria_TextChanged);
            this.txtDesc.TextChanged += new EventHandler(this.txtCriteria_TextChanged);
            this.txtCode.KeyDown += new KeyEventHandler(this.Trap_KeyDown);
            this.txtDesc.KeyDown += new KeyEventHandler(this.Trap_KeyDown);
            this.chkSelectAll.Text = "Select all";
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.SetBounds(10, 48, 150, 20);
            this.chkSelectAll.CheckedChanged += new EventHandler(this.chkSelectAll_CheckedChanged);
            this.gboCriteria.Controls.AddRange(new Control[] { this.lblCode, this.txtCode, this.lblDesc, this.txtDesc, this.chkSelectAll });
            this.gboCriteria.Text = "Search criteria";
            this.gboCriteria.Name = "gboCriteria";
            this.gboCriteria.Dock = DockStyle.Top;
            this.gboCriteria.Height = 75;

            this.repCHK.ValueChecked = 1;
            this.repCHK.ValueUnchecked = 0;
            this.tlcCHK.FieldName = "CHK";
            this.tlcCHK.Name = "tlcCHK";
            this.tlcCHK.Caption = " ";
            this.tlcCHK.Width = 30;
            this.tlcCHK.ColumnEdit = this.repCHK;
            this.xtlList.RepositoryItems.AddRange(new RepositoryItem[] { this.repCHK });
            this.xtlList.Columns.AddRange(new TreeListColumn[] { this.tlcCHK });
            this.xtlList.Name = "xtlList";
            this.xtlList.Dock = DockStyle.Fill;
            this.xtlList.OptionsView.ShowRoot = false;
            this.xtlList.OptionsMenu.EnableColumnMenu = false;
            this.xtlList.MouseDoubleClick += new MouseEventHandler(this.xtlList_MouseDoubleClick);
            this.xtlList.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.xtlList_FocusedNodeChanged);

            this.Controls.Add(this.xtlList);
            this.Controls.Add(this.gboCriteria);
            this.Controls.Add(this.tsMain);
            this.ClientSize = new Size(620, 420);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = this.GetType().Name;
            this.Load += new EventHandler(this.frmSelectMaster_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmSelectMaster_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmSelectMaster_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
