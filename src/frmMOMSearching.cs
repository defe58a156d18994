using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WMsg;

namespace Search
{
    public class frmMOMSearching : Form
    {
        private string sMOMRefNo = "";
        private Shared.Tools oTools = null;
        private DataSet oDsitem = new DataSet();
        private DataSet oDsActionItems = new DataSet();
        /// <summary>
        /// This is set to 1 once a selection attempt gets past the fetch. It stays 0 if the dialog
        /// is cancelled, nothing is selected, or an exception occurs first.
        /// </summary>
        public int iSelectionSuccessful = 0;

        public frmMOMSearching()
        {
            InitializeComponent();
        }

        public frmMOMSearching(string sRefNo, DataSet roDsActionItems,ref DataSet roDsitem, ref Shared.Tools roTools)
        {          
            InitializeComponent();
            sMOMRefNo = sRefNo;
            oDsActionItems = roDsActionItems;
            this.oTools = roTools;
            this.oDsitem = roDsitem;

            // The designer already sets 1 and 0; for Oracle they are applied again here.
            if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.Oracle9i)
            {
                repChkItemID.ValueChecked = 1;
                repChkItemID.ValueUnchecked = 0;
            }
        }

        private void frmMOMSearching_Load(object sender, EventArgs e)
        {
            try
            {
                this.txtMOMRefNo.Text = sMOMRefNo.ToString().Trim();               
                // This resolves to the private Show below, which binds the grid; it does not call
                // Form.Show.
                this.Show();

                Shared.CWEIManager cwei = null;
                object o = null;
                cwei = new Shared.CWEIManager(ref this.oTools);
                o = this;
                string strErrMsg = string.Empty;

                // A return value other than 1 is ignored, and any exception during load is
                // swallowed.
                if (cwei.Initialise(
                    System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name, ref o, ref strErrMsg) != 1)
                {
                }
              
              
            }
            catch { }
        }

        private void Show()
        {
            try
            {
                // A missing or empty table leaves the grid unbound and shows nothing.
                if (oDsActionItems != null && oDsActionItems.Tables.Count > 0 && oDsActionItems.Tables[0].Rows.Count > 0)
                {
                    xtlSearchingMom.DataSource = oDsActionItems.Tables[0].DefaultView;
                    xtlSearchingMom.KeyFieldName = "ITEM_Id";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MsgManager.GetMessage("M_2128"));

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
     
        }

        private void xtlSearchingMom_Click(object sender, EventArgs e)
        {

        }

        private void tslSelect_Click(object sender, EventArgs e)
        {
            SelectSingleItem();
            // The dialog closes whatever the outcome. The caller reads iSelectionSuccessful and
            // oDsitem afterwards.
            this.Close();            
        }

        //Close Action Items
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            this.txtMOMRefNo.Text = "";
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oNode in xtlSearchingMom.Nodes)
            {
                // Only root-level nodes are visited. ICHK must hold a value that converts to an
                // int.
                if (Convert.ToInt32(oNode["ICHK"].ToString()) == 1)
                {
                    oNode["ICHK"] = 0;
                }

            }
        }

        private void xtlSearchingMom_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // EndCurrentEdit commits the posted cell value to the bound DataView.
            xtlSearchingMom.EndCurrentEdit();
        }

        private void repChkItemID_CheckStateChanged(object sender, EventArgs e)
        {
            // PostEditor writes the checkbox value into the node at once, so ICHK reflects the
            // click without waiting for the focus to leave the cell.
            xtlSearchingMom.PostEditor();
        }

        //Selecting Single Item  from   Selection[0][Item_ID]
        public void SelectSingleItem()
        {
            string sItemID = "";
            string[] sCommandTexts = new string[2];
            DataSet oDataSet = new DataSet();
            string strErrMsg = string.Empty;
            int iRetval = 1;

            try
            {

                if (this.xtlSearchingMom.Nodes.Count > 0)
                {                      
                    if (this.xtlSearchingMom.Selection.Count > 0)
                    {
                        // MultiSelect is on, but only the first selected node is fetched.
                        sItemID = xtlSearchingMom.Selection[0]["ITEM_ID"].ToString();
                        long lItemID;
                        // Re-formatting the parsed long means the text spliced into both SQL
                        // strings is only ever a plain integer. A non-numeric id skips the query
                        // entirely.
                        if (long.TryParse(sItemID.Trim(), out lItemID))
                        {
                            sItemID = lItemID.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            sCommandTexts[0] = "*,SELECT MD.ITEM_DESCRIPTION, MD.ACT_REQ ,MD.ACTION_TAKEN,MD.ITEM_ID,MD.STATUS,MD.COMP_DATE, MM.STATUS MOM_STATUS FROM MOM_DETAILS MD " +
                                                " LEFT JOIN MOM_MASTER MM ON MM.MOM_ID = MD.MOM_ID WHERE ITEM_ID=" + sItemID;
                            sCommandTexts[1] = "*, SELECT LOGIN_NAME, USER_NAME FROM MOM_AI_ACTIONEE MA INNER JOIN MOM_DETAILS MD " +
                                               " ON MD.ITEM_ID = MA.ITEM_ID AND MD.MOM_ID = MA.MOM_ID " +
                                               " INNER JOIN USER_MSTR UM ON UM.LOGIN_NAME = MA.ACTIONEE " +
                                               " WHERE MD.ITEM_ID = " + sItemID;


                            iRetval = this.oTools.GetData(this.oTools.Native, sCommandTexts, ref oDataSet, ref strErrMsg);
                        }
                        else
                        {
                            iRetval = -1;
                        }

                        if (iRetval != -1)
                        {
                            if (!(oDataSet != null && oDataSet.Tables.Count != 0 && oDataSet.Tables[0].Rows.Count > 0))
                            {
                                throw new Exception(this.oTools.GetMessage("Data Retival Failed", 200227, true));
                            }

                            oDataSet.Tables[0].Columns.Add(new DataColumn("ITEM_STATUS", typeof(string)));
                            // Both AcceptChanges calls leave the fetched rows and the added
                            // ITEM_STATUS values Unchanged. Merge keeps that row state in the
                            // caller's DataSet.
                            oDataSet.AcceptChanges();

                            for (int j = 0; j < oDataSet.Tables[0].Rows.Count; j++)
                            {
                                // Convert.ToInt32 throws on a DBNull STATUS. A STATUS other than 0
                                // or 1 leaves ITEM_STATUS null.
                                if (Convert.ToInt32(oDataSet.Tables[0].Rows[j]["STATUS"]) == 0)
                                {
                                    oDataSet.Tables[0].Rows[j]["ITEM_STATUS"] = "CREATED";
                                }
                                if (Convert.ToInt32(oDataSet.Tables[0].Rows[j]["STATUS"]) == 1)
                                {
                                    oDataSet.Tables[0].Rows[j]["ITEM_STATUS"] = "APPROVED";
                                }
                            }

                            oDataSet.AcceptChanges();

                            // oDsitem is the DataSet the caller passed in, so the caller sees
                            // these rows directly. Table 1 holds the assignee rows from the second
                            // command.
                            this.oDsitem.Merge(oDataSet);

                            // A thrown exception or a failed fetch skips this line, so
                            // iSelectionSuccessful stays 0 when the fetch fails or finds no rows,
                            // or a STATUS value will not convert.
                            iSelectionSuccessful = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                strErrMsg = ex.Message;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            

            }
        }

        private void xtlSearchingMom_DoubleClick(object sender, EventArgs e)
        {
            SelectSingleItem();
            this.Close();
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            SelectSingleItem();
            this.Close();
        }      

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMOMSearching));
            this.tlssearchingMOM = new System.Windows.Forms.ToolStrip();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMOMRefNo = new System.Windows.Forms.TextBox();
            this.xtlSearchingMom = new DevExpress.XtraTreeList.TreeList();
            this.tlcActionDes = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcActionReq = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDateCompletion = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMomId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tclActionTaken = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcItemid = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcchk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repChkItemID = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlssearchingMOM.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSearchingMom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChkItemID)).BeginInit();
            this.SuspendLayout();
            // 
            // tlssearchingMOM
            // 
            this.tlssearchingMOM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSelect,
            this.toolStripSeparator3,
            this.tsbClear,
            this.toolStripSeparator4,
            this.tsbCancel});
            resources.ApplyResources(this.tlssearchingMOM, "tlssearchingMOM");
            this.tlssearchingMOM.Name = "tlssearchingMOM";
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = global::Search.Properties.Resources.toolStripButton1_Image;
            resources.ApplyResources(this.tsbSelect, "tsbSelect");
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbClear
            // 
            this.tsbClear.Image = global::Search.Properties.Resources.clear;
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbCancel
            // 
            resources.ApplyResources(this.tsbCancel, "tsbCancel");
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtMOMRefNo);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // txtMOMRefNo
            // 
            resources.ApplyResources(this.txtMOMRefNo, "txtMOMRefNo");
            this.txtMOMRefNo.Name = "txtMOMRefNo";
            // 
            // xtlSearchingMom
            // 
            this.xtlSearchingMom.Appearance.FocusedRow.BackColor = System.Drawing.Color.Silver;
            this.xtlSearchingMom.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlSearchingMom.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xtlSearchingMom.Appearance.SelectedRow.Options.UseBackColor = true;
            this.xtlSearchingMom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcActionDes,
            this.tlcActionReq,
            this.tlcDateCompletion,
            this.tlcMomId,
            this.tclActionTaken,
            this.tlcItemid,
            this.tlcchk});
            resources.ApplyResources(this.xtlSearchingMom, "xtlSearchingMom");
            this.xtlSearchingMom.Name = "xtlSearchingMom";
            this.xtlSearchingMom.OptionsMenu.EnableColumnMenu = false;
            this.xtlSearchingMom.OptionsMenu.EnableFooterMenu = false;
            this.xtlSearchingMom.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSearchingMom.OptionsSelection.MultiSelect = true;
            this.xtlSearchingMom.OptionsView.ShowRoot = false;
            this.xtlSearchingMom.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repChkItemID});
            this.xtlSearchingMom.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.xtlSearchingMom_CellValueChanged);
            this.xtlSearchingMom.DoubleClick += new System.EventHandler(this.xtlSearchingMom_DoubleClick);
            // 
            // tlcActionDes
            // 
            resources.ApplyResources(this.tlcActionDes, "tlcActionDes");
            this.tlcActionDes.FieldName = "ITEM_DESCRIPTION";
            this.tlcActionDes.Name = "tlcActionDes";
            this.tlcActionDes.OptionsColumn.AllowEdit = false;
            this.tlcActionDes.OptionsColumn.AllowMove = false;
            this.tlcActionDes.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcActionDes.OptionsColumn.AllowSort = false;
            this.tlcActionDes.OptionsColumn.ReadOnly = true;
            // 
            // tlcActionReq
            // 
            resources.ApplyResources(this.tlcActionReq, "tlcActionReq");
            this.tlcActionReq.FieldName = "ACT_REQ";
            this.tlcActionReq.Name = "tlcActionReq";
            this.tlcActionReq.OptionsColumn.AllowEdit = false;
            this.tlcActionReq.OptionsColumn.AllowMove = false;
            this.tlcActionReq.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcActionReq.OptionsColumn.AllowSort = false;
            this.tlcActionReq.OptionsColumn.ReadOnly = true;
            // 
            // tlcDateCompletion
            // 
            resources.ApplyResources(this.tlcDateCompletion, "tlcDateCompletion");
            this.tlcDateCompletion.FieldName = "COMP_DATE";
            this.tlcDateCompletion.Name = "tlcDateCompletion";
            this.tlcDateCompletion.OptionsColumn.AllowEdit = false;
            this.tlcDateCompletion.OptionsColumn.AllowMove = false;
            this.tlcDateCompletion.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDateCompletion.OptionsColumn.ReadOnly = true;
            // 
            // tlcMomId
            // 
            resources.ApplyResources(this.tlcMomId, "tlcMomId");
            this.tlcMomId.FieldName = "MOM_ID";
            this.tlcMomId.Name = "tlcMomId";
            // 
            // tclActionTaken
            // 
            resources.ApplyResources(this.tclActionTaken, "tclActionTaken");
            this.tclActionTaken.FieldName = "ACTION_TAKEN";
            this.tclActionTaken.Name = "tclActionTaken";
            this.tclActionTaken.OptionsColumn.AllowEdit = false;
            this.tclActionTaken.OptionsColumn.AllowMove = false;
            this.tclActionTaken.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tclActionTaken.OptionsColumn.ReadOnly = true;
            // 
            // tlcItemid
            // 
            resources.ApplyResources(this.tlcItemid, "tlcItemid");
            this.tlcItemid.FieldName = "ITEM_ID";
            this.tlcItemid.Name = "tlcItemid";
            // 
            // tlcchk
            // 
            this.tlcchk.ColumnEdit = this.repChkItemID;
            this.tlcchk.FieldName = "ICHK";
            this.tlcchk.Name = "tlcchk";
            this.tlcchk.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcchk.OptionsColumn.AllowSort = false;
            this.tlcchk.OptionsColumn.ShowInCustomizationForm = false;
            resources.ApplyResources(this.tlcchk, "tlcchk");
            // 
            // repChkItemID
            // 
            resources.ApplyResources(this.repChkItemID, "repChkItemID");
            this.repChkItemID.Name = "repChkItemID";
            this.repChkItemID.ValueChecked = 1;
            this.repChkItemID.ValueUnchecked = 0;
            this.repChkItemID.CheckStateChanged += new System.EventHandler(this.repChkItemID_CheckStateChanged);
            // 
            // frmMOMSearching
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlSearchingMom);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tlssearchingMOM);
            this.Name = "frmMOMSearching";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmMOMSearching_Load);
            this.tlssearchingMOM.ResumeLayout(false);
            this.tlssearchingMOM.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSearchingMom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChkItemID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip tlssearchingMOM;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMOMRefNo;
        private DevExpress.XtraTreeList.TreeList xtlSearchingMom;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcActionDes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcActionReq;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDateCompletion;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMomId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tclActionTaken;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcItemid;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcchk;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repChkItemID;
        private System.Windows.Forms.ToolStripButton tsbSelect;
    }
}
