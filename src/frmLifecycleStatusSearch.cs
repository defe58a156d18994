#region NameSpaces
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WSecurity;
using WMsg;
using Shared;
using DevExpress.XtraTreeList.Columns;

#endregion
namespace Search
{
    /// <summary>
    /// Dialog for picking lifecycle statuses. The constructor chosen sets the source: a category
    /// with an access mode, an order (a non-zero iFromProject reads ORDER_LCS), or an order with a
    /// rule table. Load reads iFromProjectTransmittal, bFromTransLCSLink, oDsTransLCS,
    /// sSelectedCodes, bMultiSelect, iDisableSelection and iCalledFromDocSearch, so set them before
    /// showing.
    /// </summary>
    public class frmLifecycleStatusSearch : System.Windows.Forms.Form
    {

        #region Declarations

        #region Controls

        private DevExpress.XtraTreeList.TreeList xtlLCSsearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLifecycle;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevSeries;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatus_code;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbWIP;
        private System.Windows.Forms.RadioButton rdbRelease;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatusType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn REV_SERIES_ID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUseEx;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rictUseExisting;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbCancel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtLCSCode;
        private System.Windows.Forms.TextBox txtLCSDesc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riChkSelect;
        private System.Windows.Forms.RadioButton rdbFinalRelease;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private System.Windows.Forms.CheckBox chkSelectAll;

        #endregion

        #region FormVariables

        Shared.Tools oTools;
        MouseEventArgs oMea;
        int iLCStype = -1;
        /// <summary>
        /// Non-zero makes Load read the order's statuses from ORDER_LCS.
        /// </summary>
        int iFromProject = 0;

        WSecurity.Tools oSecurity;
        /// <summary>
        /// True for button picks. A grid double-click clears it so SelectLCS can fall back to the
        /// highlighted row.
        /// </summary>
        bool bFromSelectClick = true;
        public DataTable oDtLCSC;
        public bool bGeneral = false;
        public DataSet coDs = new DataSet();
        DataSet oDsShared = new DataSet();
        DataSet oDsLCS = new DataSet();
        DataSet oDsReleased = new DataSet();
        DataSet oDsWIP = new DataSet();
        int iAccessFrom = -1;
        int iProjId = 0;
        public bool bMultiSelect = false;
        /// <summary>
        /// Codes to pre-tick, joined by "#ENT#". Load adds markers to both ends.
        /// </summary>
        public string sSelectedCodes = string.Empty;
        public string sDispCode = string.Empty;
        public string sDispDesc = string.Empty;
        public int iDisableSelection = 0;
        public int iCalledFromDocSearch = 0;
        int iSlNo = 0;
        public DataSet oDsTransLCS = new DataSet();
        public int iFromProjectTransmittal = 0;
        public bool bFromTransLCSLink = false;

        #endregion

        #region FormsEvent

        System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// riChkSelect stores 1 and 0 rather than true and false, matching the SELECTED=1 filters,
        /// and shows null as unchecked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLifecycleStatusSearch));
            this.xtlLCSsearch = new DevExpress.XtraTreeList.TreeList();
            this.tlcSelect = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riChkSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcLifecycle = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRevSeries = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcStatus_code = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcStatusType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.REV_SERIES_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUseEx = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rictUseExisting = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbFinalRelease = new System.Windows.Forms.RadioButton();
            this.rdbWIP = new System.Windows.Forms.RadioButton();
            this.rdbRelease = new System.Windows.Forms.RadioButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtLCSCode = new System.Windows.Forms.TextBox();
            this.txtLCSDesc = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.xtlLCSsearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rictUseExisting)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlLCSsearch
            // 
            this.xtlLCSsearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSelect,
            this.tlcLifecycle,
            this.tlcRevSeries,
            this.tlcStatus_code,
            this.tlcStatusType,
            this.REV_SERIES_ID,
            this.treeListColumn1,
            this.tlcUseEx,
            this.treeListColumn2});
            resources.ApplyResources(this.xtlLCSsearch, "xtlLCSsearch");
            this.xtlLCSsearch.Name = "xtlLCSsearch";
            this.xtlLCSsearch.OptionsMenu.EnableColumnMenu = false;
            this.xtlLCSsearch.OptionsMenu.EnableFooterMenu = false;
            this.xtlLCSsearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlLCSsearch.OptionsView.AutoWidth = false;
            this.xtlLCSsearch.OptionsView.ShowFocusedFrame = false;
            this.xtlLCSsearch.OptionsView.ShowRoot = false;
            this.xtlLCSsearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rictUseExisting,
            this.riChkSelect});
            this.xtlLCSsearch.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlLCSsearch_FocusedNodeChanged);
            this.xtlLCSsearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlLCSsearch_MouseDoubleClick);
            this.xtlLCSsearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlLCSsearch_MouseDown);
            this.xtlLCSsearch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlLCSsearch_MouseUp);
            // 
            // tlcSelect
            // 
            resources.ApplyResources(this.tlcSelect, "tlcSelect");
            this.tlcSelect.ColumnEdit = this.riChkSelect;
            this.tlcSelect.FieldName = "SELECTED";
            this.tlcSelect.Name = "tlcSelect";
            this.tlcSelect.OptionsColumn.AllowMove = false;
            this.tlcSelect.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSelect.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // riChkSelect
            // 
            resources.ApplyResources(this.riChkSelect, "riChkSelect");
            this.riChkSelect.Name = "riChkSelect";
            this.riChkSelect.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.riChkSelect.ValueChecked = 1;
            this.riChkSelect.ValueUnchecked = 0;
            this.riChkSelect.EditValueChanged += new System.EventHandler(this.riChkSelect_EditValueChanged);
            // 
            // tlcLifecycle
            // 
            resources.ApplyResources(this.tlcLifecycle, "tlcLifecycle");
            this.tlcLifecycle.FieldName = "STATUS_DESC";
            this.tlcLifecycle.Name = "tlcLifecycle";
            this.tlcLifecycle.OptionsColumn.AllowEdit = false;
            this.tlcLifecycle.OptionsColumn.AllowMove = false;
            this.tlcLifecycle.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLifecycle.OptionsColumn.AllowSort = false;
            this.tlcLifecycle.OptionsColumn.ReadOnly = true;
            this.tlcLifecycle.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcRevSeries
            // 
            resources.ApplyResources(this.tlcRevSeries, "tlcRevSeries");
            this.tlcRevSeries.FieldName = "RVDESCR";
            this.tlcRevSeries.Name = "tlcRevSeries";
            this.tlcRevSeries.OptionsColumn.AllowEdit = false;
            this.tlcRevSeries.OptionsColumn.AllowMove = false;
            this.tlcRevSeries.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRevSeries.OptionsColumn.AllowSort = false;
            this.tlcRevSeries.OptionsColumn.ReadOnly = true;
            this.tlcRevSeries.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcStatus_code
            // 
            resources.ApplyResources(this.tlcStatus_code, "tlcStatus_code");
            this.tlcStatus_code.FieldName = "STATUS_CODE";
            this.tlcStatus_code.Name = "tlcStatus_code";
            this.tlcStatus_code.OptionsColumn.AllowEdit = false;
            this.tlcStatus_code.OptionsColumn.AllowMove = false;
            this.tlcStatus_code.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcStatusType
            // 
            resources.ApplyResources(this.tlcStatusType, "tlcStatusType");
            this.tlcStatusType.FieldName = "STATUS_TYPE";
            this.tlcStatusType.Name = "tlcStatusType";
            this.tlcStatusType.OptionsColumn.AllowEdit = false;
            this.tlcStatusType.OptionsColumn.AllowMove = false;
            // 
            // REV_SERIES_ID
            // 
            resources.ApplyResources(this.REV_SERIES_ID, "REV_SERIES_ID");
            this.REV_SERIES_ID.FieldName = "PRVREV_SERIES_ID";
            this.REV_SERIES_ID.Name = "REV_SERIES_ID";
            this.REV_SERIES_ID.OptionsColumn.AllowEdit = false;
            this.REV_SERIES_ID.OptionsColumn.AllowMove = false;
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "STATUS";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMove = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUseEx
            // 
            resources.ApplyResources(this.tlcUseEx, "tlcUseEx");
            this.tlcUseEx.ColumnEdit = this.rictUseExisting;
            this.tlcUseEx.FieldName = "USE_EXT_REV_SERIES";
            this.tlcUseEx.Name = "tlcUseEx";
            this.tlcUseEx.OptionsColumn.AllowEdit = false;
            this.tlcUseEx.OptionsColumn.AllowMove = false;
            this.tlcUseEx.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUseEx.OptionsColumn.AllowSort = false;
            this.tlcUseEx.OptionsColumn.ReadOnly = true;
            this.tlcUseEx.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rictUseExisting
            // 
            resources.ApplyResources(this.rictUseExisting, "rictUseExisting");
            this.rictUseExisting.Name = "rictUseExisting";
            this.rictUseExisting.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.rictUseExisting.ReadOnly = true;
            this.rictUseExisting.ValueChecked = 1;
            this.rictUseExisting.ValueUnchecked = 0;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "ORDER_NO";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbFinalRelease);
            this.groupBox1.Controls.Add(this.rdbWIP);
            this.groupBox1.Controls.Add(this.rdbRelease);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rdbFinalRelease
            // 
            resources.ApplyResources(this.rdbFinalRelease, "rdbFinalRelease");
            this.rdbFinalRelease.Name = "rdbFinalRelease";
            this.rdbFinalRelease.TabStop = true;
            this.rdbFinalRelease.UseVisualStyleBackColor = true;
            this.rdbFinalRelease.CheckedChanged += new System.EventHandler(this.rdbFinalRelease_CheckedChanged);
            this.rdbFinalRelease.Click += new System.EventHandler(this.rdbFinalRelease_Click);
            // 
            // rdbWIP
            // 
            resources.ApplyResources(this.rdbWIP, "rdbWIP");
            this.rdbWIP.Name = "rdbWIP";
            this.rdbWIP.TabStop = true;
            this.rdbWIP.UseVisualStyleBackColor = true;
            this.rdbWIP.Click += new System.EventHandler(this.rdbWIP_Click);
            // 
            // rdbRelease
            // 
            resources.ApplyResources(this.rdbRelease, "rdbRelease");
            this.rdbRelease.Name = "rdbRelease";
            this.rdbRelease.TabStop = true;
            this.rdbRelease.UseVisualStyleBackColor = true;
            this.rdbRelease.Click += new System.EventHandler(this.rdbRelease_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSearch,
            this.tsbSelect,
            this.tsbClear,
            this.tsbCancel,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbSearch
            // 
            resources.ApplyResources(this.tsbSearch, "tsbSearch");
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // tsbSelect
            // 
            resources.ApplyResources(this.tsbSelect, "tsbSelect");
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbClear
            // 
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbCancel
            // 
            resources.ApplyResources(this.tsbCancel, "tsbCancel");
            this.tsbCancel.Name = "tsbCancel";
            this.tsbCancel.Click += new System.EventHandler(this.tsbCancel_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtLCSCode);
            this.groupBox2.Controls.Add(this.txtLCSDesc);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtLCSCode
            // 
            resources.ApplyResources(this.txtLCSCode, "txtLCSCode");
            this.txtLCSCode.Name = "txtLCSCode";
            this.txtLCSCode.TextChanged += new System.EventHandler(this.txtLCSCode_TextChanged);
            // 
            // txtLCSDesc
            // 
            resources.ApplyResources(this.txtLCSDesc, "txtLCSDesc");
            this.txtLCSDesc.Name = "txtLCSDesc";
            this.txtLCSDesc.TextChanged += new System.EventHandler(this.txtLCSDesc_TextChanged_1);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
            this.chkSelectAll.Click += new System.EventHandler(this.chkSelectAll_Click);
            // 
            // frmLifecycleStatusSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.xtlLCSsearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLifecycleStatusSearch";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmLifecycleStatusSearch_Load);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.frmLifecycleStatusSearch_MouseDoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.xtlLCSsearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rictUseExisting)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor - Lifecycle Status Search
        /// </summary>
        /// <param name="iCate">LCS Category</param> <value>0 - will search For LCS whose categories r wip, release and final release;
        /// 1- Only work in progress; 2-Release;3-Final Release</value>
        /// <param name="AccessFrom">0- From Admin menu, 1- my order; 2 - Group Order </param>
        /// <param name="iProj">Project Id</param>
        public frmLifecycleStatusSearch(int iCate, int AccessFrom, int iProj, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            iLCStype = iCate;
            oSecurity = new WSecurity.Tools(ref roTools);
            iAccessFrom = AccessFrom;
            iProjId = iProj;
        }

        /// <summary>
        /// Leaves iLCStype and iAccessFrom at -1. With iFromPoj 0, Load takes the general path that
        /// lists all statuses.
        /// </summary>
        public frmLifecycleStatusSearch(int iFromPoj, int iProjectId, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            iProjId = iProjectId;
            iFromProject = iFromPoj;
        }

        /// <summary>
        /// roDtLCSC is the caller's rule table; SelectLCS rewrites its ATTRIBUTE_ID 3 rows in
        /// place.
        /// </summary>
        public frmLifecycleStatusSearch(int iFromPoj, int iProjectId, int riSlNo, ref DataTable roDtLCSC, bool rbMultiSelect, ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
            iProjId = iProjectId;
            iSlNo = riSlNo;
            iFromProject = iFromPoj;
            oDtLCSC = roDtLCSC;
            bMultiSelect = rbMultiSelect;
        }

        #endregion

        #region FormOperations

        private void frmLifecycleStatusSearch_Load(object sender, System.EventArgs e)
        {
            string srErr = "";
            string[] ssQuery = new string[1];
            int iRetVal = -1;
            // Set before any branch runs. GetStatus type 2 relies on Release already being
            // checked, and with type -1 this makes Released the first list shown. Assigning
            // Checked raises no Click, so FilterDataSet does not run yet.
            rdbRelease.Checked = true;
            StringBuilder oSbQuery = new StringBuilder();
            try
            {
                //Transmittal from Orderflow
                if (iFromProjectTransmittal == 1)
                {
                    Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                    NucleusEnumerators.ReturnCode_Nucleus enRetVal = NucleusEnumerators.ReturnCode_Nucleus.Failure;
                    string tableNames = string.Empty;
                    enRetVal = oProject.GetGroupWiseLCSForProject(iProjId, oTools.LoginName, ref oDsShared, ref srErr);

                    if (enRetVal == NucleusEnumerators.ReturnCode_Nucleus.Failure)
                        System.Windows.Forms.MessageBox.Show(srErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        // Renames provider columns to the FieldNames the tree columns bind to
                        // (STATUS, RVDESCR, PRVREV_SERIES_ID). Binding before this would leave
                        // those columns blank.
                        if (oDsShared.Tables[0].Columns.Contains("STATUS_TYPE_DESCRIPTION"))
                            oDsShared.Tables[0].Columns["STATUS_TYPE_DESCRIPTION"].ColumnName = "STATUS";
                        if (oDsShared.Tables[0].Columns.Contains("REV_SERIES_DESC"))
                            oDsShared.Tables[0].Columns["REV_SERIES_DESC"].ColumnName = "RVDESCR";
                        if (oDsShared.Tables[0].Columns.Contains("REV_SERIES_ID"))
                            oDsShared.Tables[0].Columns["REV_SERIES_ID"].ColumnName = "PRVREV_SERIES_ID";
                    }

                    if (oDsShared != null && oDsShared.Tables.Count > 0 && oDsShared.Tables[0].Rows.Count > 0)
                    {
                        if (!oDsShared.Tables[0].Columns.Contains("SELECTED"))
                            oDsShared.Tables[0].Columns.Add("SELECTED", typeof(Int32));

                        // Ticks the rows whose STATUS_CODE is in oDsTransLCS. If oDsTransLCS is
                        // empty, SELECTED stays DBNull. riChkSelect shows null as unchecked, and
                        // SELECTED=1 does not count it.
                        if (oDsTransLCS != null && oDsTransLCS.Tables.Count > 0 && oDsTransLCS.Tables[0].Rows.Count > 0)
                        {
                            for (int iRow = 0; iRow < oDsShared.Tables[0].Rows.Count; iRow++)
                            {
                                DataRow[] drFound = null;
                                drFound = oDsTransLCS.Tables[0].Select("STATUS_CODE='" + oTools.CompileSQL(oDsShared.Tables[0].Rows[iRow]["STATUS_CODE"].ToString()) + "'");
                                if (drFound != null && drFound.Length > 0)
                                    oDsShared.Tables[0].Rows[iRow]["SELECTED"] = 1;
                                else
                                    oDsShared.Tables[0].Rows[iRow]["SELECTED"] = 0;
                            }
                        }

                        // Marks the SELECTED values as the rows' original state, so the rows carry
                        // no pending edits when bound.
                        oDsShared.Tables[0].AcceptChanges();
                    }

                    #region Setting Filter for Release, WIP and Final Release Type

                    groupBox1.Visible = true;
                    oDsReleased = new DataSet();
                    oDsReleased = oDsShared.Clone();
                    // From here oDsReleased and oDsShared are the same DataSet object, so ticks
                    // written through either name land in the same rows. In transmittal mode
                    // chkSelectAll_Click and SelectLCS read oDsReleased and rely on this.
                    oDsReleased = oDsShared;
                    DataTable dt = new DataTable();

                    #endregion
                    if (bFromTransLCSLink)
                    {
                        rdbWIP.Checked = true;
                        // STATUS_TYPE 0 is work in progress, 1 released and 2 final released, as
                        // in the CASE of the order query. The link opens on the work in progress
                        // list.
                        oDsShared.Tables[0].DefaultView.RowFilter = "STATUS_TYPE=0";
                        oDsShared.Tables[0].DefaultView.Sort = "STATUS_CODE";
                        xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                        xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                        // Requires STATUS_CODE to be unique; a duplicate throws and the catch
                        // below ends the load.
                        oDsShared.Tables[0].PrimaryKey = new DataColumn[] { oDsShared.Tables[0].Columns["STATUS_CODE"] };
                        if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                        {
                            // chkSelectAll is ticked only when every row visible in the view has
                            // SELECTED = 1; an empty view leaves it unticked.
                            if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count == oDsShared.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                                chkSelectAll.Checked = true;
                            else
                                chkSelectAll.Checked = false;
                        }
                        else
                            chkSelectAll.Checked = false;
                    }
                    else
                    {
                        if (oDsReleased != null && oDsReleased.Tables.Count > 0)
                        {
                            oDsShared.Tables[0].DefaultView.Sort = "STATUS_CODE";
                            xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                            xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                            oDsShared.Tables[0].PrimaryKey = new DataColumn[] { oDsShared.Tables[0].Columns["STATUS_CODE"] };

                            if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                            {
                                if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count == oDsShared.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                                    chkSelectAll.Checked = true;
                                else
                                    chkSelectAll.Checked = false;
                            }
                            else
                                chkSelectAll.Checked = false;
                        }
                    }
                    if (xtlLCSsearch.Nodes.Count > 0)
                        xtlLCSsearch.FocusedNode = xtlLCSsearch.Nodes.FirstNode;
                    // Transmittal always shows the checkbox column and the OK button, whatever
                    // bMultiSelect holds. SelectLCS builds the transmittal result only when
                    // bMultiSelect is true.
                    xtlLCSsearch.OptionsBehavior.Editable = true;
                    xtlLCSsearch.Columns["SELECTED"].VisibleIndex = 0;
                    xtlLCSsearch.Columns["SELECTED"].OptionsColumn.AllowEdit = true;
                    xtlLCSsearch.Columns["SELECTED"].OptionsColumn.ReadOnly = false;
                    riChkSelect.ReadOnly = false;
                    chkSelectAll.Visible = true;
                    btnSelect.Visible = true;
                    btnCancel.Visible = true;
                    btnSelect.Text = "OK";
                }
                else
                {
                    //Normal LCS Search
                    if (iFromProject == 0)
                    {
                        // Only AccessFrom 1 takes the category-filtered path. Any other value
                        // lists every status returned, with the type buttons hidden and bGeneral
                        // set.
                        if (iAccessFrom == 1)
                        {
                            Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                            NucleusEnumerators.ReturnCode_Nucleus enRetVal = NucleusEnumerators.ReturnCode_Nucleus.Failure;
                            string tableNames = string.Empty;
                            enRetVal = oProject.GetGroupWiseLCSForProject(iProjId, oTools.LoginName, ref oDsShared, ref srErr);

                            if (enRetVal == NucleusEnumerators.ReturnCode_Nucleus.Failure)
                            {
                                System.Windows.Forms.MessageBox.Show(srErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                if (oDsShared.Tables[0].Columns.Contains("STATUS_TYPE_DESCRIPTION"))
                                    oDsShared.Tables[0].Columns["STATUS_TYPE_DESCRIPTION"].ColumnName = "STATUS";
                                if (oDsShared.Tables[0].Columns.Contains("REV_SERIES_DESC"))
                                    oDsShared.Tables[0].Columns["REV_SERIES_DESC"].ColumnName = "RVDESCR";
                                if (oDsShared.Tables[0].Columns.Contains("REV_SERIES_ID"))
                                    oDsShared.Tables[0].Columns["REV_SERIES_ID"].ColumnName = "PRVREV_SERIES_ID";
                            }

                            GetStatus(iLCStype, ref oDsReleased, ref srErr);
                            //Filtering the Lifecycle Status for Release, WIP and Final Release
                            oDsReleased = new DataSet();
                            if (oDsShared != null && oDsShared.Tables.Count != 0)
                            {
                                string sGroupCode = string.Empty;
                                // When a project is given and at least one row has IS_EXISTS = 1,
                                // every later select keeps only such rows. If no row has it, all
                                // rows stay. The leading space lets it append straight to a type
                                // clause, e.g. "STATUS_TYPE=1   AND IS_EXISTS = 1".
                                if (iProjId > 0)
                                {
                                    DataRow[] dr = null;
                                    dr = oDsShared.Tables[0].Select(" IS_EXISTS = 1");
                                    if (dr != null && dr.Length > 0)
                                        sGroupCode = " AND IS_EXISTS = 1";
                                }
                                // iLCStype 2 lists STATUS_TYPE 1 (Released) and 3 lists
                                // STATUS_TYPE 2 (Final Released). -1 follows the checked radio
                                // button.
                                if (iLCStype == 2) //Release type
                                {
                                    DataRow[] drFound = oDsShared.Tables[0].Select("STATUS_TYPE=1  " + sGroupCode);
                                    oDsReleased.Merge(drFound);

                                }
                                else if (iLCStype == 3)
                                {
                                    DataRow[] drFound = oDsShared.Tables[0].Select("STATUS_TYPE=2   " + sGroupCode);
                                    oDsReleased.Merge(drFound);
                                }
                                else if (iLCStype == -1) // Group wise search  display Wip,release n final release status
                                {
                                    if (rdbWIP.Checked)
                                    {
                                        DataRow[] drFound = oDsShared.Tables[0].Select("STATUS_TYPE=0  " + sGroupCode);
                                        oDsReleased.Merge(drFound);
                                    }
                                    else if (rdbRelease.Checked)
                                    {
                                        DataRow[] drFound = oDsShared.Tables[0].Select("STATUS_TYPE=1  " + sGroupCode);
                                        oDsReleased.Merge(drFound);
                                    }
                                    else if (rdbFinalRelease.Checked)
                                    {
                                        DataRow[] drFound = oDsShared.Tables[0].Select("STATUS_TYPE=2  " + sGroupCode);
                                        oDsReleased.Merge(drFound);
                                    }
                                }
                                else
                                {
                                    // Any other iLCStype depends on the CONFIG_DOC flag: 0 lists
                                    // work in progress only and 1 lists all three types. Any other
                                    // value merges no rows, and so does a failed read, which
                                    // leaves the flag at -1.
                                    string[] ssQueryIndpndtLCS = new string[1];
                                    DataSet oDsindptLCS = new DataSet();
                                    int iAllowStatusIndpntLCS = -1;
                                    int iRetValIndpntLCS = -1;
                                    ssQueryIndpndtLCS[0] = "*, SELECT ALLOW_STATUS_INDPNDNT_LCS FROM CONFIG_DOC";
                                    iRetValIndpntLCS = oTools.GetData(oTools.Native, ssQueryIndpndtLCS, ref oDsindptLCS, ref srErr);

                                    if (iRetValIndpntLCS == 1 && oDsindptLCS != null && oDsindptLCS.Tables.Count > 0 && oDsindptLCS.Tables[0].Rows.Count > 0)
                                    {
                                        Int32.TryParse(oDsindptLCS.Tables[0].Rows[0]["ALLOW_STATUS_INDPNDNT_LCS"].ToString(), out iAllowStatusIndpntLCS);
                                    }

                                    if (iAllowStatusIndpntLCS == 0)
                                    {
                                        DataRow[] drFound = oDsShared.Tables[0].Select("(STATUS_TYPE=0 )  " + sGroupCode);
                                        oDsReleased.Merge(drFound);
                                    }
                                    else if (iAllowStatusIndpntLCS == 1)
                                    {
                                        DataRow[] drFound = oDsShared.Tables[0].Select("(STATUS_TYPE=0 OR STATUS_TYPE=1 OR STATUS_TYPE=2)  " + sGroupCode);
                                        oDsReleased.Merge(drFound);
                                    }
                                }
                            }

                            if (oDsShared != null && oDsShared.Tables.Count > 0 && oDsShared.Tables[0].Rows.Count > 0)
                            {
                                if (!oDsShared.Tables[0].Columns.Contains("SELECTED"))
                                    oDsShared.Tables[0].Columns.Add("SELECTED", typeof(Int32));

                                // Wraps the list in "#ENT#" markers so each code is tested as a
                                // whole token. Codes are expected to be joined by "#ENT#":
                                // "A1#ENT#B2" becomes "#ENT#A1#ENT#B2#ENT#", which contains
                                // "#ENT#A1#ENT#" but not "#ENT#A#ENT#", so A does not match A1.
                                sSelectedCodes = "#ENT#" + sSelectedCodes + "#ENT#";
                                for (int iRow = 0; iRow < oDsShared.Tables[0].Rows.Count; iRow++)
                                {
                                    if (sSelectedCodes.Contains("#ENT#" + oDsShared.Tables[0].Rows[iRow]["STATUS_CODE"].ToString() + "#ENT#"))
                                    {
                                        oDsShared.Tables[0].Rows[iRow]["SELECTED"] = 1;
                                    }
                                    else
                                        oDsShared.Tables[0].Rows[iRow]["SELECTED"] = 0;
                                }

                                oDsShared.Tables[0].AcceptChanges();
                            }
                            if (oDsReleased == null)
                            {
                                oDsReleased = oDsShared.Clone();
                            }
                            if (oDsReleased != null && oDsReleased.Tables.Count > 0 && oDsReleased.Tables[0].Rows.Count > 0)
                            {
                                // Merge copied these rows before SELECTED was added to oDsShared,
                                // so the copies may lack the column. A DataRow belongs to one
                                // table, so ticks set on oDsShared do not reach these copies, and
                                // they need their own pass.
                                if (!oDsReleased.Tables[0].Columns.Contains("SELECTED"))
                                    oDsReleased.Tables[0].Columns.Add("SELECTED", typeof(Int32));

                                // Wrapping again only adds markers at the ends
                                // ("#ENT##ENT#A1#ENT#B2#ENT##ENT#"), so inner codes still match as
                                // whole tokens.
                                sSelectedCodes = "#ENT#" + sSelectedCodes + "#ENT#";
                                for (int iRow = 0; iRow < oDsReleased.Tables[0].Rows.Count; iRow++)
                                {
                                    if (sSelectedCodes.Contains("#ENT#" + oDsReleased.Tables[0].Rows[iRow]["STATUS_CODE"].ToString() + "#ENT#"))
                                    {
                                        oDsReleased.Tables[0].Rows[iRow]["SELECTED"] = 1;
                                    }
                                    else
                                        oDsReleased.Tables[0].Rows[iRow]["SELECTED"] = 0;
                                }

                                oDsReleased.Tables[0].AcceptChanges();
                            }


                            // Bound only when oDsReleased holds a table; otherwise the grid is not
                            // rebound here.
                            if (oDsReleased.Tables.Count > 0)
                            {
                                xtlLCSsearch.DataSource = oDsReleased.Tables[0].DefaultView;
                                xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                                // Setting the primary key throws if STATUS_CODE repeats in the
                                // table. The outer catch then shows the message and the rest of
                                // the load is skipped.
                                oDsReleased.Tables[0].PrimaryKey = new DataColumn[] { oDsReleased.Tables[0].Columns["STATUS_CODE"] };
                                if (oDsReleased.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                                {
                                    if (oDsReleased.Tables[0].DefaultView.ToTable().Rows.Count == oDsReleased.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                                        chkSelectAll.Checked = true;
                                    else
                                        chkSelectAll.Checked = false;
                                }
                                else
                                    chkSelectAll.Checked = false;
                            }
                            if (xtlLCSsearch.Nodes.Count > 0)
                            {
                                xtlLCSsearch.Nodes.FirstNode.Selected = true;
                            }
                        }
                        else
                        {
                            Nucleus_GateWay.cProject oProject = new Nucleus_GateWay.cProject(ref oTools);
                            NucleusEnumerators.ReturnCode_Nucleus enRetVal = NucleusEnumerators.ReturnCode_Nucleus.Failure;
                            string tableNames = string.Empty;
                            // A negative project id is sent to the provider as 0.
                            if (iProjId < 0) iProjId = 0;
                            enRetVal = oProject.GetGroupWiseLCSForProject(iProjId, oTools.LoginName, ref oDsShared, ref srErr);

                            if (enRetVal == NucleusEnumerators.ReturnCode_Nucleus.Failure)
                            {
                                System.Windows.Forms.MessageBox.Show(srErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                if (oDsShared.Tables[0].Columns.Contains("STATUS_TYPE_DESCRIPTION"))
                                    oDsShared.Tables[0].Columns["STATUS_TYPE_DESCRIPTION"].ColumnName = "STATUS";
                                if (oDsShared.Tables[0].Columns.Contains("REV_SERIES_DESC"))
                                    oDsShared.Tables[0].Columns["REV_SERIES_DESC"].ColumnName = "RVDESCR";
                                if (oDsShared.Tables[0].Columns.Contains("REV_SERIES_ID"))
                                    oDsShared.Tables[0].Columns["REV_SERIES_ID"].ColumnName = "PRVREV_SERIES_ID";
                            }

                            if (oDsShared != null && oDsShared.Tables.Count > 0 && oDsShared.Tables[0].Rows.Count > 0)
                            {
                                if (!oDsShared.Tables[0].Columns.Contains("SELECTED"))
                                    oDsShared.Tables[0].Columns.Add("SELECTED", typeof(Int32));

                                sSelectedCodes = "#ENT#" + sSelectedCodes + "#ENT#";
                                for (int iRow = 0; iRow < oDsShared.Tables[0].Rows.Count; iRow++)
                                {
                                    if (sSelectedCodes.Contains("#ENT#" + oDsShared.Tables[0].Rows[iRow]["STATUS_CODE"].ToString() + "#ENT#"))
                                    {
                                        oDsShared.Tables[0].Rows[iRow]["SELECTED"] = 1;
                                    }
                                    else
                                        oDsShared.Tables[0].Rows[iRow]["SELECTED"] = 0;
                                }

                                oDsShared.Tables[0].AcceptChanges();
                            }
                            bGeneral = true;
                            groupBox1.Visible = false;
                            xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                            if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                            {
                                if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count == oDsShared.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                                    chkSelectAll.Checked = true;
                                else
                                    chkSelectAll.Checked = false;
                            }
                            else
                                chkSelectAll.Checked = false;
                            xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                            if (xtlLCSsearch.Nodes.Count > 0)
                                xtlLCSsearch.FocusedNode = xtlLCSsearch.Nodes.FirstNode;
                        }
                    }
                    else
                    {
                        // SELECT 0 AS SELECTED starts every row unticked. The order's own
                        // description wins over the master one when present. The left join keeps
                        // statuses that have no revision series, and a STATUS_TYPE outside 0 to 2
                        // gives a null STATUS. The order id is an int, so only its digits and sign
                        // go into the SQL text.
                        oSbQuery.Append("*, SELECT 0 AS SELECTED, LCS.STATUS_CODE,LCS.USE_EXT_REV_SERIES,ISNULL(ORDER_LCS.STATUS_DESC,LCS.STATUS_DESC)AS STATUS_DESC,ORDER_LCS.TRANS_TYPE_CODE, LCS.STATUS_TYPE,REV.DESCR AS RVDESCR,ORDER_MASTER.ORDER_NO ,LCS.REV_SERIES_ID AS PRVREV_SERIES_ID,");
                        oSbQuery.Append(" (CASE LCS.STATUS_TYPE WHEN 0 THEN 'Work In Progress' WHEN 1 THEN 'Released' WHEN 2 THEN 'Final Released'");
                        oSbQuery.Append(" END ) AS STATUS ");
                        oSbQuery.Append(" FROM ORDER_LCS INNER JOIN LIFECYCLE_STATUS_MASTER LCS ON ORDER_LCS.STATUS_CODE=LCS.STATUS_CODE");
                        oSbQuery.Append(" left JOIN REV_SERIES_HDR_MST REV ON REV.REV_SERIES_ID=ORDER_LCS.REV_SERIES_ID");
                        oSbQuery.Append(" INNER JOIN ORDER_MASTER ON ORDER_MASTER.ORDER_ID=ORDER_LCS.ORDER_ID");
                        oSbQuery.Append(" WHERE ORDER_LCS.ORDER_ID=" + iProjId.ToString());
                        ssQuery[0] = oSbQuery.ToString();
                        iRetVal = oTools.GetData(oTools.Native, ssQuery, ref oDsShared, ref srErr);
                        groupBox1.Visible = false;
                        xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                        if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                        {
                            if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count == oDsShared.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                                chkSelectAll.Checked = true;
                            else
                                chkSelectAll.Checked = false;
                        }
                        else
                            chkSelectAll.Checked = false;
                        xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                        if (xtlLCSsearch.Nodes.Count > 0)
                            xtlLCSsearch.FocusedNode = xtlLCSsearch.Nodes.FirstNode;
                    }
                    // Multi-select shows the SELECTED checkbox first and makes it the only
                    // editable column. Single-select hides it, and the pick comes from the
                    // highlighted row.
                    if (bMultiSelect)
                    {
                        xtlLCSsearch.OptionsBehavior.Editable = true;
                        xtlLCSsearch.Columns["SELECTED"].VisibleIndex = 0;
                        xtlLCSsearch.Columns["SELECTED"].OptionsColumn.AllowEdit = true;
                        xtlLCSsearch.Columns["SELECTED"].OptionsColumn.ReadOnly = false;
                        riChkSelect.ReadOnly = false;
                        chkSelectAll.Visible = true;
                        btnSelect.Visible = true;
                        btnCancel.Visible = true;
                        btnSelect.Text = "OK";
                    }
                    else
                    {
                        xtlLCSsearch.Columns["SELECTED"].VisibleIndex = -1;
                    }

                    // With no rows, the rule pre-selection, the view-only lock and the custom
                    // properties below are skipped.
                    if (!(oDsShared != null && oDsShared.Tables.Count != 0) || oDsShared.Tables[0].Rows.Count == 0)
                        return;
                    if (oDtLCSC != null && oDtLCSC.Rows.Count > 0)
                    {
                        // Rows with ATTRIBUTE_ID 3 hold the rule's status codes in
                        // ATTRIBUTE_VALUE, and the matching rows in oDsShared are ticked. This
                        // only sets ticks, so codes from sSelectedCodes stay ticked too.
                        DataRow[] drr = oDtLCSC.Select(" ATTRIBUTE_ID=" + 3.ToString());
                        foreach (DataRow dr in drr)
                        {
                            DataRow[] d = oDsShared.Tables[0].Select("STATUS_CODE = '" + oTools.CompileSQL(dr["ATTRIBUTE_VALUE"].ToString()) + "'");
                            if (d.Length > 0) d[0]["SELECTED"] = "1";
                        }
                    }

                    // View-only mode: both select buttons are disabled and the checkbox column is
                    // locked.
                    if (iDisableSelection == 1)
                    {
                        tsbSelect.Enabled = false;
                        btnSelect.Enabled = false;
                        tlcSelect.OptionsColumn.AllowEdit = false;
                    }

                    #region CustomProperties
                    Shared.CWEIManager oCustomProperty;
                    object objCustomProps;
                    string sException;
                    oCustomProperty = new Shared.CWEIManager(ref oTools);
                    objCustomProps = (Form)this;
                    sException = string.Empty;
                    oCustomProperty.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref objCustomProps, ref sException);
                    #endregion

                }//not from transmittal
            }

            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(error.ToString(), error.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();
            DialogResult = DialogResult.Cancel;
        }

        private void xtlLCSsearch_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }
        private void xtlLCSsearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            oMea = e;
        }

        /// <summary>
        /// SelectLCS returns false when it warned or failed, and the dialog stays open. The pick
        /// travels in coDs, oDtLCSC, sDispCode and sDispDesc.
        /// </summary>
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            if (!SelectLCS()) return;
            this.Hide();
            DialogResult = DialogResult.OK;
        }

        private bool SelectLCS()
        {
            int iRevSeriesId = -1;
            int iUseExtRevSeries = -1;

            try
            {
                #region Fetching Lifecyclestatus
                if (bMultiSelect)
                {
                    txtLCSCode.Focus();
                    sDispCode = string.Empty;
                    sDispDesc = string.Empty;
                    // Moving focus to txtLCSCode and posting the editor commit the checkbox still
                    // being edited, so its value is in the DataRow before SELECTED is read.
                    xtlLCSsearch.PostEditor();
                    if (oDsShared != null && oDsShared.Tables.Count > 0)
                        oDsShared.AcceptChanges();
                    if (oDsReleased != null && oDsReleased.Tables.Count > 0)
                        oDsReleased.AcceptChanges();
                    if (iCalledFromDocSearch == 1)
                    {
                        // Built from the bound view, so only rows visible under the current filter
                        // are returned. Ticked rows hidden by a search are left out.
                        System.Data.DataTable dt = ((DataView)xtlLCSsearch.DataSource).ToTable();
                        if (dt != null && dt.Columns.Contains("SELECTED"))
                        {
                            coDs = new System.Data.DataSet();
                            coDs.Tables.Add(dt.Clone());

                            DataRow[] dr = dt.Select("SELECTED=1");
                            if (dr.Length > 0)
                            {
                                coDs.Tables[0].Merge(dr.CopyToDataTable<DataRow>());
                            }
                            else if (!bFromSelectClick)
                            {
                                if (xtlLCSsearch.Selection.Count == 0)
                                {
                                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2753"),
                                                oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    return false;
                                }
                                DataRow[] drFound = dt.Select("STATUS_CODE='" + oTools.CompileSQL((xtlLCSsearch.Selection[0]["STATUS_CODE"]).ToString()) + "'");
                                if (drFound != null && drFound.Length > 0)
                                    coDs.Tables[0].ImportRow(drFound[0]);
                            }
                        }
                    }
                    else if (oDtLCSC != null)
                    {
                        oDtLCSC.AcceptChanges();
                        DataRow[] drrs = oDtLCSC.Select("ATTRIBUTE_ID= " + 3.ToString());
                        // All ATTRIBUTE_ID 3 rows are removed and rebuilt from the ticks, so
                        // unticking a code drops it from the rule. oDtLCSC is the caller's table
                        // and is changed in place.
                        foreach (DataRow drrss in drrs)
                        {
                            oDtLCSC.Rows.Remove(drrss);
                        }
                        oDtLCSC.AcceptChanges();

                        // Reads every row of oDsShared rather than the filtered view, so ticks
                        // hidden by the current search are kept. Ticking WIP1 and REL2 gives
                        // sDispCode "WIP1,REL2".
                        foreach (DataRow dr in oDsShared.Tables[0].Rows)
                        {
                            if (dr["SELECTED"].ToString() == "1")
                            {
                                DataRow drr = oDtLCSC.NewRow();
                                drr["RULE_ID"] = 0;
                                drr["ATTRIBUTE_ID"] = 3;
                                drr["ATTRIBUTE_VALUE"] = dr["STATUS_CODE"];
                                oDtLCSC.Rows.Add(drr);
                                if (sDispCode == string.Empty)
                                {
                                    sDispCode = dr["STATUS_CODE"].ToString();
                                    sDispDesc = dr["STATUS_DESC"].ToString();
                                }
                                else
                                {
                                    sDispCode = sDispCode + "," + dr["STATUS_CODE"].ToString();
                                    sDispDesc = sDispDesc + "," + dr["STATUS_DESC"].ToString();
                                }
                            }
                        }
                    }
                    else if (iFromProjectTransmittal == 1) // LCS Transmittal OrderFlow
                    {
                        // In this mode oDsReleased is the same set as oDsShared and the whole
                        // table is read. Ticks made under each of the three type buttons are all
                        // returned.
                        System.Data.DataTable dt = oDsReleased.Tables[0];
                        if (dt != null && dt.Columns.Contains("SELECTED"))
                        {
                            coDs = new System.Data.DataSet();
                            coDs.Tables.Add(dt.Clone());

                            DataRow[] dr = dt.Select("SELECTED=1");
                            if (dr.Length > 0)
                            {
                                coDs.Tables[0].Merge(dr.CopyToDataTable<DataRow>());
                            }
                        }
                    }

                    if (iFromProject == 0)
                    {
                        // Display text is capped at 32 characters. A 40-character list keeps its
                        // first 27 and gains "<...>": 27 + 5 = 32.
                        if (sDispCode.Length > 32)
                        {
                            sDispCode = sDispCode.Substring(0, 27);
                            sDispCode += "<...>";
                        }
                    }
                }
                else
                {
                    if (xtlLCSsearch.Selection.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_2753"),
                                    oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return false;
                    }
                    string sStatusCode = ((xtlLCSsearch.Selection[0]["STATUS_CODE"])).ToString();
                    string sStatusDesc = ((xtlLCSsearch.Selection[0]["STATUS_DESC"])).ToString();
                    string sStatusType = ((xtlLCSsearch.Selection[0]["STATUS_TYPE"])).ToString();
                    // An empty USE_EXT_REV_SERIES leaves -1. A non-numeric value makes
                    // Convert.ToInt32 throw; the catch reports it and returns before coDs is
                    // touched.
                    if (((xtlLCSsearch.Selection[0]["USE_EXT_REV_SERIES"])).ToString() != string.Empty)
                        iUseExtRevSeries = Convert.ToInt32(((xtlLCSsearch.Selection[0]["USE_EXT_REV_SERIES"])).ToString());
                    if ((xtlLCSsearch.Selection[0]["PRVREV_SERIES_ID"]) != null &&
                    ((xtlLCSsearch.Selection[0]["PRVREV_SERIES_ID"])).ToString() != string.Empty)
                    {
                        iRevSeriesId = Convert.ToInt32(((xtlLCSsearch.Selection[0]["PRVREV_SERIES_ID"])).ToString());
                    }
                    // The schema is built once, and later single picks reuse this table.
                    if (coDs == null || coDs.Tables.Count == 0)
                    {
                        coDs.Tables.Add();
                        coDs.Tables[0].Columns.Add(new DataColumn("STATUS_CODE", typeof(System.String)));
                        coDs.Tables[0].Columns.Add(new DataColumn("STATUS_DESC", typeof(System.String)));
                        coDs.Tables[0].Columns.Add(new DataColumn("STATUS_ID", typeof(System.String)));
                        coDs.Tables[0].Columns.Add(new DataColumn("STATUS_TYPE", typeof(int)));
                        coDs.Tables[0].Columns.Add(new DataColumn("REV_SERIES_ID", typeof(Int32)));
                        coDs.Tables[0].Columns.Add(new DataColumn("USE_EXT_REV_SERIES", typeof(Int32)));
                        coDs.Tables[0].Columns.Add(new DataColumn("DESCR", typeof(System.String)));
                        coDs.Tables[0].Columns.Add(new DataColumn("TRANS_TYPE_CODE", typeof(System.String)));
                    }
                    // Single-select always leaves exactly one row in coDs, replacing any earlier
                    // pick.
                    coDs.Tables[0].Rows.Clear();
                    coDs.Tables[0].Rows.Add();
                    coDs.Tables[0].Rows[0]["STATUS_CODE"] = sStatusCode;
                    coDs.Tables[0].Rows[0]["STATUS_DESC"] = sStatusDesc;
                    coDs.Tables[0].Rows[0]["STATUS_TYPE"] = sStatusType;
                    coDs.Tables[0].Rows[0]["REV_SERIES_ID"] = iRevSeriesId;
                    // A revision series is passed on only when USE_EXT_REV_SERIES is exactly 0. A
                    // value of 1, or an empty one left at -1, gives REV_SERIES_ID -1.
                    if (iUseExtRevSeries == 0)
                    {
                        coDs.Tables[0].Rows[0]["REV_SERIES_ID"] = iRevSeriesId;
                    }
                    else
                    {
                        iRevSeriesId = -1;
                        coDs.Tables[0].Rows[0]["REV_SERIES_ID"] = iRevSeriesId;
                    }
                    coDs.Tables[0].Rows[0]["USE_EXT_REV_SERIES"] = iUseExtRevSeries;
                    coDs.Tables[0].Rows[0]["DESCR"] = ((xtlLCSsearch.Selection[0]["RVDESCR"])).ToString();
                    coDs.Tables[0].Rows[0]["TRANS_TYPE_CODE"] = ((xtlLCSsearch.Selection[0]["TRANS_TYPE_CODE"])).ToString();
                    coDs.AcceptChanges();
                }
                #endregion
                return true;
            }

            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show(error.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(error.ToString(), error.Message, "", this.Name, "Search");
                }
                catch { }
                return false;
            }
            finally
            {
                // Reset in finally, including after the early return above, so only the
                // double-click that cleared it gets the fallback.
                bFromSelectClick = true;
            }
        }//End of fn. SelectLCS

        private void FilterDataSet()
        {
            string sFilterstring = string.Empty;

            try
            {
                if (!(oDsShared != null && oDsShared.Tables.Count != 0) || oDsShared.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                // Prefix match: "RE" keeps REL1 and RELEASE. Blank or spaces-only text adds no
                // clause. The text itself is not trimmed, so " RE" searches for a leading space.
                if (txtLCSCode.Text.Trim().Length > 0)
                {
                    sFilterstring = "STATUS_CODE LIKE '" + oTools.CompileSQL(txtLCSCode.Text) + "%'";
                }
                if (txtLCSDesc.Text.Trim().Length > 0)
                {
                    if (sFilterstring.Trim().Length > 0)
                        sFilterstring += " AND ";
                    sFilterstring += "STATUS_DESC LIKE '" + oTools.CompileSQL(txtLCSDesc.Text) + "%'";
                }
                // With bGeneral set, the type buttons are ignored and every status type stays in
                // the list.
                if (!bGeneral)
                {
                    if (rdbWIP.Checked)
                    {
                        if (sFilterstring.Trim().Length > 0)
                            sFilterstring += " AND ";
                        sFilterstring += " STATUS_TYPE=0";
                    }
                    else if (rdbRelease.Checked)
                    {
                        if (sFilterstring.Trim().Length > 0)
                            sFilterstring += " AND ";
                        sFilterstring += " STATUS_TYPE=1";
                    }
                    else if (rdbFinalRelease.Checked)
                    {
                        if (sFilterstring.Trim().Length > 0)
                            sFilterstring += " AND ";
                        sFilterstring += " STATUS_TYPE=2";
                    }
                }


                if (iFromProjectTransmittal != 1 && iFromProject == 0 && iAccessFrom == 1)
                {
                    if (iProjId > 0 && oDsShared.Tables[0].Select(" IS_EXISTS = 1").Length > 0)
                    {
                        if (sFilterstring.Trim().Length > 0)
                            sFilterstring += " AND ";
                        sFilterstring += " IS_EXISTS = 1";
                    }
                    if (oDsReleased != null && oDsReleased.Tables.Count > 0 && oDsReleased.Tables[0].Columns.Contains("SELECTED")
                        && oDsShared.Tables[0].Columns.Contains("SELECTED") && xtlLCSsearch.DataSource == oDsReleased.Tables[0].DefaultView)
                    {
                        foreach (DataRow drCopy in oDsReleased.Tables[0].Rows)
                        {
                            DataRow[] drShared = oDsShared.Tables[0].Select("STATUS_CODE='" + oTools.CompileSQL(drCopy["STATUS_CODE"].ToString()) + "'");
                            if (drShared.Length > 0) drShared[0]["SELECTED"] = drCopy["SELECTED"];
                        }
                        oDsShared.Tables[0].AcceptChanges();
                    }
                }

                // The filter goes on the table named LCS_DETAILS, while sorting and binding use
                // Tables[0]. They must be the same table for the filter to show. A missing name
                // throws into the catch below, which only logs.
                oDsShared.Tables["LCS_DETAILS"].DefaultView.RowFilter = sFilterstring;
                oDsShared.Tables[0].DefaultView.Sort = "STATUS_CODE";
                // Always rebinds to oDsShared, whichever set Load bound. After any search or radio
                // click the grid shows oDsShared rows.
                xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                {
                    if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count == oDsShared.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                        chkSelectAll.Checked = true;
                    else
                        chkSelectAll.Checked = false;
                }
                else
                    chkSelectAll.Checked = false;
                xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                oDsShared.Tables[0].PrimaryKey = new DataColumn[] { oDsShared.Tables[0].Columns["STATUS_CODE"] };
                if (xtlLCSsearch.Nodes.Count > 0)
                {
                    xtlLCSsearch.Nodes.FirstNode.Selected = true;
                }
            }
            catch (Exception error)
            {
                try
                {
                    oTools.ErrorLog(error.ToString(), error.Message, "", this.Name, "Search");
                }
                catch { }
            }
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }//End of fn FilterDataSet

        /// <summary>
        ///LoadfrmLifecycleStatusSearch 
        /// </summary>
        private void LoadfrmLifecycleStatusSearch()
        {
            int iRetVal = 0;
            string sErrString = "";
            string sFilterString = string.Empty;
            DataSet olcsDS = new DataSet();
            try
            {
                //GetStatus
                iRetVal = GetStatus(iLCStype, ref olcsDS, ref sErrString);
                // -1 means GetStatus had no set for iLCStype, and nothing is bound.
                if (iRetVal == -1) { return; }
                if (txtLCSCode.Text.Trim().Length > 0)
                {
                    sFilterString = "STATUS_CODE = N'" + oTools.CompileSQL(txtLCSCode.Text) + "%'";
                }
                if (txtLCSDesc.Text.Trim().Length > 0)
                {
                    if (sFilterString.Trim().Length > 0)
                        sFilterString += " AND ";
                    sFilterString += "STATUS_DESC = N'" + oTools.CompileSQL(txtLCSDesc.Text) + "%'";
                }
                if (iLCStype == -1)
                {
                    if (rdbWIP.Checked)
                    {
                        if (sFilterString.Trim().Length > 0)
                            sFilterString += " AND ";
                        sFilterString += " STATUS_TYPE=0";
                    }
                    else if (rdbRelease.Checked)
                    {
                        if (sFilterString.Trim().Length > 0)
                            sFilterString += " AND ";
                        sFilterString += " STATUS_TYPE=1";
                    }
                    else if (rdbFinalRelease.Checked)
                    {
                        if (sFilterString.Trim().Length > 0)
                            sFilterString += " AND ";
                        sFilterString += " STATUS_TYPE=2";
                    }
                }

                if (sFilterString.Trim().Length > 0)
                    olcsDS.Tables[0].DefaultView.RowFilter = sFilterString;

                // IS_EXISTS = 1 is added to the filter only if at least one grouped row has it;
                // otherwise all rows stay.
                DataRow[] ob = olcsDS.Tables["LCS_DETAILS"].Select("GROUP_CODE IS NOT NULL AND IS_EXISTS = 1");
                //if the we r retrieving status for group and that group is attached with the selected project+
                if (ob != null && ob.Length > 0)
                {
                    if (sFilterString.Trim().Length > 0)
                        olcsDS.Tables["LCS_DETAILS"].DefaultView.RowFilter = sFilterString + " AND IS_EXISTS = 1";
                    else
                        olcsDS.Tables["LCS_DETAILS"].DefaultView.RowFilter = " IS_EXISTS = 1";
                }
                xtlLCSsearch.DataSource = olcsDS.Tables[0].DefaultView;
                xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                olcsDS.Tables[0].PrimaryKey = new DataColumn[] { olcsDS.Tables[0].Columns["STATUS_CODE"] };
                if (xtlLCSsearch.Nodes.Count > 0)
                {
                    xtlLCSsearch.Nodes.FirstNode.Selected = true;
                }
            }
            catch (Exception error)
            {
                try
                {
                    oTools.ErrorLog(error.ToString(), error.Message, "", this.Name, "Search");
                }
                catch { }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }//End of fn.LoadfrmLifecycleStatusSearch

        /// <summary>
        /// Sets the type buttons for the category and hands back a set. Types 2 and 3 return
        /// oDsReleased with the buttons locked, 1 returns oDsWIP and sets bGeneral, and -1 returns
        /// oDsShared itself. Returns 1 for these; any other value returns -1 and leaves oDsStatus
        /// as passed.
        /// </summary>
        private int GetStatus(int iType, ref DataSet oDsStatus, ref string srErr)
        {
            int iRetVal = -1;
            int iRetVal1 = -1;

            if (iType == 2)
            {
                try
                {
                    rdbFinalRelease.Enabled = false;
                    rdbRelease.Enabled = false;
                    rdbWIP.Enabled = false;
                    groupBox1.Visible = true;
                    // Leaves Release checked as Load set it; type 3 below checks Final Release
                    // itself.
                    oDsStatus = oDsReleased;
                    iRetVal = 1;
                }
                catch
                {
                }
                return iRetVal1 = iRetVal;
            }

            if (iType == 3)
            {
                try
                {
                    rdbFinalRelease.Enabled = false;
                    rdbRelease.Enabled = false;
                    rdbWIP.Enabled = false;
                    rdbFinalRelease.Checked = true;
                    groupBox1.Visible = true;
                    oDsStatus = oDsReleased;
                    iRetVal = 1;
                }
                catch
                {
                }
                return iRetVal1 = iRetVal;
            }

            if (iType == 1)
            {
                rdbWIP.Enabled = false;
                rdbWIP.Checked = true;
                rdbRelease.Enabled = false;
                // bGeneral makes FilterDataSet skip the type clause, and with the buttons hidden
                // the list is not narrowed by type.
                groupBox1.Visible = false;
                bGeneral = true;
                try
                {
                    oDsStatus = oDsWIP;
                    iRetVal1 = 1;
                }
                catch
                {
                }
            }

            if (iType == -1)
            {
                oDsStatus = oDsShared;
                return iRetVal1 = 1;
            }

            return iRetVal1;
        }


        #endregion

        #region Events
        private void rdbRelease_Click(object sender, EventArgs e)
        {
            try
            {
                FilterDataSet();
            }
            catch (Exception erlr)
            {
                System.Windows.Forms.MessageBox.Show(erlr.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rdbWIP_Click(object sender, EventArgs e)
        {
            try
            {
                FilterDataSet();
            }
            catch (Exception erlr)
            {
                System.Windows.Forms.MessageBox.Show(erlr.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            try
            {
                FilterDataSet();
            }
            catch (Exception erlr)
            {
                System.Windows.Forms.MessageBox.Show(erlr.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void Search(ref string sQuery)
        {
            try
            {
                // Both clauses are always present. Empty boxes give LIKE N'%', which keeps every
                // row whose values are not null.
                sQuery = "STATUS_DESC like  N'" + oTools.CompileSQL(txtLCSDesc.Text.Trim()) + "%' and  STATUS_CODE like  N'" + oTools.CompileSQL(txtLCSCode.Text.Trim()) + "%'";
            }
            catch
            {
            }
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            if (!SelectLCS()) return;
            this.Hide();
            DialogResult = DialogResult.OK;
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the boxes raises TextChanged, which runs FilterDataSet with empty text
                // before the rebinding below.
                txtLCSCode.Text = string.Empty;
                txtLCSDesc.Text = string.Empty;
                if (iAccessFrom == 0)
                {
                    xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                    if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                    {
                        if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count == oDsShared.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                            chkSelectAll.Checked = true;
                        else
                            chkSelectAll.Checked = false;
                    }
                    else
                        chkSelectAll.Checked = false;
                    xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                    if (xtlLCSsearch.Nodes.Count > 0)
                        xtlLCSsearch.FocusedNode = xtlLCSsearch.Nodes.FirstNode;
                }
                else
                {
                    if (iLCStype == 1)
                    {
                        if (oDsWIP != null && oDsWIP.Tables.Count > 0)
                        {
                            xtlLCSsearch.DataSource = oDsWIP.Tables[0].DefaultView;
                            if (oDsWIP.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                            {
                                if (oDsWIP.Tables[0].DefaultView.ToTable().Rows.Count == oDsWIP.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                                    chkSelectAll.Checked = true;
                                else
                                    chkSelectAll.Checked = false;
                            }
                            else
                                chkSelectAll.Checked = false;
                            xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                            if (xtlLCSsearch.Nodes.Count > 0)
                                xtlLCSsearch.FocusedNode = xtlLCSsearch.Nodes.FirstNode;
                        }
                    }
                    else if (iLCStype == 2 || iLCStype == 3)
                    {
                        if (oDsReleased != null && oDsReleased.Tables.Count > 0)
                        {
                            xtlLCSsearch.DataSource = oDsReleased.Tables[0].DefaultView;
                            if (oDsReleased.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                            {
                                if (oDsReleased.Tables[0].DefaultView.ToTable().Rows.Count == oDsReleased.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                                    chkSelectAll.Checked = true;
                                else
                                    chkSelectAll.Checked = false;
                            }
                            else
                                chkSelectAll.Checked = false;
                            xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                            if (xtlLCSsearch.Nodes.Count > 0)
                                xtlLCSsearch.FocusedNode = xtlLCSsearch.Nodes.FirstNode;
                        }
                    }
                    else if (iLCStype == -1)
                    {
                        string sGroupCode = string.Empty;
                        DataRow[] dr = null;
                        dr = oDsShared.Tables[0].Select(" IS_EXISTS = 1");
                        if (dr != null && dr.Length > 0)
                            sGroupCode = " IS_EXISTS = 1";

                        if (rdbWIP.Checked)
                        {
                            if (sGroupCode.Trim().Length > 0)
                                sGroupCode += " AND ";
                            sGroupCode += " STATUS_TYPE=0";
                        }
                        else if (rdbRelease.Checked)
                        {
                            if (sGroupCode.Trim().Length > 0)
                                sGroupCode += " AND ";
                            sGroupCode += " STATUS_TYPE=1";
                        }
                        else if (rdbFinalRelease.Checked)
                        {
                            if (sGroupCode.Trim().Length > 0)
                                sGroupCode += " AND ";
                            sGroupCode += " STATUS_TYPE=2";
                        }

                        oDsShared.Tables["LCS_DETAILS"].DefaultView.RowFilter = sGroupCode;
                        xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                        if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                        {
                            if (oDsShared.Tables[0].DefaultView.ToTable().Rows.Count == oDsShared.Tables[0].DefaultView.ToTable().Select("SELECTED=1").Length)
                                chkSelectAll.Checked = true;
                            else
                                chkSelectAll.Checked = false;
                        }
                        else
                            chkSelectAll.Checked = false;
                        xtlLCSsearch.KeyFieldName = "STATUS_CODe";
                        if (xtlLCSsearch.Nodes.Count > 0)
                            xtlLCSsearch.FocusedNode = xtlLCSsearch.Nodes.FirstNode;
                    }
                }
            }
            catch
            {
            }
        }

        private void tsbCancel_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        private void frmLifecycleStatusSearch_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!SelectLCS()) return;
            DialogResult = DialogResult.OK;
            this.Hide();
        }

        private void txtLCSDesc_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtLCSDesc_TextChanged_1(object sender, EventArgs e)
        {
            try
            {
                FilterDataSet();
            }
            catch
            {
            }
        }

        private void txtLCSCode_TextChanged(object sender, EventArgs e)
        {
            try
            {
                FilterDataSet();
            }
            catch (Exception erlr)
            {
                System.Windows.Forms.MessageBox.Show(erlr.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void DynamicSearch(string sSearch1, string sSearch2)
        {
            string sSearchString = string.Empty;
            int icType = -1;
            string sCategoryFilter = string.Empty;
            try
            {
                // iLCStype 2 and 3 map to STATUS_TYPE 1 and 2. Types 0 and 1 add no type clause,
                // and disabled buttons are ignored.
                if (iLCStype > 0)
                {
                    if (iLCStype == 2)
                    {
                        icType = 1;
                    }
                    else if (iLCStype == 3)
                    {
                        icType = 2;
                    }

                    if (icType == 1 || icType == 2)
                    {
                        sCategoryFilter = " STATUS_TYPE=" + icType.ToString();
                    }
                }
                else if (iLCStype == -1)
                {
                    if (rdbWIP.Enabled && rdbWIP.Checked)
                    {
                        sCategoryFilter = " STATUS_TYPE=0";
                    }
                    else if (rdbRelease.Enabled && rdbRelease.Checked)
                    {
                        sCategoryFilter = " STATUS_TYPE=1";
                    }
                    else if (rdbFinalRelease.Enabled && rdbFinalRelease.Checked)
                    {
                        sCategoryFilter = " STATUS_TYPE=2";
                    }
                }

                if (sSearch1 != string.Empty)
                {
                    sSearchString = "STATUS_DESC like '" + oTools.CompileSQL(sSearch1) + "%'";
                }
                if (sSearch2 != string.Empty)
                {
                    if (sSearchString == string.Empty)
                    {
                        sSearchString = "STATUS_CODE like '" + oTools.CompileSQL(sSearch2) + "%'";
                    }
                    else
                    {
                        sSearchString = sSearchString + " AND STATUS_CODE like '" + oTools.CompileSQL(sSearch2) + "%'";
                    }

                }

                {
                    if (sSearchString != string.Empty)
                    {
                        try
                        {
                            if (sCategoryFilter.Length > 0)
                            {
                                oDsShared.Tables[0].DefaultView.RowFilter = sSearchString + " AND " + sCategoryFilter;
                            }
                            else
                            {
                                oDsShared.Tables[0].DefaultView.RowFilter = sSearchString;
                            }
                        }
                        catch
                        {
                            // An invalid expression leaves the previous filter in place; the view
                            // is rebound either way.
                            System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_1884"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                    }
                    else
                    {
                        oDsShared.Tables[0].DefaultView.RowFilter = sCategoryFilter;
                        xtlLCSsearch.DataSource = oDsShared.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception erlr)
            {
                System.Windows.Forms.MessageBox.Show(erlr.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }

        }

        /// <summary>
        /// In the transmittal link, double-click does nothing, so rows are picked by ticking.
        /// Elsewhere it clears bFromSelectClick so SelectLCS may fall back to the highlighted row.
        /// Multi-select closes only when coDs holds at least one row.
        /// </summary>
        private void xtlLCSsearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!bFromTransLCSLink)
            {
                bFromSelectClick = false;
                if (!SelectLCS()) return;
                if (bMultiSelect)
                {
                    if (coDs != null && coDs.Tables.Count > 0 && coDs.Tables[0].Rows.Count > 0)
                    {
                        DialogResult = DialogResult.OK;
                        this.Hide();
                    }
                }
                else
                {
                    DialogResult = DialogResult.OK;
                    this.Hide();
                }
            }
        }

        private void xtlLCSsearch_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
        }

        private void rdbFinalRelease_Click(object sender, EventArgs e)
        {
            try
            {
                FilterDataSet();
            }
            catch (Exception erlr)
            {
                System.Windows.Forms.MessageBox.Show(erlr.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        private void rdbFinalRelease_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Ticks or clears SELECTED on every row visible in the bound view, under the current text
        /// filter and type button. It also runs when code assigns chkSelectAll.Checked, but only if the state
        /// actually changes, so assigning false to an unticked box leaves rows as they are.
        /// </summary>
        private void chkSelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            // In transmittal mode the box works through chkSelectAll_Click, which touches only the
            // rows visible under the current filter.
            if (!(iFromProjectTransmittal == 1))
            {
                try
                {
                    int iCheck = 0;
                    if (chkSelectAll.CheckState == CheckState.Checked)
                        iCheck = 1;
                    DataView oDvBound = xtlLCSsearch.DataSource as DataView;
                    if (oDvBound != null && oDvBound.Count > 0)
                    {
                        if (!oDvBound.Table.Columns.Contains("SELECTED")) return;
                        // Load, a search and Clear set the box to match the rows shown. Clearing it
                        // for rows that are only partly ticked is such a match and keeps the ticks.
                        if (iCheck == 0 && oDvBound.ToTable().Select("SELECTED=1").Length < oDvBound.Count) return;
                        for (int iRow = 0; iRow < oDvBound.Count; iRow++)
                        {
                            oDvBound[iRow].Row["SELECTED"] = iCheck;
                        }
                        oDvBound.Table.AcceptChanges();
                    }
                }
                catch (Exception ers)
                {
                    try
                    {
                        oTools.ErrorLog(ers.ToString(), ers.Message, "", this.Name, "Utilities");
                    }
                    catch { }
                }
            }
        }

        private void riChkSelect_EditValueChanged(object sender, EventArgs e)
        {
            // Detached while the box is set from a row edit. Otherwise assigning CheckState would
            // run chkSelectAll_CheckStateChanged, which overwrites SELECTED on every row visible
            // in the bound view with the new state.
            this.chkSelectAll.CheckStateChanged -= new EventHandler(this.chkSelectAll_CheckStateChanged);
            try
            {
                // Pushes the checkbox value into the row before counting, so the count includes
                // the tick just made.
                xtlLCSsearch.PostEditor();
                oDsReleased.Tables[0].AcceptChanges();
                if (oDsReleased.Tables[0].Rows.Count > 0)
                {
                    DataRow[] drrFound = null;
                    DataRow[] drrFound2 = null;
                    // Counts over the whole oDsReleased table for the checked type, not the
                    // text-filtered view. With 3 WIP rows and all 3 ticked the box is checked;
                    // with 2 ticked it is cleared. With no type button checked, both arrays stay
                    // null and the box is cleared.
                    if (rdbWIP.Checked)
                    {
                        drrFound2 = oDsReleased.Tables[0].Select("STATUS_TYPE=0");
                        drrFound = oDsReleased.Tables[0].Select("SELECTED=1 AND STATUS_TYPE=0");
                    }
                    else if (rdbRelease.Checked)
                    {
                        drrFound2 = oDsReleased.Tables[0].Select("STATUS_TYPE=1");
                        drrFound = oDsReleased.Tables[0].Select("SELECTED=1 AND STATUS_TYPE=1");
                    }
                    else if (rdbFinalRelease.Checked)
                    {
                        drrFound2 = oDsReleased.Tables[0].Select("STATUS_TYPE=2");
                        drrFound = oDsReleased.Tables[0].Select("SELECTED=1 AND STATUS_TYPE=2");
                    }

                    if (drrFound != null && drrFound2 != null && drrFound.Length == drrFound2.Length)
                    {
                        chkSelectAll.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        chkSelectAll.CheckState = CheckState.Unchecked;
                    }
                }
            }
            catch (Exception ers)
            {
                try
                {
                    oTools.ErrorLog(ers.ToString(), ers.Message, "", this.Name, "Utilities");
                }
                catch { }
            }
            finally
            {
                // Reattached in finally so the handler comes back even when the update above
                // throws.
                this.chkSelectAll.CheckStateChanged += new EventHandler(this.chkSelectAll_CheckStateChanged);
            }
        }

        /// <summary>
        /// Transmittal only. Assigning Checked does not raise Click, so the assignments made in
        /// Load and FilterDataSet never run this. When it runs, CheckState already holds the new
        /// state.
        /// </summary>
        private void chkSelectAll_Click(object sender, EventArgs e)
        {
            if (iFromProjectTransmittal == 1) // LCS Transmittal Orderflow
            {
                string sFilterString = string.Empty;
                try
                {
                    if (!(oDsShared != null && oDsShared.Tables.Count != 0) || oDsShared.Tables[0].Rows.Count == 0)
                    {
                        return;
                    }
                    if (txtLCSCode.Text.Trim().Length > 0)
                    {
                        sFilterString = "STATUS_CODE LIKE '" + oTools.CompileSQL(txtLCSCode.Text) + "%'";
                    }
                    if (txtLCSDesc.Text.Trim().Length > 0)
                    {
                        if (sFilterString.Trim().Length > 0)
                            sFilterString += " AND ";
                        sFilterString += "STATUS_DESC LIKE '" + oTools.CompileSQL(txtLCSDesc.Text) + "%'";
                    }
                    if (!bGeneral)
                    {
                        if (rdbWIP.Checked)
                        {
                            if (sFilterString.Trim().Length > 0)
                                sFilterString += " AND ";
                            sFilterString += " STATUS_TYPE=0";
                        }
                        else if (rdbRelease.Checked)
                        {
                            if (sFilterString.Trim().Length > 0)
                                sFilterString += " AND ";
                            sFilterString += " STATUS_TYPE=1";
                        }
                        else if (rdbFinalRelease.Checked)
                        {
                            if (sFilterString.Trim().Length > 0)
                                sFilterString += " AND ";
                            sFilterString += " STATUS_TYPE=2";
                        }
                    }

                    // Rebuilds the same filter as FilterDataSet so exactly the rows the user sees
                    // are ticked or cleared. Rows outside the filter keep their ticks.
                    oDsShared.Tables["LCS_DETAILS"].DefaultView.RowFilter = sFilterString;
                    oDsShared.Tables[0].DefaultView.Sort = "STATUS_CODE";
                    System.Data.DataTable dt = oDsShared.Tables[0].DefaultView.ToTable();
                    int iCheck = 0;
                    if (chkSelectAll.CheckState == CheckState.Checked)
                        iCheck = 1;
                    if (oDsReleased != null && oDsReleased.Tables.Count > 0 && oDsReleased.Tables[0].Rows.Count > 0)
                    {
                        if (!oDsReleased.Tables[0].Columns.Contains("SELECTED")) return;

                        for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                        {
                            // Each visible code is looked up in oDsReleased, which here is the
                            // same set, so the tick lands on the bound row.
                            DataRow[] drFound = oDsReleased.Tables[0].Select("STATUS_CODE='" + oTools.CompileSQL(dt.Rows[iRow]["STATUS_CODE"].ToString()) + "'");
                            if (drFound != null && drFound.Length > 0)
                                drFound[0]["SELECTED"] = iCheck;
                            oDsReleased.Tables[0].AcceptChanges();
                        }
                        oDsReleased.Tables[0].AcceptChanges();
                    }
                }
                catch (Exception ers)
                {
                    try
                    {
                        oTools.ErrorLog(ers.ToString(), ers.Message, "", this.Name, "Utilities");
                    }
                    catch { }
                }
            }

        }
        #endregion
        #endregion
    }
}
