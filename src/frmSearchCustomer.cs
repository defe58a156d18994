/*
 * Shows a customer lookup dialog that loads rows into oDs from one of two sources and lets the
 * user pick some of them. Rows come either from a database query built from the four search boxes
 * or, when origin administration is on for a login other than ADMIN, from a web API origin list
 * renamed into the same columns. The tree list is bound to the first table of oDs. Typing in any
 * box re-filters that table's DefaultView locally, while Return and the Search and Clear toolbar
 * buttons rerun SearchCustomer. Selecting copies the chosen rows into coDs, a schema clone of oDs,
 * and hides the form, and the caller then reads coDs; in multi-select mode a 0/1 CHK column,
 * driven by the row checkboxes and the select-all box, decides which rows are copied.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using WBizLogics;
using WMsg;


namespace Search
{
    public class frmSearchCustomer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Result handed back to the caller. It is rebuilt as a schema clone of oDs on each
        /// selection, filled only with the chosen rows, then accepted so those rows carry Unchanged
        /// state.
        /// </summary>
        public DataSet coDs;
        System.Windows.Forms.Button btnExit;
        System.Windows.Forms.Button btnSelect;
        System.Windows.Forms.Button btnSearch;

        System.ComponentModel.Container components = null;
        /// <summary>
        /// Mouse arguments saved by the MouseDown handler. MouseUp reads the position and click
        /// count from here instead of from its own arguments, so this is null until the first press
        /// on the tree list.
        /// </summary>
        System.Windows.Forms.MouseEventArgs oMEA;
        /// <summary>
        /// Shared helper stored by the ref constructor. Database access, messages, localisation and
        /// error logging in this form all go through it.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// Working data set from the last search. Its first table is the tree list's data source,
        /// and the text filter, the CHK flags and selection all act on that table.
        /// </summary>
        DataSet oDs;
        private System.Windows.Forms.Button btnClear;
        /// <summary>
        /// Set by the caller before showing the form. When true, Load shows the CHK column and the
        /// select-all box, and selection copies rows flagged CHK=1 instead of the highlighted rows.
        /// </summary>
        public bool bForMultySearch = false;

        private ToolStrip TS_Customer;
        private ToolStripButton tsbtnSearch;
        private ToolStripButton tsbtnSelect;
        private ToolStripButton tsbtnAdvanced;
        private ToolStripButton toolStripButton3;
        private ToolStripButton tsbtnCancel;
        private ToolStripButton tsbtnClear;

        private Panel pnlBasic;
        private GroupBox gbSrchDCR;
        private TextBox txtCode;
        private Label label5;
        private TextBox txtName;
        private TextBox txtCity;
        private TextBox txtPhone;
        private Label label6;
        private Label label7;
        private Label label8;
        private Panel pnlAdvanced;
        private GroupBox groupBox1;
        private Panel pnlCustomerDetails;
        private DevExpress.XtraTreeList.TreeList xtlCustSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcCHK;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChk;
        private CheckBox chkSelectAll;
        //Codes and names of the already selected entries, compared in other screens
        public string sSelectedCodes = string.Empty;
        //Ids of the already selected entries
        public string sSelectedCodesIDs = string.Empty;
        /// <summary>
        /// Values above zero make SearchCustomer fetch the web API origin list for logins other
        /// than ADMIN, and that value is forwarded in the request. 0 and the default -1 run the
        /// database query instead.
        /// </summary>
        public int iEnableOriginAdministration = -1;


        /// <summary>
        /// Builds the controls only and leaves oTools null, so a caller that wants searches to work
        /// must use the overload below.
        /// </summary>
        public frmSearchCustomer()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the shared helper
        /// is stored.
        /// </summary>
        public frmSearchCustomer(ref Shared.Tools roTools)
            : this()
        {
            oTools = roTools;

        }

        /// <summary>
        /// Disposes the designer container's components only when managed resources are being
        /// released, then lets the base form dispose its controls.
        /// </summary>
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

        /// <summary>
        /// Creates the controls, applies the localised layout from the form's resources and wires
        /// the events. The tree list columns bind by field name to CUSTOMER_CODE, NAME, CITY, PHONE
        /// and CHK, so any table shown must use those names. The check editor maps checked to 1 and
        /// unchecked to 0, which matches the integer CHK column that is filtered with CHK=1
        /// elsewhere.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchCustomer));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.TS_Customer = new System.Windows.Forms.ToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAdvanced = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.pnlBasic = new System.Windows.Forms.Panel();
            this.gbSrchDCR = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlCustomerDetails = new System.Windows.Forms.Panel();
            this.xtlCustSearch = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcCHK = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.TS_Customer.SuspendLayout();
            this.pnlBasic.SuspendLayout();
            this.gbSrchDCR.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlCustomerDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCustSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // TS_Customer
            // 
            this.TS_Customer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.tsbtnAdvanced,
            this.toolStripButton3,
            this.tsbtnCancel});
            resources.ApplyResources(this.TS_Customer, "TS_Customer");
            this.TS_Customer.Name = "TS_Customer";
            this.TS_Customer.TabStop = true;
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // tsbtnClear
            // 
            resources.ApplyResources(this.tsbtnClear, "tsbtnClear");
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
            // 
            // tsbtnSelect
            // 
            resources.ApplyResources(this.tsbtnSelect, "tsbtnSelect");
            this.tsbtnSelect.Name = "tsbtnSelect";
            this.tsbtnSelect.Click += new System.EventHandler(this.tsbtnSelect_Click);
            // 
            // tsbtnAdvanced
            // 
            resources.ApplyResources(this.tsbtnAdvanced, "tsbtnAdvanced");
            this.tsbtnAdvanced.Name = "tsbtnAdvanced";
            this.tsbtnAdvanced.Click += new System.EventHandler(this.tsbtnAdvanced_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // pnlBasic
            // 
            this.pnlBasic.Controls.Add(this.gbSrchDCR);
            resources.ApplyResources(this.pnlBasic, "pnlBasic");
            this.pnlBasic.Name = "pnlBasic";
            // 
            // gbSrchDCR
            // 
            this.gbSrchDCR.Controls.Add(this.txtName);
            this.gbSrchDCR.Controls.Add(this.txtCode);
            this.gbSrchDCR.Controls.Add(this.label5);
            this.gbSrchDCR.Controls.Add(this.label6);
            resources.ApplyResources(this.gbSrchDCR, "gbSrchDCR");
            this.gbSrchDCR.Name = "gbSrchDCR";
            this.gbSrchDCR.TabStop = false;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            this.txtCity.TextChanged += new System.EventHandler(this.txtCity_TextChanged);
            this.txtCity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.TextChanged += new System.EventHandler(this.txtPhone_TextChanged);
            this.txtPhone.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.pnlAdvanced, "pnlAdvanced");
            this.pnlAdvanced.Name = "pnlAdvanced";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtCity);
            this.groupBox1.Controls.Add(this.txtPhone);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // pnlCustomerDetails
            // 
            this.pnlCustomerDetails.Controls.Add(this.chkSelectAll);
            this.pnlCustomerDetails.Controls.Add(this.xtlCustSearch);
            resources.ApplyResources(this.pnlCustomerDetails, "pnlCustomerDetails");
            this.pnlCustomerDetails.Name = "pnlCustomerDetails";
            // 
            // xtlCustSearch
            // 
            this.xtlCustSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcName,
            this.tlcCity,
            this.tlcPhone,
            this.tcCHK});
            resources.ApplyResources(this.xtlCustSearch, "xtlCustSearch");
            this.xtlCustSearch.Name = "xtlCustSearch";
            this.xtlCustSearch.OptionsMenu.EnableColumnMenu = false;
            this.xtlCustSearch.OptionsMenu.EnableFooterMenu = false;
            this.xtlCustSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCustSearch.OptionsView.ShowRoot = false;
            this.xtlCustSearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChk});
            this.xtlCustSearch.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlCustSearch_AfterFocusNode);
            this.xtlCustSearch.SelectionChanged += new System.EventHandler(this.xtlCustSearch_SelectionChanged);
            this.xtlCustSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlCustSearch_MouseDoubleClick);
            this.xtlCustSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlCustSearch_MouseDown);
            this.xtlCustSearch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlCustSearch_MouseUp);
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "CUSTOMER_CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowEdit = false;
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcName
            // 
            resources.ApplyResources(this.tlcName, "tlcName");
            this.tlcName.FieldName = "NAME";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.AllowEdit = false;
            this.tlcName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCity
            // 
            resources.ApplyResources(this.tlcCity, "tlcCity");
            this.tlcCity.FieldName = "CITY";
            this.tlcCity.Name = "tlcCity";
            this.tlcCity.OptionsColumn.AllowEdit = false;
            this.tlcCity.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPhone
            // 
            resources.ApplyResources(this.tlcPhone, "tlcPhone");
            this.tlcPhone.FieldName = "PHONE";
            this.tlcPhone.Name = "tlcPhone";
            this.tlcPhone.OptionsColumn.AllowEdit = false;
            this.tlcPhone.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPhone.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tcCHK
            // 
            resources.ApplyResources(this.tcCHK, "tcCHK");
            this.tcCHK.ColumnEdit = this.rpiChk;
            this.tcCHK.FieldName = "CHK";
            this.tcCHK.Name = "tcCHK";
            this.tcCHK.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tcCHK.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiChk
            // 
            resources.ApplyResources(this.rpiChk, "rpiChk");
            this.rpiChk.Name = "rpiChk";
            this.rpiChk.ValueChecked = 1;
            this.rpiChk.ValueUnchecked = 0;
            this.rpiChk.EditValueChanged += new System.EventHandler(this.rpiChk_EditValueChanged);
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
            // 
            // frmSearchCustomer
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlCustomerDetails);
            this.Controls.Add(this.pnlAdvanced);
            this.Controls.Add(this.pnlBasic);
            this.Controls.Add(this.TS_Customer);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchCustomer";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSearchCustomer_Load);
            this.TS_Customer.ResumeLayout(false);
            this.TS_Customer.PerformLayout();
            this.pnlBasic.ResumeLayout(false);
            this.gbSrchDCR.ResumeLayout(false);
            this.gbSrchDCR.PerformLayout();
            this.pnlAdvanced.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlCustomerDetails.ResumeLayout(false);
            this.pnlCustomerDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCustSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        /// <summary>
        /// Fills oDs and binds its first table to the tree list. With origin administration at 1
        /// and a login other than ADMIN, the origin list is fetched from the web API. With 0, -1 or
        /// an ADMIN login, the SQL built from the non-blank boxes runs through GetData instead.
        /// </summary>
        void SearchCustomer()
        {
            int iReturn = -1;
            string sErrDesc = "";
            // GetData takes an array of statements, and only one query is sent here.
            string[] sSql = new string[1];
            // The wait cursor stays until the error return or the end of the method restores the
            // default.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


            //Origin administration: load only the origins permitted to the user
            if (iEnableOriginAdministration > 0  && oTools.LoginName.ToUpper() != "ADMIN")
            {
                // Web API branch. The request carries the session token and three properties, and
                // the returned list is converted into a DataSet.
                Nucleus_GateWay.cWebAPI oAPI = new Nucleus_GateWay.cWebAPI(ref oTools);
                Nucleus_GateWay.cUtilities oUtilities = new Nucleus_GateWay.cUtilities(ref oTools);
                Nucleus_GateWay.Utilities.DataRequest oRequest = new Nucleus_GateWay.Utilities.DataRequest();
                Nucleus_GateWay.Utilities.DataResponse oResponse = new Nucleus_GateWay.Utilities.DataResponse();

                oRequest.Token = oTools.sToken;

                oRequest.objectProperties = new List<Nucleus_GateWay.Utilities.ObjectProperty>();

                // The first property forwards the origin administration value itself. The other
                // two are fixed values sent as they stand.
                oRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "ORGIN_WISE_FILTER_REQUIRED", PROPERTY_VALUE = iEnableOriginAdministration });
                oRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "ORIGIN_PROPERTIES", PROPERTY_VALUE = 2 });
                oRequest.objectProperties.Add(new Nucleus_GateWay.Utilities.ObjectProperty() { PROPERTY = "ORIGIN_TYPE", PROPERTY_VALUE = 0 }); 

                // Only the first process detail's status is checked, and a status of 1 counts as
                // success. On any other status oDs is not replaced here.
                oResponse = oAPI.Post<Nucleus_GateWay.Utilities.DataRequest, Nucleus_GateWay.Utilities.DataResponse>("Master/GetOriginList", oRequest);

                if (oResponse.ProcessDetails[0].ProcessStatus == 1)
                {

                    oDs = oAPI.ConvertDataListToDataSet(oResponse.DataList);

                    if (oDs != null && oDs.Tables.Count > 0)
                    {
                        // Renames the origin columns to the customer names so the tree list
                        // bindings and the CUSTOMER_CODE primary key below work unchanged. No CITY
                        // or PHONE columns are added, so those columns stay empty in the list.
                        oDs.Tables[0].Columns["ORIGIN_CODE"].ColumnName = "CUSTOMER_CODE";
                        oDs.Tables[0].Columns["ORIGIN_NAME"].ColumnName = "NAME";
                        // Adds the CHK flag with a default of 0 so every origin starts unchecked,
                        // matching the constant 0 AS CHK in the query branch.
                        DataColumn dc = new DataColumn("CHK", typeof(int));
                        dc.DefaultValue = 0;
                        oDs.Tables[0].Columns.Add(dc);
                    }
                }
            }
            else
            {
                // Base statement. Each box filter below is appended with a leading And, and ORDER
                // BY is added last.
                sSql[0] = " *,SELECT  0 AS CHK,ORIGIN_ID,CUSTOMER_CODE, NAME, CITY, PHONE  FROM  CUSTOMER_MSTR WHERE CUSTOMER_CODE != '#$#$' ";

                // For SQL Server, each non-blank box adds a prefix LIKE on its column, using the
                // text passed through CompileSQL, followed by %, inside an N literal. Case
                // handling is left to the database.
                if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.SQLSERVER)
                {
                    // The test trims the box, so a whitespace-only box adds no filter. A non-blank
                    // value is appended untrimmed.
                    if (!txtCode.Text.ToString().Trim().Equals(""))
                    {
                        sSql[0] += "And CUSTOMER_CODE like  N'" + oTools.CompileSQL(txtCode.Text.ToString()) + "%' ";
                    }
                    if (!txtName.Text.ToString().Trim().Equals(""))
                    {
                        sSql[0] += "And NAME like  N'" + oTools.CompileSQL(txtName.Text.ToString()) + "%' ";
                    }
                    if (!txtCity.Text.ToString().Trim().Equals(""))
                    {
                        sSql[0] += "And CITY like  N'" + oTools.CompileSQL(txtCity.Text.ToString()) + "%' ";
                    }
                    if (!txtPhone.Text.ToString().Trim().Equals(""))
                    {
                        sSql[0] += "And PHONE like  N'" + oTools.CompileSQL(txtPhone.Text.ToString()) + "%' ";
                    }
                }
                else if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.ORACLE)
                {
                    // For Oracle, both the column and the value are upper-cased, so typing smi in
                    // the name box matches names starting with SMI, Smi or smi.
                    if (!txtCode.Text.ToString().Trim().Equals(""))
                    {
                        sSql[0] += "And UPPER(CUSTOMER_CODE) like  N'" + oTools.CompileSQL(txtCode.Text.ToString().ToUpper()) + "%' ";
                    }
                    if (!txtName.Text.ToString().Trim().Equals(""))
                    {
                        sSql[0] += "And UPPER(NAME) like  N'" + oTools.CompileSQL(txtName.Text.ToString().ToUpper()) + "%' ";
                    }
                    if (!txtCity.Text.ToString().Trim().Equals(""))
                    {
                        sSql[0] += "And UPPER(CITY) like  N'" + oTools.CompileSQL(txtCity.Text.ToString().ToUpper()) + "%' ";
                    }
                    if (!txtPhone.Text.ToString().Trim().Equals(""))
                    {
                        sSql[0] += "And UPPER(PHONE) like  N'" + oTools.CompileSQL(txtPhone.Text.ToString().ToUpper()) + "%' ";
                    }
                }
                // Appended for either database type. For a type other than SQL Server or Oracle,
                // the query runs with no box filters at all.
                sSql[0] += "ORDER BY CUSTOMER_CODE";

            }
            try
            {
                // Matches the SQL branch for the values 0 and -1 and for ADMIN, so an origin list
                // already fetched above is bound as it is, without a query.
                if (iEnableOriginAdministration == 0 || iEnableOriginAdministration == -1 || oTools.LoginName.ToUpper() == "ADMIN")
                {
                    iReturn = oTools.GetData(oTools.Native, sSql, ref oDs, ref sErrDesc);

                    // Any return other than 1 counts as failure. sErrDesc is shown, and the method
                    // returns without rebinding the tree list.
                    if (iReturn != 1)
                    {
                        System.Windows.Forms.MessageBox.Show(sErrDesc, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        oTools.Msg();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                }
                // An empty result disables Select. It is enabled again by a later selection
                // change, or by Load right after its first search.
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    tsbtnSelect.Enabled = false;
                }

                xtlCustSearch.KeyFieldName = ("CUSTOMER_CODe");
                // The primary key on CUSTOMER_CODE lets SelectCustomer find rows with Rows.Find.
                // If the result has a duplicate or null code, this assignment throws and the catch
                // below reports it.
                oDs.Tables[0].PrimaryKey = new System.Data.DataColumn[] { oDs.Tables[0].Columns["CUSTOMER_CODE"] };
                xtlCustSearch.DataSource = oDs.Tables[0];

                // Highlights the first row so Select can be used right after a search.
                if (xtlCustSearch.Nodes.Count > 0)
                {
                    xtlCustSearch.Nodes.FirstNode.Selected = true;
                }
            }
            catch (System.Exception err)
            {
                // Errors are shown, then logged. A failure while logging is ignored so the cursor
                // is still reset below.
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                { }
            }
            // Reached after success and after a caught error. Only the failed-query path returns
            // earlier.
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Builds coDs from the current rows and hides the form without setting DialogResult, so
        /// callers such as the toolbar Select set it afterwards. Single mode copies the highlighted
        /// rows, and multi mode copies the rows whose CHK is 1.
        /// </summary>
        void SelectCustomer()
        {
            try
            {
                // An empty highlight stops selection even in multi mode, so a row must be
                // highlighted before the checked rows are returned.
                if (xtlCustSearch.Selection.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3325"), 1500029, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }

                // Clone copies the tables, columns and constraints, including the primary key, but
                // no rows.
                coDs = oDs.Clone();


                if (!bForMultySearch)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in this.xtlCustSearch.Selection)
                    {

                        // Finds each highlighted node's row by code through the primary key set in
                        // SearchCustomer. A node with no matching row is skipped.
                        DataRow dr = oDs.Tables[0].Rows.Find(node["CUSTOMER_CODE"].ToString());

                        if (dr == null)
                        {
                            continue;
                        }
                        // ImportRow copies the row's values and state into coDs and leaves the
                        // source row in oDs.
                        coDs.Tables[0].ImportRow(dr);
                    }
                }
                else
                {
                    // Commits a checkbox still being edited into CHK before filtering, so the last
                    // click is counted.
                    xtlCustSearch.PostEditor();
                    oDs.Tables[0].AcceptChanges();
                    // For example, with rows A (CHK=1), B (0) and C (1), foundRows holds A and C,
                    // and both are merged into coDs.
                    DataRow[] foundRows= oDs.Tables[0].Select("CHK=1");
                    // With no checked rows, coDs stays empty but the form is still hidden.
                    if (foundRows.Length > 0 && coDs != null && coDs.Tables.Count > 0)
                    {
                        DataTable dtVisitCustomers = foundRows.CopyToDataTable();
                        coDs.Tables[0].Merge(dtVisitCustomers);
                    }

                }

                // Marks the copied rows Unchanged before the form hides.
                coDs.AcceptChanges();
                this.Hide();

            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                { }
            }


        }
        /// <summary>
        /// Clears the displayed nodes, then reruns the full database or API search with the current
        /// box values.
        /// </summary>
        private void tsbtnSearch_Click(object sender, System.EventArgs e)
        {
            try
            {
                xtlCustSearch.Nodes.Clear();

                SearchCustomer();
            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                { }
            }

        }
        private void btnSearch_Click(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Return in any of the four boxes reruns the full search. Errors are swallowed here, and
        /// the local TextChanged filter has already run on each keystroke.
        /// </summary>
        private void Trap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    SearchCustomer();
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Shows its own message when nothing is highlighted. It sets DialogResult to OK only after
        /// SelectCustomer returns, whether or not rows were copied.
        /// </summary>
        private void tsbtnSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlCustSearch.Selection.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7717"), 1500030, false), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;

                }
                SelectCustomer();
                DialogResult = DialogResult.OK;

            }
            catch (System.Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Localises the form and runs the first search. In multi mode it then lays out the CHK
        /// column and pre-checks the rows the caller already chose, and it finally registers the
        /// form with the WEI manager.
        /// </summary>
        private void frmSearchCustomer_Load(object sender, System.EventArgs e)
        {
            try
            {
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                oTools.Localize(this, Shared.Enumerators.FormID.frmSearchCustomer);

                SearchCustomer();
                tcCHK.OptionsColumn.ShowInCustomizationForm = false;
                // Multi mode shows the CHK column first and switches from auto-fit to fixed column
                // widths.
                if (bForMultySearch)
                {
                    tcCHK.VisibleIndex = 0;
                    xtlCustSearch.OptionsView.AutoWidth = false;

                    tcCHK.Width = 25;
                    tlcCode.Width = 150;
                    tlcName.Width = 200;
                    tlcPhone.Width = 100;
                    tlcCity.Width = 100;
                    chkSelectAll.Visible = true;
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Columns.Contains("CHK"))
                    {

                        // A code is pre-checked only when it appears wrapped in #ENT# on both
                        // sides. For example, the string #ENT#C01#ENT# checks row C01 but not row
                        // C0, because the closing wrapper must follow right after the code.
                        if (sSelectedCodes.Trim().Length > 0)
                        {
                            for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                            {
                                if (sSelectedCodes.Contains("#ENT#" + oDs.Tables[0].Rows[i]["CUSTOMER_CODE"].ToString() + "#ENT#"))
                                {
                                    oDs.Tables[0].Rows[i]["CHK"] = 1;
                                }
                            }
                        }
                        else if (sSelectedCodesIDs.Length > 0 && oDs.Tables[0].Columns.Contains("ORIGIN_ID") &&
                            oDs.Tables[0].Columns.Contains("CHK"))
                        {
                            DataRow[] foundRows = null;
                            // Used only when no codes were passed. sSelectedCodesIDs is placed
                            // inside an IN list, so a value such as 3,5 checks the rows whose
                            // ORIGIN_ID is 3 or 5.
                            foundRows = oDs.Tables[0].Select("ORIGIN_ID IN (" + oTools.CompileSQL(sSelectedCodesIDs) + ")");
                            if (foundRows != null && foundRows.Length > 0)
                            {
                                for (int i = 0; i < foundRows.Length; i++)
                                {
                                    foundRows[i]["CHK"] = 1;
                                }
                            }

                            // Accepting here leaves the pre-checked rows in Unchanged state.
                            oDs.Tables[0].AcceptChanges();


                        }
                    }
                }


                // Enabled after each load, even when the first search found no rows.
                tsbtnSelect.Enabled = true;

                // Passes the form as an object to the WEI manager, together with the assembly's
                // module name and the form name. A result other than 1 is ignored.
                frmSearchCustomer THIS = null;
                object o = null;
                string sRetVal = string.Empty;
                THIS = this;
                o = THIS;
                Shared.CWEIManager oWEI = new Shared.CWEIManager(ref oTools);
                if (oWEI.Initialise(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Assembly.ManifestModule.Name.ToString(), this.Name, ref o, ref sRetVal) != 1)
                {

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Hides without setting DialogResult or rebuilding coDs, so coDs keeps whatever an earlier
        /// selection left, or null.
        /// </summary>
        private void tsbtnCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Emptying the boxes fires TextChanged for each box that held text, which clears the view
        /// filter. The search then reruns with no filters.
        /// </summary>
        private void tsbtnClear_Click(object sender, System.EventArgs e)
        {
            try
            {

                txtCode.Text = "";
                txtName.Text = "";
                txtCity.Text = "";
                txtPhone.Text = "";

                xtlCustSearch.Nodes.Clear();
                SearchCustomer();
            }
            catch
            {
            }
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Any focus or selection change re-enables Select after an empty search disabled it.
        /// </summary>
        private void xtlCustSearch_SelectionChanged(object sender, System.EventArgs e)
        {
            xtlCustSearch.Refresh();
            tsbtnSelect.Enabled = true;
        }

        /// <summary>
        /// Carries out double-click selection from the arguments saved in MouseDown. The hit test
        /// must land on a cell, so double clicks on headers or empty space do nothing.
        /// </summary>
        private void xtlCustSearch_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                Point p = new Point(oMEA.X, oMEA.Y);
                DevExpress.XtraTreeList.TreeListHitInfo hi = xtlCustSearch.CalcHitInfo(p);
                if (hi.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                {

                    // Clicks is 2 only on the second press of a double click.
                    if (oMEA.Clicks == 2)
                    {

                        if (xtlCustSearch.Selection.Count > 0)
                        {

                            try
                            {
                                coDs = oDs.Clone();

                                DataRow[] foundRows;
                                if(bForMultySearch)
                                {
                                    // Multi mode returns the checked rows, or the first
                                    // highlighted row when none is checked, and hides with OK only
                                    // if coDs ended up with at least one row.
                                    foundRows = oDs.Tables[0].Select("CHK=1");
                                    if (foundRows.Length > 0)
                                    {
                                        coDs.Tables[0].Merge(foundRows.CopyToDataTable());
                                    }
                                    else
                                    {
                                        foundRows = oDs.Tables[0].Select("CUSTOMER_CODE='" + oTools.CompileSQL(xtlCustSearch.Selection[0]["CUSTOMER_CODE"].ToString()) + "'");
                                        if (foundRows.Length > 0)
                                        {
                                            coDs.Tables[0].Merge(foundRows.CopyToDataTable());
                                        }
                                    }
                                    coDs.AcceptChanges();
                                    if (coDs != null && coDs.Tables.Count > 0 && coDs.Tables[0].Rows.Count > 0)
                                    {
                                            DialogResult = System.Windows.Forms.DialogResult.OK;
                                            this.Hide();
                                    }
                                    return;
                                }
                                // Single mode copies only the first highlighted row, even when
                                // several rows are highlighted.
                                foundRows = oDs.Tables[0].Select("CUSTOMER_CODE='" + oTools.CompileSQL(xtlCustSearch.Selection[0]["CUSTOMER_CODE"].ToString()) + "'");
                                if (foundRows.Length > 0)
                                {
                                    coDs.Tables[0].Merge(foundRows.CopyToDataTable());
                                }

                                coDs.AcceptChanges();


                                DialogResult = DialogResult.OK;
                                this.Hide();


                            }
                            catch (System.Exception err)
                            {
                                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                                try
                                {
                                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                                }
                                catch
                                { }
                                return;
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        private void xtlCustSearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stored for MouseUp, which does its hit test from these arguments.
            oMEA = e;
        }

        private void xtlCustSearch_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Focus changes reuse the selection handler to refresh the list and enable Select.
            this.xtlCustSearch_SelectionChanged(sender, e);
        }
        private void xtlCustSearch_Click(object sender, System.EventArgs e)
        {
            this.xtlCustSearch_SelectionChanged(sender, e);
        }
        /// <summary>
        /// Toggles the City and Phone panel and swaps the button image to the one for the new
        /// state, reading both images from frmSearchDCR's resources. Hiding the panel clears City
        /// and Phone, whose TextChanged handlers then drop them from the view filter.
        /// </summary>
        private void tsbtnAdvanced_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchDCR));
                tsbtnAdvanced.Image = pnlAdvanced.Visible ? (System.Drawing.Image)(resources.GetObject("tsbtnAdvanced.Image")) : (System.Drawing.Image)(resources.GetObject("toolStripButton3.Image"));
                pnlAdvanced.Visible = !(pnlAdvanced.Visible);
                if (pnlAdvanced.Visible.Equals(true))
                {
                }
                else
                {
                    txtCity.Text = "";
                    txtPhone.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each of the four TextChanged handlers reads all four boxes, so the local filter reflects
        /// every box and not just the one edited.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            string sCode = string.Empty;
            string sName = string.Empty;
            string sCity = string.Empty;
            string sPhone = string.Empty;

            try
            {
                // Values are trimmed and upper-cased before filtering. The DataView comparison
                // follows the table's case setting, which is case-insensitive unless changed.
                sCode = txtCode.Text.ToString().Trim().ToUpper();
                sName = txtName.Text.ToString().Trim().ToUpper();
                sCity = txtCity.Text.ToString().Trim().ToUpper();
                sPhone = txtPhone.Text.ToString().Trim().ToUpper();
                this.DynamicSearch(sCode, sName, sCity, sPhone);

            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            string sCode = string.Empty;
            string sName = string.Empty;
            string sCity = string.Empty;
            string sPhone = string.Empty;
            try
            {

                sCode = txtCode.Text.ToString().Trim().ToUpper();
                sName = txtName.Text.ToString().Trim().ToUpper();
                sCity = txtCity.Text.ToString().Trim().ToUpper();
                sPhone = txtPhone.Text.ToString().Trim().ToUpper();

                DynamicSearch(sCode, sName, sCity, sPhone);

            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Filters the already loaded table without a new query. Each non-empty argument adds a
        /// prefix LIKE, joined by AND, on code, name, city and phone in that order. For example, an
        /// empty code, SM in name and DEL in city give NAME like 'SM%' AND CITY like 'DEL%', with
        /// each value passed through CompileSQL.
        /// </summary>
        private void DynamicSearch(string sSearch1, string sSearch2, string sSearch3, string sSearch4)
        {
            string sWhere = string.Empty;
            try
            {

                if (sSearch1 != string.Empty)
                {
                    sWhere = "CUSTOMER_CODE like '" + oTools.CompileSQL(sSearch1) + "%'";
                }
                if (sSearch2 != string.Empty)
                {
                    if (sWhere == string.Empty)
                    {
                        sWhere = "NAME like '" + oTools.CompileSQL(sSearch2) + "%'";
                    }
                    else
                    {
                        sWhere = sWhere + " AND NAME like '" + oTools.CompileSQL(sSearch2) + "%'";
                    }
                }
                if (sSearch3 != string.Empty)
                {
                    if (sWhere == string.Empty)
                    {
                        sWhere = "CITY like '" + oTools.CompileSQL(sSearch3) + "%'";
                    }
                    else
                    {
                        sWhere = sWhere + " AND CITY like '" + oTools.CompileSQL(sSearch3) + "%'";
                    }
                }
                if (sSearch4 != string.Empty)
                {
                    if (sWhere == string.Empty)
                    {
                        sWhere = "PHONE like '" + oTools.CompileSQL(sSearch4) + "%'";
                    }
                    else
                    {
                        sWhere = sWhere + " AND PHONE like '" + oTools.CompileSQL(sSearch4) + "%'";
                    }
                }
                // If the DataView rejects the filter, a fixed message is shown and the tree list
                // keeps its previous source, because the rebind line is never reached.
                if (sWhere != string.Empty)
                {
                    try
                    {
                        // Binding to DefaultView shows only the rows that pass the filter.
                        // SearchCustomer later binds the table itself again.
                        oDs.Tables[0].DefaultView.RowFilter = sWhere;
                        xtlCustSearch.DataSource = oDs.Tables[0].DefaultView;

                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_1884"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }

                }
                else
                {
                    // When all boxes are empty, the filter is cleared and the whole table is shown
                    // through its view.
                    oDs.Tables[0].DefaultView.RowFilter = "";
                    xtlCustSearch.DataSource = oDs.Tables[0].DefaultView;
                }
            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void txtCity_TextChanged(object sender, EventArgs e)
        {
            string sCode = string.Empty;
            string sName = string.Empty;
            string sCity = string.Empty;
            string sPhone = string.Empty;

            try
            {
                sCode = txtCode.Text.ToString().Trim().ToUpper();
                sName = txtName.Text.ToString().Trim().ToUpper();
                sCity = txtCity.Text.ToString().Trim().ToUpper();
                sPhone = txtPhone.Text.ToString().Trim().ToUpper();

                DynamicSearch(sCode, sName, sCity, sPhone);

            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }

        }

        private void txtPhone_TextChanged(object sender, EventArgs e)
        {

            string sCode = string.Empty;
            string sName = string.Empty;
            string sCity = string.Empty;
            string sPhone = string.Empty;

            try
            {
                sCode = txtCode.Text.ToString().Trim().ToUpper();
                sName = txtName.Text.ToString().Trim().ToUpper();
                sCity = txtCity.Text.ToString().Trim().ToUpper();
                sPhone = txtPhone.Text.ToString().Trim().ToUpper();

                DynamicSearch(sCode, sName, sCity, sPhone);

            }
            catch (Exception er)
            {
                System.Windows.Forms.MessageBox.Show(er.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void xtlCustSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Double-click selection itself is carried out by the MouseUp handler.
                this.btnSelect_Click(sender, e);
            }
            catch (System.Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Sets CHK to 1 on every row when the box is Checked and to 0 for any other state, then
        /// accepts the edits. Rows hidden by the current text filter are changed too, because the
        /// loop runs over the table rather than the view.
        /// </summary>
        private void chkSelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            int iCheck = 0;
            try
            {
                if (chkSelectAll.CheckState == CheckState.Checked)
                    iCheck = 1;

                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    if (!oDs.Tables[0].Columns.Contains("CHK"))
                        return;

                    for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                    {
                        oDs.Tables[0].Rows[i]["CHK"] = iCheck;
                    }
                    oDs.Tables[0].AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Utilities");
                }
                catch { }
            }
        }

        /// <summary>
        /// Keeps the select-all box in step with the row checkboxes. The select-all handler is
        /// detached first so that setting its state does not rewrite every CHK, and the finally
        /// block reattaches it even after an error.
        /// </summary>
        private void rpiChk_EditValueChanged(object sender, EventArgs e)
        {
            chkSelectAll.CheckStateChanged -= new System.EventHandler(this.chkSelectAll_CheckStateChanged);
            try
            {

                // Commits the clicked value into CHK first, so the count below sees the new value.
                xtlCustSearch.PostEditor();
                oDs.Tables[0].AcceptChanges();
                if (oDs.Tables[0].Rows.Count > 0)
                {
                    // Any row with CHK 0, shown or filtered out, leaves select-all unchecked. For
                    // example, 3 of 4 rows checked gives Unchecked, and 4 of 4 gives Checked.
                    if (oDs.Tables[0].Select("CHK=0").Length > 0)
                    {
                        chkSelectAll.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        chkSelectAll.CheckState = CheckState.Checked;
                    }
                }
            }

            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Utilities");
                }
                catch { }
            }
            finally
            {
                chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);

            }



        }

    }
}
