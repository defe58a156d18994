namespace Search
{
    partial class frmChangeRequestNarration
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChangeRequestNarration));
            this.xtlCRNM = new DevExpress.XtraTreeList.TreeList();
            this.xclChangeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xclChangeNarration = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.grbChange = new System.Windows.Forms.GroupBox();
            this.txtChangeNarration = new System.Windows.Forms.TextBox();
            this.lblChangenarration = new System.Windows.Forms.Label();
            this.TS_ChangeRequestNarration = new System.Windows.Forms.ToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.pnlBasic = new System.Windows.Forms.Panel();
            this.pnlChangeReasonDetails = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCRNM)).BeginInit();
            this.grbChange.SuspendLayout();
            this.TS_ChangeRequestNarration.SuspendLayout();
            this.pnlBasic.SuspendLayout();
            this.pnlChangeReasonDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlCRNM
            // 
            this.xtlCRNM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.xclChangeId,
            this.xclChangeNarration});
            resources.ApplyResources(this.xtlCRNM, "xtlCRNM");
            this.xtlCRNM.Name = "xtlCRNM";
            this.xtlCRNM.OptionsBehavior.Editable = false;
            this.xtlCRNM.OptionsMenu.EnableColumnMenu = false;
            this.xtlCRNM.OptionsMenu.EnableFooterMenu = false;
            this.xtlCRNM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCRNM.OptionsView.ShowFocusedFrame = false;
            this.xtlCRNM.OptionsView.ShowRoot = false;
            this.xtlCRNM.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlCRNM_AfterFocusNode_1);
            this.xtlCRNM.SelectionChanged += new System.EventHandler(this.xtlCRNM_SelectionChanged_1);
            this.xtlCRNM.Click += new System.EventHandler(this.xtlCRNM_Click);
            this.xtlCRNM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlCRNM_MouseDown_1);
            this.xtlCRNM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlCRNM_MouseUp_1);
            // 
            // xclChangeId
            // 
            resources.ApplyResources(this.xclChangeId, "xclChangeId");
            this.xclChangeId.FieldName = "REQ_ID";
            this.xclChangeId.Name = "xclChangeId";
            this.xclChangeId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclChangeId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // xclChangeNarration
            // 
            resources.ApplyResources(this.xclChangeNarration, "xclChangeNarration");
            this.xclChangeNarration.FieldName = "REQ_NARRATION";
            this.xclChangeNarration.Name = "xclChangeNarration";
            this.xclChangeNarration.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.xclChangeNarration.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grbChange
            // 
            this.grbChange.Controls.Add(this.txtChangeNarration);
            this.grbChange.Controls.Add(this.lblChangenarration);
            resources.ApplyResources(this.grbChange, "grbChange");
            this.grbChange.Name = "grbChange";
            this.grbChange.TabStop = false;
            // 
            // txtChangeNarration
            // 
            resources.ApplyResources(this.txtChangeNarration, "txtChangeNarration");
            this.txtChangeNarration.Name = "txtChangeNarration";
            this.txtChangeNarration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lblChangenarration
            // 
            resources.ApplyResources(this.lblChangenarration, "lblChangenarration");
            this.lblChangenarration.Name = "lblChangenarration";
            // 
            // TS_ChangeRequestNarration
            // 
            this.TS_ChangeRequestNarration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.toolStripButton3,
            this.tsbtnCancel});
            resources.ApplyResources(this.TS_ChangeRequestNarration, "TS_ChangeRequestNarration");
            this.TS_ChangeRequestNarration.Name = "TS_ChangeRequestNarration";
            this.TS_ChangeRequestNarration.TabStop = true;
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
            this.pnlBasic.Controls.Add(this.grbChange);
            resources.ApplyResources(this.pnlBasic, "pnlBasic");
            this.pnlBasic.Name = "pnlBasic";
            // 
            // pnlChangeReasonDetails
            // 
            this.pnlChangeReasonDetails.Controls.Add(this.xtlCRNM);
            resources.ApplyResources(this.pnlChangeReasonDetails, "pnlChangeReasonDetails");
            this.pnlChangeReasonDetails.Name = "pnlChangeReasonDetails";
            // 
            // frmChangeRequestNarration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlChangeReasonDetails);
            this.Controls.Add(this.pnlBasic);
            this.Controls.Add(this.TS_ChangeRequestNarration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangeRequestNarration";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChangeRequestNarration_FormClosing);
            this.Load += new System.EventHandler(this.frmChangeRequestNarration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlCRNM)).EndInit();
            this.grbChange.ResumeLayout(false);
            this.grbChange.PerformLayout();
            this.TS_ChangeRequestNarration.ResumeLayout(false);
            this.TS_ChangeRequestNarration.PerformLayout();
            this.pnlBasic.ResumeLayout(false);
            this.pnlChangeReasonDetails.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grbChange;
        private System.Windows.Forms.Label lblChangenarration;
        private System.Windows.Forms.TextBox txtChangeNarration;
        private System.Windows.Forms.ToolStrip TS_ChangeRequestNarration;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbtnSelect;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.Panel pnlBasic;
        private System.Windows.Forms.Panel pnlChangeReasonDetails;
        private DevExpress.XtraTreeList.TreeList xtlCRNM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclChangeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn xclChangeNarration;
    }
}
