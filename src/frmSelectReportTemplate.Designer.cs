namespace Search
{
    partial class frmSelectReportTemplate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectReportTemplate));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslLook = new System.Windows.Forms.ToolStripLabel();
            this.tstSearch = new System.Windows.Forms.ToolStripComboBox();
            this.tsbSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClear = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.xtlTemplate = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLook,
            this.tstSearch,
            this.tsbSearch,
            this.toolStripSeparator1,
            this.tsbSelect,
            this.toolStripSeparator2,
            this.tsbClear,
            this.tsbClose});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tslLook
            // 
            this.tslLook.Name = "tslLook";
            resources.ApplyResources(this.tslLook, "tslLook");
            // 
            // tstSearch
            // 
            this.tstSearch.Name = "tstSearch";
            resources.ApplyResources(this.tstSearch, "tstSearch");
            this.tstSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tstSearch_KeyDown_1);
            this.tstSearch.Click += new System.EventHandler(this.tstSearch_Click);
            // 
            // tsbSearch
            // 
            this.tsbSearch.Image = global::Search.Properties.Resources.tsbtnSearch_Image;
            resources.ApplyResources(this.tsbSearch, "tsbSearch");
            this.tsbSearch.Name = "tsbSearch";
            this.tsbSearch.Click += new System.EventHandler(this.tsbSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbSelect
            // 
            this.tsbSelect.Image = global::Search.Properties.Resources.toolStripButton11;
            resources.ApplyResources(this.tsbSelect, "tsbSelect");
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbClear
            // 
            this.tsbClear.Image = global::Search.Properties.Resources.clear1;
            resources.ApplyResources(this.tsbClear, "tsbClear");
            this.tsbClear.Name = "tsbClear";
            this.tsbClear.Click += new System.EventHandler(this.tsbClear_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Image = global::Search.Properties.Resources.btnClose_Image;
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // xtlTemplate
            // 
            this.xtlTemplate.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn4});
            resources.ApplyResources(this.xtlTemplate, "xtlTemplate");
            this.xtlTemplate.Name = "xtlTemplate";
            this.xtlTemplate.OptionsMenu.EnableColumnMenu = false;
            this.xtlTemplate.OptionsMenu.EnableFooterMenu = false;
            this.xtlTemplate.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlTemplate.OptionsView.ShowRoot = false;
            this.xtlTemplate.SelectionChanged += new System.EventHandler(this.xtlTemplate_SelectionChanged);
            this.xtlTemplate.DoubleClick += new System.EventHandler(this.xtlTemplate_DoubleClick);
            this.xtlTemplate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xtlTemplate_KeyDown);
            this.xtlTemplate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlTemplate_MouseDown);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "TEMPLATE_NAME";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "TEMPLATE_ID";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // treeListColumn4
            // 
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "TEMPLATE_FILE_ID";
            this.treeListColumn4.Name = "treeListColumn4";
            // 
            // treeListColumn3
            // 
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "TEMPLATE_FILE_ID";
            this.treeListColumn3.Name = "treeListColumn3";
            // 
            // frmSelectReportTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlTemplate);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectReportTemplate";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectReportTemplate_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTemplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslLook;
        private System.Windows.Forms.ToolStripButton tsbSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbClear;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private DevExpress.XtraTreeList.TreeList xtlTemplate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private System.Windows.Forms.ToolStripComboBox tstSearch;
    }
}
