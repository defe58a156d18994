/*
 * Drives CommomSearch's picker methods and several public search forms against a test database,
 * and also calls the jobs that open no dialog: the recent-value cache, saved searches and
 * SelectDistinct. A typical test clears and seeds its tables with Db.Exec, then queues with
 * Dialog.When the typing, picks, ticks and clicks for the modal form that the next call opens. It
 * then makes the call, runs Dialog.Check, and asserts on the return code, on the datasets and ref
 * values handed back, and on counts captured inside the dialog. Each test gets fresh oTools,
 * oSearch and sErr from the constructor, which also empties the local data folder. The database is
 * shared, so tests that seed a table first delete its rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using static Search.Tests.Result;

namespace Search.Tests
{
    /// <summary>Document, template and classification jobs, part masters and the jobs with no dialog
    /// (search-value cache, saved searches, SelectDistinct), each started through its CommomSearch method; and the
    /// public forms of this area that callers open themselves.</summary>
    public class JobsDocumentsTests
    {
        /// <summary>
        /// Built by Db.NewTools for each test, because xUnit creates a new instance of the class
        /// per test, so a setting changed here never reaches another test.
        /// </summary>
        private Shared.Tools oTools = Db.NewTools();
        /// <summary>
        /// Created in the constructor only after the local data folder has been reset. Every test
        /// that starts a job goes through this one object, and its switches (bShowAllGen,
        /// bIsWrench, bForMultySearch and the others) stay set for the rest of that test.
        /// </summary>
        private CommomSearch oSearch;
        /// <summary>
        /// Passed by ref to every call that reports an error. The tests assert return codes and
        /// results, never this text.
        /// </summary>
        private string sErr = "";

        /// <summary>
        /// Runs before every test, so each test starts with an empty local data folder and a new
        /// CommomSearch over it.
        /// </summary>
        public JobsDocumentsTests()
        {
            // Points the tools' local data folder at a subfolder of the temp directory that only
            // this class uses. The other-login tests copy this path so that both users share one
            // folder.
            oTools.LocalUserAppDataPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "JobsDocumentsTests");
            // Deletes the folder and everything in it, so recent search values left by an earlier
            // test or run cannot appear in the exact-list assertions of the cache tests. The
            // folder is not recreated here.
            if (System.IO.Directory.Exists(oTools.LocalUserAppDataPath)) System.IO.Directory.Delete(oTools.LocalUserAppDataPath, true);
            // The tools object is passed by ref, and from here on every job in the test runs
            // against the folder set just above.
            oSearch = new CommomSearch(ref oTools);
        }

        #region Helpers
        /// <summary>The sorted values of a field (of the rows matching sFilter), comma separated.</summary>

        private static int Nodes(object frm, string sTree) { return Dialog.Field<TreeList>(frm, sTree).Nodes.Count; }

        /// <summary>
        /// Seeds six genealogy nodes. Keys 1 to 4 have object type 0 and source 0: 2 and 4 sit
        /// under 1, and 3 sits under 2. Key 5 comes from source 1, and key 6 has object type 7. The
        /// genealogy tests count which of these the dialog shows.
        /// </summary>
        private static void Genealogy()
        {
            // Clears the table first so the seeded keys are the only ones present and the
            // shown-node counts are exact.
            Db.Exec("DELETE FROM GENEALOGY");
            // GENEALOGY_STRING holds each node's full path, for example 'Docs/Mech/Pumps' for key
            // 3, and the tests expect exactly this string back when a node is picked.
            Db.Exec("INSERT INTO GENEALOGY (GENO_KEY, PARENT_GENO_KEY, GENO_NAME, GENEALOGY_STRING, OBJECT_TYPE, GENO_SOURCE) VALUES " +
                "(1, NULL, 'Docs', 'Docs', 0, 0), (2, 1, 'Mech', 'Docs/Mech', 0, 0), (3, 2, 'Pumps', 'Docs/Mech/Pumps', 0, 0), " +
                "(4, 1, 'Civil', 'Docs/Civil', 0, 0), (5, NULL, 'Wrench', 'Wrench', 0, 1), (6, NULL, 'Parts', 'Parts', 7, 0)");
        }

        /// <summary>
        /// Fires a control event the way a user action would, for events such as DoubleClick that
        /// have no public trigger.
        /// </summary>
        private static void Raise(object oControl, string sEvent)
        {
            // Looks up Control's protected On-method by name and invokes it on the control with
            // EventArgs.Empty. Reflection dispatches virtually, so the control's own override and
            // its handlers run. "DoubleClick" resolves to OnDoubleClick, and the lookup works only
            // for an On-method that takes a single EventArgs.
            typeof(Control).GetMethod("On" + sEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { EventArgs.Empty });
            // Lets messages posted by the event's handlers be processed before the test reads the
            // form again.
            Application.DoEvents();
        }

        /// <summary>Types a value into the criterion row of sField (its SEARCH_DISPLAY cell) of frmSearchAdvanced.</summary>
        private static void Criterion(Form f, string sField, string sValue)
        {
            // Walks only the top-level rows of the criteria tree and writes the value into the
            // SEARCH_DISPLAY cell of the first row whose FIELD_NAME matches. Child rows are not
            // searched.
            foreach (TreeListNode oNode in Dialog.Field<TreeList>(f, "xtlWrenchSearch").Nodes)
                if (oNode["FIELD_NAME"].ToString() == sField) { oNode["SEARCH_DISPLAY"] = sValue; return; }
            // A field missing from the search definition fails the test at once, instead of
            // letting the search run without that criterion.
            throw new Exception(sField + " not a criterion");
        }

        /// <summary>A search definition of frmSearchAdvanced over a table: its fields (name, type, caption, LOV type).</summary>
        private static void SearchDefinition(Shared.Enumerators.SearchIds eId, string sTable, params object[] aoFields)
        {
            // Removes any earlier definition of this search id from all three tables first, so a
            // rerun or another test that defines the same id leaves no stale fields or pick-list
            // rows behind.
            Db.Exec("DELETE FROM SEARCH_MSTR WHERE SEARCH_ID = @p0", (int)eId);
            Db.Exec("DELETE FROM SEARCH_FIELD_MSTR WHERE SEARCH_ID = @p0", (int)eId);
            Db.Exec("DELETE FROM SEARCH_LOV WHERE SEARCH_ID = @p0", (int)eId);
            // @p1 is used twice, so both SEARCH_DESC and TABLE_NAME receive the table name.
            Db.Exec("INSERT INTO SEARCH_MSTR (SEARCH_ID, SEARCH_DESC, TABLE_NAME) VALUES (@p0, @p1, @p1)", (int)eId, sTable);
            // Fields arrive as groups of four values: name, data type, caption and LOV type.
            // FIELD_ORDER is i/4+1, so eight values give two fields numbered 1 and 2. DATA_LENGTH
            // is always 100, and a value count that is not a multiple of four runs past the end of
            // the array.
            for (int i = 0; i < aoFields.Length; i += 4)
                Db.Exec("INSERT INTO SEARCH_FIELD_MSTR (SEARCH_ID, FIELD_ORDER, FIELD_NAME, DATA_TYPE, FIELD_CAPTION, DATA_LENGTH, LOV_TYPE) VALUES (@p0, @p1, @p2, @p3, @p4, 100, @p5)",
                    (int)eId, i / 4 + 1, aoFields[i], aoFields[i + 1], aoFields[i + 2], aoFields[i + 3]);
        }

        /// <summary>The criteria of a saved search: one basic row (control, value) in a BASIC_TABLE dataset.</summary>
        private DataSet Criteria(string sControl, string sValue, out DataSet oDsCustom)
        {
            // Builds saved-search criteria with one basic row and an empty custom dataset, which
            // the saved-search tests pass to Save_Search or to the save dialog.
            DataSet oDsBasic = new DataSet();
            oDsCustom = new DataSet();
            // Get_Save_Search_Dataset supplies the tables and columns of both datasets. The call
            // must come before a row is added, and it must return 1.
            Assert.Equal(1, oSearch.Get_Save_Search_Dataset(ref oDsBasic, ref oDsCustom, ref sErr));
            // Adds six values in column order: the control name, the value twice, the operator
            // "=", and two empty values. The row depends on the first table having exactly six
            // columns.
            oDsBasic.Tables[0].Rows.Add(sControl, sValue, sValue, "=", null, null);
            return oDsBasic;
        }
        #endregion

        #region D. Documents, templates, classification
        // Get_NonMappedTemplates: a template with its file name.
        [Fact]
        public void BlankFile_PickedTemplateComesBackWithItsFile()
        {
            // Clears both tables so that only the two seeded templates and their files exist.
            Db.Exec("DELETE FROM TEMPLATE_HDR");
            Db.Exec("DELETE FROM FILE_INDEX");
            // File ids 100 and 101 are the targets of the templates' FILE_ID values below.
            Db.Exec("INSERT INTO FILE_INDEX (FILE_ID, ORIGINAL_F_NAME) VALUES (100, 'a4.dot'), (101, 'a3.dwg')");
            Db.Exec("INSERT INTO TEMPLATE_HDR (TEMPLATE_ID, TEMPLATE_NAME, FILE_ID) VALUES (1, 'A4 letter', 100), (2, 'A3 drawing', 101)");
            // Starts as null and is assigned by the call through ref.
            DataSet oDs = null;
            // Queued before the call because the blank-file dialog is modal: this handler picks
            // template 2 and presses select while the call is still waiting.
            Dialog.When<frmSearchBlankfile>(f => { Dialog.Pick(f, "xtlBF", "TEMPLATE_ID", 2); Dialog.Click(f, "btnselect"); });
            // Returns 1 once a template has been selected.
            Assert.Equal(1, oSearch.Get_NonMappedTemplates(ref oDs, ref sErr));
            Dialog.Check();
            // Template 2's FILE_ID is 101, which leads to 'a3.dwg', so the returned row carries
            // the file name taken from FILE_INDEX.
            Assert.Equal("a3.dwg", Col(oDs, "ORIGINAL_F_NAME"));
        }

        /// <summary>
        /// Seeds templates for the characteristic-template tests. Order 7 links templates 1, 3, 4
        /// and 5. Of these, only 4 and 5 are .DWG, and only 4 has TEMPLALATE_TO_INSERT 1. Template
        /// 4 also has no file.
        /// </summary>
        private static void Templates()
        {
            Db.Exec("DELETE FROM TEMPLATE_HDR");
            Db.Exec("DELETE FROM FILE_INDEX");
            Db.Exec("DELETE FROM ORDER_DOC_TEMPLATES");
            Db.Exec("INSERT INTO FILE_INDEX (FILE_ID, ORIGINAL_F_NAME) VALUES (100, 'letter.dot'), (101, 'memo.dot'), (102, 'report.dot')");
            // Templates 4 and 5 have a NULL FILE_ID, so a pick among them can return no file name.
            Db.Exec("INSERT INTO TEMPLATE_HDR (TEMPLATE_ID, TEMPLATE_NAME, TEMPLATE_TYPE, FILE_ID, TEMPLALATE_TO_INSERT) VALUES (1, 'Letter', '.DOT', 100, 0), (2, 'Memo', '.DOT', 101, 0), (3, 'Report', '.DOT', 102, 0), (4, 'Layout', '.DWG', NULL, 1), (5, 'Frame', '.DWG', NULL, 0)");
            // Order 8 links only Memo. Template 2 therefore belongs to no order-7 list, which lets
            // the look-for test find it only when no order is given.
            Db.Exec("INSERT INTO ORDER_DOC_TEMPLATES (ORDER_ID, TEMPLATE_ID) VALUES (7, 1), (7, 3), (7, 4), (7, 5), (8, 2)");
        }

        // Get_CharacteristicTempaltes(ref iContinue, browse, …, iOrderId, ".DWG", …) with no earlier template: the
        // project's drawing templates to insert; a local file browsed and then removed does not come back with the
        // pick, which comes back with Continue 1.
        [Fact]
        public void CharacteristicTemplate_ProjectTemplatesOfTheTypePicked()
        {
            // Loads the template seed for this test.
            Templates();
            // iContinue starts at -1 so that the final assert proves the call set it.
            int iContinue = -1, iTemplateId = 0, iShown = 0;
            // sLocal is a real temp file, so browsing can hand back an existing path. sBrowsed
            // starts as null so that the assert proves the text box was read.
            string sName = "", sFile = "", sBrowsed = null, sLocal = System.IO.Path.GetTempFileName();
            Dialog.When<frmSearchTemplateCharacteristics>(f =>
            {
                // Captured before browsing: order 7 with type .DWG leaves template 4 as the only
                // node, since 5 is not flagged to insert.
                iShown = Nodes(f, "xtlTemplates");
                // Set before the browse click, so the file dialog that the click opens answers
                // with sLocal.
                Dialog.PickFile(f, "ofdSD", sLocal);
                Dialog.Click(f, "btnBrowseTemplate");
                // Reads the path the browse put into the selected-file box.
                sBrowsed = Dialog.Field<TextBox>(f, "txtSelTemplateFile").Text;
                // Removing the browsed file clears that selection, so the list pick below is what
                // comes back.
                Dialog.Click(f, "btnRemoveSelTemplate");
                Dialog.Pick(f, "xtlTemplates", "TEMPLATE_ID", 4);
                Dialog.Click(f, "btnSelect");
            });
            // The arguments are 1 for the browse switch, order 7 and type ".DWG".
            Assert.Equal(1, oSearch.Get_CharacteristicTempaltes(ref iContinue, 1, ref iTemplateId, ref sName, ref sFile, 7, ".DWG", ref sErr));
            Dialog.Check();
            // The temp file is deleted before the asserts, so a failing assert cannot leave it
            // behind.
            System.IO.File.Delete(sLocal);
            Assert.Equal(1, iShown);
            Assert.Equal(sLocal, sBrowsed);
            // Template 4 has no FILE_ID and the browsed file was removed, so no file name comes
            // back.
            Assert.Equal("", sFile);
            Assert.Equal(4, iTemplateId);
            Assert.Equal("Layout", sName);
            // After a pick from the list, the call sets Continue to 1.
            Assert.Equal(1, iContinue);
        }

        // Get_CharacteristicTempaltes(ref id, ref name, 0, "", ref file, …): the look-for text filters by name and
        // is kept in the recent values of Template_AddDoc.
        [Fact]
        public void CharacteristicTemplate_LookForFiltersAndIsRemembered()
        {
            // Loads the template seed for this test.
            Templates();
            int iTemplateId = 0, iShown = 0;
            string sName = "", sFile = "";
            Dialog.When<frmSearchTemplateCharacteristics>(f =>
            {
                // The typed text filters the list by template name.
                Dialog.Type(f, "cboLookFor", "Me");
                // Counted after typing: of Letter, Memo, Report, Layout and Frame, only Memo
                // remains.
                iShown = Nodes(f, "xtlTemplates");
                Dialog.Pick(f, "xtlTemplates", "TEMPLATE_ID", 2);
                Dialog.Click(f, "btnSelect");
            });
            // Order 0 and an empty type are passed, so templates outside order 7 can also appear.
            Assert.Equal(1, oSearch.Get_CharacteristicTempaltes(ref iTemplateId, ref sName, 0, "", ref sFile, ref sErr));
            Dialog.Check();
            Assert.Equal(1, iShown);
            Assert.Equal("Memo", sName);
            Assert.Equal(2, iTemplateId);
            // Uses Contains rather than an exact list: the only requirement is that the look-for
            // text was saved under Template_AddDoc.
            Assert.Contains("Me", oSearch.Get_SearchValueFromCache(CommomSearch.SearhModule.Template_AddDoc).Cast<string>());
        }

        // Get_Genealogy(eObject, true, …): only a leaf can be picked; the pick comes back as id, string and row.
        [Fact]
        public void Genealogy_LeafOnly_ParentRefused_LeafHandedBack()
        {
            // Loads the genealogy seed for this test.
            Genealogy();
            int iId = 0, iShown = 0;
            string sString = "";
            DataTable oDt = null;
            // bParentSelectable starts true and bOpenAfterParent false, so both asserts need a
            // change made inside the dialog to pass.
            bool bParentSelectable = true, bOpenAfterParent = false;
            Dialog.When<frmGenealogySearch>(f =>
            {
                // Counted while the whole tree is shown.
                iShown = Dialog.Shown(f, "xtlList");
                // Key 2 has key 3 under it, so it is a parent and not a leaf.
                Dialog.Pick(f, "xtlList", "GENO_KEY", 2);
                // With a parent focused and the leaf-only switch set, the select button is
                // disabled.
                bParentSelectable = Dialog.Field<ToolStripButton>(f, "tsbtnSelect").Enabled;
                Dialog.Click(f, "tsbtnSelect");
                // Pressing select on a parent does not close the dialog, so the test can go on and
                // pick again.
                bOpenAfterParent = f.Visible;
                Dialog.Pick(f, "xtlList", "GENO_KEY", 3);
                // Confirms that the leaf now focused, key 3, sits under key 2.
                Assert.Equal(2, Dialog.Field<TreeList>(f, "xtlList").FocusedNode.ParentNode["GENO_KEY"]);
                Dialog.Click(f, "tsbtnSelect");
            });
            // Casting 0 to the Objects enumerator matches OBJECT_TYPE 0. The argument true allows
            // only leaves to be picked.
            Assert.Equal(1, oSearch.Get_Genealogy((Shared.Enumerators.Objects)0, true, ref iId, ref sString, ref oDt, ref sErr));
            Dialog.Check();
            // Keys 1 to 4 are shown. Key 5 (source 1) and key 6 (object type 7) are left out.
            Assert.Equal(4, iShown);
            Assert.False(bParentSelectable);
            Assert.True(bOpenAfterParent);
            Assert.Equal(3, iId);
            // The leaf's full GENEALOGY_STRING is returned, not just its name.
            Assert.Equal("Docs/Mech/Pumps", sString);
            // The row table holds the picked node's row.
            Assert.Equal(3, oDt.Rows[0]["GENO_KEY"]);
            // A successful pick also sets the search object's DialogResult to OK.
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);
        }

        // Get_Genealogy(eObject, ref id, …) with bShowAllGen: every source, the preset id focused, typing filters;
        // Cancel takes no action (0, id kept).
        [Fact]
        public void Genealogy_AllSources_PresetFocused_TypingFilters_CancelReturnsZero()
        {
            // Loads the genealogy seed for this test.
            Genealogy();
            // Makes the dialog include sources other than the standard one.
            oSearch.bShowAllGen = true;
            // Key 4 is preset, so the dialog opens with that node focused.
            int iId = 4, iAll = 0, iTyped = 0;
            object oFocused = null;
            DataTable oDt = null;
            Dialog.When<frmGenealogySearch>(f =>
            {
                // Reads the focused node before anything is typed.
                oFocused = Dialog.Field<TreeList>(f, "xtlList").FocusedNode["GENO_KEY"];
                iAll = Dialog.Shown(f, "xtlList");
                // Typing into the code box filters the tree.
                Dialog.Type(f, "txtCode", "pum");
                iTyped = Dialog.Shown(f, "xtlList");
                Dialog.Click(f, "tsbtnCancel");
            });
            // This overload takes the id by ref and no leaf switch. Cancel makes it return 0.
            Assert.Equal(0, oSearch.Get_Genealogy((Shared.Enumerators.Objects)0, ref iId, ref oDt, ref sErr));
            Dialog.Check();
            Assert.Equal(4, oFocused);
            // Five nodes: keys 1 to 4 plus key 5 from source 1. Key 6 is still left out because of
            // its object type.
            Assert.Equal(5, iAll);
            // "pum" leaves only Pumps.
            Assert.Equal(1, iTyped);
            // Cancel leaves the preset id unchanged.
            Assert.Equal(4, iId);
            // No row table is handed back after a cancel.
            Assert.Null(oDt);
        }

        // Get_Genealogy(eObject, false, oDsPartInfo, …): always the standard source, even for a wrench caller; any node.
        [Fact]
        public void Genealogy_WithPartInfo_StandardSourceOnly_ParentPicked()
        {
            // Loads the genealogy seed for this test.
            Genealogy();
            // Set to show that the overload taking part info ignores the wrench switch.
            oSearch.bIsWrench = true;
            int iId = 0, iShown = 0;
            string sString = "";
            DataTable oDt = null;
            // Picks key 1, which has children under it.
            Dialog.When<frmGenealogySearch>(f => { iShown = Dialog.Shown(f, "xtlList"); Dialog.Pick(f, "xtlList", "GENO_KEY", 1); Dialog.Click(f, "tsbtnSelect"); });
            // false allows any node to be picked, and the part-info dataset passed in is empty.
            Assert.Equal(1, oSearch.Get_Genealogy((Shared.Enumerators.Objects)0, false, new DataSet(), ref iId, ref sString, ref oDt, ref sErr));
            Dialog.Check();
            // Four nodes, the same as the standard source alone. Wrench's key 5 is not shown even
            // though bIsWrench is set.
            Assert.Equal(4, iShown);
            // A parent node is accepted when the leaf-only switch is off.
            Assert.Equal(1, iId);
            Assert.Equal("Docs", sString);
        }

        // Get_ApprovalStatus: the caller's codes come ticked with their FAC/CAC, a tick adds one.
        [Fact]
        public void ApprovalStatus_CallersCodesStayTickedWithTheirValues()
        {
            // Seeds three approval codes, A, B and C, with their descriptions, response values and
            // revision flags.
            Db.Exec("DELETE FROM APPROV_STAT_MSTR");
            Db.Exec("INSERT INTO APPROV_STAT_MSTR (APP_STAT_ID, APP_STAT_CODE, DESCRIPTION, RESPONSE_VALUE, REVISION_REQUIRED) VALUES (1, 'A', 'Approved', 100, 0), (2, 'B', 'Comments', 50, 1), (3, 'C', 'Rejected', 0, 1)");
            DataSet oDs = new DataSet();
            // The caller's table carries the codes it already holds, each with its FAC and CAC
            // values.
            DataTable oDt = oDs.Tables.Add();
            oDt.Columns.Add("APP_STAT_CODE");
            oDt.Columns.Add("FAC", typeof(int));
            oDt.Columns.Add("CAC");
            // Code A comes in with FAC 1 and CAC "X1".
            oDt.Rows.Add("A", 1, "X1");
            // Ticks C as an extra code and selects.
            Dialog.When<frmSelectApprovalCode>(f => { Dialog.Tick(f, "xtlApprovalCode", "APP_STAT_CODE", "C", "CHK"); Dialog.Click(f, "btnSelect"); });
            Assert.Equal(1, oSearch.Get_ApprovalStatus(ref oDs, ref sErr));
            Dialog.Check();
            // A stays and C is added. B was neither held by the caller nor ticked, so it is not
            // returned.
            Assert.Equal("A,C", Col(oDs, "APP_STAT_CODE"));
            // A keeps the caller's CAC rather than any value from the master table.
            Assert.Equal("X1", Col(oDs, "CAC", "APP_STAT_CODE='A'"));
            // The int FAC column is read back as the text "1".
            Assert.Equal("1", Col(oDs, "FAC", "APP_STAT_CODE='A'"));
        }

        // Get_InternalStatus(…, iOrderId): the project's own codes, one picked.
        [Fact]
        public void InternalStatus_ProjectCodePicked()
        {
            // Order 7 has two status codes, and order 8 has one of its own.
            Db.Exec("DELETE FROM ORDER_INT_STATUS_CODES");
            Db.Exec("INSERT INTO ORDER_INT_STATUS_CODES (ORDER_ID, INT_STATUS_CODE, INT_STATUS_DESC, REVISION_REQUIRED) VALUES (7, 'IA', 'In review', 0), (7, 'IB', 'Checked', 1), (8, 'IC', 'Other project', 0)");
            DataSet oDs = null;
            int iShown = 0;
            // The tree exposes the code under the column name INTR_STAT_CODE, so that is the name
            // the pick matches on.
            Dialog.When<frmSelectInternalStatusCode>(f => { iShown = Nodes(f, "xtlIASC"); Dialog.Pick(f, "xtlIASC", "INTR_STAT_CODE", "IB"); Dialog.Click(f, "btnSelect"); });
            // The last argument is the order id, so only order 7's codes are listed.
            Assert.Equal(1, oSearch.Get_InternalStatus(ref oDs, ref sErr, 7));
            Dialog.Check();
            // IA and IB are shown; order 8's IC is not.
            Assert.Equal(2, iShown);
            Assert.Equal("IB", Col(oDs, "INTR_STAT_CODE"));
            // IB's REVISION_REQUIRED value of 1 comes back with the pick.
            Assert.Equal("1", Col(oDs, "REVISION_REQUIRED"));
        }

        // from document search, multi: preselected codes come ticked; only the ticked rows come back.
        [Fact]
        public void InternalStatus_DocSearchMultiFlagsPreselectedAndTicked()
        {
            // With no order given, the master table INT_STAT_MSTR supplies the codes.
            Db.Exec("DELETE FROM INT_STAT_MSTR");
            Db.Exec("INSERT INTO INT_STAT_MSTR (INTR_STAT_ID, INTR_STAT_CODE, INTR_STAT_DESC, REVISION_REQUIRED) VALUES (1, 'IA', 'In review', 0), (2, 'IB', 'Checked', 1), (3, 'IC', 'Closed', 0)");
            // Together with the next two switches, this puts the dialog into multi-select mode
            // called from document search, with IA preselected.
            oSearch.bForMultySearch = true;
            oSearch.sSelectedCodes = "IA";
            oSearch.iCalledFromDocSearch = 1;
            DataSet oDs = null;
            // Ticks IC in addition to the preselected IA.
            Dialog.When<frmSelectInternalStatusCode>(f => { Dialog.Tick(f, "xtlIASC", "INTR_STAT_CODE", "IC", "CHK"); Dialog.Click(f, "btnSelect"); });
            // Order 0 is passed, which makes the call read the master list.
            Assert.Equal(1, oSearch.Get_InternalStatus(ref oDs, ref sErr, 0));
            Dialog.Check();
            // Only two rows come back, IA and IC; the unticked IB is left out.
            Assert.Equal(2, oDs.Tables[0].Rows.Count);
            // Both returned rows carry CHK set to 1.
            Assert.Equal("IA,IC", Col(oDs, "INTR_STAT_CODE", "CHK=1"));
        }

        /// <summary>
        /// Seeds three approval-request codes, R1 to R3, shared by the two approval-request tests.
        /// </summary>
        private static void ApprovalRequests()
        {
            Db.Exec("DELETE FROM DOC_APR_REQ_CODES_MSTR");
            Db.Exec("INSERT INTO DOC_APR_REQ_CODES_MSTR (APR_REQ_CODE, APR_REQ_DESC) VALUES ('R1', 'For approval'), ('R2', 'For information'), ('R3', 'For review')");
        }

        // Get_ApprovalRequest from document search, multi: preselected and ticked codes.
        [Fact]
        public void ApprovalRequest_DocSearchMultiReturnsTickedCodes()
        {
            // Loads the approval-request codes.
            ApprovalRequests();
            // Together with the next two switches: multi-select from document search, with R1
            // preselected.
            oSearch.bForMultySearch = true;
            oSearch.iCalledFromDocSearch = 1;
            oSearch.sSelectedCodes = "R1";
            DataSet oDs = null;
            Dialog.When<frmSearchApprReq>(f =>
            {
                // R3 is focused first and then ticked.
                Dialog.Pick(f, "xtlApprovReqst", "APR_REQ_CODE", "R3");
                Dialog.Tick(f, "xtlApprovReqst", "APR_REQ_CODE", "R3", "CHK");
                Dialog.Click(f, "btnSelect");
            });
            Assert.Equal(1, oSearch.Get_ApprovalRequest(ref oDs, ref sErr));
            Dialog.Check();
            // Returns R1, which was preset, and R3, which was ticked.
            Assert.Equal("R1,R3", Col(oDs, "APR_REQ_CODE"));
        }

        // Get_ApprovalRequest with no switches: the highlighted code.
        [Fact]
        public void ApprovalRequest_SinglePickedCode()
        {
            // Loads the approval-request codes.
            ApprovalRequests();
            DataSet oDs = null;
            // With no switches set, the focused row is the pick.
            Dialog.When<frmSearchApprReq>(f => { Dialog.Pick(f, "xtlApprovReqst", "APR_REQ_CODE", "R2"); Dialog.Click(f, "btnSelect"); });
            Assert.Equal(1, oSearch.Get_ApprovalRequest(ref oDs, ref sErr));
            Dialog.Check();
            // The description of R2 comes back with it.
            Assert.Equal("For information", Col(oDs, "APR_REQ_DESC"));
        }

        /// <summary>
        /// Seeds four origins. The row with code '-999' is expected to stay out of the lists.
        /// </summary>
        private static void DocOrigins()
        {
            Db.Exec("DELETE FROM DOC_ORG_MSTR");
            Db.Exec("INSERT INTO DOC_ORG_MSTR (ID, CODE, DESCR) VALUES (1, 'INT', 'Internal'), (2, 'CLI', 'Client'), (3, '-999', 'hidden'), (4, 'CON', 'Contractor')");
        }

        // Get_OriginType: look-for text in the description filters; Search keeps it among the recent values of
        // Task_OriginType; the picked type comes back.
        [Fact]
        public void OriginType_DescriptionFilteredRememberedAndPicked()
        {
            // Loads the origin seed.
            DocOrigins();
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSearchOrginType>(f =>
            {
                // Sets the search-in choice to its second entry before searching.
                Dialog.Field<ToolStripComboBox>(f, "tsmSearchIn").SelectedIndex = 1;
                // Look-for text "C".
                Dialog.Type(f, "tsmcbLookFor", "C");
                // The search runs when the search button is clicked, after the choice and the text
                // are set.
                Dialog.Click(f, "tsmbtnSearch");
                iShown = Nodes(f, "xtlOriginType");
                Dialog.Pick(f, "xtlOriginType", "CODE", "CON");
                Dialog.Click(f, "tsmbtnSelect");
            });
            Assert.Equal(1, oSearch.Get_OriginType(ref oDs, ref sErr));
            Dialog.Check();
            // Two rows: Client and Contractor contain C. Internal and the '-999' row do not.
            Assert.Equal(2, iShown);
            // Contractor's description comes back with the pick of CON.
            Assert.Equal("Contractor", Col(oDs, "DESCR"));
            // Exactly one cached value, because the constructor emptied the folder and this search
            // saved only "C" under Task_OriginType.
            Assert.Equal(new[] { "C" }, oSearch.Get_SearchValueFromCache(CommomSearch.SearhModule.Task_OriginType).Cast<string>());
        }

        // Get_DocOrigin.
        [Fact]
        public void DocOrigin_PickedOriginComesBack()
        {
            // Loads the origin seed.
            DocOrigins();
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmdocOrigin>(f => { iShown = Nodes(f, "xtlDocOrg"); Dialog.Pick(f, "xtlDocOrg", "CODE", "CLI"); Dialog.Click(f, "btnSelect"); });
            Assert.Equal(1, oSearch.Get_DocOrigin(ref oDs, ref sErr));
            Dialog.Check();
            // Three of the four rows are shown; the '-999' row is left out.
            Assert.Equal(3, iShown);
            // The pick of CLI hands back Client.
            Assert.Equal("Client", Col(oDs, "DESCR"));
        }

        // Get_SheetSize.
        [Fact]
        public void SheetSize_PickedSizeComesBack()
        {
            // SHT_SIZE values 1, 3 and 4 are not contiguous, so the pick by 3 finds A3 by value
            // and not by row position.
            Db.Exec("DELETE FROM DOC_SIZE_MSTR");
            Db.Exec("INSERT INTO DOC_SIZE_MSTR (SHT_SIZE, SHT_DESC) VALUES (1, 'A0'), (3, 'A3'), (4, 'A4')");
            DataSet oDs = null;
            Dialog.When<frmSearchSheetSize>(f => { Dialog.Pick(f, "xtlSheetSize", "SHT_SIZE", 3); Dialog.Click(f, "btnSelect"); });
            Assert.Equal(1, oSearch.Get_SheetSize(ref oDs, ref sErr));
            Dialog.Check();
            // A3's description is handed back.
            Assert.Equal("A3", Col(oDs, "SHT_DESC"));
        }

        // Get_AssocPurpose: from a submittal only submittal purposes; preset ids ticked; several picked.
        [Fact]
        public void AssocPurpose_SubmittalPurposesPresetAndMultiple()
        {
            // Only APP and INF have FOR_SUBMITTAL set.
            Db.Exec("DELETE FROM ASSOC_PURPOSE_MSTR");
            Db.Exec("INSERT INTO ASSOC_PURPOSE_MSTR (PURPOSE_ID, PURPOSE_CODE, PURPOSE_DESC, FOR_SUBMITTAL) VALUES (1, 'APP', 'For approval', 1), (2, 'INF', 'For information', 1), (3, 'CON', 'For construction', 0)");
            // This switch limits the list to submittal purposes.
            oSearch.CalledFromSubmittal = true;
            // Multi-select mode.
            oSearch.bForMultySearch = true;
            // Id 2 (INF) comes in ticked.
            oSearch.sSelectedCodesIDs = "2";
            DataSet oDs = null;
            int iShown = 0;
            // Ticks id 1 (APP) in addition.
            Dialog.When<frmSelectAssocPurpose>(f => { iShown = Dialog.Shown(f, "xtlList"); Dialog.Tick(f, "xtlList", "PURPOSE_ID", 1, "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_AssocPurpose(ref oDs, ref sErr));
            Dialog.Check();
            // Two rows shown; CON is left out because of FOR_SUBMITTAL 0.
            Assert.Equal(2, iShown);
            // APP, ticked here, and INF, which was preset, both come back.
            Assert.Equal("APP,INF", Col(oDs, "PURPOSE_CODE"));
        }

        // Get_SubmittalDocType: typed code filters, the picked type is handed back.
        [Fact]
        public void SubmittalDocType_FilteredAndPicked()
        {
            // Seeds three submittal document types.
            Db.Exec("DELETE FROM SUBMITTAL_DOC_TYPE_MSTR");
            Db.Exec("INSERT INTO SUBMITTAL_DOC_TYPE_MSTR (DOC_TYPE_ID, DOC_TYPE_CODE, DOC_TYPE_DESC) VALUES (1, 'DWG', 'Drawing'), (2, 'SPC', 'Specification'), (3, 'DAT', 'Data sheet')");
            DataSet oDs = null;
            int iShown = 0;
            // Typing "d" into the code box leaves DWG and DAT but not SPC. DAT is then picked.
            Dialog.When<frmSelectSubmittalDocType>(f => { Dialog.Type(f, "txtCode", "d"); iShown = Dialog.Shown(f, "xtlList"); Dialog.Pick(f, "xtlList", "DOC_TYPE_CODE", "DAT"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_SubmittalDocType(ref oDs, ref sErr));
            Dialog.Check();
            // DWG and DAT are the two shown.
            Assert.Equal(2, iShown);
            // The description of DAT comes back with the pick.
            Assert.Equal("Data sheet", Col(oDs, "DOC_TYPE_DESC"));
        }

        // Get_BoardCode.
        [Fact]
        public void BoardCode_Picked()
        {
            // Seeds two boards.
            Db.Exec("DELETE FROM BOARD_MSTR");
            Db.Exec("INSERT INTO BOARD_MSTR (BOARD_ID, BOARD_CODE, BOARD_DESC) VALUES (1, 'CCB', 'Change control board'), (2, 'ERB', 'Engineering review board')");
            DataSet oDs = null;
            // The board is picked by its code.
            Dialog.When<frmSearchBoard>(f => { Dialog.Pick(f, "xtlList", "BOARD_CODE", "ERB"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_BoardCode(ref oDs, ref sErr));
            Dialog.Check();
            // ERB's BOARD_ID 2 is returned, read as text.
            Assert.Equal("2", Col(oDs, "BOARD_ID"));
        }

        // Get_SelectCheckLists: the caller's check lists come ticked; Cancel keeps the list, Select hands back the changed one.
        [Fact]
        public void CheckLists_CurrentTicked_ChangedListBack()
        {
            // Seeds three check lists.
            Db.Exec("DELETE FROM CHKL_MSTR");
            Db.Exec("INSERT INTO CHKL_MSTR (CHKL_ID, CHKL_CODE, CHKL_DESC) VALUES (1, 'QA', 'Quality'), (2, 'HSE', 'Safety'), (3, 'DOC', 'Documents')");
            DataSet oDsIn = new DataSet();
            // The caller's table has only a CHKL_ID column, holding the ids that are already
            // chosen.
            oDsIn.Tables.Add().Columns.Add("CHKL_ID", typeof(int));
            oDsIn.Tables[0].Rows.Add(1);
            // oDs refers to the same object as oDsIn, so the Same assert below can tell whether
            // the call replaced it.
            DataSet oDs = oDsIn;
            // Cancel without changing anything.
            Dialog.When<frmSelectCheckList>(f => Dialog.Click(f, "tsbtnCancel"));
            // Cancel still returns 1.
            Assert.Equal(1, oSearch.Get_SelectCheckLists(ref oDs, ref sErr));
            Dialog.Check();
            // After a cancel the caller keeps its own dataset object, not a copy.
            Assert.Same(oDsIn, oDs);
            // Ticks id 1, which came in ticked, and id 3.
            Dialog.When<frmSelectCheckList>(f => { Dialog.Tick(f, "xtlList", "CHKL_ID", 1, "CHK"); Dialog.Tick(f, "xtlList", "CHKL_ID", 3, "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_SelectCheckLists(ref oDs, ref sErr));
            Dialog.Check();
            // Only DOC comes back, so the tick on id 1 cleared its preset tick and the changed
            // list replaces the one passed in.
            Assert.Equal("DOC", Col(oDs, "CHKL_CODE"));
        }

        // Get_Comment: typed text, Search, the picked comment's text.
        [Fact]
        public void Comment_SearchedAndPickedTextComesBack()
        {
            // Seeds three comments.
            Db.Exec("DELETE FROM COMMENT_MSTR");
            Db.Exec("INSERT INTO COMMENT_MSTR (COMMENT_ID, DESCR) VALUES (1, 'Revise title block'), (2, 'Resubmit with markups'), (3, 'Approved as noted')");
            string sComment = "";
            int iShown = 0;
            Dialog.When<_frmCommentSearch>(f =>
            {
                // Text "re" is typed and then searched.
                Dialog.Type(f, "txtDesc", "re");
                Dialog.Click(f, "tsbtnSearch");
                iShown = Nodes(f, "xtlComment");
                Dialog.Pick(f, "xtlComment", "COMMENT_ID", 2);
                Dialog.Click(f, "tsbtnSelect");
            });
            Assert.Equal(1, oSearch.Get_Comment(ref sComment, ref sErr));
            Dialog.Check();
            // Two rows: 'Revise title block' and 'Resubmit with markups'. 'Approved as noted' is
            // left out.
            Assert.Equal(2, iShown);
            // The picked comment's text comes back in the string, not as a dataset.
            Assert.Equal("Resubmit with markups", sComment);
        }
        #endregion

        #region G. Parts / BOM masters
        // Get_PartGroup and Get_Part_Group (both on frmSearchPartGroup): typed code filters; the group comes back
        // with its genealogy; Get_Part_Group also hands back DialogResult OK.
        [Fact]
        public void PartGroup_BothMethods_FilteredAndPickedWithGenealogy()
        {
            // Only group VLV has a genealogy, key 5.
            Db.Exec("DELETE FROM PART_GROUP_MSTR");
            Db.Exec("DELETE FROM GENEALOGY");
            // The genealogy row needs only a key and its string here.
            Db.Exec("INSERT INTO GENEALOGY (GENO_KEY, GENEALOGY_STRING) VALUES (5, 'Parts/Valves')");
            Db.Exec("INSERT INTO PART_GROUP_MSTR (GROUP_ID, GROUP_CODE, GROUP_DESC, IDENTIFIER_CODE, PART_GENO_KEY) VALUES (1, 'VLV', 'Valves', 'V', 5), (2, 'VSL', 'Vessels', 'S', NULL), (3, 'PMP', 'Pumps', 'P', NULL)");
            DataSet oDs = null;
            // The first method is used with no typing, picking PMP.
            Dialog.When<frmSearchPartGroup>(f => { Dialog.Pick(f, "xtlPartMasterGroupList", "GROUP_CODE", "PMP"); Dialog.Click(f, "tsbtnSelect"); });
            Assert.Equal(1, oSearch.Get_PartGroup(ref oDs, ref sErr));
            Dialog.Check();
            // The group's description comes back with the pick.
            Assert.Equal("Pumps", Col(oDs, "GROUP_DESC"));
            int iShown = 0;
            Dialog.When<frmSearchPartGroup>(f =>
            {
                // "v" leaves VLV and VSL; PMP is filtered out.
                Dialog.Type(f, "txtGroupCode", "v");
                iShown = Nodes(f, "xtlPartMasterGroupList");
                Dialog.Pick(f, "xtlPartMasterGroupList", "GROUP_CODE", "VLV");
                Dialog.Click(f, "tsbtnSelect");
            });
            // The same oDs is passed by ref, and the second call hands back the new pick in it.
            Assert.Equal(1, oSearch.Get_Part_Group(ref oDs, ref sErr));
            Dialog.Check();
            // Get_Part_Group sets DialogResult to OK on a pick.
            Assert.Equal(DialogResult.OK, oSearch.DialogResult);
            Assert.Equal(2, iShown);
            // VLV's PART_GENO_KEY 5 brings back 'Parts/Valves'.
            Assert.Equal("Parts/Valves", Col(oDs, "GENEALOGY_STRING"));
        }

        // GetPartType: typed code filters; IS_ASSEMBLY reads YES/NO.
        [Fact]
        public void PartType_FilteredAndPickedWithAssemblyFlag()
        {
            // ASM is the only type with IS_ASSEMBLY 1.
            Db.Exec("DELETE FROM PART_TYPE_MASTER");
            Db.Exec("INSERT INTO PART_TYPE_MASTER (PART_TYPE_ID, PART_TYPE_CODE, PART_TYPE_DESC, IS_ASSEMBLY) VALUES (1, 'ASM', 'Assembly', 1), (2, 'AUX', 'Auxiliary', 0), (3, 'RAW', 'Raw material', 0)");
            DataSet oDs = null;
            int iShown = 0;
            Dialog.When<frmSearchPartType>(f =>
            {
                // "a" leaves ASM and AUX; RAW is left out.
                Dialog.Type(f, "txtCode", "a");
                iShown = Nodes(f, "xtlPartTypeSearch");
                Dialog.Pick(f, "xtlPartTypeSearch", "PART_TYPE_CODE", "ASM");
                Dialog.Click(f, "tsbtnSelect");
            });
            // This method returns no code that the test checks, so the assertions rest on the
            // dataset alone.
            oSearch.GetPartType(ref oDs);
            Dialog.Check();
            Assert.Equal(2, iShown);
            // The stored 1 comes back as the text "YES".
            Assert.Equal("YES", Col(oDs, "IS_ASSEMBLY"));
        }

        // Get_UOM with IncludeBomWeight 1: only units counted in the BOM weight; typed code filters; the picked unit.
        [Fact]
        public void Uom_WeightUnitsOnly_TypedCodeFilters_PickedUnitComesBack()
        {
            // Only KM has INCLUDE_WEIGHT_CALCULATION 0.
            Db.Exec("DELETE FROM UOM_MSTR");
            Db.Exec("INSERT INTO UOM_MSTR (UOM_CODE, UOM, INCLUDE_WEIGHT_CALCULATION) VALUES ('KG', 'Kilogram', 1), ('KM', 'Kilometre', 0), ('KN', 'Kilonewton', 1), ('LB', 'Pound', 1)");
            // Limits the list to units counted in the BOM weight.
            oSearch.IncludeBomWeight = 1;
            DataSet oDs = null;
            int iAll = 0, iShown = 0;
            Dialog.When<frmSearchUOM>(f =>
            {
                // Counted before typing.
                iAll = Nodes(f, "xtlUOMList");
                Dialog.Type(f, "txtCode", "K");
                iShown = Nodes(f, "xtlUOMList");
                Dialog.Pick(f, "xtlUOMList", "UOM_CODE", "KN");
                Dialog.Click(f, "tsbtnSelect");
            });
            Assert.Equal(1, oSearch.Get_UOM(ref oDs, ref sErr));
            Dialog.Check();
            // KG, KN and LB are shown; KM is already left out.
            Assert.Equal(3, iAll);
            // "K" then leaves KG and KN.
            Assert.Equal(2, iShown);
            // KN's full unit name is handed back.
            Assert.Equal("Kilonewton", Col(oDs, "UOM"));
        }

        // Get_Shape: frmSearchAdvanced over the shape search the test defines; a typed criterion, the
        // double-clicked row alone handed back whole.
        [Fact]
        public void Shape_TypedCriterion_DoubleClickHandsBackTheRow()
        {
            // Two shapes have 'Pipe' in their description.
            Db.Exec("DELETE FROM SHAPE_MSTR");
            Db.Exec("INSERT INTO SHAPE_MSTR (SHAPE_ID, SHAPE_CODE, SHAPE_DESC) VALUES (1, 'PL', 'Plate'), (2, 'PP', 'Pipe'), (3, 'AN', 'Angle'), (4, 'PB', 'Pipe bend')");
            // The shape search is defined as two text fields with no pick lists.
            SearchDefinition(Shared.Enumerators.SearchIds.ShapeId, "SHAPE_MSTR", "SHAPE_CODE", "TEXT", "Code", 0, "SHAPE_DESC", "TEXT", "Description", 0);
            DataSet oDs = null;
            Dialog.When<frmSearchAdvanced>(f =>
            {
                // One criterion row per defined field.
                Assert.Equal(2, Dialog.Shown(f, "xtlWrenchSearch"));
                // "pi" is entered for the description.
                Criterion(f, "SHAPE_DESC", "pi");
                Dialog.Click(f, "tsbtnSearch");
                // Pipe and Pipe bend match.
                Assert.Equal(2, Dialog.Shown(f, "xtlSearchResults"));
                // The status label shows the count of results found.
                Assert.Equal("2 Document(s) found", Dialog.Field<Label>(f, "lblMessage").Text);
                // The result tree names its columns COL1, COL2 and so on, and the shape code is
                // found in COL2.
                Dialog.Pick(f, "xtlSearchResults", "COL2", "PP");
                // A double-click on the focused result selects it, with no select button pressed.
                Raise(Dialog.Field<TreeList>(f, "xtlSearchResults"), "DoubleClick");
            });
            Assert.Equal(1, oSearch.Get_Shape(ref oDs, ref sErr));
            Dialog.Check();
            // Only the double-clicked row comes back.
            Assert.Single(oDs.Tables[0].Rows);
            Assert.Equal("PP", oDs.Tables[0].Rows[0]["SHAPE_CODE"]);
            // SHAPE_ID is not among the defined fields, yet it comes back, so the whole SHAPE_MSTR
            // row is handed back.
            Assert.Equal(2, oDs.Tables[0].Rows[0]["SHAPE_ID"]);
        }
        #endregion

        #region H. Non-dialog jobs
        // the recent search values: one row per value and module for a login (a repeat is not added), Workspace
        // and the explorer's cache keep only the last value; SaveSearchCombo adds a new text to the combo and the cache, FillSearchCombo reads them back.
        [Fact]
        public void SearchValueCache_PerLoginAndModule_WorkspaceKeepsOne_CombosSaveAndFill()
        {
            // The module most of this test's cache assertions use.
            CommomSearch.SearhModule eModule = CommomSearch.SearhModule.Task_OriginType;
            oSearch.Save_SearchValueToCache("pump", eModule);
            oSearch.Save_SearchValueToCache("valve", eModule);
            // "pump" is saved a second time.
            oSearch.Save_SearchValueToCache("pump", eModule);
            // Saved under a different module, so it must not show in eModule's list.
            oSearch.Save_SearchValueToCache("other module", CommomSearch.SearhModule.Template_AddDoc);
            oSearch.Save_SearchValueToCache("ws1", CommomSearch.SearhModule.Workspace);
            // The second Workspace save replaces the first.
            oSearch.Save_SearchValueToCache("ws2", CommomSearch.SearhModule.Workspace);
            // A second login with its own tools object.
            Shared.Tools oOther = Db.NewTools("jdoe");
            // Shares this test's folder, so the per-login split is what keeps its values apart.
            oOther.LocalUserAppDataPath = oTools.LocalUserAppDataPath;
            new CommomSearch(ref oOther).Save_SearchValueToCache("theirs", eModule);

            // Values keep the order in which they were first saved. The repeated "pump" is not
            // added again, and neither the other login's value nor the other module's value
            // appears.
            Assert.Equal(new[] { "pump", "valve" }, oSearch.Get_SearchValueFromCache(eModule).Cast<string>());
            // Workspace keeps only its latest value.
            Assert.Equal(new[] { "ws2" }, oSearch.Get_SearchValueFromCache(CommomSearch.SearhModule.Workspace).Cast<string>());
            // The same values come back as the SEARCH_VALUE column of a dataset.
            Assert.Equal("pump,valve", Col(oSearch.Get_SearchValueFromCacheintoDataSet(eModule), "SEARCH_VALUE"));
            oSearch.Save_ExplrSearchValueToCache("first", CommomSearch.SearhModule.Project);
            oSearch.Save_ExplrSearchValueToCache("last", CommomSearch.SearhModule.Project);
            // The explorer's cache keeps only "last".
            Assert.Equal(new[] { "last" }, oSearch.Get_SearchValueFromCache(CommomSearch.SearhModule.Project).Cast<string>());

            ComboBox cbo = new ComboBox();
            cbo.Items.Add("pump");
            // The new text has a trailing space.
            cbo.Text = "gate ";
            // Saves the combo's current text into the combo's items and into the cache.
            oSearch.SaveSearchCombo(cbo, eModule);
            // One item added next to "pump".
            Assert.Equal(2, cbo.Items.Count);
            ToolStripComboBox tscbo = new ToolStripComboBox();
            // An item that FillSearchCombo is expected to drop.
            tscbo.Items.Add("stale");
            // Replaces the combo's items with the module's cached values.
            oSearch.FillSearchCombo(tscbo, eModule);
            // "gate" appears trimmed and after "valve", so SaveSearchCombo also saved it to
            // eModule's cache. "stale" is gone.
            Assert.Equal(new[] { "pump", "valve", "gate" }, tscbo.Items.Cast<string>());
        }

        // Save_Search of recent searches: each call is one numbered set; only the five newest sets stay
        // (numbered 1..5); Open_SaveSearch finds my recent set of the type by its criteria text.
        [Fact]
        public void SaveSearch_RecentKeepsFiveNewestSets_OpenFindsOneByCriteria()
        {
            // Starts with no saved searches at all.
            Db.Exec("DELETE FROM SAVE_SEARCH");
            DataSet oDsCustom;
            // Six recent-search saves of type 3, with criteria text crit1 to crit6.
            for (int i = 1; i <= 6; i++)
            {
                DataSet oDsBasic = Criteria("txtDocNo", "D-" + i, out oDsCustom);
                Assert.Equal(1, oSearch.Save_Search("crit" + i, ref oDsBasic, ref oDsCustom, 3, (int)Shared.Enumerators.Search.MRU, ref sErr));
            }
            DataSet oDs = null;
            // Reads back the recent rows of this login directly, selecting them by IS_PUBLIC = 2.
            Assert.Equal(1, oTools.GetData("SELECT WCRITERIA, SL_NO FROM SAVE_SEARCH WHERE IS_PUBLIC = 2 AND LOGIN_NAME = @p0", new object[] { oTools.LoginName }, ref oDs, ref sErr));
            // The oldest set, crit1, has been dropped, leaving five.
            Assert.Equal("crit2,crit3,crit4,crit5,crit6", Col(oDs, "WCRITERIA"));
            // The five kept sets are renumbered 1 to 5.
            Assert.Equal("1,2,3,4,5", Col(oDs, "SL_NO"));
            // The newest set gets the highest number, 5.
            Assert.Equal("5", Col(oDs, "SL_NO", "WCRITERIA='crit6'"));
            // Adds two more rows named crit4: one from another login with type 3, and one from
            // this login with type 5.
            Db.Exec("INSERT INTO SAVE_SEARCH (SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE, LOGIN_NAME, WCRITERIA) VALUES " +
                "('crit4', 2, 3, 0, 'txtDocNo', 'X-1', 'jdoe', 'crit4'), ('crit4', 2, 5, 0, 'txtDocNo', 'X-2', @p0, 'crit4')", oTools.LoginName);

            DataSet oDsB = new DataSet(), oDsC = new DataSet();
            // Looks up by criteria text, with MRU and type 3.
            Assert.Equal(1, oSearch.Open_SaveSearch("crit4", (int)Shared.Enumerators.Search.MRU, 3, ref oDsB, ref oDsC, ref sErr));
            // Only this login's type-3 row, D-4, matches. The other login's row and the type-5 row
            // are not loaded.
            Assert.Equal("D-4", Col(oDsB, "SEARCH_VALUE"));
            // The custom table exists but is empty, because the criteria had no custom rows.
            Assert.Equal(0, oDsC.Tables[0].Rows.Count);
        }

        // named saves: Get_Saved_Searches lists my private searches and everyone's public ones of the type;
        // Open_SaveSearch loads one private search's basic and custom rows.
        [Fact]
        public void SavedSearches_MyPrivateAndAllPublic_OneLoadedByName()
        {
            // Starts with no saved searches at all.
            Db.Exec("DELETE FROM SAVE_SEARCH");
            DataSet oDsCustom;
            DataSet oDsBasic = Criteria("txtDocNo", "D-1", out oDsCustom);
            // The seven values of a custom row: 12 and 3 first, then the value, the caption, the
            // value again, the operator and 0.
            oDsCustom.Tables[0].Rows.Add(12, 3, "steel", "Material", "steel", "=", 0);
            // The fourth argument is the type and the fifth is 0 for private and 1 for public.
            Assert.Equal(1, oSearch.Save_Search("mine", ref oDsBasic, ref oDsCustom, 3, 0, ref sErr));
            Assert.Equal(1, oSearch.Save_Search("shared", ref oDsBasic, ref oDsCustom, 3, 1, ref sErr));
            // Type 4, which the type-3 listing below must leave out.
            Assert.Equal(1, oSearch.Save_Search("other type", ref oDsBasic, ref oDsCustom, 4, 0, ref sErr));
            // A second login saves one private and one public search of type 3.
            Shared.Tools oOther = Db.NewTools("jdoe");
            CommomSearch oTheirs = new CommomSearch(ref oOther);
            Assert.Equal(1, oTheirs.Save_Search("their private", ref oDsBasic, ref oDsCustom, 3, 0, ref sErr));
            Assert.Equal(1, oTheirs.Save_Search("their public", ref oDsBasic, ref oDsCustom, 3, 1, ref sErr));

            DataSet oDs = new DataSet();
            // Lists the saved searches of type 3.
            Assert.Equal(1, oSearch.Get_Saved_Searches(3, ref oDs, ref sErr));
            // Only this login's own private search of the type.
            Assert.Equal("mine", Col(oDs, "SEARCH_NAME"));
            // The public searches of both logins: "shared" and "their public".
            Assert.Equal("shared,their public", Col(oDs, "SEARCH_NAME", null, 1));

            DataSet oDsB = new DataSet(), oDsC = new DataSet();
            // 0 opens a private search, here the one named "mine" of type 3.
            Assert.Equal(1, oSearch.Open_SaveSearch("mine", 0, 3, ref oDsB, ref oDsC, ref sErr));
            Assert.Equal("txtDocNo", Col(oDsB, "SEARCH_LOCATION"));
            // The custom row's location comes back as its first two values joined by a dash: 12
            // and 3 give "12-3".
            Assert.Equal("12-3", Col(oDsC, "SEARCH_LOCATION"));
            Assert.Equal("steel", Col(oDsC, "SEARCH_VALUE"));
        }

        // Open_SaveSearch(iType, …) opens frmSaveSearch: in save mode a name typed on the private tab is saved with
        // the caller's criteria; in open mode the picked public search's rows (not those of my private one of that name) are
        // added to the caller's datasets.
        [Fact]
        public void SaveSearchDialog_SavesPrivateAndOpensPublic()
        {
            // Starts with no saved searches at all.
            Db.Exec("DELETE FROM SAVE_SEARCH");
            DataSet oDsCustom;
            DataSet oDsBasic = Criteria("txtTitle", "Pump", out oDsCustom);
            Dialog.When<frmSaveSearch>(f =>
            {
                // In save mode the select button is disabled.
                Assert.False(Dialog.Field<Button>(f, "btnSelect").Enabled);
                Dialog.Type(f, "txtPrivate", "my pumps");
                Dialog.Click(f, "btnSave");
                // The new private search is listed at once.
                Assert.Equal(1, Nodes(f, "xtlPrivate"));
            });
            // Opened with type 5 and the search object's save/open mode as created, and the dialog
            // saves.
            Assert.Equal(1, oSearch.Open_SaveSearch(5, ref oDsBasic, ref oDsCustom, ref sErr));
            Dialog.Check();
            DataSet oDs = null;
            // Reads this login's private type-5 rows.
            Assert.Equal(1, oTools.GetData("SELECT SEARCH_NAME, SEARCH_LOCATION, SEARCH_VALUE FROM SAVE_SEARCH WHERE IS_PUBLIC = 0 AND SEARCH_TYPE = 5 AND LOGIN_NAME = @p0", new object[] { oTools.LoginName }, ref oDs, ref sErr));
            Assert.Equal("my pumps", Col(oDs, "SEARCH_NAME"));
            // The saved row carries the caller's criterion value.
            Assert.Equal("Pump", Col(oDs, "SEARCH_VALUE"));

            // A public search named "valves", holding the txtTitle criterion.
            Assert.Equal(1, oSearch.Save_Search("valves", ref oDsBasic, ref oDsCustom, 5, 1, ref sErr));
            DataSet oDsMineCustom, oDsMine = Criteria("txtDocNo", "V-1", out oDsMineCustom);
            // A private search with the same name, holding txtDocNo and V-1.
            Assert.Equal(1, oSearch.Save_Search("valves", ref oDsMine, ref oDsMineCustom, 5, 0, ref sErr));
            // Opens the dialog in open mode.
            oSearch.iSave_Open_Staus = 1;
            DataSet oDsB = new DataSet(), oDsC = new DataSet();
            Dialog.When<frmSaveSearch>(f =>
            {
                Dialog.Field<TabControl>(f, "tcSearch").SelectedTab = Dialog.Field<TabPage>(f, "tpPublic");
                // Processes the tab change before the public list is used.
                Application.DoEvents();
                Dialog.Pick(f, "xtlPublic", "SEARCH_NAME", "valves");
                Dialog.Click(f, "btnSelect");
            });
            // Rows of the picked search are added to the new, empty datasets.
            Assert.Equal(1, oSearch.Open_SaveSearch(5, ref oDsB, ref oDsC, ref sErr));
            Dialog.Check();
            // txtTitle shows the public search was loaded, not the private one, which holds
            // txtDocNo.
            Assert.Equal("txtTitle", Col(oDsB, "SEARCH_LOCATION"));
            // The search name comes back in the basic rows.
            Assert.Equal("valves", Col(oDsB, "SEARCH_NAME"));
        }

        // SelectDistinct: one row per distinct combination of the fields, only those columns; no fields throws.
        [Fact]
        public void SelectDistinct_OneRowPerCombination()
        {
            // Four rows. Two of them, A with REV 1, differ only in NOTE.
            DataTable oDt = new DataTable();
            oDt.Columns.Add("CODE");
            oDt.Columns.Add("REV", typeof(int));
            oDt.Columns.Add("NOTE");
            oDt.Rows.Add("B", 2, "x");
            oDt.Rows.Add("A", 1, "y");
            oDt.Rows.Add("A", 1, "z");
            oDt.Rows.Add("A", 2, "w");
            // The distinct combinations are built over CODE and REV only.
            DataTable oDistinct = oSearch.SelectDistinct(oDt, "CODE", "REV");
            // NOTE is dropped, leaving two columns.
            Assert.Equal(2, oDistinct.Columns.Count);
            // B2, A1, A1 and A2 collapse to three rows, returned as A1, A2, B2 even though B came
            // first.
            Assert.Equal(new[] { "A1", "A2", "B2" }, oDistinct.Select().Select(r => r["CODE"] + "" + r["REV"]));
            // Passing no field names throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => oSearch.SelectDistinct(oDt));
        }
        #endregion

        #region Public forms opened by callers
        // _frmCheckListSearch: typed text, Search, two items picked.
        [Fact]
        public void CheckListItems_SearchedAndTwoPicked()
        {
            // Seeds three check-list items.
            Db.Exec("DELETE FROM CHKL_ITEMS");
            Db.Exec("INSERT INTO CHKL_ITEMS (ID, DESCR) VALUES (1, 'Title block filled'), (2, 'Tag numbers checked'), (3, 'Scale shown')");
            // The form is created here and stays closed until ShowDialog below, which is when the
            // queued handler runs.
            _frmCheckListSearch frm = new _frmCheckListSearch(ref oTools);
            int iShown = 0;
            Dialog.When<_frmCheckListSearch>(f =>
            {
                // "t" is typed and then searched.
                Dialog.Type(f, "txtItemDescr", "t");
                Dialog.Click(f, "tsbtnSearch");
                // Two items match: 'Title block filled' and 'Tag numbers checked'. 'Scale shown'
                // is left out.
                iShown = Nodes(f, "xtlCheckListItems");
                Dialog.Pick(f, "xtlCheckListItems", "ID", 1);
                // The extra true argument adds item 2 to the selection instead of replacing item
                // 1.
                Dialog.Pick(f, "xtlCheckListItems", "ID", 2, true);
                Dialog.Click(f, "tsbtnSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            // Both picked items come back in the form's public coDs.
            Assert.Equal("1,2", Col(frm.coDs, "ID"));
        }

        // _frmSearchLOV(ref tools, classId, charId): the values of that characteristic; the picked one.
        [Fact]
        public void Lov_CharacteristicsValuePicked()
        {
            // Two values belong to class 10, characteristic 20, and one to characteristic 21.
            Db.Exec("DELETE FROM CUSTOM_LOV_MSTR");
            Db.Exec("INSERT INTO CUSTOM_LOV_MSTR (LOV_ID, CLASS_ID, CHAR_ID, LOV_VALUE, LOV_DESCRIPTION) VALUES (1, 10, 20, 'SS', 'Stainless'), (2, 10, 20, 'CS', 'Carbon steel'), (3, 10, 21, 'X', 'Other char')");
            // Class 10, characteristic 20.
            _frmSearchLOV frm = new _frmSearchLOV(ref oTools, 10, 20);
            int iShown = 0;
            Dialog.When<_frmSearchLOV>(f => { iShown = Nodes(f, "xtlLOVSelect"); Dialog.Pick(f, "xtlLOVSelect", "LOV_ID", 2); Dialog.Click(f, "tslSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            // The characteristic-21 value is left out.
            Assert.Equal(2, iShown);
            Assert.Equal("CS", Col(frm.coDs, "LOV_VALUE"));
            // Both the value and its description come back.
            Assert.Equal("Carbon steel", Col(frm.coDs, "LOV_DESCRIPTION"));
        }

        // frmSearchSource: typed name filters; the picked source.
        [Fact]
        public void Source_FilteredAndPicked()
        {
            // Seeds three sources, two of whose names contain "Acme".
            Db.Exec("DELETE FROM SOURCE_MASTER");
            Db.Exec("INSERT INTO SOURCE_MASTER (SOURCE_ID, SOURCE_CODE, SOURCE_NAME, CITY) VALUES (1, 'S1', 'Acme Steel', 'Pune'), (2, 'S2', 'Acme Pipes', 'Delhi'), (3, 'S3', 'Best Valves', 'Pune')");
            frmSearchSource frm = new frmSearchSource(ref oTools);
            int iShown = 0;
            Dialog.When<frmSearchSource>(f =>
            {
                // Lowercase "acme" still matches both names.
                Dialog.Type(f, "txtName", "acme");
                iShown = Nodes(f, "xtlSourceSearch");
                Dialog.Pick(f, "xtlSourceSearch", "SOURCE_CODE", "S2");
                Dialog.Click(f, "tsbtnSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            // The picked source's CITY comes back.
            Assert.Equal("Delhi", Col(frm.coDs, "CITY"));
        }

        // frmSearchAdvanced, multiple selection: a pick-list criterion opened by its button and a typed one; rows ticked in the tree
        // and in the grid view handed back.
        [Fact]
        public void SearchAdvanced_MultipleSelection_PickListCriterion_TickedRowsHandedBack()
        {
            // PUMP, PANEL and VALVE have IS_ASSEMBLY 1.
            Db.Exec("DELETE FROM PART_TYPE_MASTER");
            Db.Exec("INSERT INTO PART_TYPE_MASTER (PART_TYPE_ID, PART_TYPE_CODE, PART_TYPE_DESC, IS_ASSEMBLY) VALUES " +
                "(1, 'BRACKET', 'Wall bracket', 0), (2, 'BOLT', 'Hex bolt', 0), (3, 'PUMP', 'Pump set', 1), (4, 'PANEL', 'Control panel', 1), (5, 'VALVE', 'Valve unit', 1)");
            Shared.Enumerators.SearchIds eId = Shared.Enumerators.SearchIds.PartTypeId;
            // Four fields. Only IS_ASSEMBLY has LOV type 1, which gives it a pick list.
            SearchDefinition(eId, "PART_TYPE_MASTER", "PART_TYPE_CODE", "TEXT", "Code", 0, "PART_TYPE_DESC", "TEXT", "Description", 0, "IS_ASSEMBLY", "NUMERIC", "Kind", 1, "PART_TYPE_ID", "NUMERIC", "Id", 0);
            // The pick list maps Part to 0 and Assembly to 1, with no table name.
            Db.Exec("INSERT INTO SEARCH_LOV (SEARCH_ID, FIELD_NAME, TABLE_NAME, DISPLAY_FIELD, FILTER_FIELD) VALUES (@p0, 'IS_ASSEMBLY', '', 'Part', '0'), (@p0, 'IS_ASSEMBLY', '', 'Assembly', '1')", (int)eId);
            // Multiple selection is used, with two empty strings.
            frmSearchAdvanced frm = new frmSearchAdvanced(ref oTools, eId, Shared.Enumerators.SearchSelection.MULTIPLE_SELECTION, "", "");
            Dialog.When<frmSearchAdvanced>(f =>
            {
                TreeList oCrit = Dialog.Field<TreeList>(f, "xtlWrenchSearch");
                // Focuses the IS_ASSEMBLY criterion row before its button is clicked.
                foreach (TreeListNode oNode in oCrit.Nodes) if (oNode["FIELD_NAME"].ToString() == "IS_ASSEMBLY") oCrit.FocusedNode = oNode;
                // Clicks the editor button in that row's SEARCH_DISPLAY cell.
                Dialog.ClickButton(f, "xtlWrenchSearch", "FIELD_NAME", "IS_ASSEMBLY", "SEARCH_DISPLAY");
                // The pick-list panel is brought to the front of panel2, which is child index 0.
                Assert.Equal(0, Dialog.Field<Panel>(f, "panel2").Controls.GetChildIndex(Dialog.Field<Panel>(f, "panelWrenchSearch")));
                Dialog.Pick(f, "grdSerachWrench", "DISPLAY_FIELD", "Assembly");
                // The double-click on Assembly sets the criterion.
                Raise(Dialog.Field<object>(f, "grdSerachWrench"), "DoubleClick");
                // "%unit" matches a description ending in "unit".
                Criterion(f, "PART_TYPE_DESC", "%unit");
                Dialog.Click(f, "tsbtnSearch");
                // With the Assembly criterion set, only 'Valve unit' matches.
                Assert.Equal(1, Dialog.Shown(f, "xtlSearchResults"));
                Criterion(f, "PART_TYPE_DESC", "");
                Dialog.Click(f, "tsbtnSearch");
                // Clearing the description leaves the three assemblies; BRACKET and BOLT are left
                // out by IS_ASSEMBLY.
                Assert.Equal(3, Dialog.Shown(f, "xtlSearchResults"));
                // Ticks PUMP in the tree view.
                Dialog.Tick(f, "xtlSearchResults", "COL2", "PUMP", "_W_SEARCH_RESULT_SEL");
                Dialog.Field<CheckBox>(f, "chkShowCustomView").Checked = true;
                // The tick set in the tree is drawn in the grid view after switching.
                Assert.True(Dialog.DrawnTicked(f, "grdSearchResults", "COL2", "PUMP", "_W_SEARCH_RESULT_SEL"));
                // Ticks VALVE in the grid view.
                Dialog.Tick(f, "grdSearchResults", "COL2", "VALVE", "_W_SEARCH_RESULT_SEL");
                Dialog.ClickCell(f, "grdSearchResults", "COL2", "VALVE", "COL5"); // the grid view shows the fourth field
                // COL4 holds "Assembly", the pick-list display text, instead of the stored value
                // 1.
                Assert.Equal("Assembly", Dialog.Field<DataSet>(f, "oDsSearchDisplay").Tables[0].Rows[0]["COL4"]);
                // Selects the ticked rows.
                Dialog.Click(f, "tsbSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            // The two ticked rows come back with their PART_TYPE_CODE values.
            Assert.Equal("PUMP,VALVE", Col((DataSet)frm.PropDsSearchResult, "PART_TYPE_CODE"));
        }

        // frmSelectGenealogy(ref tools, keys): only the given genealogies; the picked key.
        [Fact]
        public void SelectGenealogy_GivenKeysOnly_PickedKey()
        {
            // Loads the genealogy seed.
            Genealogy();
            // Only keys 2 and 3 are given.
            frmSelectGenealogy frm = new frmSelectGenealogy(ref oTools, "2,3");
            int iShown = 0;
            Dialog.When<frmSelectGenealogy>(f => { iShown = Dialog.Shown(f, "gcGenealogy"); Dialog.Pick(f, "gcGenealogy", "GENO_KEY", 3); Dialog.Click(f, "btnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            // Two rows; the keys not listed are left out.
            Assert.Equal(2, iShown);
            // The key comes back as text.
            Assert.Equal("3", frm.sGenoKey);
        }

        // frmApprovalStatusCodeMapping(ref tools, ref rows, genoKey, true): Assign adds codes through Get_ApprovalStatus;
        // OK replaces the level's mapping with the rows shown.
        [Fact]
        public void ApprovalStatusMapping_AssignedCodesSavedForTheLevel()
        {
            // Seeds the master approval codes.
            Db.Exec("DELETE FROM APPROV_STAT_MSTR");
            Db.Exec("INSERT INTO APPROV_STAT_MSTR (APP_STAT_ID, APP_STAT_CODE, DESCRIPTION, RESPONSE_VALUE, REVISION_REQUIRED) VALUES (1, 'A', 'Approved', 100, 0), (2, 'B', 'Comments', 50, 1), (3, 'C', 'Rejected', 0, 1)");
            Db.Exec("DELETE FROM DP_LEVEL_DOC_APPR_MAP");
            // Level 9 starts out mapped to code B only.
            Db.Exec("INSERT INTO DP_LEVEL_DOC_APPR_MAP (GENO_KEY, APP_STAT_CODE, DESCRIPTION, FIRST_ANTICIPATED) VALUES (9, 'B', 'Comments', 1)");
            DataSet oDs = null;
            // The caller's rows are built by a query: code A with CHK 1, CAC "X1", FAC 1 and REQ
            // 0.
            Assert.Equal(1, oTools.GetData("SELECT 1 AS CHK, APP_STAT_CODE, DESCRIPTION, 'X1' AS CAC, 100 AS RESPONSE_VALUE, 1 AS FAC, 0 AS REQ FROM APPROV_STAT_MSTR WHERE APP_STAT_CODE = 'A'", new object[0], ref oDs, ref sErr));
            // Geno key 9, with true.
            frmApprovalStatusCodeMapping frm = new frmApprovalStatusCodeMapping(ref oTools, ref oDs, 9, true);
            Dialog.When<frmApprovalStatusCodeMapping>(f =>
            {
                // Registered before Assign, because Assign opens the approval-code picker as a
                // second modal dialog on top of this one.
                Dialog.When<frmSelectApprovalCode>(g => { Dialog.Tick(g, "xtlApprovalCode", "APP_STAT_CODE", "C", "CHK"); Dialog.Click(g, "btnSelect"); });
                Dialog.Click(f, "btnAssign");
                // Checks the nested picker before carrying on in the outer dialog.
                Dialog.Check();
                // A and C are shown after the assign.
                Assert.Equal(2, Nodes(f, "xtlAM"));
                Dialog.Click(f, "btnOk");
            });
            frm.ShowDialog();
            Dialog.Check();
            // OK sets bClickOk.
            Assert.True(frm.bClickOk);
            Assert.Equal(1, oTools.GetData("SELECT APP_STAT_CODE, CLIENT_CODE FROM DP_LEVEL_DOC_APPR_MAP WHERE GENO_KEY = 9", new object[0], ref oDs, ref sErr));
            // B is gone, so OK replaced level 9's mapping with the rows shown.
            Assert.Equal("A,C", Col(oDs, "APP_STAT_CODE"));
            // The caller's CAC for A is stored as CLIENT_CODE.
            Assert.Equal("X1", Col(oDs, "CLIENT_CODE", "APP_STAT_CODE='A'"));
        }

        // Order._frmResourcePool: an empty shell (no data, Exit does nothing).
        [Fact]
        public void ResourcePool_EmptyShell()
        {
            // Built with no tools argument, unlike the other forms.
            Order._frmResourcePool frm = new Order._frmResourcePool();
            int iGroups = -1;
            bool bOpenAfterExit = false;
            // Both trees' node counts are summed, and Visible is read right after the Exit click.
            Dialog.When<Order._frmResourcePool>(f => { iGroups = Nodes(f, "xtlGroup") + Nodes(f, "xtlUsers"); Dialog.Click(f, "btnExit"); bOpenAfterExit = f.Visible; });
            frm.ShowDialog();
            Dialog.Check();
            // Neither tree holds any nodes.
            Assert.Equal(0, iGroups);
            // The form is still visible after Exit.
            Assert.True(bOpenAfterExit);
        }
        #endregion
    }
}
