/*
 * Lets the user pick one transmittal type row, optionally scoped to a project order and a status
 * group, and returns it through SelectedData. On load the form reads a configuration flag, picks a
 * status radio button from iTransCategory, and resolves the order ID. It then fetches type and
 * status rows through the Nucleus gateway into oDsTypeDetailsNucleus and adds one status-less row
 * per order and type. FillGridNew filters that cache by the checked radio button into oDGridData
 * and binds the grid, and Load may then narrow the grid to one order. The radio buttons refilter
 * the same cache, while removing the project refetches it for all orders. A second, query-based
 * loader (FillGridOld, lnklblClearFilters_LinkClicked and AddBlankLCSRow) builds the grid from
 * direct SQL or the project query and binds a plain table instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Search
{
    public partial class frmSelectProjectBasedTransmittalType : Form
    {
        /// <summary>
        /// Supplied by the second constructor. Every data call, int conversion and CompileSQL
        /// escaping of RowFilter and SQL literals goes through it, so it must be set before Load
        /// runs.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// Read only by FillGridOld and lnklblClearFilters_LinkClicked. 0 takes the Nucleus project
        /// query, 1 builds direct SQL restricted to TRANSMITTAL_TYPE_MSTR.CATEGORY=1, and any other
        /// value builds no query text.
        /// </summary>
        public int iCategory = -1;
        /// <summary>
        /// Chooses the starting radio button in Load: 1 or less (including the default -1) checks
        /// rdbWip, 2 checks rdbRel and 3 checks rdbFinalRel. It is offset by one from STATUS_TYPE,
        /// so iTransCategory 2 ends up keeping STATUS_TYPE 1 rows.
        /// </summary>
        public int iTransCategory = -1;
        /// <summary>
        /// Type code that the grid can be narrowed to. Load and FillGridNew apply it only when
        /// bCalledFromLCSForUpdation is set, while FillGridOld applies it whenever it is non-empty.
        /// It is always escaped with CompileSQL before going into a RowFilter literal.
        /// </summary>
        public string sTransCode = string.Empty;
        /// <summary>
        /// When true, the grid keeps only rows whose TRANS_CODE equals sTransCode, and also whose
        /// ORDER_ID equals TransOrderID when that is positive. Load also hides the show-my-projects
        /// box.
        /// </summary>
        public bool bCalledFromLCSForUpdation = false;
        /// <summary>
        /// Set in Load when CONFIG_DOC.ALLOW_STATUS_INDPNDNT_LCS converts to 1. While set, the Wip
        /// button adds no status clause, so rows of every STATUS_TYPE are listed, and FillGridNew
        /// enables all three buttons.
        /// </summary>
        private bool bAllTypeLCSforGenCat = false;
        /// <summary>
        /// Its first table backs the grid. FillGridNew replaces the whole DataSet with a filtered
        /// copy each time, and SelectType clones its schema to build the result, so the grid's rows
        /// must come from a table with these columns.
        /// </summary>
        private System.Data.DataSet oDGridData = null;
        #region PROPERTIES

        /// <summary>
        /// Order given by the caller as text. Load treats any non-empty value as a fixed project
        /// and, when TransOrderID is 0 or less, converts it to the order ID, so "42" becomes order
        /// 42.
        /// </summary>
        public string OrderNumber
        {
            get
            {
                return sOrderNumber;
            }
            set
            {
                sOrderNumber = value;
            }

        }
        
        /// <summary>
        /// Load forces this to true whenever OrderNumber is non-empty, whatever the caller set.
        /// FillGridOld and the clear-filters handler use it to query only that order's types.
        /// </summary>
        public bool HasProject
        {
            get
            {
                return bHasProject;
            }
            set
            {
                bHasProject = value;
            }

        }

        /// <summary>
        /// Order that scopes the Nucleus fetch and the grid filter. Any value of 0 or less,
        /// including the default -2, means no order. btnRemoveProject_Click resets it to -2.
        /// </summary>
        public int TransOrderID
        {
            get
            {
                return iTransOrderID;
            }
            set
            {
                iTransOrderID = value;
            }
        }
     
        /// <summary>
        /// Defaults to true. In the query-based path with no project, false lists types per project
        /// under project security and shows the project column. True lists types with ORDER_ID -1
        /// and hides both the project column and the show-my-projects box.
        /// </summary>
        public bool HasDocument
        {
            get
            {
                return bHasDocument;
            }
            set
            {
                bHasDocument = value;
            }
        }

        /// <summary>
        /// Result of the dialog. It starts as a DataSet with no tables and is replaced only by
        /// SelectType, so unless the caller assigned it, Tables.Count of 0 after the form closes
        /// means nothing was picked.
        /// </summary>
        public DataSet SelectedData
        {
            get
            {
                return oDsSelectedData;
            }
            set
            {
                oDsSelectedData = value;
            }
        }

        /// <summary>
        /// Plain accessor for oDsProjectTRTypeData, which starts as an empty DataSet.
        /// </summary>
        public DataSet ProjectTRTypeData
        {
            get
            {
                return oDsProjectTRTypeData;
            }
            set
            {
                oDsProjectTRTypeData = value;
            }
        }
        #endregion

        #region PRIVATE VARIABLES
        private string sOrderNumber = string.Empty;
        private bool bHasProject = false;
        /// <summary>
        /// -2 is the no-order value that Load, GetDataFromNucleus and btnRemoveProject_Click all
        /// test with "greater than 0".
        /// </summary>
        private int iTransOrderID = -2;
        private bool bHasDocument = true;
        #endregion

        #region VARIABLES
        System.Data.DataSet oDsSelectedData = new DataSet();
        /// <summary>
        /// Cache of Nucleus type and status rows for the current order scope. GetDataFromNucleus
        /// replaces and reshapes it, while FillGridNew only changes its DefaultView.RowFilter and
        /// copies the visible rows. That is why switching radio buttons needs no new fetch.
        /// </summary>
        System.Data.DataSet oDsTypeDetailsNucleus = new DataSet();
        System.Data.DataSet oDsProjectTRTypeData = new DataSet();
        #endregion
        #region PRIVATE AND PUBLIC DECLARATIONS

        /// <summary>
        /// Leaves oTools null. Load's first oTools call then throws and Load's catch absorbs it, so
        /// with this overload the form opens with an empty grid.
        /// </summary>
        public frmSelectProjectBasedTransmittalType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's tools reference. The ref parameter is only read here and the caller's
        /// variable is never reassigned.
        /// </summary>
        public frmSelectProjectBasedTransmittalType(ref Shared.Tools rTools)
        {
            InitializeComponent();
            this.oTools = rTools;

        }

        #endregion

        /// <summary>
        /// Prepares the dialog in a fixed order: detach the radio handlers, read the configuration
        /// flag, pick the radio button, resolve the order ID, fetch and reshape the data, fill the
        /// grid, then narrow it to the order. An exception stops the remaining steps without a
        /// message, but the finally block still reattaches the handlers.
        /// </summary>
        private void frmSelectProjectBasedTransmittalType_Load(object sender, EventArgs e)
        {
            int iretval = -1;
            string sErrmsg = string.Empty;
            try
            {
                // Detached so that checking a button below does not run FillGridNew before
                // GetDataFromNucleus has filled oDsTypeDetailsNucleus. The finally block
                // reattaches them.
                rdbRel.CheckedChanged -= new System.EventHandler(this.rdbRel_CheckedChanged);
                rdbWip.CheckedChanged -= new System.EventHandler(this.rdbWip_CheckedChanged);
                rdbFinalRel.CheckedChanged -= new System.EventHandler(this.rdbFinalRel_CheckedChanged);
                // Puts all three status choices back to enabled and visible, whatever state they
                // had before Load.
                this.rdbFinalRel.Enabled = true;
                this.rdbRel.Enabled = true;
                this.rdbWip.Enabled = true;
                this.rdbFinalRel.Visible = true;
                this.rdbRel.Visible = true;
                this.rdbWip.Visible = true;
                // Only a value that converts to 1 sets bAllTypeLCSforGenCat. Any other value
                // leaves the Wip filter restricted to STATUS_TYPE 0 or null.
                string strSQL =  @"SELECT ALLOW_STATUS_INDPNDNT_LCS FROM CONFIG_DOC";
                string sRetVal = string.Empty;
                oTools.GetFieldValue(strSQL, ref sRetVal, ref sErrmsg);
                if (oTools.ConvertToInt(sRetVal) == 1)
                {
                    bAllTypeLCSforGenCat = true;
                }

                // Example: iTransCategory 3 checks rdbFinalRel, so FillGridNew later keeps rows
                // with STATUS_TYPE 2 or null. Values above 3 leave the designer's default, rdbWip.
                if (iTransCategory <= 1)
                    rdbWip.Checked = true;
                else if (iTransCategory == 2)
                    rdbRel.Checked = true;
                else if (iTransCategory == 3)
                    rdbFinalRel.Checked = true;

                // A non-empty OrderNumber means the caller fixed the project. The show-my-projects
                // box is hidden and HasProject is forced on.
                if (sOrderNumber != null && sOrderNumber.Length > 0)
                {
                    bHasProject = true;
                    chkshowmyprojects.Visible = false;
                    // An explicit positive TransOrderID wins; only when it is 0 or less is the
                    // order number text converted to the ID.
                    if (iTransOrderID <= 0)
                        iTransOrderID = oTools.ConvertToInt(sOrderNumber);

                    // to show order no. wise 
                    txtOrderNo.Tag = iTransOrderID;
                }

                // A positive ID fetches only that order; otherwise the no-order value -2 is
                // passed. GetDataFromNucleus touches txtOrderNo only for IDs above 0.
                if (iTransOrderID > 0)
                    GetDataFromNucleus(iTransOrderID);
                else
                    GetDataFromNucleus(-2);

                // Builds oDGridData and binds the grid using whichever radio button was checked
                // above.
                FillGridNew();

                // The order number is looked up in the already filtered grid data. If the status
                // filter removed every row of this order, nothing is found, txtOrderNo keeps what
                // GetDataFromNucleus set, and no order filter is added.
                if (iTransOrderID > 0)
                {
                    // find order no accordingly tag
                    System.Data.DataRow[] dr = oDGridData.Tables[0].Select("ORDER_ID=" + iTransOrderID.ToString());
                    string sOrderno = string.Empty;
                    if (dr.Length > 0)
                    {
                        sOrderno = dr[0]["ORDER_NO"].ToString().Trim();
                    }
                    if (sOrderno.Length > 0)
                    {
                        txtOrderNo.Text = sOrderno;
                        txtOrderNo.Tag = iTransOrderID;
                        // In update mode the view is narrowed to this order and type code.
                        // FillGridNew has already set the same filter, so this rebinds the same
                        // rows and expands the groups.
                        if (bCalledFromLCSForUpdation)
                        {
                            oDGridData.Tables[0].DefaultView.RowFilter = "ORDER_ID = " + iTransOrderID + " AND TRANS_CODE = '" +
                                                                        oTools.CompileSQL(sTransCode) + "'";
                            grdTransmittalType.DataSource = oDGridData.Tables[0].DefaultView;
                            gvTransmittalType.ExpandAllGroups();
                            chkshowmyprojects.Visible = false;
                        }
                        else
                        {
                            // Otherwise the grid's own column filter is used, so the user sees it
                            // in the grid. The first string is the filter criteria, which matches
                            // sOrderno exactly because it has no wildcard. The second string is
                            // the text the grid shows for the filter.
                            gvTransmittalType.ActiveFilter.Add(gvTransmittalType.Columns["ORDER_NO"],
                                                               new DevExpress.XtraGrid.Columns.ColumnFilterInfo(
                                                                   "ORDER_NO Like '" + sOrderno + "'",
                                                                   "[Project ID] like '" + txtOrderNo.Text.Trim() +
                                                                   "'"));
                        }
                    }
                }
                else
                {
                    // With no order, update mode still narrows the grid to the one type code
                    // across all orders.
                    if (bCalledFromLCSForUpdation)
                    {
                        oDGridData.Tables[0].DefaultView.RowFilter = "TRANS_CODE = '" + oTools.CompileSQL(sTransCode) + "'";
                        grdTransmittalType.DataSource = oDGridData.Tables[0].DefaultView;
                        gvTransmittalType.ExpandAllGroups();
                        chkshowmyprojects.Visible = false;
                    }
                }

            }
            catch (Exception fEx)
            {

            }
            finally
            {
                // Runs even after an exception, so from now on the radio buttons always drive
                // FillGridNew.
                this.rdbRel.CheckedChanged +=
                    new System.EventHandler(this.rdbRel_CheckedChanged);
                this.rdbWip.CheckedChanged +=
                    new System.EventHandler(this.rdbWip_CheckedChanged);
                this.rdbFinalRel.CheckedChanged +=
                    new System.EventHandler(this.rdbFinalRel_CheckedChanged);
            }
          
        }

        /// <summary>
        /// Fetches type and status rows for one order, or for the no-order value, into a fresh
        /// oDsTypeDetailsNucleus. It then reshapes the first table: renames TRANS_TYPE_CODE, adds
        /// IS_PROJECT_RESOURCE, drops NOT_REQUIRED rows and adds one status-less row per order and
        /// type. The parameter is reused inside the loop as the previous-group marker. An exception
        /// ends the method quietly, leaving the table in whatever state was reached.
        /// </summary>
        private void GetDataFromNucleus(int iOrder_id)
        {
            try
            {
                int iOrderID = -2;
                string sMessage = string.Empty;

                Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                Shared.NucleusEnumerators.ReturnCode_Nucleus eReturnCode
                                                                   = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
                // Each fetch starts from a new empty DataSet rather than the previous order's
                // rows.
                oDsTypeDetailsNucleus =new DataSet();
                eReturnCode = oProject.GetGroupWiseTransmittalTypeLCSForProject(iOrder_id, oTools.LoginName,
                                                                      ref oDsTypeDetailsNucleus,
                                                                      ref sMessage);
                // A failed call shows the gateway's message as information and returns before any
                // reshaping.
                if (eReturnCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                    return;
                }

                // No tables means there is nothing to reshape; FillGridNew will then also return
                // early at its own check.
                if (oDsTypeDetailsNucleus == null || oDsTypeDetailsNucleus.Tables.Count == 0) return;

                // Only a real order updates the text box. It shows the order number when the first
                // row belongs to this order; otherwise it clears both text and tag, and
                // btnRemoveProject_Click then finds no order to remove.
                if (iOrder_id > 0)
                {
                    if (oDsTypeDetailsNucleus.Tables[0].Rows.Count > 0 && 
                        oTools.ConvertToInt(oDsTypeDetailsNucleus.Tables[0].Rows[0]["ORDER_ID"].ToString()) == iOrder_id)
                    {
                        txtOrderNo.Text = oDsTypeDetailsNucleus.Tables[0].Rows[0]["ORDER_NO"].ToString();
                        txtOrderNo.Tag = iOrder_id;
                    }
                    else
                    {
                        txtOrderNo.Text = string.Empty;
                        txtOrderNo.Tag = null;
                    }
                }
                // Column add:: 08/10/2015
                if (oDsTypeDetailsNucleus.Tables[0].Columns.Contains("TRANS_TYPE_CODE"))
                {
                    // Renamed only when TRANS_CODE is absent, so the grid column and the
                    // TRANS_CODE RowFilter literals in Load and FillGridNew find their column.
                    if (!oDsTypeDetailsNucleus.Tables[0].Columns.Contains("TRANS_CODE"))
                    {
                        oDsTypeDetailsNucleus.Tables[0].Columns["TRANS_TYPE_CODE"].ColumnName = "TRANS_CODE";
                        
                    }
                }
                // Column add:: 08/10/2015
                if (!oDsTypeDetailsNucleus.Tables[0].Columns.Contains("IS_PROJECT_RESOURCE"))
                {
                    // Added empty when the gateway omits it, so every row then holds null there.
                    oDsTypeDetailsNucleus.Tables[0].Columns.Add("IS_PROJECT_RESOURCE", typeof(int));
                }
                
                // Sorting by ORDER_ID then TRANS_TYPE_ID puts the rows of one order and type next
                // to each other in the copied table. The group loop below relies on this to detect
                // a new group when either value changes.
                oDsTypeDetailsNucleus.Tables[0].DefaultView.Sort = "ORDER_ID,TRANS_TYPE_ID";
                DataTable dt = oDsTypeDetailsNucleus.Tables[0].DefaultView.ToTable();

                System.Data.DataTable dtGroupBased = new DataTable();
                System.Data.DataRow[] dr = null;

                // Clone copies columns only, so both helper tables start empty with the source
                // schema and their rows can later be merged back.
                dtGroupBased = oDsTypeDetailsNucleus.Tables[0].Clone();

                System.Data.DataTable dtGrpBasedTemp = new DataTable();
                dtGrpBasedTemp = oDsTypeDetailsNucleus.Tables[0].Clone();

                if (dt != null && dt.Rows.Count > 0)
                {
                    // Rows marked NOT_REQUIRED=1 are removed from the sorted copy by walking the
                    // selected array from its end.
                    dr = dt.Select("NOT_REQUIRED=1");
                    if (dr.Length > 0)
                    {
                        for (int count = dr.Length - 1; count >= 0; count--)
                        {
                            dt.Rows.Remove(dr[count]);
                        }
                        dt.AcceptChanges();
                    }

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The source table is emptied and refilled from the pruned copy, so the
                        // group step and FillGridNew see no NOT_REQUIRED rows.
                        oDsTypeDetailsNucleus.Tables[0].Rows.Clear();
                        oDsTypeDetailsNucleus.Tables[0].Merge(dt);

                    }

                    oDsTypeDetailsNucleus.Tables[0].DefaultView.Sort = "ORDER_ID,TRANS_TYPE_ID";

                    // Both markers start at -2, so the first row opens a group unless its ORDER_ID
                    // and TRANS_TYPE_ID both also convert to -2.
                    iOrder_id = -2;
                    iOrderID = -2;
                    int iTrans_id = -2;
                    int iTransTypeID = -2;

                    dtGrpBasedTemp.Rows.Clear();
                    dt.Rows.Clear();
                    DataRow dRow = null;
                    int iIsLCSMandatory = 0;

                    // When IS_LCS_MANDATORY exists, the view hides rows where it equals 1, so dt
                    // holds none of them and they get no status-less companion. The table itself
                    // still has them, and clearing the filter later makes them visible to
                    // FillGridNew.
                    if (dt.Columns.Contains("IS_LCS_MANDATORY"))
                    {
                        oDsTypeDetailsNucleus.Tables[0].DefaultView.RowFilter = "IS_LCS_MANDATORY<>1";
                    }

                    dt = oDsTypeDetailsNucleus.Tables[0].DefaultView.ToTable();

                    System.Data.DataRow[] drGrpNull = null;
                    // Walks the sorted rows. A row whose ORDER_ID or TRANS_TYPE_ID differs from
                    // the previous row's starts a new group, so each group is examined once.
                    for (int Count = 0; Count < dt.Rows.Count; Count++)
                    {
                        iIsLCSMandatory = 0;
                        if (dt.Columns.Contains("IS_LCS_MANDATORY"))
                        {

                            // Mandatory rows are skipped before the markers are updated, so the
                            // next row is compared with the last non-mandatory row.
                            iIsLCSMandatory = oTools.ConvertToInt(dt.Rows[Count]["IS_LCS_MANDATORY"].ToString());
                            if (iIsLCSMandatory == 1)
                                continue;
                        }
                        if (iIsLCSMandatory == 1)
                            continue;

                        iOrderID = oTools.ConvertToInt(dt.Rows[Count]["ORDER_ID"].ToString());
                        iTransTypeID = oTools.ConvertToInt(dt.Rows[Count]["TRANS_TYPE_ID"].ToString());

                        if (iOrderID != iOrder_id || iTransTypeID != iTrans_id)
                        {
                            dtGrpBasedTemp.Rows.Clear();
                            // All rows of this group; the array cannot be empty because it
                            // includes the current row.
                            dr = dt.Select("TRANS_TYPE_ID=" + iTransTypeID + " AND ORDER_ID=" + iOrderID);
                            if (dr.Length > 0)
                            {
                                // If any row of the group already has a null STATUS_CODE, the
                                // group already has its blank row and nothing is added.
                                drGrpNull = dt.Select(" STATUS_CODE IS NULL AND TRANS_TYPE_ID=" + iTransTypeID +
                                                      " AND ORDER_ID=" + iOrderID);
                                if (drGrpNull.Length == 0)
                                {
                                    // CopyToDataTable makes new rows, so clearing the status here
                                    // leaves the source untouched. Example: order 5, type 7 with
                                    // STATUS_CODE values A and B and no null gives one extra row
                                    // copied from the first with STATUS_CODE, STATUS_DESC and
                                    // STATUS_TYPE cleared. FillGridNew's filters all accept
                                    // STATUS_TYPE IS NULL, so this row shows under every radio
                                    // button.
                                    dtGrpBasedTemp = dr.CopyToDataTable();

                                    dRow = dtGrpBasedTemp.Rows[0];
                                    dRow["STATUS_CODE"] = System.DBNull.Value;
                                    dRow["STATUS_DESC"] = System.DBNull.Value;
                                    dRow["STATUS_TYPE"] = System.DBNull.Value;
                                    dtGroupBased.ImportRow(dRow);
                                }
                            }
                        }
                        iOrder_id = iOrderID;
                        iTrans_id = iTransTypeID;

                    }
                    
                    // The collected blank rows are merged into the source table beside the status
                    // rows.
                    if (dtGroupBased != null && dtGroupBased.Rows.Count > 0)
                    {
                        oDsTypeDetailsNucleus.Tables[0].Merge(dtGroupBased);
                    }


                    // Clears the mandatory filter and leaves the view sorted by order number,
                    // description and status code. FillGridNew then sets its own RowFilter on this
                    // same view.
                    oDsTypeDetailsNucleus.Tables[0].DefaultView.RowFilter = "";
                    oDsTypeDetailsNucleus.Tables[0].DefaultView.Sort = "ORDER_NO,TRANS_DESC,STATUS_CODE";
                }

            }
            catch (Exception fEx)
            {

            }
        }
        /// <summary>
        /// Both this button and a grid double click go through SelectType.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectType();
        }

        /// <summary>
        /// Closes without changing SelectedData, so the caller sees the value it had before.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A double click on a group row does nothing, because SelectType only takes handles above
        /// -1 and group rows have negative handles.
        /// </summary>
        private void grdTransmittalType_DoubleClick(object sender, EventArgs e)
        {
            SelectType();
        }

        /// <summary>
        /// The checkbox state is read only when FillGridOld or the clear-filters handler runs;
        /// changing it does not reload anything.
        /// </summary>
        private void chkshowmyprojects_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Set by FillGridOld from CONFIG_DOC.ALLOW_STATUS_INDPNDNT_LCS, where a value of exactly
        /// "1" makes it true. In FillGridOld its two branches filter the same way and differ only
        /// in enabling the radio buttons.
        /// </summary>
        private bool bEnableRadiobuttons = false;

        /// <summary>
        /// Rebuilds oDGridData from the cached oDsTypeDetailsNucleus using the checked radio button
        /// and binds the grid to its DefaultView. It makes no data call, so it can run on every
        /// radio change. The RowFilter it builds stays on the cache's DefaultView. An exception
        /// ends it quietly and leaves the previous binding in place.
        /// </summary>
        private void FillGridNew()
        {
            string sSQLFilter = string.Empty;

            string strSQL = string.Empty;
            string sWhere = string.Empty;
           
            try
            {
                
                // Before a successful fetch there is no table, so the grid is left as it is.
                if (oDsTypeDetailsNucleus == null || oDsTypeDetailsNucleus.Tables.Count == 0)
                {
                    return;
                }

                // Rows with an empty description are always dropped, whatever the status choice.
                sWhere = "TRANS_DESC<>'' ";

                // Each status clause keeps the button's STATUS_TYPE plus the null-status rows from
                // GetDataFromNucleus. Example: rdbRel gives "TRANS_DESC<>'' AND (STATUS_TYPE=1 OR
                // STATUS_TYPE IS NULL)". With bAllTypeLCSforGenCat set, Wip adds no clause and
                // lists every status type.
                if (rdbWip.Checked)
                {
                    if(!bAllTypeLCSforGenCat)
                        sWhere += " AND (STATUS_TYPE=0 OR STATUS_TYPE IS NULL)  " ;
                }
                else if (rdbRel.Checked)
                    sWhere += " AND (STATUS_TYPE=1 OR STATUS_TYPE IS NULL)  " ;

                else if (rdbFinalRel.Checked)
                    sWhere += " AND (STATUS_TYPE=2  OR STATUS_TYPE IS NULL) ";

                // With the configuration flag set, all three buttons are enabled on every call;
                // otherwise their Enabled state is left unchanged.
                if (bAllTypeLCSforGenCat)
                {
                    rdbWip.Enabled = true;
                    rdbRel.Enabled = true;
                    rdbFinalRel.Enabled = true;

                }
                else
                {

                }

                // ToTable copies the filtered and sorted rows, and Copy gives oDGridData a
                // separate table. Filters set later on the grid's view therefore do not change the
                // cache.
                oDsTypeDetailsNucleus.Tables[0].DefaultView.RowFilter = sWhere;
                DataTable dtFilter = oDsTypeDetailsNucleus.Tables[0].DefaultView.ToTable();
                oDGridData = new DataSet();
                oDGridData.Tables.Add(dtFilter.Copy());

                // Update mode narrows the new table to the caller's type code, and to the order
                // when one is known. This binding is then replaced below by the same view with a
                // sort added.
                if (bCalledFromLCSForUpdation)
                {
                    if (iTransOrderID > 0)
                    {
                        oDGridData.Tables[0].DefaultView.RowFilter = "ORDER_ID = " + iTransOrderID + " AND TRANS_CODE = '" +
                                                                    oTools.CompileSQL(sTransCode) + "'";
                        grdTransmittalType.DataSource = oDGridData.Tables[0].DefaultView;
                        gvTransmittalType.ExpandAllGroups();
                    }
                    else
                    {
                        oDGridData.Tables[0].DefaultView.RowFilter = "TRANS_CODE = '" + oTools.CompileSQL(sTransCode) + "'";
                        grdTransmittalType.DataSource = oDGridData.Tables[0].DefaultView;
                        gvTransmittalType.ExpandAllGroups();
                    }
                }

                // The sort applies to the same DefaultView, so any update-mode RowFilter set above
                // stays in force. ExpandAllGroups opens every group in the grid.
                oDGridData.Tables[0].DefaultView.Sort = "ORDER_NO,TRANS_DESC,STATUS_CODE ";
                grdTransmittalType.DataSource = oDGridData.Tables[0].DefaultView;
                gvTransmittalType.ExpandAllGroups();
            }
            catch (Exception fEx)
            {

            }
           
        }

        /// <summary>
        /// Alternative loader that builds the grid from direct queries or the Nucleus project query
        /// instead of the cache. Category 0 fetches project types through the gateway and reads the
        /// configuration flag into bEnableRadiobuttons. Category 1 builds one SQL statement from
        /// HasProject and HasDocument. The SQL result wins when it has rows, otherwise the project
        /// dataset is used. Either one gets blank status rows from AddBlankLCSRow, a status filter
        /// from iTransCategory, an optional TRANS_CODE filter and a TRANS_DESC sort, and is then
        /// bound as a plain table. An exception ends it quietly.
        /// </summary>
        private void FillGridOld()
        {
            System.Data.DataSet oDGridDataProj = new System.Data.DataSet();
            string[] sSQL = new string[1];
            string sErr = string.Empty;
            int iRetVal = -1;
            // Replaced up front, so the grid data never mixes with a previous load.
            oDGridData = new System.Data.DataSet();

            string strBaseValue = "";
            try
            {
                #region IF PROJECT NOT SELECTED

                if (iCategory == 0)
                {
                    Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                    Shared.NucleusEnumerators.ReturnCode_Nucleus eReturnCode
                                                                = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
                    string sLoginName = string.Empty;
                    string sMessage = string.Empty;

                    int iOrderID = 0;

                    // A non-numeric OrderNumber parses to 0, which is treated as no order.
                    Int32.TryParse(sOrderNumber.ToString(), out iOrderID);
                    rdbFinalRel.Visible = true;
                    rdbRel.Visible = true;
                    rdbWip.Visible = true;

                    // Calls the project query rather than the LCS one used by GetDataFromNucleus.
                    eReturnCode = oProject.GetGroupWiseTransmittalTypeForProject(iOrderID, oTools.LoginName,
                                                                        ref oDGridDataProj,
                                                                        ref sMessage);
                    if (eReturnCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed)
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                    }
                    else
                    {

                        // Columns are aligned only when rows came back: TRANS_TYPE_CODE becomes
                        // TRANS_CODE if that is missing, and an empty int IS_PROJECT_RESOURCE
                        // column is added, as in GetDataFromNucleus.
                        if (oDGridDataProj != null && oDGridDataProj.Tables.Count > 0 && oDGridDataProj.Tables[0].Rows.Count > 0)
                        {
                            // Column add:: 08/10/2015
                            if (oDGridDataProj.Tables[0].Columns.Contains("TRANS_TYPE_CODE"))
                            {
                                if (!oDGridDataProj.Tables[0].Columns.Contains("TRANS_CODE"))
                                {
                                    oDGridDataProj.Tables[0].Columns["TRANS_TYPE_CODE"].ColumnName = "TRANS_CODE";
                                    
                                }
                            }
                            // Column add:: 08/10/2015
                            if (!oDGridDataProj.Tables[0].Columns.Contains("IS_PROJECT_RESOURCE"))
                            {
                                oDGridDataProj.Tables[0].Columns.Add("IS_PROJECT_RESOURCE", typeof(int));
                            }
                        }

                        // With no order and show-my-projects checked, only rows where IS_EXISTS
                        // and IS_PROJECT_RESOURCE are both 1 are kept, and project grouping is
                        // dropped. Unchecked, rows are grouped by project and then by description.
                        if (iOrderID == 0)
                        {

                            if (chkshowmyprojects.Checked)
                            {
                                oDGridDataProj.Tables[0].DefaultView.RowFilter = "IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1";
                                oDGridDataProj.AcceptChanges();
                                grdcProjectNo.GroupIndex = -1;
                                grdcdescription.GroupIndex = 1;
                            }
                            else if (!chkshowmyprojects.Checked)
                            {
                                grdcProjectNo.GroupIndex = 0;
                                grdcdescription.GroupIndex = 1;
                            }
                            
                        }
                        else if (iOrderID > 0)
                        {
                            // For one order, the resource filter is used only if at least one row
                            // passes it. An order where no row passes still lists its CATEGORY = 0
                            // types instead of nothing.
                            string strFilter = string.Empty;
                            System.Data.DataRow[] dr = null;
                            dr=oDGridDataProj.Tables[0].Select(" IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1");
                            if(dr != null && dr.Length>0)
                                strFilter = " AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1";

                            if (strFilter.Length > 0)
                            {
                                oDGridDataProj.Tables[0].DefaultView.RowFilter = "CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1";
                            }
                            else
                            {
                                oDGridDataProj.Tables[0].DefaultView.RowFilter = "CATEGORY = 0";
                            }
                            oDGridDataProj.AcceptChanges();
                            grdcProjectNo.GroupIndex = -1;
                            grdcdescription.GroupIndex = 1;
                        }

                        #region Check for radiobutton visibility
                        // visibility of status according to configuration table
                        System.Data.DataSet oDs = new DataSet();
                        string[] sSQL1 = new string[1];
                        // Reads the same configuration flag as Load, here through GetData.
                        sSQL1[0] = @"*,SELECT ALLOW_STATUS_INDPNDNT_LCS FROM CONFIG_DOC";
                        iRetVal = oTools.GetData(oTools.Native, sSQL1, ref oDs, ref sErr);
                        // A failing read becomes an exception that the outer catch absorbs, so
                        // nothing is bound.
                        if (iRetVal <= 0 && sErr.Length > 0)
                        {
                            throw new Exception(sErr);
                        }
                        if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                        {
                            bEnableRadiobuttons = oDs.Tables[0].Rows[0]["ALLOW_STATUS_INDPNDNT_LCS"].ToString() == "1" ? true : false;
                        }
                        #endregion
                    }


                }
                else if (iCategory == 1)
                {
                    #region IF FOR DOCUMENTS
                    // Always true inside this branch, so strBaseValue becomes " AND
                    // TRANSMITTAL_TYPE_MSTR.CATEGORY=1 ".
                    if (iCategory >= 0)
                        strBaseValue = " AND TRANSMITTAL_TYPE_MSTR.CATEGORY=" + iCategory + " ";

                    if (!bHasProject)
                    {
                        if (!bHasDocument)
                        {
                            // Returns SQL text, not IDs. The order-ID SELECT is placed inside
                            // IN(...) and runs as a subquery.
                            string sProjectID = GetProjectBaseOnProjectSecurity();
                           
                            sSQL[0] = @"*, SELECT 0 as ICHK, TRANSMITTAL_TYPE_MSTR.TRANS_CODE, TRANSMITTAL_TYPE_MSTR.TRANS_DESC, TRANSMITTAL_TEMPLATE.TEMPLATE_ID, TRANSMITTAL_TEMPLATE.TEMPLATE_NAME, TRANSMITTAL_TEMPLATE.TEMPLATE_FILE_ID, ORDER_TRANSMITTAL_TYPES.ORDER_ID,ORDER_MASTER.ORDER_NO  ,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID  FROM  TRANSMITTAL_TEMPLATE RIGHT OUTER JOIN  TRANSMITTAL_TYPE_MSTR ON TRANSMITTAL_TEMPLATE.TEMPLATE_ID = TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID  INNER JOIN  ORDER_TRANSMITTAL_TYPES on TRANSMITTAL_TYPE_MSTR.TRANS_CODE=ORDER_TRANSMITTAL_TYPES.TRANS_TYPE_CODE  INNER JOIN ORDER_MASTER on ORDER_MASTER.ORDER_ID=ORDER_TRANSMITTAL_TYPES.ORDER_ID WHERE ORDER_MASTER.ORDER_ID IN(" + sProjectID + ") " + strBaseValue + "";
                            
                            // Unless show-my-projects is checked, every type of the category is
                            // appended with ORDER_ID -1 and an empty ORDER_NO. UNION drops rows
                            // that are exact duplicates.
                            if (!chkshowmyprojects.Checked)
                            {
                                string strFurther = @" UNION SELECT 0 AS ICHK, TRANS_CODE,TRANS_DESC,NULL AS TEMPLATE_ID,NULL AS TEMPLATE_NAME,NULL AS TEMPLATE_FILE_ID,-1 AS ORDER_ID,'' AS ORDER_NO ,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID FROM TRANSMITTAL_TYPE_MSTR";
                                
                                sSQL[0] += strFurther;

                                if (strBaseValue.Trim().Length > 0)
                                {
                                    sSQL[0] += " WHERE  TRANSMITTAL_TYPE_MSTR.CATEGORY= " + iCategory;
                                }
                            }

                        }
                        else
                        {
                            // With a document context, types are listed without any order, each
                            // with ORDER_ID -1 and ORDER_NO ''.
                            sSQL[0] = @"*,SELECT 0 AS ICHK, TRANS_CODE,TRANS_DESC,TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID,TEMPLATE_NAME,TEMPLATE_FILE_ID,-1 AS ORDER_ID,'' AS ORDER_NO,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID from TRANSMITTAL_TYPE_MSTR LEFT  JOIN TRANSMITTAL_TEMPLATE ON TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID = TRANSMITTAL_TEMPLATE.TEMPLATE_ID ";

                            if (strBaseValue.Trim().Length > 0)
                            {
                                sSQL[0] += " WHERE TRANSMITTAL_TYPE_MSTR.CATEGORY=" + iCategory;
                            }
                        }
                    }
                    else
                    {
                        // The T-SQL IF picks one of two queries. When the order's PROJECT_ENQUIRY
                        // is not 1, it lists types linked to that order only. Otherwise it lists
                        // types linked to any order, with the category condition attached to the
                        // join's ON clause. A NULL PROJECT_ENQUIRY or an unknown order makes the
                        // comparison unknown, so the ELSE query runs.
                        sSQL[0] = @"*,IF((SELECT PROJECT_ENQUIRY FROM ORDER_MASTER WHERE ORDER_ID = " + oTools.ConvertToInt(sOrderNumber).ToString() + @") != 1) 

 BEGIN
SELECT DISTINCT TRANSMITTAL_TYPE_MSTR.TRANS_CODE,0 as ICHK, TRANSMITTAL_TYPE_MSTR.TRANS_DESC, TRANSMITTAL_TEMPLATE.TEMPLATE_ID, TRANSMITTAL_TEMPLATE.TEMPLATE_NAME, TRANSMITTAL_TEMPLATE.TEMPLATE_FILE_ID,ORDER_TRANSMITTAL_TYPES.ORDER_ID,ORDER_MASTER.ORDER_NO  ,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID 
FROM   ORDER_TRANSMITTAL_TYPES 
INNER JOIN ORDER_MASTER on ORDER_MASTER.ORDER_ID=ORDER_TRANSMITTAL_TYPES.ORDER_ID 
INNER JOIN TRANSMITTAL_TYPE_MSTR ON ORDER_TRANSMITTAL_TYPES.TRANS_TYPE_CODE = TRANSMITTAL_TYPE_MSTR.TRANS_CODE 
LEFT OUTER JOIN TRANSMITTAL_TEMPLATE ON TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID = TRANSMITTAL_TEMPLATE.TEMPLATE_ID 
WHERE (ORDER_TRANSMITTAL_TYPES.ORDER_ID = " + oTools.ConvertToInt(sOrderNumber).ToString() + @")" + strBaseValue + @"
ORDER BY TRANSMITTAL_TYPE_MSTR.TRANS_DESC 
 END
 ELSE
 BEGIN
SELECT DISTINCT TRANSMITTAL_TYPE_MSTR.TRANS_CODE,0 as ICHK, TRANSMITTAL_TYPE_MSTR.TRANS_DESC, TRANSMITTAL_TEMPLATE.TEMPLATE_ID, TRANSMITTAL_TEMPLATE.TEMPLATE_NAME, TRANSMITTAL_TEMPLATE.TEMPLATE_FILE_ID,ORDER_TRANSMITTAL_TYPES.ORDER_ID,ORDER_MASTER.ORDER_NO  ,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID 
FROM   ORDER_TRANSMITTAL_TYPES 
INNER JOIN ORDER_MASTER on ORDER_MASTER.ORDER_ID=ORDER_TRANSMITTAL_TYPES.ORDER_ID 
INNER JOIN TRANSMITTAL_TYPE_MSTR ON ORDER_TRANSMITTAL_TYPES.TRANS_TYPE_CODE = TRANSMITTAL_TYPE_MSTR.TRANS_CODE " + strBaseValue + @"
LEFT OUTER JOIN TRANSMITTAL_TEMPLATE ON TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID = TRANSMITTAL_TEMPLATE.TEMPLATE_ID 
ORDER BY TRANSMITTAL_TYPE_MSTR.TRANS_DESC 
END";
                    }
                    #endregion
                }

                // The category 1 result takes priority. When it is missing or empty, the branch
                // below falls back to the project dataset from the category 0 path.
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDGridData, ref sErr);

                if (iRetVal != -1 && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                {
                    // AddBlankLCSRow returns 1 whenever the table has rows, which the condition
                    // above ensures; its own exceptions reach the outer catch.
                    if (AddBlankLCSRow(ref oDGridData, ref sErr) != 1) throw new Exception(sErr);
                    // Without a project, the document flag decides whether the project column is
                    // shown and grouped first, or hidden together with show-my-projects.
                    if (!bHasProject)
                    {
                        if (!bHasDocument)
                        {
                            grdcProjectNo.Visible = true;
                            grdcProjectNo.GroupIndex = 0;
                            grdcdescription.GroupIndex = 1;
                        }
                        else
                        {
                            chkshowmyprojects.Visible = false;
                            grdcProjectNo.Visible = false;
                        }
                    }

                    if (!bEnableRadiobuttons)
                    {
                        if (oDGridData != null && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                        {
                            DataTable dtbl = new DataTable();

                            // 1 and -1 keep STATUS_TYPE 0, 2 keeps 1 and 3 keeps 2, each with the
                            // null-status rows, and the matching button is checked. Checking a
                            // button that was not already checked raises its handler, which runs
                            // FillGridNew; the DataSource assignment below then replaces that
                            // binding. Other values match no case and leave dtbl as the empty
                            // table created above.
                            switch (iTransCategory)
                            {
                                case 1: // Wip
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbWip.Checked = true;
                                    break;
                                case 2:// Rel
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE = 1 OR STATUS_TYPE IS NULL";
                                
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbRel.Checked = true;
                                    break;
                                case 3:// Final Rel 
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE = 2 OR STATUS_TYPE IS NULL";
                                
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbFinalRel.Checked = true;
                                    break;
                                case -1:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbWip.Checked = true;
                                    break;
                            }
                            // A non-empty sTransCode narrows the table to that one type code.
                            if (sTransCode != string.Empty && sTransCode != "")
                            {
                                dtbl.DefaultView.RowFilter = "TRANS_CODE='" + oTools.CompileSQL(sTransCode) + "'";
                                dtbl = dtbl.DefaultView.ToTable();
                            }

                            // The grid is bound to a sorted plain table, not a view, so later
                            // changes to oDGridData's view do not reach the grid.
                            dtbl.DefaultView.Sort = "TRANS_DESC";
                            dtbl = dtbl.DefaultView.ToTable();
                            grdTransmittalType.DataSource = null;
                            grdTransmittalType.DataSource = dtbl;
                        }
                    }
                    else
                    {
                        // The configuration flag allows every status, so all three buttons are
                        // enabled; the filtering below matches the branch above.
                        rdbWip.Enabled = true;
                        rdbRel.Enabled = true;
                        rdbFinalRel.Enabled = true;
                        if (oDGridData != null && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                        {
                            DataTable dtbl = new DataTable();
                            switch (iTransCategory)
                            {
                                case 1:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();

                                    rdbWip.Checked = true;
                                    break;
                                case 2:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE = 1 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbRel.Checked = true;
                                    break;
                                case 3:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE = 2 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbFinalRel.Checked = true;
                                    break;
                                case -1:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                
                                    rdbWip.Checked = true;
                                    break;     
                            }
                            if (sTransCode != string.Empty && sTransCode != "")
                            {
                                dtbl.DefaultView.RowFilter = "TRANS_CODE='" + oTools.CompileSQL(sTransCode) + "'";
                                dtbl = dtbl.DefaultView.ToTable();
                            }

                            dtbl.DefaultView.Sort = "TRANS_DESC";
                            dtbl = dtbl.DefaultView.ToTable();
                            grdTransmittalType.DataSource = null;
                            grdTransmittalType.DataSource = dtbl;
                        }
                    }
                }
                else if (oDGridDataProj != null && oDGridDataProj.Tables.Count > 0 && oDGridDataProj.Tables[0].Rows.Count > 0)
                {
                    // Fallback: the Nucleus project dataset becomes the grid data. It goes through
                    // the same blank-row, visibility and status steps as the SQL result, except
                    // that HasProject is not checked.
                    oDGridData = oDGridDataProj;

                    if (AddBlankLCSRow(ref oDGridData, ref sErr) != 1) throw new Exception(sErr);
                    if (!bHasDocument)
                    {
                        grdcProjectNo.Visible = true;
                        grdcProjectNo.GroupIndex = 0;
                        grdcdescription.GroupIndex = 1;
                    }
                    else
                    {
                        chkshowmyprojects.Visible = false;
                        grdcProjectNo.Visible = false;
                    }

                    if (!bEnableRadiobuttons)
                    {
                        if (oDGridData != null && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                        {
                            DataTable dtbl = new DataTable();

                            // Same status mapping and button choice as in the SQL branch.
                            switch (iTransCategory)
                            {
                                case 1: // Wip
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                    
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbWip.Checked = true;
                                    break;
                                case 2:// Rel
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE = 1 OR STATUS_TYPE IS NULL";
                                    
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbRel.Checked = true;
                                    break;
                                case 3:// Final Rel 
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE = 2 OR STATUS_TYPE IS NULL";
                                    
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbFinalRel.Checked = true;
                                    break;
                                case -1:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    
                                    rdbWip.Checked = true;
                                    break;
                            }

                            if (sTransCode != string.Empty && sTransCode != "")
                            {
                                dtbl.DefaultView.RowFilter = "TRANS_CODE='" + oTools.CompileSQL(sTransCode) + "'";
                                dtbl = dtbl.DefaultView.ToTable();
                            }

                            dtbl.DefaultView.Sort = "TRANS_DESC";
                            dtbl = dtbl.DefaultView.ToTable();
                            grdTransmittalType.DataSource = null;
                            grdTransmittalType.DataSource = dtbl;

                        }
                    }
                    else
                    {
                        // The flag allows every status, so all buttons are enabled before the same
                        // filtering.
                        rdbWip.Enabled = true;
                        rdbRel.Enabled = true;
                        rdbFinalRel.Enabled = true;
                        if (oDGridData != null && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                        {
                            DataTable dtbl = new DataTable();
                            switch (iTransCategory)
                            {
                                case 1:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbWip.Checked = true;
                                    break;
                                case 2:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE = 1 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbRel.Checked = true;
                                    break;
                                case 3:
                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE = 2 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbFinalRel.Checked = true;
                                    break;
                                case -1:

                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbWip.Checked = true;
                                    break;

                            }
                            if (sTransCode != string.Empty && sTransCode != "")
                            {
                                dtbl.DefaultView.RowFilter = "TRANS_CODE='" + oTools.CompileSQL(sTransCode) + "'";
                                dtbl = dtbl.DefaultView.ToTable();
                            }

                            dtbl.DefaultView.Sort = "TRANS_DESC";
                            dtbl = dtbl.DefaultView.ToTable();
                            grdTransmittalType.DataSource = null;
                            grdTransmittalType.DataSource = dtbl;
                        }
                    }

                }
                #endregion

            }
            catch (Exception fEx)
            {

            }
        }

        /// <summary>
        /// Copies the focused grid row into SelectedData and closes the form. Only data rows are
        /// taken: with a group row or no row focused, the handle is not above -1 and nothing
        /// happens. An exception leaves the form open, and SelectedData may then already hold the
        /// empty clone.
        /// </summary>
        private void SelectType()
        {
            try
            {
                int iSelectedRow = gvTransmittalType.FocusedRowHandle;
                if (iSelectedRow > -1)
                {
                    DataRow drSelectedRow = gvTransmittalType.GetDataRow(iSelectedRow);

                    SelectedData = new DataSet();
                    // Clone copies oDGridData's schema without rows, and ImportRow matches columns
                    // by name. AcceptChanges marks the imported row Unchanged, so the caller gets
                    // a one-row table with no pending changes.
                    SelectedData = oDGridData.Clone();
                    SelectedData.Tables[0].ImportRow(drSelectedRow);
                    SelectedData.AcceptChanges();
                    Close();

                }

            }
            catch (Exception fEx)
            {

            }
        }

        /// <summary>
        /// Builds, but does not run, a SELECT of distinct ORDER_MASTER.ORDER_ID values that callers
        /// place inside IN(...). With ProjectSecurity 1, oSec supplies extra join and condition
        /// text, and the query keeps orders whose ORDER_RESOURCES login matches the current user,
        /// with the supplied condition appended inside the same parentheses. Otherwise every order
        /// with an ID other than -999 is listed. On any exception it returns an empty string.
        /// </summary>
        private string GetProjectBaseOnProjectSecurity()
        {
            
            string strBaseValue = "";
            string strProjectID = string.Empty;
            string[] sSQL = new string[1];
            string strProjectSecText = "";
            string strProjectListFilter1 = "";
            string strProjectListFilter2 = "";
            string strInClause = "";
            string strInClauseCBS = "";
            
            string strProjectList = string.Empty;
            System.Data.DataSet oDsRefDef = new System.Data.DataSet();
            CustomProperties.Functions oCFunctions = new CustomProperties.Functions(ref oTools);

            string sProjNO = string.Empty;
            string sCUSTOMERCODE = string.Empty;
            string sNAME = string.Empty;

            System.Data.DataSet oDsOrder = new System.Data.DataSet();
            try
            {
                WSecurity.CSecurity oSec = new WSecurity.CSecurity(ref oTools);
                string sTablesStraight = string.Empty;
                string sTablesWithCBS = string.Empty;
                string sTables = string.Empty;
                string sProjectTables = string.Empty;
                if (oTools.ProjectSecurity == 1)
                {
                    // Fills sTablesStraight with join text placed after the ORDER_RESOURCES join,
                    // and sTablesWithCBS with text placed inside the WHERE parentheses.
                    oSec.ProjectViewResourcesSecurity(ref sTablesStraight, ref sTablesWithCBS, "LEFT JOIN", oTools.LoginName.ToString(), "ORDER_MASTER");
                    sSQL[0] = @"SELECT DISTINCT (ORDER_MASTER.ORDER_ID) AS ORDER_ID FROM CUSTOMER_MSTR INNER JOIN  ORDER_MASTER ON CUSTOMER_MSTR.CUSTOMER_CODE = ORDER_MASTER.CUSTOMER LEFT JOIN ORDER_RESOURCES RES ON ORDER_MASTER.ORDER_ID=RES.ORDER_ID " + sTablesStraight + "LEFT OUTER JOIN ORDER_TYPE_MSTR INNER JOIN ORDER_TYPE ON ORDER_TYPE_MSTR.ORDER_TYPE_ID = ORDER_TYPE.ORDER_TYPE_ID ON ORDER_MASTER.ORDER_ID = ORDER_TYPE.ORDER_ID LEFT OUTER JOIN CBS_HEADER ON ORDER_MASTER.ORDER_ID = CBS_HEADER.ORDER_ID " + strInClauseCBS;
                    
                }
                else
                {
                    sSQL[0] = @"SELECT DISTINCT (ORDER_MASTER.ORDER_ID) AS ORDER_ID FROM CUSTOMER_MSTR INNER JOIN  ORDER_MASTER ON CUSTOMER_MSTR.CUSTOMER_CODE = ORDER_MASTER.CUSTOMER LEFT OUTER JOIN ORDER_TYPE_MSTR INNER JOIN ORDER_TYPE ON ORDER_TYPE_MSTR.ORDER_TYPE_ID = ORDER_TYPE.ORDER_TYPE_ID ON ORDER_MASTER.ORDER_ID = ORDER_TYPE.ORDER_ID LEFT OUTER JOIN CBS_HEADER ON ORDER_MASTER.ORDER_ID = CBS_HEADER.ORDER_ID " + strInClauseCBS;
                    
                }
                if (oTools.ProjectSecurity == 1)
                {
                    // The login name is escaped with CompileSQL and sent as a Unicode literal.
                    sSQL[0] += "  WHERE ORDER_MASTER.ORDER_ID <> -999 AND (RES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "'" + sTablesWithCBS + ")";
                }
                else
                {
                    sSQL[0] += "  WHERE ORDER_MASTER.ORDER_ID <> -999 ";
                }

               // The text is returned as built; calling ToString on a string returns the same
               // string.
               strProjectID = sSQL[0].ToString();
            }
            catch
            {
            }

            return strProjectID;
        }

        /// <summary>
        /// Reloads the grid like FillGridOld, with filters reset. Category 0 fetches the full
        /// project list and groups it by project and then description. The configuration flag is
        /// not reread, so bEnableRadiobuttons keeps its last value. Without the flag the Wip filter
        /// is forced; with it, iTransCategory 2 or 3 picks the Rel or Final Rel filter, and values
        /// other than 2, 3 and -1 leave the view's RowFilter unchanged. Project grouping is then
        /// turned off in both data branches. Exceptions are rethrown to the caller.
        /// </summary>
        private void lnklblClearFilters_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            System.Data.DataSet oDGridDataProj = new System.Data.DataSet();
            string[] sSQL = new string[1];
            string sErr = string.Empty;
            int iRetVal = -1;
            oDGridData = new System.Data.DataSet();

            string strBaseValue = string.Empty;
            string sProjNO = "";
            try
            {
                // Converted once and used in both IF branches of the SQL, so the text embedded
                // there is always an integer.
                sProjNO = oTools.ConvertToInt(sOrderNumber).ToString();
                #region IF PROJECT NOT SELECTED

                if (iCategory == 0)
                {
                    Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                    Shared.NucleusEnumerators.ReturnCode_Nucleus eReturnCode
                                                            = Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed;
                    string sLoginName = string.Empty;
                    string sMessage = string.Empty;
                    
                    // Always 0 here, so the project query covers every project and the rows are
                    // grouped by project then description.
                    int iOrderID = 0;

                    eReturnCode = oProject.GetGroupWiseTransmittalTypeForProject(iOrderID, oTools.LoginName,
                                                                        ref oDGridDataProj,
                                                                        ref sMessage);
                    if (eReturnCode == Shared.NucleusEnumerators.ReturnCode_Nucleus.Failed)
                    {
                        MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (oDGridDataProj != null && oDGridDataProj.Tables.Count > 0 && oDGridDataProj.Tables[0].Rows.Count > 0)
                        {
                            //Column add:: 08/10/2015
                            if (oDGridDataProj.Tables[0].Columns.Contains("TRANS_TYPE_CODE"))
                            {
                                if (!oDGridDataProj.Tables[0].Columns.Contains("TRANS_CODE"))
                                {
                                    oDGridDataProj.Tables[0].Columns["TRANS_TYPE_CODE"].ColumnName = "TRANS_CODE";

                                }
                            }
                            //Column add:: 08/10/2015
                            if (!oDGridDataProj.Tables[0].Columns.Contains("IS_PROJECT_RESOURCE"))
                            {
                                oDGridDataProj.Tables[0].Columns.Add("IS_PROJECT_RESOURCE", typeof (int));
                            }
                        }

                        if (iOrderID == 0)
                        {
                            grdcProjectNo.GroupIndex = 0;
                            grdcdescription.GroupIndex = 1;
                        }
                        else if (iOrderID > 0)
                        {
                            string strFilter = string.Empty;
                            System.Data.DataRow[] dr = null;
                            dr = oDGridDataProj.Tables[0].Select(" IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1");
                            if (dr != null && dr.Length > 0)
                                strFilter = " AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1";

                            if (strFilter.Length > 0)
                            {
                                oDGridDataProj.Tables[0].DefaultView.RowFilter = "CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1";
                            }
                            else
                            {
                                oDGridDataProj.Tables[0].DefaultView.RowFilter = "CATEGORY = 0";
                            }
                            oDGridDataProj.AcceptChanges();
                            grdcProjectNo.GroupIndex = -1;
                            grdcdescription.GroupIndex = 1;
                        }
                    }

                }
                else if (iCategory == 1)
                {
                    #region IF FOR DOCUMENTS

                    if (iCategory >= 0)
                        strBaseValue = " AND TRANSMITTAL_TYPE_MSTR.CATEGORY=" + iCategory + " ";

                    if (!bHasProject)
                    {
                        if (!bHasDocument)
                        {
                            // Same security-filtered order subquery as in FillGridOld.
                            string sProjectID = GetProjectBaseOnProjectSecurity();

                            sSQL[0] = @"*, SELECT 0 as ICHK, TRANSMITTAL_TYPE_MSTR.TRANS_CODE, TRANSMITTAL_TYPE_MSTR.TRANS_DESC, TRANSMITTAL_TEMPLATE.TEMPLATE_ID, TRANSMITTAL_TEMPLATE.TEMPLATE_NAME, TRANSMITTAL_TEMPLATE.TEMPLATE_FILE_ID, ORDER_TRANSMITTAL_TYPES.ORDER_ID,ORDER_MASTER.ORDER_NO  ,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID  FROM  TRANSMITTAL_TEMPLATE RIGHT OUTER JOIN  TRANSMITTAL_TYPE_MSTR ON TRANSMITTAL_TEMPLATE.TEMPLATE_ID = TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID  INNER JOIN  ORDER_TRANSMITTAL_TYPES on TRANSMITTAL_TYPE_MSTR.TRANS_CODE=ORDER_TRANSMITTAL_TYPES.TRANS_TYPE_CODE  INNER JOIN ORDER_MASTER on ORDER_MASTER.ORDER_ID=ORDER_TRANSMITTAL_TYPES.ORDER_ID WHERE ORDER_MASTER.ORDER_ID IN(" + sProjectID + ") " + strBaseValue + @"";

                            if (!chkshowmyprojects.Checked)
                            {
                                string strFurther = @" UNION SELECT 0 AS ICHK, TRANS_CODE,TRANS_DESC,NULL AS TEMPLATE_ID,NULL AS TEMPLATE_NAME,NULL AS TEMPLATE_FILE_ID,-1 AS ORDER_ID,'' AS ORDER_NO ,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID FROM TRANSMITTAL_TYPE_MSTR";
                                
                                sSQL[0] += strFurther;

                                if (strBaseValue.Trim().Length > 0)
                                {
                                    sSQL[0] += " WHERE  TRANSMITTAL_TYPE_MSTR.CATEGORY= " + iCategory;
                                }
                            }

                        }
                        else
                        {
                            sSQL[0] = @"*,SELECT 0 AS ICHK, TRANS_CODE,TRANS_DESC,TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID,TEMPLATE_NAME,TEMPLATE_FILE_ID,-1 AS ORDER_ID,'' AS ORDER_NO,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID from TRANSMITTAL_TYPE_MSTR LEFT  JOIN TRANSMITTAL_TEMPLATE ON TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID = TRANSMITTAL_TEMPLATE.TEMPLATE_ID ";

                            if (strBaseValue.Trim().Length > 0)
                            {
                                sSQL[0] += " WHERE TRANSMITTAL_TYPE_MSTR.CATEGORY=" + iCategory;
                            }
                        }
                    }
                    else
                    {
                        
                        // Same two-way query as in FillGridOld, using the converted sProjNO.
                        sSQL[0] = @"*,IF((SELECT PROJECT_ENQUIRY FROM ORDER_MASTER WHERE ORDER_ID = " + sProjNO + @") != 1) 

 BEGIN
SELECT DISTINCT TRANSMITTAL_TYPE_MSTR.TRANS_CODE,0 as ICHK, TRANSMITTAL_TYPE_MSTR.TRANS_DESC, TRANSMITTAL_TEMPLATE.TEMPLATE_ID, TRANSMITTAL_TEMPLATE.TEMPLATE_NAME, TRANSMITTAL_TEMPLATE.TEMPLATE_FILE_ID,ORDER_TRANSMITTAL_TYPES.ORDER_ID,ORDER_MASTER.ORDER_NO  ,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID 
FROM   ORDER_TRANSMITTAL_TYPES 
INNER JOIN ORDER_MASTER on ORDER_MASTER.ORDER_ID=ORDER_TRANSMITTAL_TYPES.ORDER_ID 
INNER JOIN TRANSMITTAL_TYPE_MSTR ON ORDER_TRANSMITTAL_TYPES.TRANS_TYPE_CODE = TRANSMITTAL_TYPE_MSTR.TRANS_CODE 
LEFT OUTER JOIN TRANSMITTAL_TEMPLATE ON TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID = TRANSMITTAL_TEMPLATE.TEMPLATE_ID 
WHERE (ORDER_TRANSMITTAL_TYPES.ORDER_ID = " + sProjNO + @")" + strBaseValue + @"
ORDER BY TRANSMITTAL_TYPE_MSTR.TRANS_DESC 
 END
 ELSE
 BEGIN
SELECT DISTINCT TRANSMITTAL_TYPE_MSTR.TRANS_CODE,0 as ICHK, TRANSMITTAL_TYPE_MSTR.TRANS_DESC, TRANSMITTAL_TEMPLATE.TEMPLATE_ID, TRANSMITTAL_TEMPLATE.TEMPLATE_NAME, TRANSMITTAL_TEMPLATE.TEMPLATE_FILE_ID,ORDER_TRANSMITTAL_TYPES.ORDER_ID,ORDER_MASTER.ORDER_NO  ,TRANSMITTAL_TYPE_MSTR.TRANS_TYPE_ID 
FROM   ORDER_TRANSMITTAL_TYPES 
INNER JOIN ORDER_MASTER on ORDER_MASTER.ORDER_ID=ORDER_TRANSMITTAL_TYPES.ORDER_ID 
INNER JOIN TRANSMITTAL_TYPE_MSTR ON ORDER_TRANSMITTAL_TYPES.TRANS_TYPE_CODE = TRANSMITTAL_TYPE_MSTR.TRANS_CODE " + strBaseValue + @"
LEFT OUTER JOIN TRANSMITTAL_TEMPLATE ON TRANSMITTAL_TYPE_MSTR.TEMPLATE_ID = TRANSMITTAL_TEMPLATE.TEMPLATE_ID 
ORDER BY TRANSMITTAL_TYPE_MSTR.TRANS_DESC 
END";
                    }
                    #endregion
                }

                // As in FillGridOld, the SQL result wins when it has rows; otherwise the project
                // dataset is used.
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDGridData, ref sErr);

                if (iRetVal != -1 && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                {
                    if (AddBlankLCSRow(ref oDGridData, ref sErr) != 1) throw new Exception(sErr);

                    if (!bHasProject)
                    {
                        if (!bHasDocument)
                        {
                            grdcProjectNo.Visible = true;
                            grdcProjectNo.GroupIndex = 0;
                            grdcdescription.GroupIndex = 1;
                        }
                        else
                        {
                            chkshowmyprojects.Visible = false;
                            grdcProjectNo.Visible = false;
                        }
                    }

                    if (!bEnableRadiobuttons)
                    {
                        // Without the flag, Wip is checked and its filter applied regardless of
                        // iTransCategory.
                        rdbWip.Checked = true;

                        if (oDGridData != null && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                        {
                            if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                            DataTable dtbl = oDGridData.Tables[0].DefaultView.ToTable();

                            dtbl.DefaultView.Sort = "TRANS_DESC";
                            dtbl = dtbl.DefaultView.ToTable();
                            grdTransmittalType.DataSource = null;
                            grdTransmittalType.DataSource = dtbl;
                        }
                    }
                    else
                    {
                        rdbWip.Enabled = true;
                        rdbRel.Enabled = true;
                        rdbFinalRel.Enabled = true;
                        if (oDGridData != null && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                        {
                            DataTable dtbl = new DataTable();
                            // Cases 2 and 3 only set the filter. dtbl is rebuilt from the view
                            // after the switch, so for 1 or 0 the view's existing RowFilter
                            // decides which rows appear.
                            switch (iTransCategory)
                            {
                                case 2: // rel

                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=1 OR STATUS_TYPE IS NULL";
                                    
                                    break;
                                case 3://Fin Rel

                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=2 OR STATUS_TYPE IS NULL";
                                    
                                    break;
                                case -1: // Wip

                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                         rdbWip.Checked = true;
                                    break;
                            }

                            // Rebuilt from the view whatever the switch did, so the case -1 copy
                            // is replaced by an identical one.
                            dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                            dtbl.DefaultView.Sort = "TRANS_DESC";
                            dtbl = dtbl.DefaultView.ToTable();
                            grdTransmittalType.DataSource = null;
                            grdTransmittalType.DataSource = dtbl;
                        }
                    }
                    // Set after binding in both data branches, so project grouping is off whatever
                    // the document flag chose above.
                    grdcProjectNo.GroupIndex = -1;
                    grdcdescription.GroupIndex = 1;

                }
                else if (oDGridDataProj != null && oDGridDataProj.Tables.Count > 0 && oDGridDataProj.Tables[0].Rows.Count > 0)
                {

                    // Fallback to the project dataset, which goes through the same steps as the
                    // SQL result.
                    oDGridData = oDGridDataProj;
                    if (AddBlankLCSRow(ref oDGridData, ref sErr) != 1) throw new Exception(sErr);
                    if (!bHasDocument)
                    {
                        grdcProjectNo.Visible = true;
                        grdcProjectNo.GroupIndex = 0;
                        grdcdescription.GroupIndex = 1;
                    }
                    else
                    {
                        chkshowmyprojects.Visible = false;
                        grdcProjectNo.Visible = false;
                    }

                    if (!bEnableRadiobuttons)
                    {
                        rdbWip.Checked = true;

                        if (oDGridData != null && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                        {
                            if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                            DataTable dtbl = oDGridData.Tables[0].DefaultView.ToTable();

                            dtbl.DefaultView.Sort = "TRANS_DESC";
                            dtbl = dtbl.DefaultView.ToTable();
                            grdTransmittalType.DataSource = null;
                            grdTransmittalType.DataSource = dtbl;
                        }
                    }
                    else
                    {
                        rdbWip.Enabled = true;
                        rdbRel.Enabled = true;
                        rdbFinalRel.Enabled = true;
                        if (oDGridData != null && oDGridData.Tables.Count > 0 && oDGridData.Tables[0].Rows.Count > 0)
                        {
                            DataTable dtbl = new DataTable();
                            switch (iTransCategory)
                            {
                                case 2: // rel

                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=1 OR STATUS_TYPE IS NULL";
                                   
                                    break;
                                case 3://Fin Rel

                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=2 OR STATUS_TYPE IS NULL";
                                    
                                    break;
                                case -1: // Wip

                                    if (oDGridData.Tables[0].Columns.Contains("STATUS_TYPE"))
                                        oDGridData.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0 OR STATUS_TYPE IS NULL";
                                    dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                                    rdbWip.Checked = true;
                                    break;
                            }
                            dtbl = oDGridData.Tables[0].DefaultView.ToTable();
                            dtbl.DefaultView.Sort = "TRANS_DESC";
                            dtbl = dtbl.DefaultView.ToTable();
                            grdTransmittalType.DataSource = null;
                            grdTransmittalType.DataSource = dtbl;
                        }
                    }
                    grdcProjectNo.GroupIndex = -1;
                    grdcdescription.GroupIndex = 1;

                }
                #endregion
            }
            catch (Exception fEx)
            {
                throw fEx;
            }
        }


        /// <summary>
        /// Makes sure each transmittal type has a row with an empty status. Rows without an order
        /// (ORDER_ID null or -1) are checked per TRANS_CODE; rows with an order are checked per
        /// ORDER_NO and then per TRANS_CODE. Where no row of a group has a null or empty
        /// STATUS_CODE, a copy of the group's first row with STATUS_CODE and STATUS_DESC cleared is
        /// appended. It returns 1 when the table has rows and -1 when the DataSet, table or rows
        /// are missing, leaving sErr untouched. The table must hold every column copied below, with
        /// TRANS_CODE and ORDER_NO typed as strings, or the copy throws and the exception is
        /// rethrown.
        /// </summary>
        private int AddBlankLCSRow(ref System.Data.DataSet oDsProjectTypeLCS, ref string sErr)
        {
            int iRetVal = -1;
            try
            {
                DataRow drGrpNull;
                if (oDsProjectTypeLCS != null && oDsProjectTypeLCS.Tables.Count > 0 &&
                    oDsProjectTypeLCS.Tables[0].Rows.Count > 0)
                {
                    // Rows not tied to an order.
                    DataRow[] dr = oDsProjectTypeLCS.Tables[0].Select("ORDER_ID IS NULL OR ORDER_ID=-1");
                    string sStr;
                    if (dr != null && dr.Length > 0)
                    {
                        // The codes are joined and split again to get them in table order.
                        // Example: codes T1, T1, T2 give [T1, T1, T2]; the second T1 equals the
                        // code just handled, so it is skipped.
                        sStr = string.Join(",", dr.CopyToDataTable().AsEnumerable().Select(r => r.Field<string>("TRANS_CODE")));
                        string[] TransCode = sStr.Split(',');
                        string sTransCode = string.Empty;
                        if (TransCode != null && TransCode.Length > 0)
                        {
                            for (int iTranCode = 0; iTranCode < TransCode.Length; iTranCode++)
                            {
                                if (TransCode[iTranCode] == sTransCode)
                                    continue;

                                sTransCode = TransCode[iTranCode];
                                // Checks only the rows selected before any addition, so rows added
                                // during this call are not counted.
                                DataRow[] drGrpNullRows =
                                    dr.CopyToDataTable().Select("(STATUS_CODE IS NULL OR STATUS_CODE='') AND (TRANS_CODE='" +
                                                                        oTools.CompileSQL(TransCode[iTranCode]) + "')");
                                if(drGrpNullRows==null || drGrpNullRows.Length==0)
                                {
                                    DataRow[] drTemp = dr.CopyToDataTable().Select("TRANS_CODE='" +
                                                                        oTools.CompileSQL(TransCode[iTranCode]) + "'");
                                    if(drTemp!=null && drTemp.Length>0)
                                    {
                                        // Example: T2 rows with STATUS_CODE S1 and S2 and no blank
                                        // one get a new T2 row. It copies the first row's
                                        // description, category, template, order, group and
                                        // resource fields and has no status.
                                        DataRow drAdd = oDsProjectTypeLCS.Tables[0].NewRow();
                                        drAdd["TRANS_CODE"] = drTemp[0]["TRANS_CODE"].ToString();
                                        drAdd["TRANS_DESC"] = drTemp[0]["TRANS_DESC"].ToString();
                                        drAdd["CATEGORY"] = drTemp[0]["CATEGORY"].ToString();
                                        drAdd["TEMPLATE_NAME"] = drTemp[0]["TEMPLATE_NAME"].ToString();
                                        drAdd["TEMPLATE_FILE_ID"] = drTemp[0]["TEMPLATE_FILE_ID"].ToString();
                                        drAdd["ORDER_ID"] = drTemp[0]["ORDER_ID"];
                                        drAdd["ORDER_NO"] = drTemp[0]["ORDER_NO"].ToString();
                                        drAdd["TRANS_TYPE_ID"] = drTemp[0]["TRANS_TYPE_ID"].ToString();
                                        drAdd["CATEGORY_DESC"] = drTemp[0]["CATEGORY_DESC"].ToString();
                                        drAdd["GROUP_CODE"] = drTemp[0]["GROUP_CODE"].ToString();
                                        drAdd["GROUP_DESC"] = drTemp[0]["GROUP_DESC"].ToString();
                                        drAdd["IS_EXISTS"] = drTemp[0]["IS_EXISTS"].ToString();
                                        drAdd["IS_PROJECT_RESOURCE"] = drTemp[0]["IS_PROJECT_RESOURCE"];
                                        drAdd["STATUS_CODE"] = null;
                                        drAdd["STATUS_DESC"] = null;
                                        oDsProjectTypeLCS.Tables[0].Rows.Add(drAdd);
                                    }
                                }
                            }
                        }
                    }

                    // Next, rows tied to an order are handled per order number, so each order gets
                    // its own blank row for each of its types.
                    dr = oDsProjectTypeLCS.Tables[0].Select("ORDER_ID IS NOT NULL AND ORDER_ID <> -1");
                    if (dr != null && dr.Length > 0)
                    {
                        // Example: orders P1, P1, P2 in table order are handled as P1 and then P2.
                        // The repeated P1 is skipped because it equals the order just handled.
                        sStr = string.Join(",", dr.CopyToDataTable().AsEnumerable().Select(r => r.Field<string>("ORDER_NO")));
                        string[] OrderNo = sStr.Split(',');
                        string sOrderNo = string.Empty;
                        if (OrderNo != null && OrderNo.Length > 0)
                        {
                            for (int iOrdNo = 0; iOrdNo < OrderNo.Length; iOrdNo++)
                            {
                                if (OrderNo[iOrdNo] == sOrderNo)
                                    continue;

                                sOrderNo = OrderNo[iOrdNo];
                                // Only this order's rows are split into codes and checked, with
                                // the same skip-if-same-as-last rule as above.
                                DataRow[] drOrd = dr.CopyToDataTable().Select("ORDER_NO ='" + oTools.CompileSQL(OrderNo[iOrdNo]) + "'");
                                if(drOrd !=null && drOrd.Length>0)
                                {
                                    string TransCode1 = string.Empty;
                                    TransCode1 = string.Join(",", drOrd.CopyToDataTable().AsEnumerable().Select(r => r.Field<string>("TRANS_CODE")));
                                    string[] TransCode2 = TransCode1.Split(',');
                                    string sTransCode = string.Empty;
                                    if (TransCode2 != null && TransCode2.Length > 0)
                                    {
                                        for (int iTrans = 0; iTrans < TransCode2.Length; iTrans++)
                                        {
                                            if (TransCode2[iTrans] == sTransCode)
                                                continue;

                                            sTransCode = TransCode2[iTrans];
                                            DataRow[] drGrpNullRows =
                                                drOrd.CopyToDataTable().Select("(STATUS_CODE IS NULL OR STATUS_CODE='') AND (TRANS_CODE='" +
                                                                                    oTools.CompileSQL(TransCode2[iTrans]) + "')");
                                            if (drGrpNullRows == null || drGrpNullRows.Length == 0)
                                            {
                                                DataRow[] drTemp = drOrd.CopyToDataTable().Select("TRANS_CODE='" +
                                                                                    oTools.CompileSQL(TransCode2[iTrans]) + "'");
                                                if (drTemp != null && drTemp.Length > 0)
                                                {
                                                    DataRow drAdd = oDsProjectTypeLCS.Tables[0].NewRow();
                                                    drAdd["TRANS_CODE"] = drTemp[0]["TRANS_CODE"].ToString();
                                                    drAdd["TRANS_DESC"] = drTemp[0]["TRANS_DESC"].ToString();
                                                    drAdd["CATEGORY"] = drTemp[0]["CATEGORY"].ToString();
                                                    drAdd["TEMPLATE_NAME"] = drTemp[0]["TEMPLATE_NAME"].ToString();
                                                    drAdd["TEMPLATE_FILE_ID"] = drTemp[0]["TEMPLATE_FILE_ID"].ToString();
                                                    drAdd["ORDER_ID"] = drTemp[0]["ORDER_ID"].ToString();
                                                    drAdd["ORDER_NO"] = drTemp[0]["ORDER_NO"].ToString();
                                                    drAdd["TRANS_TYPE_ID"] = drTemp[0]["TRANS_TYPE_ID"].ToString();
                                                    drAdd["CATEGORY_DESC"] = drTemp[0]["CATEGORY_DESC"].ToString();
                                                    drAdd["GROUP_CODE"] = drTemp[0]["GROUP_CODE"].ToString();
                                                    drAdd["GROUP_DESC"] = drTemp[0]["GROUP_DESC"].ToString();
                                                    drAdd["IS_EXISTS"] = drTemp[0]["IS_EXISTS"].ToString();
                                                    drAdd["IS_PROJECT_RESOURCE"] = drTemp[0]["IS_PROJECT_RESOURCE"];
                                                    drAdd["STATUS_CODE"] = null;
                                                    drAdd["STATUS_DESC"] = null;
                                                    oDsProjectTypeLCS.Tables[0].Rows.Add(drAdd);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                   
                    // Reached only when the table had rows; a missing or empty table leaves -1.
                    iRetVal = 1;
                }
            }
            catch (Exception fEx)
            {
                // The exception is rethrown, so the return below is skipped on this path.
                iRetVal = -1;
                throw fEx;
            }
            return iRetVal;
        }

        /// <summary>
        /// Runs FillGridNew on every CheckedChanged. A switch raises the event on both the button
        /// being cleared and the one being set, so the grid is rebuilt twice from the cache. Load
        /// detaches this handler while it sets the first button.
        /// </summary>
        private void rdbWip_CheckedChanged(object sender, EventArgs e)
        {
            string sSQLFilter = string.Empty;

            try
            {
                FillGridNew();
            }
            catch (Exception fEx)
            {
                throw fEx;
            }
            
        }

        /// <summary>
        /// Same as the Wip handler; FillGridNew reads which button is checked, not the sender.
        /// </summary>
        private void rdbRel_CheckedChanged(object sender, EventArgs e)
        {

            string sSQLFilter = string.Empty;

            try
            {
                FillGridNew();
            }
            catch (Exception fEx)
            {
                throw fEx;
            }
        }

        /// <summary>
        /// Same as the Wip handler; FillGridNew reads which button is checked, not the sender.
        /// </summary>
        private void rdbFinalRel_CheckedChanged(object sender, EventArgs e)
        {

            string sSQLFilter = string.Empty;

            try
            {
                FillGridNew();
            }
            catch (Exception fEx)
            {
                throw fEx;
            }
        }

        /// <summary>
        /// Drops the order scope. It clears the text box and its tag, resets TransOrderID to -2,
        /// removes the grid's ORDER_NO filter, refetches for the no-order value and refills the
        /// grid. An exception ends it quietly.
        /// </summary>
        private void btnRemoveProject_Click(object sender, EventArgs e)
        {
            try
            {
                if (oDsTypeDetailsNucleus != null && oDsTypeDetailsNucleus.Tables.Count > 0)
                {
                    // With data loaded, a missing tag or a tag that converts to 0 means no order
                    // is selected, so nothing happens. With no data loaded, the removal runs
                    // anyway.
                    if (txtOrderNo.Tag == null || oTools.ConvertToInt(txtOrderNo.Tag.ToString()) == 0)
                    {
                        return;
                    }
                }

                txtOrderNo.Tag = null;
                txtOrderNo.Text = string.Empty;
                iTransOrderID = -2;
                // Removes the order filter that Load added outside update mode.
                gvTransmittalType.ActiveFilter.Remove(gvTransmittalType.Columns["ORDER_NO"]);
                // -1 is not above 0, so GetDataFromNucleus leaves the now-empty text box alone
                // while it fetches rows for the no-order value.
                GetDataFromNucleus(-1);
                FillGridNew();
            }
            catch
            {
            }
        }
    }
}
