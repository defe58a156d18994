using System.Data;
using Xunit;

namespace Search.Tests
{
    /// <summary>The jobs of the tree dialogs, each started as CommomSearch starts it.</summary>
    public class JobsTreeTests
    {
        [Fact]
        public void Uom_TypedCodeFiltersAndThePickedUnitComesBack()
        {
            Db.Exec("DELETE FROM UOM_MSTR");
            Db.Exec("INSERT INTO UOM_MSTR (UOM_CODE, UOM, INCLUDE_WEIGHT_CALCULATION) VALUES ('KG', 'Kilogram', 1), ('KM', 'Kilometre', 0), ('LB', 'Pound', 1)");
            Shared.Tools oTools = Db.NewTools();
            frmSearchUOM frm = new frmSearchUOM(ref oTools);
            int iShown = 0;
            Dialog.When<frmSearchUOM>(f =>
            {
                Dialog.Type(f, "txtCode", "K");
                iShown = Dialog.Field<DevExpress.XtraTreeList.TreeList>(f, "xtlUOMList").Nodes.Count;
                Dialog.Pick(f, "xtlUOMList", "UOM_CODE", "KM");
                Dialog.Click(f, "tsbtnSelect");
            });
            frm.ShowDialog();
            Dialog.Check();
            DataSet oDs = frm.oDsSearchResult;
            frm.Dispose();
            Assert.Equal(2, iShown);
            Assert.Single(oDs.Tables[0].Rows);
            Assert.Equal("Kilometre", oDs.Tables[0].Rows[0]["UOM"]);
        }
    }
}
