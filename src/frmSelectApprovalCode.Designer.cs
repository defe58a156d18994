using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Shared;

namespace Search
{
    partial class frmSelectApprovalCode
    {
        private System.ComponentModel.IContainer components = null;
        private Tools oTools;
        private DataSet oDs;
        private MouseEventArgs oMEA;
        private DataSet oDsExists = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectApprovalCode));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.xtlApprovalCode = new TreeList();
            this.tlcCheck = new TreeListColumn();
            this.riChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcStatusCode = new TreeListColumn();
            this.tlcDescription = new TreeListColumn();
            this.tciOrder_id = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xtlApprovalCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChk)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // xtlApprovalCode
            // 
            this.xtlApprovalCode.Columns.AddRange(new TreeListColumn[] {
            this.tlcCheck,
            this.tlcStatusCode,
            this.tlcDescription,
            this.tciOrder_id});
            resources.ApplyResources(this.xtlApprovalCode, "xtlApprovalCode");
            this.xtlApprovalCode.Name = "xtlApprovalCode";
            this.xtlApprovalCode.OptionsMenu.EnableColumnMenu = false;
            this.xtlApprovalCode.OptionsMenu.EnableFooterMenu = false;
            this.xtlApprovalCode.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlApprovalCode.OptionsSelection.MultiSelect = true;
            this.xtlApprovalCode.OptionsView.ShowRoot = false;
            this.xtlApprovalCode.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riChk});
            this.xtlApprovalCode.SelectionChanged += new System.EventHandler(this.xtlApprovalCode_SelectionChanged);
            this.xtlApprovalCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlApprovalCode_MouseDown);
            this.xtlApprovalCode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlApprovalCode_MouseUp);
            // 
            // tlcCheck
            // 
            resources.ApplyResources(this.tlcCheck, "tlcCheck");
            this.tlcCheck.ColumnEdit = this.riChk;
            this.tlcCheck.FieldName = "CHK";
            this.tlcCheck.Name = "tlcCheck";
            // 
            // riChk
            // 
            resources.ApplyResources(this.riChk, "riChk");
            this.riChk.Name = "riChk";
            this.riChk.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.riChk.ValueChecked = 1;
            this.riChk.ValueUnchecked = 0;
            this.riChk.Click += new System.EventHandler(this.riChk_Click);
            this.riChk.Validating += new System.ComponentModel.CancelEventHandler(this.riChk_Validating);
            // 
            // tlcStatusCode
            // 
            resources.ApplyResources(this.tlcStatusCode, "tlcStatusCode");
            this.tlcStatusCode.FieldName = "APP_STAT_CODE";
            this.tlcStatusCode.Name = "tlcStatusCode";
            this.tlcStatusCode.OptionsColumn.AllowEdit = false;
            this.tlcStatusCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcStatusCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "DESCRIPTION";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowEdit = false;
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;

            resources.ApplyResources(this.tciOrder_id, "tciOrder_id");
            this.tciOrder_id.FieldName = "ORDER_ID";
            this.tciOrder_id.Name = "tciOrder_id";
            this.tciOrder_id.OptionsColumn.AllowEdit = false;
            this.tciOrder_id.OptionsColumn.AllowMove = false;
            this.tciOrder_id.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tciOrder_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSelectApprovalCode
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.xtlApprovalCode);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectApprovalCode";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectApprovalCode_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectApprovalCode_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectApprovalCode_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.xtlApprovalCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChk)).EndInit();
            this.ResumeLayout(false);
        }

        private void GetApprovalStatus()
        {
            int iRetVal = -1;
            string sErrDesc = "";
            string[] saPrm = new string[1];
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (sCalledFrom == "PROJECT" && iProjectId > 0 && sCustCode.Trim().Length > 0)
                {
                    saPrm[0] = "*,  SELECT  DISTINCT CASE WHEN ISNULL(OA.ORDER_ID,0)=0 THEN 0 ELSE 1 END AS CHK ,ASM.APP_STAT_ID,CA.APP_STAT_CODE ,CA.DESCRIPTION   ,CA.CUSTOMER_CODE,CA.CLIENT_CODE,CA.RESPONSE_VALUE as PERCENTAGE_APPROVAL,CA.FIRST_ANTICIPATED, CA.REVISION_REQUIRED,'' APPR_PERCENT,ISNULL(OA.ORDER_ID,0) ORDER_ID   FROM CUSTOMER_APPR_MAP CA   LEFT JOIN ORDER_APP_STATUS_CODES OA ON OA.APP_STAT_CODE=CA.APP_STAT_CODE AND ORDER_ID=" + iProjectId.ToString() + " LEFT JOIN APPROV_STAT_MSTR ASM ON OA.APP_STAT_CODE=ASM.APP_STAT_CODE   WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(sCustCode) + "'";
                    iRetVal = oTools.GetData(oTools.Native, saPrm, ref oDs, ref sErrDesc);
                    if (iRetVal != 1)
                    {
                        MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        oTools.Msg();
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    if (oDs.Tables[0].Rows.Count == 0)
                    {
                        btnSelect.Enabled = false;
                    }
                    tlcCheck.VisibleIndex = -1;
                    xtlApprovalCode.DataSource = oDs.Tables[0];
                    xtlApprovalCode.KeyFieldName = "APP_STAT_CODe";
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["APP_STAT_CODE"] };
                    // To clear existing selection
                    if (xtlApprovalCode.Nodes.Count > 0)
                    {
                        xtlApprovalCode.Selection.Clear();
                    }
                    xtlApprovalCode.Columns["CHK"].VisibleIndex = 0;
                }          
                else if (iProjectId > 0)
                {
                    saPrm[0] = "*,SELECT DISTINCT 0 as CHK ,ASM.APP_STAT_ID,OASC.APP_STAT_CODE ,OASC.DESCRIPTION  \r\n                                    FROM  ORDER_APP_STATUS_CODES  OASC\r\n                                    INNER JOIN APPROV_STAT_MSTR ASM ON OASC.APP_STAT_CODE=ASM.APP_STAT_CODE\r\n                                    WHERE ORDER_ID =" + iProjectId.ToString();
                    iRetVal = oTools.GetData(oTools.Native, saPrm, ref oDs, ref sErrDesc);
                    if (iRetVal != 1)
                    {
                        MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        oTools.Msg();
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    if (oDs.Tables[0].Rows.Count == 0)
                    {
                        btnSelect.Enabled = false;
                    }
                    tlcCheck.VisibleIndex = -1;
                    xtlApprovalCode.DataSource = oDs.Tables[0];
                    xtlApprovalCode.KeyFieldName = "APP_STAT_CODe";
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["APP_STAT_CODE"] };
                    // To clear existing selection
                    if (xtlApprovalCode.Nodes.Count > 0)
                    {
                        xtlApprovalCode.Selection.Clear();
                    }
                    if (bMultiSelect)
                    {
                        xtlApprovalCode.Columns["CHK"].VisibleIndex = 0;
                        xtlApprovalCode.Columns["CHK"].OptionsColumn.AllowEdit = true;

                        if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0)
                            return;

                        if (oDtASC != null && oDtASC.Rows.Count > 0)
                        {
                            DataRow[] drASc = oDtASC.Select(" ATTRIBUTE_ID=" + ((Int32)Enumerators.AttributeID.CORRECTION_STATS).ToString());
                            foreach (DataRow drSC in drASc)
                            {
                                DataRow[] drSCAC = oDs.Tables[0].Select("APP_STAT_CODE = '" + oTools.CompileSQL(drSC["ATTRIBUTE_VALUE"].ToString()) + "'");
                                if (drSCAC.Length > 0)
                                    drSCAC[0]["CHK"]="1";
                            }
                        }

                    }
                    else
                    {
                        xtlApprovalCode.Columns["CHK"].VisibleIndex = -1;
                    }
                }
                else
                {
                    saPrm[0] = "*,SELECT  0 as CHK,'' as CUSTOMER_CODE,APP_STAT_ID,APP_STAT_CODE,DESCRIPTION,RESPONSE_VALUE,0 as FAC, '' as CAC,REVISION_REQUIRED as REQ  FROM APPROV_STAT_MSTR ORDER BY APP_STAT_CODE";
                    iRetVal = oTools.GetData(oTools.Native, saPrm, ref oDs, ref sErrDesc);
                    if (iRetVal != 1)
                    {
                        MessageBox.Show(sErrDesc, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        oTools.Msg();
                        Cursor.Current = Cursors.Default;
                        return;
                    }
                    if (oDs.Tables[0].Rows.Count == 0)
                    {
                        btnSelect.Enabled = false;
                    }
                    if (oDsExists != null)
                    {
                        if (oDsExists.Tables.Count > 0 && oDsExists.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow drExists in oDsExists.Tables[0].Rows)
                            {
                                DataRow[] drS = oDs.Tables[0].Select("APP_STAT_CODE='" + oTools.CompileSQL(drExists["APP_STAT_CODE"].ToString()) + "'");
                                if (drS != null || drS.Length != 0)
                                {
                                    foreach (DataRow dr in drS)
                                    {
                                        dr["CHK"] = 1;
                                        dr["FAC"] = drExists["FAC"];
                                        dr["CAC"] = drExists["CAC"];
                                    }
                                }
                                oDs.Tables[0].AcceptChanges();
                            }
                        }
                    }
                    xtlApprovalCode.DataSource = oDs.Tables[0];
                    xtlApprovalCode.KeyFieldName = "APP_STAT_CODe";
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["APP_STAT_CODE"] };
                    // To clear existing selection
                    if (xtlApprovalCode.Nodes.Count > 0)
                    {
                        xtlApprovalCode.Selection.Clear();
                    }
                    xtlApprovalCode.Columns["CHK"].VisibleIndex = 0;
                    xtlApprovalCode.Columns["CHK"].OptionsColumn.AllowEdit = true;
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch { }
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        private void SelectApprovalStatus()
        {
            object[] oArr = new object[1];
            try
            {
                coDs = oDs.Clone();
                if (iProjectId > 0)
                {
                    foreach (TreeListNode nTLN in xtlApprovalCode.Selection)
                    {
                        oArr[0] = nTLN["APP_STAT_CODE"].ToString();
                        DataRow dr = oDs.Tables[0].Rows.Find(oArr);
                        if (dr == null)
                            continue;
                        coDs.Tables[0].ImportRow(dr);
                    }
                }
                else
                {
                    foreach (TreeListNode nCTLN in xtlApprovalCode.Nodes)
                    {
                        if (Convert.ToInt32(nCTLN["CHK"]).Equals(1))
                        {
                            DataRow dr = oDs.Tables[0].Rows.Find(nCTLN["APP_STAT_CODE"].ToString());
                            if (dr == null)
                                continue;
                            coDs.Tables[0].ImportRow(dr);
                        }
                    }
                }

                coDs.AcceptChanges();
                this.Hide();

            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        private void frmSelectApprovalCode_Load(object sender, System.EventArgs e)
        {
            try
            {
                oTools.Msg();
                Cursor.Current = Cursors.Default;
                oTools.Localize(this, Enumerators.FormID.SEARCH_APPR_STAT);
                GetApprovalStatus();
                if (iDisableSelection == 1)
                {
                    btnSelect.Enabled = false;
                    tlcCheck.OptionsColumn.AllowEdit = false;
                }
                CWEIManager oWEIFactory = null;
                object sender1 = null;
                oWEIFactory = new CWEIManager(ref oTools);
                sender1 = this;
                String sOther = String.Empty;
                if (oWEIFactory.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref sender1, ref sOther) == 1)
                { }            
            }
            catch { }
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            object[] oArr = new object[1];
            DataRow[] drS = null;
            try
            {
                if (sCalledFrom == "PROJECT" && iProjectId > 0 && sCustCode.Trim().Length > 0)
                {
                    coDs = oDs.Copy();
                    this.Hide();
                    DialogResult = DialogResult.OK;
                }
                else if (iProjectId > 0)
                {
                    if (bMultiSelect)
                    {
                        btnSelect.Focus();
                        sDispCode = string.Empty;
                        sDispDesc = string.Empty;
                        oDtASC.AcceptChanges();
                        DataRow[] draRemove = oDtASC.Select("ATTRIBUTE_ID= " + ((Int32)Enumerators.AttributeID.CORRECTION_STATS).ToString());
                        foreach (DataRow dr in draRemove)
                        {
                            oDtASC.Rows.Remove(dr);
                        }
                        oDtASC.AcceptChanges();        
                        foreach (DataRow dr in oDs.Tables[0].Rows)
                        {
                            if (dr["CHK"].ToString() == "1")
                            {
                                DataRow dr1 = oDtASC.NewRow();
                                dr1["RULE_ID"] = 0;
                                dr1["ATTRIBUTE_ID"] = (Int32)Enumerators.AttributeID.CORRECTION_STATS;//Correction Status Attribute
                                dr1["ATTRIBUTE_VALUE"] = dr["APP_STAT_CODE"];
                                oDtASC.Rows.Add(dr1);
                                if (sDispCode == string.Empty)
                                {
                                    sDispCode =  dr["APP_STAT_CODE"].ToString();
                                    sDispDesc = dr["DESCRIPTION"].ToString();
                                }
                                else
                                {
                                    sDispCode = sDispCode + ',' + dr["APP_STAT_CODE"].ToString();
                                    sDispDesc = sDispDesc + ',' + dr["DESCRIPTION"].ToString();
                                }
                            }
                        }
                        if(sDispCode.Length>32)
                        {
                            sDispCode = sDispCode.Substring(0, 27);
                            sDispCode += "<...>";
                        }
                        this.Hide();
                        DialogResult = DialogResult.OK;
                        
                    }
                    else
                    {
                        if (xtlApprovalCode.Selection.Count == 0)
                        {
                            return;
                        }
                        coDs = oDs.Clone();
                        foreach (TreeListNode nTLN in xtlApprovalCode.Selection)
                        {
                            oArr[0] = nTLN["APP_STAT_CODE"].ToString();
                            DataRow dr = oDs.Tables[0].Rows.Find(oArr);
                            if (dr == null)
                                continue;
                            coDs.Tables[0].ImportRow(dr);
                        }

                        coDs.AcceptChanges();
                        this.Hide();       
                        DialogResult = DialogResult.OK;
                    }                    
                }
                else
                {
                    int iCheck = 0;
                    foreach (TreeListNode nCTLN in xtlApprovalCode.Nodes)
                    {
                        if (nCTLN["CHK"].ToString() == "1")
                        {
                            iCheck++;
                        }
                    }

                    if (iCheck == 0)
                    {
                        MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2744"), 1500065, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    bclickclse = true;
                    SelectApprovalStatus();
                    DialogResult = DialogResult.OK;
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        private bool bclickclse = false;
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            if (oDsExists != null)
            {
                coDs = oDsExists.Copy();
                coDs.AcceptChanges();
            }
            bclickclse = false;
            this.Hide();
            DialogResult = DialogResult.Cancel;
        }

        private void frmSelectApprovalCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!bclickclse)
            {
                if (oDsExists != null)
                {
                    coDs = oDsExists.Copy();
                    coDs.AcceptChanges();
                }
            }
        }
        
        private void xtlApprovalCode_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (!btnSelect.Enabled)
                    return;
                object[] oArr = new object[1];
                System.Drawing.Point point = new System.Drawing.Point(oMEA.X, oMEA.Y);
                TreeListHitInfo hi = xtlApprovalCode.CalcHitInfo(point);

                if (hi.HitInfoType.Equals(HitInfoType.Cell) & oMEA.Clicks.Equals(2))
                {
                    if (xtlApprovalCode.Selection.Count > 0)
                    {
                        try
                        {
                            coDs = oDs.Clone();
                            if (iProjectId > 0)
                            {
                                foreach (TreeListNode nTLN in xtlApprovalCode.Selection)
                                {
                                    oArr[0] = nTLN["APP_STAT_CODE"].ToString();
                                    DataRow dr = oDs.Tables[0].Rows.Find(oArr);
                                    if (dr == null)
                                        continue;
                                    coDs.Tables[0].ImportRow(dr);
                                }
                            }
                            else
                            {
                                foreach (TreeListNode nCTLN in xtlApprovalCode.Nodes)
                                {
                                    if (Convert.ToInt32(nCTLN["CHK"]).Equals(1))
                                    {
                                        DataRow dr = oDs.Tables[0].Rows.Find(nCTLN["APP_STAT_CODE"].ToString());
                                        if (dr == null)
                                            continue;
                                        coDs.Tables[0].ImportRow(dr);
                                    }
                                }
                            }
                            coDs.AcceptChanges();
                            this.Hide();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                            }
                            catch { }
                            return;
                        }
                    }
                }
            }
            catch { }
        }
        private void xtlApprovalCode_MouseDown(object sender, MouseEventArgs e)
        {
            oMEA = e;
        }
        private void xtlApprovalCode_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (xtlApprovalCode.Nodes.Count > 0 || xtlApprovalCode.Selection.Count > 0)
                {
                }
            }
            catch (System.Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        private void frmSelectApprovalCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private void riChk_Click(object sender, EventArgs e)
        {
        }

        private void riChk_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
            }
            catch (System.Exception)
            {
            }
        }

        public DataTable oDtASC = null;
        public bool bMultiSelect = false;
        private RepositoryItemCheckEdit riChk;
        public DataSet coDs = null;
        private TreeList xtlApprovalCode;
        private TreeListColumn tlcCheck;
        private TreeListColumn tlcStatusCode;
        private TreeListColumn tlcDescription;
        private Int32 iProjectId = 0;
        public string sDispCode = string.Empty;
        public string sDispDesc = string.Empty;
        public Int32 iDisableSelection = 0;
        private Int32 iSlNo = 0;
        public string sCustCode = string.Empty;
        public string sCalledFrom = string.Empty;
        private TreeListColumn tciOrder_id;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
    }
}
