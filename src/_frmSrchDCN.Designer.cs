namespace Search {
    public partial class _frmSrchDCN  {

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmSrchDCN));
            this.gbSrchDCR = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpDCNraisedOn2 = new System.Windows.Forms.DateTimePicker();
            this.lblDCNraisedOn = new System.Windows.Forms.Label();
            this.lblDCNraisedBy = new System.Windows.Forms.Label();
            this.lblDocRevNo = new System.Windows.Forms.Label();
            this.lblDCNdocNo = new System.Windows.Forms.Label();
            this.lblDCNrefNo = new System.Windows.Forms.Label();
            this.lblDCNstatus = new System.Windows.Forms.Label();
            this.dtpDCNraisedOn = new System.Windows.Forms.DateTimePicker();
            this.txtDCNraisedBy = new System.Windows.Forms.TextBox();
            this.txtDCNdocRevNo = new System.Windows.Forms.TextBox();
            this.cboDCNstatus = new System.Windows.Forms.ComboBox();
            this.txtDCNdocNo = new System.Windows.Forms.TextBox();
            this.txtDCNrefNo = new System.Windows.Forms.TextBox();
            this.chkDCNsContainMyReq = new System.Windows.Forms.CheckBox();
            this.xtlDCNSearch = new DevExpress.XtraTreeList.TreeList();
            this.tlcDcnId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRefNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.gbSrchDCR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDCNSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // gbSrchDCR
            // 
            this.gbSrchDCR.Controls.Add(this.label2);
            this.gbSrchDCR.Controls.Add(this.dtpDCNraisedOn2);
            this.gbSrchDCR.Controls.Add(this.lblDCNraisedOn);
            this.gbSrchDCR.Controls.Add(this.lblDCNraisedBy);
            this.gbSrchDCR.Controls.Add(this.lblDocRevNo);
            this.gbSrchDCR.Controls.Add(this.lblDCNdocNo);
            this.gbSrchDCR.Controls.Add(this.lblDCNrefNo);
            this.gbSrchDCR.Controls.Add(this.lblDCNstatus);
            this.gbSrchDCR.Controls.Add(this.dtpDCNraisedOn);
            this.gbSrchDCR.Controls.Add(this.txtDCNraisedBy);
            this.gbSrchDCR.Controls.Add(this.txtDCNdocRevNo);
            this.gbSrchDCR.Controls.Add(this.cboDCNstatus);
            this.gbSrchDCR.Controls.Add(this.txtDCNdocNo);
            this.gbSrchDCR.Controls.Add(this.txtDCNrefNo);
            this.gbSrchDCR.Controls.Add(this.chkDCNsContainMyReq);
            this.gbSrchDCR.Location = new System.Drawing.Point(12, 5);
            this.gbSrchDCR.Name = "gbSrchDCR";
            this.gbSrchDCR.Size = new System.Drawing.Size(569, 214);
            this.gbSrchDCR.TabIndex = 2;
            this.gbSrchDCR.TabStop = false;
            this.gbSrchDCR.Text = "Search criteria ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(297, 153);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 13);
            this.label2.TabIndex = 34;
            this.label2.Text = "To";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpDCNraisedOn2
            // 
            this.dtpDCNraisedOn2.CustomFormat = "dd/MMM/yyyy";
            this.dtpDCNraisedOn2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDCNraisedOn2.Location = new System.Drawing.Point(334, 149);
            this.dtpDCNraisedOn2.Name = "dtpDCNraisedOn2";
            this.dtpDCNraisedOn2.ShowCheckBox = true;
            this.dtpDCNraisedOn2.Size = new System.Drawing.Size(108, 21);
            this.dtpDCNraisedOn2.TabIndex = 7;
            // 
            // lblDCNraisedOn
            // 
            this.lblDCNraisedOn.AutoSize = true;
            this.lblDCNraisedOn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDCNraisedOn.Location = new System.Drawing.Point(16, 152);
            this.lblDCNraisedOn.Name = "lblDCNraisedOn";
            this.lblDCNraisedOn.Size = new System.Drawing.Size(120, 13);
            this.lblDCNraisedOn.TabIndex = 25;
            this.lblDCNraisedOn.Text = "DCN Raised Date From:";
            this.lblDCNraisedOn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDCNraisedBy
            // 
            this.lblDCNraisedBy.AutoSize = true;
            this.lblDCNraisedBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDCNraisedBy.Location = new System.Drawing.Point(16, 127);
            this.lblDCNraisedBy.Name = "lblDCNraisedBy";
            this.lblDCNraisedBy.Size = new System.Drawing.Size(62, 13);
            this.lblDCNraisedBy.TabIndex = 24;
            this.lblDCNraisedBy.Text = "Originator :";
            this.lblDCNraisedBy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDocRevNo
            // 
            this.lblDocRevNo.AutoSize = true;
            this.lblDocRevNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDocRevNo.Location = new System.Drawing.Point(16, 102);
            this.lblDocRevNo.Name = "lblDocRevNo";
            this.lblDocRevNo.Size = new System.Drawing.Size(125, 13);
            this.lblDocRevNo.TabIndex = 23;
            this.lblDocRevNo.Text = "Document Rev. Number:";
            this.lblDocRevNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDCNdocNo
            // 
            this.lblDCNdocNo.AutoSize = true;
            this.lblDCNdocNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDCNdocNo.Location = new System.Drawing.Point(16, 77);
            this.lblDCNdocNo.Name = "lblDCNdocNo";
            this.lblDCNdocNo.Size = new System.Drawing.Size(99, 13);
            this.lblDCNdocNo.TabIndex = 22;
            this.lblDCNdocNo.Text = "Document Number:";
            this.lblDCNdocNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDCNrefNo
            // 
            this.lblDCNrefNo.AutoSize = true;
            this.lblDCNrefNo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDCNrefNo.Location = new System.Drawing.Point(16, 52);
            this.lblDCNrefNo.Name = "lblDCNrefNo";
            this.lblDCNrefNo.Size = new System.Drawing.Size(125, 13);
            this.lblDCNrefNo.TabIndex = 21;
            this.lblDCNrefNo.Text = "DCN Reference Number:";
            this.lblDCNrefNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDCNstatus
            // 
            this.lblDCNstatus.AutoSize = true;
            this.lblDCNstatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDCNstatus.Location = new System.Drawing.Point(16, 27);
            this.lblDCNstatus.Name = "lblDCNstatus";
            this.lblDCNstatus.Size = new System.Drawing.Size(69, 13);
            this.lblDCNstatus.TabIndex = 20;
            this.lblDCNstatus.Text = "DCN Status :";
            this.lblDCNstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpDCNraisedOn
            // 
            this.dtpDCNraisedOn.CustomFormat = "dd/MMM/yyyy";
            this.dtpDCNraisedOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDCNraisedOn.Location = new System.Drawing.Point(167, 149);
            this.dtpDCNraisedOn.Name = "dtpDCNraisedOn";
            this.dtpDCNraisedOn.ShowCheckBox = true;
            this.dtpDCNraisedOn.Size = new System.Drawing.Size(115, 21);
            this.dtpDCNraisedOn.TabIndex = 6;
            // 
            // txtDCNraisedBy
            // 
            this.txtDCNraisedBy.Location = new System.Drawing.Point(167, 125);
            this.txtDCNraisedBy.MaxLength = 24;
            this.txtDCNraisedBy.Name = "txtDCNraisedBy";
            this.txtDCNraisedBy.Size = new System.Drawing.Size(275, 21);
            this.txtDCNraisedBy.TabIndex = 5;
            // 
            // txtDCNdocRevNo
            // 
            this.txtDCNdocRevNo.Location = new System.Drawing.Point(167, 101);
            this.txtDCNdocRevNo.MaxLength = 24;
            this.txtDCNdocRevNo.Name = "txtDCNdocRevNo";
            this.txtDCNdocRevNo.Size = new System.Drawing.Size(275, 21);
            this.txtDCNdocRevNo.TabIndex = 4;
            // 
            // cboDCNstatus
            // 
            this.cboDCNstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDCNstatus.FormattingEnabled = true;
            this.cboDCNstatus.Items.AddRange(new object[] {
            "<ALL>",
            "Open",
            "Approved ",
            "Rejected",
            "Submitted"});
            this.cboDCNstatus.Location = new System.Drawing.Point(167, 29);
            this.cboDCNstatus.Name = "cboDCNstatus";
            this.cboDCNstatus.Size = new System.Drawing.Size(275, 21);
            this.cboDCNstatus.TabIndex = 1;
            // 
            // txtDCNdocNo
            // 
            this.txtDCNdocNo.Location = new System.Drawing.Point(167, 77);
            this.txtDCNdocNo.MaxLength = 24;
            this.txtDCNdocNo.Name = "txtDCNdocNo";
            this.txtDCNdocNo.Size = new System.Drawing.Size(275, 21);
            this.txtDCNdocNo.TabIndex = 3;
            // 
            // txtDCNrefNo
            // 
            this.txtDCNrefNo.Location = new System.Drawing.Point(167, 53);
            this.txtDCNrefNo.MaxLength = 24;
            this.txtDCNrefNo.Name = "txtDCNrefNo";
            this.txtDCNrefNo.Size = new System.Drawing.Size(275, 21);
            this.txtDCNrefNo.TabIndex = 2;
            // 
            // chkDCNsContainMyReq
            // 
            this.chkDCNsContainMyReq.Location = new System.Drawing.Point(19, 179);
            this.chkDCNsContainMyReq.Name = "chkDCNsContainMyReq";
            this.chkDCNsContainMyReq.Size = new System.Drawing.Size(231, 19);
            this.chkDCNsContainMyReq.TabIndex = 8;
            this.chkDCNsContainMyReq.Text = "Show DCN\'s containing my requests";
            // 
            // xtlDCNSearch
            // 
            this.xtlDCNSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDcnId,
            this.tlcRefNo,
            this.tlcStatus,
            this.tlcLoginName,
            this.tlcDesc});
            this.xtlDCNSearch.Location = new System.Drawing.Point(12, 225);
            this.xtlDCNSearch.Name = "xtlDCNSearch";
            this.xtlDCNSearch.OptionsBehavior.Editable = false;
            this.xtlDCNSearch.OptionsMenu.EnableColumnMenu = false;
            this.xtlDCNSearch.OptionsMenu.EnableFooterMenu = false;
            this.xtlDCNSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlDCNSearch.OptionsSelection.MultiSelect = true;
            this.xtlDCNSearch.OptionsView.ShowRoot = false;
            this.xtlDCNSearch.Size = new System.Drawing.Size(569, 194);
            this.xtlDCNSearch.TabIndex = 13;
            this.xtlDCNSearch.SelectionChanged += new System.EventHandler(this.xtlDCNSearch_SelectionChanged);
            this.xtlDCNSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlDCNSearch_MouseDoubleClick);
            // 
            // tlcDcnId
            // 
            this.tlcDcnId.Caption = " ";
            this.tlcDcnId.FieldName = " DCN_ID";
            this.tlcDcnId.Name = "tlcDcnId";
            this.tlcDcnId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDcnId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcRefNo
            // 
            this.tlcRefNo.Caption = "DCN Ref. No";
            this.tlcRefNo.FieldName = "DCN_REF_NO";
            this.tlcRefNo.Name = "tlcRefNo";
            this.tlcRefNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRefNo.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcRefNo.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.tlcRefNo.VisibleIndex = 0;
            this.tlcRefNo.Width = 405;
            // 
            // tlcStatus
            // 
            this.tlcStatus.Caption = "DCN Status";
            this.tlcStatus.FieldName = "STATUS";
            this.tlcStatus.Name = "tlcStatus";
            this.tlcStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcStatus.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcStatus.Width = 178;
            // 
            // tlcLoginName
            // 
            this.tlcLoginName.Caption = " ";
            this.tlcLoginName.FieldName = " REQUEST_BY";
            this.tlcLoginName.Name = "tlcLoginName";
            this.tlcLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesc
            // 
            this.tlcDesc.Caption = "Status";
            this.tlcDesc.FieldName = "DESC";
            this.tlcDesc.Name = "tlcDesc";
            this.tlcDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesc.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcDesc.VisibleIndex = 1;
            this.tlcDesc.Width = 150;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(499, 425);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(82, 23);
            this.btnExit.TabIndex = 12;
            this.btnExit.Text = "Cl&ose";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(323, 425);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(82, 23);
            this.btnSelect.TabIndex = 10;
            this.btnSelect.Text = "S&elect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(411, 425);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(82, 23);
            this.btnClear.TabIndex = 11;
            this.btnClear.Text = "&Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(235, 425);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(82, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "&Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 435);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(28, 13);
            this.linkLabel1.TabIndex = 14;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "DCN";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // _frmSrchDCN
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(594, 468);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.gbSrchDCR);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.xtlDCNSearch);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmSrchDCN";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select  DCN";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSrchDCN_FormClosing);
            this.Load += new System.EventHandler(this.frmSrchDCN_Load);
            this.gbSrchDCR.ResumeLayout(false);
            this.gbSrchDCR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDCNSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox gbSrchDCR;
        private System.Windows.Forms.Label lblDCNraisedOn;
        private System.Windows.Forms.Label lblDCNraisedBy;
        private System.Windows.Forms.Label lblDocRevNo;
        private System.Windows.Forms.Label lblDCNdocNo;
        private System.Windows.Forms.Label lblDCNrefNo;
        private System.Windows.Forms.Label lblDCNstatus;
        private System.Windows.Forms.DateTimePicker dtpDCNraisedOn;
        private System.Windows.Forms.TextBox txtDCNraisedBy;
        private System.Windows.Forms.TextBox txtDCNdocRevNo;
        private System.Windows.Forms.ComboBox cboDCNstatus;
        private System.Windows.Forms.TextBox txtDCNdocNo;
        private System.Windows.Forms.TextBox txtDCNrefNo;
        private System.Windows.Forms.CheckBox chkDCNsContainMyReq;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSearch;
        private DevExpress.XtraTreeList.TreeList xtlDCNSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDcnId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRefNo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcStatus;
        private System.ComponentModel.IContainer components;
        private Shared.Tools oTools;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpDCNraisedOn2;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
