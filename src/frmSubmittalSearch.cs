/*
 * A modal search dialog that loads a limited number of submittals into a DevExpress grid and lets
 * the user pick one. Each row also carries its order number, transmittal type description and
 * report file name. On load it restores the saved grid layout, reads the row limit from system
 * configuration, runs the query, localises the UI and initialises CWEIManager, and on closing it
 * saves the layout back to the same XML file. A pick either closes the form so the caller can read
 * iSubmittal_id, or, when bCallforCommonSearch is true, opens the submittal through oTools and
 * keeps the form open.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Search {
    public class frmSubmittalSearch : Form {
        private ToolStrip tlsreport;
        private ToolStripButton tsbSelect;
        private ToolStripButton tblExport;
        private ToolStripButton tblCancel;
        private GridControl grdSubmittal;
        private GridView gvSubmittal;
        private DevExpress.XtraGrid.Columns.GridColumn gcSubmittal_id;
        private DevExpress.XtraGrid.Columns.GridColumn gcSubmittal_No;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrder_id;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrderNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcSubmittal_type;
        private DevExpress.XtraGrid.Columns.GridColumn gcTransmittalNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcSubmitted_by;
        private DevExpress.XtraGrid.Columns.GridColumn gcSubmittedOn;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreatedOn;
        private DevExpress.XtraGrid.Columns.GridColumn gcCompletedBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcCompletedOn;
        private GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiStatus;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox txtNoOfResults;
        private ToolStripLabel toolStripLabel2;
        private ToolStripButton tsbRefresh;

        /// <summary>
        /// -1 means nothing picked; Cancel resets it to -1 and SelectSubmittal sets it from the
        /// SUBMITTAL_ID column of the selected row.
        /// </summary>
        public int iSubmittal_id = -1;
        private Shared.Tools oTools = null;
        private DataSet oDsSubmittals = new DataSet();
        /// <summary>
        /// Substituted into the query's TOP clause; DisplaySubmittals replaces zero or negative
        /// values with 100 before querying.
        /// </summary>
        private int iNumberofSearchResults = 100;
        /// <summary>
        /// When true, a pick opens the submittal for viewing instead of closing the form.
        /// </summary>
        public bool bCallforCommonSearch = false;
        /// <summary>
        /// Layout file beside the executable, shared by every instance of this form: read on Load,
        /// written on FormClosing.
        /// </summary>
        private string sCurrentViewFilePath = Application.StartupPath + "\\SubmittalSearchGridView.XML";
        private IContainer components = null;

        /// <summary>
        /// Leaves oTools null, while the load, query and message paths all read oTools, which only
        /// the overload below sets.
        /// </summary>
        public frmSubmittalSearch() {
            InitializeComponent();
        }

        public frmSubmittalSearch(ref Shared.Tools roTools) {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Order matters: the layout is restored before data binds, and the limit is read before
        /// DisplaySubmittals uses it.
        /// </summary>
        private void frmSubmittalSearch_Load(object sender, EventArgs e) {
            try {
                if (File.Exists(sCurrentViewFilePath)) {
                    gvSubmittal.RestoreLayoutFromXml(sCurrentViewFilePath);
                }
                string sConfiguredResults = oTools.get_SysConfigData(Shared.Tools.SysConfig_FieldName.NumberOfSearchResults).ToString();
                // An empty configured value falls back to 100; otherwise the raw value is
                // converted, so "250" gives a limit of 250.
                if (sConfiguredResults == "") {
                    txtNoOfResults.Text = "100";
                    iNumberofSearchResults = 100;
                } else {
                    iNumberofSearchResults = Convert.ToInt32(oTools.get_SysConfigData(Shared.Tools.SysConfig_FieldName.NumberOfSearchResults));
                }
                // For a configured 0 the box shows "100" while the field stays 0 until
                // DisplaySubmittals corrects it to 100.
                if (iNumberofSearchResults > 0) {
                    txtNoOfResults.Text = iNumberofSearchResults.ToString();
                } else {
                    txtNoOfResults.Text = "100";
                }
                DisplaySubmittals();
                Localise();

                Shared.CWEIManager oManager = new Shared.CWEIManager(ref oTools);
                object oForm = this;
                string sError = string.Empty;
                // Identifies this form to the manager by the module file name and the form's Name;
                // sError is not inspected afterwards.
                oManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oForm, ref sError);
            } catch (Exception ex) {
                // The message box and log entry appear only for exceptions with non-empty text; a
                // failure while logging is swallowed so the handler itself cannot throw.
                if (ex.Message.Length > 0) {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4357"), 1900012, true) + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Submittal");
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Applies UI customisation keyed by the assembly name; any exception is ignored, so the
        /// form keeps its resource texts if customisation fails.
        /// </summary>
        private void Localise() {
            Shared.CGuiApi oGuiApi = null;
            Form oForm = null;
            string sError = string.Empty;
            try {
                try {
                    oForm = this;
                    oGuiApi = new Shared.CGuiApi();
                    oGuiApi.CustomiseUI(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name, ref oForm, ref sError);
                } catch {
                }
            } finally {
                oGuiApi = null;
            }
        }

        /// <summary>
        /// Rebuilds the grid's data source from a fresh query; used by Load, Refresh and the Enter
        /// key in the limit box.
        /// </summary>
        private void DisplaySubmittals() {
            string[] sQueries = new string[1];
            string sError = string.Empty;
            int iResult = -1;
            try {
                if (iNumberofSearchResults <= 0) iNumberofSearchResults = 100;
                // A new DataSet on each call keeps a refresh from stacking tables from earlier
                // queries.
                oDsSubmittals = new DataSet();
                // The text before SELECT is passed to GetData unchanged. Inner joins drop
                // submittals with no matching order or transmittal type; the left join keeps those
                // without a report file. With a limit of 250 this reads "SELECT TOP 250 ... ORDER
                // BY SUBMITTAL_REF_NO".
                sQueries[0] = string.Format(@"*,SELECT TOP {0} SM.SUBMITTAL_ID,SM.SUBMITTAL_REF_NO,SM.SUBMITTAL_DESC,SM.SUBMITTAL_TYPE,SM.SUBMITTAL_STATUS,
                            SM.ORDER_ID,SM.CREATED_BY,SM.CREATED_ON,SM.SUBMITTED_BY,SM.SUBMITTED_ON,SM.COMPLETED_BY,SM.COMPLETED_ON,
                            SM.REPORT_FILE_ID,SM.EXT_AGENCY_TRN_NO,SM.LAST_EDITED_BY ,SM.LAST_EDITED_ON,
                            OM.ORDER_NO,TTM.TRANS_DESC, FI.ORIGINAL_F_NAME
                            FROM SUBMITTAL_MST SM
                            INNER JOIN ORDER_MASTER OM on OM.ORDER_ID=SM.ORDER_ID
                            INNER JOIN TRANSMITTAL_TYPE_MSTR TTM ON TTM.TRANS_CODE=SM.SUBMITTAL_TYPE
                            LEFT JOIN FILE_INDEX FI ON FI.FILE_ID=SM.REPORT_FILE_ID 
                            ORDER BY SUBMITTAL_REF_NO ", iNumberofSearchResults);
                // Any result other than 1 shows the returned error and returns, leaving the
                // previous data source bound.
                iResult = oTools.GetData(oTools.Native, sQueries, ref oDsSubmittals, ref sError);
                if (iResult != 1) {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (oDsSubmittals != null && oDsSubmittals.Tables.Count > 0) {
                    // Grid columns bind to this table by their FieldName, so renaming a selected
                    // column breaks the matching grid column.
                    grdSubmittal.DataSource = oDsSubmittals.Tables[0];
                }
            } catch (Exception ex) {
                if (ex.Message.Length > 0) {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4357"), 1900012, true) + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Submittal");
                    } catch {
                    }
                }
            }
        }

        private void tsbSelect_Click(object sender, EventArgs e) {
            SelectSubmittal();
        }

        /// <summary>
        /// Suggests a timestamped file name, exports the grid view to that path, and then opens the
        /// file with its associated program if it was written.
        /// </summary>
        private void tblExport_Click(object sender, EventArgs e) {
            try {
                SaveFileDialog oSaveDialog = new SaveFileDialog();
                oSaveDialog.RestoreDirectory = true;
                oSaveDialog.OverwritePrompt = true;
                oSaveDialog.CheckFileExists = false;
                oSaveDialog.CheckPathExists = false;
                oSaveDialog.FileName = "SubmittalList Search Results - " + DateTime.Now.ToString("dd-MMM-yyyy HHmmssnn") + ".XLS";
                if (oSaveDialog.ShowDialog() == DialogResult.OK) {
                    string sFileName = oSaveDialog.FileName;
                    gvSubmittal.ExportToXls(sFileName);
                    if (File.Exists(sFileName)) {
                        System.Diagnostics.Process.Start(sFileName);
                    }
                }
            } catch (Exception ex) {
                if (ex.Message.Length > 0) {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4357"), 1900012, true) + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Submittal");
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Resetting to -1 tells the caller that nothing was picked, even after an earlier pick in
        /// bCallforCommonSearch mode.
        /// </summary>
        private void tblCancel_Click(object sender, EventArgs e) {
            iSubmittal_id = -1;
            Close();
        }

        private void gvSubmittal_DoubleClick(object sender, EventArgs e) {
            SelectSubmittal();
        }

        /// <summary>
        /// An empty grid returns silently. No selection, more than one selected row (MultiSelect is
        /// on) or no focused value all show the same message.
        /// </summary>
        private void SelectSubmittal() {
            try {
                GridView oView = grdSubmittal.DefaultView as GridView;
                if (oView.RowCount == 0) {
                    return;
                }
                if (oView.SelectedRowsCount == 0) {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_9260"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (gvSubmittal.FocusedValue == null || oView.SelectedRowsCount > 1) {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_9260"), 713010, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Reads the first selected row; for a SUBMITTAL_ID of 57 this sets iSubmittal_id
                // to 57.
                DataRow oRow = oView.GetDataRow(oView.GetSelectedRows()[0]);
                if (oRow != null) {
                    iSubmittal_id = oTools.ConvertToInt(oRow["SUBMITTAL_ID"].ToString());
                }
                // If no row is found, iSubmittal_id keeps its earlier value, so the close
                // condition tests whatever was last set.
                if (iSubmittal_id > 0 && !bCallforCommonSearch) {
                    Close();
                }
                // In this mode the form stays open so several submittals can be opened one after
                // another.
                if (bCallforCommonSearch) {
                    oTools.oIShowObj.ShowDocSubmittal(iSubmittal_id, 0);
                }
            } catch (Exception ex) {
                if (ex.Message.Length > 0) {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4357"), 1900012, true) + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Submittal");
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Only Enter with numeric text applies a new limit. Numeric text without Enter and empty
        /// text do nothing.
        /// </summary>
        private void txtNoOfResults_KeyUp(object sender, KeyEventArgs e) {
            try {
                if (Shared.Tools.IsNumeric(txtNoOfResults.Text.ToString().Trim()) && e.KeyCode == Keys.Return) {
                    // Rounds through double, so "150.7" becomes 151 before it is stored and
                    // queried; an overflow is swallowed by the empty catch.
                    txtNoOfResults.Text = Convert.ToInt32(Convert.ToDouble(txtNoOfResults.Text.ToString().Trim())).ToString();
                    iNumberofSearchResults = oTools.ConvertToInt(txtNoOfResults.Text);
                    DisplaySubmittals();
                } else if (!Shared.Tools.IsNumeric(txtNoOfResults.Text.ToString().Trim()) && txtNoOfResults.Text.ToString().Trim() != "") {
                    txtNoOfResults.Text = iNumberofSearchResults.ToString();
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_935"), 1500058, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            } catch {
            }
        }

        /// <summary>
        /// Requeries with the current limit; DisplaySubmittals handles its own errors, so this
        /// catch sees little.
        /// </summary>
        private void tsbRefresh_Click(object sender, EventArgs e) {
            try {
                DisplaySubmittals();
            } catch (Exception ex) {
                if (ex.Message.Length > 0) {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4357"), 1900012, true) + ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try {
                        oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Submittal");
                    } catch {
                    }
                }
            }
        }

        /// <summary>
        /// Saves the layout before UIOperations.Close; a failure in either is logged under the
        /// "Document" category and does not cancel closing.
        /// </summary>
        private void frmSubmittalSearch_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                gvSubmittal.SaveLayoutToXml(sCurrentViewFilePath);
                Shared.UIOperations.Close(this.Text, this);
            } catch (Exception ex) {
                try {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmSubmittalSearch_FormClosing", this.Name, "Document");
                } catch {
                }
            }
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and a read-only grid with multi-row selection and an auto-filter row.
        /// The two id columns are hidden from the customization form, the three date columns show
        /// as dd-MMM-yyyy hh:mm tt, and the status column shows image combo items read from
        /// resources.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSubmittalSearch));
            this.tlsreport = new ToolStrip();
            this.tsbSelect = new ToolStripButton();
            this.tblExport = new ToolStripButton();
            this.tsbRefresh = new ToolStripButton();
            this.tblCancel = new ToolStripButton();
            this.txtNoOfResults = new ToolStripTextBox();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripLabel2 = new ToolStripLabel();
            this.grdSubmittal = new GridControl();
            this.gvSubmittal = new GridView();
            this.gcSubmittal_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSubmittal_No = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrder_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrderNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gcSubmittal_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcTransmittalNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSubmitted_by = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSubmittedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreatedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCreatedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCompletedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCompletedOn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new GridView();
            this.tlsreport.SuspendLayout();
            ((ISupportInitialize)(this.grdSubmittal)).BeginInit();
            ((ISupportInitialize)(this.gvSubmittal)).BeginInit();
            ((ISupportInitialize)(this.rpiStatus)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tlsreport
            // 
            this.tlsreport.BackColor = SystemColors.ControlLight;
            this.tlsreport.Items.AddRange(new ToolStripItem[] {
            this.tsbSelect,
            this.tblExport,
            this.tsbRefresh,
            this.tblCancel,
            this.txtNoOfResults,
            this.toolStripLabel1,
            this.toolStripLabel2});
            resources.ApplyResources(this.tlsreport, "tlsreport");
            this.tlsreport.Name = "tlsreport";
            // 
            // tsbSelect
            // 
            resources.ApplyResources(this.tsbSelect, "tsbSelect");
            this.tsbSelect.Image = global::Search.Properties.Resources.toolStripButton1_Image;
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Click += new EventHandler(this.tsbSelect_Click);
            // 
            // tblExport
            // 
            resources.ApplyResources(this.tblExport, "tblExport");
            this.tblExport.Image = global::Search.Properties.Resources.Import_from_Excel;
            this.tblExport.Name = "tblExport";
            this.tblExport.Click += new EventHandler(this.tblExport_Click);
            // 
            // tsbRefresh
            // 
            this.tsbRefresh.Image = global::Search.Properties.Resources.Button_Refresh_icon;
            resources.ApplyResources(this.tsbRefresh, "tsbRefresh");
            this.tsbRefresh.Name = "tsbRefresh";
            this.tsbRefresh.Click += new EventHandler(this.tsbRefresh_Click);
            // 
            // tblCancel
            // 
            resources.ApplyResources(this.tblCancel, "tblCancel");
            this.tblCancel.Image = global::Search.Properties.Resources.btnClose_Image;
            this.tblCancel.Name = "tblCancel";
            this.tblCancel.Click += new EventHandler(this.tblCancel_Click);
            // 
            // txtNoOfResults
            // 
            this.txtNoOfResults.Alignment = ToolStripItemAlignment.Right;
            this.txtNoOfResults.Name = "txtNoOfResults";
            resources.ApplyResources(this.txtNoOfResults, "txtNoOfResults");
            this.txtNoOfResults.KeyUp += new KeyEventHandler(this.txtNoOfResults_KeyUp);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Alignment = ToolStripItemAlignment.Right;
            this.toolStripLabel2.Name = "toolStripLabel2";
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            // 
            // grdSubmittal
            // 
            resources.ApplyResources(this.grdSubmittal, "grdSubmittal");
            this.grdSubmittal.MainView = this.gvSubmittal;
            this.grdSubmittal.Name = "grdSubmittal";
            this.grdSubmittal.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiStatus});
            this.grdSubmittal.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSubmittal,
            this.gridView1});
            // 
            // gvSubmittal
            // 
            this.gvSubmittal.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSubmittal_id,
            this.gcSubmittal_No,
            this.gcOrder_id,
            this.gcOrderNo,
            this.gcStatus,
            this.gcSubmittal_type,
            this.gcTransmittalNo,
            this.gcSubmitted_by,
            this.gcSubmittedOn,
            this.gcCreatedBy,
            this.gcCreatedOn,
            this.gcCompletedBy,
            this.gcCompletedOn});
            this.gvSubmittal.GridControl = this.grdSubmittal;
            this.gvSubmittal.Name = "gvSubmittal";
            this.gvSubmittal.OptionsBehavior.Editable = false;
            this.gvSubmittal.OptionsPrint.AutoWidth = false;
            this.gvSubmittal.OptionsSelection.MultiSelect = true;
            this.gvSubmittal.OptionsView.ColumnAutoWidth = false;
            this.gvSubmittal.OptionsView.ShowAutoFilterRow = true;
            this.gvSubmittal.DoubleClick += new EventHandler(this.gvSubmittal_DoubleClick);
            // 
            // gcSubmittal_id
            // 
            resources.ApplyResources(this.gcSubmittal_id, "gcSubmittal_id");
            this.gcSubmittal_id.FieldName = "SUBMITTAL_ID";
            this.gcSubmittal_id.Name = "gcSubmittal_id";
            this.gcSubmittal_id.OptionsColumn.ReadOnly = true;
            this.gcSubmittal_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcSubmittal_No
            // 
            resources.ApplyResources(this.gcSubmittal_No, "gcSubmittal_No");
            this.gcSubmittal_No.FieldName = "SUBMITTAL_REF_NO";
            this.gcSubmittal_No.Name = "gcSubmittal_No";
            this.gcSubmittal_No.OptionsColumn.ReadOnly = true;
            // 
            // gcOrder_id
            // 
            resources.ApplyResources(this.gcOrder_id, "gcOrder_id");
            this.gcOrder_id.FieldName = "ORDER_ID";
            this.gcOrder_id.Name = "gcOrder_id";
            this.gcOrder_id.OptionsColumn.ReadOnly = true;
            this.gcOrder_id.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcOrderNo
            // 
            resources.ApplyResources(this.gcOrderNo, "gcOrderNo");
            this.gcOrderNo.FieldName = "ORDER_NO";
            this.gcOrderNo.Name = "gcOrderNo";
            this.gcOrderNo.OptionsColumn.ReadOnly = true;
            // 
            // gcStatus
            // 
            resources.ApplyResources(this.gcStatus, "gcStatus");
            this.gcStatus.ColumnEdit = this.rpiStatus;
            this.gcStatus.FieldName = "SUBMITTAL_STATUS";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.OptionsColumn.ReadOnly = true;
            // 
            // rpiStatus
            // 
            resources.ApplyResources(this.rpiStatus, "rpiStatus");
            this.rpiStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiStatus.Buttons"))))});
            this.rpiStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStatus.Items"), resources.GetObject("rpiStatus.Items1"), ((int)(resources.GetObject("rpiStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStatus.Items3"), resources.GetObject("rpiStatus.Items4"), ((int)(resources.GetObject("rpiStatus.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiStatus.Items6"), resources.GetObject("rpiStatus.Items7"), ((int)(resources.GetObject("rpiStatus.Items8"))))});
            this.rpiStatus.Name = "rpiStatus";
            // 
            // gcSubmittal_type
            // 
            resources.ApplyResources(this.gcSubmittal_type, "gcSubmittal_type");
            this.gcSubmittal_type.FieldName = "SUBMITTAL_TYPE";
            this.gcSubmittal_type.Name = "gcSubmittal_type";
            this.gcSubmittal_type.OptionsColumn.ReadOnly = true;
            // 
            // gcTransmittalNo
            // 
            resources.ApplyResources(this.gcTransmittalNo, "gcTransmittalNo");
            this.gcTransmittalNo.FieldName = "EXT_AGENCY_TRN_NO";
            this.gcTransmittalNo.Name = "gcTransmittalNo";
            this.gcTransmittalNo.OptionsColumn.ReadOnly = true;
            // 
            // gcSubmitted_by
            // 
            resources.ApplyResources(this.gcSubmitted_by, "gcSubmitted_by");
            this.gcSubmitted_by.FieldName = "SUBMITTED_BY";
            this.gcSubmitted_by.Name = "gcSubmitted_by";
            this.gcSubmitted_by.OptionsColumn.ReadOnly = true;
            // 
            // gcSubmittedOn
            // 
            resources.ApplyResources(this.gcSubmittedOn, "gcSubmittedOn");
            this.gcSubmittedOn.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcSubmittedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcSubmittedOn.FieldName = "SUBMITTED_ON";
            this.gcSubmittedOn.Name = "gcSubmittedOn";
            this.gcSubmittedOn.OptionsColumn.ReadOnly = true;
            // 
            // gcCreatedBy
            // 
            resources.ApplyResources(this.gcCreatedBy, "gcCreatedBy");
            this.gcCreatedBy.FieldName = "CREATED_BY";
            this.gcCreatedBy.Name = "gcCreatedBy";
            this.gcCreatedBy.OptionsColumn.ReadOnly = true;
            // 
            // gcCreatedOn
            // 
            resources.ApplyResources(this.gcCreatedOn, "gcCreatedOn");
            this.gcCreatedOn.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcCreatedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcCreatedOn.FieldName = "CREATED_ON";
            this.gcCreatedOn.Name = "gcCreatedOn";
            this.gcCreatedOn.OptionsColumn.ReadOnly = true;
            // 
            // gcCompletedBy
            // 
            resources.ApplyResources(this.gcCompletedBy, "gcCompletedBy");
            this.gcCompletedBy.FieldName = "COMPLETED_BY";
            this.gcCompletedBy.Name = "gcCompletedBy";
            this.gcCompletedBy.OptionsColumn.ReadOnly = true;
            // 
            // gcCompletedOn
            // 
            resources.ApplyResources(this.gcCompletedOn, "gcCompletedOn");
            this.gcCompletedOn.DisplayFormat.FormatString = "dd-MMM-yyyy hh:mm tt";
            this.gcCompletedOn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.gcCompletedOn.FieldName = "COMPLETED_ON";
            this.gcCompletedOn.Name = "gcCompletedOn";
            this.gcCompletedOn.OptionsColumn.ReadOnly = true;
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdSubmittal;
            this.gridView1.Name = "gridView1";
            // 
            // frmSubmittalSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grdSubmittal);
            this.Controls.Add(this.tlsreport);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSubmittalSearch";
            this.FormClosing += new FormClosingEventHandler(this.frmSubmittalSearch_FormClosing);
            this.Load += new EventHandler(this.frmSubmittalSearch_Load);
            this.tlsreport.ResumeLayout(false);
            this.tlsreport.PerformLayout();
            ((ISupportInitialize)(this.grdSubmittal)).EndInit();
            ((ISupportInitialize)(this.gvSubmittal)).EndInit();
            ((ISupportInitialize)(this.rpiStatus)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
