using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Search.Tests
{
    /// <summary>The user, group, discipline, server, other-unit and transmittal-type dialogs, opened as CommomSearch opens them.</summary>
    public class DialogsPart2Tests
    {
        private Shared.Tools oTools = Db.NewTools();

        public DialogsPart2Tests()
        {
            Db.Exec("DELETE FROM USER_MSTR");
            Db.Exec("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, USER_ID, USERDISABLED) VALUES ('ANNA', 'Anna Berg', 1, 0), ('BOB', 'Bob Stone', 2, 0), ('CARL', 'Carl Dahl', 3, 0), ('DAN', 'Dan Off', 4, 1)");
        }

        /// <summary>Focuses the node of xtlList (or sList) whose sField is oValue.</summary>
        private static TreeListNode Pick(Form f, string sField, object oValue, string sList = "xtlList")
        {
            TreeList oList = Dialog.Field<TreeList>(f, sList);
            foreach (TreeListNode oNode in oList.Nodes)
                if (oNode[sField].ToString() == oValue.ToString()) { oList.FocusedNode = oNode; return oNode; }
            throw new System.Exception(oValue + " not listed");
        }

        private static string Col(DataSet oDs, string sField)
        {
            string s = "";
            foreach (DataRow oDr in oDs.Tables[0].Rows) s += (s.Length > 0 ? "," : "") + oDr[sField];
            return s;
        }

        [Fact]
        public void SelectUser_TimesheetApproversOnly_AndPreselectedLogins()
        {
            Db.Exec("DELETE FROM ORDER_TIMESHEET_APPROVERS");
            Db.Exec("INSERT INTO ORDER_TIMESHEET_APPROVERS (ORDER_ID, LOGIN_NAME) VALUES (7, 'ANNA'), (7, 'CARL'), (8, 'BOB')");
            frmSelectUser frm = new frmSelectUser(ref oTools, "");
            frm.bTimeSheetApproverOnly = true;
            frm.iOrderIds = 7;
            frm.bEnableMultiSelect = true;
            frm.sSelLogins = "CARL";
            Dialog.When<frmSelectUser>(f => { Assert.Equal(2, Dialog.Field<GridView>(f, "gvUsers").RowCount); Dialog.Click(f, "btnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("CARL", Col(frm.coDs, "LOGIN_NAME"));
        }

        [Fact]
        public void SelectUser_FilterAndSelectAll()
        {
            frmSelectUser frm = new frmSelectUser(ref oTools, "USER_ID < 3");
            frm.bEnableMultiSelect = true;
            Dialog.When<frmSelectUser>(f => { Dialog.Field<CheckBox>(f, "chkSelectAll").CheckState = CheckState.Checked; Dialog.Click(f, "btnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("ANNA,BOB", Col(frm.coDs, "LOGIN_NAME"));
        }

        private static DataSet UserList(params string[] asLogins)
        {
            DataSet ods = new DataSet();
            ods.Tables.Add("New Table");
            foreach (string s in new[] { "ROW_STATUS", "LOGIN_NAME", "USER_NAME" }) ods.Tables[0].Columns.Add(s);
            foreach (string s in asLogins) ods.Tables[0].Rows.Add("O", s, s.ToLower());
            ods.AcceptChanges();
            return ods;
        }

        [Fact]
        public void UserList_AddsAndRemovesUsers()
        {
            DataSet ods = UserList("ANNA", "BOB");
            frmUserList frm = new frmUserList(ref oTools, ref ods, false);
            Dialog.When<frmUserList>(f =>
            {
                Assert.Equal(3, Dialog.Field<TreeList>(f, "xtlUsers").Nodes.Count);   // DAN is disabled
                Pick(f, "LOGIN_NAME", "CARL", "xtlUsers")["CHK"] = 1;
                Dialog.Click(f, "tsbtnAdd");
                Pick(f, "LOGIN_NAME", "ANNA");
                Dialog.Click(f, "tsbtnRemove");
                Assert.Equal(2, Dialog.Field<TreeList>(f, "xtlList").Nodes.Count);
                Dialog.Click(f, "tsbtnOK");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.True(frm.bOKClick);
            Assert.Same(ods, frm.coDs);
            DataSet oDsCopy = ods.Copy();
            Assert.Equal("BOB,CARL", Col(oDsCopy, "LOGIN_NAME"));
            Assert.Equal("O,N", Col(oDsCopy, "ROW_STATUS"));
            Assert.Equal("Carl Dahl", oDsCopy.Tables[0].Rows[1]["USER_NAME"]);
        }

        [Fact]
        public void UserList_Cancel_KeepsTheList_AndProjectTeamWithExternalResources()
        {
            Db.Exec("DELETE FROM ORDER_RESOURCES");
            Db.Exec("INSERT INTO ORDER_RESOURCES (ORDER_ID, LOGIN_NAME) VALUES (9, 'BOB'), (9, 'CARL')");
            Db.Exec("DELETE FROM ORDER_EXT_RESOURCES");
            Db.Exec("INSERT INTO ORDER_EXT_RESOURCES (EXT_RES_ID, ORDER_ID, RES_NAME, EMAIL_ID) VALUES (1, 9, 'Vera Vendor', 'v@x.com'), (2, 9, 'Karl Client', 'k@x.com')");
            DataSet ods = UserList("BOB");
            frmUserList frm = new frmUserList(ref oTools, ref ods);
            frm.sOrderID = "9";
            frm.iExtResOrderId = 9;
            frm.bForExternalResource = true;
            Dialog.When<frmUserList>(f =>
            {
                Assert.Equal(2, Dialog.Field<TreeList>(f, "xtlUsers").Nodes.Count);   // the team only
                Pick(f, "LOGIN_NAME", "BOB");
                Dialog.Click(f, "tsbtnRemove");
                Dialog.Click(f, "tsbtnCancel");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.False(frm.bOKClick);
            Assert.Equal("BOB", Col(frm.coDs, "LOGIN_NAME"));

            frm = new frmUserList(ref oTools, ref ods);
            frm.iExtResOrderId = 9;
            frm.bForExternalResource = true;
            Dialog.When<frmUserList>(f => { Pick(f, "RES_NAME", "Karl Client", "xtlExtRes")["CHK"] = 1; Dialog.Click(f, "tsbtnOK"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("k@x.com", Col(frm.oDsExtResource, "EMAIL_ID"));
        }

        [Fact]
        public void SelectUserGroup_KeepsTheCallersGroupsTicked()
        {
            Db.Exec("DELETE FROM USER_GROUP_MSTR");
            Db.Exec("INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC) VALUES ('ENG', 'Engineers'), ('QA', 'Quality'), ('PM', 'Managers')");
            DataSet ods = new DataSet();
            ods.Tables.Add().Columns.Add("GROUP_CODE");
            ods.Tables[0].Rows.Add("QA");
            frmSelectUserGroup frm = new frmSelectUserGroup(ref oTools, ref ods);
            Dialog.When<frmSelectUserGroup>(f => { Pick(f, "GROUP_CODE", "ENG")["CHK"] = 1; Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("ENG,QA", Col(frm.coDs, "GROUP_CODE"));
        }

        [Fact]
        public void SelectDiscipline_OriginAdministrationListsThePermittedOnes()
        {
            Db.Exec("DELETE FROM DISCIPLINE_MSTR");
            Db.Exec("INSERT INTO DISCIPLINE_MSTR (ORIGIN_ID, DISPLN_CODE, DISPLN_NAME) VALUES (31, 'CIV', 'Civil'), (32, 'ELE', 'Electrical'), (33, 'MEC', 'Mechanical')");
            Db.Exec("DELETE FROM USER_ORIGIN_MAP");
            Db.Exec("INSERT INTO USER_ORIGIN_MAP (LOGIN_NAME, ORIGIN_ID) VALUES ('BOB', 32), ('BOB', 33)");
            Shared.Tools oBob = Db.NewTools("BOB");
            frmSelectDiscipline frm = new frmSelectDiscipline(ref oBob, true, "MEC");
            frm.iEnableOriginAdministration = 1;
            Dialog.When<frmSelectDiscipline>(f => { Assert.Equal(2, Dialog.Field<TreeList>(f, "xtlList").Nodes.Count); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            frm.Hide();
            Dialog.Check();
            Assert.Equal("Mechanical", Col(frm.coDs, "DISPLN_NAME"));
        }

        [Fact]
        public void SearchServer_FocusesTheSelectedServer()
        {
            Db.Exec("DELETE FROM SERVER_MST");
            Db.Exec("INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC) VALUES (1, 'Vault A'), (2, 'Vault B'), (3, 'Archive')");
            frmSearchServer frm = new frmSearchServer(ref oTools);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.SelectedServerID = 2;
            Dialog.When<frmSearchServer>(f => Dialog.Click(f, "tsbtnSelect"));
            frm.ShowDialog(null);
            Dialog.Check();
            Assert.Equal("Vault B", Col(frm.coDs, "SERVER_DESC"));
        }

        [Fact]
        public void Otherunit_ListsOtherUnitsOnly()
        {
            Db.Exec("DELETE FROM OTHUNIT_HDR_MSTR");
            Db.Exec("INSERT INTO OTHUNIT_HDR_MSTR (ORIGIN_ID, OTHER_UNIT_CODE, OTHER_UNIT_NAME) VALUES (41, 'OU1', 'Lab'), (42, 'OU2', 'Workshop')");
            Db.Exec("DELETE FROM DISCIPLINE_MSTR");
            Db.Exec("INSERT INTO DISCIPLINE_MSTR (ORIGIN_ID, DISPLN_CODE, DISPLN_NAME) VALUES (31, 'CIV', 'Civil')");
            frmOtherunit frm = new frmOtherunit(ref oTools);
            frm.iEnableOriginAdministration = -1;
            Dialog.When<frmOtherunit>(f =>
            {
                DataGridView dgv = System.Linq.Enumerable.First(System.Linq.Enumerable.OfType<DataGridView>(Dialog.Field<Control>(f, "grdOrigin").Controls));
                Application.DoEvents();
                int iRows = 0;
                foreach (DataGridViewRow oRow in dgv.Rows)
                {
                    if (!(oRow.Tag is DataRow)) continue;   // the auto-filter row
                    iRows++;
                    Assert.Equal("2", ((DataRow)oRow.Tag)["ORIGIN"].ToString());
                    if (((DataRow)oRow.Tag)["ORIGIN_CODE"].ToString() == "OU2") { dgv.CurrentCell = oRow.Cells[oRow.Cells.Count - 1]; oRow.Selected = true; }
                }
                Assert.Equal(2, iRows);
                Dialog.Click(f, "btnSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("Workshop", Col(frm.coDs, "ORIGIN_NAME"));
        }

        [Fact]
        public void SelectTransmittalType_ByCategoryAndProject_AndReportPreselection()
        {
            Db.Exec("DELETE FROM TRANSMITTAL_TYPE_MSTR");
            Db.Exec("INSERT INTO TRANSMITTAL_TYPE_MSTR (TRANS_TYPE_ID, TRANS_CODE, TRANS_DESC, CATEGORY) VALUES (1, 'T1', 'For review', 0), (2, 'T2', 'For info', 0), (3, 'T3', 'Submittal', 1)");
            Db.Exec("DELETE FROM ORDER_MASTER");
            Db.Exec("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO) VALUES (5, 'P-5')");
            Db.Exec("DELETE FROM ORDER_TRANSMITTAL_TYPES");
            Db.Exec("INSERT INTO ORDER_TRANSMITTAL_TYPES (ORDER_ID, TRANS_TYPE_CODE) VALUES (5, 'T1'), (5, 'T3')");
            frmSelectTransmittalType frm = new frmSelectTransmittalType(ref oTools);
            frm.sOrderNumber = "P-5";
            frm.iCategory = 0;
            Dialog.When<frmSelectTransmittalType>(f => { Assert.Equal(1, Dialog.Field<TreeList>(f, "xtlList").Nodes.Count); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("T1", Col(frm.coDs, "TRANS_CODE"));

            string sIds = "|2|3|";
            bool bReport = true;
            frm = new frmSelectTransmittalType(ref oTools, ref sIds, ref bReport, "");
            Dialog.When<frmSelectTransmittalType>(f => Dialog.Click(f, "tsbtnSelect"));
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("T2,T3", Col(frm.coDs, "TRANS_CODE"));
        }
    }
}
