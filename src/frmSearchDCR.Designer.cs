using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors.Repository;
using DevExpress.Data.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace Search
{
    public partial class frmSearchDCR : Form
    {
        /// <summary>
        /// Builds the layout; text, sizes and combo items come from the form's resources. The
        /// result limit allows 1 to 10000, starting at 25, and the characteristic grid groups rows
        /// by class name, ascending.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchDCR));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.TS_DCR = new System.Windows.Forms.ToolStrip();
            this.tslLookFor = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmblookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tscmbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsSearchCryteria = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAdvanced = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnExport = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbRestore = new System.Windows.Forms.ToolStripButton();
            this.tsbMinimize = new System.Windows.Forms.ToolStripButton();
            this.cboDCRstatus = new System.Windows.Forms.ComboBox();
            this.lblDCRrefNo = new System.Windows.Forms.Label();
            this.lblDCRstatus = new System.Windows.Forms.Label();
            this.txtDCRrefNo = new System.Windows.Forms.TextBox();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCNRefNo = new System.Windows.Forms.TextBox();
            this.lblCRCaption = new System.Windows.Forms.Label();
            this.grdCP = new DevExpress.XtraGrid.GridControl();
            this.CPgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCPName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCPValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riTextValueGC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.gcCPDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCPDataWidth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDataTypeExternal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcClassID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcClassDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCharID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riNumberEditGC = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.riTextEditGC = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riDateEditGC = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ribtnLov = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.btnChangeRequest = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtChangeRequest = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDCRObjectNo = new System.Windows.Forms.TextBox();
            this.dtpDCRraisedOn2 = new System.Windows.Forms.DateTimePicker();
            this.lblDCRRaisedOn = new System.Windows.Forms.Label();
            this.txtDCRObjectcRevNo = new System.Windows.Forms.TextBox();
            this.lblDCRraisedBy = new System.Windows.Forms.Label();
            this.txtDCRraisedBy = new System.Windows.Forms.TextBox();
            this.lblOjectRevNo = new System.Windows.Forms.Label();
            this.dtpDCRraisedOn = new System.Windows.Forms.DateTimePicker();
            this.lblDCRdocNo = new System.Windows.Forms.Label();
            this.chkDCRsPending = new System.Windows.Forms.CheckBox();
            this.chkDCRsContainMyReq = new System.Windows.Forms.CheckBox();
            this.pnlDCRDetails = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblMessage = new System.Windows.Forms.Label();
            this.nudMaxRecords = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.xtlDCRSearch = new DevExpress.XtraTreeList.TreeList();
            this.tlcDCRId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRefNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcStatus = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riieStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.tlcObjectNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcObject_type = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcRevno = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcCNRefNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcraisedPerson = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcraisdOn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserRevisionNo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDESC_OF_CHANGE_NEEDED = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.TS_DCR.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CPgridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextValueGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumberEditGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEditGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEditGC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEditGC.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnLov)).BeginInit();
            this.pnlDCRDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecords)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDCRSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riieStatus)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TS_DCR
            // 
            this.TS_DCR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslLookFor,
            this.tsbCmblookFor,
            this.tscmbStatus,
            this.toolStripSeparator1,
            this.tsSearchCryteria,
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.tsbNew,
            this.tsbtnAdvanced,
            this.toolStripButton3,
            this.tsbtnExport,
            this.tsbtnCancel,
            this.tsbClose,
            this.tsbRestore,
            this.tsbMinimize});
            resources.ApplyResources(this.TS_DCR, "TS_DCR");
            this.TS_DCR.Name = "TS_DCR";
            this.TS_DCR.TabStop = true;
            this.TS_DCR.Click += new System.EventHandler(this.TS_DCR_Click);
            // 
            // tslLookFor
            // 
            this.tslLookFor.Name = "tslLookFor";
            resources.ApplyResources(this.tslLookFor, "tslLookFor");
            // 
            // tsbCmblookFor
            // 
            this.tsbCmblookFor.Name = "tsbCmblookFor";
            resources.ApplyResources(this.tsbCmblookFor, "tsbCmblookFor");
            this.tsbCmblookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            this.tsbCmblookFor.TextChanged += new System.EventHandler(this.tsbCmblookFor_TextChanged);
            // 
            // tscmbStatus
            // 
            this.tscmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscmbStatus.Items.AddRange(new object[] {
            resources.GetString("tscmbStatus.Items"),
            resources.GetString("tscmbStatus.Items1"),
            resources.GetString("tscmbStatus.Items2"),
            resources.GetString("tscmbStatus.Items3"),
            resources.GetString("tscmbStatus.Items4"),
            resources.GetString("tscmbStatus.Items5"),
            resources.GetString("tscmbStatus.Items6")});
            this.tscmbStatus.Name = "tscmbStatus";
            resources.ApplyResources(this.tscmbStatus, "tscmbStatus");
            this.tscmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            this.tscmbStatus.TextChanged += new System.EventHandler(this.tscmbStatus_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsSearchCryteria
            // 
            this.tsSearchCryteria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsSearchCryteria.Name = "tsSearchCryteria";
            resources.ApplyResources(this.tsSearchCryteria, "tsSearchCryteria");
            this.tsSearchCryteria.SelectedIndexChanged += new System.EventHandler(this.tsSearchCryteria_SelectedIndexChanged);
            this.tsSearchCryteria.TextChanged += new System.EventHandler(this.tsSearchCryteria_TextChanged);
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // tsbtnClear
            // 
            this.tsbtnClear.Image = global::Search.Properties.Resources.clear;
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
            // tsbNew
            // 
            this.tsbNew.Image = global::Search.Properties.Resources.btnNew_Image;
            resources.ApplyResources(this.tsbNew, "tsbNew");
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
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
            // tsbtnExport
            // 
            this.tsbtnExport.Image = global::Search.Properties.Resources.Import_from_Excel1;
            resources.ApplyResources(this.tsbtnExport, "tsbtnExport");
            this.tsbtnExport.Name = "tsbtnExport";
            this.tsbtnExport.Click += new System.EventHandler(this.tsbtnExport_Click);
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
            // tsbMinimize
            // 
            this.tsbMinimize.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMinimize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbMinimize, "tsbMinimize");
            this.tsbMinimize.Name = "tsbMinimize";
            this.tsbMinimize.Click += new System.EventHandler(this.tsbMinimize_Click);
            // 
            // cboDCRstatus
            // 
            this.cboDCRstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDCRstatus, "cboDCRstatus");
            this.cboDCRstatus.FormattingEnabled = true;
            this.cboDCRstatus.Items.AddRange(new object[] {
            resources.GetString("cboDCRstatus.Items"),
            resources.GetString("cboDCRstatus.Items1"),
            resources.GetString("cboDCRstatus.Items2"),
            resources.GetString("cboDCRstatus.Items3"),
            resources.GetString("cboDCRstatus.Items4"),
            resources.GetString("cboDCRstatus.Items5"),
            resources.GetString("cboDCRstatus.Items6")});
            this.cboDCRstatus.Name = "cboDCRstatus";
            this.cboDCRstatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lblDCRrefNo
            // 
            resources.ApplyResources(this.lblDCRrefNo, "lblDCRrefNo");
            this.lblDCRrefNo.Name = "lblDCRrefNo";
            // 
            // lblDCRstatus
            // 
            resources.ApplyResources(this.lblDCRstatus, "lblDCRstatus");
            this.lblDCRstatus.Name = "lblDCRstatus";
            // 
            // txtDCRrefNo
            // 
            resources.ApplyResources(this.txtDCRrefNo, "txtDCRrefNo");
            this.txtDCRrefNo.Name = "txtDCRrefNo";
            this.txtDCRrefNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.pnlAdvanced, "pnlAdvanced");
            this.pnlAdvanced.Name = "pnlAdvanced";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtCNRefNo);
            this.groupBox1.Controls.Add(this.lblCRCaption);
            this.groupBox1.Controls.Add(this.grdCP);
            this.groupBox1.Controls.Add(this.btnChangeRequest);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtChangeRequest);
            this.groupBox1.Controls.Add(this.cboDCRstatus);
            this.groupBox1.Controls.Add(this.lblDCRrefNo);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblDCRstatus);
            this.groupBox1.Controls.Add(this.txtDCRObjectNo);
            this.groupBox1.Controls.Add(this.txtDCRrefNo);
            this.groupBox1.Controls.Add(this.dtpDCRraisedOn2);
            this.groupBox1.Controls.Add(this.lblDCRRaisedOn);
            this.groupBox1.Controls.Add(this.txtDCRObjectcRevNo);
            this.groupBox1.Controls.Add(this.lblDCRraisedBy);
            this.groupBox1.Controls.Add(this.txtDCRraisedBy);
            this.groupBox1.Controls.Add(this.lblOjectRevNo);
            this.groupBox1.Controls.Add(this.dtpDCRraisedOn);
            this.groupBox1.Controls.Add(this.lblDCRdocNo);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtCNRefNo
            // 
            resources.ApplyResources(this.txtCNRefNo, "txtCNRefNo");
            this.txtCNRefNo.Name = "txtCNRefNo";
            // 
            // lblCRCaption
            // 
            resources.ApplyResources(this.lblCRCaption, "lblCRCaption");
            this.lblCRCaption.Name = "lblCRCaption";
            // 
            // grdCP
            // 
            gridLevelNode1.RelationName = "Level1";
            this.grdCP.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            resources.ApplyResources(this.grdCP, "grdCP");
            this.grdCP.MainView = this.CPgridView;
            this.grdCP.Name = "grdCP";
            this.grdCP.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riTextValueGC,
            this.riNumberEditGC,
            this.riTextEditGC,
            this.riDateEditGC,
            this.ribtnLov});
            this.grdCP.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.CPgridView});
            // 
            // CPgridView
            // 
            this.CPgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCPName,
            this.gcCPValue,
            this.gcCPDataType,
            this.gcCPDataWidth,
            this.gcDataTypeExternal,
            this.gcClassID,
            this.gcClassDesc,
            this.gcCharID});
            this.CPgridView.GridControl = this.grdCP;
            this.CPgridView.GroupCount = 1;
            this.CPgridView.Name = "CPgridView";
            this.CPgridView.OptionsView.ShowGroupPanel = false;
            this.CPgridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcClassDesc, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.CPgridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.CPgridView_FocusedRowChanged);
            // 
            // gcCPName
            // 
            resources.ApplyResources(this.gcCPName, "gcCPName");
            this.gcCPName.FieldName = "CHAR_NAME";
            this.gcCPName.Name = "gcCPName";
            this.gcCPName.OptionsColumn.AllowEdit = false;
            this.gcCPName.OptionsColumn.AllowFocus = false;
            this.gcCPName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcCPName.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCPName.OptionsColumn.AllowMove = false;
            this.gcCPName.OptionsColumn.ReadOnly = true;
            this.gcCPName.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCPName.OptionsFilter.AllowAutoFilter = false;
            this.gcCPName.OptionsFilter.AllowFilter = false;
            // 
            // gcCPValue
            // 
            resources.ApplyResources(this.gcCPValue, "gcCPValue");
            this.gcCPValue.ColumnEdit = this.riTextValueGC;
            this.gcCPValue.FieldName = "CHAR_VALUE";
            this.gcCPValue.Name = "gcCPValue";
            this.gcCPValue.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcCPValue.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCPValue.OptionsColumn.AllowMove = false;
            this.gcCPValue.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcCPValue.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCPValue.OptionsFilter.AllowAutoFilter = false;
            this.gcCPValue.OptionsFilter.AllowFilter = false;
            // 
            // riTextValueGC
            // 
            resources.ApplyResources(this.riTextValueGC, "riTextValueGC");
            this.riTextValueGC.MaxLength = 1024;
            this.riTextValueGC.Name = "riTextValueGC";
            this.riTextValueGC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.riTextValueGC_KeyDown);
            // 
            // gcCPDataType
            // 
            resources.ApplyResources(this.gcCPDataType, "gcCPDataType");
            this.gcCPDataType.FieldName = "DATA_TYPE";
            this.gcCPDataType.Name = "gcCPDataType";
            this.gcCPDataType.OptionsColumn.AllowEdit = false;
            this.gcCPDataType.OptionsColumn.AllowFocus = false;
            this.gcCPDataType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcCPDataType.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCPDataType.OptionsColumn.AllowMove = false;
            this.gcCPDataType.OptionsColumn.ReadOnly = true;
            this.gcCPDataType.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCPDataType.OptionsFilter.AllowAutoFilter = false;
            this.gcCPDataType.OptionsFilter.AllowFilter = false;
            // 
            // gcCPDataWidth
            // 
            resources.ApplyResources(this.gcCPDataWidth, "gcCPDataWidth");
            this.gcCPDataWidth.FieldName = "FIELD_SIZE";
            this.gcCPDataWidth.Name = "gcCPDataWidth";
            this.gcCPDataWidth.OptionsColumn.AllowEdit = false;
            this.gcCPDataWidth.OptionsColumn.AllowFocus = false;
            this.gcCPDataWidth.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcCPDataWidth.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCPDataWidth.OptionsColumn.AllowMove = false;
            this.gcCPDataWidth.OptionsColumn.ReadOnly = true;
            this.gcCPDataWidth.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCPDataWidth.OptionsFilter.AllowAutoFilter = false;
            this.gcCPDataWidth.OptionsFilter.AllowFilter = false;
            // 
            // gcDataTypeExternal
            // 
            resources.ApplyResources(this.gcDataTypeExternal, "gcDataTypeExternal");
            this.gcDataTypeExternal.FieldName = "DATA_TYPE_EXTERNAL";
            this.gcDataTypeExternal.Name = "gcDataTypeExternal";
            this.gcDataTypeExternal.OptionsColumn.AllowEdit = false;
            this.gcDataTypeExternal.OptionsColumn.AllowFocus = false;
            this.gcDataTypeExternal.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcDataTypeExternal.OptionsColumn.AllowIncrementalSearch = false;
            this.gcDataTypeExternal.OptionsColumn.AllowMove = false;
            this.gcDataTypeExternal.OptionsColumn.ReadOnly = true;
            this.gcDataTypeExternal.OptionsColumn.ShowInCustomizationForm = false;
            this.gcDataTypeExternal.OptionsFilter.AllowAutoFilter = false;
            this.gcDataTypeExternal.OptionsFilter.AllowFilter = false;
            // 
            // gcClassID
            // 
            resources.ApplyResources(this.gcClassID, "gcClassID");
            this.gcClassID.FieldName = "CLASS_ID";
            this.gcClassID.Name = "gcClassID";
            this.gcClassID.OptionsColumn.AllowEdit = false;
            this.gcClassID.OptionsColumn.AllowFocus = false;
            this.gcClassID.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcClassID.OptionsColumn.AllowIncrementalSearch = false;
            this.gcClassID.OptionsColumn.AllowMove = false;
            this.gcClassID.OptionsColumn.ReadOnly = true;
            this.gcClassID.OptionsColumn.ShowInCustomizationForm = false;
            this.gcClassID.OptionsFilter.AllowAutoFilter = false;
            this.gcClassID.OptionsFilter.AllowFilter = false;
            // 
            // gcClassDesc
            // 
            resources.ApplyResources(this.gcClassDesc, "gcClassDesc");
            this.gcClassDesc.FieldName = "CLASS_NAME";
            this.gcClassDesc.Name = "gcClassDesc";
            this.gcClassDesc.OptionsColumn.AllowEdit = false;
            this.gcClassDesc.OptionsColumn.AllowFocus = false;
            this.gcClassDesc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcClassDesc.OptionsColumn.AllowIncrementalSearch = false;
            this.gcClassDesc.OptionsColumn.AllowMove = false;
            this.gcClassDesc.OptionsColumn.ReadOnly = true;
            this.gcClassDesc.OptionsColumn.ShowInCustomizationForm = false;
            this.gcClassDesc.OptionsFilter.AllowAutoFilter = false;
            // 
            // gcCharID
            // 
            resources.ApplyResources(this.gcCharID, "gcCharID");
            this.gcCharID.FieldName = "CHAR_ID";
            this.gcCharID.Name = "gcCharID";
            this.gcCharID.OptionsColumn.AllowEdit = false;
            this.gcCharID.OptionsColumn.AllowFocus = false;
            this.gcCharID.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcCharID.OptionsColumn.AllowIncrementalSearch = false;
            this.gcCharID.OptionsColumn.AllowMove = false;
            this.gcCharID.OptionsColumn.ReadOnly = true;
            this.gcCharID.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCharID.OptionsFilter.AllowAutoFilter = false;
            this.gcCharID.OptionsFilter.AllowFilter = false;
            // 
            // riNumberEditGC
            // 
            resources.ApplyResources(this.riNumberEditGC, "riNumberEditGC");
            this.riNumberEditGC.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riNumberEditGC.Name = "riNumberEditGC";
            this.riNumberEditGC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.riNumberEditGC_KeyDown);
            // 
            // riTextEditGC
            // 
            resources.ApplyResources(this.riTextEditGC, "riTextEditGC");
            this.riTextEditGC.Name = "riTextEditGC";
            this.riTextEditGC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.riTextEditGC_KeyDown);
            // 
            // riDateEditGC
            // 
            resources.ApplyResources(this.riDateEditGC, "riDateEditGC");
            this.riDateEditGC.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riDateEditGC.Buttons"))))});
            this.riDateEditGC.Name = "riDateEditGC";
            // 
            // riDateEditGC.VistaTimeProperties
            // 
            this.riDateEditGC.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riDateEditGC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.riDateEditGC_KeyDown);
            // 
            // ribtnLov
            // 
            resources.ApplyResources(this.ribtnLov, "ribtnLov");
            this.ribtnLov.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnLov.Name = "ribtnLov";
            this.ribtnLov.Click += new System.EventHandler(this.ribtnLov_Click);
            // 
            // btnChangeRequest
            // 
            resources.ApplyResources(this.btnChangeRequest, "btnChangeRequest");
            this.btnChangeRequest.Name = "btnChangeRequest";
            this.btnChangeRequest.Click += new System.EventHandler(this.btnChangeRequest_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtChangeRequest
            // 
            resources.ApplyResources(this.txtChangeRequest, "txtChangeRequest");
            this.txtChangeRequest.Name = "txtChangeRequest";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtDCRObjectNo
            // 
            resources.ApplyResources(this.txtDCRObjectNo, "txtDCRObjectNo");
            this.txtDCRObjectNo.Name = "txtDCRObjectNo";
            this.txtDCRObjectNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // dtpDCRraisedOn2
            // 
            resources.ApplyResources(this.dtpDCRraisedOn2, "dtpDCRraisedOn2");
            this.dtpDCRraisedOn2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDCRraisedOn2.Name = "dtpDCRraisedOn2";
            this.dtpDCRraisedOn2.ShowCheckBox = true;
            // 
            // lblDCRRaisedOn
            // 
            resources.ApplyResources(this.lblDCRRaisedOn, "lblDCRRaisedOn");
            this.lblDCRRaisedOn.Name = "lblDCRRaisedOn";
            // 
            // txtDCRObjectcRevNo
            // 
            resources.ApplyResources(this.txtDCRObjectcRevNo, "txtDCRObjectcRevNo");
            this.txtDCRObjectcRevNo.Name = "txtDCRObjectcRevNo";
            this.txtDCRObjectcRevNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lblDCRraisedBy
            // 
            resources.ApplyResources(this.lblDCRraisedBy, "lblDCRraisedBy");
            this.lblDCRraisedBy.Name = "lblDCRraisedBy";
            // 
            // txtDCRraisedBy
            // 
            resources.ApplyResources(this.txtDCRraisedBy, "txtDCRraisedBy");
            this.txtDCRraisedBy.Name = "txtDCRraisedBy";
            this.txtDCRraisedBy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lblOjectRevNo
            // 
            resources.ApplyResources(this.lblOjectRevNo, "lblOjectRevNo");
            this.lblOjectRevNo.Name = "lblOjectRevNo";
            // 
            // dtpDCRraisedOn
            // 
            resources.ApplyResources(this.dtpDCRraisedOn, "dtpDCRraisedOn");
            this.dtpDCRraisedOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDCRraisedOn.Name = "dtpDCRraisedOn";
            this.dtpDCRraisedOn.ShowCheckBox = true;
            // 
            // lblDCRdocNo
            // 
            resources.ApplyResources(this.lblDCRdocNo, "lblDCRdocNo");
            this.lblDCRdocNo.Name = "lblDCRdocNo";
            // 
            // chkDCRsPending
            // 
            resources.ApplyResources(this.chkDCRsPending, "chkDCRsPending");
            this.chkDCRsPending.Name = "chkDCRsPending";
            // 
            // chkDCRsContainMyReq
            // 
            resources.ApplyResources(this.chkDCRsContainMyReq, "chkDCRsContainMyReq");
            this.chkDCRsContainMyReq.Name = "chkDCRsContainMyReq";
            // 
            // pnlDCRDetails
            // 
            this.pnlDCRDetails.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.pnlDCRDetails, "pnlDCRDetails");
            this.pnlDCRDetails.Name = "pnlDCRDetails";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lblMessage);
            this.splitContainer1.Panel1.Controls.Add(this.nudMaxRecords);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // nudMaxRecords
            // 
            resources.ApplyResources(this.nudMaxRecords, "nudMaxRecords");
            this.nudMaxRecords.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudMaxRecords.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxRecords.Name = "nudMaxRecords";
            this.nudMaxRecords.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xtlDCRSearch);
            this.panel1.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // xtlDCRSearch
            // 
            this.xtlDCRSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcDCRId,
            this.tlcRefNo,
            this.tlcStatus,
            this.tlcObjectNo,
            this.tlcObject_type,
            this.tlcRevno,
            this.tcCNRefNo,
            this.tlcraisedPerson,
            this.tlcraisdOn,
            this.tlcUserRevisionNo,
            this.tlcDESC_OF_CHANGE_NEEDED});
            resources.ApplyResources(this.xtlDCRSearch, "xtlDCRSearch");
            this.xtlDCRSearch.Name = "xtlDCRSearch";
            this.xtlDCRSearch.OptionsBehavior.Editable = false;
            this.xtlDCRSearch.OptionsMenu.EnableColumnMenu = false;
            this.xtlDCRSearch.OptionsMenu.EnableFooterMenu = false;
            this.xtlDCRSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlDCRSearch.OptionsSelection.MultiSelect = true;
            this.xtlDCRSearch.OptionsView.AutoWidth = false;
            this.xtlDCRSearch.OptionsView.ShowRoot = false;
            this.xtlDCRSearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riieStatus});
            this.xtlDCRSearch.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlDCRSearch_AfterFocusNode);
            this.xtlDCRSearch.SelectionChanged += new System.EventHandler(this.xtlDCRSearch_SelectionChanged);
            this.xtlDCRSearch.Click += new System.EventHandler(this.xtlDCRSearch_Click_1);
            this.xtlDCRSearch.DoubleClick += new System.EventHandler(this.xtlDCRSearch_DoubleClick);
            this.xtlDCRSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlDCRSearch_MouseDoubleClick);
            this.xtlDCRSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlDCRSearch_MouseDown);
            this.xtlDCRSearch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlDCRSearch_MouseUp);
            // 
            // tlcDCRId
            // 
            resources.ApplyResources(this.tlcDCRId, "tlcDCRId");
            this.tlcDCRId.FieldName = "CR_ID";
            this.tlcDCRId.Name = "tlcDCRId";
            this.tlcDCRId.OptionsColumn.AllowEdit = false;
            this.tlcDCRId.OptionsColumn.AllowFocus = false;
            this.tlcDCRId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDCRId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcRefNo
            // 
            resources.ApplyResources(this.tlcRefNo, "tlcRefNo");
            this.tlcRefNo.FieldName = "CR_REF_NO";
            this.tlcRefNo.Name = "tlcRefNo";
            this.tlcRefNo.OptionsColumn.AllowEdit = false;
            this.tlcRefNo.OptionsColumn.AllowFocus = false;
            this.tlcRefNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRefNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcStatus
            // 
            resources.ApplyResources(this.tlcStatus, "tlcStatus");
            this.tlcStatus.ColumnEdit = this.riieStatus;
            this.tlcStatus.FieldName = "STATUS";
            this.tlcStatus.Name = "tlcStatus";
            this.tlcStatus.OptionsColumn.AllowEdit = false;
            this.tlcStatus.OptionsColumn.AllowFocus = false;
            this.tlcStatus.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcStatus.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // riieStatus
            // 
            resources.ApplyResources(this.riieStatus, "riieStatus");
            this.riieStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riieStatus.Buttons"))))});
            this.riieStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riieStatus.Items"), resources.GetObject("riieStatus.Items1"), ((int)(resources.GetObject("riieStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riieStatus.Items3"), resources.GetObject("riieStatus.Items4"), ((int)(resources.GetObject("riieStatus.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riieStatus.Items6"), resources.GetObject("riieStatus.Items7"), ((int)(resources.GetObject("riieStatus.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riieStatus.Items9"), resources.GetObject("riieStatus.Items10"), ((int)(resources.GetObject("riieStatus.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riieStatus.Items12"), resources.GetObject("riieStatus.Items13"), ((int)(resources.GetObject("riieStatus.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riieStatus.Items15"), resources.GetObject("riieStatus.Items16"), ((int)(resources.GetObject("riieStatus.Items17"))))});
            this.riieStatus.Name = "riieStatus";
            // 
            // tlcObjectNo
            // 
            resources.ApplyResources(this.tlcObjectNo, "tlcObjectNo");
            this.tlcObjectNo.FieldName = "OBJECT_NO";
            this.tlcObjectNo.Name = "tlcObjectNo";
            this.tlcObjectNo.OptionsColumn.AllowEdit = false;
            this.tlcObjectNo.OptionsColumn.AllowFocus = false;
            this.tlcObjectNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcObjectNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcObject_type
            // 
            resources.ApplyResources(this.tlcObject_type, "tlcObject_type");
            this.tlcObject_type.FieldName = "OBJECT_TYPE";
            this.tlcObject_type.Name = "tlcObject_type";
            // 
            // tlcRevno
            // 
            resources.ApplyResources(this.tlcRevno, "tlcRevno");
            this.tlcRevno.FieldName = "REVISION_NO";
            this.tlcRevno.Name = "tlcRevno";
            this.tlcRevno.OptionsColumn.AllowEdit = false;
            this.tlcRevno.OptionsColumn.AllowFocus = false;
            this.tlcRevno.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRevno.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tcCNRefNo
            // 
            resources.ApplyResources(this.tcCNRefNo, "tcCNRefNo");
            this.tcCNRefNo.FieldName = "DCN_REF_NO";
            this.tcCNRefNo.Name = "tcCNRefNo";
            // 
            // tlcraisedPerson
            // 
            resources.ApplyResources(this.tlcraisedPerson, "tlcraisedPerson");
            this.tlcraisedPerson.FieldName = "RAISED_BY";
            this.tlcraisedPerson.Name = "tlcraisedPerson";
            this.tlcraisedPerson.OptionsColumn.AllowEdit = false;
            this.tlcraisedPerson.OptionsColumn.AllowFocus = false;
            this.tlcraisedPerson.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcraisedPerson.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcraisdOn
            // 
            resources.ApplyResources(this.tlcraisdOn, "tlcraisdOn");
            this.tlcraisdOn.FieldName = "RAISED_ON";
            this.tlcraisdOn.Name = "tlcraisdOn";
            this.tlcraisdOn.OptionsColumn.AllowEdit = false;
            this.tlcraisdOn.OptionsColumn.AllowFocus = false;
            // 
            // tlcUserRevisionNo
            // 
            resources.ApplyResources(this.tlcUserRevisionNo, "tlcUserRevisionNo");
            this.tlcUserRevisionNo.FieldName = "REV_NO_VALUE";
            this.tlcUserRevisionNo.Name = "tlcUserRevisionNo";
            this.tlcUserRevisionNo.OptionsColumn.AllowEdit = false;
            this.tlcUserRevisionNo.OptionsColumn.AllowFocus = false;
            this.tlcUserRevisionNo.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUserRevisionNo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDESC_OF_CHANGE_NEEDED
            // 
            resources.ApplyResources(this.tlcDESC_OF_CHANGE_NEEDED, "tlcDESC_OF_CHANGE_NEEDED");
            this.tlcDESC_OF_CHANGE_NEEDED.FieldName = "DESC_OF_CHANGE_NEEDED";
            this.tlcDESC_OF_CHANGE_NEEDED.Name = "tlcDESC_OF_CHANGE_NEEDED";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkDCRsPending);
            this.panel2.Controls.Add(this.chkDCRsContainMyReq);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // frmSearchDCR
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlDCRDetails);
            this.Controls.Add(this.pnlAdvanced);
            this.Controls.Add(this.TS_DCR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "frmSearchDCR";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchDCR_FormClosing);
            this.Load += new System.EventHandler(this.frmSearchDCR_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchDCR_KeyDown);
            this.Resize += new System.EventHandler(this.frmSearchDCR_Resize);
            this.TS_DCR.ResumeLayout(false);
            this.TS_DCR.PerformLayout();
            this.pnlAdvanced.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CPgridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextValueGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumberEditGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEditGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEditGC.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEditGC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnLov)).EndInit();
            this.pnlDCRDetails.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecords)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlDCRSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riieStatus)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
