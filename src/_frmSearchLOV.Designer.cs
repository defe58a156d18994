namespace Search
{
    partial class _frmSearchLOV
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmSearchLOV));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tslSelect = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslClear = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslClose = new System.Windows.Forms.ToolStripLabel();
            this.xtlLOVSelect = new DevExpress.XtraTreeList.TreeList();
            this.tlcLOVvalue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLOVDes = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcClassid = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCharId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlLOVSelect)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslSelect,
            this.toolStripSeparator1,
            this.tslClear,
            this.toolStripSeparator2,
            this.tslClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(592, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tslSelect
            // 
            this.tslSelect.Image = global::Search.Properties.Resources.btnNew_Image;
            this.tslSelect.Name = "tslSelect";
            this.tslSelect.Size = new System.Drawing.Size(52, 22);
            this.tslSelect.Text = "Select";
            this.tslSelect.Click += new System.EventHandler(this.tslSelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tslClear
            // 
            this.tslClear.Image = ((System.Drawing.Image)(resources.GetObject("tslClear.Image")));
            this.tslClear.Name = "tslClear";
            this.tslClear.Size = new System.Drawing.Size(48, 22);
            this.tslClear.Text = "Clear";
            this.tslClear.Click += new System.EventHandler(this.tslClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tslClose
            // 
            this.tslClose.Image = ((System.Drawing.Image)(resources.GetObject("tslClose.Image")));
            this.tslClose.Name = "tslClose";
            this.tslClose.Size = new System.Drawing.Size(49, 22);
            this.tslClose.Text = "&Close";
            this.tslClose.Click += new System.EventHandler(this.tslClose_Click);
            // 
            // xtlLOVSelect
            // 
            this.xtlLOVSelect.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcLOVvalue,
            this.tlcLOVDes,
            this.tlcClassid,
            this.tlcCharId});
            this.xtlLOVSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtlLOVSelect.Location = new System.Drawing.Point(0, 25);
            this.xtlLOVSelect.Name = "xtlLOVSelect";
            this.xtlLOVSelect.OptionsBehavior.Editable = false;
            this.xtlLOVSelect.OptionsView.ShowRoot = false;
            this.xtlLOVSelect.Size = new System.Drawing.Size(592, 448);
            this.xtlLOVSelect.TabIndex = 2;
            // 
            // tlcLOVvalue
            // 
            this.tlcLOVvalue.Caption = "LOV Value";
            this.tlcLOVvalue.FieldName = "LOV_VALUE";
            this.tlcLOVvalue.Name = "tlcLOVvalue";
            this.tlcLOVvalue.VisibleIndex = 1;
            this.tlcLOVvalue.Width = 373;
            // 
            // tlcLOVDes
            // 
            this.tlcLOVDes.Caption = "LOV Description";
            this.tlcLOVDes.FieldName = "LOV_DESCRIPTION";
            this.tlcLOVDes.Name = "tlcLOVDes";
            this.tlcLOVDes.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLOVDes.OptionsColumn.AllowSort = false;
            this.tlcLOVDes.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcLOVDes.VisibleIndex = 0;
            this.tlcLOVDes.Width = 205;
            // 
            // tlcClassid
            // 
            this.tlcClassid.Caption = "Class_Id";
            this.tlcClassid.FieldName = "CLASS_ID";
            this.tlcClassid.Name = "tlcClassid";
            this.tlcClassid.OptionsColumn.AllowEdit = false;
            this.tlcClassid.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcClassid.OptionsColumn.AllowSort = false;
            this.tlcClassid.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCharId
            // 
            this.tlcCharId.Caption = "Char_id";
            this.tlcCharId.FieldName = "CHAR_ID";
            this.tlcCharId.Name = "tlcCharId";
            this.tlcCharId.OptionsColumn.AllowEdit = false;
            this.tlcCharId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCharId.OptionsColumn.AllowSort = false;
            this.tlcCharId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSearchLOV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 473);
            this.Controls.Add(this.xtlLOVSelect);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSearchLOV";
            this.Text = "Select LOV";
            this.Load += new System.EventHandler(this.frmSearchLOV_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlLOVSelect)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tslSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel tslClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel tslClose;
        private DevExpress.XtraTreeList.TreeList xtlLOVSelect;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLOVvalue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLOVDes;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcClassid;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCharId;
    }
}
