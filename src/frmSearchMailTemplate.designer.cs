namespace Search
{
    partial class frmSearchMailTemplate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchMailTemplate));
            this.gvMailTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcTemplateID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcMailTemplate = new DevExpress.XtraGrid.GridControl();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gvMailTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMailTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // gvMailTemplate
            // 
            this.gvMailTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTemplateID,
            this.gcCode,
            this.gcDescription});
            this.gvMailTemplate.GridControl = this.gcMailTemplate;
            this.gvMailTemplate.GroupFormat = "[#image]{1} {2}";
            this.gvMailTemplate.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "LOGIN_NAME", null, "({0})")});
            this.gvMailTemplate.Name = "gvMailTemplate";
            this.gvMailTemplate.OptionsMenu.EnableFooterMenu = false;
            this.gvMailTemplate.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvMailTemplate.OptionsMenu.ShowGroupSummaryEditorItem = true;
            this.gvMailTemplate.OptionsView.ColumnAutoWidth = false;
            this.gvMailTemplate.OptionsView.ShowAutoFilterRow = true;
            this.gvMailTemplate.OptionsView.ShowGroupPanel = false;
            this.gvMailTemplate.ScrollStyle = DevExpress.XtraGrid.Views.Grid.ScrollStyleFlags.None;
            this.gvMailTemplate.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcTemplateID, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCode, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvMailTemplate.DoubleClick += new System.EventHandler(this.gvMailTemplate_DoubleClick);
            // 
            // gcTemplateID
            // 
            this.gcTemplateID.Caption = "TemplateID";
            this.gcTemplateID.FieldName = "TRANS_MAIL_TMPL_ID";
            this.gcTemplateID.Name = "gcTemplateID";
            this.gcTemplateID.OptionsColumn.AllowEdit = false;
            this.gcTemplateID.OptionsColumn.AllowFocus = false;
            this.gcTemplateID.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcTemplateID.Width = 343;
            // 
            // gcCode
            // 
            this.gcCode.Caption = "Code";
            this.gcCode.FieldName = "CODE";
            this.gcCode.Name = "gcCode";
            this.gcCode.OptionsColumn.AllowEdit = false;
            this.gcCode.OptionsColumn.AllowFocus = false;
            this.gcCode.OptionsColumn.AllowMove = false;
            this.gcCode.OptionsColumn.AllowShowHide = false;
            this.gcCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcCode.Visible = true;
            this.gcCode.VisibleIndex = 0;
            this.gcCode.Width = 201;
            // 
            // gcDescription
            // 
            this.gcDescription.Caption = "Description";
            this.gcDescription.FieldName = "DESCRIPTION";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.OptionsColumn.AllowEdit = false;
            this.gcDescription.OptionsColumn.AllowFocus = false;
            this.gcDescription.OptionsColumn.AllowMove = false;
            this.gcDescription.OptionsColumn.AllowShowHide = false;
            this.gcDescription.Visible = true;
            this.gcDescription.VisibleIndex = 1;
            this.gcDescription.Width = 326;
            // 
            // gcMailTemplate
            // 
            this.gcMailTemplate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gcMailTemplate.Location = new System.Drawing.Point(12, 12);
            this.gcMailTemplate.MainView = this.gvMailTemplate;
            this.gcMailTemplate.Name = "gcMailTemplate";
            this.gcMailTemplate.Size = new System.Drawing.Size(370, 365);
            this.gcMailTemplate.TabIndex = 3;
            this.gcMailTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMailTemplate});
            // 
            // btnExit
            // 
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(297, 386);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 23);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "&Cancel";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelect.Location = new System.Drawing.Point(206, 386);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(85, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // frmSearchMailTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 418);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.gcMailTemplate);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchMailTemplate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Correspondence Mail Template";
            this.Load += new System.EventHandler(this.frmSearchMailTemplate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvMailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcMailTemplate)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gvMailTemplate;
        private DevExpress.XtraGrid.Columns.GridColumn gcTemplateID;
        private DevExpress.XtraGrid.Columns.GridColumn gcCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraGrid.GridControl gcMailTemplate;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
    }
}
