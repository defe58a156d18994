/*
 * Vendor lookup dialog that fills a multi-select grid and hands the chosen rows back through coDs.
 * SearchVendor loads the current result into oDs in one of two ways: it posts to the origin-list
 * web API when origin filtering is on for a non-ADMIN login, or it runs a vendor query built from
 * the text boxes. Typing in the code, name or source boxes runs DynamicSearch, which filters oDs
 * in memory and reloads or re-queries as needed. Typing in city or phone reruns SearchVendor
 * directly. Selecting looks each chosen node up in oDs by VENDOR_CODE, copies the row into coDs
 * and hides the form, so a search must have filled oDs first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Nucleus_GateWay;
using Nucleus_GateWay.Utilities;
using WMsg;
using CustomProperties;
using Shared;

namespace Search
{
    /// <summary>
    /// The form is hidden, not closed, whenever the user dismisses it, so one instance can be shown
    /// again and keeps its last oDs, coDs and text box contents between uses.
    /// </summary>
    public class frmSearchVendor : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnSearch;
        private DevExpress.XtraTreeList.TreeList xtlVendorSrch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the arguments of the latest MouseDown on the grid. MouseUp reads it, not its own
        /// arguments, for the hit test and the click count. It stays null until the first press,
        /// and reading it then throws inside MouseUp's empty catch.
        /// </summary>
        private System.Windows.Forms.MouseEventArgs oMEA;
        /// <summary>
        /// Shared tools object, passed in by reference. Every handler uses it for data access,
        /// messages, localisation and error logging, so both constructors must set it before Load
        /// runs.
        /// </summary>
        private Tools oTools = null;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ToolStrip TS_Vendor;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbtnSelect;
        private System.Windows.Forms.ToolStripButton tsbtnAdvanced;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.Panel pnlBasic;
        private System.Windows.Forms.GroupBox gbSrchDCR;
        private System.Windows.Forms.Panel pnlAdvanced;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel pnlVendorDetails;
        /// <summary>
        /// Result of the latest search. Table 0 is bound to the grid and gets a primary key on
        /// VENDOR_CODE, which SelectVendor and the double-click path need for Rows.Find.
        /// DynamicSearch also filters its DefaultView.
        /// </summary>
        private DataSet oDs = null;
        /// <summary>
        /// Text spliced into the vendor query between the optional source joins and the WHERE
        /// clause, so it must be a fragment that is valid at that position. A null or empty value
        /// adds nothing, because string concatenation treats null as empty.
        /// </summary>
        private string sAdditionalWrenchCriteria;
        /// <summary>
        /// Denotes indicator that it should check whether Origin wise filter is enabled for List.
        /// </summary>
        public int iEnableOriginAdministration = -1;
        private Shared.Enumerators.SearchIds oSearchId;
        /// <summary>
        /// To get the values selected by the user.
        /// </summary>
        public DataSet coDs = null;
        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSourceName;
        private System.Windows.Forms.Label label6;
        private Shared.Enumerators.SearchSelection oSearchSelection;

        /// <summary>
        /// Sets only the tools object. The search id, the selection mode and the extra criteria
        /// keep their defaults, and the source boxes start empty.
        /// </summary>
        public frmSearchVendor(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Stores the search context and prefills the source boxes with trimmed values. sSource and
        /// sSourceName must not be null, because ToString is called on them before any check. The
        /// source TextChanged handlers are already wired by InitializeComponent, so a non-empty
        /// value written here runs DynamicSearch before Load.
        /// </summary>
        public frmSearchVendor(ref Shared.Tools roTools, Shared.Enumerators.SearchIds roSearchId,
            Shared.Enumerators.SearchSelection roSearchSelection, string rsAdditionalWrenchCriteria,
            string sSource, string sSourceName)
        {
            InitializeComponent();
            oTools = roTools;
            oSearchId = roSearchId;
            oSearchSelection = roSearchSelection;
            sAdditionalWrenchCriteria = rsAdditionalWrenchCriteria;
            // Blank or whitespace-only values leave the box untouched, so the first search in Load
            // adds no source join.
            if (!sSource.ToString().Trim().Equals(""))
            {
                txtSource.Text = sSource.ToString().Trim();
            }
            if (!sSourceName.ToString().Trim().Equals(""))
            {
                txtSourceName.Text = sSourceName.ToString().Trim();
            }
        }

        /// <summary>
        /// Disposes the designer component container along with the form when disposing is true. A
        /// finaliser call, where disposing is false, passes straight to the base class.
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
        /// Builds the controls from resources and wires their events. The grid columns bind to the
        /// VENDOR_CODE, VENDOR_NAME and CITY fields, so every table bound to the grid needs those
        /// names. Multi-select is on, and KeyPreview lets the form's KeyDown see Escape before the
        /// child controls do. Only the code, name, city and phone boxes route Enter to
        /// Trap_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchVendor));
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.xtlVendorSrch = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnClear = new System.Windows.Forms.Button();
            this.TS_Vendor = new System.Windows.Forms.ToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAdvanced = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.pnlBasic = new System.Windows.Forms.Panel();
            this.gbSrchDCR = new System.Windows.Forms.GroupBox();
            this.txtSourceName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnlVendorDetails = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.xtlVendorSrch)).BeginInit();
            this.TS_Vendor.SuspendLayout();
            this.pnlBasic.SuspendLayout();
            this.gbSrchDCR.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlVendorDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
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
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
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
            // xtlVendorSrch
            // 
            this.xtlVendorSrch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcName,
            this.tlcCity});
            resources.ApplyResources(this.xtlVendorSrch, "xtlVendorSrch");
            this.xtlVendorSrch.Name = "xtlVendorSrch";
            this.xtlVendorSrch.OptionsBehavior.Editable = false;
            this.xtlVendorSrch.OptionsMenu.EnableColumnMenu = false;
            this.xtlVendorSrch.OptionsMenu.EnableFooterMenu = false;
            this.xtlVendorSrch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlVendorSrch.OptionsSelection.MultiSelect = true;
            this.xtlVendorSrch.OptionsView.ShowRoot = false;
            this.xtlVendorSrch.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlVendorSrch_AfterFocusNode);
            this.xtlVendorSrch.SelectionChanged += new System.EventHandler(this.xtlVendorSrch_SelectionChanged);
            this.xtlVendorSrch.Click += new System.EventHandler(this.xtlVendorSrch_Click);
            this.xtlVendorSrch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlVendorSrch_MouseDoubleClick);
            this.xtlVendorSrch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlVendorSrch_MouseDown);
            this.xtlVendorSrch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlVendorSrch_MouseUp);
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "VENDOR_CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcName
            // 
            resources.ApplyResources(this.tlcName, "tlcName");
            this.tlcName.FieldName = "VENDOR_NAME";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCity
            // 
            resources.ApplyResources(this.tlcCity, "tlcCity");
            this.tlcCity.FieldName = "CITY";
            this.tlcCity.Name = "tlcCity";
            this.tlcCity.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            // 
            // TS_Vendor
            // 
            this.TS_Vendor.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.tsbtnAdvanced,
            this.toolStripButton3,
            this.tsbtnCancel});
            resources.ApplyResources(this.TS_Vendor, "TS_Vendor");
            this.TS_Vendor.Name = "TS_Vendor";
            this.TS_Vendor.TabStop = true;
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // tsbtnClear
            // 
            this.tsbtnClear.Image = global::Search.Properties.Resources.clear;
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
            this.gbSrchDCR.Controls.Add(this.txtSourceName);
            this.gbSrchDCR.Controls.Add(this.label6);
            this.gbSrchDCR.Controls.Add(this.txtSource);
            this.gbSrchDCR.Controls.Add(this.label5);
            this.gbSrchDCR.Controls.Add(this.txtName);
            this.gbSrchDCR.Controls.Add(this.txtCode);
            this.gbSrchDCR.Controls.Add(this.label1);
            this.gbSrchDCR.Controls.Add(this.label2);
            resources.ApplyResources(this.gbSrchDCR, "gbSrchDCR");
            this.gbSrchDCR.Name = "gbSrchDCR";
            this.gbSrchDCR.TabStop = false;
            // 
            // txtSourceName
            // 
            resources.ApplyResources(this.txtSourceName, "txtSourceName");
            this.txtSourceName.Name = "txtSourceName";
            this.txtSourceName.TextChanged += new System.EventHandler(this.txtSourceName_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtSource
            // 
            resources.ApplyResources(this.txtSource, "txtSource");
            this.txtSource.Name = "txtSource";
            this.txtSource.TextChanged += new System.EventHandler(this.txtSource_TextChanged_1);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.pnlAdvanced, "pnlAdvanced");
            this.pnlAdvanced.Name = "pnlAdvanced";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtCity);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtPhone);
            this.groupBox2.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // pnlVendorDetails
            // 
            this.pnlVendorDetails.Controls.Add(this.xtlVendorSrch);
            resources.ApplyResources(this.pnlVendorDetails, "pnlVendorDetails");
            this.pnlVendorDetails.Name = "pnlVendorDetails";
            // 
            // frmSearchVendor
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlVendorDetails);
            this.Controls.Add(this.pnlAdvanced);
            this.Controls.Add(this.pnlBasic);
            this.Controls.Add(this.TS_Vendor);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchVendor";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchVendor_FormClosing);
            this.Load += new System.EventHandler(this.frmSearchVendor_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchVendor_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.xtlVendorSrch)).EndInit();
            this.TS_Vendor.ResumeLayout(false);
            this.TS_Vendor.PerformLayout();
            this.pnlBasic.ResumeLayout(false);
            this.gbSrchDCR.ResumeLayout(false);
            this.gbSrchDCR.PerformLayout();
            this.pnlAdvanced.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.pnlVendorDetails.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Reloads oDs and rebinds the grid. The origin API and the vendor query are alternative
        /// sources. When the query fails, the method shows the error and returns early, leaving the
        /// grid as it was. Any exception during binding is shown and logged, not rethrown.
        /// </summary>
        private void SearchVendor()
        {
            int iReturn = -1;
            string sErrormsg = "";
            string sNewCols = "";
            string sNewJoin = "";
            string[] saFetchQuery = new string[1];
            // The wait cursor stays on through the API call or the query and is reset on both the
            // success path and the early-return path.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // A positive flag means origin-wise filtering. The login comparison uppercases first,
            // so "admin" and "Admin" also count as ADMIN and take the query path instead.
            if (iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() != "ADMIN")
            {
                cWebAPI oclsWebAPI = new cWebAPI(ref oTools);
                cUtilities ocUtilities = new cUtilities(ref oTools);
                DataRequest oRequest = new DataRequest();
                DataResponse oResponse = new DataResponse();
                oRequest.Token = oTools.sToken;
                // The three properties sent as request conditions carry the caller's flag value
                // plus two fixed values that the API endpoint interprets.
                oRequest.objectProperties = new System.Collections.Generic.List<ObjectProperty>();
                #region Conditions
                oRequest.objectProperties.Add(new ObjectProperty { PROPERTY = "ORGIN_WISE_FILTER_REQUIRED", PROPERTY_VALUE = iEnableOriginAdministration });
                oRequest.objectProperties.Add(new ObjectProperty { PROPERTY = "ORIGIN_PROPERTIES", PROPERTY_VALUE = 2 });
                oRequest.objectProperties.Add(new ObjectProperty { PROPERTY = "ORIGIN_TYPE", PROPERTY_VALUE = 1 });
                #endregion

                oResponse = oclsWebAPI.Post<DataRequest, DataResponse>("Master/GetOriginList", oRequest);
                // A response whose Token is empty is treated as an expired session. If Relogin
                // returns 1, the request is sent once more with the refreshed token. Otherwise the
                // first response is kept.
                if (oResponse != null && oResponse.Token.ToString().Length == 0)
                {
                    string sMessage = string.Empty;
                    if (oTools.Relogin(ref sMessage) == 1)
                    {
                        oRequest.Token = oTools.sToken;
                        oResponse = oclsWebAPI.Post<DataRequest, DataResponse>("Master/GetOriginList", oRequest);
                    }
                }
                // Only a ProcessStatus of 1 in the first process detail replaces oDs. On any other
                // status, oDs keeps whatever the previous search left in it.
                if (oResponse.ProcessDetails[0].ProcessStatus == 1)
                {
                    oDs = oclsWebAPI.ConvertDataListToDataSet(oResponse.DataList);
                    if (oDs != null && oDs.Tables.Count > 0)
                    {
                        // Renames the origin columns to the vendor column names, so the grid
                        // bindings, the primary key and the selection lookup work the same on API
                        // data as on query data.
                        oDs.Tables[0].Columns["ORIGIN_CODE"].ColumnName = "VENDOR_CODE";
                        oDs.Tables[0].Columns["ORIGIN_NAME"].ColumnName = "VENDOR_NAME";
                    }
                }
            }
            else
            {
                // The joins are added only when a source filter is typed, because only those
                // filters refer to SM1. Being inner joins, they also drop vendors without source
                // details, and a vendor with several sources comes back once per source.
                if (!txtSource.Text.ToString().Trim().Equals("") || !txtSourceName.Text.ToString().Trim().Equals(""))
                {
                    sNewCols = ",SM1.SOURCE_CODE,SM1.SOURCE_NAME";
                    sNewJoin = " INNER JOIN SOURCE_DETAILS SD1 ON VENDOR_HDR_MST.VENDOR_CODE=SD1.VENDOR_CODE " +
                                 " INNER JOIN SOURCE_MASTER SM1 ON SM1.SOURCE_ID=SD1.SOURCE_ID ";
                }
                else
                {
                    sNewCols = "";
                    sNewJoin = "";
                }
                // The WHERE clause is always present, so each filter appended below can start with
                // AND. The optional source columns go at the end of the select list, and
                // VENDOR_REMARKS is returned as an empty literal column.
                saFetchQuery[0] = " *,SELECT VENDOR_HDR_MST.ORIGIN_ID,VENDOR_HDR_MST.VENDOR_CODE,VENDOR_HDR_MST.VENDOR_NAME,VENDOR_HDR_MST.CITY,VENDOR_HDR_MST.PHONE,'' AS VENDOR_REMARKS " + sNewCols +
                      " FROM VENDOR_HDR_MST " + sNewJoin + sAdditionalWrenchCriteria +
                      " WHERE VENDOR_HDR_MST.VENDOR_CODE != '999#@'";
                // On SQL, each non-blank box adds a prefix LIKE with an N'...' literal, its text
                // passed through CompileSQL. For example, code "AB" appends VENDOR_CODE like
                // N'AB%'. Emptiness is tested on the trimmed text, but the untrimmed text goes
                // into the pattern.
                if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.SQL)
                {
                    if (!txtSource.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += " AND SM1.SOURCE_CODE like  N'" + oTools.CompileSQL(txtSource.Text.ToString()) + "%' ";
                    }
                    if (!txtSourceName.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += " AND SM1.SOURCE_NAME like  N'" + oTools.CompileSQL(txtSourceName.Text.ToString()) + "%' ";
                    }
                    if (!txtCode.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += "And VENDOR_HDR_MST.VENDOR_CODE like  N'" + oTools.CompileSQL(txtCode.Text.ToString()) + "%' ";
                    }
                    if (!txtName.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += "And VENDOR_NAME like  N'" + oTools.CompileSQL(txtName.Text.ToString()) + "%' ";
                    }
                    if (!txtCity.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += "And VENDOR_HDR_MST.CITY like  N'" + oTools.CompileSQL(txtCity.Text.ToString()) + "%' ";
                    }
                    if (!txtPhone.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += "And VENDOR_HDR_MST.PHONE like  N'" + oTools.CompileSQL(txtPhone.Text.ToString()) + "%' ";
                    }
                }
                else if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.ORACLE)
                {
                    if (!txtSource.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += " AND UPPER(SM1.SOURCE_CODE) like  N'" + oTools.CompileSQL(txtSource.Text.ToString().ToUpper()) + "%' ";
                    }
                    if (!txtSourceName.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += " AND UPPER(SM1.SOURCE_NAME) like  N'" + oTools.CompileSQL(txtSourceName.Text.ToString().ToUpper()) + "%' ";
                    }
                    if (!txtCode.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += "And UPPER(VENDOR_HDR_MST.VENDOR_CODE) like  N'" + oTools.CompileSQL(txtCode.Text.ToString().ToUpper()) + "%' ";
                    }
                    if (!txtName.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += "And UPPER(VENDOR_NAME) like  N'" + oTools.CompileSQL(txtName.Text.ToString().ToUpper()) + "%' ";
                    }
                    if (!txtCity.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += "And UPPER(VENDOR_HDR_MST.CITY) like  N'" + oTools.CompileSQL(txtCity.Text.ToString().ToUpper()) + "%' ";
                    }
                    if (!txtPhone.Text.ToString().Trim().Equals(""))
                    {
                        saFetchQuery[0] += "And UPPER(VENDOR_HDR_MST.PHONE) like  N'" + oTools.CompileSQL(txtPhone.Text.ToString().ToUpper()) + "%' ";
                    }
                }
                // The ordering clause is appended last, after all optional filters, so rows arrive
                // sorted by vendor code on every database type.
                saFetchQuery[0] += "ORDER BY VENDOR_HDR_MST.VENDOR_CODE";
            }
            try
            {
                // The query runs when the flag is 0 or -1, or when the login is ADMIN. Positive
                // flags for other logins skip it and use the API data loaded above.
                if (!(iEnableOriginAdministration != 0 && iEnableOriginAdministration != -1) 
                    || oTools.LoginName.ToUpper()=="ADMIN")
                {
                    iReturn = oTools.GetData(oTools.Native, saFetchQuery, ref oDs, ref sErrormsg);
                    // A return value other than 1 from GetData is a failure. sErrormsg, filled by
                    // reference, is shown to the user.
                    if (iReturn != 1)
                    {
                        System.Windows.Forms.MessageBox.Show(sErrormsg, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        oTools.Msg();
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        return;
                    }
                }
                // An empty result disables the toolbar Select button. SelectionChanged and Load
                // can enable it again.
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    tsbtnSelect.Enabled = false;
                }
                xtlVendorSrch.KeyFieldName = "VENDOR_CODe";
                // The primary key is what Rows.Find relies on during selection. Setting it throws
                // if VENDOR_CODE repeats, for example after the source join returns one vendor
                // twice; that exception lands in the catch below.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["VENDOR_CODE"] };
                xtlVendorSrch.DataSource = oDs.Tables[0];
                // Preselecting the first node lets the user press Select straight after a search
                // without clicking a row.
                if (xtlVendorSrch.Nodes.Count > 0)
                {
                    xtlVendorSrch.Nodes.FirstNode.Selected = true;
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    // The inner try ensures that a failure while logging cannot escape the
                    // handler.
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Builds coDs from the grid selection. DataSet.Clone copies only the schema, so coDs is
        /// rebuilt from scratch each time. For example, selecting the nodes for codes A1 and B2
        /// leaves exactly those two rows in coDs, in selection order. A node whose code is no
        /// longer in oDs is skipped.
        /// </summary>
        private void SelectVendor()
        {
            try
            {
                // With nothing selected, the method shows a message and returns, so coDs keeps its
                // previous value.
                if (xtlVendorSrch.Selection.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3325"), 1500063, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }
                coDs = oDs.Clone();
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode slctNode in xtlVendorSrch.Selection)
                {
                    DataRow eachRow = oDs.Tables[0].Rows.Find(slctNode["VENDOR_CODE"].ToString());
                    if (eachRow == null) continue;
                    coDs.Tables[0].ImportRow(eachRow);
                }
                // AcceptChanges marks the imported rows as unchanged, so the caller sees them as
                // plain data, not pending additions.
                coDs.AcceptChanges();
                // Hiding instead of closing keeps the form and coDs alive for the caller to read.
                this.Hide();
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs the search from the toolbar. The outer catch covers anything SearchVendor does not
        /// handle itself.
        /// </summary>
        private void tsbtnSearch_Click(object sender, System.EventArgs e)
        {
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                SearchVendor();
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Localises the form, shows the source boxes only when IntegratePart is 1, then runs the
        /// first search. Select is enabled afterwards even if that search found no rows. The result
        /// of CWEIManager.Initialise is not acted on, and every exception in this handler is
        /// swallowed.
        /// </summary>
        private void frmSearchVendor_Load(object sender, System.EventArgs e)
        {
            try
            {
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                oTools.Localize(this, Enumerators.FormID.Search);
                if (oTools.IntegratePart == 1)
                {
                    label5.Visible = true;
                    txtSource.Visible = true;
                    label6.Visible = true;
                    txtSourceName.Visible = true;
                }
                SearchVendor();
                tsbtnSelect.Enabled = true;
                CWEIManager oclsCWEIMgr = null;
                object oNEWForm = null;
                oclsCWEIMgr = new CWEIManager(ref oTools);
                oNEWForm = this;
                string sErrorMsg = String.Empty;
                if (oclsCWEIMgr.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oNEWForm, ref sErrorMsg) == 1)
                {
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Attached to the code, name, city and phone boxes only. Enter reruns the full search
        /// using the current box contents.
        /// </summary>
        private void Trap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    SearchVendor();
                }
            }
            catch
            {
            }
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Shows a message when nothing is selected, and otherwise delegates to SelectVendor. Both
        /// paths end by calling Msg and resetting the cursor.
        /// </summary>
        private void tsbtnSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlVendorSrch.Selection.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"), 1500064, false), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else
                {
                    SelectVendor();
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Hides without touching coDs, so the caller still sees the rows from any earlier
        /// selection, or null if none was ever made.
        /// </summary>
        private void tsbtnCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Enables Select whenever the grid has any nodes or any selection, and refreshes the grid
        /// so the highlight follows the new selection.
        /// </summary>
        private void xtlVendorSrch_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlVendorSrch.Nodes.Count > 0 || xtlVendorSrch.Selection.Count > 0)
                {
                    xtlVendorSrch.Refresh();
                    tsbtnSelect.Enabled = true;
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The hit test uses the stored MouseDown position. A double-click on a cell copies the
        /// selection into coDs the same way SelectVendor does and hides the form. MouseDoubleClick
        /// also reaches SelectVendor, but each copy starts from a fresh Clone, so running both
        /// gives the same coDs.
        /// </summary>
        private void xtlVendorSrch_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                Point pp = new System.Drawing.Point(oMEA.X, oMEA.Y);
                DevExpress.XtraTreeList.TreeListHitInfo hit = xtlVendorSrch.CalcHitInfo(pp);
                if (hit.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && oMEA.Clicks == 2)
                {
                    if (xtlVendorSrch.Selection.Count > 0)
                    {
                        try
                        {
                            coDs = oDs.Clone();
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode slctNode in xtlVendorSrch.Selection)
                            {
                                DataRow eachRow = oDs.Tables[0].Rows.Find(slctNode["VENDOR_CODE"].ToString());
                                if (eachRow == null) continue;
                                coDs.Tables[0].ImportRow(eachRow);
                            }
                            coDs.AcceptChanges();
                            this.Hide();
                        }
                        catch (Exception err)
                        {
                            System.Windows.Forms.MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            try
                            {
                                oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                            }
                            catch
                            {
                            }
                            return;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saved here only so that MouseUp can read the position and click count of the press.
        /// </summary>
        private void xtlVendorSrch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.oMEA = e;
        }

        /// <summary>
        /// Click and focus changes reuse the SelectionChanged logic so the Select button stays in
        /// step with the grid.
        /// </summary>
        private void xtlVendorSrch_Click(object sender, System.EventArgs e)
        {
            xtlVendorSrch_SelectionChanged(sender, e);
        }

        private void xtlVendorSrch_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            xtlVendorSrch_SelectionChanged(sender, e);
        }

        /// <summary>
        /// A user-initiated close is cancelled and turned into a hide, which keeps the instance
        /// reusable. Other close reasons, such as application shutdown, proceed normally.
        /// </summary>
        private void frmSearchVendor_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Each assignment raises that box's TextChanged event, so DynamicSearch or SearchVendor
        /// may run several times before the final SearchVendor reloads the unfiltered list. The
        /// Select button disabled here is the form button, not the toolbar one.
        /// </summary>
        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtSourceName.Text = "";
                txtSource.Text = "";
                txtCity.Text = "";
                txtCode.Text = "";
                txtName.Text = "";
                txtPhone.Text = "";
                xtlVendorSrch.Nodes.Clear();
                btnSelect.Enabled = false;
                SearchVendor();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Swaps the toolbar icon using images from frmSearchDCR's resources, then toggles the
        /// advanced panel. Hiding the panel clears city and phone, and their TextChanged handlers
        /// rerun the search without those filters.
        /// </summary>
        private void tsbtnAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Search.frmSearchDCR));
                tsbtnAdvanced.Image = pnlAdvanced.Visible ? (System.Drawing.Image)resources.GetObject("tsbtnAdvanced.Image") : (System.Drawing.Image)resources.GetObject("toolStripButton3.Image");
                pnlAdvanced.Visible = !pnlAdvanced.Visible;
                if (pnlAdvanced.Visible.Equals(false))
                {
                    txtCity.Text = "";
                    txtPhone.Text = "";
                }
            }
            catch
            {
            }
        }

        private void frmSearchVendor_KeyDown(object sender, KeyEventArgs e)
        {
            // Close from code counts as a user close, so FormClosing turns Escape into a hide.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Routes a double-click through the toolbar Select handler. Errors here are only logged,
        /// never shown.
        /// </summary>
        private void xtlVendorSrch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                tsbtnSelect_Click(sender, e);
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        #region Dynamic Search
        /// <summary>
        /// Collects all four search boxes trimmed and uppercased and hands them to DynamicSearch.
        /// The name and both source handlers do the same, so changing any one box reapplies every
        /// term.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            string sCode = string.Empty;
            string sName = string.Empty;
            string sSource = string.Empty;
            string sSourceName = string.Empty;

            try
            {
                sCode = txtCode.Text.ToString().Trim().ToUpper();
                sName = txtName.Text.ToString().Trim().ToUpper();
                sSource = txtSource.Text.ToString().Trim().ToUpper();
                sSourceName = txtSourceName.Text.ToString().Trim().ToUpper();

                DynamicSearch(sCode, sName, sSource, sSourceName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            string sCode = string.Empty;
            string sName = string.Empty;
            string sSource = string.Empty;
            string sSourceName = string.Empty;

            try
            {
                sCode = txtCode.Text.ToString().Trim().ToUpper();
                sName = txtName.Text.ToString().Trim().ToUpper();
                sSource = txtSource.Text.ToString().Trim().ToUpper();
                sSourceName = txtSourceName.Text.ToString().Trim().ToUpper();

                DynamicSearch(sCode, sName, sSource, sSourceName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds a DataView RowFilter expression from the non-empty terms, joined with AND. For
        /// example, code "AB" and name "X" give VENDOR_CODE like 'AB%' AND VENDOR_NAME like 'X%'.
        /// With no terms at all, it reloads and clears the filter.
        /// </summary>
        private void DynamicSearch(string sSearch1, string sSearch2, string sSearch3, string sSearch4)
        {
            string searchQuery = string.Empty;
            string[] strFinalQuerytemp = new string[1];
            DataSet dsTemp = new DataSet();
            int iReturn = -1;
            string sErrormsg = "";

            try
            {
                if (sSearch1 != string.Empty)
                {
                    searchQuery = "VENDOR_CODE like '" + oTools.CompileSQL(sSearch1) + "%'";
                }
                if (sSearch2 != string.Empty)
                {
                    if (searchQuery == string.Empty)
                        searchQuery = "VENDOR_NAME like '" + oTools.CompileSQL(sSearch2) + "%'";
                    else
                        searchQuery += " AND VENDOR_NAME like '" + oTools.CompileSQL(sSearch2) + "%'";
                }
                if (sSearch3 != string.Empty)
                {
                    if (searchQuery == string.Empty)
                        searchQuery = "SOURCE_CODE like '" + oTools.CompileSQL(sSearch3) + "%'";
                    else
                        searchQuery += " AND SOURCE_CODE like '" + oTools.CompileSQL(sSearch3) + "%'";
                }
                if (sSearch4 != string.Empty)
                {
                    if (searchQuery == string.Empty)
                        searchQuery = "SOURCE_NAME like '" + oTools.CompileSQL(sSearch4) + "%'";
                    else
                        searchQuery += " AND SOURCE_NAME like '" + oTools.CompileSQL(sSearch4) + "%'";
                }
                if (searchQuery != string.Empty)
                {
                    try
                    {
                        // Without a source term, oDs is reloaded first and then filtered. With
                        // one, the existing oDs is filtered directly; this throws if it has no
                        // SOURCE_CODE or SOURCE_NAME column, or if oDs is null, and control passes
                        // to the catch below.
                        if (sSearch3 == string.Empty && sSearch4 == string.Empty)
                            SearchVendor();
                        oDs.Tables[0].DefaultView.RowFilter = searchQuery;
                        xtlVendorSrch.DataSource = oDs.Tables[0].DefaultView;
                    }
                    catch
                    {
                        // Only a source term triggers the joined reload. Any other filter failure
                        // just shows a message, and the grid keeps its current source.
                        if (sSearch3 != string.Empty || sSearch4 != string.Empty)
                        {
                            // The joined query has no text filters. All narrowing comes from the
                            // same RowFilter, applied to dsTemp.
                            strFinalQuerytemp[0] = " *, SELECT VENDOR_HDR_MST.VENDOR_CODE,VENDOR_HDR_MST.VENDOR_NAME,VENDOR_HDR_MST.CITY,VENDOR_HDR_MST.PHONE,SM1.SOURCE_CODE,SM1.SOURCE_NAME " +
                                "FROM VENDOR_HDR_MST " +
                                "INNER JOIN SOURCE_DETAILS SD1 ON VENDOR_HDR_MST.VENDOR_CODE=SD1.VENDOR_CODE " +
                                "INNER JOIN SOURCE_MASTER SM1 ON SM1.SOURCE_ID=SD1.SOURCE_ID " +
                                " WHERE VENDOR_HDR_MST.VENDOR_CODE != '999#@' " +
                                " ORDER BY VENDOR_HDR_MST.VENDOR_CODE";

                            iReturn = oTools.GetData(oTools.Native, strFinalQuerytemp, ref dsTemp, ref sErrormsg);
                            if (iReturn != 1)
                            {
                                MessageBox.Show(sErrormsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            if (dsTemp != null && dsTemp.Tables.Count > 0 || dsTemp.Tables[0].Rows.Count > 0)
                            {
                                dsTemp.Tables[0].DefaultView.RowFilter = searchQuery;
                                xtlVendorSrch.DataSource = dsTemp.Tables[0].DefaultView;
                            }
                            else
                            {
                                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1884"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_1884"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    // When every box is empty, the method reloads and sets an empty RowFilter, so
                    // the grid shows the whole result of SearchVendor.
                    SearchVendor();
                    oDs.Tables[0].DefaultView.RowFilter = "";
                    xtlVendorSrch.DataSource = oDs.Tables[0].DefaultView;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Reached after either branch and after a handled exception, so Msg and the cursor
            // reset always run.
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Same gathering as the code handler, triggered by the source code box.
        /// </summary>
        private void txtSource_TextChanged_1(object sender, EventArgs e)
        {
            string sCode = string.Empty;
            string sName = string.Empty;
            string sSource = string.Empty;
            string sSourceName = string.Empty;

            try
            {
                sCode = txtCode.Text.ToString().Trim().ToUpper();
                sName = txtName.Text.ToString().Trim().ToUpper();
                sSource = txtSource.Text.ToString().Trim().ToUpper();
                sSourceName = txtSourceName.Text.ToString().Trim().ToUpper();

                DynamicSearch(sCode, sName, sSource, sSourceName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Same gathering as the code handler, triggered by the source name box.
        /// </summary>
        private void txtSourceName_TextChanged(object sender, EventArgs e)
        {
            string sCode = string.Empty;
            string sName = string.Empty;
            string sSource = string.Empty;
            string sSourceName = string.Empty;

            try
            {
                sCode = txtCode.Text.ToString().Trim().ToUpper();
                sName = txtName.Text.ToString().Trim().ToUpper();
                sSource = txtSource.Text.ToString().Trim().ToUpper();
                sSourceName = txtSourceName.Text.ToString().Trim().ToUpper();

                DynamicSearch(sCode, sName, sSource, sSourceName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// City and phone are not part of DynamicSearch, so each keystroke here runs a full search
        /// with the text box filters applied in the query itself.
        /// </summary>
        private void txtCity_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SearchVendor();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as the city handler. Any error from the search is swallowed.
        /// </summary>
        private void txtPhone_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SearchVendor();
            }
            catch
            {
            }
        }

    }
}
