namespace Search
{
    partial class frmSearchTask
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchTask));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtProjectName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDeselectProject = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gcTaskDetails = new DevExpress.XtraGrid.GridControl();
            this.gvTaskDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcICHK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChkSelect = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGenealogy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAreaCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAreaDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTaskName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTaskId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiDocLinked = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.cbCheckAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTaskDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocLinked)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtProjectName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnDeselectProject);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.txtProject);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtProjectName
            // 
            resources.ApplyResources(this.txtProjectName, "txtProjectName");
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnDeselectProject
            // 
            resources.ApplyResources(this.btnDeselectProject, "btnDeselectProject");
            this.btnDeselectProject.Name = "btnDeselectProject";
            this.btnDeselectProject.UseVisualStyleBackColor = true;
            this.btnDeselectProject.Click += new System.EventHandler(this.btnDeselectProject_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtProject
            // 
            resources.ApplyResources(this.txtProject, "txtProject");
            this.txtProject.Name = "txtProject";
            this.txtProject.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            this.btnCancel.Click += new System.EventHandler(this.button1_Click);
            // 
            // gcTaskDetails
            // 
            resources.ApplyResources(this.gcTaskDetails, "gcTaskDetails");
            this.gcTaskDetails.MainView = this.gvTaskDetails;
            this.gcTaskDetails.Name = "gcTaskDetails";
            this.gcTaskDetails.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChkSelect,
            this.rpiDocLinked});
            this.gcTaskDetails.TabStop = false;
            this.gcTaskDetails.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTaskDetails});
            // 
            // gvTaskDetails
            // 
            this.gvTaskDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcICHK,
            this.gcDocNo,
            this.gcGenealogy,
            this.gcAreaCode,
            this.gcAreaDescription,
            this.gcTaskName,
            this.gridColumn4,
            this.gcTaskId,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gvTaskDetails.GridControl = this.gcTaskDetails;
            this.gvTaskDetails.Name = "gvTaskDetails";
            this.gvTaskDetails.OptionsView.ShowAutoFilterRow = true;
            this.gvTaskDetails.OptionsView.ShowGroupPanel = false;
            this.gvTaskDetails.Click += new System.EventHandler(this.gvTaskDetails_Click);
            // 
            // gcICHK
            // 
            resources.ApplyResources(this.gcICHK, "gcICHK");
            this.gcICHK.ColumnEdit = this.rpiChkSelect;
            this.gcICHK.FieldName = "ICHK";
            this.gcICHK.Name = "gcICHK";
            this.gcICHK.OptionsColumn.AllowMove = false;
            this.gcICHK.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            // 
            // rpiChkSelect
            // 
            resources.ApplyResources(this.rpiChkSelect, "rpiChkSelect");
            this.rpiChkSelect.Name = "rpiChkSelect";
            this.rpiChkSelect.ValueChecked = 1;
            this.rpiChkSelect.ValueUnchecked = 0;
            this.rpiChkSelect.CheckStateChanged += new System.EventHandler(this.rpiChkSelect_CheckStateChanged);
            // 
            // gcDocNo
            // 
            resources.ApplyResources(this.gcDocNo, "gcDocNo");
            this.gcDocNo.FieldName = "DOC_NO";
            this.gcDocNo.Name = "gcDocNo";
            this.gcDocNo.OptionsColumn.AllowEdit = false;
            this.gcDocNo.OptionsColumn.AllowMove = false;
            this.gcDocNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcGenealogy
            // 
            resources.ApplyResources(this.gcGenealogy, "gcGenealogy");
            this.gcGenealogy.FieldName = "GENEALOGY_STRING";
            this.gcGenealogy.Name = "gcGenealogy";
            this.gcGenealogy.OptionsColumn.AllowEdit = false;
            // 
            // gcAreaCode
            // 
            resources.ApplyResources(this.gcAreaCode, "gcAreaCode");
            this.gcAreaCode.FieldName = "AREA_CODE";
            this.gcAreaCode.Name = "gcAreaCode";
            this.gcAreaCode.OptionsColumn.AllowEdit = false;
            // 
            // gcAreaDescription
            // 
            resources.ApplyResources(this.gcAreaDescription, "gcAreaDescription");
            this.gcAreaDescription.FieldName = "AREA_DESCRIPTION";
            this.gcAreaDescription.Name = "gcAreaDescription";
            this.gcAreaDescription.OptionsColumn.AllowEdit = false;
            // 
            // gcTaskName
            // 
            resources.ApplyResources(this.gcTaskName, "gcTaskName");
            this.gcTaskName.FieldName = "TASK_NAME";
            this.gcTaskName.Name = "gcTaskName";
            this.gcTaskName.OptionsColumn.AllowEdit = false;
            this.gcTaskName.OptionsColumn.AllowMove = false;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "HAS_LINKED_DOCUMENT";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gcTaskId
            // 
            resources.ApplyResources(this.gcTaskId, "gcTaskId");
            this.gcTaskId.Name = "gcTaskId";
            this.gcTaskId.OptionsColumn.AllowEdit = false;
            this.gcTaskId.OptionsColumn.AllowMove = false;
            this.gcTaskId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "CLIENT_DOC_NO";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "VENDOR_DOC_NO";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "SHEET_NO";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            // 
            // rpiDocLinked
            // 
            resources.ApplyResources(this.rpiDocLinked, "rpiDocLinked");
            this.rpiDocLinked.Name = "rpiDocLinked";
            this.rpiDocLinked.NullStyle = default(DevExpress.XtraEditors.Controls.StyleIndeterminate);
            this.rpiDocLinked.ValueChecked = 1;
            this.rpiDocLinked.ValueUnchecked = 0;
            // 
            // cbCheckAll
            // 
            resources.ApplyResources(this.cbCheckAll, "cbCheckAll");
            this.cbCheckAll.BackColor = System.Drawing.Color.AntiqueWhite;
            this.cbCheckAll.ForeColor = System.Drawing.Color.Tan;
            this.cbCheckAll.Name = "cbCheckAll";
            this.cbCheckAll.UseVisualStyleBackColor = false;
            this.cbCheckAll.CheckedChanged += new System.EventHandler(this.cbCheckAll_CheckedChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.cbCheckAll);
            this.panel1.Controls.Add(this.gcTaskDetails);
            this.panel1.Name = "panel1";
            // 
            // frmSearchTask
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchTask";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSearchTask_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcTaskDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDocLinked)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtProject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnDeselectProject;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtProjectName;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraGrid.GridControl gcTaskDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTaskDetails;
        private DevExpress.XtraGrid.Columns.GridColumn gcICHK;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkSelect;
        private DevExpress.XtraGrid.Columns.GridColumn gcDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcTaskName;
        private DevExpress.XtraGrid.Columns.GridColumn gcTaskId;
        private System.Windows.Forms.CheckBox cbCheckAll;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiDocLinked;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.Columns.GridColumn gcGenealogy;
        private DevExpress.XtraGrid.Columns.GridColumn gcAreaCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcAreaDescription;
    }
}
