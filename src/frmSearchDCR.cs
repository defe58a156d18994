// The declaring part of frmSearchDCR (change-request search, opened by CommomSearch.Get_DCR):
// designer fields, constructor, result members, custom-characteristic helpers, enums and the
// event handlers wired in InitializeComponent (frmSearchDCR.Designer.cs). SearchDCR is in
// frmSearchDCR.Search.cs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using WMsg;

namespace Search
{
    public partial class frmSearchDCR : System.Windows.Forms.Form
    {
        #region DataMembers
        /// <summary>
        /// Controls created and placed by InitializeComponent; the constructor runs it first, so
        /// every one of these exists before any handler or method below can touch it.
        /// </summary>
        private System.Windows.Forms.ToolStrip TS_DCR;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        private System.Windows.Forms.ToolStripComboBox tsbCmblookFor;
        private System.Windows.Forms.ToolStripComboBox tscmbStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox tsSearchCryteria;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnSelect;
        private System.Windows.Forms.ToolStripButton tsbNew;
        private System.Windows.Forms.ToolStripButton tsbtnAdvanced;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton tsbtnExport;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbRestore;
        private System.Windows.Forms.ToolStripButton tsbMinimize;
        private System.Windows.Forms.ComboBox cboDCRstatus;
        private System.Windows.Forms.Label lblDCRrefNo;
        private System.Windows.Forms.Label lblDCRstatus;
        private System.Windows.Forms.TextBox txtDCRrefNo;
        private System.Windows.Forms.Panel pnlAdvanced;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCNRefNo;
        private System.Windows.Forms.Label lblCRCaption;
        /// <summary>
        /// Criteria grid for custom characteristics, bound to oDsCustomProperties.Tables[0] by
        /// LoadCustomProperties; the editor of its value column is switched among the four
        /// repository items below by CPgridView_FocusedRowChanged.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdCP;
        private DevExpress.XtraGrid.Views.Grid.GridView CPgridView;
        private DevExpress.XtraGrid.Columns.GridColumn gcCPName;
        private DevExpress.XtraGrid.Columns.GridColumn gcCPValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextValueGC;
        private DevExpress.XtraGrid.Columns.GridColumn gcCPDataType;
        private DevExpress.XtraGrid.Columns.GridColumn gcCPDataWidth;
        private DevExpress.XtraGrid.Columns.GridColumn gcDataTypeExternal;
        private DevExpress.XtraGrid.Columns.GridColumn gcClassID;
        private DevExpress.XtraGrid.Columns.GridColumn gcClassDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gcCharID;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riNumberEditGC;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextEditGC;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDateEditGC;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnLov;
        private System.Windows.Forms.Button btnChangeRequest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtChangeRequest;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDCRObjectNo;
        private System.Windows.Forms.DateTimePicker dtpDCRraisedOn2;
        private System.Windows.Forms.Label lblDCRRaisedOn;
        private System.Windows.Forms.TextBox txtDCRObjectcRevNo;
        private System.Windows.Forms.Label lblDCRraisedBy;
        private System.Windows.Forms.TextBox txtDCRraisedBy;
        private System.Windows.Forms.Label lblOjectRevNo;
        private System.Windows.Forms.DateTimePicker dtpDCRraisedOn;
        private System.Windows.Forms.Label lblDCRdocNo;
        private System.Windows.Forms.CheckBox chkDCRsPending;
        private System.Windows.Forms.CheckBox chkDCRsContainMyReq;
        private System.Windows.Forms.Panel pnlDCRDetails;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.NumericUpDown nudMaxRecords;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Result tree: its eleven designer columns, tlcDCRId through tlcDESC_OF_CHANGE_NEEDED, are
        /// the ones ciFixedColumnsCount counts, and the custom characteristic columns are placed
        /// after them.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlDCRSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDCRId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRefNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riieStatus;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcObjectNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcObject_type;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevno;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcCNRefNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcraisedPerson;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcraisdOn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserRevisionNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDESC_OF_CHANGE_NEEDED;
        private System.Windows.Forms.Panel panel2;
        #endregion

        #region User defined variables
        /// <summary>
        /// Holds the designer's components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared by reference with the caller and with every dialog this form opens; all data
        /// access, messages, localisation and error logging go through it.
        /// </summary>
        private Shared.Tools oTools;

        /// <summary>The picked rows (one per change request and object) after Select; null after Cancel.</summary>
        public DataSet coDs = null;
        /// <summary>The last error of the custom-characteristic helpers; read by CommomSearch.Get_DCR.</summary>
        public string rsErr = string.Empty;
        /// <summary>Set by CommomSearch when the search runs as the explorer's own window.</summary>
        public bool CalledFromExplorer = false;

        //Search result: Tables[0] the rows, Tables[1] the object count, Tables[2] the CR count
        private DataSet oDs = null;
        //Custom-property criteria shown in grdCP (one row per characteristic, value in CHAR_VALUE)
        private DataSet oDsCustomProperties = null;
        //Custom characteristic fields and joins added to every part of the search query
        private string msSQLViewFieldNames = string.Empty;
        private string msSQLViewJoins = string.Empty;
        //Object ids the simple search is limited to (TABLE0.OBJECT_ID in (...)); empty for no limit
        private string sWhereQuery = string.Empty;
        //Import mode: the toolbar is locked and an empty result closes the form
        private bool bImportFromCR = false;
        //2 limits the simple search to released change requests
        private int iStatus = 0;
        //1 when the caller opens the search to start a new change request (shows New)
        private int iForNewDCR = 0;
        //Result columns of the custom characteristics, added to xtlDCRSearch at each search
        private List<TreeListColumn> grdlstcl = new List<TreeListColumn>();
        //Press kept by MouseDown for the double-click handlers
        private MouseEventArgs oMEA = null;

        //Custom-property object type of change requests (the type SearchDCR passes to GetSearchString)
        private const int ciCRObjectType = 3;
        //Table holding the custom characteristic values of change requests (OBJECT_ID = CR_ID)
        private const string csCRCharTable = "CUSTOM_CR_CHAR_DETAILS";
        //Columns of xtlDCRSearch created in InitializeComponent; custom columns follow them
        private const int ciFixedColumnsCount = 11;
        #endregion

        #region Enumerators
        /// <summary>CR_MST.STATUS values (DCN_MST's 0-3 codes; 4 is the forwarded state SearchDCR pairs with CR_FORWARD_USERS).</summary>
        private enum Status { Open = 0, Submitted = 1, Approved = 2, Rejected = 3, Forwarded = 4, Closed = 5, Released = 6 }
        /// <summary>CR_OBJECTS.OBJECT_TYPE values (documents are 0 in the project-security filter).</summary>
        private enum ObjectType { Doc = 0, BOM = 1, Parts = 2 }
        #endregion

        #region Constructors
        /// <summary>
        /// iForNewDCR is only kept here; frmSearchDCR_Load reads it to decide whether New is shown.
        /// oTools is set after InitializeComponent, so only the Load event and later code can use
        /// it.
        /// </summary>
        public frmSearchDCR(ref Shared.Tools roTools, int iForNewDCR)
        {
            InitializeComponent();
            oTools = roTools;
            this.iForNewDCR = iForNewDCR;
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// dispose, then the base form releases its own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region "Methods"

        /// <summary>
        /// The criteria of the simple search. Each item is its caption padded with 1000 blanks and
        /// the column SearchDCR reads back from position 850 on.
        /// </summary>
        private void FillSearchCriteria()
        {
            // The blanks push the column name far past what the combo shows. For "Status", 6
            // letters plus 1000 blanks put "CR_MST.STATUS" at index 1006; GetCriterionColumn's
            // Substring(850) keeps 156 blanks plus the name, and Trim leaves "CR_MST.STATUS". A
            // caption longer than 850 characters would break this.
            string sPad = oTools.GetString(" ", 1000);
            tsSearchCryteria.Items.Clear();
            tsSearchCryteria.Items.Add("CR Reference No" + sPad + "CR_MST.CR_REF_NO");
            tsSearchCryteria.Items.Add("Status" + sPad + "CR_MST.STATUS");
            tsSearchCryteria.Items.Add("Object No" + sPad + "OBJECT_NO");
            tsSearchCryteria.Items.Add("Object Revision No" + sPad + "REV_NO_VALUE");
            tsSearchCryteria.Items.Add("CN Reference No" + sPad + "DCN_MST.DCN_REF_NO");
            tsSearchCryteria.Items.Add("Raised By" + sPad + "CR_MST.RAISED_BY");
            tsSearchCryteria.Items.Add("Change Request" + sPad + "CR_REQUESTS.DESC_OF_CHANGE_NEEDED");
            // Choosing the first item raises tsSearchCryteria_SelectedIndexChanged, which shows
            // the look-for box, because CR Reference No is not the Status criterion.
            tsSearchCryteria.SelectedIndex = 0;
        }

        /// <summary>The column of the chosen criterion ("" when none is chosen).</summary>
        private string GetCriterionColumn()
        {
            // Convert.ToString returns an empty string for a null item, so when nothing is chosen
            // the length test fails and "" comes back.
            string sItem = Convert.ToString(tsSearchCryteria.SelectedItem);
            return sItem.Length > 850 ? sItem.Substring(850).Trim() : string.Empty;
        }

        /// <summary>Filters the shown result rows without a new query ("" shows them all).</summary>
        private void FilterResult(string sFilter)
        {
            // Before the first search oDs is null, so filtering is a no-op until there is a
            // result.
            if (oDs == null || oDs.Tables.Count == 0)
                return;
            // Only the default view is filtered: the rows stay in Tables[0], and an empty string
            // removes the filter.
            oDs.Tables[0].DefaultView.RowFilter = sFilter;
        }

        /// <summary>
        /// Loads the custom characteristics of change requests into the criteria grid, with an
        /// empty CHAR_VALUE for the user to fill. LOV_COUNT tells which ones have a list of values.
        /// </summary>
        private int LoadCustomProperties(ref string rsErr)
        {
            // Returns 1 on success and -1 otherwise; on failure rsErr carries either GetData's
            // error or the exception message.
            int iReturn = -1;
            // Both uses of @p0 are bound to ciCRObjectType. Since CLASS_ID is selected, a
            // characteristic linked to two classes of that type gives two rows. LOV_COUNT counts
            // the list values of that class and characteristic pair, and the LEFT JOIN keeps a row
            // whose class has no CUSTOM_CLASS_MSTR entry.
            string sSQL = "SELECT DISTINCT CUSTOM_CHAR_MSTR.CHAR_ID, CUSTOM_CHAR_MSTR.CHAR_NAME, CUSTOM_CHAR_MSTR.DATA_TYPE, " +
                "CUSTOM_CLASS_CHAR_MSTR.CLASS_ID, CUSTOM_CLASS_MSTR.CLASS_NAME, COT.FIELD_NAME, " +
                "(SELECT COUNT(*) FROM CUSTOM_LOV_MSTR WHERE CUSTOM_LOV_MSTR.CLASS_ID = CUSTOM_CLASS_CHAR_MSTR.CLASS_ID " +
                "AND CUSTOM_LOV_MSTR.CHAR_ID = CUSTOM_CHAR_MSTR.CHAR_ID) AS LOV_COUNT " +
                "FROM CUSTOM_CHAR_MSTR INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.CHAR_ID = CUSTOM_CHAR_MSTR.CHAR_ID AND COT.OBJECT_TYPE = @p0 " +
                "INNER JOIN CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CLASS_CHAR_MSTR.CHAR_ID = CUSTOM_CHAR_MSTR.CHAR_ID " +
                "INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK OCL ON OCL.CLASS_ID = CUSTOM_CLASS_CHAR_MSTR.CLASS_ID AND OCL.OBJ_TYPE = @p0 " +
                "LEFT JOIN CUSTOM_CLASS_MSTR ON CUSTOM_CLASS_MSTR.CLASS_ID = CUSTOM_CLASS_CHAR_MSTR.CLASS_ID";
            try
            {
                // GetData reports success as 1; any other result leaves the grid unbound and
                // returns -1 with GetData's error in rsErr.
                if (oTools.GetData(sSQL, new object[] { ciCRObjectType }, ref oDsCustomProperties, ref rsErr) != 1)
                    goto OnReturn;
                // The typed value is held as text whatever DATA_TYPE says; SearchDCR reads it from
                // this column.
                oDsCustomProperties.Tables[0].Columns.Add("CHAR_VALUE", typeof(string));
                // Accepting the changes after adding the column leaves every row unchanged, with a
                // null CHAR_VALUE.
                oDsCustomProperties.AcceptChanges();
                grdCP.DataSource = oDsCustomProperties.Tables[0];
                CPgridView.ExpandAllGroups();
                // Called directly with null event arguments, which the handler never reads, so the
                // value editor matches the row focused when the grid is first bound.
                CPgridView_FocusedRowChanged(CPgridView, null);
                iReturn = 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadCustomProperties", this.Name, "Search");
                }
                catch { }
            }
        OnReturn:
            return iReturn;
        }

        /// <summary>Takes the custom characteristic columns of the last search out of the tree.</summary>
        private int RemoveCustumCharColumns(ref string rsErr)
        {
            // Returns 1 when done and -1 with the message in rsErr. It has to run before
            // ReadCustumChar, because that method clears grdlstcl without taking the listed
            // columns out of the tree.
            int iReturn = -1;
            try
            {
                // Only columns listed in grdlstcl are removed, so the eleven designer columns
                // always stay.
                foreach (TreeListColumn oCol in grdlstcl)
                    xtlDCRSearch.Columns.Remove(oCol);
                grdlstcl.Clear();
                // The query pieces are emptied along with the columns, so a search made now
                // selects no custom fields and adds no join.
                msSQLViewFieldNames = string.Empty;
                msSQLViewJoins = string.Empty;
                iReturn = 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "RemoveCustumCharColumns", this.Name, "Search");
                }
                catch { }
            }
            return iReturn;
        }

        /// <summary>
        /// Reads the custom characteristics of change requests: one result column each (grdlstcl),
        /// their fields for the query (msSQLViewFieldNames, e.g. "CUSTOM_CR_CHAR_DETAILS.CHAR_1,
        /// CUSTOM_CR_CHAR_DETAILS.CHAR_2") and the join of the values table (msSQLViewJoins).
        /// </summary>
        private int ReadCustumChar(ref string rsErr)
        {
            int iReturn = -1;
            string sErr = string.Empty;
            DataSet oDsChar = null;
            List<string> aFields = new List<string>();
            TreeListColumn oCol = null;
            try
            {
                // Every read starts from empty state, so the columns and the query text describe
                // only the characteristics found by this call.
                grdlstcl.Clear();
                msSQLViewFieldNames = string.Empty;
                msSQLViewJoins = string.Empty;
                // Ordering by FIELD_NAME fixes the order of the result columns, because each one
                // gets the next VisibleIndex as it is added. A failed read is turned into an
                // exception so that the catch reports it.
                if (oTools.GetData("SELECT DISTINCT CUSTOM_CHAR_MSTR.CHAR_ID, CUSTOM_CHAR_MSTR.CHAR_NAME, COT.FIELD_NAME " +
                    "FROM CUSTOM_CHAR_MSTR INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON COT.CHAR_ID = CUSTOM_CHAR_MSTR.CHAR_ID " +
                    "WHERE COT.OBJECT_TYPE = @p0 ORDER BY COT.FIELD_NAME", new object[] { ciCRObjectType }, ref oDsChar, ref sErr) != 1)
                    throw new Exception(MsgManager.GetMessage("M_17321") + " " + sErr);

                foreach (DataRow oRow in oDsChar.Tables[0].Rows)
                {
                    string sField = oRow["FIELD_NAME"].ToString().Trim();
                    // The field name goes into the query text, so only a plain column name is taken.
                    if (!IsColumnReference(sField) || sField.Contains(".") || aFields.Contains(sField.ToUpper()))
                        continue;
                    // The upper-case copy makes the duplicate check ignore case: after CHAR_1, a
                    // later char_1 is skipped.
                    aFields.Add(sField.ToUpper());
                    // The comma goes before every field except the first, and each field is
                    // qualified with the values table so that it cannot clash with a column of the
                    // same name in the other joined tables.
                    msSQLViewFieldNames += (msSQLViewFieldNames.Length > 0 ? "," : "") + csCRCharTable + "." + sField;

                    oCol = new TreeListColumn();
                    oCol.Caption = oRow["CHAR_NAME"].ToString();
                    // A qualified SELECT item comes back under its bare column name, so the tree
                    // column binds by the bare field name alone.
                    oCol.FieldName = sField;
                    oCol.Name = "tlcChar_" + sField;
                    oCol.OptionsColumn.AllowEdit = false;
                    oCol.Width = 100;
                    // With ciFixedColumnsCount at 11, the first custom column gets visible index
                    // 11, the next 12, and so on; the column only joins the tree when the search
                    // adds grdlstcl.
                    oCol.VisibleIndex = ciFixedColumnsCount + grdlstcl.Count;
                    grdlstcl.Add(oCol);
                }
                // The join is built only when at least one field was taken, so the query never
                // joins a table it selects nothing from. As a LEFT JOIN, it keeps change requests
                // that have no values row, and their fields come back null.
                if (msSQLViewFieldNames.Length > 0)
                    msSQLViewJoins = " LEFT JOIN " + csCRCharTable + " ON " + csCRCharTable + ".OBJECT_ID = CR_MST.CR_ID AND " +
                        csCRCharTable + ".OBJECT_TYPE = " + ciCRObjectType.ToString() + " ";
                iReturn = 1;
            }
            catch (Exception ex)
            {
                // The failure is both returned in rsErr and shown to the user here, so a caller
                // needs no message box of its own.
                rsErr = ex.Message;
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ReadCustumChar", this.Name, "Search");
                }
                catch { }
            }
            return iReturn;
        }

        /// <summary>
        /// Adds what the tree shows but the search query does not select: DESC_OF_CHANGE_NEEDED
        /// (every request of the change request, joined by "; ") and REVISION_NO (the revision
        /// the change request was raised on).
        /// </summary>
        private void GetExtraDocumentDetails(ref DataSet roDs, string sTableName)
        {
            // Each query binds at most 500 ids as @p0 to @p499. For example, 1203 distinct ids
            // give three queries, of 500, 500 and 203 ids.
            const int ciChunk = 500;
            string sErr = string.Empty;
            DataSet oDsReq = null;
            // Keyed by the text of CR_ID, so the ids in the result rows and in CR_REQUESTS match
            // whatever numeric type each column carries.
            Dictionary<string, StringBuilder> oDesc = new Dictionary<string, StringBuilder>();
            List<object> aoIds = new List<object>();
            try
            {
                // The result table is changed in place; both columns are added only when missing,
                // so running this again on the same table does no harm.
                DataTable oDt = roDs.Tables[sTableName];
                if (!oDt.Columns.Contains("DESC_OF_CHANGE_NEEDED"))
                    oDt.Columns.Add("DESC_OF_CHANGE_NEEDED", typeof(string));
                if (!oDt.Columns.Contains("REVISION_NO"))
                    oDt.Columns.Add("REVISION_NO", oDt.Columns["INT_REV_NO"].DataType);

                foreach (DataRow oRow in oDt.Rows)
                {
                    // A change request listed once per object gives several rows with one CR_ID;
                    // the dictionary keeps a single entry and a single query id for it. Rows with
                    // a null CR_ID are left out.
                    if (oRow["CR_ID"] != DBNull.Value && !oDesc.ContainsKey(oRow["CR_ID"].ToString()))
                    {
                        oDesc.Add(oRow["CR_ID"].ToString(), new StringBuilder());
                        aoIds.Add(oRow["CR_ID"]);
                    }
                }
                // The ids go as parameters, a chunk at a time.
                for (int i = 0; i < aoIds.Count; i += ciChunk)
                {
                    // GetRange takes the remaining count on the last pass, so the final chunk can
                    // be shorter than 500.
                    object[] aoChunk = aoIds.GetRange(i, Math.Min(ciChunk, aoIds.Count - i)).ToArray();
                    StringBuilder sIn = new StringBuilder();
                    // Builds "@p0,@p1,@p2" for a chunk of three, one placeholder for each value in
                    // aoChunk.
                    for (int j = 0; j < aoChunk.Length; j++)
                        sIn.Append(j == 0 ? "@p0" : ",@p" + j.ToString());
                    if (oTools.GetData("SELECT CR_ID, DESC_OF_CHANGE_NEEDED FROM CR_REQUESTS WHERE CR_ID IN (" + sIn.ToString() + ") ORDER BY CR_ID",
                        aoChunk, ref oDsReq, ref sErr) != 1)
                        throw new Exception(sErr);
                    foreach (DataRow oReq in oDsReq.Tables[0].Rows)
                    {
                        string sText = oReq["DESC_OF_CHANGE_NEEDED"].ToString().Trim();
                        StringBuilder sbDesc;
                        // Blank requests are skipped, so the joined text never gets an empty item
                        // between separators.
                        if (sText.Length == 0 || !oDesc.TryGetValue(oReq["CR_ID"].ToString(), out sbDesc))
                            continue;
                        // Requests "Add drawing" and "Fix title" on one change request become "Add
                        // drawing; Fix title".
                        sbDesc.Append(sbDesc.Length > 0 ? "; " : "").Append(sText);
                    }
                }
                foreach (DataRow oRow in oDt.Rows)
                {
                    StringBuilder sbDesc;
                    // REVISION_NO is copied on every row, including those whose CR_ID is null.
                    oRow["REVISION_NO"] = oRow["INT_REV_NO"];
                    // A null CR_ID turns into "", which is not a key, so such a row keeps a null
                    // DESC_OF_CHANGE_NEEDED.
                    if (oDesc.TryGetValue(oRow["CR_ID"].ToString(), out sbDesc))
                        oRow["DESC_OF_CHANGE_NEEDED"] = sbDesc.ToString();
                }
                // The filled values are accepted, so the table holds no pending changes after
                // being enriched.
                oDt.AcceptChanges();
            }
            catch (Exception ex)
            {
                // A failure is reported and the method returns with the table as far as it got; it
                // has no return value to check.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "GetExtraDocumentDetails", this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>
        /// Hands the selected rows back in coDs (the result schema, one row per selected node) and
        /// hides the form. 1 when something was picked.
        /// </summary>
        private int SelectDCR()
        {
            int iReturn = -1;
            try
            {
                // The message is shown and -1 returned when there is no result or nothing is
                // selected in the tree.
                if (oDs == null || oDs.Tables.Count == 0 || xtlDCRSearch.Selection.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3325"), 1500091, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    goto OnReturn;
                }
                // Clone copies the schema and primary key without rows, so coDs has the result's
                // columns and only the imported rows.
                coDs = oDs.Clone();
                foreach (TreeListNode oNode in xtlDCRSearch.Selection)
                {
                    // The key SearchDCR gives the result table: CR_ID, OBJECT_ID, OBJECT_TYPE, INT_REV_NO.
                    DataRow oRow = oDs.Tables[0].Rows.Find(new object[] { oNode["CR_ID"], oNode["OBJECT_ID"], oNode["OBJECT_TYPE"], oNode["INT_REV_NO"] });
                    // A node whose key matches no row is skipped, so coDs can hold fewer rows than
                    // were selected.
                    if (oRow != null)
                        coDs.Tables[0].ImportRow(oRow);
                }
                coDs.AcceptChanges();
                // The form is hidden, not closed, so the caller can still read coDs; only Cancel,
                // Escape and Close end it.
                this.Hide();
                iReturn = 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SelectDCR", this.Name, "Search");
                }
                catch { }
            }
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// A double click on a result cell selects, like Select. One double click raises several
        /// events; once the form is hidden the others find it so and do nothing.
        /// </summary>
        private void SelectOnCell(Point oPt)
        {
            if (!this.Visible || xtlDCRSearch.Selection.Count == 0)
                return;
            // Only a hit on a data cell selects; double clicks on headers, indicators or empty
            // space are ignored.
            if (xtlDCRSearch.CalcHitInfo(oPt).HitInfoType == HitInfoType.Cell)
                SelectDCR();
        }
        #endregion "Methods"

        #region "Form Events"
        private void frmSearchDCR_Load(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // Localisation comes first, so the captions that follow are already translated.
                oTools.Localize(this, Shared.Enumerators.FormID.Search);
                // The hand-back values are reset each time the form loads, so an earlier use
                // leaves no stale selection or error.
                coDs = null;
                rsErr = string.Empty;
                FillSearchCriteria();
                if (tscmbStatus.Items.Count > 0) tscmbStatus.SelectedIndex = 0;
                if (cboDCRstatus.Items.Count > 0) cboDCRstatus.SelectedIndex = 0;
                // The pickers get today's date but are unchecked, so no raised-on date limits the
                // search until the user ticks one.
                dtpDCRraisedOn.Value = DateTime.Now;
                dtpDCRraisedOn2.Value = DateTime.Now;
                dtpDCRraisedOn.Checked = false;
                dtpDCRraisedOn2.Checked = false;
                tsbNew.Visible = (iForNewDCR == 1);
                // Select stays off until a search returns nodes; tsbtnSearch_Click and the
                // selection handlers turn it on.
                tsbtnSelect.Enabled = false;
                lblMessage.Text = string.Empty;
                // Runs the resize rule once so the window buttons start right; CalledFromExplorer
                // must therefore be set before the form is shown.
                frmSearchDCR_Resize(sender, e);

                CommomSearch oCommon = new CommomSearch(ref oTools);
                oCommon.FillSearchCombo(tsbCmblookFor, CommomSearch.SearhModule.DCR);

                // A failure here only warns: the form still opens, with an empty criteria grid.
                if (LoadCustomProperties(ref sErr) != 1)
                    MessageBox.Show(MsgManager.GetMessage("M_17321") + " " + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        private void frmSearchDCR_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes without touching coDs, so after Load's reset the caller sees null, as
            // on Cancel.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void frmSearchDCR_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Ends the window bookkeeping CommomSearch starts for the explorer's MDI child.
                Shared.UIOperations.Close(this.Text, this, e.CloseReason.ToString());
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        private void frmSearchDCR_Resize(object sender, EventArgs e)
        {
            try
            {
                // The window's own minimise, restore and close buttons are for the explorer's
                // window when it is maximised.
                bool bShow = CalledFromExplorer && this.WindowState == FormWindowState.Maximized;
                tsbMinimize.Visible = bShow;
                tsbRestore.Visible = bShow;
                tsbClose.Visible = bShow;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>Enter in a criterion runs the search.</summary>
        private void Trap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled stops Enter from going on to the control or the form
                // after the search has been started.
                e.Handled = true;
                tsbtnSearch_Click(sender, e);
            }
        }
        #endregion "Form Events"

        #region "Toolbar Events"
        private void TS_DCR_Click(object sender, EventArgs e)
        {
            try
            {
                // A click on the toolbar commits the value still being typed in the criteria grid.
                CPgridView.PostEditor();
            }
            catch { }
        }

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                oTools.Msg("Searching....");
                Cursor.Current = Cursors.WaitCursor;
                // The cell still being edited is committed first, so SearchDCR reads the value
                // just typed.
                CPgridView.PostEditor();
                // Select is off while the search runs and comes back only when the tree has nodes.
                tsbtnSelect.Enabled = false;
                SearchDCR();
                tsbtnSelect.Enabled = xtlDCRSearch.Nodes.Count > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        private void tsbtnSelect_Click(object sender, EventArgs e)
        {
            SelectDCR();
        }

        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Every criterion goes back to its Load state: first list items, empty texts,
                // unchecked dates and check boxes.
                tsbCmblookFor.Text = string.Empty;
                if (tsSearchCryteria.Items.Count > 0) tsSearchCryteria.SelectedIndex = 0;
                if (tscmbStatus.Items.Count > 0) tscmbStatus.SelectedIndex = 0;
                if (cboDCRstatus.Items.Count > 0) cboDCRstatus.SelectedIndex = 0;
                txtDCRrefNo.Text = string.Empty;
                txtCNRefNo.Text = string.Empty;
                txtChangeRequest.Text = string.Empty;
                txtDCRObjectNo.Text = string.Empty;
                txtDCRObjectcRevNo.Text = string.Empty;
                txtDCRraisedBy.Text = string.Empty;
                dtpDCRraisedOn.Checked = false;
                dtpDCRraisedOn2.Checked = false;
                chkDCRsPending.Checked = false;
                chkDCRsContainMyReq.Checked = false;
                if (oDsCustomProperties != null && oDsCustomProperties.Tables.Count > 0)
                {
                    // The typed characteristic values are cleared, but the characteristic rows
                    // stay, so the grid does not have to be reloaded.
                    foreach (DataRow oRow in oDsCustomProperties.Tables[0].Rows)
                        oRow["CHAR_VALUE"] = DBNull.Value;
                    oDsCustomProperties.AcceptChanges();
                }
                // Only the tree is emptied; oDs keeps the last result, and Export checks the node
                // count, so it reports that there is nothing to export.
                xtlDCRSearch.ClearNodes();
                lblMessage.Text = string.Empty;
                tsbtnSelect.Enabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>
        /// Opened for a new change request (iForNewDCR 1): New hands back an empty result, telling
        /// the caller to start a new change request rather than take an existing one.
        /// </summary>
        private void tsbNew_Click(object sender, EventArgs e)
        {
            // Clone gives the result's tables with no rows, or an empty DataSet before any search.
            // Either way the caller gets a non-null coDs with no rows, unlike the null left by
            // Cancel.
            coDs = (oDs != null) ? oDs.Clone() : new DataSet();
            this.Hide();
        }

        private void tsbtnAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                // Both toolbar images are read from this form's own resources.
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchDCR));
                // The image follows the state before the toggle: it shows what the button switches to.
                tsbtnAdvanced.Image = pnlAdvanced.Visible ? (Image)resources.GetObject("tsbtnAdvanced.Image") : (Image)resources.GetObject("toolStripButton3.Image");
                pnlAdvanced.Visible = !pnlAdvanced.Visible;
                // The checked state follows the panel, so the button shows pressed while the
                // advanced criteria are open.
                tsbtnAdvanced.CheckState = pnlAdvanced.Visible ? CheckState.Checked : CheckState.Unchecked;
                // SearchDCR reads either the advanced panel or the toolbar criteria.
                tslLookFor.Enabled = !pnlAdvanced.Visible;
                tsbCmblookFor.Enabled = !pnlAdvanced.Visible;
                tscmbStatus.Enabled = !pnlAdvanced.Visible;
                tsSearchCryteria.Enabled = !pnlAdvanced.Visible;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        private void tsbtnExport_Click(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // Nothing to export before a search or after Clear.
                if (oDs == null || oDs.Tables.Count == 0 || xtlDCRSearch.Nodes.Count == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_4064"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                using (SaveFileDialog oFd = new SaveFileDialog())
                {
                    oFd.RestoreDirectory = true;
                    oFd.Filter = "Excel files (*.xls)|*.xls";
                    // The date is written month-day-two-digit-year in the en-US culture, so the
                    // name has the same shape on any user locale.
                    oFd.FileName = "Change Request Search Results " + DateTime.Now.ToString("MM-dd-yy", CultureInfo.CreateSpecificCulture("en-US"));
                    if (oFd.ShowDialog() != DialogResult.OK)
                        return;
                    string sFileName = oFd.FileName.Trim();
                    // Only an existing file is checked for write access; a new file is written
                    // directly.
                    if (File.Exists(sFileName) && !oTools.CanWrite(sFileName, ref sErr))
                        throw new Exception("The selected file is opened or Read Only. Close the file and try again.");
                    // The tree's own export writes its columns, custom characteristic columns
                    // included.
                    xtlDCRSearch.ExportToXls(sFileName);
                    MessageBox.Show(MsgManager.GetMessage("M_4242"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any failure during export is shown after a general message; no error is logged.
                MessageBox.Show(MsgManager.GetMessage("M_1099") + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // A null coDs tells the caller nothing was chosen.
            coDs = null;
            this.Close();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4354"), 1900022, true) + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // Leaving the maximised state changes the size, and frmSearchDCR_Resize then hides
                // these three buttons again.
                this.WindowState = FormWindowState.Normal;
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Visible = true;
                this.BringToFront();
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4354"), 1900022, true) + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tsbMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                // Minimising also raises the resize handler, which hides these buttons because the
                // form is no longer maximised.
                this.WindowState = FormWindowState.Minimized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4354"), 1900022, true) + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The toolbar shows the status list for the Status criterion, else the look-for box.</summary>
        private void tsSearchCryteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the column part of the item is compared, so a translated caption does not
            // change the test.
            bool bStatus = GetCriterionColumn() == "CR_MST.STATUS";
            tscmbStatus.Visible = bStatus;
            tsbCmblookFor.Visible = !bStatus;
            // Switching to Status always starts from the first status item, and its text change
            // reapplies the status filter.
            if (bStatus && tscmbStatus.Items.Count > 0)
                tscmbStatus.SelectedIndex = 0;
        }

        /// <summary>A look-for value belongs to the criterion it was typed for.</summary>
        private void tsSearchCryteria_TextChanged(object sender, EventArgs e)
        {
            // Clearing the text raises tsbCmblookFor_TextChanged with an empty value, which
            // removes any filter left from the earlier criterion.
            tsbCmblookFor.Text = string.Empty;
        }

        /// <summary>Narrows the shown results as the look-for value is typed (prefix, ignoring case).</summary>
        private void tsbCmblookFor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string sColumn = GetCriterionColumn();
                // The table prefix is dropped to get the result column's name: "CR_MST.CR_REF_NO"
                // becomes "CR_REF_NO", and "OBJECT_NO", which has no dot, gives LastIndexOf -1 and
                // stays whole.
                sColumn = sColumn.Substring(sColumn.LastIndexOf('.') + 1);
                // Empty text, no criterion, the Status criterion, no result, or a column missing
                // from the result all clear the filter instead of failing.
                if (tsbCmblookFor.Text.Length == 0 || sColumn.Length == 0 || sColumn == "STATUS" || oDs == null || oDs.Tables.Count == 0 || !oDs.Tables[0].Columns.Contains(sColumn))
                {
                    FilterResult(string.Empty);
                    return;
                }
                StringBuilder sbValue = new StringBuilder();
                foreach (char c in tsbCmblookFor.Text)
                {
                    // LIKE wildcards and brackets are taken literally.
                    if (c == '*' || c == '%' || c == '[' || c == ']')
                        sbValue.Append('[').Append(c).Append(']');
                    else
                        sbValue.Append(c);
                }
                // CONVERT lets numeric and date columns match as text. For example, typing "A*1"
                // on CR Reference No gives the filter CONVERT(CR_REF_NO, 'System.String') LIKE
                // 'A[*]1%'.
                FilterResult("CONVERT(" + sColumn + ", 'System.String') LIKE '" + oTools.CompileSQL(sbValue.ToString()) + "%'");
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>Narrows the shown results to the chosen status ("&lt;ALL&gt;" shows them all).</summary>
        private void tscmbStatus_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Status eStatus;
                // The text is parsed case-sensitively as a Status name, so "Approved" filters
                // STATUS = 2, while "<ALL>" or any text that is not a name shows every row.
                if (GetCriterionColumn() == "CR_MST.STATUS" && Enum.TryParse(tscmbStatus.Text.Trim(), out eStatus))
                    FilterResult("STATUS = " + ((int)eStatus).ToString());
                else
                    FilterResult(string.Empty);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }
        #endregion "Toolbar Events"

        #region "Advanced Panel Events"
        /// <summary>Takes a change-request text from the narration list as the Change Request criterion.</summary>
        private void btnChangeRequest_Click(object sender, EventArgs e)
        {
            DataSet oDsNarration = null;
            string sErr = string.Empty;
            try
            {
                CommomSearch oSearch = new CommomSearch(ref oTools);
                // Only the first returned row is used; when the narration list returns nothing,
                // the criterion keeps its current text.
                if (oSearch.Get_ChangeRequestNarration(ref oDsNarration, ref sErr) == 1 && oDsNarration != null &&
                    oDsNarration.Tables.Count > 0 && oDsNarration.Tables[0].Rows.Count > 0)
                    txtChangeRequest.Text = oDsNarration.Tables[0].Rows[0]["REQ_NARRATION"].ToString();
                // The narration dialog ends by Hide(), so under Mono the form that its ShowDialog
                // disabled (this one) is not enabled again.
                this.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>
        /// The value cell edits with the editor of the focused characteristic: its list of values,
        /// a date (DATA_TYPE 3), a number (DATA_TYPE 2) or text.
        /// </summary>
        private void CPgridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // No focused row, as in an empty grid, leaves the editor unchanged.
                DataRow oRow = CPgridView.GetFocusedDataRow();
                if (oRow == null)
                    return;
                // A list of values wins over the data type, so a numeric characteristic that has
                // list values still edits through the list button. ColumnEdit covers the whole
                // column, so it is switched on every focus change to suit the focused row.
                if (oTools.ConvertToInt(oRow["LOV_COUNT"].ToString()) > 0)
                    gcCPValue.ColumnEdit = ribtnLov;
                else if (oRow["DATA_TYPE"].ToString() == "3")
                    gcCPValue.ColumnEdit = riDateEditGC;
                else if (oRow["DATA_TYPE"].ToString() == "2")
                    gcCPValue.ColumnEdit = riNumberEditGC;
                else
                    gcCPValue.ColumnEdit = riTextEditGC;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>Picks the value of the focused characteristic from its list of values.</summary>
        private void ribtnLov_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oRow = CPgridView.GetFocusedDataRow();
                if (oRow == null)
                    return;
                // The list is chosen by the focused row's class and characteristic; the using
                // block disposes the hidden list form once it is done.
                using (_frmSearchLOV frmLOV = new _frmSearchLOV(ref oTools, oTools.ConvertToInt(oRow["CLASS_ID"].ToString()), oTools.ConvertToInt(oRow["CHAR_ID"].ToString())))
                {
                    frmLOV.ShowDialog();
                    // The list ends by Hide(), so under Mono this form, which its ShowDialog disabled, is not enabled again.
                    this.Enabled = true;
                    // The value changes only when the list returns a row; otherwise the criterion
                    // stays as it was.
                    if (frmLOV.coDs != null && frmLOV.coDs.Tables.Count > 0 && frmLOV.coDs.Tables[0].Rows.Count > 0)
                    {
                        oRow["CHAR_VALUE"] = frmLOV.coDs.Tables[0].Rows[0]["LOV_VALUE"].ToString();
                        // Accepting the row keeps the chosen value from showing as a pending edit.
                        oRow.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>
        /// Each editor of the criteria grid forwards its keys to Trap_KeyDown, so Enter in any
        /// value cell runs the search just like Enter in the toolbar.
        /// </summary>
        private void riTextValueGC_KeyDown(object sender, KeyEventArgs e)
        {
            Trap_KeyDown(sender, e);
        }

        private void riTextEditGC_KeyDown(object sender, KeyEventArgs e)
        {
            Trap_KeyDown(sender, e);
        }

        private void riNumberEditGC_KeyDown(object sender, KeyEventArgs e)
        {
            Trap_KeyDown(sender, e);
        }

        private void riDateEditGC_KeyDown(object sender, KeyEventArgs e)
        {
            Trap_KeyDown(sender, e);
        }
        #endregion "Advanced Panel Events"

        #region "Result Events"
        /// <summary>Select is enabled while result rows are selected.</summary>
        private void xtlDCRSearch_SelectionChanged(object sender, EventArgs e)
        {
            // Both counts are needed: a leftover selection is ignored once the tree has no nodes.
            tsbtnSelect.Enabled = xtlDCRSearch.Nodes.Count > 0 && xtlDCRSearch.Selection.Count > 0;
        }

        /// <summary>
        /// Moving the focus and clicking re-run the same rule, so Select always follows what is
        /// selected.
        /// </summary>
        private void xtlDCRSearch_AfterFocusNode(object sender, NodeEventArgs e)
        {
            xtlDCRSearch_SelectionChanged(sender, e);
        }

        private void xtlDCRSearch_Click_1(object sender, EventArgs e)
        {
            xtlDCRSearch_SelectionChanged(sender, e);
        }

        private void xtlDCRSearch_MouseDown(object sender, MouseEventArgs e)
        {
            // The press is kept: its click count and place tell a double click on a cell.
            oMEA = e;
        }

        private void xtlDCRSearch_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The kept press with Clicks of 2 is the second press of a double click, and its
                // position is used for the hit test.
                if (oMEA != null && oMEA.Clicks == 2)
                    SelectOnCell(new Point(oMEA.X, oMEA.Y));
            }
            catch { }
        }

        private void xtlDCRSearch_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // DoubleClick carries no position, so the press kept by MouseDown supplies it.
                if (oMEA != null)
                    SelectOnCell(new Point(oMEA.X, oMEA.Y));
            }
            catch { }
        }

        private void xtlDCRSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // MouseDoubleClick carries its own position; for one double click this and the two
                // handlers above can all reach SelectOnCell.
                SelectOnCell(new Point(e.X, e.Y));
            }
            catch { }
        }
        #endregion "Result Events"
    }
}
