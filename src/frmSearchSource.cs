/*
 * Lets the user pick one or more rows from SOURCE_MASTER. On load, Search or Clear, SearchSource
 * builds a SQL query from the code and name boxes, fetches rows into oDs through the shared Tools
 * object, and binds the first table's default view to the tree list. Typing in either box does not
 * query again: DynamicSearch narrows the rows already fetched by setting a RowFilter on that same
 * view. Selecting (Select button, or a double click seen in MouseUp) copies the chosen rows into
 * coDs and hides the form so the caller can read them. Both filtering and selection depend on oDs
 * and its SOURCE_CODE primary key, so SearchSource must run first, which Load does.
 */
#region ----- Using -----
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;

using Shared;

using WMsg;
#endregion

namespace Search
{
    /// <summary>
    /// This class is for searching Source Details
    /// </summary>    
    public class frmSearchSource : System.Windows.Forms.Form
    {
        #region ----- Instantiation -----

        /// <summary>
        /// Set only by the constructors that take a Tools argument; every query, message lookup and
        /// error log in this form goes through it.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Result of the latest SearchSource call, passed by ref to GetData to be filled. Its first
        /// table is both what the tree list shows and the row store that selection and filtering
        /// read from.
        /// </summary>
        private DataSet oDs;
        /// <summary>
        /// Mouse arguments saved on MouseDown and read back in MouseUp, which uses their position
        /// and click count rather than its own arguments.
        /// </summary>
        private MouseEventArgs oMEA;
        private string sAdditionalWrenchCriteria;
        private Shared.Enumerators.SearchIds oSearchId;
        private Shared.Enumerators.SearchSelection oSearchSelection;

        #endregion

        #region ----- Public Declarations -----

        // it will return the dataset to the calling form.
        public DataSet coDs;

        #endregion

        #region ----- Controls -----

        private System.Windows.Forms.ToolStrip TS_Source;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnSelect;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.GroupBox gbSrchDCR;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraTreeList.TreeList xtlSourceSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCity;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPhone;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcAddress3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcMobile;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFax;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcEmail;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region ----- Constructor -----

        /// <summary>
        /// Parameterless constructor leaves oTools null.
        /// </summary>
        public frmSearchSource()
        {
            InitializeComponent();

        }

        public frmSearchSource(ref Shared.Tools roTools)
        {
            // required for windows form designer support            
            InitializeComponent();

            // retrieving information from the main form           
            oTools = roTools;

        }

        /// <summary>
        /// Keeps the caller's Tools, search id, selection mode and extra criteria string in fields
        /// for the life of the form.
        /// </summary>
        public frmSearchSource(ref Shared.Tools roTools,
                              Shared.Enumerators.SearchIds roSearchId,
                              Shared.Enumerators.SearchSelection roSearchSelection,
                              string rsAdditionalWrenchCriteria)
        {

            //
            // required for windows form designer support
            //
            InitializeComponent();


            // retrieving information from the main form
            oTools = roTools;

            oSearchId = roSearchId;

            oSearchSelection = roSearchSelection;

            sAdditionalWrenchCriteria = rsAdditionalWrenchCriteria;
        }

        #endregion

        #region ----- Dispose -----

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from the finalizer, then
        /// lets Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region ----- Windows Form Designer generated code -----

        /// <summary>
        /// Text, sizes and images come from the form's resource file. Each tree list column is
        /// bound by FieldName to a column that SearchSource selects. The list is read-only and
        /// shows no root lines, so it acts as a flat grid.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchSource));
            this.TS_Source = new System.Windows.Forms.ToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.gbSrchDCR = new System.Windows.Forms.GroupBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.xtlSourceSearch = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcAddress3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPhone = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcMobile = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFax = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcEmail = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TS_Source.SuspendLayout();
            this.gbSrchDCR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSourceSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // TS_Source
            // 
            this.TS_Source.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.toolStripButton3,
            this.tsbtnCancel});
            resources.ApplyResources(this.TS_Source, "TS_Source");
            this.TS_Source.Name = "TS_Source";
            this.TS_Source.TabStop = true;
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
            // gbSrchDCR
            // 
            this.gbSrchDCR.Controls.Add(this.txtName);
            this.gbSrchDCR.Controls.Add(this.txtCode);
            this.gbSrchDCR.Controls.Add(this.label5);
            this.gbSrchDCR.Controls.Add(this.label6);
            resources.ApplyResources(this.gbSrchDCR, "gbSrchDCR");
            this.gbSrchDCR.Name = "gbSrchDCR";
            this.gbSrchDCR.TabStop = false;
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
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
            // xtlSourceSearch
            // 
            this.xtlSourceSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcName,
            this.tlcAddress1,
            this.tlcAddress2,
            this.tlcAddress3,
            this.tlcCity,
            this.tlcPhone,
            this.tlcMobile,
            this.tlcFax,
            this.tlcEmail});
            resources.ApplyResources(this.xtlSourceSearch, "xtlSourceSearch");
            this.xtlSourceSearch.Name = "xtlSourceSearch";
            this.xtlSourceSearch.OptionsBehavior.Editable = false;
            this.xtlSourceSearch.OptionsMenu.EnableColumnMenu = false;
            this.xtlSourceSearch.OptionsMenu.EnableFooterMenu = false;
            this.xtlSourceSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSourceSearch.OptionsView.AutoWidth = false;
            this.xtlSourceSearch.OptionsView.ShowRoot = false;
            this.xtlSourceSearch.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlSourceSearch_AfterFocusNode);
            this.xtlSourceSearch.SelectionChanged += new System.EventHandler(this.xtlSourceSearch_SelectionChanged);
            this.xtlSourceSearch.Click += new System.EventHandler(this.xtlSourceSearch_Click);
            this.xtlSourceSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlSourceSearch_MouseDoubleClick);
            this.xtlSourceSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlSourceSearch_MouseDown);
            this.xtlSourceSearch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlSourceSearch_MouseUp);
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "SOURCE_CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcName
            // 
            resources.ApplyResources(this.tlcName, "tlcName");
            this.tlcName.FieldName = "SOURCE_NAME";
            this.tlcName.Name = "tlcName";
            this.tlcName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress1
            // 
            resources.ApplyResources(this.tlcAddress1, "tlcAddress1");
            this.tlcAddress1.FieldName = "ADDR1";
            this.tlcAddress1.Name = "tlcAddress1";
            this.tlcAddress1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress2
            // 
            resources.ApplyResources(this.tlcAddress2, "tlcAddress2");
            this.tlcAddress2.FieldName = "ADDR2";
            this.tlcAddress2.Name = "tlcAddress2";
            this.tlcAddress2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcAddress3
            // 
            resources.ApplyResources(this.tlcAddress3, "tlcAddress3");
            this.tlcAddress3.FieldName = "ADDR3";
            this.tlcAddress3.Name = "tlcAddress3";
            this.tlcAddress3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcAddress3.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcCity
            // 
            resources.ApplyResources(this.tlcCity, "tlcCity");
            this.tlcCity.FieldName = "CITY";
            this.tlcCity.Name = "tlcCity";
            this.tlcCity.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCity.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPhone
            // 
            resources.ApplyResources(this.tlcPhone, "tlcPhone");
            this.tlcPhone.FieldName = "PHONE";
            this.tlcPhone.Name = "tlcPhone";
            this.tlcPhone.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPhone.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcMobile
            // 
            resources.ApplyResources(this.tlcMobile, "tlcMobile");
            this.tlcMobile.FieldName = "MOBILE";
            this.tlcMobile.Name = "tlcMobile";
            this.tlcMobile.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcMobile.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFax
            // 
            resources.ApplyResources(this.tlcFax, "tlcFax");
            this.tlcFax.FieldName = "FAX";
            this.tlcFax.Name = "tlcFax";
            this.tlcFax.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFax.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcEmail
            // 
            resources.ApplyResources(this.tlcEmail, "tlcEmail");
            this.tlcEmail.FieldName = "EMAIL";
            this.tlcEmail.Name = "tlcEmail";
            this.tlcEmail.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcEmail.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSearchSource
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlSourceSearch);
            this.Controls.Add(this.gbSrchDCR);
            this.Controls.Add(this.TS_Source);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchSource";
            this.Load += new System.EventHandler(this.frmSearchSource_Load);
            this.TS_Source.ResumeLayout(false);
            this.TS_Source.PerformLayout();
            this.gbSrchDCR.ResumeLayout(false);
            this.gbSrchDCR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSourceSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region --- Function: SearchSource ----
        /// <summary>
        /// Function used to search corresponding records
        /// </summary>
        private void SearchSource()
        {
            // Starts at -1 so that only an explicit return of 1 from GetData leads to binding the
            // results.
            int iRetVal = -1;
            string sErrMsg = "";
            // GetData takes an array of statements; this form sends one query.
            string[] saSQL = new string[1];

            // Wait cursor for the query; it is set back to Default after the try/catch, so it is
            // reset on error as well.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The base query already ends in a WHERE clause, so each optional criterion below can
            // be appended as "And ..." without checking whether it is the first.
            saSQL[0] = " *," +
                       "SELECT " +
                       " SOURCE_ID," +
                       "SOURCE_CODE, " +
                       "SOURCE_NAME," +
                       "ADDR1," +
                       "ADDR2," +
                       "ADDR3," +
                       "CITY," +
                       "PHONE," +
                       "MOBILE," +
                       "FAX," +
                       "EMAIL " +
                       " FROM " +
                       " SOURCE_MASTER " +
                       "WHERE SOURCE_CODE != '#$#$' ";

            // SQL Server branch compares the typed text without changing its case, as a prefix
            // match; e.g. code AB appends "And SOURCE_CODE like N'AB%'". Any database type other
            // than the two handled here gets no criteria at all.
            if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.MSSQL)
            {
                // Blank or whitespace-only text adds no criterion. Non-blank text is used
                // untrimmed, so trailing spaces become part of the prefix.
                if (!txtCode.Text.ToString().Trim().Equals(""))
                {
                    saSQL[0] = saSQL[0] + "And SOURCE_CODE like  N'" + oTools.CompileSQL(txtCode.Text.ToString()) + "%' ";
                }

                if (!txtName.Text.ToString().Trim().Equals(""))
                {
                    saSQL[0] = saSQL[0] + "And SOURCE_NAME like  N'" + oTools.CompileSQL(txtName.Text.ToString()) + "%' ";
                }
            }
            else if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.Oracle)
            {
                // Oracle branch upper-cases both the column and the input; e.g. typed ab becomes
                // "And UPPER(SOURCE_CODE) like N'AB%'".
                if (!txtCode.Text.ToString().Trim().Equals(""))
                {
                    saSQL[0] = saSQL[0] + "And UPPER(SOURCE_CODE) like  N'" +
                        oTools.CompileSQL(txtCode.Text.ToString().ToUpper()) + "%' ";
                }

                if (!txtName.Text.ToString().Trim().Equals(""))
                {
                    saSQL[0] = saSQL[0] + "And UPPER(SOURCE_NAME) like  N'" + 
                        oTools.CompileSQL(txtName.Text.ToString().ToUpper()) + "%' ";
                }
            }

            // Ordering goes last, after all criteria.
            saSQL[0] = saSQL[0] + "ORDER BY SOURCE_CODE";

            try
            {
                // A return of 1 means success; any other value leaves the reason in sErrMsg, which
                // is shown below.
                iRetVal = oTools.GetData(oTools.Native, saSQL, ref oDs, ref sErrMsg);

                if (iRetVal == 1)
                {
                    // no records to display
                    if (oDs.Tables[0].Rows.Count == 0)
                    {
                        // With no rows there is nothing to select. Load re-enables the button
                        // right after its own call, and any selection change enables it again.
                        tsbtnSelect.Enabled = false;
                    }
                    xtlSourceSearch.KeyFieldName = "SOURCE_CODe";

                    // The key on SOURCE_CODE lets Rows.Find in SelectSource and MouseUp locate the
                    // row behind a node by its code. Duplicate codes would make this assignment
                    // throw, which lands in the catch below.
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["SOURCE_CODE"] };

                    // The DefaultView is bound rather than the table so that DynamicSearch can
                    // change what is shown by setting its RowFilter.
                    xtlSourceSearch.DataSource = (oDs.Tables[0].DefaultView);

                    if (xtlSourceSearch.Nodes.Count > 0)
                    {
                        // Preselects the first row so Select works without a click.
                        xtlSourceSearch.Nodes.FirstNode.Selected = true;
                    }
                }
                else
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                try
                {
                    // A failure while logging is swallowed so the handler cannot raise a second
                    // exception.
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }

            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }

        #endregion

        #region --- Function: SelectSource ----
        private void SelectSource()
        {
            try
            {
                // Selection is cast to CollectionBase to read its Count.
                if (((System.Collections.CollectionBase)(xtlSourceSearch.Selection)).Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3325"),1500029, true), oTools.ApplicationName,
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk);

                    return;
                }

                // Clone copies only the schema, so coDs starts empty with the same columns and
                // key; rows are added one at a time below.
                this.coDs = oDs.Clone();

                foreach (TreeListNode node in xtlSourceSearch.Selection)
                {
                    // Looks up the source row by the node's code through the primary key; a node
                    // whose code is not found is skipped.
                    DataRow oDr = oDs.Tables[0].Rows.Find(node["SOURCE_CODE"].ToString());
                    if (oDr != null)
                        this.coDs.Tables[0].ImportRow(oDr);
                }
                // Marks every imported row Unchanged, so the caller receives coDs with no pending
                // changes.
                this.coDs.AcceptChanges();


                // Hides instead of closing, so the form object and coDs stay readable by the
                // caller.
                this.Hide();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        #endregion

        #region --- Function: tsbtnSearch_Click ----
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the displayed nodes before fetching again.
                xtlSourceSearch.Nodes.Clear();

                SearchSource();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region --- Function: Trap_KeyDown ----
        /// <summary>
        /// Enter runs the query again; any error is ignored.
        /// </summary>
        private void Trap_KeyDown(object sender, KeyEventArgs e)
        {   
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    SearchSource();
                }
            }
            catch
            {
            }
        }

        #endregion

        # region --- Function: tsbtnSelect_Click ----
        private void tsbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty selection gets a warning with its own message id. SelectSource also checks
                // the count again.
                if (((System.Collections.CollectionBase)(xtlSourceSearch.Selection)).Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7717"),1500030, false),
                                       oTools.ApplicationName,
                                       MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                    return;
                }
                SelectSource();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }

        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region --- Function: frmSearchSource_Load ----
        /// <summary>
        /// Queries at once, so an empty search shows every source and oDs exists before any typing
        /// filters it.
        /// </summary>
        private void frmSearchSource_Load(object sender, System.EventArgs e)
        {
            try
            {
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                SearchSource();

                tsbtnSelect.Enabled = true;

                Shared.CWEIManager oChangeManager = null;
                System.Object oFormObject = null;
                string sErrorString = string.Empty;

                // Initialises the manager with this assembly's module name and the form name; its
                // return value has no effect here.
                oChangeManager = new Shared.CWEIManager(ref oTools);
                oFormObject = this;
                if (oChangeManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oFormObject, ref sErrorString) == 1)
                {
                    ///Success
                }
            }
            catch
            {
            }
        }
        #endregion

        #region --- Function: tsbtnCancel_Click ----
        /// <summary>
        /// Hides without touching coDs, so coDs keeps whatever an earlier selection left in it, or
        /// null.
        /// </summary>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        #endregion

        #region --- Function: tsbtnClear_Click ----
        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing the boxes fires TextChanged, which removes the view filter through
                // DynamicSearch; SearchSource then fetches again with no criteria.
                txtCode.Text = "";
                txtName.Text = "";
                xtlSourceSearch.Nodes.Clear();
                SearchSource();
            }
            catch
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private void xtlSourceSearch_SelectionChanged(object sender, System.EventArgs e)
        {
            // Repaints the list to show the new selection and enables Select, which an empty
            // result had disabled.
            xtlSourceSearch.Refresh();

            tsbtnSelect.Enabled = true;
        }

        /// <summary>
        /// Handles a double click on a cell: it takes the position and click count saved on
        /// MouseDown, and clicks on headers or empty space do nothing. It copies the selection into
        /// coDs the same way SelectSource does, then hides the form.
        /// </summary>
        private void xtlSourceSearch_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Point pt = new Point(oMEA.X, oMEA.Y);
                TreeListHitInfo hitInfo = xtlSourceSearch.CalcHitInfo(pt);
                if (hitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell)
                {
                    if (oMEA.Clicks == 2)
                    {
                        if (((System.Collections.CollectionBase)(xtlSourceSearch.Selection)).Count > 0)
                        {
                            try
                            {
                                this.coDs = oDs.Clone();

                                foreach (TreeListNode node in xtlSourceSearch.Selection)
                                {
                                    DataRow oDr = oDs.Tables[0].Rows.Find(node["SOURCE_CODE"].ToString());
                                    if (oDr != null)
                                        this.coDs.Tables[0].ImportRow(oDr);
                                }
                                this.coDs.AcceptChanges();
                                this.Hide();
                            }
                            catch (Exception exc)
                            {
                                MessageBox.Show(exc.Message, oTools.ApplicationName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                                try
                                {
                                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                                }
                                catch
                                {
                                }

                                // Leaves after reporting, so the form stays open for another try.
                                return;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saved for MouseUp, which reads the click count and hit point from it.
        /// </summary>
        private void xtlSourceSearch_MouseDown(object sender, MouseEventArgs e)
        {
            oMEA = e;
        }

        /// <summary>
        /// Focus moves and plain clicks go through the selection handler, so the Select button is
        /// enabled again.
        /// </summary>
        private void xtlSourceSearch_AfterFocusNode(object sender, NodeEventArgs e)
        {
            xtlSourceSearch_SelectionChanged(sender, e);
        }

        private void xtlSourceSearch_Click(object sender, EventArgs e)
        {
            xtlSourceSearch_SelectionChanged(sender, e);
        }


        /// <summary>
        /// Both text handlers read both boxes, so the filter always combines the current code and
        /// the current name.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            string sSearch1 = string.Empty;
            string sSearch2 = string.Empty;

            try
            {
                sSearch1 = txtCode.Text.ToString().Trim().ToUpper();
                sSearch2 = txtName.Text.ToString().Trim().ToUpper();

                DynamicSearch(sSearch1, sSearch2);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            string sSearch1 = string.Empty;
            string sSearch2 = string.Empty;

            try
            {
                sSearch1 = txtCode.Text.ToString().Trim().ToUpper();
                sSearch2 = txtName.Text.ToString().Trim().ToUpper();

                DynamicSearch(sSearch1, sSearch2);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds a DataView RowFilter from the upper-cased, trimmed inputs of the text handlers
        /// and applies it to the rows already fetched, without querying. E.g. code AB and name SM
        /// give "SOURCE_CODE like 'AB%' AND SOURCE_NAME like 'SM%'"; code alone gives only the
        /// first part.
        /// </summary>
        private void DynamicSearch(string sSearch1, string sSearch2)
        {
            string sFilterString = string.Empty;
            try
            {
                if (sSearch1 != string.Empty)
                {
                    sFilterString = "SOURCE_CODE like '" + oTools.CompileSQL(sSearch1) + "%'";
                }
                if (sSearch2 != string.Empty)
                {
                    if (sFilterString == string.Empty)
                    {
                        sFilterString = "SOURCE_NAME like '" + oTools.CompileSQL(sSearch2) + "%'";
                    }
                    else
                    {
                        sFilterString = sFilterString + " AND SOURCE_NAME like '" + oTools.CompileSQL(sSearch2) + "%'";
                    }
                }

                if (sFilterString != string.Empty)
                {
                    try
                    {
                        // An invalid filter expression throws when set and is reported with a
                        // message instead of the error text.
                        oDs.Tables[0].DefaultView.RowFilter = sFilterString;
                        xtlSourceSearch.DataSource = (oDs.Tables[0].DefaultView);
                    }
                    catch
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_1884"), oTools.ApplicationName,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    // When both boxes are empty the filter is removed and every fetched row shows
                    // again.
                    oDs.Tables[0].DefaultView.RowFilter = "";
                    xtlSourceSearch.DataSource = (oDs.Tables[0].DefaultView);
                }
            }
            catch (System.Exception exp)
            {
                MessageBox.Show(exp.Message, oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void xtlSourceSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnSelect_Click(sender, e);
            }
            catch (Exception exc)
            {
                // Errors here are only logged, not shown.
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
    }

}
