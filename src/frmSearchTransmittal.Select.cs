/*
 * Drives the transmittal search form: it sets up the search controls on load, turns the grid
 * selection into a result, and fills the combo boxes that depend on the database. Load reads the
 * configured result count and fills the category, type and life-cycle combos. It then either runs
 * a search for criteria handed in by the caller or prepares an order-based search, and in
 * multi-select mode it ticks the rows whose IDs were passed in. Toolbar, key and grid events feed
 * SearchTransmittal and SelectTransmittal. SelectTransmittal puts the chosen rows into coDs,
 * cloned from oDs, and then closes the form or opens the transmittal. The user-picker buttons
 * depend on SelectUser leaving its result in the shared oDsSearch field.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Globalization;
using System.Text;
using Shared.DTO;
using System.Data.Common;
using WMsg;

namespace Search
{
    /// <summary>
    /// Summary description of the frmSearchTransmittal Form.
    /// </summary>
    public partial class frmSearchTransmittal : System.Windows.Forms.Form
    {
        //This class is for creating the search form for Transmittals
        #region "SelectTransmittal"

        private int SelectTransmittal()
        {
            // No path assigns this again, so every return from SelectTransmittal yields -1, and
            // the callers shown here ignore the result.
            int iRetValue = -1;
            int iRet = -1;
            string sMsg = string.Empty;
            string[] sSQL = new string[1];
            DataSet oDs1 = new DataSet();

            #region Select Transmittal
            try
            {
                // The grid's default view supplies both the row count and the selected row; in
                // multi-select mode the checked rows are read from oDs instead.
                DevExpress.XtraGrid.Views.Grid.GridView view = (grdTransSearch.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView);
                if (view.RowCount > 0)
                {
                    // Single-select takes the first selected grid row; multi-select gathers every
                    // row whose CHK column is 1.
                    if (!bForMultySelect)
                    {
                        // If nothing is selected, GetSelectedRows returns an empty array and the
                        // indexing throws, which the catch below reports as a warning.
                        DataRow drowTrans = view.GetDataRow(view.GetSelectedRows()[0]);
                        if (drowTrans == null)
                        {
                            MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2705"), 1500055, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return -1;
                        }

                        // The transmittal is read again by its ID, so that a row deleted since the
                        // search ran is refused with message M_17569 instead of being returned.
                        sSQL[0] = "*, SELECT TRANS_ID FROM TRANSMITTAL_MST WHERE TRANS_ID =" + drowTrans["TRANS_ID"].ToString();
                        iRet = oTools.GetData(oTools.Native, sSQL, ref oDs1, ref sMsg);

                        // The not-found message appears only when the query returns a table with
                        // zero rows; a null DataSet or one with no tables lets the selection go
                        // ahead.
                        if ((oDs1 != null) && (oDs1.Tables.Count > 0))
                        {
                            if (oDs1.Tables[0].Rows.Count == 0)
                            {
                                MessageBox.Show(MsgManager.GetMessage("M_17569"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return -1;
                            }
                        }

                        // Clone copies only the schema of oDs, so coDs starts empty with the same
                        // columns, and ImportRow then adds just the chosen row; AcceptChanges
                        // marks it Unchanged.
                        coDs = oDs.Clone();
                        coDs.Tables[0].ImportRow(drowTrans);
                        coDs.AcceptChanges();

                        if (coDs != null && coDs.Tables.Count > 0 && coDs.Tables[0].Rows.Count > 0)
                        {
                            // An iShowtransmittal of 1 means the form only closes and leaves the
                            // result in coDs; any other value opens the transmittal through
                            // oIShowObj, passing blCreateCopy.
                            if (iShowtransmittal == 1)
                                Close();
                            else
                                oTools.oIShowObj.ShowTransmittal(Convert.ToInt32(drowTrans["TRANS_ID"].ToString()), blCreateCopy);
                        }
                    }
                    else
                    {
                        // coDs gets the schema of oDs before the checked rows are merged into it;
                        // with nothing checked it stays empty and the form still closes.
                        coDs = oDs.Clone();
                        // PostEditor commits a checkbox edit still open in the grid cell, so that
                        // the CHK value the user just clicked is visible to the Select filter
                        // below.
                        gridView1.PostEditor();
                        oDs.Tables[0].AcceptChanges();
                        DataRow[] oSelRows = oDs.Tables[0].Select("CHK=1");
                        if (oSelRows.Length > 0)
                        {
                            // The length check is needed because CopyToDataTable throws
                            // InvalidOperationException when given no rows.
                            coDs.Tables[0].Merge(oSelRows.CopyToDataTable());
                        }
                        Close();
                    }
                }
                else
                {
                    // An empty grid gives the same warning (M_2705) as a missing selected row.
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2705"), 1500055, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return iRetValue;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch
                {
                }
                return iRetValue;
            }
            finally
            {
                // blCreateCopy is reset on every exit, including early returns and exceptions, so
                // a copy request is used for one selection only.
                blCreateCopy = false;
            }
            #endregion Select Transmittal
        }
        #endregion "SelectTransmittal"

        #region "SelectUser"
        /// <summary>
        /// Fills the shared field oDsSearch with the user picked through
        /// CommomSearch.Get_GroupUsers; btnCreatedBy_Click and btnReleasdby_Click read row 0 of it
        /// afterwards.
        /// </summary>
        public void SelectUser()
        {
            #region Select User
            int iRetValue = -1;
            string sBuff = "";
            DataTable oDtUsers = new DataTable("Users");
            // The field is cleared first so a failed or cancelled pick leaves it null; the callers
            // then fail on indexing and show M_1545, rather than reusing the previous user.
            oDsSearch = null;
            try
            {
                CommomSearch oCommon = new CommomSearch(ref oTools);
                iRetValue = oCommon.Get_GroupUsers(ref oDsSearch, ref sBuff);
                // Each of these checks only ends the method early; whatever Get_GroupUsers left in
                // oDsSearch stays there for the callers to read.
                if (iRetValue != ErrorCode.SUCCESS)
                {
                    return;
                }
                if (oDsSearch == null)
                {
                    return;
                }
                if (oDsSearch.Tables.Count == 0)
                {
                    return;
                }
                if (oDsSearch.Tables[0].Rows.Count == 0)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Workflow");
                }
                catch
                {
                }
            }
            #endregion Select User
        }
        #endregion "SelectUser"

        #region "SelectOrder"
        /// <summary>
        /// Lets the user pick an order and writes its number into txtProject.Text and its ID into
        /// txtProject.Tag; it returns Get_Order's code, or -1 if that call throws.
        /// </summary>
        private int SelectOrder()
        {
            int iRetValue = -1;
            string sBuff = "";
            // This local hides the oDsSearch field, so an order pick never disturbs the user data
            // that SelectUser leaves in the field.
            DataSet oDsSearch = new DataSet();
            oDsSearch = null;
            try
            {
                oTools.Msg("Searching....");
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                CommomSearch oSearch = new CommomSearch(ref oTools);
                iRetValue = oSearch.Get_Order(ref oDsSearch, false, ref sBuff, "", false);
                if (iRetValue == ErrorCode.SUCCESS)
                {
                    if (oDsSearch != null && oDsSearch.Tables.Count > 0 && oDsSearch.Tables[0].Rows.Count > 0)
                    {
                        // Only the first returned row is used; with no rows, txtProject keeps its
                        // old text and tag.
                        txtProject.Text = oDsSearch.Tables[0].Rows[0]["ORDER_NO"].ToString();
                        txtProject.Tag = oDsSearch.Tables[0].Rows[0]["ORDER_ID"].ToString();
                    }
                }
            }
            catch
            {
            }
            return iRetValue;
        }
        #endregion "SelectOrder"
        #region "Frame Events"

        #region frmSearch_KeyDown
        /// <summary>
        /// Escape closes the form without making a selection, so coDs keeps whatever it held
        /// before.
        /// </summary>
        private void frmSearchTransmittal_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion frmSearch_KeyDown

        #region "Toolbar Select Click "
        /// <summary>
        /// SelectTransmittal already catches its own errors; this outer handler covers anything
        /// that escapes it.
        /// </summary>
        private void tsbtnSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectTransmittal();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        #endregion "Toolbar Select Click "

        #region "BtnSelect CLick"
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
        }
        #endregion "BtnSelect CLick"

        #region "ToolbarCancel CLick"
        private void tsbtnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion "ToolbarCancel CLick"

        #region Trap Enter Pressed
        /// <summary>
        /// Enter in any field that uses this handler starts a search; any error from the search is
        /// swallowed silently.
        /// </summary>
        private void Trap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SearchTransmittal();
                }
            }
            catch
            {
            }
        }
        #endregion
        #endregion "Frame Events"

        #region "frmSearch_Load"
        /// <summary>
        /// The steps run in order: controls and localisation, the result count, the combo sources,
        /// the initial search mode, multi-select ticks, the look-for combo, WEI initialisation, and
        /// finally the custom grid columns. An exception at any step skips everything after it.
        /// </summary>
        private void frmSearchTransmittal_Load(object sender, System.EventArgs e)
        {
            #region FormLoad

            try
            {
                string sMsg = "";
                int iRetVal = -1;
                string sErrorMsg = "";
                int iRet = -1;
                DataSet odsCategory = null;
                string sBuff = "";
                DataSet oDS = new DataSet();

                object ctrl = null;
                ctrl = this;
                // The To and CC suggestion boxes are anchored to this form, with their left offset
                // and width set to zero.
                txtTo.ParentControl = ctrl;
                txtCC.ParentControl = ctrl;
                txtTo.SuggestionBoxLeft = 0;
                txtCC.SuggestionBoxLeft = 0;
                txtTo.SuggestionBoxWidth = 0;
                txtCC.SuggestionBoxWidth = 0;
                oTools.Localize(this, Shared.Enumerators.FormID.Search);

                // An empty config value uses the default of 50 rows and is not passed to
                // Convert.ToInt32.
                if (oTools.get_SysConfigData(Shared.Tools.SysConfig_FieldName.Search_Results_Count).ToString() == "")
                {
                    // A blank setting shows 50 in the toolbar box and also stores 50 as the
                    // working count.
                    tstxtNo.Text = "50";
                    iNumberofSearchResults = 50;
                }
                else
                {
                    // A non-numeric setting makes Convert.ToInt32 throw, and the outer empty catch
                    // then skips the rest of the load.
                    iNumberofSearchResults = Convert.ToInt32(oTools.get_SysConfigData(Shared.Tools.SysConfig_FieldName.Search_Results_Count));
                }

                // A count of zero or less shows 50 in the box but leaves iNumberofSearchResults
                // unchanged; for example, a setting of "0" gives the text "50" and a field value
                // of 0.
                if (iNumberofSearchResults > 0)
                {
                    tstxtNo.Text = iNumberofSearchResults.ToString();
                }
                else
                {
                    tstxtNo.Text = "50";
                }

                FillSearchCriteria();
                tscmbStatus.Visible = false;
                tsbCmblookFor.Visible = true;
                tlcmbstatus.Visible = false;

                Shared.CacheManager oCacheMn = new Shared.CacheManager(ref oTools);

                if (oCacheMn.GetFromCache("TRANSMITTAL_CATEGORY", ref odsCategory, ref sBuff) != ErrorCode.SUCCESS)
                    MessageBox.Show(this.oTools.GetMessage(MsgManager.GetMessage("M_1489") + sBuff, 1500056), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                {
                    // Descriptions are shown and TC_ID is the value; SelectedIndex -1 leaves no
                    // category chosen at first.
                    this.cboGenCat.DataSource = odsCategory.Tables[0];
                    this.cboGenCat.DisplayMember = "TC_DESC";
                    cboGenCat.ValueMember = "TC_ID";
                    cboGenCat.SelectedIndex = -1;
                }

                iRet = FillTransTypeCombo(ref cboTransType, ref sMsg);
                cboTransType.SelectedIndex = -1;
                cbotransStatus.SelectedIndex = -1;

                int iLCSStatusRet = GetLCSList(ref oDS, ref sErrorMsg);
                // Tables[0] is read only after GetLCSList reports success, and the combo is filled
                // only when it returned rows.
                if (iLCSStatusRet == ErrorCode.SUCCESS && oDS.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        foreach (DataRow OD in oDS.Tables[0].Rows)
                        {
                            cmbLCSStatus.Items.Add(OD["STATUS_DESC"].ToString());
                        }
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                        }
                        catch
                        {
                        }
                    }
                    // Blank text leaves no life-cycle status chosen, although the list is filled.
                    cmbLCSStatus.Text = "";
                }

                PrepareCustomCharColumnsAndQueries();

                tsbtnSelect.Enabled = true;
                iOrderId = oTools.OrderID;

                // A non-empty created-by value with a non-zero order ID means the caller supplied
                // the criteria. The quick-search toolbar controls are disabled, the advanced panel
                // is shown, and the search runs at once.
                if (sGveCreatedBy != "" && igveOrderid != 0)
                {
                    tslLookFor.Enabled = false;
                    tsSearchCryteria.Enabled = false;
                    tscmbStatus.Enabled = false;
                    tsbCmblookFor.Enabled = false;
                    pnlAdvanced.Visible = true;
                    SearchTransmittalForOrderGiven(sGveCreatedBy, igveOrderid, igveTrnCat, bgveTrnStatus);
                    tsbtnSearch_Click(sender, e);
                }
                else
                {
                    SearchTransmittalForOrder();
                    if (iOrderId != 0)
                    {
                        // Setting bSelChnge before the index change makes
                        // tsSearchCryteria_SelectedIndexChanged skip its control changes while the
                        // criterion is set in code; it is cleared again further down.
                        bSelChnge = true;
                        tsSearchCryteria.SelectedIndex = 3;
                    }
                }
                // A search-type value of 1 opens the advanced search during load.
                if (GetSearchTypeCaching() == 1)
                {
                    InvokeAdvanceSearch();
                }

                if (bForMultySelect)
                {
                    chkSelectAll.Visible = true;
                    gcCHK.VisibleIndex = 0;
                    if (oDs != null && oDs.Tables.Count > 0)
                    {
                        // The CHK column holds the tick state that SelectTransmittal later filters
                        // with "CHK=1", so it is added if the data lacks it.
                        if (!oDs.Tables[0].Columns.Contains("CHK")) oDs.Tables[0].Columns.Add("CHK", typeof(int));
                        if (oDs.Tables[0].Rows.Count > 0)
                        {
                            // The ID list is wrapped in #ENT# markers so that each ID matches only
                            // whole. For example, "12#ENT#34" becomes "#ENT#12#ENT#34#ENT#"; row 3
                            // then looks for "#ENT#3#ENT#", which does not match inside 34.
                            sSelectedTransIDs = "#ENT#" + sSelectedTransIDs + "#ENT#";
                            for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                            {
                                if (sSelectedTransIDs.Contains("#ENT#" + oDs.Tables[0].Rows[i]["TRANS_ID"].ToString() + "#ENT#"))
                                {
                                    oDs.Tables[0].Rows[i]["CHK"] = 1;
                                }
                                else
                                {
                                    oDs.Tables[0].Rows[i]["CHK"] = 0;
                                }
                            }
                        }
                    }
                }
                // From here on, a change of criterion made by the user runs the full handler
                // again.
                bSelChnge = false;

                CommomSearch oCommon = new CommomSearch(ref oTools);
                oCommon.FillSearchCombo(tsbCmblookFor, CommomSearch.SearhModule.Transmittal);

                #region RunWEI
                Shared.CWEIManager oWeiMn = null;
                object objTool = null;
                oWeiMn = new Shared.CWEIManager(ref oTools);
                objTool = (object)this;
                string sMessages = string.Empty;
                iRetVal = ErrorCode.FAILURE;
                // The returned code and any messages are not checked, so the load goes on whether
                // this initialisation succeeds or not.
                iRetVal = oWeiMn.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objTool, ref sMessages);
                #endregion
                // Extra grid columns in CustomCharGridColumns_Dynamic are added to gridView1 last;
                // if adding them fails, the grid keeps its standard columns.
                if (CustomCharGridColumns_Dynamic != null && CustomCharGridColumns_Dynamic.Count > 0)
                {
                    try
                    {
                        gridView1.Columns.AddRange(CustomCharGridColumns_Dynamic.ToArray());
                    }
                    catch
                    {
                    }
                }
                grdTransSearch.Refresh();
            }
            catch
            {
            }
            #endregion FormLoad
        }
        #endregion "frmSearch_Load"

        #region "Toolbar Search"
        /// <summary>
        /// The search runs first. When the advanced panel is hidden, its fields are cleared
        /// afterwards, so values from an earlier advanced search do not stay behind unseen.
        /// </summary>
        private void tsbtnSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                SearchTransmittal();
                if (pnlAdvanced.Visible.Equals(true))
                {
                }
                else
                {
                    txtProject.Text = "";
                    cboGenCat.SelectedIndex = -1;
                    txtDocNo.Text = "";
                    txtClientComments.Text = "";
                    txtDocDesc.Text = "";
                    txtTranDesc.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        #endregion "Toolbar Search"

        #region "btnSearch"
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
        }
        #endregion "btnSearch"

        #region "Select Order"
        private void btnOrder_Click(object sender, System.EventArgs e)
        {
            SelectOrder();
        }
        #endregion  "Select Order"

        #region "Search CryteriaSelectedIndexChanged"
        /// <summary>
        /// Each criterion is matched on the combo's display text and decides which input appears:
        /// the free-text look-for box, the toolbar value list tscmbStatus, or the fixed status list
        /// tlcmbstatus.
        /// </summary>
        private void tsSearchCryteria_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            string sFilter = string.Empty;
            int iRet = -1;
            int iLCSStatusRet = -1;
            string sMsg = string.Empty;
            string sQuery = string.Empty;
            string sErrorMsg = string.Empty;
            DataSet odsCategory = new DataSet();
            DataSet oDSLCS = new DataSet();
            // Changes made in code while bSelChnge is set are ignored here.
            if (!bSelChnge)
            {
                sFilter = tsSearchCryteria.Text;

                if (sFilter.ToString().Trim().Equals("Transmittal Category"))
                {
                    tscmbStatus.Items.Clear();
                    tsbCmblookFor.Visible = false;
                    tscmbStatus.Visible = true;
                    tlcmbstatus.Visible = false;
                    Shared.CacheManager oCacheMn = new Shared.CacheManager(ref oTools);

                    if (oCacheMn.GetFromCache("TRANSMITTAL_CATEGORY", ref odsCategory, ref sMsg) != ErrorCode.SUCCESS)
                        MessageBox.Show(this.oTools.GetMessage(MsgManager.GetMessage("M_1489") + sMsg, 1500057), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        foreach (DataRow row in odsCategory.Tables[0].Rows)
                        {
                            // Each item joins the description, the text oTools.GetString returns,
                            // and the category ID, so both travel in one combo string.
                            tscmbStatus.Items.Add(row["TC_DESC"]?.ToString() + oTools.GetString(" ", 1000) + row["TC_ID"]?.ToString());
                        }
                        tscmbStatus.SelectedIndex = 0;
                    }
                }

                else if (sFilter.ToString().Trim().Equals("Transmittal Type"))
                {
                    tscmbStatus.Items.Clear();
                    tsbCmblookFor.Visible = false;
                    tlcmbstatus.Visible = false;
                    tscmbStatus.Visible = true;
                    // FillTransTypeComboinToolbar fills tscmbStatus; setting index 0 assumes it
                    // added at least one item, and otherwise the out-of-range index throws from
                    // this handler.
                    iRet = FillTransTypeComboinToolbar(ref sQuery);
                    tscmbStatus.SelectedIndex = 0;
                }
                else if (sFilter.ToString().Trim().Equals("Status"))
                {
                    tscmbStatus.Visible = false;
                    tsbCmblookFor.Visible = false;
                    tlcmbstatus.Visible = true;
                    tlcmbstatus.SelectedIndex = 0;

                }
                else if (sFilter.ToString().Trim().Equals("Life Cycle Status"))
                {
                    tscmbStatus.Items.Clear();
                    tsbCmblookFor.Visible = false;
                    tlcmbstatus.Visible = false;
                    tscmbStatus.Visible = true;

                    iLCSStatusRet = GetLCSList(ref oDSLCS, ref sErrorMsg);
                    if (iLCSStatusRet == ErrorCode.SUCCESS && oDSLCS.Tables[0].Rows.Count > 0)
                    {
                        try
                        {
                            // The blank first item, selected below, lets a life-cycle search start
                            // with no status chosen.
                            tscmbStatus.Items.Add(" ");
                            foreach (DataRow OD in oDSLCS.Tables[0].Rows)
                            {
                                tscmbStatus.Items.Add(OD["STATUS_DESC"]);
                            }
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                            }
                            catch
                            {
                            }
                        }
                        tscmbStatus.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Every other criterion uses the free-text look-for box, emptied so that no
                    // old search text carries over.
                    tlcmbstatus.Visible = false;
                    tsbCmblookFor.Visible = true;
                    tscmbStatus.Visible = false;
                    tsbCmblookFor.Text = "";
                }
            }
        }
        #endregion "Search CryteriaSelectedIndexChanged"

        #region "Toolbar Clear"
        /// <summary>
        /// Resets every quick and advanced criterion, then searches again, so the grid shows the
        /// unfiltered result.
        /// </summary>
        private void tsbtnClear_Click(object sender, System.EventArgs e)
        {
            try
            {

                cboGenCat.SelectedIndex = -1;
                cboTransType.SelectedIndex = -1;
                cbotransStatus.SelectedIndex = -1;

                tsbCmblookFor.Visible = true;
                tlcmbstatus.Visible = false;
                tlcmbstatus.SelectedIndex = -1;
                txtProject.Text = "";
                txtTranNo.Text = "";
                txtTranDesc.Text = "";
                txtDocDesc.Text = "";
                txtDocNo.Text = "";
                txtClientComments.Text = "";
                txtcreatedby.Text = "";
                txtReleasedBy.Text = "";
                tsbCmblookFor.Text = "";
                txtClientDocNo.Text = "";
                txtVendorDocNo.Text = "";
                txtAckBy.Text = "";
                cmbLCSStatus.SelectedIndex = -1;
                dtpCreatedfrom.Checked = false;
                dtpCreatedTo.Checked = false;
                dtpReleasedfrom.Checked = false;
                dtpReleasedTo.Checked = false;

                // The Checked guards on the acknowledgement dates only avoid a change event when
                // the box is already unchecked.
                if (dtpAckFrom.Checked) dtpAckFrom.Checked = false;
                if (dtpAckTo.Checked) dtpAckTo.Checked = false;

                txtTo.Text = string.Empty;
                txtCC.Text = string.Empty;

                // Index 0 when the list has items, otherwise -1. The change can raise
                // tsSearchCryteria_SelectedIndexChanged, which reconfigures the look-for controls.
                tsSearchCryteria.SelectedIndex = tsSearchCryteria.Items.Count > 0 ? 0 : -1;
                // The count label is reset before SearchTransmittal runs.
                lblMessage.Text = "0 Transmittal(s)";
                SearchTransmittal();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        #endregion "Toolbar Clear"

        #region "Validating"
        /// <summary>
        /// ChkValues sets bRet, and setting e.Cancel to true keeps focus in the result-count box
        /// until the value passes.
        /// </summary>
        private void tstxtNo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                bool bRet = false;
                ChkValues(ref bRet);
                e.Cancel = bRet;
            }
            catch
            {
            }
        }

        #endregion "Validating"

        #region "btnClear"
        private void btnClear_Click(object sender, System.EventArgs e)
        {
        }
        #endregion "btnClear"

        #region "Toolbar Advanced Search"
        private void tsbtnAdvanced_Click(object sender, System.EventArgs e)
        {
            InvokeAdvanceSearch();
        }
        #endregion "Toolbar Advanced Search"

        #region "NumberofRecords TextChanged"
        /// <summary>
        /// Blank text is skipped, so the user can clear the box while typing; the ChkValues result
        /// is not used here.
        /// </summary>
        private void tstxtNo_TextChanged(object sender, System.EventArgs e)
        {
            bool bRet = false;
            if (tstxtNo.Text.ToString().Trim() != "")
            {
                ChkValues(ref bRet);
            }
        }
        #endregion "NumberofRecords TextChanged"

        #region "NumberofRecords Keyup"
        private void tstxtNo_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // On Enter, a numeric value is normalised to an integer through double. For
                // example, "12.7" becomes 13, and "12.5" becomes 12 because Convert.ToInt32 rounds
                // ties to even.
                if (Shared.Tools.IsNumeric(tstxtNo.Text.ToString().Trim()) && (e.KeyCode == Keys.Enter))
                {
                    tstxtNo.Text = (Convert.ToInt32(Convert.ToDouble(tstxtNo.Text.ToString().Trim()))).ToString();
                    btnSearch_Click(sender, e);
                }
                else if (!Shared.Tools.IsNumeric(tstxtNo.Text.ToString().Trim()) && tstxtNo.Text.ToString().Trim() != "")
                {
                    // Non-numeric text is replaced by the last valid count and then M_935 is
                    // shown; empty text is left alone.
                    tstxtNo.Text = iNumberofSearchResults.ToString();
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_935"), 1500058), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch
            {
            }
        }
        #endregion "NumberofRecords Keyup"

        #region "groupBox1_Enter"
        private void groupBox1_Enter(object sender, System.EventArgs e)
        {

        }
        #endregion  "groupBox1_Enter"

        /// <summary>
        /// Exports the rows currently bound to the grid as an .xls file chosen by the user. The
        /// default file name carries today's date.
        /// </summary>
        private void tsbExport2XL_Click(object sender, EventArgs e)
        {
            string strFileName = string.Empty;
            string sErr = string.Empty;
            string strDtTime = string.Empty;
            DataTable oDT = new DataTable();
            try
            {
                // The en-US culture fixes the calendar and format of the date in the file name,
                // whatever the user's locale.
                strDtTime = DateTime.Now.ToString("MM-dd-yy", CultureInfo.CreateSpecificCulture("en-US"));
                if ((grdTransSearch.DataSource as DataView) != null)
                {
                    oDT = (grdTransSearch.DataSource as DataView).ToTable();
                }
                // Nothing is exported when the data source is not a DataView or has no rows;
                // M_4064 is shown instead.
                if (((grdTransSearch.DataSource as DataView) == null) || oDT == null || oDT.Rows.Count < 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_4064"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (oDT != null && oDT.Rows.Count > 0)
                {
                    SaveFileDialog oFd = new SaveFileDialog();
                    oFd.RestoreDirectory = true;
                    oFd.Filter = "Excel files (*.xls)|*.xls";
                    oFd.FileName = "Transmittal Search Results " + strDtTime;
                    // Cancelling the dialog throws, so control jumps to the catch, which shows
                    // M_1099 followed by this text.
                    if (oFd.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) throw new Exception("Operation was cancelled.");
                    strFileName = oFd.FileName.ToString().Trim();
                    // An existing file must pass CanWrite first; otherwise the export stops with a
                    // message asking the user to close the file.
                    if (File.Exists(strFileName))
                    {
                        if (!oTools.CanWrite(strFileName, ref sErr))
                        {
                            throw new Exception("The selected file is opened or Read Only. Close the file and try again.");
                        }
                    }
                    (grdTransSearch.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).OptionsPrint.AutoWidth = false;
                    (grdTransSearch.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).BestFitColumns();
                    // Auto width is turned off and columns are best-fitted before the export, so
                    // column widths follow the content of the focused view.
                    grdTransSearch.FocusedView.ExportToXls(strFileName);
                    MessageBox.Show(MsgManager.GetMessage("M_4242"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1099") + Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                oDT = null;
            }
        }
        private void grdTransSearch_Click(object sender, EventArgs e)
        {
            tsbtnSelect.Enabled = true;
        }
        /// <summary>
        /// Double-clicking a row runs the same selection as the Select toolbar button.
        /// </summary>
        private void grdTransSearch_DoubleClick(object sender, EventArgs e)
        {
            SelectTransmittal();
        }
        private void grdTransSearch_MouseClick(object sender, MouseEventArgs e)
        {
            tsbtnSelect.Enabled = true;

        }
        private void grdTransSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Reads row 0 of oDsSearch after SelectUser. If no user came back, the field is null or
        /// empty, the indexing throws, and M_1545 is shown.
        /// </summary>
        private void btnCreatedBy_Click(object sender, EventArgs e)
        {
            try
            {
                SelectUser();
                // The login name is shown in the box and the user name kept in its Tag.
                txtcreatedby.Text = oDsSearch.Tables[0].Rows[0]["LOGIN_NAME"].ToString();
                txtcreatedby.Tag = oDsSearch.Tables[0].Rows[0]["USER_NAME"].ToString();
            }
            catch (Exception)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1545"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same pattern as btnCreatedBy_Click, but fills the released-by box.
        /// </summary>
        private void btnReleasdby_Click(object sender, EventArgs e)
        {
            try
            {
                SelectUser();
                txtReleasedBy.Text = oDsSearch.Tables[0].Rows[0]["LOGIN_NAME"].ToString();
                txtReleasedBy.Tag = oDsSearch.Tables[0].Rows[0]["USER_NAME"].ToString();
            }
            catch (Exception)
            {
                MessageBox.Show(MsgManager.GetMessage("M_1545"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The life-cycle list is rebuilt each time it drops down, so it follows the current
        /// category and project.
        /// </summary>
        private void cmbLCSStatus_DropDown(object sender, EventArgs e)
        {
            DisplayProjectLCS();
        }

        /// <summary>
        /// Turns the chosen category and project number into the arguments for FillLCS. A blank
        /// category gives 1, and a project number with no matching order gives project 0.
        /// </summary>
        private void DisplayProjectLCS()
        {
            string[] sSQl = new string[1];
            int iRet = 0;
            int iRetValue = -1;
            string sMsg = string.Empty;
            DataSet ods = new DataSet();
            string sFilter = string.Empty;
            int iCategory = -1;
            try
            {
                if (cboGenCat.Text.Trim() != string.Empty)
                {
                    // Category values 3 and 2 map to themselves; every other category value maps
                    // to 1. A non-numeric SelectedValue throws and is only logged, so the list is
                    // not refreshed.
                    if (Convert.ToInt32(cboGenCat.SelectedValue.ToString().Trim()) == 3)
                    {
                        iCategory = 3;
                    }
                    else if (Convert.ToInt32(cboGenCat.SelectedValue.ToString().Trim()) == 2)
                    {
                        iCategory = 2;
                    }
                    else
                    {
                        iCategory = 1;
                    }
                }
                else
                {
                    iCategory = 1;
                }

                if (txtProject.Text != string.Empty)
                {
                    // The project box holds an order number, so it is looked up to get the
                    // ORDER_ID that FillLCS filters on.
                    sSQl[0] = "*, SELECT ORDER_ID FROM ORDER_MASTER WHERE ORDER_NO = N'" + oTools.CompileSQL(txtProject.Text) + "'";
                    iRetValue = oTools.GetData(oTools.Native, sSQl, ref ods, ref sMsg);
                    if (ods != null && ods.Tables.Count > 0)
                    {
                        if (ods.Tables[0].Rows.Count > 0)
                        {
                            // A value that does not parse leaves iRet at 0, the same project value
                            // used when no order matches.
                            int.TryParse(ods.Tables[0].Rows[0]["ORDER_ID"].ToString(), out iRet);
                            FillLCS(iCategory, iRet);
                        }
                        else
                        {
                            FillLCS(iCategory, 0);
                        }
                    }
                    else
                    {
                        FillLCS(iCategory, 0);
                    }
                }
                else
                {
                    FillLCS(iCategory, 0);
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch
                {
                }
            }

        }
        /// <summary>
        /// Fills cmbLCSStatus with the life-cycle statuses for a category, preferring
        /// project-specific descriptions. Category 1 lists all statuses, category 2 STATUS_TYPE 1
        /// and category 3 STATUS_TYPE 2.
        /// </summary>
        private void FillLCS(int iCategory, int iPrjID)
        {
            string sMsg = string.Empty;
            int iRetValue = -1;
            DataSet ods = new DataSet();
            string[] sSQl = new string[1];
            try
            {
                cmbLCSStatus.Items.Clear();
                if (iCategory == 1)
                {
                    // A description from ORDER_LCS overrides the master description when it is not
                    // null or empty; otherwise the master description from LIFECYCLE_STATUS_MASTER
                    // is used.
                    sSQl[0] = "*,SELECT  LCS.STATUS_CODE,LCS.STATUS_TYPE,CASE ISNULL(PL.STATUS_DESC,'') WHEN '' THEN  LCS.STATUS_DESC ELSE  PL.STATUS_DESC END AS STATUS_DESC FROM LIFECYCLE_STATUS_MASTER LCS   LEFT OUTER JOIN ORDER_LCS PL ON LCS.STATUS_CODE=PL.STATUS_CODE INNER JOIN ORDER_MASTER ORD ON ORD.ORDER_ID=PL.ORDER_ID  ";
                }
                else if (iCategory == 2)
                {
                    sSQl[0] = "*,SELECT  LCS.STATUS_CODE,LCS.STATUS_TYPE,CASE ISNULL(PL.STATUS_DESC,'') WHEN '' THEN  LCS.STATUS_DESC ELSE  PL.STATUS_DESC END AS STATUS_DESC FROM LIFECYCLE_STATUS_MASTER LCS   LEFT OUTER JOIN ORDER_LCS PL ON LCS.STATUS_CODE=PL.STATUS_CODE INNER JOIN ORDER_MASTER ORD ON ORD.ORDER_ID=PL.ORDER_ID WHERE LCS.STATUS_TYPE = 1 ";
                }
                else if (iCategory == 3)
                {
                    sSQl[0] = "*,SELECT  LCS.STATUS_CODE,LCS.STATUS_TYPE,CASE ISNULL(PL.STATUS_DESC,'') WHEN '' THEN  LCS.STATUS_DESC ELSE  PL.STATUS_DESC END AS STATUS_DESC FROM LIFECYCLE_STATUS_MASTER LCS   LEFT OUTER JOIN ORDER_LCS PL ON LCS.STATUS_CODE=PL.STATUS_CODE INNER JOIN ORDER_MASTER ORD ON ORD.ORDER_ID=PL.ORDER_ID WHERE LCS.STATUS_TYPE = 2 ";
                }

                // Callers pass 0 or a parsed order ID, so the project filter is always added.
                if (iPrjID > -1)
                {
                    // The category 1 query has no WHERE yet and so gets one; categories 2 and 3
                    // already filter on STATUS_TYPE and get AND.
                    sSQl[0] += (iCategory == 1 ? " WHERE" : " AND") + " PL.ORDER_ID = " + iPrjID.ToString();
                }
                iRetValue = oTools.GetData(oTools.Native, sSQl, ref ods, ref sMsg);
                if (iRetValue == ErrorCode.SUCCESS)
                {
                    if (ods != null && ods.Tables.Count > 0 && ods.Tables[0].Rows.Count > 0)
                    {
                        try
                        {
                            foreach (DataRow OD in ods.Tables[0].Rows)
                            {
                                cmbLCSStatus.Items.Add(OD["STATUS_DESC"].ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                            }
                            catch
                            {
                            }
                        }
                        // Blank text leaves the refreshed list with nothing chosen.
                        cmbLCSStatus.Text = "";
                    }
                    else
                    {
                        // When the project query succeeds but returns no rows, the list falls back
                        // to the distinct master statuses for the same category, with no
                        // project-specific wording.
                        cmbLCSStatus.Items.Clear();
                        ods = new DataSet();
                        sSQl[0] = string.Empty;
                        sMsg = string.Empty;
                        if (iCategory == 1)
                        {
                            sSQl[0] = "*,SELECT DISTINCT LCS.STATUS_CODE,LCS.STATUS_TYPE,LCS.STATUS_DESC FROM LIFECYCLE_STATUS_MASTER LCS   ";
                        }
                        else if (iCategory == 2)
                        {
                            sSQl[0] = "*,SELECT DISTINCT LCS.STATUS_CODE,LCS.STATUS_TYPE,LCS.STATUS_DESC FROM LIFECYCLE_STATUS_MASTER LCS WHERE LCS.STATUS_TYPE = 1 ";
                        }
                        else if (iCategory == 3)
                        {
                            sSQl[0] = "*,SELECT DISTINCT LCS.STATUS_CODE,LCS.STATUS_TYPE,LCS.STATUS_DESC FROM LIFECYCLE_STATUS_MASTER LCS WHERE LCS.STATUS_TYPE = 2 ";
                        }
                        iRetValue = oTools.GetData(oTools.Native, sSQl, ref ods, ref sMsg);
                        if (iRetValue == ErrorCode.SUCCESS)
                        {
                            cmbLCSStatus.Items.Clear();
                            if (ods != null && ods.Tables.Count > 0 && ods.Tables[0].Rows.Count > 0)
                            {
                                try
                                {
                                    foreach (DataRow OD in ods.Tables[0].Rows)
                                    {
                                        cmbLCSStatus.Items.Add(OD["STATUS_DESC"].ToString());
                                    }
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                                    }
                                    catch
                                    {
                                    }
                                }
                                cmbLCSStatus.Text = "";
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch
                {
                }
            }

        }

        #region CacheCreate

        /// <summary>
        /// Stores iSearchType as the TRANS_SEARCH_OPTION of the current login in
        /// USER_PERSONAL_SETTINGS. It updates the row if one exists and inserts one otherwise.
        /// </summary>
        private void CacheSearchType(int iSearchType)
        {
            StringBuilder sSQL = null;
            string[] sSQLArray = null;
            string[] sErrArray = null;
            string sMsg = string.Empty;
            try
            {
                // Single quotes are doubled so the name fits inside the N'...' literals; for
                // example, ab'c becomes ab''c, and a null login name becomes empty.
                string sLoginName = (oTools.LoginName ?? string.Empty).Replace("'", "''");
                sSQL = new StringBuilder();
                // The IF EXISTS, UPDATE, ELSE and INSERT parts make one batch, so the choice
                // between updating and inserting happens in one statement sent to the server.
                sSQL.Append("IF EXISTS(SELECT 1 FROM USER_PERSONAL_SETTINGS WHERE LOGIN_NAME= N'" + (sLoginName) + "')");
                sSQL.Append("UPDATE USER_PERSONAL_SETTINGS SET TRANS_SEARCH_OPTION=" + iSearchType.ToString() + " WHERE LOGIN_NAME= N'" + (sLoginName) + "'");
                sSQL.Append(" ELSE ");
                sSQL.Append("INSERT INTO USER_PERSONAL_SETTINGS(LOGIN_NAME,TRANS_SEARCH_OPTION)" +
                            "\tVALUES ( N'" + (sLoginName) + "'," + iSearchType.ToString() + ")");
                sSQLArray = new string[1];
                sSQLArray[0] = sSQL.ToString();
                // The error array and message from ExecuteSQL are not checked, so a failed save
                // goes unnoticed; only thrown exceptions are logged.
                oTools.ExecuteSQL(oTools.Native, sSQLArray, out sErrArray, out sMsg);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch
                {
                }
            }
            finally
            {
                sSQL = null;
                sSQLArray = null;
                sErrArray = null;
            }
        }
        #endregion CacheCreate
    }
}
