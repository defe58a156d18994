namespace Search
{
    partial class frmSearchPartGroup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchPartGroup));
            this.tlcGroupDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtGroupCode = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.xtlPartMasterGroupList = new DevExpress.XtraTreeList.TreeList();
            this.tlcPartGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGruopDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnClear = new System.Windows.Forms.Button();
            this.TS_SystemGroup = new System.Windows.Forms.ToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.pnlBasic = new System.Windows.Forms.Panel();
            this.gboPartGroup = new System.Windows.Forms.GroupBox();
            this.pnlSystemGroupDetails = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPartMasterGroupList)).BeginInit();
            this.TS_SystemGroup.SuspendLayout();
            this.pnlBasic.SuspendLayout();
            this.gboPartGroup.SuspendLayout();
            this.pnlSystemGroupDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlcGroupDescription
            // 
            resources.ApplyResources(this.tlcGroupDescription, "tlcGroupDescription");
            this.tlcGroupDescription.FieldName = "GROUP_DESC";
            this.tlcGroupDescription.Name = "tlcGroupDescription";
            // 
            // tlcGroupCode
            // 
            resources.ApplyResources(this.tlcGroupCode, "tlcGroupCode");
            this.tlcGroupCode.FieldName = "GROUP_CODE";
            this.tlcGroupCode.Name = "tlcGroupCode";
            this.tlcGroupCode.OptionsColumn.AllowEdit = false;
            this.tlcGroupCode.OptionsColumn.AllowMoveToCustomizationForm = false;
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
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            this.txtDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtGroupCode
            // 
            resources.ApplyResources(this.txtGroupCode, "txtGroupCode");
            this.txtGroupCode.Name = "txtGroupCode";
            this.txtGroupCode.TextChanged += new System.EventHandler(this.txtGroupCode_TextChanged);
            this.txtGroupCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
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
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // xtlPartMasterGroupList
            // 
            this.xtlPartMasterGroupList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPartGroupCode,
            this.tlcGruopDescription});
            resources.ApplyResources(this.xtlPartMasterGroupList, "xtlPartMasterGroupList");
            this.xtlPartMasterGroupList.Name = "xtlPartMasterGroupList";
            this.xtlPartMasterGroupList.OptionsBehavior.Editable = false;
            this.xtlPartMasterGroupList.OptionsMenu.EnableColumnMenu = false;
            this.xtlPartMasterGroupList.OptionsMenu.EnableFooterMenu = false;
            this.xtlPartMasterGroupList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPartMasterGroupList.OptionsView.ShowFocusedFrame = false;
            this.xtlPartMasterGroupList.OptionsView.ShowRoot = false;
            this.xtlPartMasterGroupList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlPartMasterGroupList_AfterFocusNode);
            this.xtlPartMasterGroupList.SelectionChanged += new System.EventHandler(this.xtlPartMasterGroupList_SelectionChanged);
            this.xtlPartMasterGroupList.Click += new System.EventHandler(this.xtlPartMasterGroupList_Click);
            this.xtlPartMasterGroupList.DoubleClick += new System.EventHandler(this.xtlPartMasterGroupList_DoubleClick);
            this.xtlPartMasterGroupList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlPartMasterGroupList_MouseDown);
            this.xtlPartMasterGroupList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlPartMasterGroupList_MouseUp);
            // 
            // tlcPartGroupCode
            // 
            resources.ApplyResources(this.tlcPartGroupCode, "tlcPartGroupCode");
            this.tlcPartGroupCode.FieldName = "GROUP_CODE";
            this.tlcPartGroupCode.Name = "tlcPartGroupCode";
            this.tlcPartGroupCode.OptionsColumn.AllowEdit = false;
            this.tlcPartGroupCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPartGroupCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcGruopDescription
            // 
            resources.ApplyResources(this.tlcGruopDescription, "tlcGruopDescription");
            this.tlcGruopDescription.FieldName = "GROUP_DESC";
            this.tlcGruopDescription.Name = "tlcGruopDescription";
            this.tlcGruopDescription.OptionsColumn.AllowEdit = false;
            this.tlcGruopDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGruopDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // TS_SystemGroup
            // 
            this.TS_SystemGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.toolStripButton3,
            this.tsbtnCancel});
            resources.ApplyResources(this.TS_SystemGroup, "TS_SystemGroup");
            this.TS_SystemGroup.Name = "TS_SystemGroup";
            this.TS_SystemGroup.TabStop = true;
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
            this.pnlBasic.Controls.Add(this.gboPartGroup);
            resources.ApplyResources(this.pnlBasic, "pnlBasic");
            this.pnlBasic.Name = "pnlBasic";
            // 
            // gboPartGroup
            // 
            this.gboPartGroup.Controls.Add(this.label2);
            this.gboPartGroup.Controls.Add(this.txtGroupCode);
            this.gboPartGroup.Controls.Add(this.label3);
            this.gboPartGroup.Controls.Add(this.txtDescription);
            resources.ApplyResources(this.gboPartGroup, "gboPartGroup");
            this.gboPartGroup.Name = "gboPartGroup";
            this.gboPartGroup.TabStop = false;
            // 
            // pnlSystemGroupDetails
            // 
            this.pnlSystemGroupDetails.Controls.Add(this.xtlPartMasterGroupList);
            resources.ApplyResources(this.pnlSystemGroupDetails, "pnlSystemGroupDetails");
            this.pnlSystemGroupDetails.Name = "pnlSystemGroupDetails";
            // 
            // frmSearchPartGroup
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSystemGroupDetails);
            this.Controls.Add(this.pnlBasic);
            this.Controls.Add(this.TS_SystemGroup);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchPartGroup";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchPartGroup_FormClosing);
            this.Load += new System.EventHandler(this.frmSearchPartGroup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchPartGroup_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.xtlPartMasterGroupList)).EndInit();
            this.TS_SystemGroup.ResumeLayout(false);
            this.TS_SystemGroup.PerformLayout();
            this.pnlBasic.ResumeLayout(false);
            this.gboPartGroup.ResumeLayout(false);
            this.gboPartGroup.PerformLayout();
            this.pnlSystemGroupDetails.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList xtlPartGroupMasterList;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtGroupCode;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraTreeList.TreeList xtlPartMasterGroupList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGruopDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPartGroupCode;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ToolStrip TS_SystemGroup;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbtnSelect;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.Panel pnlBasic;
        private System.Windows.Forms.GroupBox gboPartGroup;
        private System.Windows.Forms.Panel pnlSystemGroupDetails;
    }
}
