/*
 * Shows a modal picker of internal status codes and returns the user's choice in the public
 * DataSet coDs. The caller sets the public flags, iOrderId and the sSel* strings before showing
 * the form. Load then decides whether the check column is shown and calls SearchApprStatus, which
 * queries through oTools.GetData into oDs, pre-checks rows and binds the first table to xtlIASC.
 * The Select button or a double-click calls SelectedIntStatus, which copies the chosen rows of oDs
 * into coDs, sets DialogResult to OK and hides the form so the caller can read coDs. Since
 * SearchApprStatus resets iOrderId to -1, each load sees the order id only once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
namespace Search
{
    public class frmSelectInternalStatusCode : System.Windows.Forms.Form
    {

        /// <summary>
        /// Shared helper passed in by reference; SearchApprStatus and every error path dereference
        /// it, so only the constructor taking roTools leaves the form usable.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// Working copy of the query result, bound to xtlIASC; its CHK column holds the check state
        /// (1 or 0) and INTR_STAT_CODE is its primary key.
        /// </summary>
        DataSet oDs;
        /// <summary>
        /// Mouse arguments kept by the MouseDown handlers so that xtlIASC_MouseUp can hit-test the
        /// press position and click count.
        /// </summary>
        MouseEventArgs oMEA;
        /// <summary>
        /// Order whose codes are loaded when greater than 0; reset to -1 at the end of every
        /// search, so set it again before each load.
        /// </summary>
        public int iOrderId = -1;
        /// <summary>
        /// Output of the form: a schema copy of oDs holding only the picked rows, with changes
        /// accepted.
        /// </summary>
        public DataSet coDs;
        public bool bCallForMultiSel = false;
        public bool bCallFromStamp = false;
        public bool bCallFromDocSearch = false;
        public bool bCallForPF = false;
        /// <summary>
        /// Comma-separated ids put into a DataTable IN(...) filter when bCallForPF is set; a value
        /// that is not a valid list makes Select throw and the search's catch report it.
        /// </summary>
        public string sSelIDs = string.Empty;
        /// <summary>
        /// Codes and descriptions already chosen, joined by the #ENT# marker; SearchApprStatus
        /// wraps these fields in place, so they keep the outer markers afterwards.
        /// </summary>
        public string sSelCodes = string.Empty;
        public string sSelDescs = string.Empty;
        /// <summary>
        /// True for the Select button; the double-click handler sets it false for one call of
        /// SelectedIntStatus, which restores it in its finally block.
        /// </summary>
        bool bFromSelectClick = true;

        private DevExpress.XtraTreeList.TreeList xtlApprovReqst;
        private DevExpress.XtraTreeList.TreeList xtlIASC;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlsInAppStatsCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIASCD;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcREVREQ;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSel;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChk;
        private System.Windows.Forms.CheckBox chkSel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOrderID;
        private System.ComponentModel.IContainer components = null;

        public frmSelectInternalStatusCode()
        {
            InitializeComponent();
        }

        public frmSelectInternalStatusCode(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Builds one query from iOrderId and bCallForMultiSel, loads it into oDs, marks rows
        /// already chosen by the caller and binds the table to the tree list.
        /// </summary>
        private void SearchApprStatus()
        {

            int lResult = -1;
            string sMessage = "";
            DataRow[] dataRows = null;
            string[] sSQLs = new string[1];

            oTools.Msg("Searching...");
            Cursor.Current = Cursors.WaitCursor;

            xtlIASC.Nodes.Clear();

            // Single selection for an order: only that order's own codes, all unchecked, with no
            // INTR_STAT_ID column.
            if (iOrderId > 0 && !bCallForMultiSel)
                sSQLs[0] = "*,SELECT 0 AS CHK,INT_STATUS_CODE AS INTR_STAT_CODE,INT_STATUS_DESC AS INTR_STAT_DESC,REVISION_REQUIRED FROM ORDER_INT_STATUS_CODES WHERE ORDER_ID=" + iOrderId.ToString() +
                        "  ORDER BY INT_STATUS_CODE ";
            else if(iOrderId > 0 && bCallForMultiSel)
                sSQLs[0] = "*,SELECT Case WHEN ISNULL(OISC.ORDER_ID,0) =0 THEN 0 ELSE 1 END AS CHK,  ISC.INTR_STAT_CODE AS INTR_STAT_CODE,ISC.INTR_STAT_DESC AS INTR_STAT_DESC,ISNULL(ISC.REVISION_REQUIRED, 0) REVISION_REQUIRED,ISNULL(OISC.ORDER_ID,0) ORDER_ID FROM INT_STAT_MSTR ISC "+
                           " LEFT JOIN ORDER_INT_STATUS_CODES OISC "+
                           " on OISC.INT_STATUS_CODE=ISC.INTR_STAT_CODE AND ORDER_ID=" + iOrderId.ToString() +
                           " ORDER BY INT_STATUS_CODE ";

            else
            {
                // With no order, the whole master list is loaded with every row unchecked.
                if (bCallForMultiSel )
                    sSQLs[0] = "*,SELECT 0 AS CHK,INTR_STAT_ID,INTR_STAT_CODE,INTR_STAT_DESC,REVISION_REQUIRED FROM INT_STAT_MSTR ORDER BY INTR_STAT_CODE ";
                else
                 sSQLs[0] = "*,SELECT 0 AS CHK,INTR_STAT_ID,INTR_STAT_CODE,INTR_STAT_DESC,REVISION_REQUIRED FROM INT_STAT_MSTR ORDER BY INTR_STAT_CODE ";

            }

            try
            {

                lResult = oTools.GetData(oTools.Native, sSQLs, ref oDs, ref sMessage);

                // GetData reports success as 1; any other value shows the message it returned and
                // leaves the tree list empty.
                if (lResult != 1)
                {
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Caller passed codes or descriptions as text: a row is checked when either
                    // its code or its description appears in them, and every other row is
                    // unchecked.
                    if (bCallFromDocSearch && oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0 && !bCallForPF)
                    {
                        if (sSelCodes.Trim().Length > 0 || sSelDescs.Trim().Length > 0)
                        {
                            // Wrapping both ends makes each entry match whole. Example:
                            // "A1#ENT#B2" becomes "#ENT#A1#ENT#B2#ENT#"; a row with code B2
                            // matches "#ENT#B2#ENT#", while a row with code B does not.
                            sSelCodes = "#ENT#" + sSelCodes + "#ENT#";
                            sSelDescs = "#ENT#" + sSelDescs + "#ENT#";

                            for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                            {
                                if (sSelCodes.Contains("#ENT#" + oDs.Tables[0].Rows[i]["INTR_STAT_CODE"] + "#ENT#") || sSelDescs.Contains("#ENT#" + oDs.Tables[0].Rows[i]["INTR_STAT_DESC"] + "#ENT#"))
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
                    else if (bCallForPF && oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        // Caller passed ids: rows whose INTR_STAT_ID is in sSelIDs get CHK 1. The
                        // column checks skip the order-only query, which has no INTR_STAT_ID.
                        if (sSelIDs.Length > 0)
                            if (oDs.Tables[0].Columns.Contains("INTR_STAT_ID") && oDs.Tables[0].Columns.Contains("CHK"))
                            {
                                dataRows = null;
                                dataRows = oDs.Tables[0].Select("INTR_STAT_ID IN(" + sSelIDs + ")");
                                if (dataRows != null)
                                    if (dataRows.Length > 0)
                                    {
                                        for (int i = 0; i <= dataRows.Length - 1; i++)
                                        {
                                            dataRows[i]["CHK"] = 1;
                                        }
                                    }

                            }
                    }

                    // The key on INTR_STAT_CODE is what Rows.Find in SelectedIntStatus and
                    // xtlIASC_MouseUp looks up; duplicate codes make this assignment throw, which
                    // the catch below reports.
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["INTR_STAT_CODE"] };
                    xtlIASC.DataSource = oDs.Tables[0];
                    xtlIASC.KeyFieldName = "INTR_STAT_CODe";

                    if (xtlIASC.Nodes.Count > 0)
                    {
                        // Clears the default selection so that single-selection mode needs an
                        // explicit pick before Select is accepted.
                        xtlIASC.Selection.Clear();
                    }
                    if (iOrderId > 0 && bCallForMultiSel)
                    {
                        // Ticks the header box when every row is already checked. Example: 4 rows,
                        // 4 with CHK=1. Setting the state runs chkSel_CheckStateChanged, which
                        // writes 1 to all rows again.
                        if (oDs.Tables[0].Select("CHK=1").Length == oDs.Tables[0].Rows.Count)
                        {
                            chkSel.CheckState = CheckState.Checked;
                        }
                    }
                }


            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch { }
            }
            finally
            {
                // Runs on success and on failure, so a later search without a new id loads the
                // master list.
                iOrderId = -1;
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Fills coDs from oDs. Single mode copies the highlighted rows; multi mode copies the
        /// checked rows, with fallbacks when none is checked. Callers read coDs afterwards.
        /// </summary>
        private void SelectedIntStatus()
        {

            object[] objVal = new object[1];

            try
            {
                if (!bCallForMultiSel)
                {
                    // Nothing highlighted in single mode: returns before coDs is touched, so it
                    // keeps its earlier value.
                    if (xtlIASC.Selection.Count == 0)
                        return;
                }

                // Clone copies the schema only, so coDs starts empty with the same columns and
                // key.
                coDs = oDs.Clone();
                if (!bCallForMultiSel)
                {
                    foreach (TreeListNode node in xtlIASC.Selection)
                    {
                        objVal[0] = node["INTR_STAT_CODE"].ToString();

                        // Find matches on the INTR_STAT_CODE primary key; rows not found are
                        // skipped.
                        DataRow oRow = oDs.Tables[0].Rows.Find(objVal);

                        if (oRow == null)
                            continue;

                        coDs.Tables[0].ImportRow(oRow);
                    }
                }
                else
                {
                    // Commits a check edit still open in the grid to oDs; without this the last
                    // click would be missing from the CHK=1 filter.
                    xtlIASC.PostEditor();
                    oDs.Tables[0].AcceptChanges();
                    DataRow[] oCheckedRows = oDs.Tables[0].Select("CHK=1");

                    coDs = oDs.Clone();
                    if (oCheckedRows.Length > 0)
                    {
                        foreach (DataRow row in oCheckedRows)
                        {
                            coDs.Tables[0].ImportRow(row);
                        }
                    }
                    else
                    {
                        // Nothing checked after a double-click: returns only the first selected
                        // row, looked up by its code quoted through CompileSQL.
                        if (!bFromSelectClick)
                        {
                            DataRow[] dRow = oDs.Tables[0].Select("INTR_STAT_CODE='" + oTools.CompileSQL(xtlIASC.Selection[0]["INTR_STAT_CODE"].ToString()) + "'");
                            if (dRow != null && dRow.Length > 0)
                            {
                                coDs.Tables[0].ImportRow(dRow[0]);
                            }
                        }
                        else if (bFromSelectClick)
                        {
                            // Nothing checked after the Select button: copies the CHK=0 rows.
                            // Because no row has CHK=1 here, that is every row with CHK 0; for
                            // example, 6 rows with none ticked returns all 6.
                            DataRow[] dRow = oDs.Tables[0].Select("CHK=0");
                            foreach (DataRow row in dRow)
                            {
                                coDs.Tables[0].ImportRow(row);
                            }
                        }
                    }
                }
                // Marks the copied rows as unchanged, so the caller sees them as Unchanged rather
                // than Added.
                coDs.AcceptChanges();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch
                { }
                return;
            }
            finally
            {
                bFromSelectClick = true;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlApprovReqst.Selection.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"), 1500014, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                SelectedIntStatus();
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch
                { }
            }
        }

        private void xtlApprovReqst_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void xtlApprovReqst_MouseDown(object sender, MouseEventArgs e)
        {
            oMEA = e;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handler wired to the Select button. Single mode needs a highlighted row; multi mode
        /// accepts any check state and leaves the choice to SelectedIntStatus.
        /// </summary>
        private void btnSelect_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (!bCallForMultiSel)
                {
                    if (xtlIASC.Selection.Count == 0)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2753"), 1500014, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                }
                SelectedIntStatus();
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Hides the check column and makes the grid read-only by default, then turns on the check
        /// column for the multi-select and PF cases, where only CHK stays editable. Then loads the
        /// data and passes the form to CWEIManager.
        /// </summary>
        private void frmSelectInternalStatusCode_Load(object sender, EventArgs e)
        {
            try
            {
                tlcSel.Visible = false;
                tlcSel.VisibleIndex = -1;
                chkSel.Visible = false;
                xtlIASC.OptionsBehavior.Editable = false;
                // Order or document search combined with multi selection: also fixes the column
                // widths so the check column stays narrow.
                if ((iOrderId > 0 && bCallForMultiSel) || (bCallFromDocSearch && bCallForMultiSel))
                {
                    tlcSel.Visible = true;
                    tlcSel.VisibleIndex = 0;
                    chkSel.Visible = true;
                    xtlIASC.OptionsView.AutoWidth = false; tlcSel.Width = 25; tlsInAppStatsCode.Width = 250; tlcIASCD.Width = 450;
                    xtlIASC.OptionsBehavior.Editable = true;
                    tlcIASCD.OptionsColumn.AllowEdit = false;
                    tlcOrderID.OptionsColumn.AllowEdit = false;
                    tlsInAppStatsCode.OptionsColumn.AllowEdit = false;
                    tlcREVREQ.OptionsColumn.AllowEdit = false;
                    tlcSel.OptionsColumn.AllowEdit = true;                    
                }
                if (bCallFromStamp && bCallForMultiSel)
                {
                    tlcSel.Visible = true;
                    tlcSel.VisibleIndex = 0;
                    chkSel.Visible = true;
                    xtlIASC.OptionsBehavior.Editable = true;
                    tlcIASCD.OptionsColumn.AllowEdit = false;
                    tlcOrderID.OptionsColumn.AllowEdit = false;
                    tlsInAppStatsCode.OptionsColumn.AllowEdit = false;
                    tlcREVREQ.OptionsColumn.AllowEdit = false;
                    tlcSel.OptionsColumn.AllowEdit = true;                    
                }
                if (bCallForPF)
                {
                    tlcSel.Visible = true;
                    tlcSel.VisibleIndex = 0;
                    chkSel.Visible = true;
                    xtlIASC.OptionsView.AutoWidth = false; tlcSel.Width = 25; tlsInAppStatsCode.Width = 250; tlcIASCD.Width = 450;
                    xtlIASC.OptionsBehavior.Editable = true;
                    tlcIASCD.OptionsColumn.AllowEdit = false;
                    tlcOrderID.OptionsColumn.AllowEdit = false;
                    tlsInAppStatsCode.OptionsColumn.AllowEdit = false;
                    tlcREVREQ.OptionsColumn.AllowEdit = false;
                    tlcSel.OptionsColumn.AllowEdit = true;                    
                }

                // Must run after the flags above are read, because it resets iOrderId.
                SearchApprStatus();

                Shared.CWEIManager oCWEIMgr = default(Shared.CWEIManager);
                object oPage = null;

                oCWEIMgr = new Shared.CWEIManager(ref oTools);
                oPage = this;
                string sRetMsg = string.Empty;

                // The result of Initialise is not acted on, and any exception in Load is
                // swallowed, so the form opens even when these steps fail.
                if (oCWEIMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oPage, ref sRetMsg) != 1)
                {
                }

            }
            catch
            { }
        }

        /// <summary>
        /// Uses the arguments saved by the latest MouseDown. On a double press over a cell of
        /// xtlApprovReqst with rows selected there, it copies those rows into coDs and hides the
        /// form; errors in the outer part are swallowed.
        /// </summary>
        private void xtlIASC_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Point pt = new Point(oMEA.X, oMEA.Y);
                TreeListHitInfo tli = xtlApprovReqst.CalcHitInfo(pt);
                if (tli.HitInfoType == HitInfoType.Cell && oMEA.Clicks == 2)
                {
                    if (xtlApprovReqst.Selection.Count > 0)
                    {
                        try
                        {
                            coDs = oDs.Clone();
                            foreach (TreeListNode node in xtlApprovReqst.Selection)
                            {
                                // Find with one value works because the primary key has a single
                                // column.
                                DataRow oRow = oDs.Tables[0].Rows.Find(node["INTR_STAT_CODE"].ToString());
                                if (oRow == null)
                                    continue;
                                coDs.Tables[0].ImportRow(oRow);
                            }
                            coDs.AcceptChanges();
                            this.Hide();
                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            try
                            {
                                oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                            }
                            catch
                            { }
                            return;
                        }
                    }
                }
            }
            catch { }
        }

        private void xtlIASC_MouseDown(object sender, MouseEventArgs e)
        {
            oMEA = e;
        }

        private void btnExit_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears bFromSelectClick before SelectedIntStatus runs, so a multi-select double-click
        /// with nothing checked returns the clicked row instead of every row.
        /// </summary>
        private void xtlIASC_DoubleClick(object sender, EventArgs e)
        {
            bFromSelectClick = false;
            this.DialogResult = DialogResult.OK;

            SelectedIntStatus();
            // Hides the form only when something was picked; an empty coDs leaves the picker open.
            if (coDs != null && coDs.Tables.Count > 0 && coDs.Tables[0].Rows.Count > 0)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// The header box sets CHK on every row: Checked writes 1, Unchecked or Indeterminate
        /// writes 0, and the changes are accepted at once.
        /// </summary>
        private void chkSel_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                int val = 0;
                if (chkSel.CheckState == CheckState.Checked) val = 1;
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    if (!oDs.Tables[0].Columns.Contains("CHK")) return;
                    for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                    {
                        oDs.Tables[0].Rows[i]["CHK"] = val;
                    }
                    oDs.Tables[0].AcceptChanges();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Keeps the header box in step with the row checks. The header's handler is detached first
        /// so that setting its state does not rewrite every row, and it is reattached in finally
        /// even on error.
        /// </summary>
        private void rpiChk_EditValueChanged(object sender, EventArgs e)
        {
            chkSel.CheckStateChanged -= new EventHandler(chkSel_CheckStateChanged);
            try
            {
                // Pushes the new value into oDs before counting. Example: 3 rows, the user clears
                // one, CHK=0 finds 1 row, and the header becomes Unchecked while the other two
                // stay ticked.
                xtlIASC.PostEditor();
                oDs.Tables[0].AcceptChanges();
                if (oDs.Tables[0].Rows.Count > 0)
                {
                    if (oDs.Tables[0].Select("CHK=0").Length > 0)
                    {
                        chkSel.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        chkSel.CheckState = CheckState.Checked;
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                chkSel.CheckStateChanged += new EventHandler(chkSel_CheckStateChanged);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. tlcSel is bound to CHK through rpiChk, which stores 1 for checked
        /// and 0 for unchecked, and the buttons are wired to btnSelect_Click_1 and btnExit_Click_1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectInternalStatusCode));
            this.xtlApprovReqst = new DevExpress.XtraTreeList.TreeList();
            this.xtlIASC = new DevExpress.XtraTreeList.TreeList();
            this.tlcSel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlsInAppStatsCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcIASCD = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcREVREQ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOrderID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.chkSel = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.xtlApprovReqst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlIASC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).BeginInit();
            this.SuspendLayout();
            // 
            // xtlApprovReqst
            // 
            resources.ApplyResources(this.xtlApprovReqst, "xtlApprovReqst");
            this.xtlApprovReqst.Name = "xtlApprovReqst";
            // 
            // xtlIASC
            // 
            this.xtlIASC.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSel,
            this.tlsInAppStatsCode,
            this.tlcIASCD,
            this.tlcREVREQ,
            this.tlcOrderID});
            resources.ApplyResources(this.xtlIASC, "xtlIASC");
            this.xtlIASC.Name = "xtlIASC";
            this.xtlIASC.OptionsBehavior.Editable = false;
            this.xtlIASC.OptionsMenu.EnableColumnMenu = false;
            this.xtlIASC.OptionsMenu.EnableFooterMenu = false;
            this.xtlIASC.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlIASC.OptionsView.ShowFocusedFrame = false;
            this.xtlIASC.OptionsView.ShowRoot = false;
            this.xtlIASC.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChk});
            this.xtlIASC.DoubleClick += new System.EventHandler(this.xtlIASC_DoubleClick);
            this.xtlIASC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlIASC_MouseDown);
            this.xtlIASC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlIASC_MouseUp);
            // 
            // tlcSel
            // 
            resources.ApplyResources(this.tlcSel, "tlcSel");
            this.tlcSel.ColumnEdit = this.rpiChk;
            this.tlcSel.FieldName = "CHK";
            this.tlcSel.Name = "tlcSel";
            this.tlcSel.OptionsColumn.AllowMove = false;
            this.tlcSel.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiChk
            // 
            resources.ApplyResources(this.rpiChk, "rpiChk");
            this.rpiChk.Name = "rpiChk";
            this.rpiChk.ValueChecked = 1;
            this.rpiChk.ValueUnchecked = 0;
            this.rpiChk.EditValueChanged += new System.EventHandler(this.rpiChk_EditValueChanged);
            // 
            // tlsInAppStatsCode
            // 
            resources.ApplyResources(this.tlsInAppStatsCode, "tlsInAppStatsCode");
            this.tlsInAppStatsCode.FieldName = "INTR_STAT_CODE";
            this.tlsInAppStatsCode.Name = "tlsInAppStatsCode";
            // 
            // tlcIASCD
            // 
            resources.ApplyResources(this.tlcIASCD, "tlcIASCD");
            this.tlcIASCD.FieldName = "INTR_STAT_DESC";
            this.tlcIASCD.Name = "tlcIASCD";
            // 
            // tlcREVREQ
            // 
            resources.ApplyResources(this.tlcREVREQ, "tlcREVREQ");
            this.tlcREVREQ.FieldName = "REVISION_REQUIRED";
            this.tlcREVREQ.Name = "tlcREVREQ";
            // 
            // tlcOrderID
            // 
            resources.ApplyResources(this.tlcOrderID, "tlcOrderID");
            this.tlcOrderID.FieldName = "ORDER_ID";
            this.tlcOrderID.Name = "tlcOrderID";
            this.tlcOrderID.OptionsColumn.AllowMove = false;
            this.tlcOrderID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click_1);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click_1);
            // 
            // chkSel
            // 
            resources.ApplyResources(this.chkSel, "chkSel");
            this.chkSel.Name = "chkSel";
            this.chkSel.UseVisualStyleBackColor = true;
            this.chkSel.CheckStateChanged += new System.EventHandler(this.chkSel_CheckStateChanged);
            // 
            // frmSelectInternalStatusCode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSel);
            this.Controls.Add(this.xtlIASC);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectInternalStatusCode";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectInternalStatusCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlApprovReqst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlIASC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
