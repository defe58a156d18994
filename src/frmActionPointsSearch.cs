/*
 * Lets a user browse action point records from ACTION_POINT_MASTER, filter them by description,
 * and pick one or more to hand back through the public coDs dataset. LoadData fills oDsView with
 * every record when the form loads and when Clear is clicked, and Search re-queries it using the
 * look-for text as a description prefix; both bind the same table to the tree list, keyed on
 * ACTION_POINT_ID. Select or a double-click copies the chosen rows into coDs and hides the form,
 * so the instance and coDs stay available to the code that opened it. Every data call goes through
 * oTools, which is set only by the ref constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;

namespace Search
{
    public class frmActionPointsSearch : Form
    {
        #region -> UIElements Declaration <-
        
        private ToolStrip toolStrip1;
        private ToolStripLabel tslSelect;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel tslClose;
        private ToolStripLabel tslClear;
        private DevExpress.XtraTreeList.TreeList xtlActionPtSearch;
        private ToolStripLabel s;
        private ToolStripComboBox tsbCmbLookFor;
        private ToolStripButton btnSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcActionPointId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcActioPointDes;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton tsbHelp;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region -> Class Members Declaration <-

        /// <summary>
        /// Supplies data access, messages, error logging and help; stays null if the parameterless
        /// constructor is used.
        /// </summary>
        private Tools oTools = null;
        /// <summary>
        /// Result of the last selection; replaced on each selection by a copy of oDsView's schema
        /// holding only the chosen rows.
        /// </summary>
        public DataSet coDs = new DataSet();
        /// <summary>
        /// Current query result bound to the tree list; overwritten by both LoadData and Search.
        /// </summary>
        private DataSet oDsView = new DataSet();

        #endregion

        #region -> Constuctor <-

        public frmActionPointsSearch()
        {
            InitializeComponent();
        }

        public frmActionPointsSearch(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        #endregion

        #region -> User Define Method Deceleration <-

        /// <summary>
        /// Loads every action point and binds it to the tree list; a GetData result of -1 leaves
        /// the existing binding untouched.
        /// </summary>
        private void LoadData()
        {
            int ssql = 1;
            string[] sSql = new string[1];
            string errStr = string.Empty;
            
            try
            {
                 sSql[0] = "*,SELECT  ACTION_POINT_ID,ACTION_POINT_DESC  FROM ACTION_POINT_MASTER ";

                ssql = oTools.GetData(oTools.Native, sSql, ref oDsView, ref errStr);
                if (ssql != -1)
                {

                    // Rebinds only when rows exist, so an empty table keeps the previous list. The
                    // primary key lets SelectAcionPoint find rows by id with Rows.Find.
                    if (oDsView != null && oDsView.Tables != null && oDsView.Tables[0].Rows.Count > 0)
                    {
                        DataColumn[] objparentkey = new DataColumn[1];
                        objparentkey[0] = oDsView.Tables[0].Columns["ACTION_POINT_ID"];
                        oDsView.Tables[0].PrimaryKey = objparentkey;
                        oDsView.Tables[0].AcceptChanges();
                        
                        xtlActionPtSearch.ClearNodes();
                        xtlActionPtSearch.DataSource = this.oDsView.Tables[0].DefaultView;
                        xtlActionPtSearch.KeyFieldName = "ACTION_POINT_Id";
                    }

                    // Selects the first node so Select works straight away.
                    if (this.xtlActionPtSearch.Nodes.Count > 0)
                    {
                        xtlActionPtSearch.Nodes.FirstNode.Selected = true;
                    }
                }
               
            }
            catch (Exception ex)
            {
                // The message comes from the message manager; any failure while logging the error
                // is swallowed.
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2127"), 1200137, true));
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Re-queries action points, filtered by the look-for text when it is not blank, and
        /// rebinds the tree list.
        /// </summary>
        private void Search()
        {
            string[] objSqls = new string[1];
            int iRes = -1;
            string msg = "";
            string ActionPointSearch = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                              
                // The base query excludes the id '-999' and has no ORDER BY unless a filter is
                // appended.
                objSqls[0] ="*,SELECT DISTINCT ACTION_POINT_ID,ACTION_POINT_DESC  FROM  ACTION_POINT_MASTER WHERE ACTION_POINT_ID<>'-999' ";
                // Text that is only spaces with no selected item skips the filter. Typing "fire "
                // gives "FIRE", passes it through CompileSQL, and appends a LIKE 'FIRE%' prefix
                // match ordered by description.
                if (tsbCmbLookFor.Text.Trim() != string.Empty || tsbCmbLookFor.SelectedIndex != -1)
                {
                    if (tsbCmbLookFor.Text.Equals("") == false)
                    {
                        tsbCmbLookFor.Visible = true;
                        ActionPointSearch = tsbCmbLookFor.Text.ToString().Trim().ToUpper();
                        if (!tsbCmbLookFor.Text.ToString().Trim().Equals(""))
                        {
                            objSqls[0] = objSqls[0] + "And ACTION_POINT_DESC  like " + " N'"+oTools.CompileSQL(ActionPointSearch.ToString()) + "%' ORDER BY ACTION_POINT_DESC";
                        }
                    }
                }
                iRes = oTools.GetData(oTools.Native, objSqls, ref oDsView, ref msg);

                // Unlike LoadData, this rebinds even when no rows come back, so a search with no
                // matches empties the tree.
                if (iRes != -1 && this.oDsView != null && this.oDsView.Tables.Count > 0)
                {
                    this.oDsView.Tables[0].PrimaryKey =   new DataColumn[1] {oDsView.Tables[0].Columns["ACTION_POINT_ID"]};
                    oDsView.Tables[0].AcceptChanges();
                   
                    xtlActionPtSearch.ClearNodes();
                    xtlActionPtSearch.DataSource = this.oDsView.Tables[0].DefaultView;
                    xtlActionPtSearch.KeyFieldName = "ACTION_POINT_Id";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            // Placed after the catch so the cursor is reset on both success and failure.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the data rows behind every selected node into coDs, then hides the form; with no
        /// selection it returns and leaves coDs as it was.
        /// </summary>
        private void SelectAcionPoint()
        {
            object[] loKey = new object[1];

            try
            {
                if (this.xtlActionPtSearch.Selection.Count == 0)
                {
                    return;
                }

                // Clone copies only the schema and key, giving coDs an empty table to import into.
                this.coDs = this.oDsView.Clone();

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode loRowHelper in this.xtlActionPtSearch.Selection)
                {
                    // Looks up the id from the node's field; a node with no matching row is
                    // skipped.
                    loKey[0] = loRowHelper["ACTION_POINT_ID"].ToString();
                    DataRow loRow = this.oDsView.Tables[0].Rows.Find(loKey);
                    if (loRow == null)
                    {
                        continue;
                    }
                    this.coDs.Tables[0].ImportRow(loRow);
                }
                this.coDs.AcceptChanges();
                this.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        #endregion

        #region -> Control Event Deceleration <-

        /// <summary>
        /// Loads the data through a delegate bound by name, then initialises CWEIManager with the
        /// module and form names; any exception here is ignored.
        /// </summary>
        private void frmActionPointsSearch_Load(object sender, EventArgs e)
        {
            try
            {
                // With throwOnBindFailure false, a failed bind returns null, and the DynamicInvoke
                // call then throws into the empty catch.
                Delegate loDel = Delegate.CreateDelegate(typeof(Mydelegate), this, "LoadData", false);
                loDel.DynamicInvoke(null);

                CWEIManager oCWE = null;
                object oTarget = null;

                oCWE = new CWEIManager(ref oTools);
                oTarget = (object)this;
                string remarks = string.Empty;
                oCWE.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oTarget, ref remarks);
            }
            catch
            {
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Mydelegate loMyDelegate = new Mydelegate(Search);
            loMyDelegate.Invoke();
        }

        private void tslSelect_Click(object sender, EventArgs e)
        {
            Mydelegate loMyDelegate = new Mydelegate(SelectAcionPoint);
            loMyDelegate.Invoke();
        }

        /// <summary>
        /// Reloads the full list before clearing the look-for text; this handler has no try block.
        /// </summary>
        private void tslClear_Click(object sender, EventArgs e)
        {
            Delegate loDel = Delegate.CreateDelegate(typeof(Mydelegate), this, "LoadData", false);
            loDel.DynamicInvoke(new object[] { });
            tsbCmbLookFor.Text = "";
        }

        private void tslClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Same effect as the Select button.
        /// </summary>
        private void xtlActionPtSearch_DoubleClick(object sender, EventArgs e)
        {
            Delegate loDel = Delegate.CreateDelegate(typeof(Mydelegate), this, "SelectAcionPoint", false);
            loDel.DynamicInvoke(null);
        }

        private void tsbHelp_Click(object sender, EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        #endregion

        #region -> User Define Delegate Deceleration <-

        /// <summary>
        /// Matches the parameterless void methods LoadData, Search and SelectAcionPoint, which the
        /// handlers invoke through it.
        /// </summary>
        public delegate void Mydelegate();

        #endregion

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the toolbar holds search, select, clear, close and help items. The tree
        /// list is read-only and has no root lines, and its description column cannot be sorted.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmActionPointsSearch));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.s = new System.Windows.Forms.ToolStripLabel();
            this.tsbCmbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tslSelect = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tslClear = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tslClose = new System.Windows.Forms.ToolStripLabel();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlActionPtSearch = new DevExpress.XtraTreeList.TreeList();
            this.tlcActionPointId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcActioPointDes = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlActionPtSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.s,
            this.tsbCmbLookFor,
            this.btnSearch,
            this.toolStripSeparator3,
            this.tslSelect,
            this.toolStripSeparator1,
            this.tslClear,
            this.toolStripSeparator2,
            this.tslClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // s
            // 
            this.s.Name = "s";
            resources.ApplyResources(this.s, "s");
            // 
            // tsbCmbLookFor
            // 
            this.tsbCmbLookFor.Name = "tsbCmbLookFor";
            resources.ApplyResources(this.tsbCmbLookFor, "tsbCmbLookFor");
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tslSelect
            // 
            this.tslSelect.Image = global::Search.Properties.Resources.btnNew_Image;
            this.tslSelect.Name = "tslSelect";
            resources.ApplyResources(this.tslSelect, "tslSelect");
            this.tslSelect.Click += new System.EventHandler(this.tslSelect_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tslClear
            // 
            resources.ApplyResources(this.tslClear, "tslClear");
            this.tslClear.Name = "tslClear";
            this.tslClear.Click += new System.EventHandler(this.tslClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tslClose
            // 
            resources.ApplyResources(this.tslClose, "tslClose");
            this.tslClose.Name = "tslClose";
            this.tslClose.Click += new System.EventHandler(this.tslClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlActionPtSearch
            // 
            this.xtlActionPtSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcActionPointId,
            this.tlcActioPointDes});
            resources.ApplyResources(this.xtlActionPtSearch, "xtlActionPtSearch");
            this.xtlActionPtSearch.Name = "xtlActionPtSearch";
            this.xtlActionPtSearch.OptionsBehavior.Editable = false;
            this.xtlActionPtSearch.OptionsView.ShowRoot = false;
            this.xtlActionPtSearch.DoubleClick += new System.EventHandler(this.xtlActionPtSearch_DoubleClick);
            // 
            // tlcActionPointId
            // 
            resources.ApplyResources(this.tlcActionPointId, "tlcActionPointId");
            this.tlcActionPointId.FieldName = "ACTION_POINT_ID";
            this.tlcActionPointId.Name = "tlcActionPointId";
            // 
            // tlcActioPointDes
            // 
            resources.ApplyResources(this.tlcActioPointDes, "tlcActioPointDes");
            this.tlcActioPointDes.FieldName = "ACTION_POINT_DESC";
            this.tlcActioPointDes.Name = "tlcActioPointDes";
            this.tlcActioPointDes.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcActioPointDes.OptionsColumn.AllowSort = false;
            this.tlcActioPointDes.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmActionPointsSearch
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlActionPtSearch);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmActionPointsSearch";
            this.Load += new System.EventHandler(this.frmActionPointsSearch_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlActionPtSearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
