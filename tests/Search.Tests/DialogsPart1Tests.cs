using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Search.Tests
{
    /// <summary>The project, enquiry, structure, WBS and task pickers, opened as CommomSearch opens them.</summary>
    public class DialogsPart1Tests
    {
        private Shared.Tools oTools = Db.NewTools();

        public DialogsPart1Tests()
        {
            Db.Exec("DELETE FROM ORDER_MASTER");
            Db.Exec("INSERT INTO ORDER_MASTER (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, PROJECT_ENQUIRY) VALUES (1, 'P-100', 'Refinery', 0), (2, 'P-200', 'Pipeline', NULL), (3, 'E-300', 'Tank enquiry', 1), (4, 'P-400', 'Jetty', 0)");
            Db.Exec("DELETE FROM ORDER_TYPE");
            Db.Exec("INSERT INTO ORDER_TYPE (ORDER_ID, ORDER_TYPE_ID) VALUES (1, 7), (2, 8), (4, 8)");
            Db.Exec("DELETE FROM WBS_HEADER");
            Db.Exec("INSERT INTO WBS_HEADER (WBS_ID, ORDER_ID, WBS_NAME) VALUES (10, 1, 'WBS Refinery'), (11, NULL, 'WBS Loose'), (12, 4, 'WBS Jetty')");
        }

        private static TreeList List(Form f) { return Dialog.Field<TreeList>(f, "xtlList"); }

        /// <summary>Focuses the node whose sField is oValue.</summary>
        private static void Pick(Form f, string sField, object oValue)
        {
            foreach (TreeListNode oNode in List(f).Nodes)
                if (oNode[sField].ToString() == oValue.ToString()) { List(f).FocusedNode = oNode; return; }
            throw new System.Exception(oValue + " not listed");
        }

        private static string Col(DataSet oDs, string sField)
        {
            string s = "";
            foreach (DataRow oDr in oDs.Tables[0].Rows) s += (s.Length > 0 ? "," : "") + oDr[sField];
            return s;
        }

        [Fact]
        public void OrderSearch_TypingFiltersAndSelectHandsBackTheProject()
        {
            frmOrderSearch frm = new frmOrderSearch(ref oTools);
            frm.IsMultySearch = false;
            frm.Enquiry = false;
            Dialog.When<frmOrderSearch>(f => { Dialog.Type(f, "txtCode", "p-2"); Assert.Equal(1, List(f).Nodes.Count); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.NotEqual(DialogResult.Cancel, frm.DialogResult);
            Assert.Equal("P-200", Col(frm.oDsSearchResult, "ORDER_NO"));
            Assert.Equal("Pipeline", frm.oDsSearchResult.Tables[0].Rows[0]["ORDER_DESCRIPTION"]);
        }

        [Fact]
        public void OrderSearch_Cancel_LeavesNoResult()
        {
            frmOrderSearch frm = new frmOrderSearch(ref oTools);
            Dialog.When<frmOrderSearch>(f => Dialog.Click(f, "tsbtnCancel"));
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(DialogResult.Cancel, frm.DialogResult);
            Assert.Null(frm.oDsSearchResult);
            Assert.Empty(frm.OdsProjectDeleted.Tables);
        }

        [Fact]
        public void OrderSearch_SelectAll_TicksEveryListedProjectOfTheTypes()
        {
            string sTypes = "8";
            bool bSelectAll = false, bFromReport = true;
            frmOrderSearch frm = new frmOrderSearch(ref oTools, ref sTypes, ref bSelectAll, ref bFromReport, true);
            Dialog.When<frmOrderSearch>(f => { Dialog.Field<CheckBox>(f, "chkSelectAll").Checked = true; Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.True(frm.bIsSelectAll);
            Assert.Equal("P-200,P-400", Col(frm.oDsSearchResult, "ORDER_NO"));
        }

        [Fact]
        public void OrderSearch_MultiSelect_UntickedPreselectionIsReportedDeleted()
        {
            string sTypes = "";
            bool bSelectAll = false, bFromReport = false;
            frmOrderSearch frm = new frmOrderSearch(ref oTools, ref sTypes, ref bSelectAll, ref bFromReport, true);
            frm.sProjectID = "1,2";
            Dialog.When<frmOrderSearch>(f =>
            {
                Pick(f, "ORDER_NO", "P-100"); List(f).FocusedNode["CHK"] = 0;
                Pick(f, "ORDER_NO", "P-400"); List(f).FocusedNode["CHK"] = 1;
                Dialog.Click(f, "tsbtnSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            Assert.False(frm.bIsSelectAll);
            Assert.Equal("P-200,P-400", Col(frm.oDsSearchResult, "ORDER_NO"));
            Assert.Equal("P-100", Col(frm.OdsProjectDeleted, "ORDER_NO"));
        }

        [Fact]
        public void OrderSearch_WbsFilters_UnattachedListsProjectsWithoutWbs_AttachedOthersWithOne()
        {
            frmOrderSearch frm = new frmOrderSearch(ref oTools);
            frm.isWBSUnAttached = 1;
            string sListed = null;
            Dialog.When<frmOrderSearch>(f => { sListed = Col(Dialog.Field<DataSet>(f, "oDs"), "ORDER_NO"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("P-200", sListed);

            DataSet oDsTypes = new DataSet();
            oDsTypes.Tables.Add().Columns.Add("ORDER_TYPE_ID", typeof(int));
            oDsTypes.Tables[0].Rows.Add(7);
            oDsTypes.Tables[0].Rows.Add(8);
            frm = new frmOrderSearch(oDsTypes, ref oTools);
            frm.isWbsAttached = 1;
            frm.iOrderId = 1;
            frm.bFromReport = true;
            Dialog.When<frmOrderSearch>(f => { sListed = Col(Dialog.Field<DataSet>(f, "oDs"), "ORDER_NO"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("P-400", sListed);
            Assert.Equal("P-400", Col(frm.oDsSearchResult, "ORDER_NO"));
        }

        [Fact]
        public void EnquirySearch_ListsOnlyEnquiries()
        {
            frmEnquirySearch frm = new frmEnquirySearch(ref oTools, !true);
            Dialog.When<frmEnquirySearch>(f => { Assert.Equal(1, List(f).Nodes.Count); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("E-300", Col(frm.oDsSearchResult, "ORDER_NO"));
        }

        [Fact]
        public void OrderStructure_ByOrderNo_PreselectedCodesComeBack()
        {
            Db.Exec("DELETE FROM ORDER_STRUCTURE");
            Db.Exec("INSERT INTO ORDER_STRUCTURE (STRUCTURE_ID, ORDER_ID, PARENT_ID, STRUCTURE_CODE, STRUCTURE_DESC) VALUES (1, 1, NULL, 'U1', 'Unit 1'), (2, 1, 1, 'U1-A', 'Area A'), (3, 1, 1, 'U1-B', 'Area B'), (4, 4, NULL, 'J1', 'Jetty head')");
            string sOrderNo = "P-100";
            frmOrderStructure frm = new frmOrderStructure(ref oTools, ref sOrderNo);
            frm.bForMultySearch = true;
            frm.sSelectedCodes = "U1-A#ENT#U1-B";
            Dialog.When<frmOrderStructure>(f => { Assert.Equal(1, List(f).Nodes.Count); Assert.Equal("U1,U1-A,U1-B", Col(Dialog.Field<DataSet>(f, "oDs"), "STRUCTURE_CODE")); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("U1-A,U1-B", Col(frm.coDs, "STRUCTURE_CODE"));
        }

        [Fact]
        public void WBSSearch_PresetWbsIsFocusedAndSelected()
        {
            frmWBSSearch frm = new frmWBSSearch(ref oTools);
            frm.WBSId = 12;
            frm.WBSName = "WBS Jetty";
            Dialog.When<frmWBSSearch>(f => Dialog.Click(f, "tsbtnSelect"));
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("12", Col(frm.coDs, "WBS_ID"));
            Assert.Equal("P-400", Col(frm.coDs, "ORDER_NO"));
        }

        [Fact]
        public void WBSSearch_Unattached_ListsOnlyWbsOfNoProject()
        {
            frmWBSSearch frm = new frmWBSSearch(ref oTools, true);
            frm.iWBSUnattached = 1;
            frm.sWBSIDS = "11";
            Dialog.When<frmWBSSearch>(f => { Assert.Equal(1, List(f).Nodes.Count); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("WBS Loose", Col(frm.coDs, "WBS_NAME"));
        }

        [Fact]
        public void WBSTaskSearch_SearchByNameAndSelect()
        {
            Db.Exec("DELETE FROM TASK_CATEGORY_MSTR");
            Db.Exec("INSERT INTO TASK_CATEGORY_MSTR (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESC) VALUES (1, 'ENG', 'Engineering')");
            Db.Exec("DELETE FROM WBS_TASK_MSTR");
            Db.Exec("INSERT INTO WBS_TASK_MSTR (WBS_TASK_ID, TASK_CODE, TASK_NAME, CATEGORY_ID) VALUES (1, 'T1', 'Design', 1), (2, 'T2', 'Drafting', 1)");
            frmWBSTaskSearch frm = new frmWBSTaskSearch(ref oTools);
            Dialog.When<frmWBSTaskSearch>(f => { Dialog.Type(f, "txtDesc", "dra"); Dialog.Click(f, "tsbtnSearch"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("T2", Col(frm.coDs, "TASK_CODE"));
            Assert.Equal("Engineering", Col(frm.coDs, "CATEGORY_DESC"));
        }

        [Fact]
        public void TaskCategory_PicksTheFocusedCategory()
        {
            Db.Exec("DELETE FROM TASK_CATEGORY_MSTR");
            Db.Exec("INSERT INTO TASK_CATEGORY_MSTR (CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESC) VALUES (1, 'ENG', 'Engineering'), (2, 'PRC', 'Procurement')");
            frmTaskCategory frm = new frmTaskCategory(ref oTools);
            Dialog.When<frmTaskCategory>(f => { Pick(f, "CATEGORY_CODE", "PRC"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("Procurement", Col(frm.coDs, "CATEGORY_DESC"));
        }

        [Fact]
        public void TaskType_PicksTheFocusedType()
        {
            Db.Exec("DELETE FROM TASK_TYPE_MSTR");
            Db.Exec("INSERT INTO TASK_TYPE_MSTR (TASK_TYPE_ID, TASK_TYPE_CODE, TASK_TYPE_DESC) VALUES (1, 'DOC', 'Document'), (2, 'REV', 'Review')");
            frmTaskType frm = new frmTaskType(ref oTools);
            Dialog.When<frmTaskType>(f => { Dialog.Type(f, "txtCode", "re"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal("REV", Col(frm.coDs, "TASK_TYPE_CODE"));
        }

        [Fact]
        public void SelectPE_Multiple_PreselectionPlusTickedRow()
        {
            Db.Exec("DELETE FROM PE_MSTR");
            Db.Exec("INSERT INTO PE_MSTR (PE_ID, PE_CODE, PE_DESC) VALUES (1, 'PE1', 'Piping'), (2, 'PE2', 'Electrical'), (3, 'PE3', 'Civil')");
            frmSelectPE frm = new frmSelectPE(ref oTools);
            frm.AllowMultiple = true;
            frm.sSelected = "2";
            Dialog.When<frmSelectPE>(f => { Pick(f, "PE_CODE", "PE3"); List(f).FocusedNode["CHK"] = 1; Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("PE2,PE3", Col(frm.coDs, "PE_CODE"));
        }

        [Fact]
        public void SystemIdentifier_OfTheProject_SetsBselectAndTheIdentifier()
        {
            Db.Exec("DELETE FROM ORDER_SYSTEM_IDENTIFIER");
            Db.Exec("INSERT INTO ORDER_SYSTEM_IDENTIFIER (ORDER_ID, SYSTEM_IDENTIFIER, DESCRIPTION) VALUES (1, 'SYS-A', 'Cooling'), (1, 'SYS-B', 'Steam'), (2, 'SYS-C', 'Other')");
            frmSystemIdentifierRpt frm = new frmSystemIdentifierRpt(ref oTools, 1);
            Dialog.When<frmSystemIdentifierRpt>(f => { Assert.Equal(2, List(f).Nodes.Count); Pick(f, "SYSTEM_IDENTIFIER", "SYS-B"); Dialog.Click(f, "tsbtnSelect"); });
            frm.ShowDialog();
            Dialog.Check();
            Assert.True(frm.bselect);
            Assert.Equal("SYS-B", frm.sSystemIdfr);
        }
    }
}
