/*
 * Drives the people and organisation pickers end to end. Each test seeds the tables it reads,
 * registers a scripted handler for the form type it expects, and then calls a CommomSearch method
 * or shows a form directly. It follows with Dialog.Check and asserts on the return code, the
 * returned DataSet and public fields. xUnit builds a new instance of the class for every test, so
 * the constructor reseeds USER_MSTR each time, and the private helpers reseed order teams and
 * origins only for the tests that need them. The handler is always registered before the call that
 * opens the form.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Search.Tests.Result;

namespace Search.Tests
{
    /// <summary>People and organisation jobs (disciplines, users, user lists, groups, customers, vendors, other units,
    /// servers), each started through its CommomSearch method, and the user / origin pickers callers open directly.</summary>
    public class JobsPeopleTests
    {
        /// <summary>
        /// Tools for tests that need no particular login. They are passed by ref into each
        /// CommomSearch, so a reassignment inside a constructor would replace this field.
        /// </summary>
        private Shared.Tools oTools = Db.NewTools();
        /// <summary>
        /// Error text passed by ref to every call. It is never reset inside a test, so it carries
        /// over from one call to the next.
        /// </summary>
        private string sErr = "";

        public JobsPeopleTests()
        {
            // Clearing first makes the user list exactly these five rows, whatever an earlier test
            // left behind.
            Db.Exec("DELETE FROM USER_MSTR");
            // DAN is the only disabled user (USERDISABLED 1) and EVE the only one with USER_ORIGIN
            // 1. ANNA and CARL have a NULL USER_ORIGIN, which the order-team tests count as
            // internal, like BOB's 0.
            Db.Exec("INSERT INTO USER_MSTR (LOGIN_NAME, USER_NAME, USER_ID, USERDISABLED, USER_ORIGIN) VALUES ('ANNA', 'Anna Berg', 1, 0, NULL), ('BOB', 'Bob Stone', 2, 0, 0), ('CARL', 'Carl Dahl', 3, 0, NULL), ('DAN', 'Dan Off', 4, 1, 0), ('EVE', 'Eve Extern', 5, 0, 1)");
        }


        /// <summary>A caller's user list without ROW_STATUS (LOGIN_NAME, USER_NAME).</summary>
        private static DataSet UserList(params string[] asLogins)
        {
            // The table has no ROW_STATUS column, so any ROW_STATUS seen after a call was added by
            // the search.
            DataSet oDs = new DataSet();
            oDs.Tables.Add("Users");
            oDs.Tables[0].Columns.Add("LOGIN_NAME");
            oDs.Tables[0].Columns.Add("USER_NAME");
            // USER_NAME is the lowercased login, so a row taken from USER_MSTR (for example 'Carl
            // Dahl') can be told apart from one the caller supplied ('anna').
            foreach (string s in asLogins) oDs.Tables[0].Rows.Add(s, s.ToLower());
            // AcceptChanges leaves every row Unchanged, so the form starts from rows with no
            // pending additions or deletions.
            oDs.AcceptChanges();
            return oDs;
        }

        private static void TeamAndExternals()
        {
            // Order 9's team is BOB, CARL and EVE, and order 8 holds only ANNA. An order-9 list
            // that shows ANNA would therefore be counting members of another team.
            Db.Exec("DELETE FROM ORDER_RESOURCES");
            Db.Exec("INSERT INTO ORDER_RESOURCES (ORDER_ID, LOGIN_NAME) VALUES (9, 'BOB'), (9, 'CARL'), (9, 'EVE'), (8, 'ANNA')");
            Db.Exec("DELETE FROM ORDER_EXT_RESOURCES");
            // External resources 1 (Vera Vendor) and 2 (Karl Client) belong to order 9, and 3
            // belongs to order 8, so the order-9 dialog offers two.
            Db.Exec("INSERT INTO ORDER_EXT_RESOURCES (EXT_RES_ID, ORDER_ID, RES_NAME, EMAIL_ID) VALUES (1, 9, 'Vera Vendor', 'v@x.com'), (2, 9, 'Karl Client', 'k@x.com'), (3, 8, 'Other', 'o@x.com')");
        }

        // Get_Discipline: departments (iDept 1) pick several, only the login's disciplines under origin
        // administration; the preset-code overload focuses that code.
        [Fact]
        public void Discipline_DepartmentsUnderOriginAdministration_AndPresetCode()
        {
            Db.Exec("DELETE FROM DISCIPLINE_MSTR");
            Db.Exec("INSERT INTO DISCIPLINE_MSTR (ORIGIN_ID, DISPLN_CODE, DISPLN_NAME) VALUES (31, 'CIV', 'Civil'), (32, 'ELE', 'Electrical'), (33, 'MEC', 'Mechanical')");
            Db.Exec("DELETE FROM USER_ORIGIN_MAP");
            // BOB is mapped to origins 32 and 33 only. Under origin administration the list drops
            // CIV (31) and keeps ELE and MEC, which is why iShown is 2.
            Db.Exec("INSERT INTO USER_ORIGIN_MAP (LOGIN_NAME, ORIGIN_ID) VALUES ('BOB', 32), ('BOB', 33)");
            // The origin mapping is per login, so this search runs on tools for BOB and not on the
            // shared oTools.
            Shared.Tools oBob = Db.NewTools("BOB");
            CommomSearch oSearch = new CommomSearch(ref oBob);
            oSearch.iEnableOriginAdministration = 1;
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSelectDiscipline>(f =>
            {
                iShown = Dialog.Shown(f, "xtlList");
                // With iDept 1 every ticked row is returned, so ticking both ELE and MEC yields
                // Electrical and Mechanical.
                Dialog.Tick(f, "xtlList", "DISPLN_CODE", "ELE", "CHK");
                Dialog.Tick(f, "xtlList", "DISPLN_CODE", "MEC", "CHK");
                Dialog.Click(f, "tsbtnSelect");
            });
            Assert.Equal(1, oSearch.Get_Discipline(ref oDs, 1, ref sErr));
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("Electrical,Mechanical", Col(oDs, "DISPLN_NAME"));

            // No row is picked or ticked here. Select returns MEC only because the preset code
            // given to the overload focused that row.
            Dialog.When<frmSelectDiscipline>(f => Dialog.Click(f, "tsbtnSelect"));
            Assert.Equal(1, oSearch.Get_Discipline(ref oDs, 0, true, "MEC", ref sErr));
            Dialog.Check();
            Assert.Equal("MEC", Col(oDs, "DISPLN_CODE"));
        }

        // Get_GroupUsers: the constructor's filter, the login left out for a personal folder, a group's members
        // only, select-all of those shown; DialogResult is raised to OK.
        [Fact]
        public void GroupUsers_FilterGroupAndSelectAll()
        {
            Db.Exec("DELETE FROM USER_GROUP_MSTR");
            Db.Exec("INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC) VALUES ('ENG', 'Engineers')");
            Db.Exec("DELETE FROM USERS_IN_GROUP");
            Db.Exec("INSERT INTO USERS_IN_GROUP (LOGIN_NAME, GROUP_CODE) VALUES ('BOB', 'ENG'), ('CARL', 'ENG'), ('EVE', 'ENG')");
            Shared.Tools oBob = Db.NewTools("BOB");
            // The constructor filter 'USER_ID < 4' drops DAN and EVE first. BOB is then left out
            // as the login for a personal folder, so the first list holds ANNA and CARL.
            CommomSearch oSearch = new CommomSearch(ref oBob, "USER_ID < 4");
            oSearch.bForMultySearch = true;
            oSearch.bFromPersonalFolder = true;
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSelectUser>(f =>
            {
                iShown = Dialog.Shown(f, "grdUsers");
                // ENG's members are BOB, CARL and EVE. BOB and EVE are already out, so choosing
                // the group leaves CARL alone.
                Dialog.Field<ComboBox>(f, "cboGroup").SelectedValue = "ENG";
                // Select-all ticks only the rows left after the group filter, so ANNA is not
                // returned with CARL.
                Dialog.Field<CheckBox>(f, "chkSelectAll").CheckState = CheckState.Checked;
                Dialog.Click(f, "btnSelect");
            });
            Assert.Equal(1, oSearch.Get_GroupUsers(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal(2, iShown);   // ANNA, CARL
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);
            Assert.Equal("CARL", Col(oDs, "LOGIN_NAME"));
        }

        // Get_GroupUsers with preselected logins: the order's timesheet approvers only, the given login ticked.
        [Fact]
        public void GroupUsers_TimesheetApproversWithPreselectedLogin()
        {
            Db.Exec("DELETE FROM ORDER_TIMESHEET_APPROVERS");
            // Order 7's approvers are ANNA and CARL, while BOB approves order 8 only. With
            // iOrderIds 7 the list therefore holds 2 rows.
            Db.Exec("INSERT INTO ORDER_TIMESHEET_APPROVERS (ORDER_ID, LOGIN_NAME) VALUES (7, 'ANNA'), (7, 'CARL'), (8, 'BOB')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            oSearch.bTimeSheetAppoversOnly = true;
            oSearch.iOrderIds = 7;
            DataSet oDs = null, oDsSel = null;
            int iShown = 0;
            Dialog.When<frmSelectUser>(f => { iShown = Dialog.Shown(f, "grdUsers"); Dialog.Click(f, "btnSelect"); });
            // The preselection string names CARL, and Select is clicked with no tick. CARL is
            // returned only because the string ticked him.
            Assert.Equal(1, oSearch.Get_GroupUsers(ref oDs, ref oDsSel, ref sErr, "#ENT#CARL#ENT#"));
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("CARL", Col(oDs, "LOGIN_NAME"));
        }

        // Get_SelectUsers (generic list): the caller's list is normalised (ROW_STATUS "O"), enabled users are
        // added ("N") and listed ones removed; OK hands back the edited copy, the caller's DataSet stays as it was.
        [Fact]
        public void SelectUsers_AddsAndRemoves()
        {
            // oDs and oDsGiven start as the same reference. After OK, oDs points at the edited
            // copy while oDsGiven still holds ANNA and BOB.
            DataSet oDsGiven = UserList("ANNA", "BOB");
            DataSet oDs = oDsGiven;
            CommomSearch oSearch = new CommomSearch(ref oTools);
            int iShown = 0;
            Dialog.When<frmUserList>(f =>
            {
                iShown = Dialog.Shown(f, "xtlUsers");
                // Tick and Add move CARL from the user grid into the list as a new row. The
                // following Pick and Remove drop ANNA, who came from the caller.
                Dialog.Tick(f, "xtlUsers", "LOGIN_NAME", "CARL", "CHK");
                Dialog.Click(f, "tsbtnAdd");
                Dialog.Pick(f, "xtlList", "LOGIN_NAME", "ANNA");
                Dialog.Click(f, "tsbtnRemove");
                Dialog.Click(f, "tsbtnOK");
            });
            Assert.Equal(1, oSearch.Get_SelectUsers(ref oDs, ref sErr, false, false));
            Dialog.Check();
            Assert.Equal(4, iShown);   // DAN is disabled
            Assert.Equal("BOB,CARL", Col(oDs, "LOGIN_NAME"));
            Assert.Equal("N,O", Col(oDs, "ROW_STATUS"));
            // The added row takes its USER_NAME from USER_MSTR, not the lowercased form that
            // UserList writes.
            Assert.Equal("Carl Dahl", oDs.Tables[0].Select("LOGIN_NAME = 'CARL'")[0]["USER_NAME"]);
            Assert.Equal("ANNA,BOB", Col(oDsGiven, "LOGIN_NAME"));
        }

        // Get_SelectUsers for an order with its external resources: the team's internal users (IUserOrigin 0)
        // are offered, the given external resource stays ticked; Cancel keeps the list, OK collects oDsExternalRes.
        [Fact]
        public void SelectUsers_OrderTeamAndExternalResources_CancelThenOK()
        {
            TeamAndExternals();
            DataSet oDs = UserList("BOB");
            DataSet oDsExt = new DataSet();
            // The caller's external list carries only EXT_RES_ID. Id 1 (Vera Vendor) is the
            // resource expected to come back ticked.
            oDsExt.Tables.Add().Columns.Add("EXT_RES_ID", typeof(int));
            oDsExt.Tables[0].Rows.Add(1);
            CommomSearch oSearch = new CommomSearch(ref oTools);
            oSearch.iOrderIds = 9;
            // Both the order id and the timesheet order id point at order 9, the order
            // TeamAndExternals staffs.
            oSearch.OrderIdFromTimeSheet = 9;
            int iShown = 0;
            Dialog.When<frmUserList>(f =>
            {
                iShown = Dialog.Shown(f, "xtlUsers");
                Dialog.Pick(f, "xtlList", "LOGIN_NAME", "BOB");
                Dialog.Click(f, "tsbtnRemove");
                // Cancel discards the removal of BOB, so the caller's list is unchanged even
                // though the call returns 1.
                Dialog.Click(f, "tsbtnCancel");
            });
            Assert.Equal(1, oSearch.Get_SelectUsers(ref oDs, ref sErr, true, oDsExt));
            Dialog.Check();
            Assert.Equal(2, iShown);   // BOB, CARL: EVE is external, ANNA on another team
            Assert.Equal("BOB", Col(oDs, "LOGIN_NAME"));

            // Only Karl Client is ticked here. Vera Vendor still comes back because oDsExt ticked
            // her, so oDsExternalRes holds the EMAIL_ID of both order-9 resources and none from
            // order 8.
            Dialog.When<frmUserList>(f => { Dialog.Tick(f, "xtlExtRes", "RES_NAME", "Karl Client", "CHK"); Dialog.Click(f, "tsbtnOK"); });
            Assert.Equal(1, oSearch.Get_SelectUsers(ref oDs, ref sErr, true, oDsExt));
            Dialog.Check();
            Assert.Equal("k@x.com,v@x.com", Col(oSearch.oDsExternalRes, "EMAIL_ID"));
        }

        // Get_SelectUsers for SecurityDCR: the caller's own DataSet is edited.
        [Fact]
        public void SelectUsers_SecurityDCR_EditsTheCallersList()
        {
            DataSet oDsGiven = UserList("ANNA");
            DataSet oDs = oDsGiven;
            CommomSearch oSearch = new CommomSearch(ref oTools);
            // With EObjType SecurityDCR the caller's DataSet itself is edited, so oDsGiven sees
            // CARL too. In SelectUsers_AddsAndRemoves the caller's list stays unchanged.
            oSearch.EObjType = Shared.Enumerators.Objects.SecurityDCR;
            Dialog.When<frmUserList>(f => { Dialog.Pick(f, "xtlUsers", "LOGIN_NAME", "CARL"); Dialog.Click(f, "tsbtnAdd"); Dialog.Click(f, "tsbtnOK"); });
            Assert.Equal(1, oSearch.Get_SelectUsers(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("ANNA,CARL", Col(oDs, "LOGIN_NAME"));
            Assert.Equal("ANNA,CARL", Col(oDsGiven, "LOGIN_NAME"));
        }

        // the report, multi-project and object-security lists: a report offers disabled users of the project
        // team; multi-project offers members of any team; object security returns 1 on OK only.
        [Fact]
        public void SelectUsers_ReportMultiProjectAndObjectSecurityLists()
        {
            TeamAndExternals();
            // Putting disabled DAN on order 9 lets the report list show that it includes disabled
            // team members.
            Db.Exec("INSERT INTO ORDER_RESOURCES (ORDER_ID, LOGIN_NAME) VALUES (9, 'DAN')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            string sShown = "";
            Dialog.When<frmUserList>(f => { sShown = Dialog.Shown(f, "xtlUsers") + ""; Dialog.Pick(f, "xtlUsers", "LOGIN_NAME", "DAN"); Dialog.Click(f, "tsbtnAdd"); Dialog.Click(f, "tsbtnOK"); });
            // For order '9' the report list holds the whole team: BOB, CARL, DAN and the external
            // EVE. Picking DAN and adding him returns him.
            Assert.Equal(1, oSearch.Get_SelectUsers(ref oDs, 1, 1, "9", ref sErr));
            Dialog.Check();
            Assert.Equal("4", sShown);   // BOB, CARL, DAN (disabled), EVE
            Assert.Equal("DAN", Col(oDs, "LOGIN_NAME"));

            int iMulti = 1;
            oDs = null;
            Dialog.When<frmUserList>(f => { sShown = Dialog.Shown(f, "xtlUsers") + ""; Dialog.Click(f, "tsbtnOK"); });
            // iMulti is passed by ref. The list holds every enabled user on any team, so DAN is
            // missing even though he is now on order 9.
            Assert.Equal(1, oSearch.Get_SelectUsers(ref oDs, ref sErr, ref iMulti));
            Dialog.Check();
            Assert.Equal("4", sShown);   // ANNA, BOB, CARL, EVE: DAN is disabled
            // OK with nothing added returns a table with no rows rather than null.
            Assert.Equal(0, oDs.Tables[0].Rows.Count);

            Dialog.When<frmUserList>(f => { sShown = Dialog.Shown(f, "xtlUsers") + ""; Dialog.Click(f, "tsbtnCancel"); });
            // This overload returns -1 on Cancel, where the other Get_SelectUsers calls here
            // return 1. Its list is order 9's internal, enabled members, BOB and CARL, so EVE
            // (external) and DAN (disabled) are out.
            Assert.Equal(-1, oSearch.Get_SelectUsers(5, 9, default(Shared.Enumerators.ObjectType), false, ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("2", sShown);   // internal, enabled team members
        }

        // Get_SelectProjectTeam: the caller's DataSet is edited in place; OK collects the ticked external resources.
        [Fact]
        public void SelectProjectTeam_EditsInPlaceWithExternalResources()
        {
            TeamAndExternals();
            DataSet oDsGiven = UserList("BOB");
            DataSet oDs = oDsGiven;
            CommomSearch oSearch = new CommomSearch(ref oTools);
            Dialog.When<frmUserList>(f =>
            {
                Dialog.Pick(f, "xtlUsers", "LOGIN_NAME", "CARL");
                Dialog.Click(f, "tsbtnAdd");
                Dialog.Tick(f, "xtlExtRes", "RES_NAME", "Vera Vendor", "CHK");
                Dialog.Click(f, "tsbtnOK");
            });
            // The final true asks for external resources, so the ticked Vera Vendor ends up in
            // oDsExternalRes after OK.
            Assert.Equal(1, oSearch.Get_SelectProjectTeam("9", ref oDs, ref sErr, true));
            Dialog.Check();
            // Assert.Same shows that the caller's DataSet object was edited and not replaced.
            Assert.Same(oDsGiven, oDs);
            Assert.Equal("BOB,CARL", Col(oDs, "LOGIN_NAME"));
            Assert.Equal("Vera Vendor", Col(oSearch.oDsExternalRes, "RES_NAME"));

            // Cancel puts the list back as given, the rows added before (not yet accepted) included.
            Dialog.When<frmUserList>(f => { Dialog.Pick(f, "xtlList", "LOGIN_NAME", "CARL"); Dialog.Click(f, "tsbtnRemove"); Dialog.Click(f, "tsbtnCancel"); });
            Assert.Equal(1, oSearch.Get_SelectProjectTeam("9", ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("BOB,CARL", Col(oDs, "LOGIN_NAME"));
            // CARL still carries ROW_STATUS 'N' from the first call, because nothing accepted the
            // changes between the two calls.
            Assert.Equal("N", oDs.Tables[0].Select("LOGIN_NAME = 'CARL'")[0]["ROW_STATUS"]);
        }

        // Get_SelectGroups: the caller's groups come ticked and stay with the newly ticked one.
        [Fact]
        public void SelectGroups_KeepsTheCallersGroupsTicked()
        {
            Db.Exec("DELETE FROM USER_GROUP_MSTR");
            Db.Exec("INSERT INTO USER_GROUP_MSTR (GROUP_CODE, GROUP_DESC) VALUES ('ENG', 'Engineers'), ('QA', 'Quality'), ('PM', 'Managers')");
            DataSet oDs = new DataSet();
            oDs.Tables.Add().Columns.Add("GROUP_CODE");
            // QA is the caller's existing group. The form ticks only ENG, yet both come back, so
            // QA must have come in ticked; PM, never ticked, is absent.
            oDs.Tables[0].Rows.Add("QA");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            Dialog.When<frmSelectUserGroup>(f => { Dialog.Tick(f, "xtlList", "GROUP_CODE", "ENG", "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_SelectGroups(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("ENG,QA", Col(oDs, "GROUP_CODE"));
        }

        private static void Origins()
        {
            Db.Exec("DELETE FROM CUSTOMER_MSTR");
            // Origin ids are distinct across all kinds: customers 11 to 13, vendors 21 to 23,
            // other units 41 and 42, and discipline 31.
            Db.Exec("INSERT INTO CUSTOMER_MSTR (ORIGIN_ID, CUSTOMER_CODE, NAME, CITY, PHONE) VALUES (11, 'C1', 'Acme', 'Oslo', '1'), (12, 'C2', 'Bolt', 'Bergen', '2'), (13, 'C3', 'Crane', 'Oslo', '3')");
            Db.Exec("DELETE FROM VENDOR_HDR_MST");
            Db.Exec("INSERT INTO VENDOR_HDR_MST (ORIGIN_ID, VENDOR_CODE, VENDOR_NAME, CITY, PHONE) VALUES (21, 'V1', 'Valve AS', 'Oslo', '4'), (22, 'V2', 'Wire AS', 'Bergen', '5'), (23, 'V3', 'Xylo AS', 'Oslo', '6')");
            Db.Exec("DELETE FROM OTHUNIT_HDR_MSTR");
            Db.Exec("INSERT INTO OTHUNIT_HDR_MSTR (ORIGIN_ID, OTHER_UNIT_CODE, OTHER_UNIT_NAME) VALUES (41, 'OU1', 'Lab'), (42, 'OU2', 'Workshop')");
            Db.Exec("DELETE FROM DISCIPLINE_MSTR");
            Db.Exec("INSERT INTO DISCIPLINE_MSTR (ORIGIN_ID, DISPLN_CODE, DISPLN_NAME) VALUES (31, 'CIV', 'Civil')");
            Db.Exec("DELETE FROM USER_ORIGIN_MAP");
            // BOB may see customers 12 and 13, vendors 22 and 23 and other unit 42, and nothing
            // else.
            Db.Exec("INSERT INTO USER_ORIGIN_MAP (LOGIN_NAME, ORIGIN_ID) VALUES ('BOB', 12), ('BOB', 13), ('BOB', 22), ('BOB', 23), ('BOB', 42)");
        }

        // Get_Customer from the database: several at a time, the caller's codes come ticked.
        [Fact]
        public void Customer_Database_PreselectedAndTicked()
        {
            Origins();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            oSearch.bForMultySearch = true;
            // The preselection string ticks C2 (Bolt) and the handler ticks C3 (Crane), so both
            // names come back.
            oSearch.sSelectedCodes = "#ENT#C2#ENT#";
            DataSet oDs = null;
            Dialog.When<frmSearchCustomer>(f => { Dialog.Tick(f, "xtlCustSearch", "CUSTOMER_CODE", "C3", "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_Customer(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);
            Assert.Equal("Bolt,Crane", Col(oDs, "NAME"));
        }

        // Get_Customer under origin administration (login not ADMIN): the web API lists the login's customers.
        [Fact]
        public void Customer_WebApi_PermittedOnly()
        {
            Origins();
            // The server must be running before Relogin. Asserting 1 on Relogin stops the test
            // early if the login fails.
            WebApi.WebApiServer.Start();
            Shared.Tools oBob = Db.NewTools("BOB");
            string sMsg = "";
            Assert.Equal(1, oBob.Relogin(ref sMsg));
            CommomSearch oSearch = new CommomSearch(ref oBob);
            oSearch.iEnableOriginAdministration = 1;
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSearchCustomer>(f => { iShown = Dialog.Shown(f, "xtlCustSearch"); Dialog.Pick(f, "xtlCustSearch", "CUSTOMER_CODE", "C3"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_Customer(ref oDs, ref sErr));
            Dialog.Check();
            // BOB's customer origins are 12 and 13, so two rows show. Picking C3 returns Crane
            // with ORIGIN_ID 13.
            Assert.Equal(2, iShown);
            Assert.Equal("Crane", Col(oDs, "NAME"));
            Assert.Equal("13", Col(oDs, "ORIGIN_ID"));
        }

        // Get_Vendor from the database: a source filter joins the sources; several vendors at a time.
        [Fact]
        public void Vendor_Database_BySourceSeveral()
        {
            Origins();
            Db.Exec("DELETE FROM SOURCE_MASTER");
            Db.Exec("INSERT INTO SOURCE_MASTER (SOURCE_ID, SOURCE_CODE, SOURCE_NAME) VALUES (1, 'S1', 'Steel'), (2, 'S2', 'Pipes')");
            Db.Exec("DELETE FROM SOURCE_DETAILS");
            Db.Exec("INSERT INTO SOURCE_DETAILS (SOURCE_ID, VENDOR_CODE) VALUES (1, 'V1'), (1, 'V3'), (2, 'V2')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSearchVendor>(f =>
            {
                // Typing the source code and clicking Search restricts the list through
                // SOURCE_DETAILS. S1 covers V1 and V3, so two vendors show, each with SOURCE_NAME
                // Steel.
                Dialog.Type(f, "txtSource", "S1");
                Dialog.Click(f, "tsbtnSearch");
                iShown = Dialog.Shown(f, "xtlVendorSrch");
                Dialog.Pick(f, "xtlVendorSrch", "VENDOR_CODE", "V1");
                // The second pick passes true. Both V1 and V3 come back, so it extends the first
                // pick instead of replacing it.
                Dialog.Pick(f, "xtlVendorSrch", "VENDOR_CODE", "V3", true);
                Dialog.Click(f, "tsbtnSelect");
            });
            Assert.Equal(1, oSearch.Get_Vendor(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("V1,V3", Col(oDs, "VENDOR_CODE"));
            Assert.Equal("Steel,Steel", Col(oDs, "SOURCE_NAME"));
        }

        // Get_Vendor under origin administration: the refused token is renewed (Relogin) and the login's vendors listed.
        [Fact]
        public void Vendor_WebApi_ReloginOnRefusedToken()
        {
            Origins();
            WebApi.WebApiServer.Start();
            Shared.Tools oBob = Db.NewTools("BOB");
            // The token is replaced by one the web API refuses. The search must renew it through
            // Relogin to list anything, and the changed sToken afterwards confirms that it did.
            oBob.sToken = "expired";
            CommomSearch oSearch = new CommomSearch(ref oBob);
            oSearch.iEnableOriginAdministration = 1;
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSearchVendor>(f => { iShown = Dialog.Shown(f, "xtlVendorSrch"); Dialog.Pick(f, "xtlVendorSrch", "VENDOR_CODE", "V2"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_Vendor(ref oDs, ref sErr));
            Dialog.Check();
            // BOB's vendor origins are 22 and 23, so two rows show.
            Assert.Equal(2, iShown);
            Assert.NotEqual("expired", oBob.sToken);
            Assert.Equal("Wire AS", Col(oDs, "VENDOR_NAME"));
        }

        // Get_OtherUnit: other units only, and only the login's under origin administration.
        [Fact]
        public void OtherUnit_PermittedOtherUnitsOnly()
        {
            Origins();
            Shared.Tools oBob = Db.NewTools("BOB");
            CommomSearch oSearch = new CommomSearch(ref oBob);
            oSearch.iEnableOriginAdministration = 1;
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmOtherunit>(f => { iShown = Dialog.Shown(f, "grdOrigin"); Dialog.Pick(f, "grdOrigin", "ORIGIN_CODE", "OU2"); Dialog.Click(f, "btnSelect"); });
            Assert.Equal(1, oSearch.Get_OtherUnit(ref oDs, ref sErr));
            Dialog.Check();
            // Only other unit 42 (OU2) is mapped to BOB. His customers and vendors are not listed,
            // so exactly one row shows.
            Assert.Equal(1, iShown);
            Assert.Equal("Workshop", Col(oDs, "ORIGIN_NAME"));
            Assert.Equal("2", Col(oDs, "ORIGIN"));
        }

        // Get_Servers with a selected server: that server is focused and handed back.
        [Fact]
        public void Servers_FocusesTheSelectedServer()
        {
            Db.Exec("DELETE FROM SERVER_MST");
            Db.Exec("INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC) VALUES (1, 'Vault A'), (2, 'Vault B'), (3, 'Archive')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            Dialog.When<frmSearchServer>(f => Dialog.Click(f, "tsbtnSelect"));
            // Server id 2 is the preselection. Select with no pick returns that focused row, Vault
            // B.
            Assert.Equal(1, oSearch.Get_Servers(ref oDs, null, 2, ref sErr));
            Dialog.Check();
            Assert.Equal("Vault B", Col(oDs, "SERVER_DESC"));
        }

        // frmSearchUsers opened directly: users preselected by id come ticked, a tick adds one.
        [Fact]
        public void SearchUsers_PreselectedByIdAndTicked()
        {
            frmSearchUsers frm = new frmSearchUsers(ref oTools);
            frm.bForMultySelect = true;
            // The preselection is by USER_ID, not login: '2' is BOB, who comes back ticked
            // alongside the ticked EVE.
            frm.sSelectedLoginIDs = "2";
            Dialog.When<frmSearchUsers>(f => { Dialog.Tick(f, "grdUsers", "LOGIN_NAME", "EVE", "CHK"); Dialog.Click(f, "btnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("Bob Stone,Eve Extern", Col(frm.oDsSelected, "USER_NAME"));
            frm.Dispose();
        }

        // frmSelectOrigin opened directly: customers, vendors, other units and disciplines in one list; single pick
        // fills the origin fields, multi-select hands back the origins preselected by id.
        [Fact]
        public void SelectOrigin_SinglePick_AndMultiPreselectedByIds()
        {
            Origins();
            frmSelectOrigin frm = new frmSelectOrigin(ref oTools);
            int iShown = 0;
            Dialog.When<frmSelectOrigin>(f =>
            {
                // The grid is grouped, so the groups are expanded and pending messages processed
                // before the rows are counted.
                Dialog.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvOrigin").ExpandAllGroups();
                Application.DoEvents();
                iShown = Dialog.Shown(f, "grdOrigin");
                Dialog.Pick(f, "grdOrigin", "ORIGIN_CODE", "V2");
                Dialog.Click(f, "btnSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            // Nine rows: three customers, three vendors, two other units and the one discipline
            // that Origins seeds.
            Assert.Equal(9, iShown);
            Assert.Equal(22, frm.iOriginID);
            Assert.Equal(1, frm.iOriginType);
            Assert.Equal("Wire AS", frm.sOriginName);
            Assert.Equal("VENDOR", frm.iOriginTypeName);
            frm.Dispose();

            frm = new frmSelectOrigin(ref oTools);
            frm.bIsMultySelect = true;
            // Ids 11, 23 and 31 select one customer, one vendor and the discipline. Select with no
            // change returns exactly those three names.
            frm.sSelOriginIDs = "11,23,31";
            Dialog.When<frmSelectOrigin>(f => Dialog.Click(f, "btnSelect"));
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("Acme,Civil,Xylo AS", Col(frm.oDsSelected, "ORIGIN_NAME"));
            frm.Dispose();
        }
    }
}
