namespace Search
{
    partial class frmSelectResponse
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectResponse));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdResponse = new DevExpress.XtraGrid.GridControl();
            this.gvResponse = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcChk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcResponseCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcResponseName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkSelect);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSelect);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // chkSelect
            // 
            resources.ApplyResources(this.chkSelect, "chkSelect");
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.CheckStateChanged += new System.EventHandler(this.chkSelect_CheckStateChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdResponse);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // grdResponse
            // 
            this.grdResponse.AllowDrop = true;
            resources.ApplyResources(this.grdResponse, "grdResponse");
            this.grdResponse.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("grdResponse.EmbeddedNavigator.Margin")));
            this.grdResponse.MainView = this.gvResponse;
            this.grdResponse.Name = "grdResponse";
            this.grdResponse.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChk});
            this.grdResponse.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvResponse});
            // 
            // gvResponse
            // 
            this.gvResponse.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvResponse.Appearance.GroupPanel.BackColor")));
            this.gvResponse.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvResponse.Appearance.GroupPanel.ForeColor")));
            this.gvResponse.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvResponse.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gvResponse.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gvResponse.Appearance.GroupRow.BackColor")));
            this.gvResponse.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gvResponse.Appearance.GroupRow.ForeColor")));
            this.gvResponse.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvResponse.Appearance.GroupRow.Options.UseForeColor = true;
            this.gvResponse.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gvResponse.Appearance.HeaderPanel.BackColor")));
            this.gvResponse.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvResponse.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcChk,
            this.gcResponseCode,
            this.gcResponseName});
            this.gvResponse.GridControl = this.grdResponse;
            resources.ApplyResources(this.gvResponse, "gvResponse");
            this.gvResponse.Name = "gvResponse";
            this.gvResponse.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvResponse.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvResponse.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvResponse.OptionsView.ShowAutoFilterRow = true;
            this.gvResponse.OptionsView.ShowGroupPanel = false;
            this.gvResponse.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvResponse_FocusedRowChanged);
            this.gvResponse.DoubleClick += new System.EventHandler(this.gvResponse_DoubleClick);
            // 
            // gcChk
            // 
            resources.ApplyResources(this.gcChk, "gcChk");
            this.gcChk.ColumnEdit = this.rpiChk;
            this.gcChk.FieldName = "SELECTED";
            this.gcChk.Name = "gcChk";
            this.gcChk.OptionsColumn.AllowMove = false;
            this.gcChk.OptionsColumn.AllowSize = false;
            // 
            // rpiChk
            // 
            resources.ApplyResources(this.rpiChk, "rpiChk");
            this.rpiChk.Name = "rpiChk";
            this.rpiChk.ValueChecked = 1;
            this.rpiChk.ValueUnchecked = 0;
            // 
            // gcResponseCode
            // 
            resources.ApplyResources(this.gcResponseCode, "gcResponseCode");
            this.gcResponseCode.FieldName = "RESPONSE_CODE";
            this.gcResponseCode.Name = "gcResponseCode";
            this.gcResponseCode.OptionsColumn.AllowEdit = false;
            this.gcResponseCode.OptionsColumn.AllowMove = false;
            this.gcResponseCode.OptionsColumn.AllowSize = false;
            this.gcResponseCode.OptionsColumn.ReadOnly = true;
            // 
            // gcResponseName
            // 
            resources.ApplyResources(this.gcResponseName, "gcResponseName");
            this.gcResponseName.FieldName = "RESPONSE";
            this.gcResponseName.Name = "gcResponseName";
            this.gcResponseName.OptionsColumn.AllowEdit = false;
            this.gcResponseName.OptionsColumn.AllowMove = false;
            this.gcResponseName.OptionsColumn.AllowShowHide = false;
            this.gcResponseName.OptionsColumn.AllowSize = false;
            this.gcResponseName.OptionsColumn.ReadOnly = true;
            this.gcResponseName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSelectResponse
            // 
            this.AcceptButton = this.btnSelect;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectResponse";
            this.Load += new System.EventHandler(this.frmSelectResponse_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdResponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraGrid.GridControl grdResponse;
        private DevExpress.XtraGrid.Views.Grid.GridView gvResponse;
        private DevExpress.XtraGrid.Columns.GridColumn gcResponseName;
        private DevExpress.XtraGrid.Columns.GridColumn gcResponseCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcChk;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChk;
        private System.Windows.Forms.CheckBox chkSelect;
    }
}
