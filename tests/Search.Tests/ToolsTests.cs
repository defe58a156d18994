/*
 * Tests Shared.Tools against the UOM_MSTR table, which the constructor resets to two rows (KG and
 * LB) before each test, since xUnit builds a new class instance per test. The GetData tests pass
 * "*,"-prefixed queries and check the return codes 1 and -1, the order of the result tables, and
 * that a second call reuses the caller's DataSet but replaces its tables. The ExecuteSQL test
 * checks that a failing batch leaves both rows in place, then that a valid batch removes them.
 */
using System.Data;
using Xunit;

namespace Search.Tests
{
    /// <summary>The rules of Shared.Tools that every job rests on.</summary>
    public class ToolsTests
    {
        public ToolsTests()
        {
            // Clearing the table first means each test starts from exactly these two rows,
            // whatever an earlier test deleted; the row counts of 2 below rely on this.
            Db.Exec("DELETE FROM UOM_MSTR");
            Db.Exec("INSERT INTO UOM_MSTR (UOM_CODE, UOM) VALUES (@p0, @p1)", "KG", "Kilogram, metric");
            Db.Exec("INSERT INTO UOM_MSTR (UOM_CODE, UOM) VALUES (@p0, @p1)", "LB", "Pound");
        }

        [Fact]
        public void GetData_MapsItemsToTablesInOrder_AndReplacesEarlierTables()
        {
            Shared.Tools oTools = Db.NewTools();
            DataSet oDs = null;
            string sErr = "";
            // A comma inside the SQL after the "*," prefix, a null DataSet, two items.
            string[] aSQL = { "*,SELECT UOM_CODE, UOM FROM UOM_MSTR WHERE UOM LIKE '%, metric' ", "*, SELECT COUNT(*) AS ICOUNT FROM UOM_MSTR" };
            // Only "Kilogram, metric" ends in ", metric", so the first table holds one row, KG,
            // and the second table counts both seeded rows.
            Assert.Equal(1, oTools.GetData(oTools.Native, aSQL, ref oDs, ref sErr));
            Assert.Equal(2, oDs.Tables.Count);
            Assert.Equal("KG", oDs.Tables[0].Rows[0]["UOM_CODE"]);
            Assert.Single(oDs.Tables[0].Rows);
            Assert.Equal(2, oDs.Tables[1].Rows[0]["ICOUNT"]);

            DataSet oSame = oDs;
            Assert.Equal(1, oTools.GetData(oTools.Native, new[] { "*,SELECT UOM_CODE FROM UOM_MSTR ORDER BY UOM_CODE" }, ref oDs, ref sErr));
            // Same passes because GetData keeps the caller's DataSet object, and the single table
            // after it shows that the earlier two tables were dropped.
            Assert.Same(oSame, oDs);
            Assert.Single(oDs.Tables);
            Assert.Equal(2, oDs.Tables[0].Rows.Count);
        }

        [Fact]
        public void GetData_OnBadSql_ReturnsMinusOneAndTheError()
        {
            Shared.Tools oTools = Db.NewTools();
            DataSet oDs = new DataSet();
            string sErr = "";
            Assert.Equal(-1, oTools.GetData(oTools.Native, new[] { "*,SELECT NO_SUCH_COLUMN FROM UOM_MSTR" }, ref oDs, ref sErr));
            Assert.NotEqual("", sErr);
        }

        [Fact]
        public void ExecuteSQL_RunsItsStatementsTogetherOrNotAtAll()
        {
            Shared.Tools oTools = Db.NewTools();
            string[] aOut = null;
            string sErr = "";
            string[] aSQL = { "DELETE FROM UOM_MSTR WHERE UOM_CODE = 'KG'", "INSERT INTO UOM_MSTR (NO_SUCH_COLUMN) VALUES (1)" };
            // The KG delete would succeed alone, but the failing INSERT makes the call return -1,
            // and the read that follows still finds 2 rows, so the delete did not stick.
            Assert.Equal(-1, oTools.ExecuteSQL(oTools.Native, aSQL, out aOut, out sErr));
            DataSet oDs = null;
            oTools.GetData(oTools.Native, new[] { "*,SELECT UOM_CODE FROM UOM_MSTR" }, ref oDs, ref sErr);
            Assert.Equal(2, oDs.Tables[0].Rows.Count);

            Assert.Equal(1, oTools.ExecuteSQL(oTools.Native, new[] { "DELETE FROM UOM_MSTR WHERE UOM_CODE = 'KG'", "DELETE FROM UOM_MSTR WHERE UOM_CODE = 'LB'" }, out aOut, out sErr));
            oTools.GetData(oTools.Native, new[] { "*,SELECT UOM_CODE FROM UOM_MSTR" }, ref oDs, ref sErr);
            Assert.Empty(oDs.Tables[0].Rows);
        }

        [Fact]
        public void CompileSQL_DoublesQuotes_AndConvertToInt_TakesNonNumbersAsZero()
        {
            Shared.Tools oTools = Db.NewTools();
            // The single quote becomes two, the form a SQL string literal needs.
            Assert.Equal("O''Brien", oTools.CompileSQL("O'Brien"));
            Assert.Equal("", oTools.CompileSQL(null));
            Assert.Equal(0, oTools.ConvertToInt("abc"));
            Assert.Equal(42, oTools.ConvertToInt("42"));
        }
    }
}
