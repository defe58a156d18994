using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using WSecurity;
using Xunit;

namespace Search.Tests
{
    /// <summary>Genealogy, document, check-list, change-reason, part-group and DCN pickers, opened as CommomSearch opens them.</summary>
    public class DialogsPart3Tests
    {
        private Shared.Tools oTools = Db.NewTools();

        private static string Col(DataSet oDs, string sField)
        {
            string s = "";
            foreach (DataRow oDr in oDs.Tables[0].Rows) s += (s.Length > 0 ? "," : "") + oDr[sField];
            return s;
        }

        private static void Genealogy()
        {
            Db.Exec("DELETE FROM GENEALOGY");
            Db.Exec("INSERT INTO GENEALOGY (GENO_KEY, PARENT_GENO_KEY, GENO_NAME, GENEALOGY_STRING, OBJECT_TYPE, GENO_SOURCE) VALUES " +
                "(1, NULL, 'Docs', 'Docs', 0, 0), (2, 1, 'Mech', 'Docs/Mech', 0, 0), (3, 2, 'Pumps', 'Docs/Mech/Pumps', 0, 0), " +
                "(4, 1, 'Civil', 'Docs/Civil', 0, 0), (5, NULL, 'Wrench', 'Wrench', 0, 1), (6, NULL, 'Parts', 'Parts', 7, 0)");
        }

        // J25 Get_Genealogy(eObject, true, …): only a leaf can be picked; the pick comes back as id, string and row.
        [Fact]
        public void Genealogy_LeafOnly_ParentRefused_LeafHandedBack()
        {
            Genealogy();
            frmGenealogySearch frm = new frmGenealogySearch(true, ref oTools);
            frm.eObject = (Shared.Enumerators.Objects)0;
            frm.iSource = 0;
            frm.oDtGenalogy = null;
            frm.SelectedGenealogyID = 0;
            bool bParentSelectable = true, bOpenAfterParent = false;
            int iShown = 0;
            Dialog.When<frmGenealogySearch>(f =>
            {
                iShown = Dialog.Shown(f, "xtlGenealogy");
                Dialog.Pick(f, "xtlGenealogy", "GENO_KEY", 2);
                bParentSelectable = Dialog.Field<ToolStripButton>(f, "tsbtnSelect").Enabled;
                Dialog.Click(f, "tsbtnSelect");
                bOpenAfterParent = f.Visible;
                Dialog.Pick(f, "xtlGenealogy", "GENO_KEY", 3);
                Assert.Equal(2, Dialog.Field<TreeList>(f, "xtlGenealogy").FocusedNode.ParentNode["GENO_KEY"]);
                Dialog.Click(f, "tsbtnSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(4, iShown);
            Assert.False(bParentSelectable);
            Assert.True(bOpenAfterParent);
            Assert.True(frm.IsActionTaken);
            Assert.Equal(3, frm.SelectedGenealogyID);
            Assert.Equal("Docs/Mech/Pumps", frm.sSelectedGenoString.ToString());
            Assert.Equal(3, frm.oDtGenalogy.Rows[0]["GENO_KEY"]);
        }

        // J25 Get_Genealogy(eObject, …): the preset id is focused, typing filters, Cancel takes no action.
        [Fact]
        public void Genealogy_PresetFocused_TypingFilters_CancelTakesNoAction()
        {
            Genealogy();
            frmGenealogySearch frm = new frmGenealogySearch(ref oTools);
            frm.eObject = (Shared.Enumerators.Objects)0;
            frm.iSource = -1;
            frm.SelectedGenealogyID = 4;
            object oFocused = null;
            int iAll = 0, iTyped = 0;
            Dialog.When<frmGenealogySearch>(f =>
            {
                oFocused = Dialog.Field<TreeList>(f, "xtlGenealogy").FocusedNode["GENO_KEY"];
                iAll = Dialog.Shown(f, "xtlGenealogy");
                Dialog.Type(f, "txtGenealogy", "pum");
                iTyped = Dialog.Shown(f, "xtlGenealogy");
                Dialog.Click(f, "tsbtnCancel");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(4, oFocused);
            Assert.Equal(5, iAll);
            Assert.Equal(1, iTyped);
            Assert.False(frm.IsActionTaken);
        }

        // J33 Get_AssocPurpose: from a submittal only submittal purposes; preset ids ticked; several picked.
        [Fact]
        public void AssocPurpose_SubmittalPurposesPresetAndMultiple()
        {
            Db.Exec("DELETE FROM ASSOC_PURPOSE_MSTR");
            Db.Exec("INSERT INTO ASSOC_PURPOSE_MSTR (PURPOSE_ID, PURPOSE_CODE, PURPOSE_DESC, FOR_SUBMITTAL) VALUES (1, 'APP', 'For approval', 1), (2, 'INF', 'For information', 1), (3, 'CON', 'For construction', 0)");
            frmSelectAssocPurpose frm = new frmSelectAssocPurpose(ref oTools);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.CalledFromSubmittal = true;
            frm.AllowMultiple = true;
            frm.sSelectedCodesIDs = "2";
            int iShown = 0;
            Dialog.When<frmSelectAssocPurpose>(f => { iShown = Dialog.Shown(f, "xtlList"); Dialog.Tick(f, "xtlList", "PURPOSE_ID", 1, "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("APP,INF", Col(frm.oDsPurpose, "PURPOSE_CODE"));
        }

        // J34 Get_SubmittalDocType: typed code filters, the picked type is handed back.
        [Fact]
        public void SubmittalDocType_FilteredAndPicked()
        {
            Db.Exec("DELETE FROM SUBMITTAL_DOC_TYPE_MSTR");
            Db.Exec("INSERT INTO SUBMITTAL_DOC_TYPE_MSTR (DOC_TYPE_ID, DOC_TYPE_CODE, DOC_TYPE_DESC) VALUES (1, 'DWG', 'Drawing'), (2, 'SPC', 'Specification'), (3, 'DAT', 'Data sheet')");
            frmSelectSubmittalDocType frm = new frmSelectSubmittalDocType(ref oTools);
            int iShown = 0;
            Dialog.When<frmSelectSubmittalDocType>(f => { Dialog.Type(f, "txtCode", "d"); iShown = Dialog.Shown(f, "xtlList"); Dialog.Pick(f, "xtlList", "DOC_TYPE_CODE", "DAT"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            Assert.Equal("Data sheet", Col(frm.oDsDocType, "DOC_TYPE_DESC"));
        }

        // J35 Get_BoardCode, J41 Get_CauseCode, J42 Get_ChangeReason: the picked row comes back in coDs.
        [Fact]
        public void BoardCode_Picked()
        {
            Db.Exec("DELETE FROM BOARD_MSTR");
            Db.Exec("INSERT INTO BOARD_MSTR (BOARD_ID, BOARD_CODE, BOARD_DESC) VALUES (1, 'CCB', 'Change control board'), (2, 'ERB', 'Engineering review board')");
            frmSearchBoard frm = new frmSearchBoard(ref oTools);
            Dialog.When<frmSearchBoard>(f => { Dialog.Pick(f, "xtlList", "BOARD_CODE", "ERB"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("2", Col(frm.coDs, "BOARD_ID"));
        }

        [Fact]
        public void CauseCode_Picked()
        {
            Db.Exec("DELETE FROM CAUSE_CODE_MSTR");
            Db.Exec("INSERT INTO CAUSE_CODE_MSTR (CAUSE_ID, CAUSE_CODE, CAUSE_DESC) VALUES (1, 'DES', 'Design error'), (2, 'CLI', 'Client request')");
            frmCauseCodeSearch frm = new frmCauseCodeSearch(ref oTools);
            Dialog.When<frmCauseCodeSearch>(f => { Dialog.Type(f, "txtDesc", "client"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("CLI", Col(frm.coDs, "CAUSE_CODE"));
        }

        [Fact]
        public void ChangeReason_Picked()
        {
            Db.Exec("DELETE FROM CHANGE_REASON_MSTR");
            Db.Exec("INSERT INTO CHANGE_REASON_MSTR (REASON_ID, REASON_CODE, REASON_DESC) VALUES (1, 'COST', 'Cost saving'), (2, 'SAFE', 'Safety')");
            frmChangeReasonSearch frm = new frmChangeReasonSearch(ref oTools);
            Dialog.When<frmChangeReasonSearch>(f => { Dialog.Pick(f, "xtlList", "REASON_CODE", "SAFE"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("Safety", Col(frm.coDs, "REASON_DESC"));
        }

        // J36 Get_SelectCheckLists: the caller's check lists come ticked; the changed list is handed back, Cancel keeps it.
        [Fact]
        public void CheckLists_CurrentTicked_ChangedListBack()
        {
            Db.Exec("DELETE FROM CHKL_MSTR");
            Db.Exec("INSERT INTO CHKL_MSTR (CHKL_ID, CHKL_CODE, CHKL_DESC) VALUES (1, 'QA', 'Quality'), (2, 'HSE', 'Safety'), (3, 'DOC', 'Documents')");
            DataSet oDs = new DataSet();
            oDs.Tables.Add().Columns.Add("CHKL_ID", typeof(int));
            oDs.Tables[0].Rows.Add(1);
            frmSelectCheckList frm = new frmSelectCheckList(ref oTools, ref oDs);
            Dialog.When<frmSelectCheckList>(f => Dialog.Click(f, "tsbtnCancel"));
            frm.ShowDialog();
            Dialog.Check();
            Assert.Same(oDs, frm.coDs);
            frm = new frmSelectCheckList(ref oTools, ref oDs);
            Dialog.When<frmSelectCheckList>(f => { Dialog.Tick(f, "xtlList", "CHKL_ID", 1, "CHK"); Dialog.Tick(f, "xtlList", "CHKL_ID", 3, "CHK"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("DOC", Col(frm.coDs, "CHKL_CODE"));
        }

        // J49 Get_PartGroup, now served by frmSearchPartGroup.
        [Fact]
        public void PartGroup_ThroughSearchPartGroup()
        {
            Db.Exec("DELETE FROM PART_GROUP_MSTR");
            Db.Exec("INSERT INTO PART_GROUP_MSTR (GROUP_ID, GROUP_CODE, GROUP_DESC, IDENTIFIER_CODE, PART_GENO_KEY) VALUES (1, 'VLV', 'Valves', 'V', NULL), (2, 'PMP', 'Pumps', 'P', NULL)");
            frmSearchPartGroup frm = new frmSearchPartGroup(ref oTools);
            Dialog.When<frmSearchPartGroup>(f => { Dialog.Pick(f, "xtlPartMasterGroupList", "GROUP_CODE", "PMP"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("Pumps", Col(frm.oDsSearchResult, "GROUP_DESC"));
        }

        // J39 Get_DCN(roDs, bMultiple): one DCN, or several with bMultiple.
        [Theory]
        [InlineData(false, "DCN-2")]
        [InlineData(true, "DCN-1,DCN-2")]
        public void Dcn_SingleOrMultiple(bool bMultiple, string sExpected)
        {
            Db.Exec("DELETE FROM DOC_INFO");
            Db.Exec("INSERT INTO DOC_INFO (IDOC_ID, INT_REV_NO, DOC_NO) VALUES (10, 0, 'D-10')");
            Db.Exec("DELETE FROM DCN_MST");
            Db.Exec("INSERT INTO DCN_MST (DCN_ID, DCN_REF_NO, STATUS, IDOC_ID) VALUES (1, 'DCN-1', 0, 10), (2, 'DCN-2', 0, 10), (3, 'DCN-3', 2, 10)");
            frmSearchDCN frm = new frmSearchDCN(ref oTools, bMultiple);
            int iShown = 0;
            Dialog.When<frmSearchDCN>(f =>
            {
                Dialog.Click(f, "btnSearch");
                iShown = Dialog.Shown(f, "xtlDCNSearch");
                Dialog.Pick(f, "xtlDCNSearch", "DCN_ID", 1);
                Dialog.Pick(f, "xtlDCNSearch", "DCN_ID", 2, true);
                Dialog.Click(f, "btnSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(2, iShown);
            DataView oDv = frm.coDs.Tables[0].DefaultView;
            oDv.Sort = "DCN_REF_NO";
            Assert.Equal(sExpected, string.Join(",", System.Array.ConvertAll(oDv.ToTable().Select(), r => r["DCN_REF_NO"].ToString())));
        }
    }
}
