/*
 * Shows MOM_MASTER reference numbers in the xtlSelectMom tree list, lets the user filter them, and
 * hands the chosen reference back to the caller. On load it fills the criteria combo, reads every
 * master row into oDsMaster and binds the tree to it. SearchMOM builds a filtered query from
 * either the quick criteria combo or the advanced panel and rebinds the tree to the new result.
 * Opening a selection works in two modes set by bForMom. In multi-select mode the chosen master
 * rows are copied into a new table added to the caller's oDsMOMItem; otherwise the detail rows of
 * the first selected reference are shown in frmMOMSearching, and this form closes when that dialog
 * reports success. Errors go to oTools.ErrorLog and are mostly shown in message boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using WMsg;
using System.Linq;
using System.Globalization;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


namespace Search
{
    public partial class frmSelectMOM : System.Windows.Forms.Form
    {
        #region | Variables & Classes |
        /// <summary>
        /// Supplied by the caller and used for localization, data access, messages and error
        /// logging, so every handler here assumes it was passed in non-null.
        /// </summary>
        private Shared.Tools oTools = null;
        /// <summary>
        /// Form-level error text; the load handler writes it, and the open button and tree
        /// double-click pass it by ref to SelectMom, which clears it first on each call.
        /// </summary>
        private string sErr = string.Empty;
        /// <summary>
        /// When true the tree allows several selected rows, and opening copies the chosen master
        /// rows instead of showing the detail dialog.
        /// </summary>
        private bool bForMom = false;
        /// <summary>
        /// Carries the chosen reference number to FireEvent handlers.
        /// </summary>
        public class FireEventArgs : EventArgs
        {
            public string sVMomRefNo;
            public FireEventArgs(string sMomRefNo)
            {
                sVMomRefNo = sMomRefNo;
            }
        }
        /// <summary>
        /// Holds every MOM_MASTER row read on load; the multi-select path clones its schema and
        /// looks selected references up in it, so it must be filled before opening.
        /// </summary>
        DataSet oDsMaster = new DataSet();     

        public delegate void FireEventHandler(object sender, FireEventArgs fe);
        /// <summary>
        /// Raised only by SelectMOM, and only after a non-empty reference has been read; handlers
        /// run before this form closes.
        /// </summary>
        public event FireEventHandler FireEvent;  
        /// <summary>
        /// The caller's DataSet, taken by ref; the multi-select path adds a table to it and the
        /// detail dialog receives it by ref, so results reach the caller through this shared
        /// instance.
        /// </summary>
        DataSet oDsMOMItem = new DataSet();
        #endregion

        #region | Constructor |
        /// <summary>
        /// Single-selection form: bForMom stays false, so opening a reference leads to the detail
        /// dialog.
        /// </summary>
        public frmSelectMOM(ref DataSet roDsMOMItem, ref Shared.Tools roTools)
        {
            oDsMOMItem = roDsMOMItem;
            oTools = roTools;
            InitializeComponent();
        }
        /// <summary>
        /// Passing vbForMom as true enables multiple selection, and opening then appends the
        /// selected master rows to roDsMOMItem.
        /// </summary>
        public frmSelectMOM(ref DataSet roDsMOMItem, bool vbForMom, ref Shared.Tools roTools)
        {
            oDsMOMItem = roDsMOMItem;
            oTools = roTools;
            bForMom = vbForMom;
            InitializeComponent();
        }
        #endregion

        #region | Loading |

        /// <summary>
        /// The criteria combo is filled before the look-for combo, and the tree is bound last,
        /// after all its options are set.
        /// </summary>
        private void frmSelectMOM_Load(object sender, EventArgs e)
        {
            #region | Localization |

            oTools.Localize(this, Shared.Enumerators.FormID.SelectMom);

            #endregion
            // Starts with the advanced panel hidden; tsbtnAdvanced_Click toggles it.
            splitContainer1.Panel1Collapsed = true;
            FillSearchCriteria();
            tsbCmblookFor.Visible = true;
            dtpHeldOn.Checked = false;       
            xtlSelectMom.OptionsView.ShowRoot = false;
            xtlSelectMom.OptionsBehavior.Editable = false;
            // The MultiSelect setting made here is overridden further down by bForMom, so only
            // multi-select mode keeps it.
            xtlSelectMom.OptionsSelection.MultiSelect = true;
            xtlSelectMom.OptionsSelection.EnableAppearanceFocusedRow = true;


           
            CommomSearch oCommomSearch = new CommomSearch(ref oTools);
            oCommomSearch.FillSearchCombo(tsbCmblookFor, CommomSearch.SearhModule.MOM);//Fill the combo as per the selected criteria.
            tsbCmblookFor.Focus();
            xtlSelectMom.OptionsSelection.MultiSelect = bForMom;
            int vRet = 1;
            string[] sSQLArr = new string[1];
            try
            {
                // Reads all master rows with no filter, keeping MOM_ID as well, which later
                // searches do not return.
                sSQLArr[0] = "*,Select MOM_ID, MOM_REF_NO,CREATED_ON FROM MOM_MASTER ";
                // Any return other than 1 counts as failure.
                vRet = oTools.GetData(oTools.Native, sSQLArr, ref oDsMaster, ref sErr);
                if (vRet != 1)
                {
                    throw new Exception(oTools.GetMessage("Error in Collecting Data", 2000227, true));
                }              
                // An empty result also goes to the catch, where it is only logged: the tree stays
                // unbound and the user sees no message.
                if (oDsMaster.Tables[0].Rows.Count > 0 && oDsMaster.Tables.Count != 0 && oDsMaster != null)
                {                    
                    xtlSelectMom.DataSource = oDsMaster.Tables[0].DefaultView;
                    xtlSelectMom.KeyFieldName = "MOM_REF_No";
                }
                else
                {
                    throw new Exception(oTools.GetMessage("Data does not exist.", 200227, true));
                }
            }
            catch (Exception rsErr)
            {
                // Only the message text is kept; the full exception goes to the log.
                sErr = rsErr.Message;
                try
                {
                    // Logging has its own empty catch so a logging failure cannot escape the Load
                    // handler.
                    oTools.ErrorLog(rsErr.ToString(), rsErr.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        private void xtlSelectMom_SelectionChanged(object sender, EventArgs e)
        {

        }

        private void xtlSelectMom_SelectionChanged_1(object sender, EventArgs e)
        {

        }

        private void xtlSelectMom_Click(object sender, EventArgs e)
        {
          
        }
        #endregion

        #region | Search |

        /// <summary>
        /// Rejects a reversed date range before querying: with From 10 Mar and To 5 Mar, message
        /// M_1784 is shown and no search runs.
        /// </summary>
        private void tsbtnSearch_Click_1(object sender, EventArgs e)
        {
            int iRet = 1;
            try
            {
                //Added to handle for proper date check
                if (dtpHeldOn.Checked && dtpHeldOn1.Checked)
                {
                    if (dtpHeldOn.Value > dtpHeldOn1.Value)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1784"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // The return value is not acted on here; SearchMOM shows its own messages.
                iRet = SearchMOM();
            }
            catch (Exception rErrException)
            {
                try
                {
                    oTools.ErrorLog(rErrException.ToString(), rErrException.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }
        /// <summary>
        /// Builds the WHERE clause from the visible controls, runs it and rebinds the tree. It
        /// returns 1 only when rows came back and the tree shows nodes; every other path ends at
        /// Cleanup with -1, showing sErr if it is set.
        /// </summary>
        public int SearchMOM()
        {
            int iRet = -1;
            string sErr = "";
            string sDate = "";
            string sSelectedColumnName = string.Empty;
            string sSelectedValue = string.Empty;
            string[] szSQLStr = new string[1];
            DataSet ods = null;

            try
            {
                #region Convert From Date To Database format

                try
                {
                    // Only the From date is checked; a formatting failure is logged and jumps to
                    // Cleanup, so no query runs.
                    if (dtpHeldOn.Checked)
                    {
                        sDate = Convert.ToDateTime(dtpHeldOn.Value).ToString("yyyy/MM/dd hh:mm", CultureInfo.CreateSpecificCulture("en-US"));
                    }
                }
                catch (Exception Ex)
                {
                    sErr = Ex.Message;
                    try
                    {
                        oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Search");
                    }
                    catch { }
                    goto Cleanup;
                }
                #endregion

                // The fixed first condition lets every filter below be appended starting with
                // "And".
                szSQLStr[0] = "*,Select MOM_REF_NO,CREATED_ON From MOM_MASTER Where MOM_REF_NO <> '!@#$%^' ";
                // With "All" every filter is skipped and all master rows come back.
                if (tsSearchCryteria.Text.Trim().ToUpper() != "ALL")
                {
                    // When the advanced panel is visible its fields are used and the quick combo
                    // is ignored.
                    if (pnlAdvanced.Visible)
                    {
                        if (!txtMOMRefNo.Text.ToString().Equals(""))
                        {
                            // Prefix match: "MOM-1" also finds "MOM-12"; the text goes through
                            // oTools.CompileSQL before it is placed in the literal.
                            szSQLStr[0] = szSQLStr[0] + "And MOM_REF_NO like  N'" + oTools.CompileSQL(txtMOMRefNo.Text.ToString()).Trim() + "%' ";
                        }
                        // With both dates set, the range runs from midnight of From to 23:59:59 of
                        // To. With only From set, it has no upper bound. With only To set, no date
                        // filter is added.
                        if (dtpHeldOn.Checked && dtpHeldOn1.Checked)
                        {
                            szSQLStr[0] = szSQLStr[0] + "And CREATED_ON between  N'" + dtpHeldOn.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpHeldOn1.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        else if (dtpHeldOn.Checked)
                        {
                            szSQLStr[0] = szSQLStr[0] + "And CREATED_ON >=  N'" + dtpHeldOn.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' ";
                        }
                        // Limits results to rows whose MOM_REL_ON has a value.
                        if (chkReleased.Checked)
                        {
                            szSQLStr[0] = szSQLStr[0] + "And MOM_REL_ON is not null";
                        }
                    }
                    else
                    {
                        if (!tsbCmblookFor.Text.Equals(""))
                        {
                            tsbCmblookFor.Visible = true;
                            // For "Status" the criterion text itself is used as the column name.
                            if (tsSearchCryteria.Text.ToUpper() == "STATUS")
                            {
                                sSelectedColumnName = tsSearchCryteria.Text;
                            }
                            else
                            {
                                // For other criteria the column name is whatever follows position
                                // 850, trimmed; FillSearchCriteria puts the column name after
                                // padding at the end of the display text, so "Reference no" yields
                                // MOM_REF_NO.
                                sSelectedColumnName = tsSearchCryteria.Text.Substring(850, (tsSearchCryteria.Text.Length - 850)).Trim();
                            }
                            sSelectedValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            if (!tsbCmblookFor.Text.ToString().Trim().Equals(""))
                            {
                                if (tsSearchCryteria.Text.ToUpper() != "STATUS")
                                {
                                    // The value is upper-cased and prefix-matched against the
                                    // column.
                                    szSQLStr[0] = szSQLStr[0] + " And " + sSelectedColumnName + " like  N'" + oTools.CompileSQL(sSelectedValue.ToString()) + "%' ";
                                }
                                else if (tsSearchCryteria.Text.ToUpper() == "STATUS")
                                {
                                    // Maps the status text to its numeric MOMStatus value; any
                                    // other text adds no condition, so every row matches.
                                    switch (tsbCmblookFor.Text.ToUpper().Trim())
                                    {
                                        case "CREATED":
                                            szSQLStr[0] = szSQLStr[0] + " And " + sSelectedColumnName + " = " + ((int)WSecurity.AppConstants.MOMStatus.Created).ToString();
                                            break;
                                        case "APPROVED":
                                            szSQLStr[0] = szSQLStr[0] + " And " + sSelectedColumnName + " = " + ((int)WSecurity.AppConstants.MOMStatus.Approved).ToString();
                                            break;
                                        case "RELEASED":
                                            szSQLStr[0] = szSQLStr[0] + " And " + sSelectedColumnName + " = " + ((int)WSecurity.AppConstants.MOMStatus.Released).ToString();
                                            break;
                                        case "CLOSED":
                                            szSQLStr[0] = szSQLStr[0] + " And " + sSelectedColumnName + " = " + ((int)WSecurity.AppConstants.MOMStatus.Closed).ToString();
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
                // On failure, Cleanup shows whatever error text GetData put in sErr.
                iRet = oTools.GetData(oTools.Native, szSQLStr, ref ods, ref sErr);
                if (iRet != 1)
                {
                    goto Cleanup;
                }
                xtlSelectMom.Refresh();
                if (ods.Tables[0].Rows.Count > 0)
                {
                    xtlSelectMom.KeyFieldName = "MOM_REF_No";
                    xtlSelectMom.DataSource = ods.Tables[0];
                    if (xtlSelectMom.Nodes.Count > 0)
                    {
                        return 1;
                    }
                }
                else
                {                    
                    // Empties the tree so earlier results do not stay on screen; sErr is still
                    // empty here, so no message is shown.
                    xtlSelectMom.ClearNodes();
                    goto Cleanup;
                }
            }
            catch (Exception rErrException)
            {
                 sErr = rErrException.Message;
                try
                {
                    oTools.ErrorLog(rErrException.ToString(), rErrException.Message, "", this.Name, "Search");
                }
                catch { }
            }
        // Shared exit for failures, for an empty result, and for rows that were bound while the
        // tree still shows no nodes.
        Cleanup:

            if (sErr != "")
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return -1;
        }
        #endregion

        #region |Open|
        /// <summary>
        /// Open button: acts only when the tree has nodes and a selection; SelectMom handles both
        /// modes and shows its own errors.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlSelectMom.Nodes.Count > 0)
                {
                    if (xtlSelectMom.Selection.Count > 0)
                    {
                        SelectMom(ref sErr);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Reached from the mouse-up double-click path. It reads only the first selected node and
        /// notifies FireEvent handlers instead of loading details.
        /// </summary>
        private void SelectMOM()
        {
            string sMomRefNo = "";
            string sErr = "";
            try
            {
                sMomRefNo = xtlSelectMom.Selection[0]["MOM_REF_NO"].ToString();
                // An empty reference shows M_3318 and leaves the form open.
                if (sMomRefNo == "")
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_3318"), 1200152, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (FireEvent != null)                
                {
                    FireEventArgs myargs = new FireEventArgs(sMomRefNo);
                    FireEvent(this, myargs);
                }
                // Closes whether or not any handler is attached.
                Close();
            }
            catch (Exception Ex)
            {
                sErr = Ex.Message;
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }
        #endregion

        #region |Clear|
        /// <summary>
        /// Resets the advanced fields, the look-for text and the selection; the tree's rows and the
        /// chosen criterion stay as they are.
        /// </summary>
        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtMOMRefNo.Text = "";
                dtpHeldOn.Checked = false;
                dtpHeldOn1.Checked = false;
                chkReleased.Checked = false;                
                tsbCmblookFor.Text = "";
                xtlSelectMom.Selection.Clear();
            }
            catch
            { }
        }
        #endregion

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            try { Close(); }
            catch { }
        }
        #region | Advanced |
        /// <summary>
        /// Switches between the advanced panel and quick search by flipping each control's Enabled
        /// flag, so the quick controls are disabled while the panel is shown.
        /// </summary>
        private void tsbtnAdvanced_Click(object sender, EventArgs e)
        {
            try
            {
                splitContainer1.Panel1Collapsed = !splitContainer1.Panel1Collapsed;
                tsbCmblookFor.Enabled = !(tsbCmblookFor.Enabled);
                tsSearchCryteria.Enabled = !(tsSearchCryteria.Enabled);
                tslLookFor.Enabled = !(tslLookFor.Enabled);
                tsbCmblookFor.Text = "";
                tsbCmblookFor.Items.Clear();
                // With no criterion selected its text is empty, so SearchMOM does not treat it as
                // "All".
                tsSearchCryteria.SelectedIndex = -1;
                // The check state is flipped by hand on each click.
                tsbtnAdvanced.CheckState = (tsbtnAdvanced.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);

                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectMOM));
                // Picks the button image from the form's resources to match the new check state.
                this.tsbtnAdvanced.Image = (int)tsbtnAdvanced.CheckState == (int)CheckState.Unchecked ? ((System.Drawing.Image)(resources.GetObject("tsbtnAdvanced.Image"))) : ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            }
            catch
            { }
        }
        #endregion

        /// <summary>
        /// "Status" fills the look-for combo with four fixed names and preselects the first; any
        /// other criterion leaves it empty for free text.
        /// </summary>
        private void tsSearchCryteria_SelectedIndexChanged(object sender, EventArgs e)
        {
            string[] sSarchArr = new string[] { "Created", "Released", "Closed", "Approved" };
            try
            {
                if (tsSearchCryteria.Text.ToUpper() == "STATUS")
                {
                    tsbCmblookFor.Items.Clear();
                    tsbCmblookFor.Items.AddRange(sSarchArr);
                    tsbCmblookFor.SelectedText = tsbCmblookFor.Items[0].ToString();
                    tsbCmblookFor.SelectedIndex = 0;
                }
                else
                {
                    tsbCmblookFor.Items.Clear();
                    tsbCmblookFor.SelectedText = "";
                    tsbCmblookFor.Text = "";
                }
            }
            catch { }
        }

        /// <summary>
        /// "All" is added first, so the default index 0 means an unfiltered search.
        /// </summary>
        private void FillSearchCriteria()
        {
            string _LocDBValue = string.Empty;
            tsSearchCryteria.Items.Add("All");
            // The column name follows padding from oTools.GetString, so SearchMOM can cut it out
            // from a fixed offset while it sits at the end of the display text.
            tsSearchCryteria.Items.Add("Reference no" + oTools.GetString(" ", 1000) + "MOM_REF_NO");
            tsSearchCryteria.Items.Add("Status");
            tsSearchCryteria.SelectedIndex = tsSearchCryteria.Items.Count > 0 ? 0 : -1;
        }

        /// <summary>
        /// Focus returns to the look-for combo each time the form is activated.
        /// </summary>
        private void frmSelectMOM_Activated(object sender, EventArgs e)
        {
            try
            {
                tsbCmblookFor.Focus();
                tsbCmblookFor.Select();
            }
            catch
            { }
        }

        #region |Double click|

        /// <summary>
        /// Keeps the last mouse-down arguments; MouseUp uses their position and click count.
        /// </summary>
        private void frmSelectMOM_MouseDown(object sender, MouseEventArgs e)
        {
            oMEA = e;
        }      

        /// <summary>
        /// Treats a release as a double click only when the second press landed on a cell and a row
        /// is selected; it then calls SelectMOM, which raises FireEvent.
        /// </summary>
        private void frmSelectMOM_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Point p = new Point(oMEA.X, oMEA.Y);
                TreeListHitInfo hi = xtlSelectMom.CalcHitInfo(p);
                if (hi.HitInfoType == HitInfoType.Cell && oMEA.Clicks == 2)
                {
                    if (xtlSelectMom.Selection.Count > 0)
                    {
                        SelectMOM();
                    }
                }
            }
            catch
            { }
        }

        private void xtlSelectMom_Click_1(object sender, EventArgs e)
        {

        }

        private void xtlSelectMom_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {

        }        

        /// <summary>
        /// Loads the detail rows of the first selected reference, as SelectMom does in single mode,
        /// but ignores bForMom.
        /// </summary>
        private void xtlSelectMom_DoubleClick(object sender, EventArgs e)
        {
            string sMomRefNo = "";
            string[] szSqlStr = new string[1];
            DataSet odMOM = null;
            string sErr = "";
            int iRet = -1;
            try
            {
                if (xtlSelectMom.Nodes.Count > 0)
                {
                    if (xtlSelectMom.Selection.Count > 0)
                    {
                        sMomRefNo = xtlSelectMom.Selection[0]["MOM_REF_NO"].ToString();
                        szSqlStr[0] = "*,SELECT  0 AS ICHK, MOM_DETAILS.ITEM_DESCRIPTION, " +
                                      "MOM_DETAILS.ACT_REQ  ," +
                                      "MOM_DETAILS.ACTION_TAKEN, MOM_MASTER.MOM_REF_NO  ," +
                                      "MOM_DETAILS.MOM_ID, MOM_DETAILS.COMP_DATE,MOM_DETAILS.ITEM_ID " +
                                      "FROM MOM_DETAILS LEFT OUTER JOIN " +
                                      "MOM_MASTER ON MOM_DETAILS.MOM_ID = MOM_MASTER.MOM_ID " +
                                      "WHERE (MOM_MASTER.MOM_REF_NO =  N'" + oTools.CompileSQL(sMomRefNo.ToString().Trim()) + "') ";
                        iRet = oTools.GetData(oTools.Native, szSqlStr, ref odMOM, ref sErr);
                        // Only -1 counts as failure here, unlike the check in the load handler.
                        if (iRet != -1)
                        {
                            if (odMOM != null)
                            {
                                if (odMOM.Tables.Count > 0)
                                {
                                    if (odMOM.Tables[0].Rows.Count > 0)
                                    {
                                        // The dialog gets the detail rows and the shared
                                        // oDsMOMItem; this form closes only when the dialog's
                                        // iSelectionSuccessful is 1.
                                        frmMOMSearching frmMOMSearch = new frmMOMSearching(sMomRefNo, odMOM, ref oDsMOMItem, ref oTools);
                                        frmMOMSearch.ShowDialog();
                                        if (frmMOMSearch.iSelectionSuccessful == 1)
                                        {
                                            Close();
                                        }
                                    }
                                    else
                                    {
                                        // A reference with no detail rows is reported through the
                                        // catch below.
                                        throw new Exception(oTools.GetMessage("Selected MOM does not have any action item in it.", 200227, true));
                                    }
                                }
                                else
                                {
                                    throw new Exception(oTools.GetMessage("Selected MOM does not have any action item in it.", 200227, true));
                                }
                            }
                            else
                            {
                                throw new Exception(oTools.GetMessage("Selected MOM does not have any action item in it.", 200227, true));
                            }
                        }
                    }
                    else throw new Exception(oTools.GetMessage("No items Selected", 200700, true));
                }
            }
            catch (Exception Ex)
            {
                // Every failure here is both shown and logged.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }
        /// <summary>
        /// Routes a tree double-click through SelectMom, so the result follows bForMom.
        /// </summary>
        private void xtlSelectMom_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                SelectMom(ref sErr);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        /// <summary>
        /// Main open routine. In multi-select mode it copies the selected master rows into the
        /// caller's DataSet and closes. Otherwise it opens the detail dialog for the first selected
        /// reference. Errors are returned through sErr and also shown.
        /// </summary>
        private void SelectMom(ref string sErr)
        {
            string sMomRefNo = "";
            string[] szSqlStr = new string[1];
            DataSet odMOM = null;
            sErr = string.Empty;
            int iRet = -1;
            try
            {
                if (xtlSelectMom.Nodes.Count > 0)
                {
                    if (xtlSelectMom.Selection.Count > 0)
                    {
                        if (bForMom)
                        {
                            // Clone copies only the schema, so the new table starts empty with the
                            // master query's columns.
                            DataTable dtSelectedMoms = oDsMaster.Tables[0].Clone();
                            DataRow[] drarr = null;
                            string sMomref = string.Empty;
                            #region
                            foreach (TreeListNode dr in xtlSelectMom.Selection)
                            {
                                // Each reference goes through CompileSQL before use in the
                                // DataTable filter; a reference with no match in oDsMaster is
                                // skipped.
                                sMomref = oTools.CompileSQL(dr["MOM_REF_NO"].ToString()).Trim();
                                drarr = oDsMaster.Tables[0].Select("MOM_REF_NO='" + sMomref + "'");
                                if (drarr.Length < 1)
                                    continue;
                                // Only the first matching row is imported.
                                dtSelectedMoms.ImportRow(drarr[0]);
                            }
                            #endregion
                            #region
                            // The clone keeps the source table's name, so if oDsMOMItem already
                            // holds a table with that name, Add throws and the catch shows the
                            // message instead of closing the form.
                            oDsMOMItem.Tables.Add(dtSelectedMoms);
                            // Marks the imported rows as unchanged in the caller's DataSet.
                            oDsMOMItem.AcceptChanges();
                            #endregion
                            Close();
                        }
                        else
                        {
                            // Single mode uses only the first selected node, even if more are
                            // selected.
                            sMomRefNo = xtlSelectMom.Selection[0]["MOM_REF_NO"].ToString();
                            szSqlStr[0] = "*,SELECT  0 AS ICHK, MOM_DETAILS.ITEM_DESCRIPTION, " +
                                          "MOM_DETAILS.ACT_REQ  ," +
                                          "MOM_DETAILS.ACTION_TAKEN, MOM_MASTER.MOM_REF_NO  ," +
                                          "MOM_DETAILS.MOM_ID, MOM_DETAILS.COMP_DATE,MOM_DETAILS.ITEM_ID " +
                                          "FROM MOM_DETAILS LEFT OUTER JOIN " +
                                          "MOM_MASTER ON MOM_DETAILS.MOM_ID = MOM_MASTER.MOM_ID " +
                                          "WHERE (MOM_MASTER.MOM_REF_NO =  N'" + oTools.CompileSQL(sMomRefNo.ToString().Trim()) + "') ";
                            iRet = oTools.GetData(oTools.Native, szSqlStr, ref odMOM, ref sErr);
                            if (iRet != -1)
                            {
                                // A result with no detail rows raises the "no action item"
                                // message.
                                if (odMOM != null && odMOM.Tables[0].Rows.Count > 0 && odMOM.Tables.Count != 0)
                                {
                                    frmMOMSearching frmMOMSearch = new frmMOMSearching(sMomRefNo, odMOM, ref oDsMOMItem, ref oTools);
                                    frmMOMSearch.ShowDialog();
                                    if (frmMOMSearch.iSelectionSuccessful == 1)
                                    {
                                        Close();
                                    }
                                }
                                else
                                {
                                    throw new Exception(oTools.GetMessage("Selected MOM does not have any action item in it.", 200227, true));
                                }                                
                            }
                        }
                    }
                    else throw new Exception(oTools.GetMessage("No items Selected", 200700, true));
                }
            }
            catch (Exception Ex)
            {
                // The message is returned to the caller through sErr as well as shown and logged.
                sErr= Ex.Message;
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }
        #endregion
    }
}
