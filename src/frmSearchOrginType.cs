/*
 * Lets the user look up origin-type rows (ID, CODE, DESCR) read from DOC_ORG_MSTR and hand the
 * chosen rows back through the public coDs. On Load, SearchOriginType fetches all rows once into
 * oDs, keys the table on CODE and binds it to the tree list. After that the toolbar only narrows
 * the view through DefaultView.RowFilter, by a CODE or DESCR prefix, without querying again. Enter
 * in the look-for box, the Select button and a double-click on a cell each copy the selected rows
 * into a schema clone of oDs and hide the form. A close by the user is turned into a hide, so the
 * caller can read coDs from the same instance afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Shared;
using WMsg;

namespace Search
{
    public class frmSearchOrginType : System.Windows.Forms.Form
    {
        #region VARIABLE DECLARATION
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
        private DevExpress.XtraTreeList.TreeList xtlOriginType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescr;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel lbl_SearchIn;
        private System.Windows.Forms.ToolStripComboBox tsmSearchIn;
        private System.Windows.Forms.ToolStripLabel lbl_Lookfor;
        private System.Windows.Forms.ToolStripComboBox tsmcbLookFor;
        private System.Windows.Forms.ToolStripButton tsmbtnSearch;
        private System.Windows.Forms.ToolStripButton tsmbtnSelect;
        private System.Windows.Forms.ToolStripButton tsmbtnClose;
        private System.Windows.Forms.ToolStripButton tsmbtnClear;
        /// <summary>
        /// Shared helper for messages, data access, localisation and error logging; only the Tools
        /// constructor sets it, so the parameterless constructor leaves it null.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Full query result; its first table carries the CODE primary key that Rows.Find relies
        /// on, and its DefaultView is what filtering changes.
        /// </summary>
        private System.Data.DataSet oDs;
        /// <summary>
        /// Arguments of the last MouseDown on the tree list; MouseUp reads its point and click
        /// count from here, so MouseDown must have fired first.
        /// </summary>
        private System.Windows.Forms.MouseEventArgs oMEA;

        /// <summary>
        /// Result for the caller: same schema as oDs, holding only the rows from the last
        /// successful selection; it is rebuilt on every selection and left untouched when nothing
        /// was selected.
        /// </summary>
        public  System.Data.DataSet coDs;
        #endregion
		
        public frmSearchOrginType()
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Load and every search step call oTools, so this is the constructor that leaves the form
        /// usable.
        /// </summary>
        public frmSearchOrginType(ref Tools roTools)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            oTools = roTools;
        }

        #region Windows Form Designer generated code

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Any exception during disposal is swallowed, so tearing the form down never throws to
            // the caller.
            try
            {

                if (disposing)
                {
                    if (!(components == null))
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch
            {
            }
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.Container components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchOrginType));
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.xtlOriginType = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lbl_Lookfor = new System.Windows.Forms.ToolStripLabel();
            this.tsmcbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.lbl_SearchIn = new System.Windows.Forms.ToolStripLabel();
            this.tsmSearchIn = new System.Windows.Forms.ToolStripComboBox();
            this.tsmbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsmbtnClose = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.xtlOriginType)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlcDesc
            // 
            this.tlcDesc.Name = "tlcDesc";
            // 
            // xtlOriginType
            // 
            this.xtlOriginType.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDescr});
            resources.ApplyResources(this.xtlOriginType, "xtlOriginType");
            this.xtlOriginType.Name = "xtlOriginType";
            this.xtlOriginType.OptionsBehavior.Editable = false;
            this.xtlOriginType.OptionsMenu.EnableColumnMenu = false;
            this.xtlOriginType.OptionsMenu.EnableFooterMenu = false;
            this.xtlOriginType.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlOriginType.OptionsView.ShowFocusedFrame = false;
            this.xtlOriginType.OptionsView.ShowRoot = false;
            this.xtlOriginType.SelectionChanged += new System.EventHandler(this.xtlOriginType_SelectionChanged);
            this.xtlOriginType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlOriginType_MouseDown);
            this.xtlOriginType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlOriginType_MouseUp);
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescr
            // 
            resources.ApplyResources(this.tlcDescr, "tlcDescr");
            this.tlcDescr.FieldName = "DESCR";
            this.tlcDescr.Name = "tlcDescr";
            this.tlcDescr.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescr.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbl_Lookfor,
            this.tsmcbLookFor,
            this.lbl_SearchIn,
            this.tsmSearchIn,
            this.tsmbtnSearch,
            this.tsmbtnSelect,
            this.tsmbtnClear,
            this.tsmbtnClose});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // lbl_Lookfor
            // 
            this.lbl_Lookfor.Name = "lbl_Lookfor";
            resources.ApplyResources(this.lbl_Lookfor, "lbl_Lookfor");
            // 
            // tsmcbLookFor
            // 
            this.tsmcbLookFor.Name = "tsmcbLookFor";
            resources.ApplyResources(this.tsmcbLookFor, "tsmcbLookFor");
            this.tsmcbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsmcbLookFor_KeyDown);
            this.tsmcbLookFor.TextChanged += new System.EventHandler(this.tsmcbLookFor_TextChanged);
            // 
            // lbl_SearchIn
            // 
            this.lbl_SearchIn.Name = "lbl_SearchIn";
            resources.ApplyResources(this.lbl_SearchIn, "lbl_SearchIn");
            // 
            // tsmSearchIn
            // 
            this.tsmSearchIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tsmSearchIn.Items.AddRange(new object[] {
            resources.GetString("tsmSearchIn.Items"),
            resources.GetString("tsmSearchIn.Items1")});
            this.tsmSearchIn.Name = "tsmSearchIn";
            resources.ApplyResources(this.tsmSearchIn, "tsmSearchIn");
            this.tsmSearchIn.SelectedIndexChanged += new System.EventHandler(this.tsmSearchIn_SelectedIndexChanged);
            // 
            // tsmbtnSearch
            // 
            resources.ApplyResources(this.tsmbtnSearch, "tsmbtnSearch");
            this.tsmbtnSearch.Name = "tsmbtnSearch";
            this.tsmbtnSearch.Click += new System.EventHandler(this.tsmbtnSearch_Click);
            // 
            // tsmbtnSelect
            // 
            resources.ApplyResources(this.tsmbtnSelect, "tsmbtnSelect");
            this.tsmbtnSelect.Name = "tsmbtnSelect";
            this.tsmbtnSelect.Click += new System.EventHandler(this.tsmbtnSelect_Click);
            // 
            // tsmbtnClear
            // 
            resources.ApplyResources(this.tsmbtnClear, "tsmbtnClear");
            this.tsmbtnClear.Name = "tsmbtnClear";
            this.tsmbtnClear.Click += new System.EventHandler(this.tsmbtnClear_Click);
            // 
            // tsmbtnClose
            // 
            resources.ApplyResources(this.tsmbtnClose, "tsmbtnClose");
            this.tsmbtnClose.Name = "tsmbtnClose";
            this.tsmbtnClose.Click += new System.EventHandler(this.tsmbtnClose_Click);
            // 
            // frmSearchOrginType
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.xtlOriginType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchOrginType";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchOrginType_FormClosing);
            this.Load += new System.EventHandler(this.frmSearchOrginType_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchOrginType_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.xtlOriginType)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Reloads all rows into oDs and rebinds the tree list; it runs from Load. Setting the
        /// search-in box to its first entry raises SelectedIndexChanged, which returns early on the
        /// first load because oDs is still null. A return of 1 from GetData is the only success
        /// case; anything else shows oErrMsg.
        /// </summary>
        private void SearchOriginType()
        {
            //
            //+ Monitor Enhancement (New search windows).
            //

            int oRetVal = -1;
            string oErrMsg = "";
            string[] aSQL = new string[1];

            // To make graeying.

            tsmSearchIn.SelectedIndex=0;

            // Update Status Message box.
            oTools.Msg("Searching...");
            Cursor.Current=Cursors.WaitCursor;

            // Clearing before the fetch means a failed query leaves an empty list rather than
            // stale rows.
            xtlOriginType.Nodes.Clear();
            aSQL[0] = "*,SELECT ID,CODE,DESCR FROM DOC_ORG_MSTR";
            try
            {
                oRetVal = oTools.GetData(oTools.Native, aSQL, ref oDs, ref oErrMsg);
                if (oRetVal != 1)
                {
                    MessageBox.Show(oErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // An empty result disables Select; SelectionChanged turns it back on only when
                    // nodes or a selection exist.
                    if (oDs.Tables[0].Rows.Count == 0)
                    {
                        tsmbtnSelect.Enabled = false;
                    }

                    //Create the primary key on our DataSet with the CODE field.
                    //This enables us to do the Find.                
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["CODE"] };

                    // The list is bound to the table itself here; later filters rebind it to the
                    // DefaultView. Setting the CODE key just above throws on duplicate or null
                    // codes, and the catch below reports that.
                    xtlOriginType.DataSource = oDs.Tables[0];
                    xtlOriginType.KeyFieldName = "CODe";

                    // Nothing is chosen until the user clicks, so Enter with no click returns
                    // without a result and Select shows a warning.
                    if (xtlOriginType.Nodes.Count > 0)
                    {
                        xtlOriginType.Selection.Clear();
                    }

                    //
                    // + Monitor Enhancement (Search Allow Column sorting , filtering by order type ), fill up pin drop-down box.
                    //
                    //  Fill up search combo box. Original came from Masking
                    CommomSearch oSearchModule;

                    // Fills the look-for box with entries kept under Task_OriginType, the same key
                    // SaveSearchCombo uses after a search or Enter.
                    oSearchModule = new CommomSearch(ref oTools);
                    oSearchModule.FillSearchCombo(tsmcbLookFor, CommomSearch.SearhModule.Task_OriginType);
                    //
                }

            }
            catch (Exception ex)
            {
                // A failure of the logger itself is ignored, so the status and cursor reset below
                // still run.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message,"", Name, "Search");
                }
                catch
                {
                }
            }

            //Update Status Message Box
            oTools.Msg();
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// Builds coDs from the tree list selection and hides the form. Each selected node's CODE
        /// is looked up in the full table, so the caller gets complete rows including ID. For
        /// example, selecting nodes with codes A1 and B2 yields a two-row coDs, while a code not
        /// found in the table is skipped.
        /// </summary>
        private void SelectedOriginType()
        {
            Object[] PKey = new System.Object[1];

            try
            {

                if (xtlOriginType.Selection.Count == 0)
                {
                    return;
                }

                // Clone copies only the structure, so earlier results are discarded and each
                // selection starts from an empty table.
                this.coDs = this.oDs.Clone();

                //  Retrieve selected item.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oTreeListRows_loopVariable in this.xtlOriginType.Selection)
                {
                    //  Get CODE for find it in oDs (all in datbases ).
                    PKey[0] = oTreeListRows_loopVariable["CODE"].ToString();
                    //  Find row that matach with find condition.
                    DataRow oFoundRow = oDs.Tables[0].Rows.Find(PKey);

                    if (oFoundRow == null)
                    {
                        //  Out of range , so skip new selection.
                        continue;
                    }

                    //  Append select item as a datarow to tell.
                    this.coDs.Tables[0].ImportRow(oFoundRow);
                }
                // AcceptChanges leaves every imported row Unchanged.
                this.coDs.AcceptChanges();
                // Hide rather than Close keeps the instance, and with it coDs, available to the
                // caller.
                this.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
					oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Narrows the bound view from the toolbar settings without querying again. Empty look-for
        /// text with any field chosen resets the prefix filter; otherwise index 0 filters on CODE
        /// and index 1 on DESCR. For example, index 1 with text that CompileSQL leaves as ab gives
        /// DESCR LIKE 'ab%'. With text present but no field chosen, no branch matches and the
        /// previous filter stays.
        /// </summary>
        private void FilterOriginType()
        {

            try
            {
                // There is nothing to filter before a successful load or when the result is empty.
                if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0 )
                {
                    return;
                }

                if (tsmSearchIn.SelectedIndex != -1 && tsmcbLookFor.Text == "")
                {
                    // Replaces any earlier prefix filter; rows whose CODE equals '-999' stay
                    // hidden.
                    this.oDs.Tables[0].DefaultView.RowFilter = "CODE <> '-999'";
                    oDs.AcceptChanges();
                }
                else if (tsmSearchIn.SelectedIndex == 0 && tsmcbLookFor.Text != "")
                {
                    oDs.Tables[0].DefaultView.RowFilter = "CODE LIKE '" + oTools.CompileSQL(tsmcbLookFor.Text) + "%'";
                    oDs.AcceptChanges();
                }
                else if (tsmSearchIn.SelectedIndex == 1 && tsmcbLookFor.Text != "")
                {
                    oDs.Tables[0].DefaultView.RowFilter = "DESCR LIKE '" + oTools.CompileSQL(tsmcbLookFor.Text) + "%'";
                    oDs.AcceptChanges();
                }

                // Rebinding to the view makes the tree list show the filtered rows; the first
                // remaining node then gets focus.
                xtlOriginType.DataSource = oDs.Tables[0].DefaultView;

                //  Set focus position.
                xtlOriginType.SetFocusedNode(xtlOriginType.Nodes.FirstNode);
            }
            catch (Exception ex)
            {
                // Filter errors are only logged; this runs on every keystroke through TextChanged,
                // so no message box interrupts typing.
                try
                {
					oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                }
                catch
                {
                }
            }
        }

        #region Component Event Handler
        /// <summary>
        /// Clears the status text, localises the captions, runs the initial search, then registers
        /// the form with CWEIManager. A failed or throwing registration is ignored and the form
        /// stays usable.
        /// </summary>
        private void frmSearchOrginType_Load(object sender, System.EventArgs e)
        {
            try
            {
                //Load Form Using Tools function and also from multilanguae text file.
                //Update Status Message Box
                oTools.Msg();
                Cursor.Current = Cursors.Default;

                //Show multilauguage captions.			
                oTools.Localize(this, Shared.Enumerators.FormID._CSearchOrgInTypeCode);

                // Call force search
                SearchOriginType();

                // CWE 302, In v8 is pop up window. Hence this call will write service log everytime.																													 
                CWEIManager oWEI = null;
                object oHostSrv = null;
                oWEI = new CWEIManager(ref oTools);
                oHostSrv = this;
                string xmlRcrs = string.Empty;
                if (oWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oHostSrv, ref xmlRcrs) != 1)
                {
                    //Fail no need to stop here
                }
            }
            catch (Exception ex)
            {
                //Fail no need to stop here
            }
        }

        /// <summary>
        /// Double-click selection path: hit-tests the point stored at MouseDown and acts only when
        /// it lands on a cell and MouseDown reported two clicks. It builds coDs in the same way as
        /// SelectedOriginType and hides the form, passing the CODE string straight to Rows.Find
        /// because the key has one column.
        /// </summary>
        private void xtlOriginType_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The outer catch swallows everything, including a MouseUp with no recorded MouseDown.
            try
            {
                //Ref: http://www.devexpress.com/Support/Knowledgebase/kb.xml ,Specify code to respond to input from the keyboard and mouse.
                Point pMousePoint = new Point(oMEA.X, oMEA.Y);
                DevExpress.XtraTreeList.TreeListHitInfo oHitInfo = xtlOriginType.CalcHitInfo(pMousePoint);

                // The click count comes from MouseDown, not from this event's own arguments; a
                // double-click on a header or empty area does nothing.
                if ((oHitInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell) && oMEA.Clicks == 2)
                {
                    if (xtlOriginType.Selection.Count > 0)
                    {
                        try
                        {
                            this.coDs = this.oDs.Clone();

                            //  Retrieve selected item.
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oTreeListRows_loopVariable in this.xtlOriginType.Selection)
                            {
                                //  Find row that matach with find condition.
                                DataRow oFoundRow = oDs.Tables[0].Rows.Find(oTreeListRows_loopVariable["CODE"].ToString());

                                if (oFoundRow == null)
                                {
                                    //  Out of range , so skip new selection.
                                    continue;
                                }

                                //  Append select item as a datarow to tell.
                                this.coDs.Tables[0].ImportRow(oFoundRow);
                            }
                            this.coDs.AcceptChanges();
                            this.Hide();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            try
                            {
								oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                            }
                            catch
                            {

                            }
                            return;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private void xtlOriginType_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //Memory mouse event arguments for using in mouse up mouth.
            oMEA = e;
        }

        private void frmSearchOrginType_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing by the user is cancelled so the instance and coDs survive. Escape and the
            // Close button both end up here and only hide the form.
            if (e.CloseReason != CloseReason.UserClosing) return;
            // Only user closes reach this line; other reasons, such as application exit, returned
            // above and close the form normally.
            e.Cancel = true;
            this.Hide();
        }

        private void xtlOriginType_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Enables Select whenever the list has any nodes, even if the change left nothing
                // selected; the Select handler checks the selection count again.
                if (xtlOriginType.Nodes.Count > 0 || xtlOriginType.Selection.Count > 0)
                {
                    tsmbtnSelect.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
					oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape is seen here even while a toolbar box has focus.
        /// </summary>
        private void frmSearchOrginType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Changing the field only resets the filter when the look-for text is empty, then rebinds.
        /// With text present, the view keeps filtering on the old field until the text changes or
        /// Search is pressed.
        /// </summary>
        private void tsmSearchIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                //And condition for reset ,since reset set combo index equal the number of combo item.
                if (tsmSearchIn.SelectedIndex != -1 && tsmcbLookFor.Text == "")
                {
                    this.oDs.Tables[0].DefaultView.RowFilter = "CODE <> '-999'";
                    oDs.AcceptChanges();
                }

                xtlOriginType.DataSource = oDs.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                try
                {
            	    oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                }
                catch
                {
                }
            }

        }


        /// <summary>
        /// Each edit to the look-for text refilters at once, so typing narrows the list as it goes.
        /// </summary>
        private void tsmcbLookFor_TextChanged(object sender, EventArgs e)
        {
            FilterOriginType();

        }

        /// <summary>
        /// Enter selects from the current list and, when the text is not empty, saves it for the
        /// look-for box. The save runs even when nothing was selected and the form stays open.
        /// </summary>
        private void tsmcbLookFor_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Enter)
                {
                    // Call query control search.
                    SelectedOriginType();

                    //  Save serch string to attib table.
                    //
                    //+ Monitor Enhancement (Search Allow Column sorting , filtering by order type ), fill up pin drop-down box.
                    //                
                    // Make save search string.
                    CommomSearch oSearchModule;

                    if (tsmcbLookFor.Text != "")
                    {
                        oSearchModule = new CommomSearch(ref oTools);
                        oSearchModule.SaveSearchCombo(tsmcbLookFor, CommomSearch.SearhModule.Task_OriginType);
                    }
                    //

                }
            }
            catch (Exception ex)
            {
                try
                {
					oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Unlike Enter and double-click, this path warns when nothing is selected before it calls
        /// SelectedOriginType.
        /// </summary>
        private void tsmbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlOriginType.Selection.Count == 0)
                {
                    // No item been selected.
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"), 1500036, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Call query control search.
                SelectedOriginType();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
					oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                }
                catch
                {
                }
            }

        }

        /// <summary>
        /// Goes through FormClosing, which hides the form instead of closing it.
        /// </summary>
        private void tsmbtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Refilters with the current text and saves that text for the look-for box when it is not
        /// empty; nothing is selected here.
        /// </summary>
        private void tsmbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Call query control search.
                FilterOriginType();

                //  Save serch string to attib table.
                //
                //+ Monitor Enhancement (Search Allow Column sorting , filtering by order type ), fill up pin drop-down box.
                //                
                // Make save search string.
                CommomSearch oSearchModule;

                if (tsmcbLookFor.Text != "")
                {
                    oSearchModule = new CommomSearch(ref oTools);
                    oSearchModule.SaveSearchCombo(tsmcbLookFor, CommomSearch.SearhModule.Task_OriginType);
                }
                //

            }
            catch (Exception ex)
            {
                try
                {
					oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Resets to the first field and empty text. Setting Text already refilters through
        /// TextChanged; the explicit call covers the case where the text was already empty and no
        /// event fires.
        /// </summary>
        private void tsmbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                tsmSearchIn.SelectedIndex = 0;
                tsmcbLookFor.Text = "";
                FilterOriginType();

            }
            catch (Exception ex)
            {
                try
                {
					oTools.ErrorLog(ex.ToString(),ex.Message,"",Name,"Search");
                }
                catch
                {
                }
            }
        }

        #endregion
    }

}
