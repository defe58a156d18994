/*
 * Dialog that lists saved searches of one search type from the SAVE_SEARCH table in two tabs:
 * public entries, and private entries limited to the current login. From it the user can save the
 * caller's current criteria under a new name, delete an entry, or load one back. The caller passes
 * in two datasets by reference. btnSave_Click hands them to CommomSearch.Save_Search, while
 * btnSelect_Click goes through FillBack, which appends the stored rows to those same datasets
 * before the form hides itself. Fill reloads a tab's list after load, tab changes, saves and
 * deletes. A user-initiated close is turned into Hide, so the caller can keep the instance and
 * read the datasets afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WMsg;

using Shared;
using System.Data.SqlTypes;
using DevExpress.XtraTreeList;

namespace Search
{
    ///////////////////////////////////////////////////////////////////////////////
    // Public Class frmSaveSearch
    // Desc: Save Search C# Form Class.
    // Creation Date: Created on March 20, 2008
    ///////////////////////////////////////////////////////////////////////////////
    public class frmSaveSearch : System.Windows.Forms.Form
    {
        #region Declarations
        ///////////////////////////////////////////////////////////////////////////////
        // Variable Name	Type		
        // components	System.ComponentModel.IContainer	


        // Variable Name	Type		Get/Set (Public Property)
        // iSave_Open	        Integer	    
        // oDs	                DataSet	    
        // oDsBasicControls	    DataSet	    
        // oDsCustomProperties	DataSet	    
        // iSearchType	        Integer	    
        // iViewFileID	        Integer		    Get/Set 
        // iIsAdvanceSearch	    Integer	    
        ///////////////////////////////////////////////////////////////////////////////
        private System.Windows.Forms.TextBox txtPublic;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        /// <summary>
        /// Grid of public saved-search names. Its one column binds to SEARCH_NAME and the grid is
        /// not editable, so a name is picked by clicking a row.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlPublic;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSaveNamePublic;
        private System.Windows.Forms.TabControl tcSearch;
        private System.Windows.Forms.TabPage tpPublic;
        private System.Windows.Forms.TabPage tpPrivate;
        private System.Windows.Forms.TextBox txtPrivate;
        /// <summary>
        /// Private counterpart of xtlPublic, filled only with rows whose LOGIN_NAME matches
        /// oTools.LoginName.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList xtlPrivate;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSaveName;
        /// <summary>
        /// Set by the full constructor and used for every query, message lookup, localization call
        /// and error log. The single-argument constructor leaves it unset.
        /// </summary>
        private Shared.Tools oTools;
        private Label label1;
        private Label label2;

        private System.ComponentModel.Container components = null; // Required by Windows Form Designer
        /// <summary>
        /// Mode flag. 0 disables Select, so the form only saves; any other value disables Save, so
        /// it only opens. Delete stays enabled in both modes.
        /// </summary>
        private int iSave_Open = 0;
        /// <summary>
        /// Receives the list query from Fill for whichever tab is being filled. Both grids are
        /// bound to the DefaultView of its first table.
        /// </summary>
        private System.Data.DataSet oDs = new System.Data.DataSet();
        /// <summary>
        /// Caller's dataset for stored rows with LOCATION_TYPE 0. It is given to Save_Search when
        /// saving and receives a copied table from FillBack when a search is selected.
        /// </summary>
        private System.Data.DataSet oDsBasicControls = null;
        /// <summary>
        /// Same role as oDsBasicControls, for rows with LOCATION_TYPE 1.
        /// </summary>
        private System.Data.DataSet oDsCustomProperties = null;
        /// <summary>
        /// Matched against SEARCH_TYPE in every query, so an instance only sees searches of this
        /// one type.
        /// </summary>
        private int iSearchType = 0;
        /// <summary>
        /// Exposed through IViewFileID and only forwarded to CommomSearch when saving.
        /// </summary>
        private int iViewFileID = 0;
        /// <summary>
        /// Forwarded unchanged to Save_Search; nothing else in the form reads it.
        /// </summary>
        private int iIsAdvanceSearch = 0;

        #endregion
        //Properties Start

        public int IViewFileID
        {
            get
            {
                return iViewFileID;
            }
            set
            {
                iViewFileID = value;
            }
        }

        //Properties End
        ///////////////////////////////////////////////////////////////////////////////
        // C# Constructor frmSaveSearch
        // Creation Date: March 20, 2008
        // Remarks: Called when object is instantiated
        ///////////////////////////////////////////////////////////////////////////////
        public frmSaveSearch(int Save_Open_Status, int iType, ref DataSet oDsBasic, ref DataSet oDsCustom, ref Shared.Tools roTools, int irIsAdvanceSearch)
        {
            // The datasets and the tools object are kept as references, not copies, so tables that
            // FillBack adds later are visible to the caller through its own variables. Any
            // exception raised here is swallowed and the constructor still returns.
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                iSave_Open = Save_Open_Status;
                oTools = roTools;
                iSearchType = iType;
                oDsBasicControls = oDsBasic;
                oDsCustomProperties = oDsCustom;
                iIsAdvanceSearch = irIsAdvanceSearch;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sets only the mode. oTools, both datasets and iSearchType keep their defaults (null,
        /// null, null and 0).
        /// </summary>
        public frmSaveSearch(int Save_Open_Status)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            iSave_Open = Save_Open_Status;

        }

        ///////////////////////////////////////////////////////////////////////////////
        // Protected Sub Dispose
        // Creation Date: March 20, 2008
        // Params: Boolean 
        // Remarks: 
        // Clean up any resources being used.
        ///////////////////////////////////////////////////////////////////////////////
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit Dispose call, not on the
            // finalizer path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        #region Windows Form Designer generated code
        ///////////////////////////////////////////////////////////////////////////////
        // C# Sub InitializeComponent
        // Creation Date: March 20, 2008
        // Remarks: NOTE: The following procedure is required by the Windows Form Designer. Do not modify it using a text editor.
        ///////////////////////////////////////////////////////////////////////////////
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSaveSearch));
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtPublic = new System.Windows.Forms.TextBox();
            this.xtlPublic = new DevExpress.XtraTreeList.TreeList();
            this.tlcSaveNamePublic = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tcSearch = new System.Windows.Forms.TabControl();
            this.tpPublic = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tpPrivate = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPrivate = new System.Windows.Forms.TextBox();
            this.xtlPrivate = new DevExpress.XtraTreeList.TreeList();
            this.tlcSaveName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPublic)).BeginInit();
            this.tcSearch.SuspendLayout();
            this.tpPublic.SuspendLayout();
            this.tpPrivate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPrivate)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtPublic
            // 
            resources.ApplyResources(this.txtPublic, "txtPublic");
            this.txtPublic.Name = "txtPublic";
            // 
            // xtlPublic
            // 
            this.xtlPublic.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSaveNamePublic});
            resources.ApplyResources(this.xtlPublic, "xtlPublic");
            this.xtlPublic.Name = "xtlPublic";
            this.xtlPublic.OptionsBehavior.Editable = false;
            this.xtlPublic.OptionsMenu.EnableColumnMenu = false;
            this.xtlPublic.OptionsMenu.EnableFooterMenu = false;
            this.xtlPublic.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPublic.OptionsView.ShowFocusedFrame = false;
            this.xtlPublic.OptionsView.ShowRoot = false;
            this.xtlPublic.Click += new System.EventHandler(this.xtlPublic_Click);
            // 
            // tlcSaveNamePublic
            // 
            resources.ApplyResources(this.tlcSaveNamePublic, "tlcSaveNamePublic");
            this.tlcSaveNamePublic.FieldName = "SEARCH_NAME";
            this.tlcSaveNamePublic.Name = "tlcSaveNamePublic";
            this.tlcSaveNamePublic.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSaveNamePublic.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tcSearch
            // 
            resources.ApplyResources(this.tcSearch, "tcSearch");
            this.tcSearch.Controls.Add(this.tpPublic);
            this.tcSearch.Controls.Add(this.tpPrivate);
            this.tcSearch.Name = "tcSearch";
            this.tcSearch.SelectedIndex = 0;
            this.tcSearch.SelectedIndexChanged += new System.EventHandler(this.tcSearch_SelectedIndexChanged);
            // 
            // tpPublic
            // 
            this.tpPublic.Controls.Add(this.label1);
            this.tpPublic.Controls.Add(this.txtPublic);
            this.tpPublic.Controls.Add(this.xtlPublic);
            resources.ApplyResources(this.tpPublic, "tpPublic");
            this.tpPublic.Name = "tpPublic";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tpPrivate
            // 
            this.tpPrivate.Controls.Add(this.label2);
            this.tpPrivate.Controls.Add(this.txtPrivate);
            this.tpPrivate.Controls.Add(this.xtlPrivate);
            resources.ApplyResources(this.tpPrivate, "tpPrivate");
            this.tpPrivate.Name = "tpPrivate";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtPrivate
            // 
            resources.ApplyResources(this.txtPrivate, "txtPrivate");
            this.txtPrivate.Name = "txtPrivate";
            // 
            // xtlPrivate
            // 
            this.xtlPrivate.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSaveName});
            resources.ApplyResources(this.xtlPrivate, "xtlPrivate");
            this.xtlPrivate.Name = "xtlPrivate";
            this.xtlPrivate.OptionsBehavior.Editable = false;
            this.xtlPrivate.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlPrivate.OptionsView.ShowFocusedFrame = false;
            this.xtlPrivate.OptionsView.ShowRoot = false;
            this.xtlPrivate.Click += new System.EventHandler(this.xtlPrivate_Click);
            // 
            // tlcSaveName
            // 
            resources.ApplyResources(this.tlcSaveName, "tlcSaveName");
            this.tlcSaveName.FieldName = "SEARCH_NAME";
            this.tlcSaveName.Name = "tlcSaveName";
            this.tlcSaveName.OptionsColumn.AllowMoveToCustomizationForm = false;
            // 
            // frmSaveSearch
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tcSearch);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSaveSearch";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSaveSearch_FormClosing);
            this.Load += new System.EventHandler(this.frmSaveSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlPublic)).EndInit();
            this.tcSearch.ResumeLayout(false);
            this.tpPublic.ResumeLayout(false);
            this.tpPublic.PerformLayout();
            this.tpPrivate.ResumeLayout(false);
            this.tpPrivate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlPrivate)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        ///////////////////////////////////////////////////////////////////////////////
        // C# Sub frmSaveSearch_Load
        // Creation Date: March 20, 2008
        // Params: Sender:Object,e:EventArgs 
        // Remarks: Called when form is loaded, used to handle data on first form display
        ///////////////////////////////////////////////////////////////////////////////
        private void frmSaveSearch_Load(object sender, System.EventArgs e)
        {
            int iRet = -1;
            string sErrMsg = "";

            // Xp visual Style
            Shared.WidowsXP.XPVisualize(this);

            // localise the form
            oTools.Localize(this, Shared.Enumerators.FormID.Search);

            // The mode is applied once at load: 0 leaves only Save usable, any other value leaves
            // only Select.
            if (iSave_Open == 0)
            {
                btnSelect.Enabled = false;
            }
            else
            {
                btnSave.Enabled = false;
            }


            try
            {
                // The designer opens on the public tab, so switching to tpPrivate raises
                // tcSearch_SelectedIndexChanged, which fills the private list. The Fill(1) that
                // follows fills the public list, so both grids are loaded before the user sees
                // them.
                tcSearch.SelectedTab = tpPrivate;
                iRet = Fill(1, ref sErrMsg);

                // If the public list query fails, the CWEIManager step below is skipped, but the
                // form is still shown.
                if (iRet == -1)
                { return; }


                Shared.CWEIManager oCWEIManager = null;
                object oAssemblyClass = null;

                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oAssemblyClass = this;
                string strConfigPath = string.Empty;


                // Passes the module name, the form's Name and the form itself to
                // CWEIManager.Initialise. A return value of 1 triggers nothing further here.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oAssemblyClass, ref strConfigPath) == 1)
                {
                }

            }
            catch
            {
            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Sub btnClose_Click
        // Creation Date: March 20, 2008
        // Params: Sender:Object,e:EventArgs 
        ///////////////////////////////////////////////////////////////////////////////
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Hides instead of closing, the same as frmSaveSearch_FormClosing, so the caller keeps
            // a live instance.
            this.Hide();
        }

        private void tcSearch_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int iRet = -1;
            string sErrMsg = "";

            try
            {
                // Reloads the list each time a tab is entered, so changes made since the last
                // visit show up. The result codes from Fill are ignored here.
                if (tcSearch.SelectedTab == tpPublic)
                {
                    iRet = Fill(1, ref sErrMsg);
                }
                if (tcSearch.SelectedTab == tpPrivate)
                {
                    iRet = Fill(0, ref sErrMsg);
                }
            }
            catch
            {
            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Sub btnSave_Click
        // Creation Date: March 20, 2008
        // Params: Sender:Object,e:EventArgs 
        ///////////////////////////////////////////////////////////////////////////////
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            int iRet = -1;
            string sSearchErr = "";
            string sSaveName = "";
            // A new CommomSearch is built on each click and given this form's view file id before
            // it saves.
            CommomSearch oCommonSearch = new CommomSearch(ref oTools);
            oCommonSearch.IViewFileID = IViewFileID;
            DataSet oDsSave = null;
            string[] sSql = new string[1];
            int iCnt = -1;
            try
            {
                // The public and private branches differ only in the IS_PUBLIC value and, for
                // private, an extra LOGIN_NAME filter. A public name is unique per search type
                // across all logins; a private one is unique only per login.
                if (tcSearch.SelectedTab == tpPublic)
                {
                    if (txtPublic.Text.Trim() == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2546"), 1500015, true),
                            oTools.ApplicationName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        txtPublic.Focus();
                        return;
                    }

                    sSaveName = txtPublic.Text.Trim();
                    // Duplicate check: any row with this type, this name and IS_PUBLIC = 1 blocks
                    // the save, whichever login created it. The name passes through
                    // oTools.CompileSQL before it is placed inside the N'' literal.
                    sSql[0] = "*,SELECT * FROM SAVE_SEARCH WHERE SEARCH_TYPE =" + iSearchType.ToString() +
                        " AND SEARCH_NAME= N'" + oTools.CompileSQL(sSaveName) + "' AND IS_PUBLIC=" + 1.ToString();
                    iRet = oTools.GetData(oTools.Native, sSql, ref oDsSave, ref sSearchErr);
                    // Only a lookup result of exactly 1 can block the save. If the lookup returns
                    // anything else, the existing-name check is skipped and Save_Search runs.
                    if (iRet == 1)
                    {
                        if (oDsSave != null)
                        {
                            if (oDsSave.Tables.Count > 0)
                            {
                                if (oDsSave.Tables[0].Rows.Count > 0)
                                {
                                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3207"), 1500016, true),
                                        oTools.ApplicationName,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                    txtPublic.Focus();
                                    return;
                                }
                            }
                        }
                    }
                    // Stores the caller's two datasets under the new name with IS_PUBLIC = 1. On
                    // -1 the returned error text is shown. A positive result clears the box and
                    // reloads the public list so the new name appears. A result of 0 leaves the
                    // form as it is.
                    iRet = oCommonSearch.Save_Search(sSaveName, ref oDsBasicControls, ref oDsCustomProperties, iSearchType, 1, ref sSearchErr, iIsAdvanceSearch);
                    if (iRet == -1)
                    {
                        MessageBox.Show(sSearchErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (iRet > 0)
                    {
                        txtPublic.Clear();
                        Fill(1, ref sSearchErr);
                    }
                }

                // A separate if rather than an else. Only one tab is selected at a time, so only
                // one of the two blocks runs.
                if (tcSearch.SelectedTab == tpPrivate)
                {
                    if (txtPrivate.Text.Trim() == "")
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_2545"), 1500016, true),
                            oTools.ApplicationName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        txtPrivate.Focus();
                        return;
                    }
                    sSaveName = txtPrivate.Text.Trim();
                    // Same duplicate check as on the public tab, narrowed to the current login, so
                    // two logins may each keep a private search with the same name.
                    sSql[0] = "*,SELECT * FROM SAVE_SEARCH WHERE SEARCH_TYPE =" + iSearchType.ToString() +
                        " AND  SEARCH_NAME= N'" + oTools.CompileSQL(sSaveName) + "' AND IS_PUBLIC=" + 0.ToString() +
                        " AND LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "'";
                    iRet = oTools.GetData(oTools.Native, sSql, ref oDsSave, ref sSearchErr);
                    if (iRet == 1)
                    {
                        if (oDsSave != null)
                        {
                            if (oDsSave.Tables.Count > 0)
                            {
                                if (oDsSave.Tables[0].Rows.Count > 0)
                                {
                                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3207"), 1500016, true),
                                        oTools.ApplicationName,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                    txtPrivate.Focus();
                                    return;
                                }
                            }
                        }
                    }
                    // Private save with IS_PUBLIC = 0. Results are handled as in the public
                    // branch, and the private list is reloaded on success.
                    iRet = oCommonSearch.Save_Search(sSaveName, ref oDsBasicControls, ref oDsCustomProperties, iSearchType, 0, ref sSearchErr, iIsAdvanceSearch);

                    if (iRet == -1)
                    {
                        MessageBox.Show(sSearchErr.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    if (iRet > 0)
                    {
                        txtPrivate.Clear();
                        Fill(0, ref sSearchErr);
                    }
                }
            }
            catch
            {
            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Sub btnSelect_Click
        // Creation Date: March 20, 2008
        // Params: Sender:Object,e:EventArgs 
        ///////////////////////////////////////////////////////////////////////////////
        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            int iRet = -1;
            string sErrMsg = "";
            string sSaveName = "";

            try
            {
                // Nothing happens unless a row is selected. The name is taken from SEARCH_NAME of
                // the first selected node.
                if (tcSearch.SelectedTab == tpPublic)
                {
                    if (xtlPublic.Selection.Count == 0)
                    { return; }
                    // RefreshGrids scrolls both grids to their selected rows before the form is
                    // hidden.
                    RefreshGrids();
                    sSaveName = xtlPublic.Selection[0].GetValue("SEARCH_NAME").ToString(); 
                    // FillBack appends the stored rows to the caller's datasets. A positive result
                    // hides the form so the caller can read them. On -1 the form stays open and no
                    // message is shown.
                    iRet = FillBack(sSaveName, ref sErrMsg);
                    if (iRet == -1)
                    {
                        return;
                    }
                    if (iRet > 0)
                    {
                        this.Hide();
                    }
                }
                if (tcSearch.SelectedTab == tpPrivate)
                {
                    if (xtlPrivate.Selection.Count == 0)
                    { return; }

                    RefreshGrids();
                    sSaveName = xtlPrivate.Selection[0].GetValue("SEARCH_NAME").ToString(); 
                    iRet = FillBack(sSaveName, ref sErrMsg);

                    if (iRet == -1)
                    {
                        return;
                    }
                    if (iRet > 0)
                    {
                        this.Hide();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each grid has its own try, so a failure on one grid, such as one with no selection, does
        /// not stop the other from being refreshed.
        /// </summary>
        private void RefreshGrids()
        {
            try
            {
                xtlPublic.MakeNodeVisible(xtlPublic.Selection[0]);
                xtlPublic.Refresh();
            }
            catch { }
            try
            {
                xtlPrivate.MakeNodeVisible(xtlPrivate.Selection[0]);
                xtlPrivate.Refresh();
            }
            catch { }
        }

        private void frmSaveSearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user-initiated close is cancelled and turned into Hide. Other close reasons,
            // such as application exit or Windows shutdown, let the form close normally.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Hide();
        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Sub btnDelete_Click
        // Creation Date: March 20, 2008
        // Params: Sender:Object,e:EventArgs 
        ///////////////////////////////////////////////////////////////////////////////
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            int iRet = -1;
            int iType = 0;
            string sErr = "";
            string sSname = "";
            int iCan = -1;
            bool bCandel = false;

            try
            {
                // Public entries are deleted after a Yes/No prompt with No as the default. Unlike
                // the private tab, no ownership check runs first, and DeleteSearch removes the
                // entry whichever login saved it.
                if (tcSearch.SelectedTab == tpPublic)
                {
                    if (xtlPublic.Selection[0] != null)
                    {
                        if (MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_231"), 714017, true),
                            oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                        {
                            return;
                        }
                        try
                        {

                            // The wait cursor is set before the row is read and the database call
                            // is made. The finally block at the end resets it on every exit path,
                            // including the returns that skip the reset just below.
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                            sSname = xtlPublic.Selection[0].GetValue("SEARCH_NAME").ToString(); 
                            // SEARCH_TYPE is read back from the selected row rather than taken
                            // from iSearchType. The two match because Fill filters on iSearchType.
                            iType = Convert.ToInt32(xtlPublic.Selection[0].GetValue("SEARCH_TYPE").ToString());
                            iRet = DeleteSearch(1, iType, sSname, ref sErr);
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            if (iRet == -1)
                            {
                                // On a failed delete, the looked-up message text is shown with the
                                // error from DeleteSearch appended.
                                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_965") + sErr, 1500019, true),
                                    oTools.ApplicationName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                return;
                            }
                            if (iRet > 0)
                            {
                                Fill(1, ref sErr);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message, oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                            }
                            catch { }



                            return;
                        }
                    }
                    else
                    {
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7715"), 1500020, true),
                            oTools.ApplicationName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return;
                    }
                }

                if (tcSearch.SelectedTab == tpPrivate)
                {
                    // Private entries get an OK/Cancel prompt with Cancel as the default.
                    // CanDeleteSearch then confirms that a row with this name, this type and the
                    // current login exists before anything is deleted.
                    if (xtlPrivate.Selection[0] != null)
                    {
                        if ((System.Windows.Forms.DialogResult.Cancel) == MessageBox.Show(this,
                            oTools.GetMessage("Are you sure you want to delete this search ?", 1500021, true),
                            oTools.ApplicationName, MessageBoxButtons.OKCancel,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button2))



                        {
                            return;
                        }

                        try
                        {

                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                            sSname = xtlPrivate.Selection[0].GetValue("SEARCH_NAME").ToString();
                            iType = Convert.ToInt32(xtlPrivate.Selection[0].GetValue("SEARCH_TYPE").ToString());
                            // -1 means the count query failed, and the handler returns with no
                            // message. A positive result with bCandel false means there is no
                            // matching row for this login, so the user is told and nothing is
                            // deleted.
                            iCan = CanDeleteSearch(xtlPrivate.Selection[0].GetValue("SEARCH_NAME").ToString(), iType, 0, ref bCandel, ref sErr);
                            if (iCan == -1)
                            {
                                return;
                            }
                            if (iCan > 0)
                            {
                                if (bCandel == false)
                                {
                                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_4782"), 1500022, true),
                                        oTools.ApplicationName,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                                    return;
                                }
                            }

                            //Continue with the deletion of the Private Search for this user.

                            iRet = DeleteSearch(0, iType, sSname, ref sErr);
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            if (iRet == -1)
                            {
                                MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_965") + sErr, 1500023, true),
                                    oTools.ApplicationName,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                return;
                            }
                            if (iRet > 0)
                            {
                                Fill(0, ref sErr);
                            }
                        }
                        catch (System.Exception ex)
                        {
                            MessageBox.Show(ex.Message, oTools.ApplicationName,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);

                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                            }
                            catch { }

                            return;
                        }
                    }
                    else
                    {
                        // No selected node, so the user is informed. Unlike the public branch
                        // there is no explicit return, but nothing follows in this branch.
                        MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7715"), 1500024, true),
                            oTools.ApplicationName,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            }
            finally
            {
                // Runs on every exit from the handler, so the wait cursor is reset after early
                // returns and exceptions as well.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /////////////////////////////////

        ///////////////////////////////////////////////////////////////////////////////
        // C# Sub xtlPublic_Click
        // Creation Date: March 20, 2008
        // Params: Sender:Object,e:EventArgs 
        ///////////////////////////////////////////////////////////////////////////////
        private void xtlPublic_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlPublic.Nodes.Count > 0)
                {
                    // Copies the clicked name into the text box, so saving right away would hit
                    // the duplicate-name check. Any exception here is shown and then logged.
                    txtPublic.Text = xtlPublic.Selection[0]["SEARCH_NAME"].ToString();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }

            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Sub xtlPrivate_Click
        // Creation Date: March 20, 2008
        // Params: Sender:Object,e:EventArgs 
        ///////////////////////////////////////////////////////////////////////////////
        private void xtlPrivate_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlPrivate.Nodes.Count > 0)
                {
                    // Private counterpart of xtlPublic_Click.
                    txtPrivate.Text = xtlPrivate.Selection[0]["SEARCH_NAME"].ToString();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Function Fill
        // Creation Date: March 20, 2008
        // Params: iPriPub:Integer,sFillErr:String 
        ///////////////////////////////////////////////////////////////////////////////
        private int Fill(int iPriPub, ref string sFillErr)
        {
            int iRet = -1;
            string sErrMsg = "";
            string[] sSql = new string[2];
            sSql[0] = "";

            try
            {
                // iPriPub 1 builds the public list query; any other value builds the private one,
                // restricted to oTools.LoginName. DISTINCT collapses the several stored rows a
                // search may have into one entry per name, visibility and type.
                if (iPriPub == 1)
                {
                    sSql[0] = "*,SELECT  DISTINCT  SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE " +
                              " FROM SAVE_SEARCH WHERE SEARCH_TYPE = " + iSearchType.ToString() +
                              " AND IS_PUBLIC = " + iPriPub.ToString() + " AND SEARCH_TYPE = " + iSearchType.ToString() +
                              " ORDER BY SEARCH_NAME ";
                }
                else
                {
                    sSql[0] = "*,SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE" +
                              " FROM SAVE_SEARCH WHERE SEARCH_TYPE = " + iSearchType.ToString() +
                              " AND IS_PUBLIC = " + iPriPub.ToString() + " AND SEARCH_TYPE = " + iSearchType.ToString() +
                              " AND LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "' ORDER BY SEARCH_NAME ";

                }

                // The list is loaded into the shared oDs field. On -1 the method returns before
                // either grid is touched.
                iRet = oTools.GetData(oTools.Native, sSql, ref oDs, ref sErrMsg);
                if (iRet == -1)
                {
                    sErrMsg = oTools.GetMessage(sFillErr, 1500025, true);
                    return iRet;
                }
                if (iRet > 0)
                {
                    // The three-column key matches the DISTINCT select list, so every row is
                    // unique under it. Only a positive GetData result gets the key.
                    oDs.Tables[0].PrimaryKey = new DataColumn[] {
                        oDs.Tables[0].Columns["SEARCH_NAME"],
                        oDs.Tables[0].Columns["IS_PUBLIC"], 
                        oDs.Tables[0].Columns["SEARCH_TYPE"] };
                }
            }
            catch (System.Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
                return iRet;
            }

            try
            {
                // Binding step: 1 refreshes the public grid and 0 the private grid. Any other
                // value binds nothing but still returns 1.
                if (oDs != null)
                {
                    if (iPriPub == 1)
                    {
                        xtlPublic.ClearNodes();
                        xtlPublic.DataSource = oDs.Tables[0].DefaultView;

                        xtlPublic.KeyFieldName = "SEARCH_NAMe";

                        if (xtlPublic.Nodes.Count > 0)
                        {
                            // Focuses the last row, which the ORDER BY makes the alphabetically
                            // last name, then empties the name box for this tab.
                            xtlPublic.FocusedNode = xtlPublic.Nodes.LastNode;
                        }

                        txtPublic.Text = string.Empty;
                    }

                    if (iPriPub == 0)
                    {
                        xtlPrivate.ClearNodes();
                        xtlPrivate.DataSource = oDs.Tables[0].DefaultView;

                        xtlPrivate.KeyFieldName = "SEARCH_NAMe";

                        if (xtlPrivate.Nodes.Count > 0)
                        {
                            xtlPrivate.FocusedNode = xtlPrivate.Nodes.LastNode;
                        }
                        txtPrivate.Text = string.Empty;
                    }
                }
            }
            catch
            {
                // Returns 0 if binding throws, as opposed to -1 for a failed query. 1 means the
                // list was loaded and bound.
                iRet = 0;
                return iRet;
            }

            iRet = 1;
            return iRet;
        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Function CanDeleteSearch
        // Params: sSvaeName:String,iSearchType:Integer,isPublic:Integer,bCandelete:Boolean,sErr:String
        ///////////////////////////////////////////////////////////////////////////////
        private int CanDeleteSearch(string sSvaeName, int iSearchType, int isPublic, ref bool bCandelete, ref string sErr)
        {

            string[] sSql = new string[1];
            int iRet = -1;
            DataSet oDsCandel = new DataSet();
            // bCandelete starts false and becomes true only when the count query returns a CNT
            // above zero. Every failure path therefore leaves deletion refused.
            bCandelete = false;
            int iTrueCandelete = 0;


            try
            {
                // Counts rows matching this name, type, visibility and the current login. The
                // iSearchType parameter hides the field of the same name.
                sSql[0] = "*,SELECT COUNT(*) CNT FROM SAVE_SEARCH  WHERE SEARCH_NAME =  N'" + oTools.CompileSQL(sSvaeName)
                    + "' AND  LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "' AND  IS_PUBLIC =" + isPublic.ToString() + " AND  SEARCH_TYPE = " + iSearchType.ToString();

                iRet = oTools.GetData(oTools.Native, sSql, ref oDsCandel, ref sErr);

                if (iRet == -1)
                {
                    return iRet;
                }

                if (iRet > 0)
                {
                    if (oDsCandel.Tables.Count > 0)
                    {
                        if (oDsCandel.Tables[0].Rows.Count > 0)
                        {
                            // A CNT that does not parse leaves iTrueCandelete at 0. Example: CNT
                            // "3" sets bCandelete true, while "0" sets it false.
                            int.TryParse(oDsCandel.Tables[0].Rows[0]["CNT"].ToString(), out iTrueCandelete);

                            if (iTrueCandelete > 0)
                            {
                                bCandelete = true;
                            }
                            else
                            {
                                bCandelete = false;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }

                // Returns whatever iRet held when the exception occurred: -1 if the query call
                // itself threw, or the GetData result if a later step threw.
                return iRet;
            }
            // Reaching this point returns 1 even when GetData returned 0, in which case bCandelete
            // stays false.
            iRet = 1;
            return iRet;
        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Function DeleteSearch
        // Params: iPriPub:Integer,iSearchType:Integer,sSname:String,sErr:String
        ///////////////////////////////////////////////////////////////////////////////
        private int DeleteSearch(int iPriPub, int iSearchType, string sSname, ref string sErr)
        {
            string[] sSql = new string[1];
            string[] sTables = new string[1];
            int iRet = -1;

            try
            {

                sTables[0] = "";

                // Private deletes are limited to the current login. Public deletes match only
                // name, type and IS_PUBLIC = 1, so any login's public entry of that name is
                // removed. Example: a private delete of type 2 filters on SEARCH_NAME, LOGIN_NAME,
                // IS_PUBLIC = 0 and SEARCH_TYPE = 2.
                if (iPriPub == 0)
                {
                    sSql[0] = " DELETE FROM SAVE_SEARCH  WHERE SEARCH_NAME =  N'" + oTools.CompileSQL(sSname)
                        + "' AND  LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "' AND  IS_PUBLIC = " + iPriPub.ToString() +
                        " AND  SEARCH_TYPE = " + iSearchType.ToString();
                }
                else
                {
                    sSql[0] = " DELETE FROM SAVE_SEARCH  WHERE SEARCH_NAME =  N'" + oTools.CompileSQL(sSname) +
                        "' AND  IS_PUBLIC = " + iPriPub.ToString() + " AND  SEARCH_TYPE = " + iSearchType.ToString();
                }

                // A -1 from ExecuteSQL is passed straight back, with sErr filled by the call. A
                // positive result also empties both name boxes.
                iRet = oTools.ExecuteSQL(oTools.Native, sSql, out sTables, out sErr);
                if (iRet == -1)
                {
                    return iRet;
                }
                if (iRet > 0)
                {
                    txtPrivate.Text = "";
                    txtPublic.Text = "";
                }
            }
            catch (System.Exception ex)
            {
                // An exception maps to -1 and is logged. Every other path ends in 1, including an
                // ExecuteSQL result of 0.
                iRet = -1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
                return iRet;
            }

            iRet = 1;
            return iRet;

        }

        ///////////////////////////////////////////////////////////////////////////////
        // C# Function FillBack
        // Creation Date: March 20, 2008
        // Params: sSaveName:String,sErr:String 
        ///////////////////////////////////////////////////////////////////////////////
        private int FillBack(string sSaveName, ref string sErr)
        {
            string[] sSql = new string[2];
            int iRet = -1;
            DataSet oDsTemp = new DataSet();
            DataTable dtTable = new DataTable();
            DataTable dtTable1 = new DataTable();

            try
            {
                // The scope follows the current tab. Public rows match IS_PUBLIC = 1 for any
                // login; private rows match IS_PUBLIC = 0 and the current login. Example with
                // iSearchType 4 on the public tab: " AND (SEARCH_TYPE = 4) AND (IS_PUBLIC = 1)".
                bool bPublic = (tcSearch.SelectedTab == tpPublic);
                string sScope = " AND (SEARCH_TYPE = " + iSearchType.ToString() + ") AND (IS_PUBLIC = " + (bPublic ? 1 : 0).ToString() + ")" +
                    (bPublic ? "" : " AND (LOGIN_NAME = N'" + oTools.CompileSQL(oTools.LoginName) + "')");
                // Two queries, one per LOCATION_TYPE. The code below takes Tables[0] as the type 0
                // result and Tables[1] as the type 1 result, so the order of sSql matters.
                sSql[0] = "*,SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE, LOGIN_NAME " +
                    " FROM   SAVE_SEARCH  WHERE (SEARCH_NAME = N'" + oTools.CompileSQL(sSaveName) + "') AND (LOCATION_TYPE = " + 0.ToString() + ")" + sScope;

                sSql[1] = "*,SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE, LOGIN_NAME " +
                    " FROM   SAVE_SEARCH  WHERE (SEARCH_NAME = N'" + oTools.CompileSQL(sSaveName) + "') AND (LOCATION_TYPE = " + 1.ToString() + ")" + sScope;

                iRet = oTools.GetData(oTools.Native, sSql, ref oDsTemp, ref sErr);

                if (iRet > 0)
                {
                    // Copy is needed because a DataTable that already belongs to oDsTemp cannot be
                    // added to a second DataSet. The copies are appended to the caller's datasets,
                    // not merged into them.
                    dtTable = oDsTemp.Tables[0].Copy();

                    oDsBasicControls.Tables.Add(dtTable);

                    dtTable1 = oDsTemp.Tables[1].Copy();

                    oDsCustomProperties.Tables.Add(dtTable1);
                }
            }
            catch (System.Exception ex)
            {
                iRet = -1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
                return iRet;
            }

            // Returns 1 unless an exception was thrown, whatever GetData returned, and
            // btnSelect_Click then hides the form.
            iRet = 1;
            return iRet;
        }
    }//End of Class
}//End of Namespace
