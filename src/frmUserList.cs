// frmUserList: edits a list of users that CommomSearch.Get_SelectUsers / Get_SelectProjectTeam hand over
// (the caller's DataSet, table 0 with ROW_STATUS, LOGIN_NAME, USER_NAME). Users from USER_MSTR are added
// (ROW_STATUS "N", row state Added) and listed users removed; OK keeps the edits (removed rows leave the
// table) and sets bOKClick, Cancel undoes them. With bForExternalResource the order's external resources
// (ORDER_EXT_RESOURCES) are ticked as well and handed back in oDsExtResource.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;

namespace Search
{
    public class frmUserList : Form
    {
        #region Variables Declaration
        private Shared.Tools oTools;
        /// <summary>The caller's list, edited in place.</summary>
        private DataSet oDsList;
        /// <summary>
        /// Sorted view of the caller's table that xtlList shows; a DataView leaves out rows in
        /// Deleted state, so removed users vanish from the list at once.
        /// </summary>
        private DataView oDvList;
        /// <summary>The caller's list as given (row states too), put back on Cancel.</summary>
        private DataTable oDtGiven = null;
        /// <summary>
        /// Result of the last successful SearchUsers, with a CHK column of 0/1 behind the tick
        /// boxes; null until then.
        /// </summary>
        private DataSet oDsUsers = null;
        /// <summary>
        /// ORDER_EXT_RESOURCES rows of iExtResOrderId plus a CHK column; loaded only with
        /// bForExternalResource.
        /// </summary>
        private DataSet oDsExtRes = null;
        /// <summary>From a report: disabled users are offered too.</summary>
        private bool bFromReport = false;
        /// <summary>Order whose team (ORDER_RESOURCES) is offered, from a constructor; sOrderID overrides it.</summary>
        private int iTeamOrderId = -1;
        /// <summary>&gt; 0: only users on some project team are offered.</summary>
        private int iMultiProjectUser = 0;
        private int iReportType = -1, iTypeOfReport = -1;
        private object oObjectId = null;

        /// <summary>-1 all users; 0 internal, 1 external users (USER_MSTR.USER_ORIGIN, null counts as 0).</summary>
        public int IUserOrigin = -1;
        /// <summary>Project (ORDER_ID) whose team members are offered.</summary>
        public string sOrderID = string.Empty;
        /// <summary>With iOrderIds: only the timesheet approvers of that order are offered.</summary>
        public bool bTimeSheetApproverOnly = false;
        public int iOrderIds = -1;
        /// <summary>The user-name box, not the login box, gets the focus on open.</summary>
        public bool blnUserNameFocus = false;
        public bool bForExternalResource = false;
        /// <summary>
        /// Order whose ORDER_EXT_RESOURCES are offered; read once, by FillExtResources during Load.
        /// </summary>
        public int iExtResOrderId = -1;
        /// <summary>In: the external resources ticked on open (EXT_RES_ID); out on OK: the ticked ones.</summary>
        public DataSet oDsExtResource = null;
        /// <summary>Names the caller (the facade sets SecurityDCR); the list is edited the same way for every caller.</summary>
        public Shared.Enumerators.Objects EObjType;
        /// <summary>
        /// Set only by OK; it also keeps frmUserList_VisibleChanged from putting the given list
        /// back.
        /// </summary>
        public bool bOKClick = false;
        /// <summary>The caller's list after the dialog (as given after Cancel).</summary>
        public DataSet coDs = null;

        private ToolStrip tsMain;
        private ToolStripButton tsbtnSearch, tsbtnAdd, tsbtnRemove, tsbtnOK, tsbtnCancel;
        private GroupBox gboCriteria, gboExtRes;
        private TextBox txtLoginName, txtUserName;
        private SplitContainer splUsers;
        /// <summary>
        /// xtlUsers shows the search result with tick boxes, xtlList the caller's list (several
        /// rows selectable, nothing editable), xtlExtRes the external resources with tick boxes.
        /// </summary>
        private TreeList xtlUsers, xtlList, xtlExtRes;
        #endregion

        #region Constructors
        /// <summary>
        /// A null roDs becomes a new DataSet; as it is passed by ref, the caller's variable then
        /// points at the same object that the dialog edits.
        /// </summary>
        public frmUserList(ref Shared.Tools roTools, ref DataSet roDs)
        {
            oTools = roTools;
            if (roDs == null) roDs = new DataSet();
            oDsList = roDs;
            InitializeComponent();
        }

        public frmUserList(ref Shared.Tools roTools, ref DataSet roDs, bool isFromReport) : this(ref roTools, ref roDs)
        {
            bFromReport = isFromReport;
        }

        /// <summary>
        /// The project id goes through int.TryParse: "17" limits the offer to order 17's team,
        /// while "" or "abc" leaves 0, which SearchUsers treats as no team filter.
        /// </summary>
        public frmUserList(ref Shared.Tools roTools, ref DataSet roDs, int viReportType, int viTypeOfReport, string vsProjectID) : this(ref roTools, ref roDs)
        {
            bFromReport = true;
            iReportType = viReportType;
            iTypeOfReport = viTypeOfReport;
            int.TryParse(vsProjectID, out iTeamOrderId);
        }

        public frmUserList(ref Shared.Tools roTools, ref DataSet roDs, ref int riMultiProjectUser) : this(ref roTools, ref roDs)
        {
            iMultiProjectUser = riMultiProjectUser;
        }

        public frmUserList(Shared.Enumerators.ObjectType eObjectType, object voObjectId, int viOrderId, bool isFromReport, ref Shared.Tools roTools, ref DataSet roDs) : this(ref roTools, ref roDs)
        {
            oObjectId = voObjectId;
            iTeamOrderId = viOrderId;
            bFromReport = isFromReport;
        }
        #endregion

        #region Events
        /// <summary>
        /// Table 0 and its three columns are made sure of before anything binds to them, so a
        /// caller may hand over an empty DataSet; any failure, one thrown by FillExtResources
        /// included, is shown and the later steps are skipped.
        /// </summary>
        private void frmUserList_Load(object sender, EventArgs e)
        {
            try
            {
                if (oDsList.Tables.Count == 0) oDsList.Tables.Add("New Table");
                DataTable oDt = oDsList.Tables[0];
                foreach (string sCol in new string[] { "ROW_STATUS", "LOGIN_NAME", "USER_NAME" })
                    if (!oDt.Columns.Contains(sCol)) oDt.Columns.Add(sCol);
                // Copied only after the columns exist, so the copy merges back with the same
                // schema; Copy keeps each row's state and original values, which is what Cancel
                // restores.
                oDtGiven = oDt.Copy();
                oDvList = new DataView(oDt);
                oDvList.Sort = "LOGIN_NAME";
                xtlList.DataSource = oDvList;
                splUsers.SplitterDistance = splUsers.Width / 2;
                gboExtRes.Visible = bForExternalResource;
                if (bForExternalResource) FillExtResources();
                SearchUsers();
                if (blnUserNameFocus) txtUserName.Select(); else txtLoginName.Select();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            SearchUsers();
        }

        private void txtCriteria_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) SearchUsers();
        }

        /// <summary>
        /// Narrows the rows already fetched, without a query: login "ab" gives LOGIN_NAME LIKE
        /// 'ab*', both boxes are joined with AND, and two empty boxes give an empty filter that
        /// shows every fetched row.
        /// </summary>
        private void txtCriteria_TextChanged(object sender, EventArgs e)
        {
            // Nothing fetched yet, or the first search failed.
            if (oDsUsers == null || oDsUsers.Tables.Count == 0) return;
            string sFilter = string.Empty;
            if (txtLoginName.Text.Trim().Length > 0) sFilter = "LOGIN_NAME LIKE '" + Escape(txtLoginName.Text.Trim()) + "*'";
            if (txtUserName.Text.Trim().Length > 0) sFilter += (sFilter.Length > 0 ? " AND " : "") + "USER_NAME LIKE '" + Escape(txtUserName.Text.Trim()) + "*'";
            oDsUsers.Tables[0].DefaultView.RowFilter = sFilter;
        }

        /// <summary>Adds the ticked users (or the focused one) to the list.</summary>
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (oDsUsers == null || oDsUsers.Tables.Count == 0) return;
                // Commits a tick still held in the check editor, so the CHK=1 selection below sees
                // it.
                xtlUsers.PostEditor();
                List<DataRow> lRows = new List<DataRow>(oDsUsers.Tables[0].Select("CHK=1"));
                if (lRows.Count == 0 && xtlUsers.FocusedNode != null)
                    lRows.AddRange(oDsUsers.Tables[0].Select("LOGIN_NAME = '" + Escape(xtlUsers.FocusedNode["LOGIN_NAME"].ToString()) + "'"));
                DataTable oDt = oDsList.Tables[0];
                foreach (DataRow oDrUser in lRows)
                {
                    oDrUser["CHK"] = 0;
                    // Matching is by trimmed login, ignoring case, and includes removed rows, so
                    // Add does not list a user a second time.
                    DataRow oDr = FindListed(oDrUser["LOGIN_NAME"].ToString(), true);
                    if (oDr != null)
                    {
                        // A user removed in this session comes back as it was.
                        if (oDr.RowState == DataRowState.Deleted) oDr.RejectChanges();
                        continue;
                    }
                    oDr = oDt.NewRow();
                    oDr["ROW_STATUS"] = "N";
                    oDr["LOGIN_NAME"] = oDrUser["LOGIN_NAME"];
                    oDr["USER_NAME"] = oDrUser["USER_NAME"];
                    oDt.Rows.Add(oDr);
                }
                // Unticking above changed CHK in the result rows; accepting clears those edits
                // from their row states.
                oDsUsers.Tables[0].AcceptChanges();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        /// <summary>Removes the selected users from the list.</summary>
        private void tsbtnRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are gathered first and deleted afterwards, since each Delete changes the
                // view xtlList is bound to while its Selection is being walked. A row added in
                // this session leaves the table on Delete; a given row stays, marked Deleted,
                // until OK or a new Add.
                List<DataRow> lRows = new List<DataRow>();
                foreach (TreeListNode oNode in xtlList.Selection)
                {
                    DataRow oDr = FindListed(oNode["LOGIN_NAME"].ToString(), false);
                    if (oDr != null) lRows.Add(oDr);
                }
                foreach (DataRow oDr in lRows) oDr.Delete();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void tsbtnOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oDt = oDsList.Tables[0];
                // Removed rows leave the table; added ones keep ROW_STATUS "N" and their Added state.
                foreach (DataRow oDr in new List<DataRow>(oDt.Select("", "", DataViewRowState.Deleted))) oDr.AcceptChanges();
                if (bForExternalResource && oDsExtRes != null && oDsExtRes.Tables.Count > 0)
                {
                    // Commits a pending tick; the ticked rows are copied into a clone of the
                    // schema, CHK is dropped and the rows accepted, so oDsExtResource gets
                    // unchanged rows of EXT_RES_ID, RES_NAME and EMAIL_ID.
                    xtlExtRes.PostEditor();
                    DataTable oDtPicked = oDsExtRes.Tables[0].Clone();
                    foreach (DataRow oDr in oDsExtRes.Tables[0].Select("CHK=1")) oDtPicked.ImportRow(oDr);
                    oDtPicked.Columns.Remove("CHK");
                    oDtPicked.AcceptChanges();
                    oDsExtResource = new DataSet();
                    oDsExtResource.Tables.Add(oDtPicked);
                }
                coDs = oDsList;
                bOKClick = true;
                this.DialogResult = DialogResult.OK;
                // Setting DialogResult ends a modal ShowDialog; the form is only hidden, so the
                // caller can still read coDs, bOKClick and oDsExtResource.
                this.Hide();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // Hiding runs frmUserList_VisibleChanged, which puts the given list back.
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// Runs on every show and hide, Escape included; only a hide after Load without OK
        /// restores. Example: given A; B added and A removed; Clear and Merge bring back A alone,
        /// in its given row state.
        /// </summary>
        private void frmUserList_VisibleChanged(object sender, EventArgs e)
        {
            // Cancel or close: the list goes back to what was given.
            if (this.Visible || bOKClick || oDtGiven == null) return;
            oDsList.Tables[0].Clear();
            oDsList.Tables[0].Merge(oDtGiven);
            coDs = oDsList;
        }

        private void xtlUsers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a double-click on a cell adds, not one on a header or empty space; like Add it
            // takes the ticked users if any, else the focused one.
            if (xtlUsers.CalcHitInfo(e.Location).HitInfoType == HitInfoType.Cell) tsbtnAdd_Click(sender, e);
        }
        #endregion

        #region Local Functions
        /// <summary>Queries the users that can be added. 1 / -1.</summary>
        private int SearchUsers()
        {
            int iReturn = -1;
            string sErr = string.Empty;
            List<object> lValues = new List<object>();
            try
            {
                // Each condition appends its value through Param, so the placeholders follow the
                // list order: with IUserOrigin 1 and sOrderID "42", the origin becomes @p0 and the
                // team order @p1.
                string sSQL = "SELECT 0 AS CHK, U.LOGIN_NAME, U.USER_NAME FROM USER_MSTR U WHERE 1 = 1";
                if (!bFromReport) sSQL += " AND ISNULL(U.USERDISABLED, 0) = 0";
                if (IUserOrigin >= 0) sSQL += " AND ISNULL(U.USER_ORIGIN, 0) = " + Param(lValues, IUserOrigin);
                int iTeam = iTeamOrderId;
                // A non-empty sOrderID wins over iTeamOrderId; one that is not a number leaves
                // iTeam 0 and drops the team filter altogether.
                if (sOrderID != null && sOrderID.Trim().Length > 0) int.TryParse(sOrderID, out iTeam);
                if (iTeam > 0) sSQL += " AND U.LOGIN_NAME IN (SELECT LOGIN_NAME FROM ORDER_RESOURCES WHERE ORDER_ID = " + Param(lValues, iTeam) + ")";
                if (iMultiProjectUser > 0) sSQL += " AND U.LOGIN_NAME IN (SELECT LOGIN_NAME FROM ORDER_RESOURCES)";
                if (bTimeSheetApproverOnly) sSQL += " AND U.LOGIN_NAME IN (SELECT LOGIN_NAME FROM ORDER_TIMESHEET_APPROVERS WHERE ORDER_ID = " + Param(lValues, iOrderIds) + ")";
                // Login and user name are matched as prefixes by adding % after the typed text.
                if (txtLoginName.Text.Trim().Length > 0) sSQL += " AND U.LOGIN_NAME LIKE " + Param(lValues, txtLoginName.Text.Trim() + "%");
                if (txtUserName.Text.Trim().Length > 0) sSQL += " AND U.USER_NAME LIKE " + Param(lValues, txtUserName.Text.Trim() + "%");
                sSQL += " ORDER BY U.LOGIN_NAME";
                if (oTools.GetData(sSQL, lValues.ToArray(), ref oDsUsers, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // On failure the binding below is skipped and -1 is returned.
                    goto OnReturn;
                }
                // Binding the DefaultView makes the RowFilter set in txtCriteria_TextChanged apply
                // to the shown rows.
                xtlUsers.DataSource = oDsUsers.Tables[0].DefaultView;
                iReturn = 1;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        OnReturn:
            return iReturn;
        }

        /// <summary>Ticks the order's external resources given in oDsExtResource.</summary>
        private void FillExtResources()
        {
            string sErr = string.Empty;
            // A failed query throws; frmUserList_Load catches it, shows it and skips the user
            // search.
            if (oTools.GetData("SELECT 0 AS CHK, EXT_RES_ID, RES_NAME, EMAIL_ID FROM ORDER_EXT_RESOURCES WHERE ORDER_ID = @p0 ORDER BY RES_NAME",
                new object[] { iExtResOrderId }, ref oDsExtRes, ref sErr) != 1)
                throw new Exception(sErr);
            // Each given EXT_RES_ID ticks its row; given ids missing from this order's list are
            // dropped, and a given table without EXT_RES_ID ticks nothing.
            if (oDsExtResource != null && oDsExtResource.Tables.Count > 0 && oDsExtResource.Tables[0].Columns.Contains("EXT_RES_ID"))
                foreach (DataRow oDrGiven in oDsExtResource.Tables[0].Rows)
                    foreach (DataRow oDr in oDsExtRes.Tables[0].Select("EXT_RES_ID = " + Convert.ToInt32(oDrGiven["EXT_RES_ID"])))
                        oDr["CHK"] = 1;
            oDsExtRes.Tables[0].AcceptChanges();
            xtlExtRes.DataSource = oDsExtRes.Tables[0].DefaultView;
        }

        /// <summary>The list's row of a login (case-insensitive), removed rows too when bWithDeleted.</summary>
        private DataRow FindListed(string sLogin, bool bWithDeleted)
        {
            foreach (DataRow oDr in oDsList.Tables[0].Rows)
            {
                bool bDeleted = oDr.RowState == DataRowState.Deleted;
                if (bDeleted && !bWithDeleted) continue;
                // A Deleted row throws when its current values are read, so the login comes from
                // the Original version.
                object oLogin = bDeleted ? oDr["LOGIN_NAME", DataRowVersion.Original] : oDr["LOGIN_NAME"];
                if (string.Equals(oLogin.ToString().Trim(), sLogin.Trim(), StringComparison.OrdinalIgnoreCase)) return oDr;
            }
            return null;
        }

        private static string Param(List<object> lValues, object oValue)
        {
            lValues.Add(oValue);
            return "@p" + (lValues.Count - 1);
        }

        /// <summary>
        /// Makes text literal inside a RowFilter LIKE pattern: quotes are doubled and [, * and %
        /// are bracketed, so "o'b*" becomes "o''b[*]".
        /// </summary>
        private static string Escape(string sText)
        {
            return sText.Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
        }

        private void ShowError(Exception ex)
        {
            MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // A failing log write is swallowed so it cannot raise a second error inside a handler.
            try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
            catch { }
        }
        #endregion

        #region Layout
        /// <summary>
        /// asColumns holds field and caption pairs. With bCheck an editable CHK column (check
        /// editor, 1/0) goes first at visible index 0; the text columns are read-only and get
        /// indexes 1, 2, ... from i / 2 + 1.
        /// </summary>
        private TreeList NewList(string sName, bool bCheck, params string[] asColumns)
        {
            TreeList oList = new TreeList { Name = sName, Dock = DockStyle.Fill };
            oList.OptionsView.ShowRoot = false;
            oList.OptionsMenu.EnableColumnMenu = false;
            oList.OptionsBehavior.Editable = bCheck;
            if (bCheck)
            {
                RepositoryItemCheckEdit oRep = new RepositoryItemCheckEdit { ValueChecked = 1, ValueUnchecked = 0 };
                oList.RepositoryItems.AddRange(new RepositoryItem[] { oRep });
                oList.Columns.AddRange(new TreeListColumn[] { new TreeListColumn { FieldName = "CHK", Name = sName + "CHK", Caption = " ", Width = 30, ColumnEdit = oRep, VisibleIndex = 0 } });
            }
            for (int i = 0; i < asColumns.Length; i += 2)
            {
                TreeListColumn oCol = new TreeListColumn { FieldName = asColumns[i], Name = sName + asColumns[i], Caption = asColumns[i + 1], Width = 150 };
                oCol.OptionsColumn.AllowEdit = false;
                oCol.VisibleIndex = i / 2 + 1;
                oList.Columns.AddRange(new TreeListColumn[] { oCol });
            }
            return oList;
        }

        /// <summary>
        /// Controls are added fill first and the toolbar last: docking is laid out from the last
        /// added, so tsMain and then gboCriteria take the top, gboExtRes the bottom and splUsers
        /// the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            tsbtnSearch = new ToolStripButton("Search") { Name = "tsbtnSearch" };
            tsbtnAdd = new ToolStripButton("Add") { Name = "tsbtnAdd" };
            tsbtnRemove = new ToolStripButton("Remove") { Name = "tsbtnRemove" };
            tsbtnOK = new ToolStripButton("OK") { Name = "tsbtnOK" };
            tsbtnCancel = new ToolStripButton("Cancel") { Name = "tsbtnCancel" };
            tsbtnSearch.Click += new EventHandler(tsbtnSearch_Click);
            tsbtnAdd.Click += new EventHandler(tsbtnAdd_Click);
            tsbtnRemove.Click += new EventHandler(tsbtnRemove_Click);
            tsbtnOK.Click += new EventHandler(tsbtnOK_Click);
            tsbtnCancel.Click += new EventHandler(tsbtnCancel_Click);
            tsMain = new ToolStrip { Name = "tsMain" };
            tsMain.Items.AddRange(new ToolStripItem[] { tsbtnSearch, tsbtnAdd, tsbtnRemove, tsbtnOK, tsbtnCancel });

            txtLoginName = new TextBox { Name = "txtLoginName" };
            txtUserName = new TextBox { Name = "txtUserName" };
            txtLoginName.SetBounds(90, 19, 150, 20);
            txtUserName.SetBounds(340, 19, 200, 20);
            foreach (TextBox oTxt in new TextBox[] { txtLoginName, txtUserName })
            {
                oTxt.TextChanged += new EventHandler(txtCriteria_TextChanged);
                oTxt.KeyDown += new KeyEventHandler(txtCriteria_KeyDown);
            }
            gboCriteria = new GroupBox { Name = "gboCriteria", Text = "Search criteria", Dock = DockStyle.Top, Height = 50 };
            gboCriteria.Controls.AddRange(new Control[] {
                new Label { Text = "Login name", Left = 10, Top = 22, Width = 78 }, txtLoginName,
                new Label { Text = "User name", Left = 255, Top = 22, Width = 80 }, txtUserName });

            xtlUsers = NewList("xtlUsers", true, "LOGIN_NAME", "Login name", "USER_NAME", "User name");
            xtlUsers.MouseDoubleClick += new MouseEventHandler(xtlUsers_MouseDoubleClick);
            xtlList = NewList("xtlList", false, "LOGIN_NAME", "Login name", "USER_NAME", "User name");
            xtlList.OptionsSelection.MultiSelect = true;
            splUsers = new SplitContainer { Name = "splUsers", Dock = DockStyle.Fill };
            splUsers.Panel1.Controls.Add(xtlUsers);
            splUsers.Panel1.Controls.Add(new Label { Text = "Users", Dock = DockStyle.Top, Height = 18 });
            splUsers.Panel2.Controls.Add(xtlList);
            splUsers.Panel2.Controls.Add(new Label { Text = "Selected users", Dock = DockStyle.Top, Height = 18 });

            xtlExtRes = NewList("xtlExtRes", true, "RES_NAME", "External resource", "EMAIL_ID", "E-mail");
            gboExtRes = new GroupBox { Name = "gboExtRes", Text = "External resources", Dock = DockStyle.Bottom, Height = 140, Visible = false };
            gboExtRes.Controls.Add(xtlExtRes);

            this.Controls.Add(splUsers);
            this.Controls.Add(gboExtRes);
            this.Controls.Add(gboCriteria);
            this.Controls.Add(tsMain);
            this.ClientSize = new Size(720, 480);
            this.Text = "Select users";
            this.Name = "frmUserList";
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(frmUserList_Load);
            this.VisibleChanged += new EventHandler(frmUserList_VisibleChanged);
            this.KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Escape) tsbtnCancel_Click(sender, e); };
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
