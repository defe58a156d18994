/*
 * Shows the positions read from PROJECT_POSITION in a tree list and hands one chosen row back to
 * the caller through oDSSelPosition. SearchPosition loads and binds the data, and the Clear button
 * runs it again. The look-for box and search-in combo narrow the list with a prefix row filter on
 * the table's default view, and searches with text are saved to the look-for history through
 * CommomSearch. Selecting by toolbar button, double-click or Enter copies the selected row, by its
 * POSITION_CODE key, into a one-table clone and closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.Layout;


namespace Search
{
    public class frmSelectProjectPosition : System.Windows.Forms.Form
    {

        #region Methods
        /// <summary>
        /// Passed in by the caller; supplies data access, the status message, the application name
        /// and error logging.
        /// </summary>
        Shared.Tools oTools;
        /// <summary>
        /// Position list bound to the tree. SearchPosition gives its first table a POSITION_CODE
        /// primary key, which the Find in SelectPosition depends on.
        /// </summary>
        DataSet oDSPosition = new DataSet();
        /// <summary>
        /// Column the prefix filter applies to, derived from the search-in combo's text.
        /// </summary>
        string sSrchIn = string.Empty;
        /// <summary>
        /// Result for the caller: after a selection it holds the position table's schema with the
        /// one chosen row; otherwise it stays the empty DataSet created here.
        /// </summary>
        public DataSet oDSSelPosition = new DataSet();

        public frmSelectProjectPosition()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The caller's DataSet becomes the initial store, which SearchPosition then passes by
        /// reference to GetData.
        /// </summary>
        public frmSelectProjectPosition(ref Shared.Tools roTools, ref DataSet roDSPosition)
        {
            oTools = roTools;
            oDSPosition = roDSPosition;
            InitializeComponent();
        }

        /// <summary>
        /// Loads and binds positions, picks Position Name as the search column and fills the
        /// look-for box from saved history. The select button is enabled only when the list has
        /// nodes. Any exception raised while loading is discarded.
        /// </summary>
        private void frmSelectProjectPosition_Load(System.Object sender, System.EventArgs e)
        {
            try
            {


                SearchPosition();

                // If this text matches one of the combo's items, changing the selection raises
                // SelectedIndexChanged, which resets the row filter for the name column.
                tSCbSearchIn.SelectedItem = "Position Name";
                CommomSearch search = new CommomSearch(ref oTools);
                search.FillSearchCombo(this.tScbLookFor, CommomSearch.SearhModule.Project_Position);

                if (xtlProjectPosition.Nodes.Count > 0)
                    tSbtnSelect.Enabled = true;
                else
                    tSbtnSelect.Enabled = false;

                Shared.CWEIManager aCWEIManager = null;
                object aCWEIForm = null;

                aCWEIManager = new Shared.CWEIManager(ref oTools);
                aCWEIForm = this;
                string StrError = string.Empty;
                if (aCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref aCWEIForm, ref StrError) != (int)WBizLogics.CEnum.ReturnCodes.Success)
                {
                }

            }
            catch { }
        }

        /// <summary>
        /// GetData must return 1; any other result shows the text it left in sSQL and leaves the
        /// binding unchanged. The status message and cursor are restored after the try block, so
        /// they reset whether the load succeeds, fails or throws.
        /// </summary>
        private void SearchPosition()
        {
            int iErrPos = -1;
            string sSQL = "";
            string[] aSQL = new string[1];
            oTools.Msg("Searching...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            aSQL[0] = "*,SELECT POSITION_CODE,POSITION_NAME,COST_PER_HR FROM PROJECT_POSITION";
            try
            {
                iErrPos = oTools.GetData(oTools.Native, aSQL, ref oDSPosition, ref sSQL);
                if (iErrPos != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sSQL, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
                else
                {
                    if (oDSPosition.Tables[0].Rows.Count == 0)
                    {
                        tSbtnSelect.Enabled = false;
                    }

                    //Set primary key for Find statement
                    oDSPosition.Tables[0].PrimaryKey = new DataColumn[] { oDSPosition.Tables[0].Columns["POSITION_CODE"] };

                    // Binding the table makes the tree follow its DefaultView, so the RowFilter
                    // set by the search handlers narrows the visible nodes.
                    xtlProjectPosition.DataSource = oDSPosition.Tables[0];
                    xtlProjectPosition.KeyFieldName = "POSITION_CODe";
                    if (xtlProjectPosition.Nodes.Count > 0)
                    {
                        xtlProjectPosition.Selection.Clear();
                        if (xtlProjectPosition.FocusedNode != null)
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode oParentNode;
                            // A focused child node is replaced by its parent so the selection
                            // lands on a top-level row. That node is then looked up by id,
                            // scrolled into view, focused, selected and expanded.
                            if (xtlProjectPosition.FocusedNode.Level == 0)
                                oParentNode = xtlProjectPosition.FocusedNode;
                            else
                                oParentNode = xtlProjectPosition.FocusedNode.ParentNode;

                            if (oParentNode != null)
                            {
                                DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlProjectPosition.FindNodeByID(oParentNode.Id);
                                if (oNode != null)
                                {
                                    xtlProjectPosition.Selection.Clear();
                                    xtlProjectPosition.MakeNodeVisible(oNode);
                                    xtlProjectPosition.FocusedNode = oNode;
                                    oNode.Selected = true;
                                    oNode.ExpandAll();
                                }
                            }
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }

            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void btnSelect_Click(System.Object sender, System.EventArgs e)
        {
            SelectPosition();
        }

        /// <summary>
        /// With nothing selected, a message is shown and the form stays open. Clone copies only the
        /// schema, so the result table starts empty and ImportRow adds the one row found by the
        /// first selected node's POSITION_CODE. AcceptChanges marks that row unchanged before the
        /// form closes.
        /// </summary>
        private void SelectPosition()
        {
            if (xtlProjectPosition.Selection.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2783"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            else
            {
                oDSSelPosition = oDSPosition.Clone();
                DataRow oTRow = oDSPosition.Tables[0].Rows.Find(xtlProjectPosition.Selection[0]["POSITION_CODE"].ToString());
                oDSSelPosition.Tables[0].ImportRow(oTRow);
                oDSSelPosition.Tables[0].AcceptChanges();
                Close();
            }

        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void xtlProjectPosition_DoubleClick(object sender, System.EventArgs e)
        {
            SelectPosition();
        }

        /// <summary>
        /// Stores the look-for text in the saved search history for the Project_Position module.
        /// Empty text is not saved, and save errors are ignored.
        /// </summary>
        private void saveSearchedItemsXML()
        {

            if (tScbLookFor.Text != "")
            {
                try
                {
                    CommomSearch s = new CommomSearch(ref oTools);
                    s.SaveSearchCombo(tScbLookFor, CommomSearch.SearhModule.Project_Position);
                }
                catch { }
            }
        }
        #endregion Methods

        /// <summary>
        /// Does nothing on an empty list. Otherwise it applies a prefix filter on the chosen column
        /// and saves the text. Example: search-in Position Code with text EN gives the filter
        /// POSITION_CODE LIKE 'EN%', the text first passing through CompileSQL.
        /// </summary>
        private void tSbtnSearch_Click(object sender, EventArgs e)
        {
            if (xtlProjectPosition.Nodes.Count < 1) return;

            // Only the two exact combo texts map to a column name; any other text yields None.
            sSrchIn = tSCbSearchIn.Text == "Position Name" ? "POSITION_NAME" : tSCbSearchIn.Text == "Position Code" ? "POSITION_CODE" : "None";
            
            try
            {
                oDSPosition.Tables[0].DefaultView.RowFilter = " " + sSrchIn + " LIKE '" + WBizLogics.CAccessGateway.CompileSQL(tScbLookFor.Text) + "%' ";
                saveSearchedItemsXML();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        private void tSbtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tSbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                SelectPosition();
            }
            catch { }
        }

        /// <summary>
        /// Enter takes the current selection and records the search text. SelectPosition closes the
        /// form first, and the save runs afterwards.
        /// </summary>
        private void tScbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (xtlProjectPosition.Nodes.Count < 1) return;
                try
                {
                    SelectPosition();
                    saveSearchedItemsXML();
                }
                catch { }
            }
        }

        /// <summary>
        /// Filters as the user types, with the same prefix rule as the Search button but without
        /// saving the text.
        /// </summary>
        private void tScbLookFor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                sSrchIn = tSCbSearchIn.Text == "Position Name" ? "POSITION_NAME" : tSCbSearchIn.Text == "Position Code" ? "POSITION_CODE" : "None";
                oDSPosition.Tables[0].DefaultView.RowFilter = " " + sSrchIn + " LIKE '" + WBizLogics.CAccessGateway.CompileSQL(tScbLookFor.Text) + "%' ";
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>
        /// Choosing a new search column replaces the prefix filter with a not-equal filter on that
        /// column, so the look-for text stops applying until it changes again.
        /// </summary>
        private void tSCbSearchIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            sSrchIn = tSCbSearchIn.Text == "Position Name" ? "POSITION_NAME" : tSCbSearchIn.Text == "Position Code" ? "POSITION_CODE" : "None";
            oDSPosition.Tables[0].DefaultView.RowFilter = " " + sSrchIn + "<> '-999' ";
            oDSPosition.AcceptChanges();
        }

        /// <summary>
        /// Reloads the positions from the database, then empties the look-for box. If the box held
        /// text, the TextChanged that follows sets an empty-prefix LIKE filter on the reloaded
        /// table.
        /// </summary>
        private void tSbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                SearchPosition();
                tScbLookFor.Text = string.Empty;
            }
            catch { }
        }

        #region Windows Form Designer generated code

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectProjectPosition));
            this.xtlProjectPosition = new DevExpress.XtraTreeList.TreeList();
            this.tlcPositionCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPositionName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlsCost = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tScbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.tSlblSearchIn = new System.Windows.Forms.ToolStripLabel();
            this.tSCbSearchIn = new System.Windows.Forms.ToolStripComboBox();
            this.tSbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tSbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tSbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tSbtnCancel = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtlProjectPosition)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlProjectPosition
            // 
            this.xtlProjectPosition.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcPositionCode,
            this.tlcPositionName,
            this.tlsCost});
            resources.ApplyResources(this.xtlProjectPosition, "xtlProjectPosition");
            this.xtlProjectPosition.Name = "xtlProjectPosition";
            this.xtlProjectPosition.OptionsBehavior.Editable = false;
            this.xtlProjectPosition.OptionsMenu.EnableFooterMenu = false;
            this.xtlProjectPosition.OptionsMenu.EnableColumnMenu = false;
            this.xtlProjectPosition.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlProjectPosition.OptionsView.ShowFocusedFrame = false;
            this.xtlProjectPosition.OptionsView.ShowRoot = false;
            this.xtlProjectPosition.DoubleClick += new System.EventHandler(this.xtlProjectPosition_DoubleClick);
            // 
            // tlcPositionCode
            // 
            resources.ApplyResources(this.tlcPositionCode, "tlcPositionCode");
            this.tlcPositionCode.FieldName = "POSITION_CODE";
            this.tlcPositionCode.Name = "tlcPositionCode";
            this.tlcPositionCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPositionCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPositionName
            // 
            resources.ApplyResources(this.tlcPositionName, "tlcPositionName");
            this.tlcPositionName.FieldName = "POSITION_NAME";
            this.tlcPositionName.Name = "tlcPositionName";
            this.tlcPositionName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPositionName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlsCost
            // 
            resources.ApplyResources(this.tlsCost, "tlsCost");
            this.tlsCost.FieldName = "COST_PER_HR";
            this.tlsCost.Name = "tlsCost";
            this.tlsCost.OptionsColumn.AllowEdit = false;
            this.tlsCost.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlsCost.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tScbLookFor,
            this.tSlblSearchIn,
            this.tSCbSearchIn,
            this.tSbtnSearch,
            this.tSbtnSelect,
            this.tSbtnClear,
            this.tSbtnCancel});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // tScbLookFor
            // 
            this.tScbLookFor.Name = "tScbLookFor";
            resources.ApplyResources(this.tScbLookFor, "tScbLookFor");
            this.tScbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tScbLookFor_KeyDown);
            this.tScbLookFor.TextChanged += new System.EventHandler(this.tScbLookFor_TextChanged);
            // 
            // tSlblSearchIn
            // 
            this.tSlblSearchIn.Name = "tSlblSearchIn";
            resources.ApplyResources(this.tSlblSearchIn, "tSlblSearchIn");
            // 
            // tSCbSearchIn
            // 
            this.tSCbSearchIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSCbSearchIn.Items.AddRange(new object[] {
            resources.GetString("tSCbSearchIn.Items"),
            resources.GetString("tSCbSearchIn.Items1")});
            this.tSCbSearchIn.Name = "tSCbSearchIn";
            resources.ApplyResources(this.tSCbSearchIn, "tSCbSearchIn");
            this.tSCbSearchIn.SelectedIndexChanged += new System.EventHandler(this.tSCbSearchIn_SelectedIndexChanged);
            // 
            // tSbtnSearch
            // 
            resources.ApplyResources(this.tSbtnSearch, "tSbtnSearch");
            this.tSbtnSearch.Name = "tSbtnSearch";
            this.tSbtnSearch.Click += new System.EventHandler(this.tSbtnSearch_Click);
            // 
            // tSbtnSelect
            // 
            resources.ApplyResources(this.tSbtnSelect, "tSbtnSelect");
            this.tSbtnSelect.Name = "tSbtnSelect";
            this.tSbtnSelect.Click += new System.EventHandler(this.tSbtnSelect_Click);
            // 
            // tSbtnClear
            // 
            resources.ApplyResources(this.tSbtnClear, "tSbtnClear");
            this.tSbtnClear.Name = "tSbtnClear";
            this.tSbtnClear.Click += new System.EventHandler(this.tSbtnClear_Click);
            // 
            // tSbtnCancel
            // 
            resources.ApplyResources(this.tSbtnCancel, "tSbtnCancel");
            this.tSbtnCancel.Name = "tSbtnCancel";
            this.tSbtnCancel.Click += new System.EventHandler(this.tSbtnCancel_Click);
            // 
            // frmSelectProjectPosition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.xtlProjectPosition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectProjectPosition";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSelectProjectPosition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlProjectPosition)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraTreeList.TreeList xtlProjectPosition;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPositionName;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel tSlblSearchIn;
        /// <summary>
        /// Its drop-down-list style limits its text to the two resource items. The handlers map
        /// only the texts Position Name and Position Code to columns, so these items must read
        /// exactly that.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tSCbSearchIn;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton tSbtnSelect;
        private System.Windows.Forms.ToolStripButton tSbtnCancel;
        private System.Windows.Forms.ToolStripButton tSbtnSearch;        
        /// <summary>
        /// Its text drives the live filter; its history is loaded on Load and saved after searches.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tScbLookFor;
        private System.Windows.Forms.ToolStripButton tSbtnClear;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlsCost;
    }

}
