namespace Search 
{
    public partial class frmSearchTransmittal
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchTransmittal));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.TS_Transmittal = new System.Windows.Forms.ToolStrip();
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmblookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.tlcmbstatus = new System.Windows.Forms.ToolStripComboBox();
            this.tsSearchCryteria = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAdvanced = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsNo = new System.Windows.Forms.ToolStripLabel();
            this.tstxtNo = new System.Windows.Forms.ToolStripTextBox();
            this.tsbExport2XL = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbRestore = new System.Windows.Forms.ToolStripButton();
            this.tsbMinimise = new System.Windows.Forms.ToolStripButton();
            this.txtTranNo = new System.Windows.Forms.TextBox();
            this.lblTransTyp = new System.Windows.Forms.Label();
            this.cboTransType = new System.Windows.Forms.ComboBox();
            this.lblTransNo = new System.Windows.Forms.Label();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.txtTo = new CustomizedControls.WRichTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnCC = new System.Windows.Forms.Button();
            this.btnTo = new System.Windows.Forms.Button();
            this.txtCC = new CustomizedControls.WRichTextBox();
            this.btnAckBy = new System.Windows.Forms.Button();
            this.txtAckBy = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpAckTo = new System.Windows.Forms.DateTimePicker();
            this.dtpAckFrom = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.lblackFrom = new System.Windows.Forms.Label();
            this.txtVendorDocNo = new System.Windows.Forms.TextBox();
            this.txtClientDocNo = new System.Windows.Forms.TextBox();
            this.lblVendorDocNo = new System.Windows.Forms.Label();
            this.lblClientDocumentNo = new System.Windows.Forms.Label();
            this.txtClientComments = new System.Windows.Forms.TextBox();
            this.lblClientComments = new System.Windows.Forms.Label();
            this.btnReleasdby = new System.Windows.Forms.Button();
            this.btnCreatedBy = new System.Windows.Forms.Button();
            this.txtReleasedBy = new System.Windows.Forms.TextBox();
            this.lblReleasedBy = new System.Windows.Forms.Label();
            this.dtpReleasedTo = new System.Windows.Forms.DateTimePicker();
            this.dtpReleasedfrom = new System.Windows.Forms.DateTimePicker();
            this.dtpCreatedTo = new System.Windows.Forms.DateTimePicker();
            this.dtpCreatedfrom = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbLCSStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtcreatedby = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbotransStatus = new System.Windows.Forms.ComboBox();
            this.cboGenCat = new System.Windows.Forms.ComboBox();
            this.txtDocDesc = new System.Windows.Forms.TextBox();
            this.txtDocNo = new System.Windows.Forms.TextBox();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.lbltransstatus = new System.Windows.Forms.Label();
            this.txtTranDesc = new System.Windows.Forms.TextBox();
            this.lblTransDesc = new System.Windows.Forms.Label();
            this.lblTransCat = new System.Windows.Forms.Label();
            this.lblDocDesc = new System.Windows.Forms.Label();
            this.lblDocNo = new System.Windows.Forms.Label();
            this.btnOrder = new System.Windows.Forms.Button();
            this.lblProject = new System.Windows.Forms.Label();
            this.pnlTransmittalDetails = new System.Windows.Forms.Panel();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdTransSearch = new DevExpress.XtraGrid.GridControl();
            this.cmsSearch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmenuCreateCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.cmenuaddtonoti = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCHK = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcTransREFNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTansType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcProjNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProjDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReleasedon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcReleasedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreatedON = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLifeCycleStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricDesc = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdClientDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdVendorDocNO = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblMessage = new System.Windows.Forms.Label();
            this.TS_Transmittal.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlTransmittalDetails.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTransSearch)).BeginInit();
            this.cmsSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricDesc)).BeginInit();
            this.SuspendLayout();
            // 
            // TS_Transmittal
            // 
            this.TS_Transmittal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor,
            this.tsbCmblookFor,
            this.tscmbStatus,
            this.tlcmbstatus,
            this.tsSearchCryteria,
            this.tsbtnSearch,
            this.toolStripSeparator2,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.tsbtnAdvanced,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.tsNo,
            this.tstxtNo,
            this.tsbExport2XL,
            this.tsbHelp,
            this.toolStripSeparator3,
            this.tsbtnCancel,
            this.tsbClose,
            this.tsbRestore,
            this.tsbMinimise});
            resources.ApplyResources(this.TS_Transmittal, "TS_Transmittal");
            this.TS_Transmittal.Name = "TS_Transmittal";
            // 
            // tslLookFor
            // 
            this.tslLookFor.Name = "tslLookFor";
            resources.ApplyResources(this.tslLookFor, "tslLookFor");
            // 
            // tsbCmblookFor
            // 
            this.tsbCmblookFor.AutoToolTip = true;
            this.tsbCmblookFor.Name = "tsbCmblookFor";
            resources.ApplyResources(this.tsbCmblookFor, "tsbCmblookFor");
            this.tsbCmblookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // tscmbStatus
            // 
            this.tscmbStatus.AutoToolTip = true;
            this.tscmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbStatus.Name = "tscmbStatus";
            resources.ApplyResources(this.tscmbStatus, "tscmbStatus");
            this.tscmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // tlcmbstatus
            // 
            this.tlcmbstatus.AutoToolTip = true;
            this.tlcmbstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tlcmbstatus.Items.AddRange(new object[] {
            resources.GetString("tlcmbstatus.Items"),
            resources.GetString("tlcmbstatus.Items1"),
            resources.GetString("tlcmbstatus.Items2"),
            resources.GetString("tlcmbstatus.Items3")});
            this.tlcmbstatus.Name = "tlcmbstatus";
            resources.ApplyResources(this.tlcmbstatus, "tlcmbstatus");
            this.tlcmbstatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // tsSearchCryteria
            // 
            this.tsSearchCryteria.AutoToolTip = true;
            this.tsSearchCryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchCryteria.Name = "tsSearchCryteria";
            resources.ApplyResources(this.tsSearchCryteria, "tsSearchCryteria");
            this.tsSearchCryteria.SelectedIndexChanged += new System.EventHandler(this.tsSearchCryteria_SelectedIndexChanged);
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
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
            // tsbtnAdvanced
            // 
            resources.ApplyResources(this.tsbtnAdvanced, "tsbtnAdvanced");
            this.tsbtnAdvanced.Name = "tsbtnAdvanced";
            this.tsbtnAdvanced.Click += new System.EventHandler(this.tsbtnAdvanced_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsNo
            // 
            this.tsNo.Name = "tsNo";
            resources.ApplyResources(this.tsNo, "tsNo");
            // 
            // tstxtNo
            // 
            resources.ApplyResources(this.tstxtNo, "tstxtNo");
            this.tstxtNo.Name = "tstxtNo";
            this.tstxtNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tstxtNo_KeyUp);
            this.tstxtNo.Validating += new System.ComponentModel.CancelEventHandler(this.tstxtNo_Validating);
            this.tstxtNo.TextChanged += new System.EventHandler(this.tstxtNo_TextChanged);
            // 
            // tsbExport2XL
            // 
            this.tsbExport2XL.Image = global::Search.Properties.Resources.tsmImportSubTask_Image;
            resources.ApplyResources(this.tsbExport2XL, "tsbExport2XL");
            this.tsbExport2XL.Name = "tsbExport2XL";
            this.tsbExport2XL.Click += new System.EventHandler(this.tsbExport2XL_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbRestore
            // 
            this.tsbRestore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbRestore, "tsbRestore");
            this.tsbRestore.Name = "tsbRestore";
            this.tsbRestore.Click += new System.EventHandler(this.tsbRestore_Click);
            // 
            // tsbMinimise
            // 
            this.tsbMinimise.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMinimise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbMinimise, "tsbMinimise");
            this.tsbMinimise.Name = "tsbMinimise";
            this.tsbMinimise.Click += new System.EventHandler(this.tsbMinimise_Click);
            // 
            // txtTranNo
            // 
            this.txtTranNo.AcceptsReturn = true;
            this.txtTranNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtTranNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtTranNo, "txtTranNo");
            this.txtTranNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTranNo.Name = "txtTranNo";
            this.txtTranNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lblTransTyp
            // 
            resources.ApplyResources(this.lblTransTyp, "lblTransTyp");
            this.lblTransTyp.Name = "lblTransTyp";
            // 
            // cboTransType
            // 
            this.cboTransType.BackColor = System.Drawing.SystemColors.Window;
            this.cboTransType.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboTransType, "cboTransType");
            this.cboTransType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboTransType.FormattingEnabled = true;
            this.cboTransType.Name = "cboTransType";
            this.cboTransType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lblTransNo
            // 
            resources.ApplyResources(this.lblTransNo, "lblTransNo");
            this.lblTransNo.Name = "lblTransNo";
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.pnlAdvanced, "pnlAdvanced");
            this.pnlAdvanced.Name = "pnlAdvanced";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.btnAckBy);
            this.groupBox1.Controls.Add(this.txtAckBy);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.dtpAckTo);
            this.groupBox1.Controls.Add(this.dtpAckFrom);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.lblackFrom);
            this.groupBox1.Controls.Add(this.txtVendorDocNo);
            this.groupBox1.Controls.Add(this.txtClientDocNo);
            this.groupBox1.Controls.Add(this.lblVendorDocNo);
            this.groupBox1.Controls.Add(this.lblClientDocumentNo);
            this.groupBox1.Controls.Add(this.txtClientComments);
            this.groupBox1.Controls.Add(this.lblClientComments);
            this.groupBox1.Controls.Add(this.btnReleasdby);
            this.groupBox1.Controls.Add(this.btnCreatedBy);
            this.groupBox1.Controls.Add(this.txtReleasedBy);
            this.groupBox1.Controls.Add(this.lblReleasedBy);
            this.groupBox1.Controls.Add(this.dtpReleasedTo);
            this.groupBox1.Controls.Add(this.dtpReleasedfrom);
            this.groupBox1.Controls.Add(this.dtpCreatedTo);
            this.groupBox1.Controls.Add(this.dtpCreatedfrom);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbLCSStatus);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtcreatedby);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbotransStatus);
            this.groupBox1.Controls.Add(this.txtTranNo);
            this.groupBox1.Controls.Add(this.cboTransType);
            this.groupBox1.Controls.Add(this.cboGenCat);
            this.groupBox1.Controls.Add(this.txtDocDesc);
            this.groupBox1.Controls.Add(this.txtDocNo);
            this.groupBox1.Controls.Add(this.txtProject);
            this.groupBox1.Controls.Add(this.lbltransstatus);
            this.groupBox1.Controls.Add(this.lblTransTyp);
            this.groupBox1.Controls.Add(this.txtTranDesc);
            this.groupBox1.Controls.Add(this.lblTransNo);
            this.groupBox1.Controls.Add(this.lblTransDesc);
            this.groupBox1.Controls.Add(this.lblTransCat);
            this.groupBox1.Controls.Add(this.lblDocDesc);
            this.groupBox1.Controls.Add(this.lblDocNo);
            this.groupBox1.Controls.Add(this.btnOrder);
            this.groupBox1.Controls.Add(this.lblProject);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.txtTo);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.btnCC);
            this.panel2.Controls.Add(this.btnTo);
            this.panel2.Controls.Add(this.txtCC);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtTo
            // 
            resources.ApplyResources(this.txtTo, "txtTo");
            this.txtTo.DisplayMember = "";
            this.txtTo.HookedKeys = ((System.Collections.Generic.List<System.Windows.Forms.Keys>)(resources.GetObject("txtTo.HookedKeys")));
            this.txtTo.KeySeparator = ";";
            this.txtTo.Name = "txtTo";
            this.txtTo.ParentControl = null;
            this.txtTo.SuggestionBoxLeft = 35;
            this.txtTo.SuggestionBoxWidth = 0;
            this.txtTo.ValueMember = "";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnCC
            // 
            resources.ApplyResources(this.btnCC, "btnCC");
            this.btnCC.Name = "btnCC";
            this.btnCC.UseVisualStyleBackColor = true;
            this.btnCC.Click += new System.EventHandler(this.btnCC_Click);
            // 
            // btnTo
            // 
            resources.ApplyResources(this.btnTo, "btnTo");
            this.btnTo.Name = "btnTo";
            this.btnTo.UseVisualStyleBackColor = true;
            this.btnTo.Click += new System.EventHandler(this.btnTo_Click);
            // 
            // txtCC
            // 
            resources.ApplyResources(this.txtCC, "txtCC");
            this.txtCC.DisplayMember = "";
            this.txtCC.HookedKeys = ((System.Collections.Generic.List<System.Windows.Forms.Keys>)(resources.GetObject("txtCC.HookedKeys")));
            this.txtCC.KeySeparator = ";";
            this.txtCC.Name = "txtCC";
            this.txtCC.ParentControl = null;
            this.txtCC.SuggestionBoxLeft = 35;
            this.txtCC.SuggestionBoxWidth = 0;
            this.txtCC.ValueMember = "";
            // 
            // btnAckBy
            // 
            resources.ApplyResources(this.btnAckBy, "btnAckBy");
            this.btnAckBy.Name = "btnAckBy";
            this.btnAckBy.UseVisualStyleBackColor = true;
            this.btnAckBy.Click += new System.EventHandler(this.btnAckBy_Click);
            // 
            // txtAckBy
            // 
            resources.ApplyResources(this.txtAckBy, "txtAckBy");
            this.txtAckBy.Name = "txtAckBy";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // dtpAckTo
            // 
            this.dtpAckTo.Checked = false;
            resources.ApplyResources(this.dtpAckTo, "dtpAckTo");
            this.dtpAckTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAckTo.Name = "dtpAckTo";
            this.dtpAckTo.ShowCheckBox = true;
            // 
            // dtpAckFrom
            // 
            this.dtpAckFrom.Checked = false;
            resources.ApplyResources(this.dtpAckFrom, "dtpAckFrom");
            this.dtpAckFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAckFrom.Name = "dtpAckFrom";
            this.dtpAckFrom.ShowCheckBox = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblackFrom
            // 
            resources.ApplyResources(this.lblackFrom, "lblackFrom");
            this.lblackFrom.Name = "lblackFrom";
            // 
            // txtVendorDocNo
            // 
            this.txtVendorDocNo.AcceptsReturn = true;
            this.txtVendorDocNo.BackColor = System.Drawing.Color.White;
            this.txtVendorDocNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtVendorDocNo, "txtVendorDocNo");
            this.txtVendorDocNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtVendorDocNo.Name = "txtVendorDocNo";
            // 
            // txtClientDocNo
            // 
            this.txtClientDocNo.AcceptsReturn = true;
            this.txtClientDocNo.BackColor = System.Drawing.Color.White;
            this.txtClientDocNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtClientDocNo, "txtClientDocNo");
            this.txtClientDocNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtClientDocNo.Name = "txtClientDocNo";
            // 
            // lblVendorDocNo
            // 
            resources.ApplyResources(this.lblVendorDocNo, "lblVendorDocNo");
            this.lblVendorDocNo.Name = "lblVendorDocNo";
            // 
            // lblClientDocumentNo
            // 
            resources.ApplyResources(this.lblClientDocumentNo, "lblClientDocumentNo");
            this.lblClientDocumentNo.Name = "lblClientDocumentNo";
            // 
            // txtClientComments
            // 
            this.txtClientComments.AcceptsReturn = true;
            this.txtClientComments.BackColor = System.Drawing.Color.White;
            this.txtClientComments.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtClientComments, "txtClientComments");
            this.txtClientComments.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtClientComments.Name = "txtClientComments";
            this.txtClientComments.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientComments_KeyDown);
            // 
            // lblClientComments
            // 
            resources.ApplyResources(this.lblClientComments, "lblClientComments");
            this.lblClientComments.Name = "lblClientComments";
            // 
            // btnReleasdby
            // 
            resources.ApplyResources(this.btnReleasdby, "btnReleasdby");
            this.btnReleasdby.Name = "btnReleasdby";
            this.btnReleasdby.UseVisualStyleBackColor = true;
            this.btnReleasdby.Click += new System.EventHandler(this.btnReleasdby_Click);
            // 
            // btnCreatedBy
            // 
            resources.ApplyResources(this.btnCreatedBy, "btnCreatedBy");
            this.btnCreatedBy.Name = "btnCreatedBy";
            this.btnCreatedBy.UseVisualStyleBackColor = true;
            this.btnCreatedBy.Click += new System.EventHandler(this.btnCreatedBy_Click);
            // 
            // txtReleasedBy
            // 
            resources.ApplyResources(this.txtReleasedBy, "txtReleasedBy");
            this.txtReleasedBy.Name = "txtReleasedBy";
            // 
            // lblReleasedBy
            // 
            resources.ApplyResources(this.lblReleasedBy, "lblReleasedBy");
            this.lblReleasedBy.Name = "lblReleasedBy";
            // 
            // dtpReleasedTo
            // 
            this.dtpReleasedTo.Checked = false;
            resources.ApplyResources(this.dtpReleasedTo, "dtpReleasedTo");
            this.dtpReleasedTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReleasedTo.Name = "dtpReleasedTo";
            this.dtpReleasedTo.ShowCheckBox = true;
            // 
            // dtpReleasedfrom
            // 
            this.dtpReleasedfrom.Checked = false;
            resources.ApplyResources(this.dtpReleasedfrom, "dtpReleasedfrom");
            this.dtpReleasedfrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReleasedfrom.Name = "dtpReleasedfrom";
            this.dtpReleasedfrom.ShowCheckBox = true;
            // 
            // dtpCreatedTo
            // 
            this.dtpCreatedTo.Checked = false;
            resources.ApplyResources(this.dtpCreatedTo, "dtpCreatedTo");
            this.dtpCreatedTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCreatedTo.Name = "dtpCreatedTo";
            this.dtpCreatedTo.ShowCheckBox = true;
            // 
            // dtpCreatedfrom
            // 
            this.dtpCreatedfrom.Checked = false;
            resources.ApplyResources(this.dtpCreatedfrom, "dtpCreatedfrom");
            this.dtpCreatedfrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCreatedfrom.Name = "dtpCreatedfrom";
            this.dtpCreatedfrom.ShowCheckBox = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // cmbLCSStatus
            // 
            this.cmbLCSStatus.BackColor = System.Drawing.SystemColors.Window;
            this.cmbLCSStatus.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbLCSStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbLCSStatus, "cmbLCSStatus");
            this.cmbLCSStatus.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbLCSStatus.FormattingEnabled = true;
            this.cmbLCSStatus.Name = "cmbLCSStatus";
            this.cmbLCSStatus.DropDown += new System.EventHandler(this.cmbLCSStatus_DropDown);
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtcreatedby
            // 
            this.txtcreatedby.AcceptsReturn = true;
            this.txtcreatedby.BackColor = System.Drawing.Color.White;
            this.txtcreatedby.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtcreatedby, "txtcreatedby");
            this.txtcreatedby.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtcreatedby.Name = "txtcreatedby";
            this.txtcreatedby.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cbotransStatus
            // 
            this.cbotransStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbotransStatus.FormattingEnabled = true;
            this.cbotransStatus.Items.AddRange(new object[] {
            resources.GetString("cbotransStatus.Items"),
            resources.GetString("cbotransStatus.Items1"),
            resources.GetString("cbotransStatus.Items2")});
            resources.ApplyResources(this.cbotransStatus, "cbotransStatus");
            this.cbotransStatus.Name = "cbotransStatus";
            this.cbotransStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // cboGenCat
            // 
            this.cboGenCat.BackColor = System.Drawing.SystemColors.Window;
            this.cboGenCat.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboGenCat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboGenCat, "cboGenCat");
            this.cboGenCat.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboGenCat.FormattingEnabled = true;
            this.cboGenCat.Name = "cboGenCat";
            this.cboGenCat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtDocDesc
            // 
            this.txtDocDesc.AcceptsReturn = true;
            this.txtDocDesc.BackColor = System.Drawing.Color.White;
            this.txtDocDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtDocDesc, "txtDocDesc");
            this.txtDocDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDocDesc.Name = "txtDocDesc";
            this.txtDocDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtDocNo
            // 
            this.txtDocNo.AcceptsReturn = true;
            this.txtDocNo.BackColor = System.Drawing.Color.White;
            this.txtDocNo.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtDocNo, "txtDocNo");
            this.txtDocNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtDocNo.Name = "txtDocNo";
            this.txtDocNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtProject
            // 
            resources.ApplyResources(this.txtProject, "txtProject");
            this.txtProject.Name = "txtProject";
            this.txtProject.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lbltransstatus
            // 
            resources.ApplyResources(this.lbltransstatus, "lbltransstatus");
            this.lbltransstatus.Name = "lbltransstatus";
            // 
            // txtTranDesc
            // 
            this.txtTranDesc.AcceptsReturn = true;
            this.txtTranDesc.BackColor = System.Drawing.SystemColors.Window;
            this.txtTranDesc.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.txtTranDesc, "txtTranDesc");
            this.txtTranDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTranDesc.Name = "txtTranDesc";
            this.txtTranDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lblTransDesc
            // 
            resources.ApplyResources(this.lblTransDesc, "lblTransDesc");
            this.lblTransDesc.Name = "lblTransDesc";
            // 
            // lblTransCat
            // 
            resources.ApplyResources(this.lblTransCat, "lblTransCat");
            this.lblTransCat.Name = "lblTransCat";
            // 
            // lblDocDesc
            // 
            resources.ApplyResources(this.lblDocDesc, "lblDocDesc");
            this.lblDocDesc.Name = "lblDocDesc";
            // 
            // lblDocNo
            // 
            resources.ApplyResources(this.lblDocNo, "lblDocNo");
            this.lblDocNo.Name = "lblDocNo";
            // 
            // btnOrder
            // 
            resources.ApplyResources(this.btnOrder, "btnOrder");
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // lblProject
            // 
            resources.ApplyResources(this.lblProject, "lblProject");
            this.lblProject.Name = "lblProject";
            // 
            // pnlTransmittalDetails
            // 
            this.pnlTransmittalDetails.Controls.Add(this.chkSelectAll);
            this.pnlTransmittalDetails.Controls.Add(this.panel1);
            this.pnlTransmittalDetails.Controls.Add(this.lblMessage);
            resources.ApplyResources(this.pnlTransmittalDetails, "pnlTransmittalDetails");
            this.pnlTransmittalDetails.Name = "pnlTransmittalDetails";
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdTransSearch);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grdTransSearch
            // 
            this.grdTransSearch.ContextMenuStrip = this.cmsSearch;
            resources.ApplyResources(this.grdTransSearch, "grdTransSearch");
            gridLevelNode1.RelationName = "Level1";
            this.grdTransSearch.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdTransSearch.MainView = this.gridView1;
            this.grdTransSearch.Name = "grdTransSearch";
            this.grdTransSearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricStatus,
            this.ricDesc,
            this.rpiChk});
            this.grdTransSearch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.grdTransSearch.Click += new System.EventHandler(this.grdTransSearch_Click);
            this.grdTransSearch.DoubleClick += new System.EventHandler(this.grdTransSearch_DoubleClick);
            this.grdTransSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdTransSearch_MouseClick);
            this.grdTransSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdTransSearch_MouseDoubleClick);
            this.grdTransSearch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grdTransSearch_MouseUp);
            // 
            // cmsSearch
            // 
            this.cmsSearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmenuCreateCopy,
            this.cmenuaddtonoti});
            this.cmsSearch.Name = "cmsSearch";
            resources.ApplyResources(this.cmsSearch, "cmsSearch");
            // 
            // cmenuCreateCopy
            // 
            this.cmenuCreateCopy.Name = "cmenuCreateCopy";
            resources.ApplyResources(this.cmenuCreateCopy, "cmenuCreateCopy");
            this.cmenuCreateCopy.Click += new System.EventHandler(this.cmenuCreateCopy_Click);
            // 
            // cmenuaddtonoti
            // 
            this.cmenuaddtonoti.Name = "cmenuaddtonoti";
            resources.ApplyResources(this.cmenuaddtonoti, "cmenuaddtonoti");
            this.cmenuaddtonoti.Click += new System.EventHandler(this.cmenuaddtonoti_Click);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCHK,
            this.gcTransREFNo,
            this.gcTansType,
            this.gcStatus,
            this.gcProjNo,
            this.gcProjDesc,
            this.gcReleasedon,
            this.gcReleasedBy,
            this.gcCreatedON,
            this.gcCreatedBy,
            this.gcLifeCycleStatus,
            this.gcCategory,
            this.gcDescription,
            this.grdClientDocNo,
            this.grdVendorDocNO});
            this.gridView1.GridControl = this.grdTransSearch;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupedColumns = true;
            this.gridView1.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView1_CustomDrawGroupRow);
            // 
            // gcCHK
            // 
            resources.ApplyResources(this.gcCHK, "gcCHK");
            this.gcCHK.ColumnEdit = this.rpiChk;
            this.gcCHK.FieldName = "CHK";
            this.gcCHK.Name = "gcCHK";
            this.gcCHK.OptionsColumn.AllowMove = false;
            this.gcCHK.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiChk
            // 
            resources.ApplyResources(this.rpiChk, "rpiChk");
            this.rpiChk.Name = "rpiChk";
            this.rpiChk.ValueChecked = 1;
            this.rpiChk.ValueUnchecked = 0;
            this.rpiChk.EditValueChanged += new System.EventHandler(this.rpiChk_EditValueChanged);
            // 
            // gcTransREFNo
            // 
            resources.ApplyResources(this.gcTransREFNo, "gcTransREFNo");
            this.gcTransREFNo.FieldName = "TRANS_REF_NO";
            this.gcTransREFNo.Name = "gcTransREFNo";
            this.gcTransREFNo.OptionsColumn.AllowEdit = false;
            this.gcTransREFNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcTransREFNo.OptionsColumn.AllowMove = false;
            // 
            // gcTansType
            // 
            resources.ApplyResources(this.gcTansType, "gcTansType");
            this.gcTansType.FieldName = "TRANS_TYPE_CODE";
            this.gcTansType.Name = "gcTansType";
            this.gcTansType.OptionsColumn.AllowEdit = false;
            this.gcTansType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcStatus
            // 
            this.gcStatus.ColumnEdit = this.ricStatus;
            resources.ApplyResources(this.gcStatus, "gcStatus");
            this.gcStatus.FieldName = "TRANS_STATUS";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.OptionsColumn.AllowEdit = false;
            this.gcStatus.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // ricStatus
            // 
            this.ricStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricStatus.Buttons"))))});
            this.ricStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricStatus.Items"), ((object)(resources.GetObject("ricStatus.Items1"))), ((int)(resources.GetObject("ricStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricStatus.Items3"), ((object)(resources.GetObject("ricStatus.Items4"))), ((int)(resources.GetObject("ricStatus.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricStatus.Items6"), ((object)(resources.GetObject("ricStatus.Items7"))), ((int)(resources.GetObject("ricStatus.Items8"))))});
            this.ricStatus.Name = "ricStatus";
            resources.ApplyResources(this.ricStatus, "ricStatus");
            // 
            // gcProjNo
            // 
            resources.ApplyResources(this.gcProjNo, "gcProjNo");
            this.gcProjNo.FieldName = "ORDER_NO";
            this.gcProjNo.Name = "gcProjNo";
            this.gcProjNo.OptionsColumn.AllowEdit = false;
            this.gcProjNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcProjDesc
            // 
            resources.ApplyResources(this.gcProjDesc, "gcProjDesc");
            this.gcProjDesc.FieldName = "ORDER_DESCRIPTION";
            this.gcProjDesc.Name = "gcProjDesc";
            this.gcProjDesc.OptionsColumn.AllowEdit = false;
            this.gcProjDesc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcReleasedon
            // 
            resources.ApplyResources(this.gcReleasedon, "gcReleasedon");
            this.gcReleasedon.DisplayFormat.FormatString = "dd-MM-yyyy hh:mm tt";
            this.gcReleasedon.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcReleasedon.FieldName = "RELEASED_ON";
            this.gcReleasedon.Name = "gcReleasedon";
            this.gcReleasedon.OptionsColumn.AllowEdit = false;
            this.gcReleasedon.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcReleasedBy
            // 
            resources.ApplyResources(this.gcReleasedBy, "gcReleasedBy");
            this.gcReleasedBy.FieldName = "RELEASED_BY";
            this.gcReleasedBy.Name = "gcReleasedBy";
            this.gcReleasedBy.OptionsColumn.AllowEdit = false;
            this.gcReleasedBy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcCreatedON
            // 
            resources.ApplyResources(this.gcCreatedON, "gcCreatedON");
            this.gcCreatedON.DisplayFormat.FormatString = "dd-MM-yyyy hh:mm tt";
            this.gcCreatedON.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcCreatedON.FieldName = "CREATED_ON";
            this.gcCreatedON.Name = "gcCreatedON";
            this.gcCreatedON.OptionsColumn.AllowEdit = false;
            this.gcCreatedON.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcCreatedBy
            // 
            resources.ApplyResources(this.gcCreatedBy, "gcCreatedBy");
            this.gcCreatedBy.FieldName = "CREATED_BY";
            this.gcCreatedBy.Name = "gcCreatedBy";
            this.gcCreatedBy.OptionsColumn.AllowEdit = false;
            this.gcCreatedBy.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcLifeCycleStatus
            // 
            resources.ApplyResources(this.gcLifeCycleStatus, "gcLifeCycleStatus");
            this.gcLifeCycleStatus.FieldName = "STATUS_DESC";
            this.gcLifeCycleStatus.Name = "gcLifeCycleStatus";
            this.gcLifeCycleStatus.OptionsColumn.AllowEdit = false;
            this.gcLifeCycleStatus.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // gcCategory
            // 
            this.gcCategory.ColumnEdit = this.ricDesc;
            resources.ApplyResources(this.gcCategory, "gcCategory");
            this.gcCategory.FieldName = "TRANS_CATEGORY";
            this.gcCategory.Name = "gcCategory";
            this.gcCategory.OptionsColumn.AllowEdit = false;
            this.gcCategory.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // ricDesc
            // 
            this.ricDesc.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricDesc.Buttons"))))});
            this.ricDesc.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricDesc.Items"), ((object)(resources.GetObject("ricDesc.Items1"))), ((int)(resources.GetObject("ricDesc.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricDesc.Items3"), ((object)(resources.GetObject("ricDesc.Items4"))), ((int)(resources.GetObject("ricDesc.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricDesc.Items6"), ((object)(resources.GetObject("ricDesc.Items7"))), ((int)(resources.GetObject("ricDesc.Items8"))))});
            this.ricDesc.Name = "ricDesc";
            resources.ApplyResources(this.ricDesc, "ricDesc");
            // 
            // gcDescription
            // 
            resources.ApplyResources(this.gcDescription, "gcDescription");
            this.gcDescription.FieldName = "TRANS_DESC";
            this.gcDescription.Name = "gcDescription";
            this.gcDescription.OptionsColumn.AllowEdit = false;
            this.gcDescription.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            // 
            // grdClientDocNo
            // 
            resources.ApplyResources(this.grdClientDocNo, "grdClientDocNo");
            this.grdClientDocNo.Name = "grdClientDocNo";
            this.grdClientDocNo.OptionsColumn.AllowEdit = false;
            this.grdClientDocNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.grdClientDocNo.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdClientDocNo.OptionsColumn.ReadOnly = true;
            this.grdClientDocNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // grdVendorDocNO
            // 
            resources.ApplyResources(this.grdVendorDocNO, "grdVendorDocNO");
            this.grdVendorDocNO.Name = "grdVendorDocNO";
            this.grdVendorDocNO.OptionsColumn.AllowEdit = false;
            this.grdVendorDocNO.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.grdVendorDocNO.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.grdVendorDocNO.OptionsColumn.ReadOnly = true;
            this.grdVendorDocNO.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // frmSearchTransmittal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTransmittalDetails);
            this.Controls.Add(this.pnlAdvanced);
            this.Controls.Add(this.TS_Transmittal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "frmSearchTransmittal";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmSearchTransmittal_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchTransmittal_FormClosing);
            this.Load += new System.EventHandler(this.frmSearchTransmittal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchTransmittal_KeyDown);
            this.Resize += new System.EventHandler(this.frmSearchTransmittal_Resize);
            this.TS_Transmittal.ResumeLayout(false);
            this.TS_Transmittal.PerformLayout();
            this.pnlAdvanced.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnlTransmittalDetails.ResumeLayout(false);
            this.pnlTransmittalDetails.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTransSearch)).EndInit();
            this.cmsSearch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricDesc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
