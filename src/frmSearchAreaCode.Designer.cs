namespace Search
{
    partial class frmSearchAreaCode
    {
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
        private DevExpress.XtraTreeList.TreeList xtlArea;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDisciplineCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDisciplinename;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAreaCodeId;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tSlblSearchIn;
        private System.Windows.Forms.ToolStripComboBox tSCbSearchIn;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tSbtnSearch;
        private System.Windows.Forms.ToolStripButton tSbtnSelect;
        private System.Windows.Forms.ToolStripButton tSbtnCancel;
        private System.Windows.Forms.ToolStripComboBox tScbLookFor;
        private System.Windows.Forms.ToolStripButton tSbtnClear;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcProjectName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcProjectId;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tcChk;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpicheck;

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchAreaCode));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.xtlArea = new DevExpress.XtraTreeList.TreeList();
            this.tlcAreaCodeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDisciplineCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDisciplinename = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcProjectName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcProjectId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcChk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpicheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tScbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tSlblSearchIn = new System.Windows.Forms.ToolStripLabel();
            this.tSCbSearchIn = new System.Windows.Forms.ToolStripComboBox();
            this.tSbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tSbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tSbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tSbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.timer1 = new System.Windows.Forms.Timer();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.xtlArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpicheck)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
            // xtlArea
            // 
            this.xtlArea.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcAreaCodeId,
            this.tlcDisciplineCode,
            this.tlcDisciplinename,
            this.tlcProjectName,
            this.tlcProjectId,
            this.tcChk});
            resources.ApplyResources(this.xtlArea, "xtlArea");
            this.xtlArea.Name = "xtlArea";
            this.xtlArea.OptionsMenu.EnableColumnMenu = false;
            this.xtlArea.OptionsMenu.EnableFooterMenu = false;
            this.xtlArea.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlArea.OptionsView.ShowFocusedFrame = false;
            this.xtlArea.OptionsView.ShowRoot = false;
            this.xtlArea.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpicheck});
            this.xtlArea.DoubleClick += new System.EventHandler(this.xtlArea_DoubleClick);
            this.xtlArea.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xtlArea_KeyDown);
            this.xtlArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlArea_KeyPress);
            // 
            // tlcAreaCodeId
            // 
            resources.ApplyResources(this.tlcAreaCodeId, "tlcAreaCodeId");
            this.tlcAreaCodeId.FieldName = "AREACODE_ID";
            this.tlcAreaCodeId.Name = "tlcAreaCodeId";
            this.tlcAreaCodeId.OptionsColumn.AllowEdit = false;
            // 
            // tlcDisciplineCode
            // 
            resources.ApplyResources(this.tlcDisciplineCode, "tlcDisciplineCode");
            this.tlcDisciplineCode.FieldName = "AREA_CODE";
            this.tlcDisciplineCode.Name = "tlcDisciplineCode";
            this.tlcDisciplineCode.OptionsColumn.AllowEdit = false;
            this.tlcDisciplineCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDisciplineCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDisciplinename
            // 
            resources.ApplyResources(this.tlcDisciplinename, "tlcDisciplinename");
            this.tlcDisciplinename.FieldName = "AREA_DESCRIPTION";
            this.tlcDisciplinename.Name = "tlcDisciplinename";
            this.tlcDisciplinename.OptionsColumn.AllowEdit = false;
            this.tlcDisciplinename.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDisciplinename.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcProjectName
            // 
            resources.ApplyResources(this.tlcProjectName, "tlcProjectName");
            this.tlcProjectName.FieldName = "ORDER_DESCRIPTION";
            this.tlcProjectName.Name = "tlcProjectName";
            this.tlcProjectName.OptionsColumn.AllowEdit = false;
            this.tlcProjectName.OptionsColumn.AllowMove = false;
            this.tlcProjectName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcProjectName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcProjectId
            // 
            resources.ApplyResources(this.tlcProjectId, "tlcProjectId");
            this.tlcProjectId.FieldName = "ORDER_NO";
            this.tlcProjectId.Name = "tlcProjectId";
            this.tlcProjectId.OptionsColumn.AllowEdit = false;
            this.tlcProjectId.OptionsColumn.AllowMove = false;
            this.tlcProjectId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcProjectId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tcChk
            // 
            resources.ApplyResources(this.tcChk, "tcChk");
            this.tcChk.FieldName = "CHK";
            this.tcChk.Name = "tcChk";
            // 
            // rpicheck
            // 
            resources.ApplyResources(this.rpicheck, "rpicheck");
            this.rpicheck.Name = "rpicheck";
            this.rpicheck.ValueChecked = 1;
            this.rpicheck.ValueUnchecked = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tScbLookFor,
            this.tSlblSearchIn,
            this.tSCbSearchIn,
            this.tSbtnSearch,
            this.tSbtnSelect,
            this.tSbtnClear,
            this.tSbtnCancel});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tScbLookFor
            // 
            this.tScbLookFor.Name = "tScbLookFor";
            resources.ApplyResources(this.tScbLookFor, "tScbLookFor");
            this.tScbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tScbLookFor_KeyDown);
            this.tScbLookFor.TextChanged += new System.EventHandler(this.tScbLookFor_TextChanged);
            // 
            // tSlblSearchIn
            // 
            this.tSlblSearchIn.Name = "tSlblSearchIn";
            resources.ApplyResources(this.tSlblSearchIn, "tSlblSearchIn");
            // 
            // tSCbSearchIn
            // 
            this.tSCbSearchIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSCbSearchIn.Items.AddRange(new object[] {
            resources.GetString("tSCbSearchIn.Items"),
            resources.GetString("tSCbSearchIn.Items1")});
            this.tSCbSearchIn.Name = "tSCbSearchIn";
            resources.ApplyResources(this.tSCbSearchIn, "tSCbSearchIn");
            this.tSCbSearchIn.SelectedIndexChanged += new System.EventHandler(this.tSCbSearchIn_SelectedIndexChanged);
            // 
            // tSbtnSearch
            // 
            resources.ApplyResources(this.tSbtnSearch, "tSbtnSearch");
            this.tSbtnSearch.Name = "tSbtnSearch";
            this.tSbtnSearch.Click += new System.EventHandler(this.tSbtnSearch_Click);
            // 
            // tSbtnSelect
            // 
            resources.ApplyResources(this.tSbtnSelect, "tSbtnSelect");
            this.tSbtnSelect.Name = "tSbtnSelect";
            this.tSbtnSelect.Click += new System.EventHandler(this.tSbtnSelect_Click);
            // 
            // tSbtnClear
            // 
            resources.ApplyResources(this.tSbtnClear, "tSbtnClear");
            this.tSbtnClear.Name = "tSbtnClear";
            this.tSbtnClear.Click += new System.EventHandler(this.tSbtnClear_Click);
            // 
            // tSbtnCancel
            // 
            resources.ApplyResources(this.tSbtnCancel, "tSbtnCancel");
            this.tSbtnCancel.Name = "tSbtnCancel";
            this.tSbtnCancel.Click += new System.EventHandler(this.tSbtnCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xtlArea);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // frmSearchAreaCode
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchAreaCode";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSearchAreaCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpicheck)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
