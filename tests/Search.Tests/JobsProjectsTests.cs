/*
 * Exercises the project-side pickers through CommomSearch. Each test seeds the tables it reads,
 * registers a scripted handler for the expected form type, makes the call, and then asserts on the
 * return code, the returned DataSet and public fields, with Dialog.Check after every call that
 * opens a form. xUnit creates a new instance per test, so the constructor reseeds orders, order
 * types and WBS headers each time; the Areas, Structure and Tasks helpers seed only where needed.
 * Calls that must open no form register no handler. Some forms are shown directly to test rules
 * that no CommomSearch path reaches.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Search.Tests.Result;

namespace Search.Tests
{
    /// <summary>Project jobs (projects, enquiries, areas, structure, disciplines, positions, PE, order types, WBS, tasks,
    /// system identifiers), each started through its CommomSearch method.</summary>
    public class JobsProjectsTests
    {
        /// <summary>
        /// Shared tools passed by ref to every CommomSearch. One test switches ProjectSecurity on
        /// here, and that lasts only for that test's instance.
        /// </summary>
        private Shared.Tools oTools = Db.NewTools();
        /// <summary>
        /// Result DataSet reused across calls within a test. Some asserts compare it against what
        /// the previous call left in it.
        /// </summary>
        private DataSet oDs = null;
        /// <summary>
        /// Error text passed by ref. The select-all test sets it to a marker before the call and
        /// checks that it comes back empty.
        /// </summary>
        private string sErr = "";

        public JobsProjectsTests()
        {
            Db.Exec("DELETE FROM ORDER_MASTER");
            // Order 3 (E-300) is the only enquiry. Order 2 has PROJECT_ENQUIRY NULL and is still
            // listed among projects by the Get_Order and unattached tests.
            Db.Exec("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, PROJECT_ENQUIRY) VALUES (1, 'P-100', 'Refinery', 0), (2, 'P-200', 'Pipeline', NULL), (3, 'E-300', 'Tank enquiry', 1), (4, 'P-400', 'Jetty', 0)");
            Db.Exec("DELETE FROM ORDER_TYPE");
            // Orders 2 and 4 share type 8, order 1 is type 7, and enquiry 3 has no type. These
            // types drive the select-all and attached-WBS cases.
            Db.Exec("INSERT INTO ORDER_TYPE (ORDER_ID, ORDER_TYPE_ID) VALUES (1, 7), (2, 8), (4, 8)");
            Db.Exec("DELETE FROM WBS_HEADER");
            // WBS 10 belongs to order 1, WBS 12 to order 4, and WBS 11 to no order, which makes it
            // the only unattached WBS.
            Db.Exec("INSERT INTO WBS_HEADER (WBS_ID, ORDER_ID, WBS_NAME) VALUES (10, 1, 'WBS Refinery'), (11, NULL, 'WBS Loose'), (12, 4, 'WBS Jetty')");
        }

        #region Helpers
        /// <summary>
        /// A fresh CommomSearch per call keeps flags such as bForMultySearch and the preselections
        /// from carrying into the next call.
        /// </summary>
        private CommomSearch Search() { return new CommomSearch(ref oTools); }

        /// <summary>The values of sField in the first table, "," joined in row order ("" for none / null).</summary>
        #endregion

        #region projects
        // Get_Order(ref oDs, bEnquiry, …): typed text filters, Select hands back the project; Cancel an empty DataSet.
        [Fact]
        public void Order_TypedAndPicked_CancelGivesEmpty()
        {
            CommomSearch oSearch = Search();
            // 'p-2' in lower case still narrows the list to P-200 alone, so the code filter
            // ignores case and matches part of the code.
            Dialog.When<frmOrderSearch>(f => { Dialog.Type(f, "txtCode", "p-2"); Assert.Equal(1, Dialog.Shown(f, "xtlList")); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_Order(ref oDs, false, ref sErr));
            Dialog.Check();
            Assert.Equal("P-200", Col(oDs, "ORDER_NO"));
            Assert.Equal("Pipeline", Col(oDs, "ORDER_DESCRIPTION"));
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);

            // Cancel replaces oDs with a DataSet that has no tables. It is neither null nor the
            // previous result.
            Dialog.When<frmOrderSearch>(f => Dialog.Click(f, "tsbtnCancel"));
            Assert.Equal(1, oSearch.Get_Order(ref oDs, false, ref sErr));
            Dialog.Check();
            Assert.Empty(oDs.Tables);
        }

        // Get_Order(…, sSelProjects, multi): the preselected projects come ticked; an untick and a tick change the set.
        [Fact]
        public void Order_MultiPreselected_TicksChangeTheSet()
        {
            Dialog.When<frmOrderSearch>(f =>
            {
                // '1,2' preticks P-100 and P-200. Ticking P-100 clears it and ticking P-400 sets
                // it, which leaves P-200 and P-400.
                Dialog.Tick(f, "xtlList", "ORDER_NO", "P-100", "CHK");
                Dialog.Tick(f, "xtlList", "ORDER_NO", "P-400", "CHK");
                Dialog.Click(f, "tsbtnSelect");
            });
            Assert.Equal(1, Search().Get_Order(ref oDs, false, ref sErr, "1,2", true));
            Dialog.Check();
            Assert.Equal("P-200,P-400", Col(oDs, "ORDER_NO"));
        }

        // Get_Order(…, ref bisSelectAlProj, …, checkProjectEditRight): "#Don't allow edit#" is taken as input, select-all
        // ticks every project of the types, IS_SELECT_ALL = 1; Cancel returns 1 and leaves oDs as it was.
        [Fact]
        public void Order_SelectAllOfTypes_MarksIsSelectAll()
        {
            CommomSearch oSearch = Search();
            // Type 8 covers orders 2 and 4, so select-all returns exactly P-200 and P-400.
            string sTypes = "8";
            bool bSelectAll = false;
            // The marker goes in through sErr, and the assert below shows it comes back cleared to
            // an empty string.
            sErr = "#Don't allow edit#";
            Dialog.When<frmOrderSearch>(f => { Dialog.Field<CheckBox>(f, "chkSelectAll").Checked = true; Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_Order(ref oDs, ref sTypes, ref bSelectAll, ref sErr, true, false));
            Dialog.Check();
            Assert.Equal("", sErr);
            Assert.True(bSelectAll);
            Assert.True(oSearch.bIsProjectSelected);
            Assert.Equal("P-200,P-400", Col(oDs, "ORDER_NO"));
            Assert.Equal("1,1", Col(oDs, "IS_SELECT_ALL"));
            // Nothing was preselected, so no project can be reported as unticked and the deleted
            // table is empty.
            Assert.Empty(oSearch.odsProjectdelete.Tables[0].Rows);

            DataSet oDsBefore = oDs;
            Dialog.When<frmOrderSearch>(f => Dialog.Click(f, "tsbtnCancel"));
            Assert.Equal(1, oSearch.Get_Order(ref oDs, ref sTypes, ref bSelectAll, ref sErr, true, false));
            Dialog.Check();
            // After Cancel oDs is the very object the first call returned.
            Assert.Same(oDsBefore, oDs);
        }

        // The rule behind odsProjectdelete: a preselected project the user unticks is reported deleted (form level, as no
        // CommomSearch path sets the form's preselection there).
        [Fact]
        public void OrderSearch_UntickedPreselectionIsReportedDeleted()
        {
            string sTypes = "";
            bool bSelectAll = false, bFromReport = false;
            frmOrderSearch frm = new frmOrderSearch(ref oTools, ref sTypes, ref bSelectAll, ref bFromReport, true);
            // '1,2' preticks P-100 and P-200. Unticking P-100 moves it out of oDsSearchResult and
            // into OdsProjectDeleted.
            frm.sProjectID = "1,2";
            Dialog.When<frmOrderSearch>(f => { Dialog.Tick(f, "xtlList", "ORDER_NO", "P-100", "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("P-200", Col(frm.oDsSearchResult, "ORDER_NO"));
            Assert.Equal("P-100", Col(frm.OdsProjectDeleted, "ORDER_NO"));
            frm.Dispose();
        }

        // Get_Order(…, int remove): only remove = 1 opens the dialog.
        [Fact]
        public void Order_RemoveOtherThanOne_OpensNothing()
        {
            string sTypes = "";
            bool bSelectAll = true;
            oDs = new DataSet();
            DataSet oDsBefore = oDs;
            // No handler is registered, so this call passes only if no form opens when remove is
            // 0. oDs and bSelectAll stay as they were.
            Assert.Equal(1, Search().Get_Order(ref oDs, ref sTypes, ref bSelectAll, ref sErr, false, 0));
            Assert.Same(oDsBefore, oDs);
            Assert.True(bSelectAll);
        }

        // Get_Order_UnAttached lists the projects without a WBS; Get_Order_Attached those of the types with one, other than the given.
        [Fact]
        public void Order_UnattachedAndAttachedWbsFilters()
        {
            string sListed = null;
            // The handler reads the form's own oDs to capture what was listed before Select.
            Dialog.When<frmOrderSearch>(f => { sListed = Col(Dialog.Field<DataSet>(f, "oDs"), "ORDER_NO"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_Order_UnAttached(ref oDs, ref sErr));
            Dialog.Check();
            // Orders 1 and 4 have WBS headers, so P-200 is the only project listed. E-300 has no
            // WBS either but is not offered.
            Assert.Equal("P-200", sListed);
            Assert.Equal("P-200", Col(oDs, "ORDER_NO"));

            DataSet oDsTypes = new DataSet();
            oDsTypes.Tables.Add().Columns.Add("ORDER_TYPE_ID", typeof(int));
            // Both type 7 and type 8 are given. Of the orders with a WBS, order 1 is excluded as
            // the given id, which leaves P-400.
            oDsTypes.Tables[0].Rows.Add(7);
            oDsTypes.Tables[0].Rows.Add(8);
            Dialog.When<frmOrderSearch>(f => { sListed = Col(Dialog.Field<DataSet>(f, "oDs"), "ORDER_NO"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_Order_Attached(oDsTypes, ref oDs, 1, ref sErr));
            Dialog.Check();
            Assert.Equal("P-400", sListed);
            Assert.Equal("P-400", Col(oDs, "ORDER_NO"));
        }
        #endregion

        #region enquiries
        // Get_Enquiry lists only enquiries; the multi overload marks IS_SELECT_ALL = 0 without select-all.
        [Fact]
        public void Enquiry_OnlyEnquiries_MultiMarksIsSelectAll()
        {
            // Of the four orders only E-300 has PROJECT_ENQUIRY 1, so exactly one row shows.
            Dialog.When<frmEnquirySearch>(f => { Assert.Equal(1, Dialog.Shown(f, "xtlList")); Dialog.Pick(f, "xtlList", "ORDER_NO", "E-300"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_Enquiry(ref oDs, true, ref sErr));
            Dialog.Check();
            Assert.Equal("E-300", Col(oDs, "ORDER_NO"));

            string sTypes = "";
            bool bSelectAll = true;
            // bSelectAll comes in true. Unchecking select-all and ticking E-300 returns bSelectAll
            // false and IS_SELECT_ALL 0 on the row.
            Dialog.When<frmEnquirySearch>(f => { Dialog.Field<CheckBox>(f, "chkSelectAll").Checked = false; Dialog.Tick(f, "xtlList", "ORDER_NO", "E-300", "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_Enquiry(ref oDs, ref sTypes, ref bSelectAll, ref sErr, false));
            Dialog.Check();
            Assert.False(bSelectAll);
            Assert.Equal("E-300", Col(oDs, "ORDER_NO"));
            Assert.Equal("0", Col(oDs, "IS_SELECT_ALL"));
        }
        #endregion

        #region project areas
        private static void Areas()
        {
            Db.Exec("DELETE FROM WF_TEAM_MST");
            Db.Exec("INSERT INTO WF_TEAM_MST (WF_TEAM_ID, WF_TEAM_NAME) VALUES (1, 'Team A')");
            Db.Exec("DELETE FROM ORDER_AREA");
            // Order 1 has root A1 (team 1) with child A1-1 through PARENT_ORD_AREA_ID. Order 4 has
            // two roots, J1 and J2.
            Db.Exec("INSERT INTO ORDER_AREA (ORD_AREA_ID, ORDER_ID, AREA_CODE, AREA_DESCRIPTION, WF_TEAM_ID, PARENT_ORD_AREA_ID) VALUES " +
                "(1, 1, 'A1', 'Process', 1, NULL), (2, 1, 'A1-1', 'Furnace', NULL, 1), (3, 4, 'J1', 'Berth', NULL, NULL), (4, 4, 'J2', 'Trestle', NULL, NULL)");
        }

        // Get_ProjectArea(order id, …): the project's areas as a tree (one root); the picked area with its team.
        [Fact]
        public void ProjectArea_ByOrderId_TreeOfTheProject()
        {
            Areas();
            // A single root for order 1 shows that A1-1 sits under A1. WF_TEAM_NAME is joined from
            // WF_TEAM_MST through WF_TEAM_ID.
            Dialog.When<frmSearchAreaCode>(f => { Assert.Equal(1, Dialog.Field<DevExpress.XtraTreeList.TreeList>(f, "xtlArea").Nodes.Count); Dialog.Pick(f, "xtlArea", "AREA_CODE", "A1"); Dialog.Click(f, "tSbtnSelect"); });
            Assert.Equal(1, Search().Get_ProjectArea(1, ref oDs, ref sErr, ref oTools));
            Dialog.Check();
            Assert.Equal("A1", Col(oDs, "AREA_CODE"));
            Assert.Equal("Team A", Col(oDs, "WF_TEAM_NAME"));
        }

        // Get_ProjectArea(order no, …): the number resolves to the project; look-for text filters the list.
        [Fact]
        public void ProjectArea_ByOrderNo_LookForFilters()
        {
            Areas();
            // P-400 resolves to order 4, whose areas J1 and J2 narrow to one row when 'J2' is
            // typed.
            Dialog.When<frmSearchAreaCode>(f => { Dialog.Type(f, "tScbLookFor", "J2"); Assert.Equal(1, Dialog.Shown(f, "xtlArea")); Dialog.Pick(f, "xtlArea", "AREA_CODE", "J2"); Dialog.Click(f, "tSbtnSelect"); });
            Assert.Equal(1, Search().Get_ProjectArea("P-400", ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("Trestle", Col(oDs, "AREA_DESCRIPTION"));
        }

        // Get_ProjectArea(ref roDs, …), multi: areas of every project, the preselected ids ticked plus one; DialogResult OK.
        [Fact]
        public void ProjectArea_All_MultiPreselectedAndTicked()
        {
            Areas();
            CommomSearch oSearch = Search();
            oSearch.bForMultySearch = true;
            // Id 3 is J1 of order 4. The handler ticks A1-1 of order 1, so the result spans two
            // projects.
            oSearch.sSelectedCodesIDs = "3";
            // All four areas show, because this overload is bound to no project.
            Dialog.When<frmSearchAreaCode>(f => { Assert.Equal(4, Dialog.Shown(f, "xtlArea")); Dialog.Tick(f, "xtlArea", "AREA_CODE", "A1-1", "CHK"); Dialog.Click(f, "tSbtnSelect"); });
            Assert.Equal(1, oSearch.Get_ProjectArea(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);
            // The codes are sorted before comparing, so the assert does not depend on the order in
            // which the rows come back.
            Assert.Equal("A1-1,J1", string.Join(",", Col(oDs, "AREA_CODE").Split(',').OrderBy(s => s)));
        }
        #endregion

        #region order structure
        private static void Structure()
        {
            Db.Exec("DELETE FROM ORDER_STRUCTURE");
            // Order 1 has root U1 with children U1-A and U1-B, and order 4 has J1 alone.
            Db.Exec("INSERT INTO ORDER_STRUCTURE (STRUCTURE_ID, ORDER_ID, PARENT_ID, STRUCTURE_CODE, STRUCTURE_DESC) VALUES (1, 1, NULL, 'U1', 'Unit 1'), (2, 1, 1, 'U1-A', 'Area A'), (3, 1, 1, 'U1-B', 'Area B'), (4, 4, NULL, 'J1', 'Jetty head')");
        }

        // Get_OrderStructure(ref order no, …), multi: the project's tree, preselected codes come back; an unknown number opens nothing.
        [Fact]
        public void OrderStructure_ByOrderNo_PreselectedCodesComeBack()
        {
            Structure();
            CommomSearch oSearch = Search();
            oSearch.bForMultySearch = true;
            // Here '#ENT#' sits only between the two codes, without the leading and trailing
            // markers used for the customer codes.
            oSearch.sSelectedCodes = "U1-A#ENT#U1-B";
            string sOrderNo = "P-100";
            // The handler checks that the form holds only order 1's three codes under one root. It
            // then selects with no tick, so only the two preselected codes return.
            Dialog.When<frmOrderStructure>(f => { Assert.Equal(1, Dialog.Field<DevExpress.XtraTreeList.TreeList>(f, "xtlList").Nodes.Count); Assert.Equal("U1,U1-A,U1-B", Col(Dialog.Field<DataSet>(f, "oDs"), "STRUCTURE_CODE")); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_OrderStructure(ref sOrderNo, ref oDs, ref sErr, ref oTools));
            Dialog.Check();
            Assert.Equal("U1-A,U1-B", Col(oDs, "STRUCTURE_CODE"));

            // An unknown number returns -1 with the message. No handler is registered, so no form
            // may open.
            sOrderNo = "X-999";
            Assert.Equal(-1, oSearch.Get_OrderStructure(ref sOrderNo, ref oDs, ref sErr, ref oTools));
            Assert.Equal("Invalid project ID", sErr);
        }

        // Get_OrderStructure(ref order id, …): with project security, a login not on the project is refused before any dialog;
        // once a resource, the picked node comes back.
        [Fact]
        public void OrderStructure_ByOrderId_ProjectSecurity()
        {
            Structure();
            // Emptying ORDER_RESOURCES puts the login on no team, so with ProjectSecurity 1 the
            // first call is refused before any form opens.
            Db.Exec("DELETE FROM ORDER_RESOURCES");
            oTools.ProjectSecurity = 1;
            int iOrderId = 4;
            Assert.Equal(-1, Search().Get_OrderStructure(ref iOrderId, ref oDs, ref sErr, ref oTools));
            Assert.Contains("not a resource", sErr);

            // Adding the tools' own login to order 4 is what lets the second call reach the form.
            Db.Exec("INSERT INTO ORDER_RESOURCES (ORDER_ID, LOGIN_NAME) VALUES (4, @p0)", oTools.LoginName);
            Dialog.When<frmOrderStructure>(f => { Dialog.Pick(f, "xtlList", "STRUCTURE_CODE", "J1"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_OrderStructure(ref iOrderId, ref oDs, ref sErr, ref oTools));
            Dialog.Check();
            Assert.Equal("Jetty head", Col(oDs, "STRUCTURE_DESC"));
        }
        #endregion

        #region project disciplines
        // Get_ProjectDiscipline: the project's disciplines; Select adds one picked in the discipline picker; Remove refuses
        // one a document uses and drops another.
        [Fact]
        public void ProjectDiscipline_AddAndRemove()
        {
            Db.Exec("DELETE FROM DISCIPLINE_MSTR");
            Db.Exec("INSERT INTO DISCIPLINE_MSTR (ORIGIN_ID, DISPLN_CODE, DISPLN_NAME) VALUES (1, 'CIV', 'Civil'), (2, 'ELE', 'Electrical'), (3, 'MEC', 'Mechanical')");
            Db.Exec("DELETE FROM ORDER_DISCIPLINE");
            // Order 1 starts with CIV and ELE, so two rows show; order 4's ELE is not listed.
            Db.Exec("INSERT INTO ORDER_DISCIPLINE (ORDER_ID, DISPLN_CODE, CREATED_BY) VALUES (1, 'CIV', 'admin'), (1, 'ELE', 'admin'), (4, 'ELE', 'admin')");
            Db.Exec("DELETE FROM DOC_INFO");
            // This document on order 1 uses CIV, so removing CIV is refused while removing ELE
            // succeeds.
            Db.Exec("INSERT INTO DOC_INFO (IDOC_ID, INT_REV_NO, DOC_NO, ORDER_ID, DISPLN_CODE) VALUES (1, 0, 'D-1', 1, 'CIV')");
            // Messages from the form are collected in lMessages. The finally block below resets
            // the hook even if the call throws.
            List<string> lMessages = Dialog.Messages = new List<string>();
            int iShown = 0, iAfter = 0;
            Dialog.When<frmSelectProjectDiscipline>(f =>
            {
                iShown = Dialog.Shown(f, "xtlDiscpline");
                // The inner handler is registered before btnSelect opens the nested discipline
                // picker, which then adds MEC.
                Dialog.When<frmSelectDiscipline>(d => { Dialog.Pick(d, "xtlList", "DISPLN_CODE", "MEC"); Dialog.Click(d, "tsbtnSelect"); });
                ((Button)Dialog.Field<Button>(f, "btnSelect")).PerformClick();
                Dialog.Pick(f, "xtlDiscpline", "DISPLN_CODE", "CIV");
                Dialog.Click(f, "btnRemove");
                Dialog.Pick(f, "xtlDiscpline", "DISPLN_CODE", "ELE");
                Dialog.Click(f, "btnRemove");
                // Two rows remain: CIV refused, ELE removed and MEC added.
                iAfter = Dialog.Shown(f, "xtlDiscpline");
                Dialog.Click(f, "btnCancel");
            });
            try { Assert.Equal(1, Search().Get_ProjectDiscipline("admin", 1, ref sErr)); }
            finally { Dialog.Messages = null; }
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal(2, iAfter);
            // Each Remove raised one message, and they are expected in the order the removals were
            // made.
            Assert.Equal(new[] { WMsg.MsgManager.GetMessage("M_683"), WMsg.MsgManager.GetMessage("M_715") }, lMessages);
            // The read-back comes from new tools after Cancel. CIV and MEC are stored, so the
            // additions and removals were written as they happened and not on OK.
            Assert.True(Db.NewTools().GetData("SELECT DISPLN_CODE FROM ORDER_DISCIPLINE WHERE ORDER_ID = 1 ORDER BY DISPLN_CODE", new object[0], ref oDs, ref sErr) == 1, sErr);
            Assert.Equal("CIV,MEC", Col(oDs, "DISPLN_CODE"));
        }
        #endregion

        #region project positions
        // Get_ProjectPosition: look-for text filters by name; the picked position with its cost; Cancel gives an empty DataSet.
        [Fact]
        public void ProjectPosition_FilteredAndPicked()
        {
            Db.Exec("DELETE FROM PROJECT_POSITION");
            Db.Exec("INSERT INTO PROJECT_POSITION (POSITION_CODE, POSITION_NAME, COST_PER_HR) VALUES ('PM', 'Project manager', 120), ('PE', 'Piping engineer', 90), ('DR', 'Drafter', 50)");
            // 'Pip' matches only Piping engineer, so one row shows.
            Dialog.When<frmSelectProjectPosition>(f => { Dialog.Type(f, "tScbLookFor", "Pip"); Assert.Equal(1, Dialog.Shown(f, "xtlProjectPosition")); Dialog.Pick(f, "xtlProjectPosition", "POSITION_CODE", "PE"); Dialog.Click(f, "tSbtnSelect"); });
            Assert.Equal(1, Search().Get_ProjectPosition(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("PE", Col(oDs, "POSITION_CODE"));
            // COST_PER_HR comes back as a decimal, which is why it is compared with 90m.
            Assert.Equal(90m, oDs.Tables[0].Rows[0]["COST_PER_HR"]);

            Dialog.When<frmSelectProjectPosition>(f => Dialog.Click(f, "tSbtnCancel"));
            Assert.Equal(1, Search().Get_ProjectPosition(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Empty(oDs.Tables);
        }
        #endregion

        #region PE
        // Get_PE, multi: the preselected ids plus a ticked row; DialogResult OK.
        [Fact]
        public void PE_MultiPreselectedPlusTicked()
        {
            Db.Exec("DELETE FROM PE_MSTR");
            Db.Exec("INSERT INTO PE_MSTR (PE_ID, PE_CODE, PE_DESC) VALUES (1, 'PE1', 'Piping'), (2, 'PE2', 'Electrical'), (3, 'PE3', 'Civil')");
            CommomSearch oSearch = Search();
            oSearch.bForMultySearch = true;
            // Id 2 is PE2, which comes in preticked. PE3 is ticked in the form, so both return.
            oSearch.sSelectedCodesIDs = "2";
            Dialog.When<frmSelectPE>(f => { Dialog.Tick(f, "xtlList", "PE_CODE", "PE3", "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_PE(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);
            Assert.Equal("PE2,PE3", Col(oDs, "PE_CODE"));
        }
        #endregion

        #region order types
        // Get_OrderType(…, ref sSelectedID, …, true): hidden types left out, the preselected ids come ticked, a tick adds one; bOKButton.
        [Fact]
        public void OrderType_MultiKeepsPreselectedAndTickedTypes()
        {
            Db.Exec("DELETE FROM ORDER_TYPE_MSTR");
            // The -999 row is left out, so three types show.
            Db.Exec("INSERT INTO ORDER_TYPE_MSTR (ORDER_TYPE_ID, ORDER_TYPE_DESC) VALUES (1, 'Project'), (2, 'Enquiry'), (3, 'Service'), (-999, 'hidden')");
            CommomSearch oSearch = Search();
            string sSelectedID = "1";
            int iShown = 0;
            // This tick goes through the ICHK column with the integer id 3.
            Dialog.When<frmSelectOrderType>(f => { iShown = Dialog.Shown(f, "xtlOrderType"); Dialog.Tick(f, "xtlOrderType", "ORDER_TYPE_ID", 3, "ICHK"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_OrderType(ref oDs, ref sSelectedID, ref sErr, true));
            Dialog.Check();
            Assert.True(oSearch.bOKButton);
            Assert.Equal(3, iShown);
            // The ids are sorted before comparing, because the preselected type and the ticked one
            // may return in either order.
            Assert.Equal("1,3", string.Join(",", Col(oDs, "ORDER_TYPE_ID").Split(',').OrderBy(s => s)));
        }

        // Get_OrderType(…, iForWBSMaster = 1, …): types already used by a WBS master are left out; typed text filters.
        [Fact]
        public void OrderType_ForWbsMasterLeavesOutUsedTypes()
        {
            Db.Exec("DELETE FROM ORDER_TYPE_MSTR");
            Db.Exec("DELETE FROM WBS_HEADER_MST");
            Db.Exec("INSERT INTO ORDER_TYPE_MSTR (ORDER_TYPE_ID, ORDER_TYPE_DESC) VALUES (1, 'Plant'), (2, 'Pipeline'), (3, 'Service')");
            // Type 2 already has a WBS master. 'p' matches Plant and Pipeline, Pipeline is
            // excluded, and Service has no 'p', so one row shows.
            Db.Exec("INSERT INTO WBS_HEADER_MST (ORDER_TYPE_ID) VALUES (2)");
            int iShown = 0;
            Dialog.When<frmSelectOrderType>(f => { Dialog.Type(f, "txtType", "p"); iShown = Dialog.Shown(f, "xtlOrderType"); Dialog.Pick(f, "xtlOrderType", "ORDER_TYPE_ID", 1); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_OrderType(ref oDs, 1, ref sErr));
            Dialog.Check();
            Assert.Equal(1, iShown);
            Assert.Equal("Plant", Col(oDs, "ORDER_TYPE_DESC"));
        }
        #endregion

        #region WBS
        // Get_WBS(order id, …): the project's WBS header presets the focused WBS, which Select hands back.
        [Fact]
        public void WBS_ByOrderId_ItsWbsIsPreset()
        {
            Dialog.When<frmWBSSearch>(f => Dialog.Click(f, "tsbtnSelect"));
            // Order 4's header is WBS 12, which becomes the focused row that Select returns, with
            // ORDER_NO P-400 joined.
            Assert.Equal(1, Search().Get_WBS(4, ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("12", Col(oDs, "WBS_ID"));
            Assert.Equal("P-400", Col(oDs, "ORDER_NO"));
        }

        // Get_WBS(…, multi, sWbsIds): the given ids come ticked; Get_WBS_UnAttached lists only WBS of no project.
        [Fact]
        public void WBS_MultiPreselected_AndUnattached()
        {
            string sWbsIds = "10,12";
            Dialog.When<frmWBSSearch>(f => Dialog.Click(f, "tsbtnSelect"));
            // '10,12' preticks the WBS of orders 1 and 4, and Select with no change returns both.
            Assert.Equal(1, Search().Get_WBS(ref oDs, true, ref sWbsIds, ref sErr));
            Dialog.Check();
            Assert.Equal("WBS Jetty,WBS Refinery", Col(oDs, "WBS_NAME"));

            // Only WBS 11 has no order, so exactly one row shows.
            Dialog.When<frmWBSSearch>(f => { Assert.Equal(1, Dialog.Shown(f, "xtlList")); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_WBS_UnAttached(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("WBS Loose", Col(oDs, "WBS_NAME"));
        }

        // frmSearchWBSCode(ref tools, wbs id), opened directly: the WBS's summary nodes as a tree; the picked one in oDsWBS.
        [Fact]
        public void SearchWBSCode_SummaryNodeOfTheWbs()
        {
            Db.Exec("DELETE FROM WBS_DETAILS");
            // In WBS 10, Plant and Process are summary rows and Pump is not. Task 4 belongs to WBS
            // 12, so the tree for WBS 10 holds only Plant with Process under it.
            Db.Exec("INSERT INTO WBS_DETAILS (TASK_ID, WBS_ID, PARENT_ID, TASK_NAME, WBS_CODE, IS_SUMMARY) VALUES " +
                "(1, 10, NULL, 'Plant', '1', 1), (2, 10, 1, 'Process', '1.1', 1), (3, 10, 2, 'Pump', '1.1.1', 0), (4, 12, NULL, 'Jetty', '1', 1)");
            frmSearchWBSCode frm = new frmSearchWBSCode(ref oTools, 10);
            Dialog.When<frmSearchWBSCode>(f => { Assert.Equal(1, Dialog.Field<DevExpress.XtraTreeList.TreeList>(f, "xtlWBS").Nodes.Count); Dialog.Pick(f, "xtlWBS", "WBS_CODE", "1.1"); Dialog.Click(f, "tSbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("Process", Col(frm.oDsWBS, "TASK_NAME"));
            frm.Dispose();
        }
        #endregion

        #region tasks
        // Get_WBSTask: typed name, Search, the picked template task with its category.
        [Fact]
        public void WBSTask_SearchedByNameAndPicked()
        {
            Db.Exec("DELETE FROM TASK_CATEGORY_MSTR");
            Db.Exec("INSERT INTO TASK_CATEGORY_MSTR (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESC) VALUES (1, 'ENG', 'Engineering')");
            Db.Exec("DELETE FROM WBS_TASK_MSTR");
            Db.Exec("INSERT INTO WBS_TASK_MSTR (WBS_TASK_ID, TASK_CODE, TASK_NAME, CATEGORY_ID) VALUES (1, 'T1', 'Design', 1), (2, 'T2', 'Drafting', 1)");
            // 'dra' matches Drafting but not Design. Select with no pick returns T2 with its
            // category joined from TASK_CATEGORY_MSTR.
            Dialog.When<frmWBSTaskSearch>(f => { Dialog.Type(f, "txtDesc", "dra"); Dialog.Click(f, "tsbtnSearch"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_WBSTask(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("T2", Col(oDs, "TASK_CODE"));
            Assert.Equal("Engineering", Col(oDs, "CATEGORY_DESC"));
        }

        private static void Tasks()
        {
            Db.Exec("DELETE FROM WBS_DETAILS");
            // WBS 10 (order 1) holds tasks 100 to 103, with 101 under 100. WBS 12 (order 4) holds
            // task 120, the only task with a DOC_NO beginning with J.
            Db.Exec("INSERT INTO WBS_DETAILS (TASK_ID, WBS_ID, PARENT_ID, TASK_NAME, DOC_NO) VALUES (100, 10, NULL, 'Design', 'D-100'), (101, 10, 100, 'Layout', 'D-101'), " +
                "(102, 10, NULL, 'Procure', NULL), (103, 10, NULL, 'Build', NULL), (120, 12, NULL, 'Berth works', 'J-120')");
            Db.Exec("DELETE FROM WBS_OBJECTS");
            // Task 100 is linked to 102 with OBJECT_TYPE 1 and to 103 with OBJECT_TYPE 0.
            Db.Exec("INSERT INTO WBS_OBJECTS (TASK_ID, OBJECT_ID, OBJECT_TYPE, LINK_TYPE) VALUES (100, 102, 1, 0), (100, 103, 0, 0)");
        }

        // Get_Task(…, iTaskID, …, project no, 0), multi: the project's tasks but the given one and the tasks linked to it; the ticked ones.
        [Fact]
        public void Task_ByProjectNo_LeavesOutTheTaskAndItsLinkedTasks()
        {
            Tasks();
            string sProNo = "P-100", sShown = null, sDrawn = null;
            Dialog.When<frmSearchTask>(f =>
            {
                // The handler reads the form's task data directly to capture the offered TASK_IDs.
                sShown = string.Join(",", Dialog.Field<DataSet>(f, "oDsTasks").Tables[0].Rows.Cast<DataRow>().Select(r => r["TASK_ID"].ToString()).ToArray());
                Dialog.Tick(f, "gcTaskDetails", "TASK_ID", 103, "ICHK");
                Dialog.Tick(f, "gcTaskDetails", "TASK_ID", 101, "ICHK");
                sDrawn = Dialog.DrawnTicked(f, "gcTaskDetails", "TASK_ID", 101, "ICHK") + "," + Dialog.DrawnTicked(f, "gcTaskDetails", "TASK_ID", 103, "ICHK");
                Dialog.Click(f, "btnSelect");
            });
            Assert.Equal(1, Search().Get_Task(ref oDs, 1, 100, ref sErr, ref sProNo, 0));
            Dialog.Check();
            // Task 100 itself and task 102 (linked with OBJECT_TYPE 1) are left out. Task 103
            // (linked with OBJECT_TYPE 0) and the child 101 stay.
            Assert.Equal("101,103", sShown);
            Assert.Equal("True,True", sDrawn);
            Assert.Equal("101,103", Col(oDs, "TASK_ID"));
            // Each returned task carries ORDER_NO P-100, resolved from the project number passed
            // in.
            Assert.Equal("P-100,P-100", Col(oDs, "ORDER_NO"));
        }

        // Get_Task(…, "", WBS id): that WBS's tasks with their custom characteristics, the picked one; a negative
        // WBS id opens nothing and returns -1.
        [Fact]
        public void Task_ByWbsId_PickedTaskWithItsCustomCharacteristic()
        {
            Tasks();
            Db.Exec("DELETE FROM CUSTOM_CHAR_MSTR");
            Db.Exec("DELETE FROM CUSTOM_OBJECT_TYPE_CHAR_LINK");
            Db.Exec("DELETE FROM CUSTOM_TASK_CHAR_DETAILS");
            // The doubled quote escapes the SQL literal, so the stored name is Owner's Ref. That
            // name becomes the column name on the returned row.
            Db.Exec("INSERT INTO CUSTOM_CHAR_MSTR (CHAR_ID, DATA_TYPE, CHAR_NAME) VALUES (1, 1, 'Owner''s Ref')");
            // Characteristic 1 is held in CHAR_2 for object type 1, and task 120's CHAR_2 holds
            // OR-7.
            Db.Exec("INSERT INTO CUSTOM_OBJECT_TYPE_CHAR_LINK (CHAR_ID, OBJECT_TYPE, FIELD_NAME) VALUES (1, 1, 'CHAR_2')");
            Db.Exec("INSERT INTO CUSTOM_TASK_CHAR_DETAILS (OBJECT_ID, OBJECT_TYPE, CHAR_2) VALUES (120, 1, 'OR-7')");
            string sProNo = "";
            Dialog.When<frmSearchTask>(f => { Dialog.Pick(f, "gcTaskDetails", "TASK_ID", 120); Dialog.Click(f, "btnSelect"); });
            // WBS id 12 selects order 4's WBS, whose only task, 120, is picked.
            Assert.Equal(1, Search().Get_Task(ref oDs, 0, -1, ref sErr, ref sProNo, 12));
            Dialog.Check();
            Assert.Equal("Berth works", Col(oDs, "TASK_NAME"));
            Assert.Equal("J-120", Col(oDs, "DOC_NO"));
            Assert.Equal("OR-7", Col(oDs, "Owner's Ref"));

            oDs = null;
            // A negative WBS id returns -1 before any form opens, and oDs, set to null just
            // before, stays null.
            Assert.Equal(-1, Search().Get_Task(ref oDs, 0, -1, ref sErr, ref sProNo, -1));
            Assert.Null(oDs);
        }

        // Get_Task(…, ref oDsParams): the project given as a row (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION) presets the dialog.
        [Fact]
        public void Task_ProjectGivenAsDataSet()
        {
            Tasks();
            DataSet oDsProject = new DataSet();
            // The project row carries ORDER_ID, ORDER_NO and ORDER_DESCRIPTION. The form shows the
            // description, Jetty, as the project name.
            oDsProject.Tables.Add().Columns.AddRange(new[] { new DataColumn("ORDER_ID", typeof(int)), new DataColumn("ORDER_NO"), new DataColumn("ORDER_DESCRIPTION") });
            oDsProject.Tables[0].Rows.Add(4, "P-400", "Jetty");
            string sName = null;
            Dialog.When<frmSearchTask>(f => { sName = Dialog.Field<TextBox>(f, "txtProjectName").Text; Dialog.Pick(f, "gcTaskDetails", "TASK_ID", 120); Dialog.Click(f, "btnSelect"); });
            Assert.Equal(1, Search().Get_Task(ref oDs, 0, -1, ref sErr, ref oDsProject));
            Dialog.Check();
            Assert.Equal("Jetty", sName);
            Assert.Equal("Berth works", Col(oDs, "TASK_NAME"));
        }

        // Get_Task(…) with no project: the project button opens the project search; its tasks, the picked one.
        [Fact]
        public void Task_ProjectPickedInTheDialog()
        {
            Tasks();
            Dialog.When<frmSearchTask>(f =>
            {
                // The nested handler is registered inside the outer one so it is ready when
                // btnSearch opens the project search. The inner Dialog.Check runs before the outer
                // handler goes on.
                Dialog.When<frmOrderSearch>(o => { Dialog.Pick(o, "xtlList", "ORDER_NO", "P-400"); Dialog.Click(o, "tsbtnSelect"); });
                Dialog.Click(f, "btnSearch");
                Dialog.Check();
                Assert.Equal("P-400", Dialog.Field<TextBox>(f, "txtProject").Text);
                Dialog.Pick(f, "gcTaskDetails", "TASK_ID", 120);
                Dialog.Click(f, "btnSelect");
            });
            Assert.Equal(1, Search().Get_Task(ref oDs, 0, -1, ref sErr));
            Dialog.Check();
            Assert.Equal("120", Col(oDs, "TASK_ID"));
        }

        // Get_TaskCategoryvalue: the focused category.
        [Fact]
        public void TaskCategory_PicksTheFocusedCategory()
        {
            Db.Exec("DELETE FROM TASK_CATEGORY_MSTR");
            Db.Exec("INSERT INTO TASK_CATEGORY_MSTR (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESC) VALUES (1, 'ENG', 'Engineering'), (2, 'PRC', 'Procurement')");
            // Select returns the focused row, PRC, not the first category.
            Dialog.When<frmTaskCategory>(f => { Dialog.Pick(f, "xtlList", "CATEGORY_CODE", "PRC"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_TaskCategoryvalue(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("Procurement", Col(oDs, "CATEGORY_DESC"));
        }

        // Get_TaskType: typed code filters to one type, which Select hands back.
        [Fact]
        public void TaskType_TypedCodeAndPicked()
        {
            Db.Exec("DELETE FROM TASK_TYPE_MSTR");
            Db.Exec("INSERT INTO TASK_TYPE_MSTR (TASK_TYPE_ID, TASK_TYPE_CODE, TASK_TYPE_DESC) VALUES (1, 'DOC', 'Document'), (2, 'REV', 'Review')");
            // 're' narrows the list by code to REV, which is then picked.
            Dialog.When<frmTaskType>(f => { Dialog.Type(f, "txtCode", "re"); Dialog.Pick(f, "xtlList", "TASK_TYPE_CODE", "REV"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_TaskType(ref oDs, ref sErr));
            Dialog.Check();
            Assert.Equal("REV", Col(oDs, "TASK_TYPE_CODE"));
        }
        #endregion

        #region system identifiers
        // Get_SystemIdentifier: the project's identifiers, the picked one; Cancel leaves the caller's value.
        [Fact]
        public void SystemIdentifier_OfTheProject_CancelKeepsTheValue()
        {
            Db.Exec("DELETE FROM ORDER_SYSTEM_IDENTIFIER");
            Db.Exec("INSERT INTO ORDER_SYSTEM_IDENTIFIER (ORDER_ID, SYSTEM_IDENTIFIER, DESCRIPTION) VALUES (1, 'SYS-A', 'Cooling'), (1, 'SYS-B', 'Steam'), (2, 'SYS-C', 'Other')");
            string sSys = "old";
            // Order 1 has SYS-A and SYS-B, so two rows show; order 2's SYS-C is not listed.
            Dialog.When<frmSystemIdentifierRpt>(f => { Assert.Equal(2, Dialog.Shown(f, "xtlList")); Dialog.Pick(f, "xtlList", "SYSTEM_IDENTIFIER", "SYS-B"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, Search().Get_SystemIdentifier(1, ref sSys, ref sErr));
            Dialog.Check();
            Assert.Equal("SYS-B", sSys);

            // Cancel leaves sSys as the previous pick, SYS-B, rather than clearing it.
            Dialog.When<frmSystemIdentifierRpt>(f => Dialog.Click(f, "tsbtnCancel"));
            Assert.Equal(1, Search().Get_SystemIdentifier(1, ref sSys, ref sErr));
            Dialog.Check();
            Assert.Equal("SYS-B", sSys);
        }
        #endregion
    }
}
