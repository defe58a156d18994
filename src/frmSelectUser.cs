// frmSelectUser: the user / group browser that CommomSearch.Get_GroupUsers opens. It is frmSearchUsers (the
// same USER_MSTR picker: list, multi-select with CHK, "#ENT#"-separated preselected logins, OK on Select)
// under the constructor and member names the facade uses, plus what that form lacks: the caller's filter,
// the timesheet-approver restriction, the personal-folder rule and a user-group filter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Search
{
    public class frmSelectUser : frmSearchUsers
    {
        #region Variables Declaration
        private Shared.Tools oToolsUser;
        /// <summary>A condition on LOGIN_NAME, USER_NAME, USER_ID (DataView filter syntax, e.g. "LOGIN_NAME LIKE 'A*'"); only matching users are listed.</summary>
        private string sFilterQuery = string.Empty;
        public bool bEnableMultiSelect = false;
        /// <summary>Logins ticked on open ("#ENT#"-separated); multi-select only.</summary>
        public string sSelLogins = string.Empty;
        /// <summary>With iOrderIds: only the timesheet approvers of that order (ORDER_TIMESHEET_APPROVERS).</summary>
        public bool bTimeSheetApproverOnly = false;
        public int iOrderIds = -1;
        /// <summary>Sharing a personal folder: the current login is not offered.</summary>
        public bool bFromPersonalFolder = false;
        private ComboBox cboGroup;
        private Label lblGroup;
        private DataTable oDtUsers;
        #endregion

        #region Constructors
        public frmSelectUser(ref Shared.Tools roTools, string vsFilterQuery) : base(ref roTools)
        {
            oToolsUser = roTools;
            sFilterQuery = vsFilterQuery ?? string.Empty;
            this.Name = "frmSelectUser";
            lblGroup = new Label { Name = "lblGroup", Text = "Group", AutoSize = true, Left = 8, Top = 20 };
            cboGroup = new ComboBox { Name = "cboGroup", DropDownStyle = ComboBoxStyle.DropDownList, Left = 50, Top = 16, Width = 190 };
            cboGroup.SelectedIndexChanged += new EventHandler(cboGroup_SelectedIndexChanged);
            Control[] aoBox = this.Controls.Find("groupBox1", true);
            if (aoBox.Length > 0) aoBox[0].Controls.AddRange(new Control[] { lblGroup, cboGroup });
            Control[] aoChk = this.Controls.Find("chkSelectAll", true);
            if (aoChk.Length > 0) ((CheckBox)aoChk[0]).CheckStateChanged += new EventHandler(chkSelectAll_CheckStateChanged);
        }
        #endregion

        /// <summary>The picked users (CHK, LOGIN_NAME, USER_NAME, USER_ID); empty (no table) until Select.</summary>
        public DataSet coDs
        {
            get { return oDsSelected; }
        }

        #region Events
        protected override void OnLoad(EventArgs e)
        {
            bForMultySelect = bEnableMultiSelect;
            sSelectedLogins = sSelLogins ?? string.Empty;
            base.OnLoad(e);
            try
            {
                Control[] aoGrid = this.Controls.Find("grdUsers", true);
                DataView oDv = aoGrid.Length > 0 ? ((DevExpress.XtraGrid.GridControl)aoGrid[0]).DataSource as DataView : null;
                if (oDv == null) return;
                oDtUsers = oDv.Table;
                Restrict();
                FillGroups();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oToolsUser.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oToolsUser.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        /// <summary>Lists only the members of the chosen group (all users for the empty entry).</summary>
        private void cboGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sErr = string.Empty;
            DataSet oDs = null;
            try
            {
                if (oDtUsers == null) return;
                string sGroup = cboGroup.SelectedIndex > 0 ? ((DataRowView)cboGroup.SelectedItem)["GROUP_CODE"].ToString() : string.Empty;
                if (sGroup.Length == 0)
                {
                    oDtUsers.DefaultView.RowFilter = string.Empty;
                    return;
                }
                if (oToolsUser.GetData("SELECT LOGIN_NAME FROM USERS_IN_GROUP WHERE GROUP_CODE = @p0", new object[] { sGroup }, ref oDs, ref sErr) != 1)
                    throw new Exception(sErr);
                oDtUsers.DefaultView.RowFilter = "LOGIN_NAME IN (" + Quote(oDs.Tables[0], "''") + ")";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oToolsUser.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oToolsUser.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        /// <summary>Select all (run after the base form's handler) leaves the users the group filter hides unticked.</summary>
        private void chkSelectAll_CheckStateChanged(object sender, EventArgs e)
        {
            if (oDtUsers == null || oDtUsers.DefaultView.RowFilter.Length == 0) return;
            List<DataRow> lShown = new List<DataRow>();
            foreach (DataRowView oDrv in oDtUsers.DefaultView) lShown.Add(oDrv.Row);
            foreach (DataRow oDr in oDtUsers.Rows)
                if (!lShown.Contains(oDr)) oDr["CHK"] = 0;
            oDtUsers.AcceptChanges();
        }
        #endregion

        #region Local Functions
        /// <summary>Drops the users the caller's filter, the approver restriction and the personal-folder rule leave out.</summary>
        private void Restrict()
        {
            string sErr = string.Empty;
            DataSet oDs = null;
            List<DataRow> lDrop = new List<DataRow>();
            if (sFilterQuery.Trim().Length > 0)
                lDrop.AddRange(oDtUsers.Select("NOT (" + sFilterQuery + ")"));
            if (bTimeSheetApproverOnly)
            {
                if (oToolsUser.GetData("SELECT LOGIN_NAME FROM ORDER_TIMESHEET_APPROVERS WHERE ORDER_ID = @p0", new object[] { iOrderIds }, ref oDs, ref sErr) != 1)
                    throw new Exception(sErr);
                lDrop.AddRange(oDtUsers.Select("LOGIN_NAME NOT IN (" + Quote(oDs.Tables[0], "''") + ")"));
            }
            if (bFromPersonalFolder)
                lDrop.AddRange(oDtUsers.Select("LOGIN_NAME = '" + oToolsUser.LoginName.Replace("'", "''") + "'"));
            foreach (DataRow oDr in lDrop)
                if (oDr.RowState != DataRowState.Detached) oDtUsers.Rows.Remove(oDr);
            oDtUsers.AcceptChanges();
        }

        private void FillGroups()
        {
            string sErr = string.Empty;
            DataSet oDs = null;
            if (oToolsUser.GetData("SELECT '' AS GROUP_CODE, '' AS GROUP_DESC UNION ALL SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR ORDER BY GROUP_CODE", new object[0], ref oDs, ref sErr) != 1)
                throw new Exception(sErr);
            cboGroup.DisplayMember = "GROUP_DESC";
            cboGroup.ValueMember = "GROUP_CODE";
            cboGroup.DataSource = oDs.Tables[0];
        }

        /// <summary>The first column's values as a quoted list for a DataView IN (…), or sEmpty when there are none.</summary>
        private static string Quote(DataTable oDt, string sEmpty)
        {
            List<string> lValues = new List<string>();
            foreach (DataRow oDr in oDt.Rows) lValues.Add("'" + oDr[0].ToString().Replace("'", "''") + "'");
            return lValues.Count > 0 ? string.Join(",", lValues) : sEmpty;
        }
        #endregion
    }
}
