/*
 * Drives the change-management, transmittal, submittal and lifecycle-status search dialogs from
 * start to finish. Each test first seeds its tables through Rows or a seeding helper, then
 * registers a script with Dialog.When for the form the next call opens. It then makes the
 * CommomSearch call or ShowDialog, calls Dialog.Check, and asserts on the returned DataSet, the
 * object's fields, or counters the script captured. Scripts run while the form is open, so
 * anything they report, such as how many rows were shown, is copied into locals declared before
 * the call. Every call of a test shares the class's oTools and sErr by ref.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Xunit;
using static Search.Tests.Result;

namespace Search.Tests
{
    /// <summary>Change-management (CR, DCN, MOM), transmittal, submittal and lifecycle-status jobs, each started through its
    /// CommomSearch method, and the public forms of that area that callers open themselves.</summary>
    public class JobsChangeTests
    {
        /// <summary>
        /// Passed by ref to every CommomSearch and form constructor below. xUnit builds a new
        /// instance of this class for each test, so each test starts with its own instance. Tests
        /// that need a viewer set oIShowObj on it before constructing CommomSearch.
        /// </summary>
        private Shared.Tools oTools = Db.NewTools();
        /// <summary>
        /// Error-text out-parameter shared by every call in a test. No test asserts on its content;
        /// they check return values, data and form fields instead.
        /// </summary>
        private string sErr = "";

        #region Helpers

        /// <summary>
        /// Replaces a table's content in one step. It sends a DELETE of the whole table, then, if
        /// sInsert is not null, "INSERT INTO " + sTable + " " + sInsert. For example, Rows("X",
        /// "(A) VALUES (1)") yields INSERT INTO X (A) VALUES (1).
        /// </summary>
        private static void Rows(string sTable, string sInsert)
        {
            // The table is emptied even when sInsert is null, which is how tests such as the DCR
            // and type ones guarantee DOC_INFO_REV or ORDER_LCS hold no rows left by an earlier
            // test.
            Db.Exec("DELETE FROM " + sTable);
            if (sInsert != null) Db.Exec("INSERT INTO " + sTable + " " + sInsert);
        }

        /// <summary>The caller's object viewer: records what the dialogs ask it to open.</summary>
        private class ShowObj : Shared.IShowObj
        {
            /// <summary>
            /// Each call is appended as a code ending in ";". Comparing the whole string, e.g.
            /// "T3;" or "S8/0;", therefore also proves exactly one open was requested.
            /// </summary>
            public string sCalls = "";
            /// <summary>
            /// The code is "T" plus the id, with "c" appended only when a copy is asked for.
            /// Transmittal 3 without a copy gives "T3;".
            /// </summary>
            public void ShowTransmittal(int iTransId, bool bCreateCopy) { sCalls += "T" + iTransId + (bCreateCopy ? "c" : "") + ";"; }
            /// <summary>
            /// The code is "S" plus the submittal id, "/" and the mode. Submittal 8 in mode 0 gives
            /// "S8/0;".
            /// </summary>
            public void ShowDocSubmittal(int iSubmittalId, int iMode) { sCalls += "S" + iSubmittalId + "/" + iMode + ";"; }
        }

        /// <summary>
        /// Seeds one project, order 5 "P-5", and three transmittals TR-1 to TR-3 under it. All are
        /// created by admin with category 0, and only TR-2 has TRANS_STATUS 1. Tests that need
        /// other categories or creators change the rows after calling this.
        /// </summary>
        private static void Transmittals()
        {
            // ORDER_MASTER row 5 matches PROJECT_ID 5 of the transmittals, which is how ORDER_NO
            // "P-5" can come back with a picked transmittal.
            Rows("ORDER_MASTER", "(ORDER_ID, ORDER_NO, ORDER_DESCRIPTION) VALUES (5, 'P-5', 'Plant')");
            Rows("TRANSMITTAL_MST", "(TRANS_ID, TRANS_REF_NO, PROJECT_ID, TRANS_DESC, TRANS_CATEGORY, TRANS_STATUS, CREATED_BY) VALUES " +
                "(1, 'TR-1', 5, 'First', 0, 0, 'admin'), (2, 'TR-2', 5, 'Second', 0, 1, 'admin'), (3, 'TR-3', 5, 'Third', 0, 0, 'admin')");
        }

        /// <summary>
        /// Returns the CR_REF_NO values of the tree list's root nodes as one sorted, comma-joined
        /// string. The test can then compare a search result regardless of display order; nodes
        /// CR-3 then CR-2 give "CR-2,CR-3".
        /// </summary>
        private static string Nodes(frmSearchDCR f)
        {
            return string.Join(",", Dialog.Field<TreeList>(f, "xtlDCRSearch").Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Select(n => n["CR_REF_NO"].ToString()).OrderBy(x => x));
        }
        #endregion

        #region CR, DCN, categories, causes, reasons, narrations, action points, MOM
        // Get_DCR (no MDI parent: modal): the look-for value narrows the search; the picked change request comes back with its requests.
        [Fact]
        public void Dcr_SearchedAndPicked()
        {
            // Single document D-10 at internal revision 0. Every CR below links to it with the
            // same revision, so OBJECT_NO of the picked CR can only be D-10.
            Rows("DOC_INFO", "(IDOC_ID, INT_REV_NO, DOC_NO, REV_NO_VALUE) VALUES (10, 0, 'D-10', 'A')");
            Rows("DOC_INFO_REV", null);
            // Two references start with "CR-" and one with "XR-". Typing lower-case "cr-" must
            // still list exactly two, so the look-for match is expected to ignore case.
            Rows("CR_MST", "(CR_ID, CR_REF_NO, STATUS, RAISED_BY) VALUES (1, 'CR-1', 0, 'admin'), (2, 'CR-2', 0, 'admin'), (3, 'XR-3', 0, 'admin')");
            Rows("CR_OBJECTS", "(CR_ID, OBJECT_ID, OBJECT_TYPE, INT_REV_NO, IS_GENERATED) VALUES (1, 10, 0, 0, 0), (2, 10, 0, 0, 0), (3, 10, 0, 0, 0)");
            // Only CR 2 has a request row. Seeing "Move nozzle" in the result proves the requests
            // come from the picked CR and not from another one.
            Rows("CR_REQUESTS", "(CR_ID, DESC_OF_CHANGE_NEEDED, REQUEST_BY) VALUES (2, 'Move nozzle', 'admin')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0;
            // The script is registered before Get_DCR is called, because the dialog is modal and
            // the call does not return until the script has closed it.
            Dialog.When<frmSearchDCR>(f =>
            {
                Dialog.Type(f, "tsbCmblookFor", "cr-");
                Dialog.Click(f, "tsbtnSearch");
                // The shown row count is captured inside the script, while the tree list still
                // holds the search result.
                iShown = Dialog.Shown(f, "xtlDCRSearch");
                Dialog.Pick(f, "xtlDCRSearch", "CR_ID", 2);
                Dialog.Click(f, "tsbtnSelect");
            });
            // A null MDI parent makes the dialog modal. A return of 1 goes together with the
            // picked CR being in oDs.
            Assert.Equal(1, oSearch.Get_DCR(ref oDs, null, 0, ref sErr));
            // Check comes after the call returns, so any failure inside the script is reported by
            // this test.
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("CR-2", Col(oDs, "CR_REF_NO"));
            Assert.Equal("D-10", Col(oDs, "OBJECT_NO"));
            Assert.Equal("Move nozzle", Col(oDs, "DESC_OF_CHANGE_NEEDED"));
        }

        // Get_DCR(roDs, 1): opened for a new change request, New hands back an empty result (not null, as Cancel does).
        [Fact]
        public void Dcr_ForNewDcr_NewHandsBackAnEmptyResult()
        {
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            // New is clicked without any search or pick. The argument 1 opens the dialog for a new
            // change request.
            Dialog.When<frmSearchDCR>(f => Dialog.Click(f, "tsbNew"));
            oSearch.Get_DCR(ref oDs, 1, ref sErr);
            Dialog.Check();
            Assert.NotNull(oDs);
            // An empty result may be either a DataSet with no tables or one whose first table has
            // no rows. Both are accepted.
            Assert.True(oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0);
            // Cancel is run on the same oDs, which is not null at this point. The expected null
            // shows that Get_DCR overwrites roDs on cancel instead of leaving the earlier value.
            Dialog.When<frmSearchDCR>(f => Dialog.Click(f, "tsbtnCancel"));
            oSearch.Get_DCR(ref oDs, 1, ref sErr);
            Dialog.Check();
            Assert.Null(oDs);
        }

        // Get_DCR, the dialog's other searches: "pending for me" (forwarded to me, or waiting for me in a workflow) and
        // the advanced panel (raised by; a custom property from its list of values, then one typed and Enter; a change request
        // text taken from the narrations); the CR picked after it.
        [Fact]
        public void Dcr_PendingForMeAndAdvancedSearch()
        {
            Rows("DOC_INFO", "(IDOC_ID, INT_REV_NO, DOC_NO, REV_NO_VALUE) VALUES (10, 0, 'D-10', 'A')");
            Rows("DOC_INFO_REV", null);
            // Four CRs: CR-1 raised by admin, and CR-2 to CR-4 raised by bob. Their STATUS values
            // differ, but every expected list below is explained by the other tables seeded here.
            Rows("CR_MST", "(CR_ID, CR_REF_NO, STATUS, RAISED_BY) VALUES (1, 'CR-1', 0, 'admin'), (2, 'CR-2', 4, 'bob'), (3, 'CR-3', 1, 'bob'), (4, 'CR-4', 1, 'bob')");
            Rows("CR_OBJECTS", "(CR_ID, OBJECT_ID, OBJECT_TYPE, INT_REV_NO, IS_GENERATED) VALUES (1, 10, 0, 0, 0), (2, 10, 0, 0, 0), (3, 10, 0, 0, 0), (4, 10, 0, 0, 0)");
            // The custom-property tables tie the two characters, Discipline and Area, together
            // through CHAR_ID, CLASS_ID and OBJECT_TYPE 3. CUSTOM_CR_CHAR_DETAILS then stores
            // their values per CR in CHAR_1 and CHAR_2, as the FIELD_NAME column says.
            Rows("CUSTOM_CHAR_MSTR", "(CHAR_ID, DATA_TYPE, CHAR_NAME) VALUES (1, 1, 'Discipline'), (2, 1, 'Area')");
            Rows("CUSTOM_OBJECT_TYPE_CHAR_LINK", "(CHAR_ID, OBJECT_TYPE, FIELD_NAME) VALUES (1, 3, 'CHAR_1'), (2, 3, 'CHAR_2')");
            Rows("CUSTOM_CLASS_CHAR_MSTR", "(CHAR_ID, CLASS_ID) VALUES (1, 1), (2, 1)");
            Rows("CUSTOM_OBJ_TYPE_CLASS_LINK", "(CLASS_ID, OBJ_TYPE) VALUES (1, 3)");
            // The list of values for Discipline offers Mechanical (LOV_ID 1) and Piping (LOV_ID
            // 2). The script later picks 2.
            Rows("CUSTOM_LOV_MSTR", "(LOV_ID, CLASS_ID, CHAR_ID, LOV_VALUE, LOV_DESCRIPTION) VALUES (1, 1, 1, 'Mechanical', 'Mechanical'), (2, 1, 1, 'Piping', 'Piping')");
            // Per-CR values: CR 2 is Piping/10, CR 3 is Piping/20, CR 4 is Mechanical/20.
            // Discipline Piping therefore keeps CR 2 and CR 3, and Area 20 then keeps only CR 3.
            Rows("CUSTOM_CR_CHAR_DETAILS", "(OBJECT_ID, OBJECT_TYPE, CHAR_1, CHAR_2) VALUES (2, 3, 'Piping', '10'), (3, 3, 'Piping', '20'), (4, 3, 'Mechanical', '20')");
            Rows("CR_REQUESTS", "(CR_ID, DESC_OF_CHANGE_NEEDED, REQUEST_BY) VALUES (3, 'Clash found at nozzle', 'bob')");
            // Narration 2 "Clash found" is a prefix of CR 3's request "Clash found at nozzle".
            // That is what the narrated search is expected to match.
            Rows("CHG_REQ_NARR_MSTR", "(REQ_ID, REQ_NARRATION) VALUES (1, 'Client request'), (2, 'Clash found')");
            // CR 2 is forwarded to admin. CR 3 is waiting for admin through a workflow run on
            // object type 'DCR', id 3, with a routing row sent to admin. Together they make the
            // expected "CR-2,CR-3" pending list.
            Rows("CR_FORWARD_USERS", "(CR_ID, LOGIN_NAME) VALUES (2, 'admin')");
            Rows("WF_RUN", "(RUN_ID, OBJECT_TYPE, OBJECT_ID) VALUES (1, 'DCR', 3)");
            Rows("WF_RUN_ROUTING_HISTORY", "(RUN_ID, GUIDED_UNGUIDED, STATUS, SENT_TO) VALUES (1, 1, 0, 'admin')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            string sPending = "", sAdvanced = "", sListed = "", sTyped = "", sNarrated = "";
            Dialog.When<frmSearchDCR>(f =>
            {
                // The checkbox is set on the field directly and not clicked, so only the following
                // Search applies it.
                Dialog.Field<CheckBox>(f, "chkDCRsPending").Checked = true;
                Dialog.Click(f, "tsbtnSearch");
                sPending = Nodes(f);
                // Unchecked again so the advanced searches are not also limited to CRs pending for
                // admin.
                Dialog.Field<CheckBox>(f, "chkDCRsPending").Checked = false;
                Dialog.Click(f, "tsbtnAdvanced");
                // "bo" is expected to match bob, which gives his three CRs, CR-2 to CR-4.
                Dialog.Type(f, "txtDCRraisedBy", "bo");
                Dialog.Click(f, "tsbtnSearch");
                sAdvanced = Nodes(f);
                // The value-list script is registered before ClickCell opens that dialog. The
                // Check right after verifies this nested script before the outer one goes on.
                Dialog.When<_frmSearchLOV>(l => { Dialog.Pick(l, "xtlLOVSelect", "LOV_ID", 2); Dialog.Click(l, "tslSelect"); });
                Dialog.ClickCell(f, "grdCP", "CHAR_NAME", "Discipline", "CHAR_VALUE");
                Dialog.Check();
                // The raised-by text typed earlier stays set, so criteria accumulate. Each later
                // expected list is a subset of the one before: 2,3,4, then 2,3, then 3.
                Dialog.Click(f, "tsbtnSearch");
                sListed = Nodes(f);
                Dialog.ClickCell(f, "grdCP", "CHAR_NAME", "Area", "CHAR_VALUE");
                // No Search click follows the Enter. The result read right after is expected to be
                // already narrowed, so Enter in the value cell runs the search itself.
                Dialog.TypeEnter("20");
                sTyped = Nodes(f);
                // The narration dialog is opened by btnChangeRequest. Its script picks REQ_ID 2
                // before the button is clicked.
                Dialog.When<frmChangeRequestNarration>(n => { Dialog.Pick(n, "xtlCRNM", "REQ_ID", 2); Dialog.Click(n, "tsbtnSelect"); });
                Dialog.Click(f, "btnChangeRequest");
                Dialog.Check();
                Dialog.Click(f, "tsbtnSearch");
                sNarrated = Nodes(f);
                Dialog.Pick(f, "xtlDCRSearch", "CR_ID", 3);
                Dialog.Click(f, "tsbtnSelect");
            });
            // This overload takes 0 where the new-CR test passes 1. The CR picked at the end of
            // the script, CR 3, must be what comes back.
            oSearch.Get_DCR(ref oDs, 0, ref sErr);
            Dialog.Check();
            Assert.Equal("CR-2,CR-3", sPending);
            Assert.Equal("CR-2,CR-3,CR-4", sAdvanced);
            Assert.Equal("CR-2,CR-3", sListed);
            Assert.Equal("CR-3", sTyped);
            Assert.Equal("CR-3", sNarrated);
            Assert.Equal("CR-3", Col(oDs, "CR_REF_NO"));
        }

        // Get_DCN(roDs, bMultiple): open DCNs only; one DCN, or several with bMultiple.
        [Theory]
        [InlineData(false, "DCN-2")]
        [InlineData(true, "DCN-1,DCN-2")]
        public void Dcn_SingleOrMultiple(bool bMultiple, string sExpected)
        {
            Rows("DOC_INFO", "(IDOC_ID, INT_REV_NO, DOC_NO) VALUES (10, 0, 'D-10')");
            // DCN-3 has STATUS 2 and is left out of the search, which is why two rows are expected
            // to be shown.
            Rows("DCN_MST", "(DCN_ID, DCN_REF_NO, STATUS, IDOC_ID) VALUES (1, 'DCN-1', 0, 10), (2, 'DCN-2', 0, 10), (3, 'DCN-3', 2, 10)");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<WSecurity.frmSearchDCN>(f =>
            {
                Dialog.Click(f, "btnSearch");
                iShown = Dialog.Shown(f, "xtlDCNSearch");
                Dialog.Pick(f, "xtlDCNSearch", "DCN_ID", 1);
                // The second Pick passes true so DCN-2 is added to the selection of DCN-1. With
                // bMultiple false only DCN-2, the last picked, is expected back; with true, both
                // are.
                Dialog.Pick(f, "xtlDCNSearch", "DCN_ID", 2, true);
                Dialog.Click(f, "btnSelect");
            });
            Assert.Equal(1, oSearch.Get_DCN(ref oDs, bMultiple, ref sErr));
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal(sExpected, Col(oDs, "DCN_REF_NO"));
        }

        // Get_CRCategory, single: id and description of the picked category, DialogResult OK.
        [Fact]
        public void CRCategory_SinglePickedIdAndDescription()
        {
            // Three categories. The single-pick test picks id 2 and expects "Safety" in sDescr.
            Rows("CR_CATEGORY_MSTR", "(CATEGORY_ID, CATEGORY_DESCR) VALUES (1, 'Design'), (2, 'Safety'), (3, 'Cost')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            int iId = 0;
            string sDescr = "";
            Dialog.When<frmSelectCRCategory>(f => { Dialog.Pick(f, "xtlCRCategory", "CATEGORY_ID", 2); Dialog.Click(f, "btnSelect"); });
            Assert.Equal(1, oSearch.Get_CRCategory(ref iId, ref sDescr, ref sErr));
            Dialog.Check();
            // DialogResult is read from the CommomSearch object, not from a form, after the call
            // returns.
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);
            Assert.Equal(2, iId);
            Assert.Equal("Safety", sDescr);
        }

        // Get_CRCategory, multi: the caller's ids come ticked, a tick adds one; oDsCRcategory holds only the ticked.
        [Fact]
        public void CRCategory_MultiFlagsPreselectedAndTicked()
        {
            Rows("CR_CATEGORY_MSTR", "(CATEGORY_ID, CATEGORY_DESCR) VALUES (1, 'Design'), (2, 'Safety'), (3, 'Cost')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            // Multi mode is switched on and the preselected ids are set on the object before
            // Get_CRCategory. The dialog reads them when it opens.
            oSearch.bForMultySearch = true;
            // "1" preselects Design. The script ticks only id 3 (Cost) in the ICHK column, and the
            // expected result lists both, so the preselection survives the tick.
            oSearch.sSelectedCodesIDs = "1";
            int iId = 0;
            string sDescr = "";
            Dialog.When<frmSelectCRCategory>(f => { Dialog.Tick(f, "xtlCRCategory", "CATEGORY_ID", 3, "ICHK"); Dialog.Click(f, "btnSelect"); });
            // In multi mode the result is read from oDsCRcategory. The ref iId and sDescr are
            // passed but not checked.
            oSearch.Get_CRCategory(ref iId, ref sDescr, ref sErr);
            Dialog.Check();
            Assert.Equal("Cost,Design", Col(oSearch.oDsCRcategory, "CATEGORY_DESCR"));
        }

        // Get_CauseCode: typed description filters; the cause comes back.
        [Fact]
        public void CauseCode_FilteredAndPicked()
        {
            Rows("CAUSE_CODE_MSTR", "(CAUSE_ID, CAUSE_CODE, CAUSE_DESC) VALUES (1, 'DES', 'Design error'), (2, 'CLI', 'Client request')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            // No row is picked. The expected CLI is the only row whose description contains
            // "client" regardless of case, so Select hands back what the filter leaves.
            Dialog.When<frmCauseCodeSearch>(f => { Dialog.Type(f, "txtDesc", "client"); Dialog.Click(f, "tsbtnSelect"); });
            oSearch.Get_CauseCode(ref oDs, ref sErr);
            Dialog.Check();
            Assert.Equal("CLI", Col(oDs, "CAUSE_CODE"));
        }

        // Get_ChangeReason: the picked reason comes back.
        [Fact]
        public void ChangeReason_Picked()
        {
            Rows("CHANGE_REASON_MSTR", "(REASON_ID, REASON_CODE, REASON_DESC) VALUES (1, 'COST', 'Cost saving'), (2, 'SAFE', 'Safety')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            // The row is picked by its REASON_CODE value, not by id. The expected description
            // comes from the same row.
            Dialog.When<frmChangeReasonSearch>(f => { Dialog.Pick(f, "xtlList", "REASON_CODE", "SAFE"); Dialog.Click(f, "tsbtnSelect"); });
            oSearch.Get_ChangeReason(ref oDs, ref sErr);
            Dialog.Check();
            Assert.Equal("Safety", Col(oDs, "REASON_DESC"));
        }

        // Get_ChangeRequestNarration: typed text, Search, the picked narration.
        [Fact]
        public void ChangeRequestNarration_SearchedAndPicked()
        {
            Rows("CHG_REQ_NARR_MSTR", "(REQ_ID, REQ_NARRATION) VALUES (1, 'Client request'), (2, 'Clash found'), (3, 'Vendor data')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmChangeRequestNarration>(f =>
            {
                // "cl" matches "Client request" and "Clash found" but not "Vendor data", so two
                // rows are expected after Search.
                Dialog.Type(f, "txtChangeNarration", "cl");
                Dialog.Click(f, "tsbtnSearch");
                iShown = Dialog.Shown(f, "xtlCRNM");
                Dialog.Pick(f, "xtlCRNM", "REQ_ID", 2);
                Dialog.Click(f, "tsbtnSelect");
            });
            oSearch.Get_ChangeRequestNarration(ref oDs, ref sErr);
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("Clash found", Col(oDs, "REQ_NARRATION"));
        }

        // Get_ActionPoint: look-for text, Search, the picked action point.
        [Fact]
        public void ActionPoint_SearchedAndPicked()
        {
            Rows("ACTION_POINT_MASTER", "(ACTION_POINT_ID, ACTION_POINT_DESC) VALUES (1, 'Review drawing'), (2, 'Revise schedule'), (3, 'Order steel')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmActionPointsSearch>(f =>
            {
                // "re" occurs in "Review" and "Revise" when case is ignored, but not in "Order
                // steel", so two action points remain.
                Dialog.Type(f, "tsbCmbLookFor", "re");
                Dialog.Click(f, "btnSearch");
                iShown = Dialog.Shown(f, "xtlActionPtSearch");
                Dialog.Pick(f, "xtlActionPtSearch", "ACTION_POINT_ID", 2);
                Dialog.Click(f, "tslSelect");
            });
            oSearch.Get_ActionPoint(ref oDs, ref sErr);
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("Revise schedule", Col(oDs, "ACTION_POINT_DESC"));
        }

        /// <summary>
        /// Three MOMs. Only MOM-1 has action items: 11 with STATUS 0 and 12 with STATUS 1. Item 12
        /// has actionee jdoe, whose USER_MSTR row supplies the name "John Doe" expected later.
        /// </summary>
        private static void Moms()
        {
            Rows("MOM_MASTER", "(MOM_ID, MOM_REF_NO, STATUS) VALUES (1, 'MOM-1', 1), (2, 'MOM-2', 0), (3, 'MOM-3', 0)");
            Rows("MOM_DETAILS", "(ITEM_ID, MOM_ID, ITEM_DESCRIPTION, ACT_REQ, STATUS) VALUES (11, 1, 'Issue layout', 'Yes', 0), (12, 1, 'Freeze P&ID', 'Yes', 1)");
            Rows("MOM_AI_ACTIONEE", "(ITEM_ID, MOM_ID, ACTIONEE) VALUES (12, 1, 'jdoe')");
            Rows("USER_MSTR", "(LOGIN_NAME, USER_NAME, USER_ID) VALUES ('jdoe', 'John Doe', 5)");
        }

        // Get_MOM(roDs, false): a MOM, then one of its action items; the item, its status text and actionees are merged into the caller's DataSet.
        [Fact]
        public void Mom_ActionItemMergedIntoCallersDataSet()
        {
            Moms();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            // A fresh non-null DataSet is passed because the result is merged into the caller's
            // DataSet, not returned as a new one.
            DataSet oDs = new DataSet();
            int iItems = 0;
            Dialog.When<frmSelectMOM>(f =>
            {
                Dialog.Pick(f, "xtlSelectMom", "MOM_REF_NO", "MOM-1");
                // The items dialog opens from the MOM dialog. Its script is registered inside the
                // outer script before toolStripButton1 is clicked.
                Dialog.When<frmMOMSearching>(g =>
                {
                    // Both items of MOM-1 are expected, whatever their status.
                    iItems = Dialog.Shown(g, "xtlSearchingMom");
                    Dialog.Pick(g, "xtlSearchingMom", "ITEM_ID", 12);
                    Dialog.Click(g, "tsbSelect");
                });
                Dialog.Click(f, "toolStripButton1");
            });
            Assert.Equal(1, oSearch.Get_MOM(ref oDs, false, ref sErr));
            Dialog.Check();
            Assert.Equal(2, iItems);
            Assert.Equal("Freeze P&ID", Col(oDs, "ITEM_DESCRIPTION"));
            // Item 12 has STATUS 1, and its status text is expected as "APPROVED".
            Assert.Equal("APPROVED", Col(oDs, "ITEM_STATUS"));
            Assert.Equal("John Doe", Col(oDs, "USER_NAME", null, 1));
        }

        // Get_MOM(roDs, true): the selected MOMs are added as a table to the caller's DataSet.
        [Fact]
        public void Mom_MultiAddsTheSelectedMomsAsATable()
        {
            Moms();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = new DataSet();
            Dialog.When<frmSelectMOM>(f =>
            {
                Dialog.Pick(f, "xtlSelectMom", "MOM_REF_NO", "MOM-1");
                // MOM-3 is added to the selection of MOM-1 by passing true. MOM-2 is left unpicked
                // and must not appear in the added table.
                Dialog.Pick(f, "xtlSelectMom", "MOM_REF_NO", "MOM-3", true);
                Dialog.Click(f, "toolStripButton1");
            });
            oSearch.Get_MOM(ref oDs, true, ref sErr);
            Dialog.Check();
            Assert.Equal("MOM-1,MOM-3", Col(oDs, "MOM_REF_NO"));
        }
        #endregion

        #region Transmittals, transmittal types, submittals, lifecycle statuses
        // Get_Transmittal(roDs, null): modal; the picked transmittal comes back in roDs, also after the To list is cancelled.
        [Fact]
        public void Transmittal_ModalPickComesBack()
        {
            Transmittals();
            Rows("USER_PERSONAL_SETTINGS", null); // no stored choice: the advanced panel opens
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSearchTransmittal>(f =>
            {
                // All three transmittals are counted before any click, so the dialog is expected
                // to search when it opens.
                iShown = Dialog.Shown(f, "grdTransSearch");
                // The user-list dialog opened by btnTo is cancelled. The pick that follows must
                // still come back, which is what this step proves.
                Dialog.When<frmUserList>(u => Dialog.Click(u, "tsbtnCancel"));
                Dialog.Click(f, "btnTo");
                Dialog.Check();
                Dialog.Pick(f, "grdTransSearch", "TRANS_ID", 2);
                Dialog.Click(f, "tsbtnSelect");
            });
            Assert.Equal(1, oSearch.Get_Transmittal(ref oDs, null, ref sErr));
            Dialog.Check();
            Assert.Equal(3, iShown);
            Assert.Equal("TR-2", Col(oDs, "TRANS_REF_NO"));
            // ORDER_NO comes from ORDER_MASTER row 5, matched to the transmittal's PROJECT_ID.
            Assert.Equal("P-5", Col(oDs, "ORDER_NO"));
        }

        // Get_Transmittal(roDs, MDI parent, order, creator, category, status): an MDI child that searches at once for the
        // preset creator, project, category and status (true: not released); nothing comes back in roDs.
        [Fact]
        public void Transmittal_MdiPresetSearchRunsAtOnce()
        {
            Transmittals();
            // After these changes, category 1 holds TR-1 (admin, status 0), TR-2 (admin, status 1)
            // and TR-4 (bob, status 0). Preset admin, category 1 and true leave only TR-1, hence
            // one shown row.
            Db.Exec("UPDATE TRANSMITTAL_MST SET TRANS_CATEGORY = 1 WHERE TRANS_ID IN (1, 2)");
            Db.Exec("INSERT INTO TRANSMITTAL_MST (TRANS_ID, TRANS_REF_NO, PROJECT_ID, TRANS_CATEGORY, TRANS_STATUS, CREATED_BY) VALUES (4, 'TR-4', 5, 1, 0, 'bob')");
            Rows("TRANSMITTAL_CATEGORY", "(TC_ID, TC_DESC) VALUES (0, 'General'), (1, 'Submittal'), (2, 'Other')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0;
            // The parent must be an MDI container and shown, so that the search form opens as its
            // child. The using block disposes it when the test ends.
            using (Form oParent = new Form { IsMdiContainer = true })
            {
                oParent.Show();
                // The MDI child is not modal, so the script closes it itself after picking.
                Dialog.When<frmSearchTransmittal>(f => { iShown = Dialog.Shown(f, "grdTransSearch"); Dialog.Pick(f, "grdTransSearch", "TRANS_ID", 1); f.Close(); });
                // The call returns 1 even though nothing is handed back in oDs, as the null
                // assertion below expects.
                Assert.Equal(1, oSearch.Get_Transmittal(ref oDs, oParent, 5, "admin", 1, true, ref sErr));
                // Raises Application.Idle inside the using block, so it is handled while the
                // parent form is still open and before Check reports the script.
                Application.RaiseIdle(System.EventArgs.Empty);
                Dialog.Check();
            }
            Assert.Equal(1, iShown);
            Assert.Null(oDs);
        }

        // Get_Transmittal_Info, multi: the caller's ids come ticked, a tick adds one; the ticked rows come back.
        [Fact]
        public void TransmittalInfo_MultiKeepsPreselectedAndTicked()
        {
            Transmittals();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            oSearch.bForMultySearch = true;
            // "1" preselects TR-1. The script ticks TR-3 in the CHK column, and TR-2 must stay out
            // of the returned rows.
            oSearch.sSelectedCodes = "1";
            DataSet oDs = null;
            Dialog.When<frmSearchTransmittal>(f => { Dialog.Tick(f, "grdTransSearch", "TRANS_ID", 3, "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            oSearch.Get_Transmittal_Info(ref oDs, 1, ref sErr);
            Dialog.Check();
            Assert.Equal("TR-1,TR-3", Col(oDs, "TRANS_REF_NO"));
        }

        // Get_Transmittal_Info(roDs, 0): Select opens the transmittal through the caller's oIShowObj instead of returning.
        [Fact]
        public void TransmittalInfo_NotForReturn_OpensThePickedTransmittal()
        {
            Transmittals();
            ShowObj oShow = new ShowObj();
            // The viewer is set on oTools before CommomSearch is constructed from it.
            oTools.oIShowObj = oShow;
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            bool bStillOpen = false;
            // Visibility is read right after Select. True means the dialog stays open after
            // handing the transmittal to the viewer.
            Dialog.When<frmSearchTransmittal>(f => { Dialog.Pick(f, "grdTransSearch", "TRANS_ID", 3); Dialog.Click(f, "tsbtnSelect"); bStillOpen = f.Visible; });
            oSearch.Get_Transmittal_Info(ref oDs, 0, ref sErr);
            Dialog.Check();
            Assert.Equal("T3;", oShow.sCalls);
            Assert.True(bStillOpen);
        }

        private static void TransTypes()
        {
            // Types T1 and T2 have category 0 and T3 has category 1. Project 5 is linked to T1 and
            // T3 only, so T2 belongs to no project until a test adds one.
            Rows("TRANSMITTAL_TYPE_MSTR", "(TRANS_TYPE_ID, TRANS_CODE, TRANS_DESC, CATEGORY) VALUES (1, 'T1', 'For review', 0), (2, 'T2', 'For info', 0), (3, 'T3', 'Submittal', 1)");
            Rows("ORDER_MASTER", "(ORDER_ID, ORDER_NO) VALUES (5, 'P-5')");
            Rows("ORDER_TRANSMITTAL_TYPES", "(ORDER_ID, TRANS_TYPE_CODE) VALUES (5, 'T1'), (5, 'T3')");
            Rows("ORDER_LCS", null);
        }

        // Get_TransType(order id, …) outside transmittals: the project's types of the category.
        [Fact]
        public void TransType_OfTheProjectAndCategory()
        {
            TransTypes();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            // Category 0 with project "5" leaves only T1, since T3 has category 1 and T2 is not
            // the project's. Select without a pick then returns that single row.
            oSearch.Category = 0;
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSelectTransmittalType>(f => { iShown = Dialog.Shown(f, "xtlList"); Dialog.Click(f, "tsbtnSelect"); });
            oSearch.Get_TransType("5", ref oDs, ref sErr);
            Dialog.Check();
            Assert.Equal(1, iShown);
            Assert.Equal("T1", Col(oDs, "TRANS_CODE"));
        }

        // Get_TransType for a report: several types, the caller's "|id|" list comes ticked.
        [Fact]
        public void TransType_ForReportPreselectedIds()
        {
            TransTypes();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            // Ids are written between pipes. "|2|3|" preselects T2 and T3, and Select without any
            // tick is expected to return exactly those.
            string sIds = "|2|3|";
            Dialog.When<frmSelectTransmittalType>(f => Dialog.Click(f, "tsbtnSelect"));
            oSearch.Get_TransType(ref oDs, ref sIds, ref sErr, true, "");
            Dialog.Check();
            Assert.Equal("T2,T3", Col(oDs, "TRANS_CODE"));
        }

        // Get_TransType(order id, …) from a project: the project-based dialog lists the project's types; the picked row comes back.
        [Fact]
        public void TransType_ProjectBasedDialogPick()
        {
            TransTypes();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            // CalledFromProject switches Get_TransType to the project-based dialog
            // frmSelectProjectBasedTransmittalType.
            oSearch.CalledFromProject = true;
            DataSet oDs = null;
            Dialog.When<frmSelectProjectBasedTransmittalType>(f => { Dialog.Pick(f, "grdTransmittalType", "TRANS_CODE", "T3"); Dialog.Click(f, "btnSelect"); });
            oSearch.Get_TransType("5", ref oDs, ref sErr);
            Dialog.Check();
            Assert.Equal("T3", Col(oDs, "TRANS_CODE"));
            Assert.Equal("P-5", Col(oDs, "ORDER_NO"));
        }

        // Get_TransType(roDs) for a transmittal: the project-based dialog over every project's types; the picked row comes back.
        [Fact]
        public void TransType_ForTransmittalEveryProjectsTypes()
        {
            TransTypes();
            // Project 6 gets type T2. Picking ORDER_ID 6 therefore identifies that single
            // project/type row, which comes back as T2 with P-6.
            Db.Exec("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO) VALUES (6, 'P-6')");
            Db.Exec("INSERT INTO ORDER_TRANSMITTAL_TYPES (ORDER_ID, TRANS_TYPE_CODE) VALUES (6, 'T2')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            oSearch.CalledFromTransmittal = true;
            DataSet oDs = null;
            Dialog.When<frmSelectProjectBasedTransmittalType>(f => { Dialog.Pick(f, "grdTransmittalType", "ORDER_ID", 6); Dialog.Click(f, "btnSelect"); });
            oSearch.Get_TransType(ref oDs, ref sErr);
            Dialog.Check();
            Assert.Equal("T2", Col(oDs, "TRANS_CODE"));
            Assert.Equal("P-6", Col(oDs, "ORDER_NO"));
        }

        // Get_TransType(order id, …) from the transmittal workspace: a project with one type (no statuses) gets it with no dialog, Category forced to 0.
        [Fact]
        public void TransType_SingleProjectTypeTakenWithoutDialog()
        {
            TransTypes();
            // Leaves project 5 with T1 as its only type. ORDER_RESOURCES lists admin on project 5.
            Db.Exec("DELETE FROM ORDER_TRANSMITTAL_TYPES WHERE TRANS_TYPE_CODE = 'T3'");
            Rows("ORDER_RESOURCES", "(ORDER_ID, LOGIN_NAME) VALUES (5, 'admin')");
            CommomSearch oSearch = new CommomSearch(ref oTools);
            oSearch.CalledFromTransmittal = true;
            oSearch.CalledFromTransmittal_WS_CRTRNS = true;
            // Category is set to 1 beforehand so the assertion below can show the call resets it
            // to 0.
            oSearch.Category = 1;
            DataSet oDs = null;
            // No Dialog.When script is registered and Check is not called. The result must come
            // back without any dialog being shown.
            Assert.Equal(1, oSearch.Get_TransType("5", ref oDs, ref sErr));
            Assert.Equal("T1", Col(oDs, "TRANS_CODE"));
            Assert.Equal(0, oSearch.Category);
        }

        // Get_Submittal: submittals of a known type; Select opens the picked one through oIShowObj and hands nothing back;
        // the grid layout written on close (hidden column, sort order) is read on the next open.
        [Fact]
        public void Submittal_OpenedAndGridLayoutKept()
        {
            Rows("ORDER_MASTER", "(ORDER_ID, ORDER_NO) VALUES (5, 'P-5')");
            Rows("TRANSMITTAL_TYPE_MSTR", "(TRANS_TYPE_ID, TRANS_CODE, TRANS_DESC, CATEGORY) VALUES (1, 'SUB', 'Submittal', 1)");
            // S-9 has type XXX, which is not in TRANSMITTAL_TYPE_MSTR. Only S-7 and S-8 are
            // expected in the grid.
            Rows("SUBMITTAL_MST", "(SUBMITTAL_ID, SUBMITTAL_REF_NO, SUBMITTAL_TYPE, ORDER_ID) VALUES (7, 'S-7', 'SUB', 5), (8, 'S-8', 'SUB', 5), (9, 'S-9', 'XXX', 5)");
            // The layout file sits in the application's startup folder. It is deleted before the
            // first open and again in finally, so no layout from another run is read.
            string sLayout = System.IO.Path.Combine(Application.StartupPath, "SubmittalSearchGridView.XML");
            System.IO.File.Delete(sLayout);
            ShowObj oShow = new ShowObj();
            oTools.oIShowObj = oShow;
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSubmittalSearch>(f =>
            {
                iShown = Dialog.Shown(f, "grdSubmittal");
                Dialog.Pick(f, "grdSubmittal", "SUBMITTAL_ID", 8);
                Dialog.Click(f, "tsbSelect");
                // After Select, the script hides the gcCompletedBy column and clicks the ref-no
                // header twice, so S-8 sorts before S-7. Then it cancels. The second open checks
                // that both changes were kept.
                Dialog.Field<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcCompletedBy").Visible = false;
                Dialog.ClickHeader(f, "grdSubmittal", "SUBMITTAL_REF_NO");
                Dialog.ClickHeader(f, "grdSubmittal", "SUBMITTAL_REF_NO");
                Dialog.Click(f, "tblCancel");
            });
            try
            {
                oSearch.Get_Submittal(ref oDs, null, ref sErr);
                Dialog.Check();
                // The flag starts true, so a false reading can only come from the stored layout
                // hiding the column.
                bool bShownAgain = true;
                string sFirst = null;
                Dialog.When<frmSubmittalSearch>(f =>
                {
                    bShownAgain = Dialog.Field<DevExpress.XtraGrid.Columns.GridColumn>(f, "gcCompletedBy").Visible;
                    sFirst = System.Convert.ToString(Dialog.Field<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gvSubmittal").GetDataRow(0)["SUBMITTAL_REF_NO"]);
                });
                // The second open has no Select. oDs stays null after both calls, since Select
                // only opens the submittal through the viewer.
                oSearch.Get_Submittal(ref oDs, null, ref sErr);
                Dialog.Check();
                // iShown was set only by the first script, so it still reports the first open's
                // count.
                Assert.Equal(2, iShown);
                Assert.Equal("S8/0;", oShow.sCalls);
                Assert.Null(oDs);
                Assert.False(bShownAgain);
                Assert.Equal("S-8", sFirst);
            }
            finally { System.IO.File.Delete(sLayout); }
        }

        private static void Statuses()
        {
            // Four statuses with STATUS_TYPE 0, 1, 1 and 2. Only R1 carries a revision series, 4,
            // which REV_SERIES_HDR_MST names "Numeric".
            Rows("LIFECYCLE_STATUS_MASTER", "(STATUS_CODE, STATUS_DESC, STATUS_TYPE, REV_SERIES_ID, USE_EXT_REV_SERIES) VALUES " +
                "('W1', 'In work', 0, NULL, 1), ('R1', 'For review', 1, 4, 0), ('R2', 'For approval', 1, NULL, 1), ('F1', 'As built', 2, NULL, 1)");
            Rows("ORDER_LCS", null);
            Rows("REV_SERIES_HDR_MST", "(REV_SERIES_ID, DESCR) VALUES (4, 'Numeric')");
            // A single CONFIG_DOC row with ALLOW_STATUS_INDPNDNT_LCS 0.
            Rows("CONFIG_DOC", "(ALLOW_STATUS_INDPNDNT_LCS) VALUES (0)");
        }

        // Get_LifeCycleStatus(release category, …): only released statuses are listed, a typed code filters them; Select
        // with no row warns and stays open; the pick comes back with its revision series, DialogResult OK.
        [Fact]
        public void LifeCycleStatus_ReleasedStatusPicked()
        {
            Statuses();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            DataSet oDs = null;
            int iShown = 0, iFiltered = 0;
            bool bOpenAfterWarning = false;
            // Collects the message texts shown during the call in a list the test owns. The
            // finally below resets Dialog.Messages so later tests don't record into it.
            System.Collections.Generic.List<string> lMessages = Dialog.Messages = new System.Collections.Generic.List<string>();
            Dialog.When<frmLifecycleStatusSearch>(f =>
            {
                // Two rows are expected, the two statuses with STATUS_TYPE 1.
                iShown = Dialog.Shown(f, "xtlLCSsearch");
                // "X" matches no code. Select then has no row to return, which triggers the single
                // expected warning M_2753.
                Dialog.Type(f, "txtLCSCode", "X");
                Dialog.Click(f, "tsbSearch");
                Dialog.Click(f, "tsbSelect");
                bOpenAfterWarning = f.Visible;
                Dialog.Type(f, "txtLCSCode", "R1");
                Dialog.Click(f, "tsbSearch");
                // "R1" filters the list down to one row before it is picked.
                iFiltered = Dialog.Shown(f, "xtlLCSsearch");
                Dialog.Pick(f, "xtlLCSsearch", "STATUS_CODE", "R1");
                Dialog.Click(f, "tsbSelect");
            });
            try { oSearch.Get_LifeCycleStatus(2, 1, 0, ref oDs, ref sErr); }
            finally { Dialog.Messages = null; }
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal(new[] { WMsg.MsgManager.GetMessage("M_2753") }, lMessages);
            Assert.True(bOpenAfterWarning);
            Assert.Equal(1, iFiltered);
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);
            Assert.Equal("For review", Col(oDs, "STATUS_DESC"));
            // The revision series comes back as the string "4", with its description joined from
            // REV_SERIES_HDR_MST.
            Assert.Equal("4", Col(oDs, "REV_SERIES_ID"));
            Assert.Equal("Numeric", Col(oDs, "DESCR"));
        }

        // Get_LifeCycleStatus, multi from the document search: the caller's codes come ticked, a tick adds one and stays
        // through a typed filter.
        [Fact]
        public void LifeCycleStatus_DocSearchMultiKeepsPreselectedAndTicked()
        {
            Statuses();
            CommomSearch oSearch = new CommomSearch(ref oTools);
            oSearch.bForMultySearch = true;
            // "R1" preselects R1. The script ticks R2 in the SELECTED column.
            oSearch.sSelectedCodes = "R1";
            oSearch.iCalledFromDocSearch = 1;
            DataSet oDs = null;
            Dialog.When<frmLifecycleStatusSearch>(f =>
            {
                Dialog.Tick(f, "xtlLCSsearch", "STATUS_CODE", "R2", "SELECTED");
                // "R" is typed without a Search. R1 and R2 both match it anyway, so the expected
                // "R1,R2" shows ticks kept through the typed filter.
                Dialog.Type(f, "txtLCSCode", "R");
                Dialog.Click(f, "tsbSelect");
            });
            oSearch.Get_LifeCycleStatus(2, 1, 0, ref oDs, ref sErr);
            Dialog.Check();
            Assert.Equal("R1,R2", Col(oDs, "STATUS_CODE"));
        }
        #endregion

        #region Public forms callers open themselves
        // _frmSrchDCN: the ref-no criterion narrows the search; Exit hands back null.
        [Fact]
        public void SrchDCN_RefNoFiltersAndExitReturnsNull()
        {
            Rows("DOC_INFO", "(IDOC_ID, INT_REV_NO, DOC_NO) VALUES (10, 0, 'D-10')");
            // "DCN-1" matches DCN-1 and DCN-12 but not DCN-2, so two rows are expected after
            // Search.
            Rows("DCN_MST", "(DCN_ID, DCN_REF_NO, STATUS, IDOC_ID) VALUES (1, 'DCN-1', 0, 10), (2, 'DCN-2', 0, 10), (12, 'DCN-12', 0, 10)");
            _frmSrchDCN frm = new _frmSrchDCN(ref oTools);
            int iShown = 0;
            Dialog.When<_frmSrchDCN>(f =>
            {
                Dialog.Type(f, "txtDCNrefNo", "DCN-1");
                Dialog.Click(f, "btnSearch");
                iShown = Dialog.Shown(f, "xtlDCNSearch");
                Dialog.Click(f, "btnExit");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            // Exit closes the form without a pick, and the form's coDs is expected to be null.
            Assert.Null(frm.coDs);
        }

        // frmApprovalStatusCodeMapping, customer mode: OK rewrites the customer's mapping with the rows.
        [Fact]
        public void ApprovalStatusCodeMapping_OkRewritesTheCustomersMapping()
        {
            // The customer C1 / origin 9 starts with one mapping, OLD. After OK it must hold only
            // A and B.
            Rows("CUSTOMER_APPR_MAP", "(CUSTOMER_CODE, ORIGIN_ID_CUSTOMER, APP_STAT_ID, APP_STAT_CODE, DESCRIPTION) VALUES ('C1', 9, 5, 'OLD', 'Old code')");
            DataSet oDs = new DataSet();
            DataTable oDt = oDs.Tables.Add();
            // Input columns for the form. CAC is expected to land in CLIENT_CODE and FAC in
            // FIRST_ANTICIPATED. Row A (CAC "CA", FAC "1") is therefore the only first-anticipated
            // row.
            foreach (string s in new[] { "APP_STAT_ID", "APP_STAT_CODE", "DESCRIPTION", "CAC", "RESPONSE_VALUE", "FAC", "REQ" }) oDt.Columns.Add(s);
            oDt.Rows.Add("1", "A", "Approved", "CA", "100", "1", "0");
            oDt.Rows.Add("2", "B", "Comments", "CB", "50", "0", "1");
            string sCode = "C1", sOrigin = "9";
            // Customer code and origin are passed by ref as strings. They select which mapping
            // rows are rewritten.
            frmApprovalStatusCodeMapping frm = new frmApprovalStatusCodeMapping(ref oTools, ref oDs, ref sCode, ref sOrigin);
            Dialog.When<frmApprovalStatusCodeMapping>(f => Dialog.Click(f, "btnOk"));
            frm.ShowDialog();
            Dialog.Check();
            Assert.True(frm.bClickOk);
            DataSet oDsMap = null;
            string sMsg = "";
            // Reads the rows back for C1 and origin 9 after the form has closed.
            oTools.GetData(oTools.Native, new[] { "*,SELECT APP_STAT_CODE, CLIENT_CODE, FIRST_ANTICIPATED FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE = 'C1' AND ORIGIN_ID_CUSTOMER = 9" }, ref oDsMap, ref sMsg);
            Assert.Equal("A,B", Col(oDsMap, "APP_STAT_CODE"));
            // Filtered to FIRST_ANTICIPATED = 1, which only row A has, so CLIENT_CODE must be
            // "CA".
            Assert.Equal("CA", Col(oDsMap, "CLIENT_CODE", "FIRST_ANTICIPATED = 1"));
        }

        // frmSearchMailTemplate (category 3) and frmSearchProjResMailTemplate (category 5): each lists its own templates; the pick sets code and id.
        [Fact]
        public void MailTemplates_EachListsItsCategoryAndHandsBackThePick()
        {
            // Category 3 has COR1 and COR2, and category 5 has RES1. The two forms must list two
            // rows and one row.
            Rows("TRANS_MAIL_TMPL_MSTR", "(TRANS_MAIL_TMPL_ID, CODE, DESCRIPTION, CATEGORY) VALUES (1, 'COR1', 'Letter', 3), (2, 'COR2', 'Memo', 3), (3, 'RES1', 'Welcome', 5)");
            frmSearchMailTemplate frm = new frmSearchMailTemplate(ref oTools);
            int iShown = 0;
            Dialog.When<frmSearchMailTemplate>(f => { iShown = Dialog.Shown(f, "gcMailTemplate"); Dialog.Pick(f, "gcMailTemplate", "CODE", "COR2"); Dialog.Click(f, "btnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("COR2", frm.sTemplateCode);
            Assert.Equal(2, frm.iTemplateID);
            frmSearchProjResMailTemplate frmRes = new frmSearchProjResMailTemplate(ref oTools);
            // In the project-resource form the select button is button2. iShown is reused, so it
            // now holds this form's count.
            Dialog.When<frmSearchProjResMailTemplate>(f => { iShown = Dialog.Shown(f, "gcMailTemplate"); Dialog.Pick(f, "gcMailTemplate", "CODE", "RES1"); Dialog.Click(f, "button2"); });
            frmRes.ShowDialog();
            Dialog.Check();
            Assert.Equal(1, iShown);
            Assert.Equal(3, frmRes.iTemplateID);
        }

        // frmSelectResponse, multi: the caller's responses come ticked, obsolete ones are left out, a tick adds one.
        [Fact]
        public void SelectResponse_MultiKeepsPreselectedAndTicked()
        {
            // Response 4 is flagged IS_OBSOLETE, so three of the four responses are expected in
            // the grid.
            Rows("RESPONSE_MASTER", "(RESPONSE_ID, RESPONSE_CODE, RESPONSE, IS_OBSOLETE) VALUES (1, 'A', 'Accepted', 0), (2, 'R', 'Rejected', 0), (3, 'C', 'Commented', 0), (4, 'O', 'Old', 1)");
            frmSelectResponse frm = new frmSelectResponse(ref oTools);
            frm.bIsMultySelect = true;
            frm.oDsSelected = new DataSet();
            // The preselection table's columns are added as RESPONSE then RESPONSE_CODE.
            // Rows.Add("Accepted", "A") therefore fills them in that order.
            frm.oDsSelected.Tables.Add().Columns.Add("RESPONSE");
            frm.oDsSelected.Tables[0].Columns.Add("RESPONSE_CODE");
            frm.oDsSelected.Tables[0].Rows.Add("Accepted", "A");
            int iShown = 0;
            // Ticking id 3 adds C to the preselected A. oDsSelected is then read back as the
            // result.
            Dialog.When<frmSelectResponse>(f => { iShown = Dialog.Shown(f, "grdResponse"); Dialog.Tick(f, "grdResponse", "RESPONSE_ID", 3, "SELECTED"); Dialog.Click(f, "btnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(3, iShown);
            Assert.Equal("A,C", Col(frm.oDsSelected, "RESPONSE_CODE"));
        }

        // frmSelectReportTemplate: the typed name narrows the list; the picked template comes back in oDsLocal.
        [Fact]
        public void SelectReportTemplate_SearchedAndPicked()
        {
            // "Month" matches Monthly and Month end but not Weekly. Picking id 2 returns
            // TEMPLATE_FILE_ID 12, as text.
            Rows("REPORT_TEMPLATE_MASTER", "(TEMPLATE_ID, TEMPLATE_NAME, TEMPLATE_FILE_ID) VALUES (1, 'Monthly', 11), (2, 'Month end', 12), (3, 'Weekly', 13)");
            DataSet oDs = null;
            // oDs is passed by ref into the constructor, but the test reads the pick from the
            // form's oDsLocal.
            frmSelectReportTemplate frm = new frmSelectReportTemplate(ref oTools, ref oDs);
            int iShown = 0;
            Dialog.When<frmSelectReportTemplate>(f =>
            {
                Dialog.Type(f, "tstSearch", "Month");
                Dialog.Click(f, "tsbSearch");
                iShown = Dialog.Shown(f, "xtlTemplate");
                Dialog.Pick(f, "xtlTemplate", "TEMPLATE_ID", 2);
                Dialog.Click(f, "tsbSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("12", Col(frm.oDsLocal, "TEMPLATE_FILE_ID"));
        }

        // frmTableViewsSelection: each table/view once; the picked one comes back with DialogResult OK.
        [Fact]
        public void TableViewsSelection_DistinctViewsAndPick()
        {
            // V_DOCS is stored twice but must be listed once, so two rows are expected.
            Rows("REPORT_TABLE_VIEW_FIELDS", "(TABLE_VIEW) VALUES ('V_DOCS'), ('V_DOCS'), ('V_TRANS')");
            frmTableViewsSelection frm = new frmTableViewsSelection(ref oTools);
            int iShown = 0;
            Dialog.When<frmTableViewsSelection>(f => { iShown = Dialog.Shown(f, "grdTableView"); Dialog.Pick(f, "grdTableView", "TABLE_VIEW", "V_TRANS"); Dialog.Click(f, "btnSelect"); });
            // The result of ShowDialog itself is kept, to check that Select closes the form with
            // OK.
            DialogResult eResult = frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal(DialogResult.OK, eResult);
            Assert.Equal("V_TRANS", frm.sView);
        }
        #endregion
    }
}
