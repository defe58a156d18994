/*
 * Handles the transmittal search form's UI events and the data loads behind them. The Advanced
 * button swaps the toolbar quick-search controls for an advanced panel, and that state is passed
 * to CacheSearchType on close, while GetSearchTypeCaching reads a stored option back from
 * USER_PERSONAL_SETTINGS. Recipient text for To and CC goes from the text box through
 * ValidateLoginAndMailIdInList, which splits semicolon-separated entries into login names (checked
 * against USER_MSTR) and mail ids, then into a CommomSearch user picker, and is written back as
 * "LOGIN(USER);" text. The file also builds dynamic grid columns and a join clause for custom
 * characteristics, and keeps a select-all checkbox in step with the per-row CHK values of oDs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Search
{
    /// <summary>
    /// Class for form Search from transmittal search 
    /// </summary>
    public partial class frmSearchTransmittal : System.Windows.Forms.Form
    {
        #region "Private Functions"

        /// <summary>
        /// To add advance search UI from Extended Search
        /// </summary>
        private void InvokeAdvanceSearch()
        {
            // Toggles the advanced panel. The quick-search text is cleared and the toolbar search
            // controls are disabled first; if the panel ends up hidden, the block below enables
            // them again.
            try
            {
                this.tsbCmblookFor.Text = "";
                tslLookFor.Enabled = false;
                tsSearchCryteria.Enabled = false;
                tscmbStatus.Enabled = false;
                tsbCmblookFor.Enabled = false;
                tlcmbstatus.Enabled = false;

                // The button icon is loaded from the form's own resources and picked from the
                // panel state before the toggle. A visible panel (about to hide) gets
                // "tsbtnAdvanced.Image"; a hidden one gets "toolStripButton3.Image".
                System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager((typeof(frmSearchTransmittal)));
                this.tsbtnAdvanced.Image = this.pnlAdvanced.Visible ? ((System.Drawing.Image)(rm.GetObject("tsbtnAdvanced.Image"))) : ((System.Drawing.Image)(rm.GetObject("toolStripButton3.Image")));
                this.pnlAdvanced.Visible = !this.pnlAdvanced.Visible;

                // The panel is now hidden. Every advanced field is cleared so no leftover criteria
                // apply to the next quick search, and the toolbar controls disabled above are
                // enabled again.
                if (this.pnlAdvanced.Visible.Equals(true) == false)
                {
                    tsbtnAdvanced.CheckState = CheckState.Unchecked;
                    this.txtProject.Text = "";
                    this.cboGenCat.SelectedIndex = -1;
                    this.cbotransStatus.SelectedIndex = -1;
                    this.cboTransType.SelectedIndex = -1;
                    this.txtDocNo.Text = "";
                    this.txtClientComments.Text = "";
                    this.txtDocDesc.Text = "";
                    this.txtcreatedby.Text = "";
                    this.txtTranDesc.Text = "";
                    tsbCmblookFor.Text = "";
                    tslLookFor.Enabled = true;
                    tsSearchCryteria.Enabled = true;
                    tscmbStatus.Enabled = true;
                    tsbCmblookFor.Enabled = true;
                    tlcmbstatus.Enabled = true;
                }

                // The panel is now shown. Active users and group users are reloaded from the
                // database each time it opens, then the To and CC suggestion boxes are wired to
                // the user list.
                if (this.pnlAdvanced.Visible.Equals(false) == false)
                {
                    tsbtnAdvanced.CheckState = CheckState.Checked;
                    LoadActiveUser(ref oDsActUsers);
                    LoadActiveGroupUser(ref oDsActiveGroupUsers);

                    // These column names match the DISPLAY_NAME and LOGIN_NAME columns that
                    // LoadActiveUser selects.
                    txtTo.ValueMember = "LOGIN_NAME";
                    txtTo.DisplayMember = "DISPLAY_NAME";
                    // Suggestion data is assigned only when the first table has at least one row.
                    // Otherwise the box keeps whatever data it already had.
                    if (oDsActUsers != null && oDsActUsers.Tables.Count > 0 && oDsActUsers.Tables[0].Rows.Count > 0)
                        txtTo.SuggestionData = oDsActUsers.Tables[0];
                    // Semicolon, Enter and Tab are hooked and ";" is the separator. This matches
                    // the ';' split that ValidateLoginAndMailIdInList applies to the same text.
                    txtTo.HookedKeys.Add(Keys.OemSemicolon);
                    txtTo.HookedKeys.Add(Keys.Enter);
                    txtTo.HookedKeys.Add(Keys.Tab);
                    txtTo.KeySeparator = ";";

                    txtTo.BringToFront();

                    txtCC.ValueMember = "LOGIN_NAME";
                    txtCC.DisplayMember = "DISPLAY_NAME";
                    if (oDsActUsers != null && oDsActUsers.Tables.Count > 0 && oDsActUsers.Tables[0].Rows.Count > 0)
                        txtCC.SuggestionData = oDsActUsers.Tables[0];
                    txtCC.HookedKeys.Add(Keys.OemSemicolon);
                    txtCC.HookedKeys.Add(Keys.Enter);
                    txtCC.HookedKeys.Add(Keys.Tab);
                    txtCC.KeySeparator = ";";
                    txtCC.BringToFront();
                }

            }
            catch (System.Exception err)
            {
                try
                {
                    // Logging sits in its own try so that a failure while logging is swallowed and
                    // does not escape the handler.
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search Transmittal");
                }
                catch { }

            }


        }

        /// <summary>Function to Get User's Search Type earlier Selected for Transmittal Search from USER_PERSONAL_SETTINGS /// </summary>
        /// <returns> Search Type used in Transmittal Search</returns>        
        private int GetSearchTypeCaching()
        {
            // Defaults to 1, and that value is returned when the query fails, finds no row, or
            // throws.
            int iSearchType = 1;
            string[] Qry = null;
            string sError = string.Empty;
            DataSet Ds = null;
            try
            {
                Qry = new string[1];
                // The login name is placed in an N'' literal with each single quote doubled. A
                // null LoginName becomes an empty string. The leading "*, " prefix is passed to
                // oTools.GetData as written.
                Qry[0] = "*, SELECT TRANS_SEARCH_OPTION  FROM USER_PERSONAL_SETTINGS WHERE LOGIN_NAME= N'" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "'";
                oTools.GetData(oTools.Native, Qry, ref Ds, ref sError);
                if (Ds != null && Ds.Tables.Count > 0 && Ds.Tables[0].Rows.Count > 0)
                {
                    // TryParse sets iSearchType to 0 when the value cannot be parsed. A NULL
                    // column, whose ToString is "", therefore yields 0, not the default 1.
                    int.TryParse(Ds.Tables[0].Rows[0]["TRANS_SEARCH_OPTION"].ToString(), out iSearchType);
                }
                else if (Ds != null && Ds.Tables.Count > 0 && !(Ds.Tables[0].Rows.Count > 0))
                    iSearchType = 1;
            }
            catch (System.Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
                }
                catch { }
            }
            finally
            {
                Ds = null;
                Qry = null;
            }
            return iSearchType;
        }


        #endregion "Private Functions"


        #region Form Events

        private void frmSearchTransmittal_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // The Advanced button state is passed to CacheSearchType, 1 when checked and 0
                // otherwise, before the shared close routine runs.
                if (tsbtnAdvanced.Checked)
                    CacheSearchType(1);
                else if (!tsbtnAdvanced.Checked)
                    CacheSearchType(0);

                // The shared close routine receives the form caption, the form itself and the
                // close reason as text, for example "UserClosing".
                Shared.UIOperations.Close(this.Text, this, e.CloseReason.ToString());
            }
            catch (System.Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search Transmittal");
                }
                catch { }

            }


        }

        private void frmSearchTransmittal_Resize(object sender, EventArgs e)
        {

            try
            {
                // The toolbar minimise, restore and close buttons are visible only while the form
                // is maximised.
                if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
                {
                    tsbMinimise.Visible = true;
                    tsbRestore.Visible = true;
                    tsbClose.Visible = true;
                }
                else
                {
                    tsbMinimise.Visible = false;
                    tsbRestore.Visible = false;
                    tsbClose.Visible = false;
                }
            }
            catch (System.Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search Transmittal");
                }
                catch { }

            }
        }

        private void tsbRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns the form to normal size and raises it above other windows with TopMost.
                // Visible is set back to true because tsbMinimise_Click hides the form.
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Visible = true;
                this.TopMost = true;
                this.Refresh();
                this.BringToFront();
            }
            catch (System.Exception err)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4354"), 1900022, true) + err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search Transmittal");
                }
                catch { }
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, so the advanced-search state is cached through this
                // path as well.
                this.Close();
            }
            catch (System.Exception err)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4354"), 1900022, true) + err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search Transmittal");
                }
                catch { }
            }

        }

        private void tsbMinimise_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is minimised and then hidden, which sets Visible to false;
                // tsbRestore_Click sets it back.
                this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                this.Hide();
            }
            catch (System.Exception err)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_4354"), 1900022, true) + err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search Transmittal");
                }
                catch { }
            }

        }

        private void txtClientComments_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Pressing Enter in the client comments box runs the search directly. Any
                // exception from the search is ignored here without a message or log entry.
                if (e.KeyCode == Keys.Enter)
                {
                    SearchTransmittal();
                }
            }
            catch { }
        }

        private void tsbHelp_Click(object sender, System.EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        //START - BUGID #19260
        private void btnAckBy_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The first row of oDsSearch is read after SelectUser. If that table is missing or
                // empty, the indexing throws and the warning message is shown instead of an error
                // log.
                SelectUser();
                this.txtAckBy.Text = oDsSearch.Tables[0].Rows[0]["LOGIN_NAME"].ToString();
                this.txtAckBy.Tag = oDsSearch.Tables[0].Rows[0]["USER_NAME"].ToString();
            }
            catch (Exception)
            {
                MessageBox.Show(WMsg.MsgManager.GetMessage("M_1545"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //END - BUGID #19260
        //START - BUGID #21526
        private void cmenuCreateCopy_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The flag is set before SelectTransmittal runs. This handler never resets it.
                blCreateCopy = true;
                SelectTransmittal();
            }
            catch (System.Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search Transmittal");
                }
                catch { }
            }
        }

        private void grdTransSearch_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

        //END - BUGID #21526



        private void cmenuaddtonoti_Click(object sender, System.EventArgs e)
        {

        }


        #region "btnTo_Click"
        //BUGID:42759-1
        private void gridView1_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            try
            {
                // For a DateTime group row whose value is DBNull, the group text becomes just the
                // caption with a colon, or empty when the caption is empty. A non-group Info makes
                // the cast return null, and the resulting exception is swallowed.
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = (e.Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo);
                if (info.EditValue == DBNull.Value && info.Column.ColumnType == typeof(System.DateTime))
                {
                    info.GroupText = info.Column.Caption.Length == 0 ? "" : info.Column.Caption + ":";
                }
            }
            catch { }
        }

        /// <summary>
        /// Function to display the users in the Grid 
        /// </summary>
        private void btnTo_Click(System.Object sender, System.EventArgs e)
        {
            // oDSUsers is replaced with a new DataSet on every click, so earlier selections
            // survive only as the text already in txtTo.
            oDSUsers = new DataSet();
            int iValue;
            string sErrMsg = string.Empty;
            string vslogin = string.Empty;
            string ssql = string.Empty;
            string vsLoginList = string.Empty;
            string vsLoginId = string.Empty;
            try
            {
                vsLoginList = this.txtTo.Text.Trim();
                // The trimmed text goes through CompileSQL before it is checked. The emptiness
                // test below repeats that call on the result.
                vsLoginList = oTools.CompileSQL(vsLoginList);

                if (vsLoginList != string.Empty && oTools.CompileSQL(vsLoginList) != string.Empty)
                {
                    // bValidate is false, so unknown or duplicate names do not throw and mail ids
                    // are not added as rows. Mail ids come back separately in vsLoginId and are
                    // appended to the final text.
                    if (ValidateLoginAndMailIdInList(vsLoginList, ref this.oDSUsers, ref vsLoginId, 0, "To", false, ref sErrMsg) == -1)
                        throw new System.Exception(sErrMsg);
                    if (oDSUsers != null && oDSUsers.Tables.Count > 0 && oDSUsers.Tables[0].Rows.Count > 0)
                    {
                        // Each resolved user is marked with ROW_STATUS "A". AcceptChanges commits
                        // the rows so they are not pending before the picker receives them.
                        if (!oDSUsers.Tables[0].Columns.Contains("ROW_STATUS"))
                        {
                            oDSUsers.Tables[0].Columns.Add("ROW_STATUS", typeof(String));
                            oDSUsers.AcceptChanges();
                        }
                        foreach (DataRow dr in oDSUsers.Tables[0].Rows)
                            dr["ROW_STATUS"] = "A";
                        oDSUsers.AcceptChanges();
                    }
                }
                // With no project, the picker lists all users. With a project, it lists the team
                // of the project whose key is in txtProject.Tag.
                CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                if (this.txtProject.Text.Trim() == "")
                    iValue = oCommonSearch.Get_SelectUsers(ref oDSUsers, ref sErrMsg, false, null);
                else
                {
                    // Only when no table exists at all is an empty LOGIN_NAME/USER_NAME/ROW_STATUS
                    // table added, so the project team picker always receives a schema.
                    if (oDSUsers.Tables.Count < 1 || oDSUsers.Tables[0].Columns.Count < 2)
                        if (oDSUsers.Tables.Count < 1)
                        {
                            System.Data.DataTable odatatable = new System.Data.DataTable();
                            odatatable.Columns.Add("LOGIN_NAME", typeof(string));
                            odatatable.Columns.Add("USER_NAME", typeof(string));
                            odatatable.Columns.Add("ROW_STATUS", typeof(string));
                            oDSUsers.Tables.Add(odatatable);
                            oDSUsers.AcceptChanges();
                        }
                    iValue = oCommonSearch.Get_SelectProjectTeam(this.txtProject.Tag.ToString().Trim(), ref oDSUsers, ref sErrMsg, false);
                }
                // Any result other than 1 leaves txtTo unchanged. A message appears only if an
                // error text was returned.
                if (iValue != 1)
                {
                    if (sErrMsg != String.Empty && sErrMsg.Length > 0)
                        MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (oDSUsers == null || oDSUsers.Tables.Count < 1)
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // An empty selection leaves only the mail ids in the box, or clears it when there
                // are none.
                if (oDSUsers.Tables[0].Rows.Count == 0)
                {
                    if (vsLoginId != string.Empty)
                        txtTo.Text = vsLoginId;
                    else
                        txtTo.Text = string.Empty;
                    return;
                }
                // Each selected row adds "LOGIN(USER);", the same shape as DISPLAY_NAME in
                // LoadActiveUser, so the text can be parsed again on the next click.
                foreach (DataRow dr in oDSUsers.Tables[0].Rows)
                {
                    vslogin = vslogin + dr["LOGIN_NAME"].ToString().Trim() + "(" + dr["USER_NAME"].ToString().Trim() + ");";
                }
                if (vslogin != "")
                {
                    if (vsLoginId != string.Empty)
                        vslogin = vslogin + vsLoginId;
                    else
                        vslogin = vslogin.Substring(0, vslogin.Length - 1);
                }
                else if (vsLoginId != string.Empty)
                    vslogin = vslogin + vsLoginId;
                txtTo.Text = vslogin;

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        #endregion

        #region "btnCC_Click"
        /// <summary>
        /// Function to display the users in the Grid 
        /// </summary>
        private void btnCC_Click(System.Object sender, System.EventArgs e)
        {
            // Mirrors btnTo_Click step for step, using oDSUsersCC and txtCC. A change to one
            // handler's flow needs the same change in the other.
            oDSUsersCC = new DataSet();
            int iValue;
            string sErrMsg = string.Empty;
            string vslogin = string.Empty;
            string ssql = string.Empty;
            string vsLoginList = string.Empty;
            string vsLoginId = string.Empty;
            try
            {
                vsLoginList = this.txtCC.Text.Trim();
                vsLoginList = oTools.CompileSQL(vsLoginList);

                if (vsLoginList != string.Empty && oTools.CompileSQL(vsLoginList) != string.Empty)
                {
                    // As in btnTo_Click, bValidate is false, so mail ids return only through
                    // vsLoginId. The field label passed for messages is "To".
                    if (ValidateLoginAndMailIdInList(vsLoginList, ref this.oDSUsersCC, ref vsLoginId, 0, "To", false, ref sErrMsg) == -1)
                        throw new System.Exception(sErrMsg);
                    if (oDSUsersCC != null && oDSUsersCC.Tables.Count > 0 && oDSUsersCC.Tables[0].Rows.Count > 0)
                    {
                        if (!oDSUsersCC.Tables[0].Columns.Contains("ROW_STATUS"))
                        {
                            oDSUsersCC.Tables[0].Columns.Add("ROW_STATUS", typeof(String));
                            oDSUsersCC.AcceptChanges();
                        }
                        foreach (DataRow dr in oDSUsersCC.Tables[0].Rows)
                            dr["ROW_STATUS"] = "A";
                        oDSUsersCC.AcceptChanges();
                    }
                }
                CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                if (this.txtProject.Text.Trim() == "")
                    iValue = oCommonSearch.Get_SelectUsers(ref oDSUsersCC, ref sErrMsg, false, null);
                else
                {
                    // Only when oDSUsersCC has no table is the empty three-column table added
                    // before the project team picker runs.
                    if (oDSUsersCC.Tables.Count < 1 || oDSUsersCC.Tables[0].Columns.Count < 2)
                        if (oDSUsersCC.Tables.Count < 1)
                        {
                            System.Data.DataTable odatatable = new System.Data.DataTable();
                            odatatable.Columns.Add("LOGIN_NAME", typeof(string));
                            odatatable.Columns.Add("USER_NAME", typeof(string));
                            odatatable.Columns.Add("ROW_STATUS", typeof(string));
                            oDSUsersCC.Tables.Add(odatatable);
                            oDSUsersCC.AcceptChanges();
                        }
                    iValue = oCommonSearch.Get_SelectProjectTeam(this.txtProject.Tag.ToString().Trim(), ref oDSUsersCC, ref sErrMsg, false);
                }
                if (iValue != 1)
                {
                    if (sErrMsg != String.Empty && sErrMsg.Length > 0)
                        MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (oDSUsersCC == null || oDSUsersCC.Tables.Count < 1)
                {
                    MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (oDSUsersCC.Tables[0].Rows.Count == 0)
                {
                    if (vsLoginId != string.Empty)
                        txtCC.Text = vsLoginId;
                    else
                        txtCC.Text = string.Empty;
                    return;
                }
                foreach (DataRow dr in oDSUsersCC.Tables[0].Rows)
                {
                    vslogin = vslogin + dr["LOGIN_NAME"].ToString().Trim() + "(" + dr["USER_NAME"].ToString().Trim() + ");";
                }
                // Builds the final text the same way as in btnTo_Click: login rows first, then any
                // mail ids, with the trailing ';' dropped when there are no mail ids.
                if (vslogin != "")
                {
                    if (vsLoginId != string.Empty)
                        vslogin = vslogin + vsLoginId;
                    else
                        vslogin = vslogin.Substring(0, vslogin.Length - 1);
                }
                else if (vsLoginId != string.Empty)
                    vslogin = vslogin + vsLoginId;
                txtCC.Text = vslogin;

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region "public Functions Called From TRANS.cs"

        /// <summary>
        /// ValidateLoginAndMailIdInList
        /// </summary>
        /// <param name="vsLoginList">Comma Separated Login Name List</param>
        /// <param name="oDsUserDetails">Dataset Containing the Data of the Specified LoinNames and External MailIds .This Dataset is a referance parameter</param>
        /// <param name="vsMail">Comma Seperated Mail Addresses For Recipents list.This is a referance paramenter</param>
        /// <param name="iType">INT</param>
        /// <param name="vsFromField">String</param>
        /// <param name="bValidate">Bool</param>
        /// <param name="sErr">sErr</param>
        /// <returns></returns>
        public int ValidateLoginAndMailIdInList(string vsLoginList, ref DataSet oDsUserDetails, ref string vsMail,
            int iType, string vsFromField, bool bValidate, ref string sErr)
        {
            // Returns 1 on success, 0 when there is nothing to resolve, and -1 on failure with the
            // message in sErr. oDsUserDetails is assigned only on the success path.
            string vsLoginIds = string.Empty;
            string[] vaLoginList;
            string[] sqlStatement = new string[1];
            String vsTempLoginName = String.Empty;
            String vsTempLoginName1 = String.Empty;
            String vsMailAddress = String.Empty;
            //ArrayList-  An ArrayList is a dynamically sized set of elements. 
            //It supports basic list operations (such as add, insert and index), 
            // as well as conversion to a fixed-sized array.
            ArrayList vaLoginName = new ArrayList();
            ArrayList vaMail = new ArrayList();
            int iLoginNameCount = -1;
            bool blLoginNameFlag = false;
            DataSet oDsTempUsers = new DataSet();

            try
            {
                // An empty list returns 0 without touching any ref parameter.
                if (vsLoginList != string.Empty)
                {
                    // Entries are split on ';' with empty pieces dropped. Each piece is passed
                    // through CompileSQL and skipped if that leaves it empty.
                    vaLoginList = vsLoginList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string vsLoginNames1 in vaLoginList)
                    {
                        vsTempLoginName = oTools.CompileSQL(vsLoginNames1).ToString();
                        if (vsTempLoginName == string.Empty || vsTempLoginName == "")
                        {
                            continue;
                        }
                        // An entry containing "@" that does not end in ")" is treated as a mail
                        // address. "login(Name)" entries go to the login branch even when they
                        // contain "@".
                        if (vsTempLoginName.Contains("@") && !vsTempLoginName.EndsWith(")"))//mail id
                        {
                            // The address pattern is matched against the raw entry. The format
                            // check can throw only when bValidate is true.
                            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
                            System.Text.RegularExpressions.Match matchString = r.Match(vsLoginNames1.ToString());

                            if (!matchString.Success && !matchString.Value.Equals(vsLoginNames1.ToString().Trim()) && bValidate)
                                throw new System.Exception(vsFromField + " contains invalid mail id");

                            // Duplicate detection compares the raw entry text. It throws only when
                            // bValidate is true.
                            if (vaMail.Contains(vsLoginNames1) && bValidate)
                            {
                                throw new System.Exception(vsFromField + " contains duplicate mail id");
                            }
                            vaMail.Capacity = vaMail.Capacity + 1;
                            vaMail.Add(vsLoginNames1);
                            vsMail = vsMail + vsLoginNames1 + ";";
                        }
                        else
                        {
                            // "u2(User Two)" becomes "u2" by keeping the text before the first
                            // "(". The LastIndexOf > 0 guard leaves an entry that starts with "("
                            // unchanged.
                            if (vsTempLoginName.EndsWith(")"))
                            {
                                vsTempLoginName1 = vsTempLoginName;
                                if (vsTempLoginName1.LastIndexOf("(") > 0)
                                {
                                    vsTempLoginName = vsTempLoginName1.Substring(0, vsTempLoginName1.IndexOf("("));
                                }

                            }
                            if (vaLoginName.Contains(vsTempLoginName) && bValidate)
                            {
                                throw new System.Exception(vsFromField + " contains duplicate Login Name");
                            }
                            vaLoginName.Capacity = vaLoginName.Capacity + 1;
                            vaLoginName.Add(vsTempLoginName);
                            // Each login is quoted as N'...' with its quotes doubled and a comma
                            // added. "u1;u2(User Two)" yields " N'u1', N'u2'," before the trailing
                            // comma is cut.
                            vsLoginIds = vsLoginIds + " N'" + vsTempLoginName.Replace("'", "''") + "',";
                        }
                    }
                    if (vsLoginIds != string.Empty)
                        vsLoginIds = vsLoginIds.Substring(0, vsLoginIds.Length - 1);
                    if (vsMail != string.Empty)
                        vsMail = vsMail.Substring(0, vsMail.Length - 1);

                    // When logins exist, they are looked up in USER_MSTR. A GetData result other
                    // than 1 returns -1, leaving whatever text GetData put in sErr.
                    if (vsLoginIds != string.Empty)
                    {
                        sqlStatement[0] = "*, SELECT LOGIN_NAME,USER_NAME FROM USER_MSTR WHERE LOGIN_NAME IN" +
                                " (" + vsLoginIds + ")";
                        if (oTools.GetData(oTools.Native, sqlStatement, ref oDsTempUsers, ref sErr) != 1)
                            return -1;
                        blLoginNameFlag = true;
                    }
                    else if (vsMail != string.Empty)
                    {
                        DataTable odtEmpty = new DataTable();
                        odtEmpty.Columns.Add("LOGIN_NAME", typeof(string));
                        odtEmpty.Columns.Add("USER_NAME", typeof(string));
                        oDsTempUsers.Tables.Add(odtEmpty);
                        oDsTempUsers.AcceptChanges();
                    }
                    else
                        return 0;
                    if (oDsTempUsers != null && oDsTempUsers.Tables.Count > 0)
                    {
                        // CC, NO_OF_COPIES, EXT_MAIL_ID and USER_SL_NO are added to the result.
                        // NO_OF_COPIES is never filled here and stays null.
                        oDsTempUsers.Tables[0].Columns.Add("CC", typeof(int));
                        oDsTempUsers.Tables[0].Columns.Add("NO_OF_COPIES", typeof(int));
                        oDsTempUsers.Tables[0].Columns.Add("EXT_MAIL_ID", typeof(int));
                        oDsTempUsers.Tables[0].Columns.Add("USER_SL_NO", typeof(int));
                        oDsTempUsers.AcceptChanges();
                        if (vsLoginIds != string.Empty)
                        {

                            // With bValidate set, the number of names entered must equal the
                            // number of rows found, otherwise it throws. Without bValidate, every
                            // found row is tagged as is.
                            if (vaLoginName.Count == oDsTempUsers.Tables[0].Rows.Count || !bValidate)
                            {
                                foreach (DataRow dr in oDsTempUsers.Tables[0].Rows)
                                {
                                    dr["CC"] = iType;
                                    dr["EXT_MAIL_ID"] = 0;
                                    // USER_SL_NO is the name's position in the entered list, for
                                    // example 1 for u2 in "u1;u2". It is -1 when the returned
                                    // LOGIN_NAME does not equal any entered text exactly.
                                    dr["USER_SL_NO"] = vaLoginName.IndexOf(dr["LOGIN_NAME"]);
                                }
                                oDsTempUsers.AcceptChanges();
                            }
                            else if (bValidate)
                                throw new System.Exception(vsFromField + " contains invalid or Duplicate Login Names.\r\n " +
                                    "Please specify valid Login names separated with semicolon.");
                        }
                        // Mail ids become rows with EXT_MAIL_ID 1 and a null USER_NAME only when
                        // bValidate is set. Otherwise they are returned solely through vsMail.
                        if (vaMail.Count > 0 & bValidate)
                        {
                            foreach (string vstempMail in vaMail)
                            {
                                DataRow dr = oDsTempUsers.Tables[0].NewRow();
                                dr["LOGIN_NAME"] = vstempMail.ToString();
                                dr["CC"] = iType;
                                dr["EXT_MAIL_ID"] = 1;
                                oDsTempUsers.Tables[0].Rows.Add(dr);
                                oDsTempUsers.AcceptChanges();
                            }
                        }
                        // The caller receives a copy of the working DataSet, replacing whatever
                        // oDsUserDetails held.
                        oDsUserDetails = oDsTempUsers.Copy();
                    }
                    else if (bValidate)
                    {
                        return 0;
                    }
                }
                else
                    return 0;
                return 1;
            }
            catch (System.Exception err)
            {
                // On any exception the message goes to sErr for the caller to show, the error is
                // logged under "MailTools"/"Utilities", and -1 is returned.
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "MailTools", "Utilities");
                }
                catch { }
                return -1;
            }

        }

        private void LoadActiveGroupUser(ref DataSet roDsGroupUser)
        {
            // Fills roDsGroupUser with enabled users, one row per group membership, with
            // DISPLAY_NAME "LOGIN(USER)" and the group description prefixed with "+". There is no
            // catch, so exceptions reach the caller's handler. The GetData result and its error
            // text are not checked.
            string[] QueryArray = new string[1];
            string sErrMsg = string.Empty;

            try
            {
                QueryArray[0] = "*, SELECT DISTINCT USER_MSTR.LOGIN_ID ID  ,USER_MSTR.LOGIN_NAME,USER_MSTR.USER_NAME,USER_MSTR.LOGIN_NAME +'('+ USER_MSTR.USER_NAME +')' AS\r\n" +
                                "                            DISPLAY_NAME,'+' +UGM.GROUP_DESC AS USER_GROUP_DESC   FROM USER_MSTR \r\n" +
                                "                            INNER JOIN USERS_IN_GROUP UIG ON UIG.LOGIN_NAME = USER_MSTR.LOGIN_NAME  \r\n" +
                                "                            INNER JOIN USER_GROUP_MSTR UGM ON UGM.GROUP_CODE= UIG.GROUP_CODE\r\n" +
                                "                            WHERE USER_MSTR.USERDISABLED =0 order by USER_GROUP_DESC ";

                oTools.GetData(oTools.Native, QueryArray, ref roDsGroupUser, ref sErrMsg);
            }
            finally
            {
                QueryArray = null;
            }
        }

        public void LoadActiveUser(ref DataSet roDsActUsers)
        {
            // Fills roDsActUsers with distinct enabled users who belong to at least one group
            // (inner join), ordered by login. DISPLAY_NAME uses the "LOGIN(USER)" shape that the
            // To and CC boxes display. Errors propagate to the caller.
            string[] QueryArray = new string[1];
            string sErrMsg = string.Empty;
            System.Text.StringBuilder strQuery = new System.Text.StringBuilder();

            try
            {
                strQuery.Append("*,SELECT DISTINCT USER_MSTR.LOGIN_NAME,USER_MSTR.USER_NAME,USER_MSTR.LOGIN_NAME +'('+ USER_MSTR.USER_NAME +')' AS DISPLAY_NAME " +
                                  "  FROM USER_MSTR INNER JOIN USERS_IN_GROUP ON");
                strQuery.Append(" USERS_IN_GROUP.LOGIN_NAME = USER_MSTR.LOGIN_NAME WHERE USER_MSTR.USERDISABLED =0 ");
                strQuery.Append(" order by USER_MSTR.LOGIN_NAME");

                QueryArray[0] = strQuery.ToString();

                oTools.GetData(oTools.Native, QueryArray, ref roDsActUsers, ref sErrMsg);
            }
            finally
            {
                QueryArray = null;
                strQuery = null;
            }
        }



        #endregion

        #endregion

        #region "Custom Characteristics Methods"
        private void PrepareCustomCharColumnsAndQueries()
        {
            // The shared custom-characteristic fields are reset first, so a failed query leaves
            // them empty or null for the search query and grid to use.
            int iResult = -1;
            string sErrMsg = string.Empty;
            string[] QueryArray = new string[1];
            DataSet oCustomCharDS = new DataSet();
            int iFixedColumnsCount = 25;
            CustomCharJoins = string.Empty;
            CustomCharFieldNames = string.Empty;
            CustomCharFieldNames_WithoutTablePrefix = string.Empty;
            GridColumn gcTemp = null;
            CustomCharGridColumns_Dynamic = null;
            try
            {
                // Selects characteristics linked through the class tables, filtered by the fixed
                // object-type codes in the query and ordered by FIELD_NAME. DISTINCT covers all
                // selected columns, so one FIELD_NAME can appear on more than one row.
                QueryArray[0] = "*,SELECT DISTINCT CUSTOM_CHAR_MSTR.CHAR_ID,CUSTOM_CHAR_MSTR.DATA_TYPE, CUSTOM_CHAR_MSTR.CHAR_NAME, COT.FIELD_NAME,  CUSTOM_CHAR_MSTR.TABLE_ID " +
                    " FROM CUSTOM_CHAR_MSTR INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CUSTOM_CHAR_MSTR.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = 13" +
                    " INNER JOIN CUSTOM_CLASS_CHAR_MSTR ON CUSTOM_CHAR_MSTR.CHAR_ID  = CUSTOM_CLASS_CHAR_MSTR.CHAR_ID " +
                    "INNER JOIN CUSTOM_OBJ_TYPE_CLASS_LINK ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID  = CUSTOM_OBJ_TYPE_CLASS_LINK.CLASS_ID " +
                    "WHERE CUSTOM_OBJ_TYPE_CLASS_LINK.OBJ_TYPE= 23 ORDER BY COT.FIELD_NAME";
                iResult = oTools.GetData(oTools.Native, QueryArray, ref oCustomCharDS, ref sErrMsg);
                // A failed read throws the localised message, which the outer catch shows as a
                // warning and logs.
                if (iResult != 1)
                    throw new System.Exception(WMsg.MsgManager.GetMessage("M_17321")); //"Unable to get Custom Detail Information"
                if (oCustomCharDS != null && oCustomCharDS.Tables.Count > 0 && oCustomCharDS.Tables[0].Rows.Count > 0)
                {
                    CustomCharGridColumns_Dynamic = new List<GridColumn>();
                    try
                    {
                        foreach (DataRow dr in oCustomCharDS.Tables[0].Rows)
                        {
                            // Builds two comma lists of field names, one prefixed with the details
                            // table name and one bare. The duplicate check is a substring test on
                            // the prefixed list built so far.
                            if (CustomCharFieldNames == string.Empty)
                            {
                                CustomCharFieldNames = "CUSTOM_TRANSMITTAL_CHAR_DETAILS." + dr["FIELD_NAME"].ToString();
                                CustomCharFieldNames_WithoutTablePrefix = dr["FIELD_NAME"].ToString();
                            }

                            else if (!CustomCharFieldNames.Contains(dr["FIELD_NAME"].ToString()))
                            {
                                CustomCharFieldNames = CustomCharFieldNames + ",CUSTOM_TRANSMITTAL_CHAR_DETAILS." + dr["FIELD_NAME"].ToString();
                                CustomCharFieldNames_WithoutTablePrefix = CustomCharFieldNames_WithoutTablePrefix + "," + dr["FIELD_NAME"].ToString();
                            }

                            // A grid column is built for each row returned, including rows whose
                            // field name the lists above skipped.
                            gcTemp = new GridColumn();
                            gcTemp.Caption = dr["CHAR_NAME"].ToString();
                            gcTemp.FieldName = dr["FIELD_NAME"].ToString();
                            gcTemp.Name = "gcChar_1" + dr["FIELD_NAME"].ToString().Trim();
                            if (dr["DATA_TYPE"].ToString() == "3") //Data Type 3 For DateTime
                            {
                                gcTemp.DisplayFormat.FormatType = FormatType.DateTime;
                                gcTemp.DisplayFormat.FormatString = oTools.sLocalDateTimeFormat;
                            }
                            gcTemp.OptionsColumn.AllowEdit = false;
                            gcTemp.Width = 100;
                            // Every dynamic column gets VisibleIndex 26 (25 fixed columns plus 1),
                            // so their final order depends on how they are added to the view.
                            gcTemp.VisibleIndex = iFixedColumnsCount + 1;
                            CustomCharGridColumns_Dynamic.Add(gcTemp);
                            gcTemp = null;
                        }
                    }
                    catch (System.Exception er)
                    {
                        try
                        {
                            oTools.ErrorLog(er.ToString(), er.Message, "PrepareCustomCharColumnsAndQueries", this.Name, "Search");
                        }
                        catch { }
                    }
                    // One join clause is appended when the highest TABLE_ID returned is 1 or
                    // more, since every field is read from that single table. 0 gives none.
                    int iMaxTableId = oTools.ConvertToInt(oCustomCharDS.Tables[0].Compute("MAX(TABLE_ID)", "").ToString());
                    if (iMaxTableId >= 1 && CustomCharJoins == string.Empty)
                        CustomCharJoins = " LEFT JOIN CUSTOM_TRANSMITTAL_CHAR_DETAILS ON CUSTOM_TRANSMITTAL_CHAR_DETAILS.OBJECT_ID=TRANSMITTAL_MST.TRANS_ID " +
                            "AND CUSTOM_TRANSMITTAL_CHAR_DETAILS.OBJECT_TYPE = 13";
                }
            }
            catch (System.Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "PrepareCustomCharColumnsAndQueries", this.Name, "Search");
                }
                catch { }
            }
            finally
            {
                QueryArray = null;
                oCustomCharDS = null;
                gcTemp = null;
            }
        }

        #endregion

        private void chkSelectAll_CheckStateChanged(System.Object sender, System.EventArgs e)
        {
            try
            {
                // Writes 1 into CHK for every row of oDs when the box is checked, and 0 otherwise,
                // including the indeterminate state. Nothing happens when there are no rows or no
                // CHK column.
                int iCheck = 0;
                if (chkSelectAll.CheckState == CheckState.Checked)
                    iCheck = 1;
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    if (!oDs.Tables[0].Columns.Contains("CHK"))
                        return;
                    for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                    {
                        oDs.Tables[0].Rows[i]["CHK"] = iCheck;
                    }
                    // AcceptChanges commits the bulk update so the rows do not stay in a modified
                    // state.
                    oDs.Tables[0].AcceptChanges();
                }
            }
            catch (System.Exception)
            { }
        }
        #region "Repository CheckEdit Event"

        private void rpiChk_EditValueChanged(object sender, EventArgs e)
        {
            // This handler is detached while the checkbox is synced; otherwise setting its
            // CheckState would rerun the bulk update and overwrite every row. The finally block
            // attaches it again even on error.
            chkSelectAll.CheckStateChanged -= new System.EventHandler(chkSelectAll_CheckStateChanged);
            try
            {
                try
                {
                    // PostEditor pushes the just-edited check value into the data source before
                    // CHK is read.
                    gridView1.PostEditor();
                    oDs.Tables[0].AcceptChanges();
                    if (oDs.Tables[0].Rows.Count > 0)
                    {
                        // Any row with CHK=0 unchecks select-all; otherwise it is checked. Rows
                        // with a null CHK do not match "CHK=0" and count toward checked.
                        if (oDs.Tables[0].Select("CHK=0").Length != 0)
                        {
                            chkSelectAll.CheckState = CheckState.Unchecked;
                        }
                        else
                        {
                            chkSelectAll.CheckState = CheckState.Checked;
                        }
                    }
                }
                catch (Exception)
                { }
            }
            finally
            {
                chkSelectAll.CheckStateChanged += new System.EventHandler(chkSelectAll_CheckStateChanged);
            }
        }

        #endregion

        private void frmSearchTransmittal_Activated(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-managed components are disposed only on an explicit dispose, not during
            // finalisation, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
