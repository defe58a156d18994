namespace Search
{
    partial class frmSelectProjectBasedTransmittalType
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectProjectBasedTransmittalType));
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grdTransmittalType = new DevExpress.XtraGrid.GridControl();
            this.gvTransmittalType = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcTransCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcdescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcTransmittalTemplate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcProjectNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatusType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiLCSStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcStatusCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkshowmyprojects = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rdbWip = new System.Windows.Forms.RadioButton();
            this.rdbRel = new System.Windows.Forms.RadioButton();
            this.rdbFinalRel = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnRemoveProject = new System.Windows.Forms.Button();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransmittalType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransmittalType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiLCSStatus)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            // grdTransmittalType
            // 
            resources.ApplyResources(this.grdTransmittalType, "grdTransmittalType");
            this.grdTransmittalType.MainView = this.gvTransmittalType;
            this.grdTransmittalType.Name = "grdTransmittalType";
            this.grdTransmittalType.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiLCSStatus});
            this.grdTransmittalType.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTransmittalType});
            this.grdTransmittalType.DoubleClick += new System.EventHandler(this.grdTransmittalType_DoubleClick);
            // 
            // gvTransmittalType
            // 
            this.gvTransmittalType.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.grdcTransCode,
            this.grdcdescription,
            this.grdcTransmittalTemplate,
            this.grdcProjectNo,
            this.grdcOrderID,
            this.gcStatus,
            this.gcStatusType,
            this.gcStatusCode});
            this.gvTransmittalType.GridControl = this.grdTransmittalType;
            this.gvTransmittalType.GroupCount = 2;
            this.gvTransmittalType.Name = "gvTransmittalType";
            this.gvTransmittalType.OptionsBehavior.Editable = false;
            this.gvTransmittalType.OptionsView.ShowAutoFilterRow = true;
            this.gvTransmittalType.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcProjectNo, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcdescription, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "ICHK";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdcTransCode
            // 
            resources.ApplyResources(this.grdcTransCode, "grdcTransCode");
            this.grdcTransCode.FieldName = "TRANS_CODE";
            this.grdcTransCode.Name = "grdcTransCode";
            this.grdcTransCode.OptionsColumn.AllowEdit = false;
            // 
            // grdcdescription
            // 
            resources.ApplyResources(this.grdcdescription, "grdcdescription");
            this.grdcdescription.FieldName = "TRANS_DESC";
            this.grdcdescription.Name = "grdcdescription";
            this.grdcdescription.OptionsColumn.AllowEdit = false;
            // 
            // grdcTransmittalTemplate
            // 
            resources.ApplyResources(this.grdcTransmittalTemplate, "grdcTransmittalTemplate");
            this.grdcTransmittalTemplate.FieldName = "TEMPLATE_NAME";
            this.grdcTransmittalTemplate.Name = "grdcTransmittalTemplate";
            this.grdcTransmittalTemplate.OptionsColumn.AllowEdit = false;
            // 
            // grdcProjectNo
            // 
            resources.ApplyResources(this.grdcProjectNo, "grdcProjectNo");
            this.grdcProjectNo.FieldName = "ORDER_NO";
            this.grdcProjectNo.Name = "grdcProjectNo";
            this.grdcProjectNo.OptionsColumn.AllowEdit = false;
            // 
            // grdcOrderID
            // 
            resources.ApplyResources(this.grdcOrderID, "grdcOrderID");
            this.grdcOrderID.FieldName = "ORDER_ID";
            this.grdcOrderID.Name = "grdcOrderID";
            this.grdcOrderID.OptionsColumn.AllowEdit = false;
            this.grdcOrderID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcStatus
            // 
            resources.ApplyResources(this.gcStatus, "gcStatus");
            this.gcStatus.FieldName = "STATUS_DESC";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.OptionsColumn.AllowEdit = false;
            // 
            // gcStatusType
            // 
            resources.ApplyResources(this.gcStatusType, "gcStatusType");
            this.gcStatusType.ColumnEdit = this.rpiLCSStatus;
            this.gcStatusType.FieldName = "STATUS_TYPE";
            this.gcStatusType.Name = "gcStatusType";
            this.gcStatusType.OptionsColumn.AllowEdit = false;
            // 
            // rpiLCSStatus
            // 
            resources.ApplyResources(this.rpiLCSStatus, "rpiLCSStatus");
            this.rpiLCSStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiLCSStatus.Buttons"))))});
            this.rpiLCSStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiLCSStatus.Items"), resources.GetObject("rpiLCSStatus.Items1"), ((int)(resources.GetObject("rpiLCSStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiLCSStatus.Items3"), resources.GetObject("rpiLCSStatus.Items4"), ((int)(resources.GetObject("rpiLCSStatus.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiLCSStatus.Items6"), resources.GetObject("rpiLCSStatus.Items7"), ((int)(resources.GetObject("rpiLCSStatus.Items8"))))});
            this.rpiLCSStatus.Name = "rpiLCSStatus";
            // 
            // gcStatusCode
            // 
            resources.ApplyResources(this.gcStatusCode, "gcStatusCode");
            this.gcStatusCode.FieldName = "STATUS_CODE";
            this.gcStatusCode.Name = "gcStatusCode";
            this.gcStatusCode.OptionsColumn.AllowEdit = false;
            // 
            // chkshowmyprojects
            // 
            resources.ApplyResources(this.chkshowmyprojects, "chkshowmyprojects");
            this.chkshowmyprojects.Name = "chkshowmyprojects";
            this.chkshowmyprojects.UseVisualStyleBackColor = true;
            this.chkshowmyprojects.CheckedChanged += new System.EventHandler(this.chkshowmyprojects_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rdbWip);
            this.groupBox3.Controls.Add(this.rdbRel);
            this.groupBox3.Controls.Add(this.rdbFinalRel);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rdbWip
            // 
            resources.ApplyResources(this.rdbWip, "rdbWip");
            this.rdbWip.Checked = true;
            this.rdbWip.Name = "rdbWip";
            this.rdbWip.TabStop = true;
            this.rdbWip.UseVisualStyleBackColor = true;
            this.rdbWip.CheckedChanged += new System.EventHandler(this.rdbWip_CheckedChanged);
            // 
            // rdbRel
            // 
            resources.ApplyResources(this.rdbRel, "rdbRel");
            this.rdbRel.Name = "rdbRel";
            this.rdbRel.UseVisualStyleBackColor = true;
            this.rdbRel.CheckedChanged += new System.EventHandler(this.rdbRel_CheckedChanged);
            // 
            // rdbFinalRel
            // 
            resources.ApplyResources(this.rdbFinalRel, "rdbFinalRel");
            this.rdbFinalRel.Name = "rdbFinalRel";
            this.rdbFinalRel.UseVisualStyleBackColor = true;
            this.rdbFinalRel.CheckedChanged += new System.EventHandler(this.rdbFinalRel_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnRemoveProject);
            this.groupBox2.Controls.Add(this.btnSelect);
            this.groupBox2.Controls.Add(this.txtOrderNo);
            this.groupBox2.Controls.Add(this.chkshowmyprojects);
            this.groupBox2.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btnRemoveProject
            // 
            resources.ApplyResources(this.btnRemoveProject, "btnRemoveProject");
            this.btnRemoveProject.Name = "btnRemoveProject";
            this.btnRemoveProject.UseVisualStyleBackColor = true;
            this.btnRemoveProject.Click += new System.EventHandler(this.btnRemoveProject_Click);
            // 
            // txtOrderNo
            // 
            resources.ApplyResources(this.txtOrderNo, "txtOrderNo");
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.ReadOnly = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel5);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Controls.Add(this.panel1);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdTransmittalType);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // frmSelectProjectBasedTransmittalType
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectProjectBasedTransmittalType";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectProjectBasedTransmittalType_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdTransmittalType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTransmittalType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiLCSStatus)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSelect;
        private DevExpress.XtraGrid.Columns.GridColumn grdcOrderID;
        private System.Windows.Forms.Button btnCancel;
        private DevExpress.XtraGrid.GridControl grdTransmittalType;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTransmittalType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcTransCode;
        private DevExpress.XtraGrid.Columns.GridColumn grdcdescription;
        private DevExpress.XtraGrid.Columns.GridColumn grdcTransmittalTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn grdcProjectNo;
        private System.Windows.Forms.CheckBox chkshowmyprojects;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatus;
        private System.Windows.Forms.RadioButton rdbFinalRel;
        private System.Windows.Forms.RadioButton rdbRel;
        private System.Windows.Forms.RadioButton rdbWip;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnRemoveProject;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatusType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiLCSStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatusCode;
    }
}
