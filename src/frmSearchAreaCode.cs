/*
 * A lookup dialog that loads area rows into oDs, shows them in the xtlArea tree list and hands the
 * user's choice back through public fields. Load picks one of three SearchArea overloads from what
 * the constructor received: an order id, an order number that is first resolved to an id, or
 * neither, which loads areas across orders. iClmVisible chooses what a selection returns: whole
 * rows copied into oDsArea (-1), or a single code or description string in sRtnArea (1 or 2). The
 * look-for box, the search-in combo and type-ahead keys inside the tree all filter or navigate the
 * same oDs table, using the column named in sSrchIn. Callers set bMultiSearch, sSelectedCodes and
 * sSelectedCodesIDs before showing the form, because Load reads them.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Data;
using System.Collections.Generic;
using Nucleus_GateWay;
using WMsg;

namespace Search
{
    public partial class frmSearchAreaCode : System.Windows.Forms.Form
    {
        /// <summary>
        /// Helper passed in by the caller and used for data access, status messages, SQL text
        /// preparation and error logging; only the constructors with a roTools argument set it.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// Receives the selected rows in mode -1. SelectArea replaces it with a fresh clone of oDs,
        /// so the caller reads the result from this field after the dialog closes, not from the
        /// data set it passed in.
        /// </summary>
        public DataSet oDsArea = new DataSet();
        /// <summary>
        /// Working data set that the SearchArea overloads fill through ref; its first table is
        /// bound to the tree and is what every filter and selection reads.
        /// </summary>
        DataSet oDs;
        int iOrderId;
        public string sRtnArea = string.Empty;
        /// <summary>
        /// A non-empty value makes Load resolve this order number to an id before loading.
        /// </summary>
        string sOrderNo = string.Empty;
        /// <summary>
        /// When true, Load shows the check column and SelectArea gathers every row with CHK = 1.
        /// </summary>
        public bool bMultiSearch = false;
        /// <summary>
        /// ORD_AREA_ID values separated by #ENT#, used to pre-check rows in multi-select mode.
        /// </summary>
        public string sSelectedCodes = string.Empty;
        /// <summary>
        /// Comma-separated ORD_AREA_ID values placed inside an IN filter to pre-check rows.
        /// </summary>
        public string sSelectedCodesIDs = string.Empty;
        /// <summary>
        /// -1 loads full area rows; 1 loads distinct codes and returns AREA_CODE; 2 loads distinct
        /// descriptions and returns AREA_DESCRIPTION.
        /// </summary>
        int iClmVisible = -1;
        /// <summary>
        /// Column name used by every filter; set from the search-in combo, and forced by modes 1
        /// and 2.
        /// </summary>
        string sSrchIn = String.Empty;
        /// <summary>
        /// Characters typed in the tree since the last type-ahead search; timer1_Tick consumes and
        /// clears it.
        /// </summary>
        string sKeyValue = string.Empty;
        TimeSpan tDiff;
        string sTimeNow = string.Empty;
        DateTime dTimeNow = new DateTime();
        /// <summary>
        /// Time of the last type-ahead search; timer1_Tick waits until one second has passed since
        /// it.
        /// </summary>
        DateTime dt = new DateTime();
        /// <summary>
        /// Node indexes already focused for the current prefix, so repeating the same prefix moves
        /// on to the next match instead of staying on the first.
        /// </summary>
        System.Collections.ArrayList sArray = new System.Collections.ArrayList();
        /// <summary>
        /// Prefix used for the last match; a different prefix restarts the cycle.
        /// </summary>
        private string cStore = string.Empty;
        private string cChar = string.Empty;
        /// <summary>
        /// Number of matches already visited for cStore.
        /// </summary>
        private int iSearchCnt = 0;
        DataView odtView = new DataView();
        /// <summary>
        /// Last key value pressed in the look-for box other than Enter (13), checked when Enter
        /// arrives.
        /// </summary>
        int iKeyVal = 0;

        public frmSearchAreaCode()
        {
            InitializeComponent();
        }

        /// <summary>
        /// With no order and no mode given, Load takes the mode -1 path and loads area rows across
        /// orders.
        /// </summary>
        public frmSearchAreaCode(ref Shared.Tools roTools, ref DataSet roDsArea)
        {
            oTools = roTools;
            oDsArea = roDsArea;
            InitializeComponent();
        }

        /// <summary>
        /// This form auguments will be used to select distinct area codes from nucleus grid.
        /// </summary>
        public frmSearchAreaCode(ref Shared.Tools roTools, int iColVisible)
        {
            // Mode 1 or 2 switches the form to picking a distinct code or description string.
            iClmVisible = iColVisible;

            oTools = roTools;

            InitializeComponent();
        }

        public frmSearchAreaCode(ref Shared.Tools roTools, int iOrdId, ref DataSet roDsArea)
        {
            iOrderId = iOrdId;

            oTools = roTools;
            oDsArea = roDsArea;
            InitializeComponent();
        }

        public frmSearchAreaCode(ref Shared.Tools roTools, string sOrdNo, ref DataSet roDsArea)
        {
            sOrderNo = sOrdNo;

            oTools = roTools;
            oDsArea = roDsArea;
            InitializeComponent();
        }

        /// <summary>
        /// Looks up ORDER_ID for the order number. On a match it calls SearchArea(int); when
        /// nothing is found it falls back to SearchArea(), which loads areas across orders; a
        /// failed query only shows sErrDesc.
        /// </summary>
        private void SearchArea(string sOrdrNo)
        {
            int iRet = -1;
            string sErrDesc = "";
            string[] lsArrColVal = new string[1];

            oTools.Msg("Searching...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                // The order number goes through oTools.CompileSQL before it is placed inside the
                // N'' literal.
                lsArrColVal[0] = string.Format("*,SELECT ORDER_ID FROM ORDER_MASTER where ORDER_NO=N'{0}'", oTools.CompileSQL(sOrdrNo));

                iRet = oTools.GetData(oTools.Native, lsArrColVal, ref oDs, ref sErrDesc);

                if (iRet != (int)oTools.ReturnCode.SuccessfulOperation)
                {
                    System.Windows.Forms.MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0)
                {
                    SearchArea();
                }
                else
                {
                    iOrderId = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["ORDER_ID"].ToString());

                    SearchArea(iOrderId);
                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    // Logging failures are swallowed so the error path still reaches the status
                    // and cursor reset below.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            // Runs after both the success path and a caught exception, clearing the status text
            // and restoring the cursor.
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// To show already selected Areas with Check boxes on loading
        /// </summary>
        private void SetCheckStatOnLoad()
        {
            try
            {
                // Wraps the list so each id can be matched whole: "5#ENT#12" becomes
                // "#ENT#5#ENT#12#ENT#", which contains "#ENT#12#ENT#" but not "#ENT#2#ENT#".
                if (sSelectedCodes.Trim().Length > 0)
                {
                    sSelectedCodes = "#ENT#" + sSelectedCodes + "#ENT#";
                }
                // In multi-select mode every row's CHK is rewritten to 1 or 0, clearing any marks
                // that are not in the list.
                if (bMultiSearch)
                {
                    for (int iPrm = 0; iPrm < oDs.Tables[0].Rows.Count; iPrm++)
                    {
                        if (sSelectedCodes.Contains("#ENT#" + oDs.Tables[0].Rows[iPrm]["ORD_AREA_ID"].ToString() + "#ENT#"))
                        {
                            oDs.Tables[0].Rows[iPrm]["CHK"] = 1;
                        }
                        else
                        {
                            oDs.Tables[0].Rows[iPrm]["CHK"] = 0;
                        }
                    }
                }
                // Applies regardless of bMultiSearch: with "3,7" the rows whose ORD_AREA_ID is 3
                // or 7 get CHK = 1. A malformed list makes Select throw, and the empty catch
                // leaves CHK as it was.
                if (sSelectedCodesIDs.Length > 0)
                {
                    DataRow[] sRows = null;
                    sRows = oDs.Tables[0].Select("ORD_AREA_ID IN (" + oTools.CompileSQL(sSelectedCodesIDs) + ")");
                    if (sRows != null && sRows.Length > 0)
                    {
                        for (int iPrm = 0; iPrm < sRows.Length; iPrm++)
                        {
                            sRows[iPrm]["CHK"] = 1;
                        }
                    }
                    // Makes the CHK marks the table's baseline rather than pending row changes.
                    oDs.Tables[0].AcceptChanges();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Loads the areas of one order through cProject.GetProjectDetails, asking only for
        /// AreaCodes, then shapes the tree as a hierarchy or a flat list depending on the data.
        /// </summary>
        private void SearchArea(int iOrderId)
        {
            int iRet = -1;
            string sErrDesc = "";
            string[] lsArrColVal = new string[1];

            oTools.Msg("Searching...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            string sErrMsgID = string.Empty;
            string sFunctionName = string.Empty;
            try
            {
                List<Shared.NucleusEnumerators.Project.ProjectProperties> oColList = new List<Shared.NucleusEnumerators.Project.ProjectProperties>();
                cProject oPrjGateWay = new cProject(ref oTools);
                oColList.Add(Shared.NucleusEnumerators.Project.ProjectProperties.AreaCodes);

                if (oPrjGateWay.GetProjectDetails(iOrderId, oTools.LoginName, ref oDs, oColList, ref sErrMsgID) != Shared.NucleusEnumerators.ReturnCode_Nucleus.SuccessfulOperation)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsgID, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Adds CHK when the returned table lacks it, because SetCheckStatOnLoad, the check
                // column and SelectArea all read and write it.
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Columns.Count > 0 && !oDs.Tables[0].Columns.Contains("CHK"))
                {
                    oDs.Tables[0].Columns.Add("CHK", typeof(System.Int32));
                }

                SetCheckStatOnLoad();
                // Every row belongs to the same order here, so the order columns are hidden.
                tlcProjectId.Visible = false;
                tlcProjectName.Visible = false;

                if (oDs.Tables[0].Rows.Count == 0)
                {
                    this.btnSelect.Enabled = false;
                }

                // The key lets SelectArea find rows with Rows.Find; it throws if ORD_AREA_ID
                // repeats.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["ORD_AREA_ID"] };
                // If any row has a parent, the tree is built as a hierarchy from ORD_AREA_ID and
                // PARENT_ORD_AREA_ID with expand buttons shown; otherwise it is a flat list with
                // the row indicator.
                if ((oDs.Tables[0].Select("PARENT_ORD_AREA_ID is not null")).Length > 0)
                {

                    xtlArea.RootValue = null;
                    xtlArea.OptionsView.ShowIndicator = false;
                    xtlArea.OptionsView.ShowRoot = true;
                    xtlArea.KeyFieldName = "ORD_AREA_ID";
                    xtlArea.ParentFieldName = "PARENT_ORD_AREA_ID";
                }
                else
                {
                    xtlArea.RootValue = null;
                    xtlArea.OptionsView.ShowIndicator = true;
                    xtlArea.OptionsView.ShowRoot = false;
                    xtlArea.KeyFieldName = "ORD_AREA_ID";
                }
                // Binds the table's DefaultView, the same view whose RowFilter the search handlers
                // set.
                xtlArea.DataSource = oDs.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Loads area rows for every order with a query chosen by iClmVisible, then fixes the
        /// search column and hides the column that is not being picked.
        /// </summary>
        private void SearchArea()
        {
            int iRet = -1;
            string sErrDesc = "";
            string[] lsArrColVal = new string[1];

            oTools.Msg("Searching...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


            // Mode -1: one row per area with its team and order, and CHK starting at 0.
            if (iClmVisible == -1)
            {
                lsArrColVal[0] = "*,SELECT ORD_AREA_ID,AREA_CODE,AREA_DESCRIPTION, ORDER_AREA.WF_TEAM_ID ,WF_TEAM_NAME,OM.ORDER_DESCRIPTION,OM.ORDER_NO,0 AS CHK FROM ORDER_AREA INNER JOIN ORDER_MASTER OM on OM.ORDER_ID = ORDER_AREA.ORDER_ID LEFT JOIN WF_TEAM_MST ON WF_TEAM_MST.WF_TEAM_ID = ORDER_AREA.WF_TEAM_ID";
            }
            else if (iClmVisible == 1)
            {
                // Mode 1: ORD_AREA_ID and the first AREA_DESCRIPTION are constants, so they never
                // split DISTINCT groups; distinctness still covers the other selected columns.
                lsArrColVal[0] = "*,SELECT distinct -1 AS ORD_AREA_ID,AREA_CODE,'-1' AS AREA_DESCRIPTION,AREA_DESCRIPTION, ORDER_AREA.WF_TEAM_ID ,WF_TEAM_NAME,OM.ORDER_DESCRIPTION,OM.ORDER_NO,0 AS CHK FROM ORDER_AREA INNER JOIN ORDER_MASTER OM on OM.ORDER_ID = ORDER_AREA.ORDER_ID LEFT JOIN WF_TEAM_MST ON WF_TEAM_MST.WF_TEAM_ID = ORDER_AREA.WF_TEAM_ID";
            }
            else if (iClmVisible == 2)
            {
                // Mode 2: the same shape as mode 1, with AREA_CODE made constant instead.
                lsArrColVal[0] = "*,SELECT distinct -1 AS ORD_AREA_ID,-1 AS  AREA_CODE,AREA_DESCRIPTION,AREA_DESCRIPTION, ORDER_AREA.WF_TEAM_ID ,WF_TEAM_NAME,OM.ORDER_DESCRIPTION,OM.ORDER_NO,0 AS CHK FROM ORDER_AREA INNER JOIN ORDER_MASTER OM on OM.ORDER_ID = ORDER_AREA.ORDER_ID LEFT JOIN WF_TEAM_MST ON WF_TEAM_MST.WF_TEAM_ID = ORDER_AREA.WF_TEAM_ID";
            }

            try
            {
                iRet = oTools.GetData(oTools.Native, lsArrColVal, ref oDs, ref sErrDesc);

                if (iRet != (int)oTools.ReturnCode.SuccessfulOperation)
                {
                    System.Windows.Forms.MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (oDs.Tables[0].Rows.Count == 0)
                    {
                        this.btnSelect.Enabled = false;
                    }
                    SetCheckStatOnLoad();
                    if (iClmVisible == -1)
                    {
                        // Only mode -1 gets a key: in modes 1 and 2 every ORD_AREA_ID is -1, so a
                        // key on that column would reject the duplicate values.
                        oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["ORD_AREA_ID"] };
                    }
                    oDs.AcceptChanges();
                    xtlArea.RootValue = null;
                    xtlArea.DataSource = oDs.Tables[0];

                    // Modes 1 and 2 fix sSrchIn regardless of the search-in combo and hide the
                    // other column with VisibleIndex -1.
                    if (iClmVisible == 1)
                    {
                        sSrchIn = "AREA_CODE";
                        xtlArea.Columns["AREA_DESCRIPTION"].VisibleIndex = -1;
                    }
                    else if (iClmVisible == 2)
                    {
                        sSrchIn = "AREA_DESCRIPTION";
                        xtlArea.Columns["AREA_CODE"].VisibleIndex = -1;
                    }
                }



            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void frmSearchAreaCode_Load(object sender, System.EventArgs e)
        {
            // Setting the index raises tSCbSearchIn_SelectedIndexChanged, which sets sSrchIn from
            // the item text; no data is loaded yet at this point, so its filter step is skipped.
            tSCbSearchIn.SelectedItem = "Area Code";
            tSCbSearchIn.SelectedIndex = 0; ;

            Shared.CWEIManager oCWE = null;
            object frmCWE = null;

            // Order id takes precedence over order number; with neither, all areas are loaded.
            if (iOrderId > 0)
            {
                SearchArea(iOrderId);
            }
            else if (sOrderNo != string.Empty)
            {
                SearchArea(sOrderNo);
            }
            else
            {
                SearchArea();
            }

            // In multi-select mode the check column comes first and becomes editable through
            // rpicheck, whose 1 and 0 values match the integer CHK column.
            if (bMultiSearch)
            {
                tcChk.VisibleIndex = 0;
                tcChk.Width = 25;
                tcChk.OptionsColumn.ShowInCustomizationForm = false;
                tcChk.ColumnEdit = rpicheck;
                tcChk.OptionsColumn.AllowEdit = true;
            }
            else
            {
                tcChk.VisibleIndex = -1;
                tcChk.OptionsColumn.ShowInCustomizationForm = false;
            }
            // Focuses the first node so that keyboard actions start on a row.
            if (xtlArea.Nodes.Count > 0) xtlArea.FocusedNode = xtlArea.Nodes.FirstNode;

            try
            {


                // CWE Manager
                CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                // Fills tScbLookFor through CommomSearch, the same helper SaveAreaCodeXML uses to
                // store entries for the Project_Area module.
                oCommonSearch.FillSearchCombo(tScbLookFor, CommomSearch.SearhModule.Project_Area);

                oCWE = new Shared.CWEIManager(ref oTools);
                frmCWE = this;

                string sResult = string.Empty;

                // The return code and sResult are ignored; any exception is swallowed by the empty
                // catch.
                if (oCWE.Initialise("Search.dll", "frmSearchAreaCode", ref frmCWE, ref sResult) != (int)oTools.ReturnCode.SuccessfulOperation)
                {
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets OK and closes after SelectArea whether or not it stored anything; the caller reads
        /// oDsArea or sRtnArea.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            SelectArea();

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Copies the choice into the output fields and does not close the form itself. With no
        /// selected node it only shows message M_2753.
        /// </summary>
        private void SelectArea()
        {
            if (xtlArea.Selection.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2753"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            else
            {
                if (iClmVisible == -1)
                {
                    // Clone copies the schema only, so oDsArea starts empty with the same columns
                    // as oDs.
                    oDsArea = oDs.Clone();
                    if (!bMultiSearch)
                    {
                        // Finds the row through the primary key set by the loader, passing the key
                        // value as a string.
                        DataRow iRow = oDs.Tables[0].Rows.Find(xtlArea.Selection[0]["ORD_AREA_ID"].ToString());
                        oDsArea.Tables[0].ImportRow(iRow);
                        oDsArea.Tables[0].AcceptChanges();
                    }
                    else
                    {
                        // Commits a checkbox edit that is still open, so a box ticked just before
                        // confirming is counted.
                        xtlArea.PostEditor();
                        if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                        {
                            oDs.Tables[0].AcceptChanges();
                            // Every checked row is copied; when none is checked, the selected row
                            // is used instead, as in single mode.
                            DataRow[] sRows = oDs.Tables[0].Select("CHK=1");
                            if (sRows.Length > 0)
                            {
                                DataTable olDT = sRows.CopyToDataTable();
                                oDsArea.Tables[0].Merge(olDT);
                            }
                            else
                            {
                                DataRow iRow = oDs.Tables[0].Rows.Find(xtlArea.Selection[0]["ORD_AREA_ID"].ToString());
                                oDsArea.Tables[0].ImportRow(iRow);
                                oDsArea.Tables[0].AcceptChanges();
                            }
                        }
                    }
                }
                else if (iClmVisible == 1)
                {

                    // Modes 1 and 2 return only the first selected node's value.
                    sRtnArea = xtlArea.Selection[0]["AREA_CODE"].ToString();
                }
                else if (iClmVisible == 2)
                {

                    sRtnArea = xtlArea.Selection[0]["AREA_DESCRIPTION"].ToString();
                }
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void xtlArea_DoubleClick(object sender, EventArgs e)
        {
            // Same selection logic as the buttons, but the form only closes when the check below
            // passes.
            SelectArea();
            // Closes only once rows were put into oDsArea, or in modes 1 and 2 once sRtnArea was set.
            if ((oDsArea != null && oDsArea.Tables.Count > 0 && oDsArea.Tables[0].Rows.Count > 0) || (iClmVisible != -1 && sRtnArea.Length > 0))
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void tSbtnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// If SelectArea throws, the empty catch skips DialogResult and Close, so the dialog stays
        /// open.
        /// </summary>
        private void tSbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                SelectArea();
                DialogResult = DialogResult.OK;
                this.Close();
            }
            catch
            { }

        }

        /// <summary>
        /// Stores the look-for text through CommomSearch only when it is non-empty; failures are
        /// ignored.
        /// </summary>
        private void SaveAreaCodeXML()
        {
            if (tScbLookFor.Text != "")
                try
                {
                    CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                    oCommonSearch.SaveSearchCombo(tScbLookFor, CommomSearch.SearhModule.Project_Area);
                }
                catch { }
        }

        /// <summary>
        /// Applies a prefix filter: with sSrchIn AREA_CODE and the text "AB" the filter is "
        /// AREA_CODE LIKE 'AB%' ". If sSrchIn is "None", the filter names no real column,
        /// evaluation throws and M_1884 is shown.
        /// </summary>
        private void tSbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                oDs.Tables[0].DefaultView.RowFilter = " " + sSrchIn + " LIKE '" + WBizLogics.CAccessGateway.CompileSQL(tScbLookFor.Text) + "%' ";
                SaveAreaCodeXML(); //to remember last searched text in Ctrl + L screen
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_1884"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Applies the same prefix filter on every text change; only the search button and Enter
        /// also save the text.
        /// </summary>
        private void tScbLookFor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                oDs.Tables[0].DefaultView.RowFilter = " " + sSrchIn + " LIKE '" + WBizLogics.CAccessGateway.CompileSQL(tScbLookFor.Text) + "%' ";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_1884"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Enter in the look-for box runs SelectArea and saves the text but leaves the form open.
        /// </summary>
        private void tScbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            if (!(xtlArea.Nodes.Count > 0)) return;

            // Enter's own key value is not stored, so iKeyVal holds the key pressed just before
            // Enter.
            if (e.KeyValue != 13)
                iKeyVal = e.KeyValue;

            if (e.KeyCode == Keys.Return)
            {
                if (iKeyVal == 219)
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2130"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else
                {
                    try
                    {
                        SelectArea();
                        SaveAreaCodeXML(); //to remember last selected text in Ctrl + L screen
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Maps the combo text to a column name; any other text yields "None".
        /// </summary>
        private void tSCbSearchIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            sSrchIn = tSCbSearchIn.Text == "Area Code" ? "AREA_CODE" :
                tSCbSearchIn.Text == "Area Description" ? "AREA_DESCRIPTION" :
                "None";
            if (xtlArea.Nodes.Count > 0)
            {
                try
                {
                    // Replaces any prefix filter from the look-for box with this filter on the
                    // newly chosen column.
                    oDs.Tables[0].DefaultView.RowFilter = " " + sSrchIn + "<>'-999' ";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears the text and reruns Load, which queries the data again, resets the check column
        /// and refills the look-for combo.
        /// </summary>
        private void tSbtnClear_Click(object sender, EventArgs e)
        {
            tScbLookFor.Text = "";
            frmSearchAreaCode_Load(sender, e);
        }

        /// <summary>
        /// Collects typed characters and starts timer1; the search itself runs from timer1_Tick
        /// once a second has passed since the last one.
        /// </summary>
        private void xtlArea_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(xtlArea.Nodes.Count > 0)) return;

            this.sKeyValue += e.KeyChar.ToString();
            timer1.Start();
        }

        /// <summary>
        /// Focuses the next top-level node whose value at column position iIndex starts with cChar,
        /// ignoring case. Matches are counted on a filtered copy of oDs, so the live view's filter
        /// is left alone.
        /// </summary>
        private void TypeSearching(ref TreeList xtlAvailableChecks, string sField)
        {
            string sText = string.Empty;
            DataTable odt = oDs.Tables[0].Copy();
            odtView = odt.DefaultView;
            int iIndex = 0;
            int iRowID = 0;
            try
            {
                // To identify the Field
                if (sField == "AREA_DESCRIPTION") { iIndex = 1; }
                else if (sField == "AREA_CODE") { iIndex = 0; }

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in xtlAvailableChecks.Nodes)
                {
                    sText = node[iIndex].ToString().ToUpper();

                    // Counts the rows matching the prefix; with none the loop stops and focus
                    // stays where it was.
                    odtView.RowFilter = " " + sField + " LIKE '" + oTools.CompileSQL(cChar) + "%' ";

                    if (odtView.Count <= 0)
                    {
                        break;
                    }

                    // To reset the count if the typed key is mismatched or count exceeds
                    if (iSearchCnt >= odtView.Count || cStore != cChar)
                    {
                        iSearchCnt = 0;
                        sArray.Clear();
                    }

                    if (sText.StartsWith(cChar.ToUpper()))
                    {
                        // Skips nodes already focused for this prefix, which moves focus on to the
                        // next match.
                        if (!sArray.Contains(xtlAvailableChecks.Nodes.IndexOf(node)))
                        {
                            iSearchCnt += 1;
                            xtlAvailableChecks.SetFocusedNode(node);
                            iRowID = xtlAvailableChecks.Nodes.IndexOf(node);

                            sArray.Add(iRowID);
                            cStore = cChar;
                            break;
                        }
                    }
                }
            }
            catch (Exception Exc)
            {
                try
                {
                    oTools.ErrorLog(Exc.ToString(), Exc.Message, "", this.Name, "Search");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Runs the type-ahead search once at least a second has passed since the last search.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            sTimeNow = System.DateTime.Now.TimeOfDay.ToString();
            // The time-of-day string converts to today's date at that time. Before the first
            // search dt is DateTime's default value, so the difference is large and the first tick
            // searches at once.
            dTimeNow = Convert.ToDateTime(sTimeNow);
            tDiff = dTimeNow - dt;
            if (tDiff.TotalSeconds >= 1)
            {
                timer1.Stop();
                // Everything typed since the last search becomes the prefix, and the buffer is
                // cleared for the next burst.
                cChar = sKeyValue;
                TypeSearching(ref xtlArea, sSrchIn);
                sKeyValue = "";
                dt = System.DateTime.Now;
                dTimeNow = dt;
            }
        }

        /// <summary>
        /// Enter selects and sets DialogResult OK; on a form shown with ShowDialog, setting
        /// DialogResult closes it.
        /// </summary>
        private void xtlArea_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SelectArea();
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception Exc)
            {
                try
                {
                    oTools.ErrorLog(Exc.ToString(), Exc.Message, "", this.Name, "Search");
                }
                catch
                {

                }
            }
        }

    }
}
