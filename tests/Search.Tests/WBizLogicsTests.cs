using System.Data;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace Search.Tests
{
    /// <summary>frmSearchAdvanced over WBizLogics.CSearch (a search defined by the test's rows), and CProject's discipline rule.</summary>
    public class WBizLogicsTests
    {
        private Shared.Tools oTools = Db.NewTools();

        public WBizLogicsTests()
        {
            Db.Exec("DELETE FROM PART_TYPE_MASTER");
            Db.Exec("INSERT INTO PART_TYPE_MASTER (PART_TYPE_ID, PART_TYPE_CODE, PART_TYPE_DESC, IS_ASSEMBLY) VALUES " +
                "(1, 'BRACKET', 'Wall bracket', 0), (2, 'BOLT', 'Hex bolt', 0), (3, 'PUMP', 'Pump set', 1), (4, 'PANEL', 'Control panel', 1), (5, 'VALVE', 'Valve unit', 1)");
            Db.Exec("DELETE FROM SEARCH_MSTR");
            Db.Exec("DELETE FROM SEARCH_FIELD_MSTR");
            Db.Exec("DELETE FROM SEARCH_LOV");
            Db.Exec("INSERT INTO SEARCH_MSTR (SEARCH_ID, SEARCH_DESC, TABLE_NAME) VALUES (@p0, 'Part types', 'PART_TYPE_MASTER')", (int)Shared.Enumerators.SearchIds.PartTypeId);
            Db.Exec("INSERT INTO SEARCH_FIELD_MSTR (SEARCH_ID, FIELD_ORDER, FIELD_NAME, DATA_TYPE, FIELD_CAPTION, DATA_LENGTH, LOV_TYPE) VALUES " +
                "(@p0, 1, 'PART_TYPE_CODE', 'TEXT', 'Code', 20, 0), (@p0, 2, 'PART_TYPE_DESC', 'TEXT', 'Description', 100, 0), (@p0, 3, 'IS_ASSEMBLY', 'NUMERIC', 'Kind', 1, 1)",
                (int)Shared.Enumerators.SearchIds.PartTypeId);
            Db.Exec("INSERT INTO SEARCH_LOV (SEARCH_ID, FIELD_NAME, TABLE_NAME, DISPLAY_FIELD, FILTER_FIELD) VALUES (@p0, 'IS_ASSEMBLY', '', 'Part', '0'), (@p0, 'IS_ASSEMBLY', '', 'Assembly', '1')",
                (int)Shared.Enumerators.SearchIds.PartTypeId);
        }

        /// <summary>Types a value into the criterion row of sField (its SEARCH_DISPLAY cell).</summary>
        private static void Criterion(Form f, string sField, string sValue)
        {
            foreach (TreeListNode oNode in Dialog.Field<TreeList>(f, "xtlWrenchSearch").Nodes)
                if (oNode["FIELD_NAME"].ToString() == sField) { oNode["SEARCH_DISPLAY"] = sValue; return; }
            throw new System.Exception(sField + " not a criterion");
        }

        private static void Raise(object oControl, string sEvent)
        {
            typeof(Control).GetMethod("On" + sEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { System.EventArgs.Empty });
            Application.DoEvents();
        }

        [Fact]
        public void SearchAdvanced_SingleSelection_TypedCriterion_DoubleClickHandsBackTheRow()
        {
            frmSearchAdvanced frm = new frmSearchAdvanced(ref oTools, Shared.Enumerators.SearchIds.PartTypeId, Shared.Enumerators.SearchSelection.Single, "", "");
            Dialog.When<frmSearchAdvanced>(f =>
            {
                Assert.Equal(3, Dialog.Shown(f, "xtlWrenchSearch"));
                Criterion(f, "PART_TYPE_CODE", "br");
                Dialog.Click(f, "tsbtnSearch");
                Assert.Equal(1, Dialog.Shown(f, "xtlSearchResults"));
                Assert.Equal("1 Document(s) found", Dialog.Field<Label>(f, "lblMessage").Text);
                Raise(Dialog.Field<TreeList>(f, "xtlSearchResults"), "DoubleClick");
            });
            frm.ShowDialog();
            Dialog.Check();
            DataTable oDt = ((DataSet)frm.PropDsSearchResult).Tables[0];
            Assert.Single(oDt.Rows);
            Assert.Equal("BRACKET", oDt.Rows[0]["PART_TYPE_CODE"]);
            Assert.Equal(1, oDt.Rows[0]["PART_TYPE_ID"]);
        }

        [Fact]
        public void SearchAdvanced_MultipleSelection_PickListCriterion_TickedRowsHandedBack()
        {
            frmSearchAdvanced frm = new frmSearchAdvanced(ref oTools, Shared.Enumerators.SearchIds.PartTypeId, Shared.Enumerators.SearchSelection.MULTIPLE_SELECTION, "", "");
            Dialog.When<frmSearchAdvanced>(f =>
            {
                TreeList oCrit = Dialog.Field<TreeList>(f, "xtlWrenchSearch");
                foreach (TreeListNode oNode in oCrit.Nodes) if (oNode["FIELD_NAME"].ToString() == "IS_ASSEMBLY") oCrit.FocusedNode = oNode;
                Dialog.Pick(f, "grdSerachWrench", "DISPLAY_FIELD", "Assembly");
                Raise(Dialog.Field<object>(f, "grdSerachWrench"), "DoubleClick");
                Criterion(f, "PART_TYPE_DESC", "%unit");
                Dialog.Click(f, "tsbtnSearch");
                Assert.Equal(1, Dialog.Shown(f, "xtlSearchResults"));
                Criterion(f, "PART_TYPE_DESC", "");
                Dialog.Click(f, "tsbtnSearch");
                Assert.Equal(3, Dialog.Shown(f, "xtlSearchResults"));
                Dialog.Tick(f, "xtlSearchResults", "COL2", "PUMP", "_W_SEARCH_RESULT_SEL");
                Dialog.Tick(f, "xtlSearchResults", "COL2", "VALVE", "_W_SEARCH_RESULT_SEL");
                Assert.Equal("Assembly", Dialog.Field<DataSet>(f, "oDsSearchDisplay").Tables[0].Rows[0]["COL4"]);
                Dialog.Click(f, "tsbSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            DataTable oDt = ((DataSet)frm.PropDsSearchResult).Tables[0];
            Assert.Equal(2, oDt.Rows.Count);
            Assert.Equal("PUMP", oDt.Rows[0]["PART_TYPE_CODE"]);
            Assert.Equal("VALVE", oDt.Rows[1]["PART_TYPE_CODE"]);
        }

        [Fact]
        public void CProject_RemoveSelectedDiscipline_RefusesADisciplineInUse()
        {
            Db.Exec("DELETE FROM ORDER_DISCIPLINE");
            Db.Exec("DELETE FROM DOC_INFO");
            Db.Exec("INSERT INTO ORDER_DISCIPLINE (ORDER_ID, DISPLN_CODE, CREATED_BY) VALUES (7, 'CIV', 'admin'), (7, 'ELE', 'admin'), (8, 'ELE', 'admin')");
            Db.Exec("INSERT INTO DOC_INFO (IDOC_ID, INT_REV_NO, DOC_NO, ORDER_ID, DISPLN_CODE) VALUES (1, 0, 'D-1', 7, 'CIV'), (2, 0, 'D-2', 8, 'ELE')");
            WBizLogics.CProject oProject = new WBizLogics.CProject();
            string sErr = "";
            DataSet oDs = null;
            Assert.Equal(WBizLogics.CEnum.ReturnCodes.Assisgned, oProject.RemoveSelectedDiscipline(7, "admin", "CIV", ref sErr));
            Assert.Equal(WBizLogics.CEnum.ReturnCodes.Success, oProject.RemoveSelectedDiscipline(7, "admin", "ELE", ref sErr));
            Assert.Equal(WBizLogics.CEnum.ReturnCodes.Success, oProject.GetDiscpline("admin", 7, ref oDs, ref sErr));
            Assert.Single(oDs.Tables[0].Rows);
            Assert.Equal("CIV", oDs.Tables[0].Rows[0]["DISPLN_CODE"]);
        }
    }
}
