/*
 * Lists every user from USER_MSTR in a grid, flags with CHK=1 the users whose login or ID matches
 * lists the caller set before showing the form, and hands the chosen rows back in oDsSelected.
 * Loading runs FillUsers, which builds the query, binds the result table and shows or hides the
 * check column by bForMultySelect. The Select button and a grid double-click both go through
 * SelectUsers, sharing the bFromSelectClick flag to decide whether the selected row stands in when
 * nothing is checked. The select-all box and the per-row check editor keep each other in step, the
 * editor handler detaching the box handler while it sets the box.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace Search
{
    public partial class frmSearchUsers : Form
    {
        private Tools oTools = null;
        /// <summary>
        /// Must be set before the form loads, because FillUsers reads it to apply the preselection
        /// filters and show the CHK column and select-all box.
        /// </summary>
        public bool bForMultySelect = false;
        /// <summary>
        /// Logins separated by "#ENT#"; read only when bForMultySelect is true.
        /// </summary>
        public string sSelectedLogins = string.Empty;
        /// <summary>
        /// Comma-separated user IDs; if both lists are given, both conditions are ANDed into the
        /// join, so a row is checked only when its login and its ID both match.
        /// </summary>
        public string sSelectedLoginIDs = string.Empty;
        DataSet oDs = new DataSet();
        /// <summary>
        /// Result for the caller, rebuilt by each SelectUsers call; meaningful once the dialog
        /// returns OK.
        /// </summary>
        public DataSet oDsSelected = new DataSet();

        /// <summary>
        /// Set to false only by a double-click, and reset to true in SelectUsers' finally block, so
        /// it affects a single call.
        /// </summary>
        private bool bFromSelectClick = true;

        public frmSearchUsers(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        private void frmSearchUsers_Load(object sender, EventArgs e)
        {
            FillUsers();
        }

        private void FillUsers()
        {
            string sErrorMsg = string.Empty;
            string[] sQueries = new string[1];
            string sFilter = string.Empty;
            try
            {
                if (bForMultySelect && sSelectedLogins.Trim().Length > 0)
                {
                    // Each part passes through CompileSQL and is wrapped as N'...', e.g. two
                    // logins give " AND U2.LOGIN_NAME IN( N'...', N'...')".
                    string[] sSplittedLogins = sSelectedLogins.Split(new string[] { "#ENT#" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < sSplittedLogins.Length; i++)
                    {
                        if (sFilter.Length > 0) sFilter += ",";
                        sFilter += " N'" + oTools.CompileSQL(sSplittedLogins[i].ToString()) + "'";
                    }
                    sFilter = " AND U2.LOGIN_NAME IN(" + sFilter + ")";
                }
                if (bForMultySelect && sSelectedLoginIDs.Trim().Length > 0)
                {
                    string[] sSplittedLogins = sSelectedLoginIDs.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    string sIdFilter = string.Empty;
                    for (int i = 0; i < sSplittedLogins.Length; i++)
                    {
                        if (sIdFilter.Length > 0) sIdFilter += ",";
                        sIdFilter += " N'" + oTools.CompileSQL(sSplittedLogins[i].ToString()) + "'";
                    }
                    sFilter += " AND U2.USER_ID IN(" + sIdFilter + ")";
                }
                // With no preselection, IN('') lets U2 match only a user whose login is the empty
                // string, so in practice nothing starts checked.
                if (sFilter.Length == 0)
                {
                    sFilter = "''";
                    sFilter = " AND U2.LOGIN_NAME IN(" + sFilter + ")";
                }
                // The filter sits in the LEFT JOIN's ON clause, not a WHERE, so every user is
                // still returned and only CHK shows the match; checked rows sort first, then by
                // login.
                sQueries[0] = string.Format("*,SELECT CASE WHEN U2.LOGIN_NAME IS NULL THEN 0 ELSE 1 END AS CHK,U1.LOGIN_NAME,U1.USER_NAME,U1.USER_ID FROM USER_MSTR " +
                                        " U1\r\n LEFT JOIN USER_MSTR  U2 ON U2.LOGIN_NAME=U1.LOGIN_NAME {0}\r\n ORDER BY CHK DESC ,U1.LOGIN_NAME ASC", sFilter);
                int iRetVal = oTools.GetData(oTools.Native, sQueries, ref oDs, ref sErrorMsg);

                // Any return value other than 1 is treated as failure and leaves the grid unbound.
                if (iRetVal != 1)
                {
                    MessageBox.Show(sErrorMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (oDs == null || oDs.Tables.Count == 0)
                {
                    return;
                }
                // Clone copies this key into oDsSelected, so Merge there matches rows by login.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["LOGIN_NAME"] };
                if (bForMultySelect)
                {
                    gcCHK.VisibleIndex = 0;
                    gcCHK.Visible = true;
                    chkSelectAll.Visible = true;
                }
                else
                {
                    gcCHK.VisibleIndex = -1;
                    gcCHK.Visible = false;
                    chkSelectAll.Visible = false;
                }
                grdUsers.DataSource = oDs.Tables[0].DefaultView;
                gcUserName.Visible = true;
                gcLoginName.Visible = true;
            }
            catch (Exception Ex)
            {
            }
        }

        private void SelectUsers()
        {
            try
            {
                if (oDs == null || oDs.Tables.Count == 0) return;
                // Commits a check edit still open in the grid into its row, so Select("CHK=1")
                // sees it.
                gvUsers.PostEditor();
                oDs.AcceptChanges();
                // Clone copies structure only, so an earlier selection is discarded on each call.
                oDsSelected = oDs.Clone();

                if (bForMultySelect)
                {
                    DataRow[] drs = oDs.Tables[0].Select("CHK=1");
                    if (drs.Length != 0)
                    {
                        // When nothing is checked and the call came from the Select button, the
                        // result stays empty.
                        oDsSelected.Tables[0].Merge(drs.CopyToDataTable());
                    }
                    else if(!bFromSelectClick)
                    {
                        // Only the first selected row is taken, even if several are selected.
                        DevExpress.XtraGrid.Views.Grid.GridView gv = grdUsers.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                        DataRow dr = null;
                        if (gv.SelectedRowsCount > 0)
                        {
                            dr = gv.GetDataRow(gv.GetSelectedRows()[0]);
                            if (dr != null) oDsSelected.Tables[0].ImportRow(dr);
                        }
                    }
                }
                else
                {
                    DevExpress.XtraGrid.Views.Grid.GridView gv = grdUsers.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                    DataRow dr = null;
                    if (gv.SelectedRowsCount > 0)
                    {
                        dr = gv.GetDataRow(gv.GetSelectedRows()[0]);
                        if (dr != null) oDsSelected.Tables[0].ImportRow(dr);
                    }
                }
                oDsSelected.Tables[0].AcceptChanges();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
            finally
            {
                bFromSelectClick = true;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectUsers();
            // OK is returned even when no row was chosen, so callers must check oDsSelected's row
            // count.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void chkSelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                int iCHK = 0;
                // Unchecked and indeterminate both clear every row.
                if (chkSelectAll.CheckState == CheckState.Checked) iCHK = 1;
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    if (!oDs.Tables[0].Columns.Contains("CHK")) return;
                    for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                    {
                        oDs.Tables[0].Rows[i]["CHK"] = iCHK;
                    }
                    // Accepting changes leaves the rows unmodified, so the dataset holds no
                    // pending edits.
                    oDs.Tables[0].AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Utilities"); }
                catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rpiChk_EditValueChanged(object sender, EventArgs e)
        {
            // Setting CheckState below would otherwise fire chkSelectAll_CheckStateChanged and
            // overwrite every row's CHK; finally reattaches the handler even after an error.
            chkSelectAll.CheckStateChanged -= new EventHandler(chkSelectAll_CheckStateChanged);
            try
            {
                gvUsers.PostEditor();
                oDs.Tables[0].AcceptChanges();
                if (oDs.Tables[0].Rows.Count > 0)
                {
                    // Example: with three rows and one still 0, the box is unchecked; only when
                    // all are 1 is it checked.
                    DataRow[] drs = oDs.Tables[0].Select("CHK=0");
                    if (drs.Length != 0)
                    {
                        chkSelectAll.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        chkSelectAll.CheckState = CheckState.Checked;
                    }
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Utilities"); }
                catch { }
            }
            finally
            {
                chkSelectAll.CheckStateChanged += new EventHandler(chkSelectAll_CheckStateChanged);
            }
        }

        private void grdUsers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void grdUsers_DoubleClick(object sender, EventArgs e)
        {
            bFromSelectClick = false;
            SelectUsers();
            // A double-click closes the dialog only when a row was actually chosen; otherwise the
            // form stays open.
            if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Rows.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
