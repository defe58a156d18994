namespace Search
{
    partial class frmSelectMOM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectMOM));
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmblookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tsSearchCryteria = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAdvanced = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.tlsSelectMOM = new System.Windows.Forms.ToolStrip();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMOMRefNo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpHeldOn1 = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkReleased = new System.Windows.Forms.CheckBox();
            this.dtpHeldOn = new System.Windows.Forms.DateTimePicker();
            this.xtlSelectMom = new DevExpress.XtraTreeList.TreeList();
            this.tlcRefNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcHelOn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlsSelectMOM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelectMom)).BeginInit();
            this.SuspendLayout();
            // 
            // tslLookFor
            // 
            this.tslLookFor.Name = "tslLookFor";
            resources.ApplyResources(this.tslLookFor, "tslLookFor");
            // 
            // tsbCmblookFor
            // 
            resources.ApplyResources(this.tsbCmblookFor, "tsbCmblookFor");
            this.tsbCmblookFor.Name = "tsbCmblookFor";
            // 
            // tsSearchCryteria
            // 
            this.tsSearchCryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchCryteria.Name = "tsSearchCryteria";
            resources.ApplyResources(this.tsSearchCryteria, "tsSearchCryteria");
            this.tsSearchCryteria.SelectedIndexChanged += new System.EventHandler(this.tsSearchCryteria_SelectedIndexChanged);
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbtnAdvanced
            // 
            resources.ApplyResources(this.tsbtnAdvanced, "tsbtnAdvanced");
            this.tsbtnAdvanced.Name = "tsbtnAdvanced";
            this.tsbtnAdvanced.Click += new System.EventHandler(this.tsbtnAdvanced_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // toolStripButton5
            // 
            resources.ApplyResources(this.toolStripButton5, "toolStripButton5");
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // tlsSelectMOM
            // 
            this.tlsSelectMOM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor,
            this.tsbCmblookFor,
            this.tsSearchCryteria,
            this.tsbtnSearch,
            this.toolStripSeparator1,
            this.tsbtnClear,
            this.tsbtnAdvanced,
            this.toolStripButton3,
            this.toolStripSeparator3,
            this.toolStripSeparator4,
            this.toolStripButton5,
            this.toolStripButton1});
            resources.ApplyResources(this.tlsSelectMOM, "tlsSelectMOM");
            this.tlsSelectMOM.Name = "tlsSelectMOM";
            // 
            // tsbtnClear
            // 
            this.tsbtnClear.Image = global::Search.Properties.Resources.clear;
            resources.ApplyResources(this.tsbtnClear, "tsbtnClear");
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // toolStripButton1
            // 
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlAdvanced);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.xtlSelectMom);
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.Controls.Add(this.label4);
            this.pnlAdvanced.Controls.Add(this.txtMOMRefNo);
            this.pnlAdvanced.Controls.Add(this.label1);
            this.pnlAdvanced.Controls.Add(this.dtpHeldOn1);
            this.pnlAdvanced.Controls.Add(this.label5);
            this.pnlAdvanced.Controls.Add(this.label2);
            this.pnlAdvanced.Controls.Add(this.label3);
            this.pnlAdvanced.Controls.Add(this.chkReleased);
            this.pnlAdvanced.Controls.Add(this.dtpHeldOn);
            resources.ApplyResources(this.pnlAdvanced, "pnlAdvanced");
            this.pnlAdvanced.Name = "pnlAdvanced";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtMOMRefNo
            // 
            resources.ApplyResources(this.txtMOMRefNo, "txtMOMRefNo");
            this.txtMOMRefNo.Name = "txtMOMRefNo";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Name = "label1";
            // 
            // dtpHeldOn1
            // 
            this.dtpHeldOn1.Checked = false;
            resources.ApplyResources(this.dtpHeldOn1, "dtpHeldOn1");
            this.dtpHeldOn1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHeldOn1.Name = "dtpHeldOn1";
            this.dtpHeldOn1.ShowCheckBox = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Name = "label3";
            // 
            // chkReleased
            // 
            resources.ApplyResources(this.chkReleased, "chkReleased");
            this.chkReleased.Name = "chkReleased";
            // 
            // dtpHeldOn
            // 
            this.dtpHeldOn.Checked = false;
            resources.ApplyResources(this.dtpHeldOn, "dtpHeldOn");
            this.dtpHeldOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpHeldOn.Name = "dtpHeldOn";
            this.dtpHeldOn.ShowCheckBox = true;
            // 
            // xtlSelectMom
            // 
            this.xtlSelectMom.Appearance.FocusedRow.BackColor = System.Drawing.Color.Silver;
            this.xtlSelectMom.Appearance.FocusedRow.Options.UseBackColor = true;
            this.xtlSelectMom.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.xtlSelectMom.Appearance.SelectedRow.Options.UseBackColor = true;
            this.xtlSelectMom.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcRefNo,
            this.tlcHelOn});
            resources.ApplyResources(this.xtlSelectMom, "xtlSelectMom");
            this.xtlSelectMom.Name = "xtlSelectMom";
            this.xtlSelectMom.OptionsBehavior.Editable = false;
            this.xtlSelectMom.OptionsMenu.EnableColumnMenu = false;
            this.xtlSelectMom.OptionsMenu.EnableFooterMenu = false;
            this.xtlSelectMom.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSelectMom.OptionsSelection.MultiSelect = true;
            this.xtlSelectMom.OptionsView.ShowRoot = false;
            this.xtlSelectMom.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlSelectMom_FocusedNodeChanged);
            this.xtlSelectMom.Click += new System.EventHandler(this.xtlSelectMom_Click_1);
            this.xtlSelectMom.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlSelectMom_MouseDoubleClick);
            // 
            // tlcRefNo
            // 
            resources.ApplyResources(this.tlcRefNo, "tlcRefNo");
            this.tlcRefNo.FieldName = "MOM_REF_NO";
            this.tlcRefNo.Name = "tlcRefNo";
            this.tlcRefNo.OptionsColumn.AllowEdit = false;
            this.tlcRefNo.OptionsColumn.AllowMove = false;
            this.tlcRefNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRefNo.OptionsColumn.AllowSort = false;
            // 
            // tlcHelOn
            // 
            resources.ApplyResources(this.tlcHelOn, "tlcHelOn");
            this.tlcHelOn.FieldName = "CREATED_ON";
            this.tlcHelOn.Name = "tlcHelOn";
            this.tlcHelOn.OptionsColumn.AllowEdit = false;
            this.tlcHelOn.OptionsColumn.AllowMove = false;
            this.tlcHelOn.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcHelOn.OptionsColumn.AllowSort = false;
            // 
            // frmSelectMOM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tlsSelectMOM);
            this.Name = "frmSelectMOM";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmSelectMOM_Activated);
            this.Load += new System.EventHandler(this.frmSelectMOM_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSelectMOM_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmSelectMOM_MouseUp);
            this.tlsSelectMOM.ResumeLayout(false);
            this.tlsSelectMOM.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlAdvanced.ResumeLayout(false);
            this.pnlAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSelectMom)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MouseEventArgs oMEA;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        private System.Windows.Forms.ToolStripComboBox tsbCmblookFor;
        private System.Windows.Forms.ToolStripComboBox tsSearchCryteria;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbtnAdvanced;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStrip tlsSelectMOM;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel pnlAdvanced;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMOMRefNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtpHeldOn1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkReleased;
        private System.Windows.Forms.DateTimePicker dtpHeldOn;
        private DevExpress.XtraTreeList.TreeList xtlSelectMom;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRefNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcHelOn;
    }
}
