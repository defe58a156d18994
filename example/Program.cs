using System;
using System.Data;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// Plays the host: creates Shared.Tools on the database named by the setting (SEARCH_DB), opens
    /// the unit-of-measure search through CommomSearch and prints the units the user picked.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Shared.Tools oTools = new Shared.Tools(SqlServer.SqlServerFactory.Instance, SqlServer.SqlServerFactory.ConnectionString, args.Length > 0 ? args[0] : "admin");
            Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
            DataSet oDs = null;
            string sErr = string.Empty;
            if (oSearch.Get_UOM(ref oDs, ref sErr) != 1)
            {
                Console.WriteLine("error: " + sErr);
                return 1;
            }
            if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0)
            {
                Console.WriteLine("nothing picked");
                return 0;
            }
            foreach (DataRow oDr in oDs.Tables[0].Rows)
                Console.WriteLine(oDr["UOM_CODE"] + "\t" + oDr["UOM"]);
            return 0;
        }
    }
}
