/*
 * Lets the user look up part groups and hand the chosen rows back to the caller. On load, Search
 * builds a SQL query from the two text boxes, and FillGrid fetches it into oDs and binds the first
 * table's DefaultView to the tree list. Typing in either box only narrows the rows already loaded,
 * through a RowFilter in DynamicSearch. Enter, the toolbar Search button and Clear go back to the
 * database. Toolbar Select, or a double-click on a cell, copies the selected rows into
 * oDsSearchResult, sets DialogResult to OK and hides the form, so the caller reads the result from
 * that public field.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using Nucleus_GateWay;
using WSecurity;
using System.Reflection;


namespace Search
{
    public partial class frmSearchPartGroup : Form
    {
        /// <summary>
        /// Tools object the caller passes by reference; supplies database access, SQL escaping,
        /// localization, messages and error logging.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Holds the last query result; FillGrid replaces it and gives its first table a GROUP_CODE
        /// primary key, which the select paths need for Rows.Find. It is null until the first fetch
        /// succeeds.
        /// </summary>
        DataSet oDs = null;
        /// <summary>
        /// Mouse-down arguments saved for MouseUp, which reads the press point and click count from
        /// them; null until the first mouse-down.
        /// </summary>
        private MouseEventArgs oMEA;
        /// <summary>
        /// Schema copy of oDs holding only the selected rows; it is rebuilt just before
        /// DialogResult is set to OK.
        /// </summary>
        public DataSet oDsSearchResult;
        /// <summary>
        /// False while FillGrid rebinds the tree list and true after Search gets a positive result;
        /// while false, SelectionChanged ignores selection changes.
        /// </summary>
        private bool bflag = false;

        #region Constructor
        /// <summary>
        /// Single-select variant; any failure during setup is swallowed, so the form is still
        /// created.
        /// </summary>
        public frmSearchPartGroup(ref Shared.Tools roTools)
        {
            try
            {
                InitializeComponent();

                oTools = roTools;
            }
            catch
            {
            }
        }
        /// <summary>
        /// When bMultiSelect is true, Selection can hold several nodes, and both select paths
        /// import one row per node.
        /// </summary>
        public frmSearchPartGroup(bool bMultiSelect, ref Shared.Tools roTools)
        {
            try
            {
                InitializeComponent();
                oTools = roTools;

                if (bMultiSelect)
                {
                    xtlPartMasterGroupList.OptionsSelection.MultiSelect = true;
                } // if ( bMultiSelect) . . .
            }
            catch
            {
            }
        }
        #endregion

        #region KeyDown Event
        /// <summary>
        /// Wired to KeyDown on both text boxes: Enter queries the database again with the current
        /// text, whereas typing alone only filters rows already loaded.
        /// </summary>
        private void Trap_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {

                    Search();

                }
            }
            catch
            {
            }
        }
        #endregion

        #region Cancel
        /// <summary>
        /// Hides the form without setting DialogResult or touching oDsSearchResult, which keeps
        /// whatever value it had before.
        /// </summary>
        private void tsbtnCancel_Click(object sender, EventArgs e)
        {

            this.Hide();
        }
        #endregion

        #region Exit
        private void btnExit_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Form Load
        /// <summary>
        /// Order on load: styling, clear, disable Select, localize, first query, then registration
        /// with CWEIManager. oTools.Msg and the default cursor run even if a step inside the try
        /// throws.
        /// </summary>
        private void frmSearchPartGroup_Load(object sender, EventArgs e)
        {
            // To apply XP Styles
            WidowsXP.XPVisualize(this);


            btnClear_Click(sender, e);
            // Stays disabled until Search finds rows or a selection change arrives while bflag is
            // true.
            tsbtnSelect.Enabled = false;
            try
            {
                oTools.Localize(this, Enumerators.FormID.SEARCH_PART_GROUP);

                // Both text boxes are empty here, so the query applies only its base condition and
                // loads the whole list.
                Search();

                //Begin To Link to CWEIManager
                CWEIManager cWEIManager = null;
                object ctl = null;

                // The manager receives the module file name, the form name and the form itself by
                // reference; its return value and strAdmURL are not used afterwards.
                cWEIManager = new CWEIManager(ref oTools);
                ctl = this;
                string strAdmURL = string.Empty;
                if (cWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref ctl, ref strAdmURL) == 1)
                {
                }
                //End To Link to CWEIManager
            }
            catch
            {
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }
        #endregion

        #region Search
        private void btnSearch_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Select Button
        private void btnSelect_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Closing Form
        /// <summary>
        /// Hides the form; e.Cancel is not set, so the close still goes ahead.
        /// </summary>
        private void frmSearchPartGroup_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
        }
        #endregion

        #region TreeList SelectionChange Event
        /// <summary>
        /// Enables Select only when bflag is true and at least one node is selected; nothing here
        /// ever disables it. Errors are shown and then logged, and a failure while logging is
        /// ignored.
        /// </summary>
        private void xtlPartMasterGroupList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (bflag)
                {
                    if (xtlPartMasterGroupList.Selection.Count > 0)
                    {
                        xtlPartMasterGroupList.Refresh();
                        tsbtnSelect.Enabled = true;
                    } // if (xtlPartMasterGroupList.Selection.Count > 0) . . .
                } // if ( bflag ) . . .
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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

        #region TreeList Clik Event
        private void xtlPartMasterGroupList_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Clear
        /// <summary>
        /// Emptying each box raises TextChanged, and DynamicSearch with two empty strings clears
        /// the RowFilter. The tree is then emptied and Search reloads the full list from the
        /// database.
        /// </summary>
        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtDescription.Text = "";
                txtGroupCode.Text = "";
                this.xtlPartMasterGroupList.ClearNodes();
                btnSelect.Enabled = false;
                Search();
            }
            catch
            {
            }

        }


        private void btnClear_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Select
        /// <summary>
        /// Returns at once when nothing is selected. Otherwise it builds oDsSearchResult from the
        /// rows of oDs that match the selected nodes; MouseUp repeats the same steps for a
        /// double-click.
        /// </summary>
        private void tsbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {

                if (xtlPartMasterGroupList.Selection.Count == 0)
                {
                    return;
                }

                // Clone copies the tables, columns and primary key but no rows, so the result
                // holds only what is imported below.
                oDsSearchResult = oDs.Clone();
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in xtlPartMasterGroupList.Selection)
                {
                    // Rows.Find relies on the primary key set in FillGrid. The key is read from
                    // the node's GROUP_CODE cell, and nodes with no matching row are skipped.
                    // Example: selecting codes A1 and B2 imports two rows.
                    DataRow reqRow = oDs.Tables[0].Rows.Find(node["GROUP_CODE"].ToString());
                    if (reqRow == null) continue;
                    oDsSearchResult.Tables[0].ImportRow(reqRow);
                }
                // Leaves every imported row in the Unchanged state for the caller.
                oDsSearchResult.AcceptChanges();
                DialogResult = DialogResult.OK;
                this.Hide();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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

        #region  TreeList AfterFocusNode Event
        /// <summary>
        /// Routes focus moves, such as arrow-key navigation, through the selection handler so they
        /// can enable Select as well.
        /// </summary>
        private void xtlPartMasterGroupList_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            xtlPartMasterGroupList_SelectionChanged(sender, e);
        }
        #endregion

        #region TextBox KeyDown Event
        /// <summary>
        /// Enter forwards to btnSearch_Click; any other key is ignored.
        /// </summary>
        private void txtGroupCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnSearch_Click(sender, e);
            } // if (e.KeyCode == Keys.Return) . . .


        }
        #endregion

        #region Search
        /// <summary>
        /// Queries the database again with the text box contents; the return code is not examined
        /// here.
        /// </summary>
        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                Search();
            }
            catch
            {
            }
        }
        #endregion

        #region TextBox(txtDescription) KeyDown Event
        private void txtDescription_KeyDown(object sender, KeyEventArgs e)
        {
            txtGroupCode_KeyDown(sender, e);
        }
        #endregion

        #region TreeList DoubleClick Event
        private void xtlPartMasterGroupList_DoubleClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region  MouseUp Event
        /// <summary>
        /// Detects a double-click from the saved mouse-down arguments. Only a press on a cell with
        /// Clicks equal to 2 and a non-empty selection copies the rows and closes; presses on
        /// headers or empty space do nothing. If oMEA is still null, the exception is swallowed.
        /// </summary>
        private void xtlPartMasterGroupList_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Hit-tests the point where the button went down, not where it was released.
                Point handlePoint = new Point(oMEA.X, oMEA.Y);
                DevExpress.XtraTreeList.TreeListHitInfo htInfo = xtlPartMasterGroupList.CalcHitInfo(handlePoint);

                if (htInfo.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && oMEA.Clicks == 2)
                {
                    if (xtlPartMasterGroupList.Selection.Count > 0)
                    {
                        try
                        {
                            oDsSearchResult = oDs.Clone();
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in xtlPartMasterGroupList.Selection)
                            {
                                DataRow reqRow = oDs.Tables[0].Rows.Find(node["GROUP_CODE"].ToString());
                                if (reqRow == null) continue;
                                oDsSearchResult.Tables[0].ImportRow(reqRow);
                            }
                            oDsSearchResult.AcceptChanges();
                            DialogResult = DialogResult.OK;
                            this.Hide();
                        }
                        catch (Exception er)
                        {
                            MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            try
                            {
                                oTools.ErrorLog(er.ToString(), er.Message, "", this.Name, "Search");
                            }
                            catch
                            {
                            }
                            // After showing and logging the error, the form stays open and
                            // DialogResult is not set.
                            return;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region MouseDown Event
        private void xtlPartMasterGroupList_MouseDown(object sender, MouseEventArgs e)
        {
            // Saved for the MouseUp handler, which needs the click count and the press position.
            oMEA = e;
        }
        #endregion

        #region Escape Key Event
        /// <summary>
        /// KeyPreview is on, so the form sees Escape before the focused control does. Close raises
        /// FormClosing, which hides the form.
        /// </summary>
        private void frmSearchPartGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// Returns -1 when the fetch fails, 0 when binding fails and 1 on success; only -1 produces
        /// a message here. Each non-empty box adds a prefix LIKE condition. On Oracle both sides
        /// are upper-cased, so code "ab" adds " AND UPPER(GROUP_CODE) LIKE N'AB%'".
        /// </summary>
        private int Search()
        {
            string[] sSqlString = new string[1];
            string sFillErr = "";
            int iRetVal = -1;
            try
            {

                // The base WHERE clause lets each optional condition be appended with a leading
                // AND.
                sSqlString[0] = "*,SELECT  GROUP_ID,GROUP_CODE, GROUP_DESC,IDENTIFIER_CODE,GENEALOGY.GENEALOGY_STRING,PART_GENO_KEY  FROM  PART_GROUP_MSTR LEFT JOIN GENEALOGY ON  PART_GROUP_MSTR.PART_GENO_KEY=GENEALOGY.GENO_KEY WHERE (GROUP_CODE <> '#@$$')";

                if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.MSSQL)
                {
                    if (txtGroupCode.Text.Trim() != "")
                        sSqlString[0] += " AND GROUP_CODE LIKE  N'" + oTools.CompileSQL(txtGroupCode.Text.Trim()) + "%'";
                    if (txtDescription.Text.Trim() != "")
                        sSqlString[0] += " AND GROUP_DESC LIKE  N'" + oTools.CompileSQL(txtDescription.Text.Trim()) + "%' ";
                }
                else if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.ORACLE)
                {
                    if (txtGroupCode.Text.Trim() != "")
                        sSqlString[0] += " AND UPPER(GROUP_CODE) LIKE  N'" + oTools.CompileSQL(txtGroupCode.Text.Trim().ToUpper()) + "%'";
                    if (txtDescription.Text.Trim() != "")
                        sSqlString[0] += " AND UPPER(GROUP_DESC) LIKE  N'" + oTools.CompileSQL(txtDescription.Text.Trim().ToUpper()) + "%' ";
                }
                sSqlString[0] += "ORDER BY GROUP_CODE";

                Cursor.Current = Cursors.WaitCursor;

                iRetVal = FillGrid(sSqlString, ref sFillErr);
                Cursor.Current = Cursors.Default;
                // -1 means GetData failed; the error text from FillGrid is appended to the
                // message.
                if (iRetVal == -1)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_5657") + sFillErr, 1500043, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Only a positive result sets bflag, so after a failed bind the selection handler
                // keeps ignoring changes. With rows present, Select is enabled and the first node
                // is selected.
                if (iRetVal > 0)
                {
                    bflag = true;

                    if (!(xtlPartMasterGroupList.Nodes.Count > 0))
                    {
                        tsbtnSelect.Enabled = false;
                    }
                    if (xtlPartMasterGroupList.Nodes.Count > 0)
                    {
                        tsbtnSelect.Enabled = true;
                        xtlPartMasterGroupList.Nodes.FirstNode.Selected = true;
                    } // if (xtlPartMasterGroupList.Nodes.Count > 0) . . .
                } // if ( iRetVal is > 0 ) . . .
            }
            catch (Exception ex)
            {

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
                // When an exception occurs, it is logged and iRetVal is returned as it stood, -1
                // unless FillGrid had already returned.
                return iRetVal;
            }
            return iRetVal;
        }
        #endregion

        #region FillGrid
        /// <summary>
        /// Works in two phases. The fetch phase fills oDs through GetData on the Native connection
        /// and returns -1, with the error text, on failure or exception. The bind phase clears the
        /// tree, keys the table on GROUP_CODE, rebinds and selects the first node, returning 0 if
        /// any step throws and 1 otherwise.
        /// </summary>
        private int FillGrid(string[] sSqlString, ref string sFillErr)
        {
            string[] sSqlString1 = new string[1];
            string sFillErr1 = "";
            int iRetVal = -1;
            int iRetVal1 = -1;

            try
            {
                sSqlString1[0] = sSqlString[0];
                iRetVal = oTools.GetData(oTools.Native, sSqlString1, ref oDs,  ref sFillErr1);
                if (iRetVal == -1)
                {
                    sFillErr = sFillErr1;
                    iRetVal1 = iRetVal;
                    return iRetVal1;
                }

            }
            catch (Exception ex)
            {
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
                return iRetVal1;
            }
            try
            {
                xtlPartMasterGroupList.ClearNodes();
                // Blocks SelectionChanged from enabling Select while the tree is rebuilt; Search
                // sets it back to true after success.
                bflag = false;
                xtlPartMasterGroupList.KeyFieldName = "GROUP_CODe";
                // Rows.Find in both select paths needs this key; duplicate GROUP_CODE values would
                // throw here, and FillGrid would then return 0.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["GROUP_CODE"] };
                // AfterFocusNode is detached while DataSource changes, so focus moves made by the
                // rebinding do not reach the selection handler, and reattached afterwards.
                this.xtlPartMasterGroupList.AfterFocusNode -= new DevExpress.XtraTreeList.NodeEventHandler(this.xtlPartMasterGroupList_AfterFocusNode);
                this.xtlPartMasterGroupList.DataSource = oDs.Tables[0].DefaultView;
                this.xtlPartMasterGroupList.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlPartMasterGroupList_AfterFocusNode);

                if (xtlPartMasterGroupList.Nodes.Count > 0)
                {
                    xtlPartMasterGroupList.Nodes.FirstNode.Selected = true;
                }
            }
            catch
            {
                iRetVal1 = 0;
                return iRetVal1;
            }
            iRetVal1 = 1;
            return iRetVal1;

        }
        #endregion

        #region GroupCode TextBox textChanged Event
        /// <summary>
        /// Reads both boxes, trims and upper-cases them, and passes description first and code
        /// second, so either box filters on both values.
        /// </summary>
        private void txtGroupCode_TextChanged(object sender, EventArgs e)
        {
            string sSearch1 = string.Empty;
            string sSearch2 = string.Empty;
            try
            {
                sSearch1 = txtDescription.Text.ToString().Trim().ToUpper();
                sSearch2 = txtGroupCode.Text.ToString().Trim().ToUpper();
                DynamicSearch(sSearch1, sSearch2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region Description TextBox textChanged Event
        /// <summary>
        /// Same as the group code handler, so editing either box applies both conditions together.
        /// </summary>
        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            string sSearch1 = string.Empty;
            string sSearch2 = string.Empty;
            try
            {
                sSearch1 = txtDescription.Text.ToString().Trim().ToUpper();
                sSearch2 = txtGroupCode.Text.ToString().Trim().ToUpper();
                DynamicSearch(sSearch1, sSearch2);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region DynamicSearch
        /// <summary>
        /// Filters only rows already in oDs and makes no database call. Both values give an AND of
        /// two prefix matches, one value gives a single match, and none clears the filter. Example:
        /// description "PU" with an empty code gives "GROUP_DESC like 'PU%'".
        /// </summary>
        private void DynamicSearch(string sSearch1, string sSearch2)
        {
            string sFilterString = string.Empty;
            try
            {
                if ((sSearch1 != string.Empty) && (sSearch2 != string.Empty))
                {
                    sFilterString = "GROUP_DESC like '" + oTools.CompileSQL(sSearch1) + "%' AND GROUP_CODE like '" + oTools.CompileSQL(sSearch2) + "%'";
                }
                else if (sSearch1 != string.Empty)
                {
                    sFilterString = "GROUP_DESC like '" + oTools.CompileSQL(sSearch1) + "%'";
                }
                else if (sSearch2 != string.Empty)
                {
                    sFilterString = "GROUP_CODE like '" + oTools.CompileSQL(sSearch2) + "%'";
                }
                if (sFilterString != string.Empty)
                {
                    try
                    {
                        // An invalid filter expression lands in the inner catch and shows a
                        // message, leaving the previous view in place.
                        oDs.Tables[0].DefaultView.RowFilter = sFilterString;
                        // Reassigning DataSource makes the tree list rebuild its nodes from the
                        // filtered view.
                        xtlPartMasterGroupList.DataSource = oDs.Tables[0].DefaultView;
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1884"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    oDs.Tables[0].DefaultView.RowFilter = "";
                    xtlPartMasterGroupList.DataSource = oDs.Tables[0].DefaultView;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

    }
}
