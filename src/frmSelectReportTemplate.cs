/*
 * Lets the user pick report templates from a list read from REPORT_TEMPLATE_MASTER and returns the
 * picked rows in oDsLocal. On load, FindTemplate fills oDs and binds its first table to the tree
 * list; SearchTemplate filters that cached table by name prefix in memory and only goes back to
 * the database when the search box is empty. SelectTemplate copies the selected rows, looked up by
 * TEMPLATE_ID, into a fresh clone of oDs and hides the form so the caller can still read oDsLocal.
 * The row lookup depends on the primary key that FindTemplate sets, so FindTemplate must have run
 * first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WMsg;
using Shared;
using Nucleus_GateWay;

namespace Search
{
    public partial class frmSelectReportTemplate : Form
    {
        /// <summary>
        /// All queries, messages and error logging go through this shared instance; the
        /// parameterless constructor leaves it unset.
        /// </summary>
        private Tools oTools;
        private MouseEventArgs oMEA;
        /// <summary>
        /// Cache of the full template list from the last FindTemplate; searches filter it and
        /// selections look rows up in it.
        /// </summary>
        private DataSet oDs = new DataSet();
        /// <summary>
        /// Holds the result. SelectTemplate replaces it with a new clone, so the variable passed to
        /// the constructor is not updated and the caller must read this field.
        /// </summary>
        public DataSet oDsLocal = new DataSet();



        public frmSelectReportTemplate()
        {
            InitializeComponent();
        }

        public frmSelectReportTemplate(ref Tools roTools,ref DataSet roDs)
        {
            InitializeComponent();
            oTools = roTools;
            oDsLocal = roDs;
        }

        #region "Method"
        private void FindTemplate()
        {
            int nResult = -1;
            string strResult = "";
            string[] strCriteria = new string[1];

            oTools.Msg("Searching...");
            Cursor.Current = Cursors.WaitCursor;

            // The whole string is passed to GetData as its single criterion.
            strCriteria[0] = "*,SELECT TEMPLATE_ID,TEMPLATE_NAME,TEMPLATE_FILE_ID FROM " +
                             "REPORT_TEMPLATE_MASTER ORDER BY TEMPLATE_NAME";

            try 
            {
                nResult = oTools.GetData(oTools.Native, strCriteria, ref oDs, ref strResult);
                // A failed fetch only warns and carries on; if oDs then has no table, the next
                // line throws into the catch, which logs the error.
                if (nResult != 1)
                {
                    MessageBox.Show(strResult, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                // With no templates there is nothing to filter, so the search button is disabled.
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    tsbSearch.Enabled = false;
                }
                // Rows.Find in SelectTemplate needs this primary key on TEMPLATE_ID and throws
                // without it.
                oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["TEMPLATE_ID"] };
                xtlTemplate.KeyFieldName = "TEMPLATE_NAMe";
                // Binding the default view shows the cached table itself, and a later search
                // rebinds to a filtered copy, leaving oDs whole.
                xtlTemplate.DataSource = oDs.Tables[0].DefaultView;
                
            }
               
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void SelectTemplate()
        {
            object[] objKeys = new object[1];

            // With nothing selected, oDsLocal keeps its old value and the form stays visible.
            if (xtlTemplate.Selection.Count == 0)
            {
                return;
            }

            try
            {
                // Clone copies the schema, including the primary key, but no rows, so every call
                // starts from an empty result and a second pick replaces the first instead of
                // adding to it.
                oDsLocal = oDs.Clone();

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode xrnSelected in xtlTemplate.Selection)
                {
                    // treeListColumn2 binds TEMPLATE_ID, so each node carries it; a node with
                    // TEMPLATE_ID 7 finds row 7 in oDs.
                    objKeys[0] = xrnSelected["TEMPLATE_ID"].ToString();
                    DataRow oDRow = oDs.Tables[0].Rows.Find(objKeys);
                    if (oDRow == null)
                    {
                        continue;
                    }
                    // ImportRow copies the row's values into the cloned table.
                    oDsLocal.Tables[0].ImportRow(oDRow);
                }
                // Sets every imported row to Unchanged, so the caller receives no pending
                // additions.
                oDsLocal.AcceptChanges();
                // Hiding rather than closing keeps the form object, and with it oDsLocal,
                // available to the caller.
                this.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void SearchTemplate()
        {
            DataSet oDsTemp = new DataSet();
            string tstSearchText = string.Empty;


            try
            {
                // An empty box reloads the full list from the database.
                if (tstSearch.Text == String.Empty)
                {
                    FindTemplate();
                }
                else
                {
                    xtlTemplate.ClearNodes();
                    // Prefix match on the cached table: typing "inv" builds the filter
                    // TEMPLATE_NAME LIKE 'inv%', with the text first passed through CompileSQL.
                    DataRow[] drFilter = oDs.Tables[0].Select("TEMPLATE_NAME LIKE '" + oTools.CompileSQL(tstSearch.Text) + "%'");
                    // When nothing matches, oDsTemp gets no table, so the checks below skip
                    // binding and the list stays cleared.
                    oDsTemp.Merge(drFilter);
                    // Only non-blank text is passed to SaveSearchCombo for this module.
                    tstSearchText = tstSearch.Text.ToString().Trim().ToUpper();
                    if (!tstSearchText.Equals(""))
                    {
                        CommomSearch objSearch = new CommomSearch(ref oTools);
                        objSearch.SaveSearchCombo(tstSearch, CommomSearch.SearhModule.MappingTemplate);
                    }
                    if (oDsTemp != null)
                    {
                        if (oDsTemp.Tables.Count > 0)
                        {
                            if (oDsTemp.Tables[0].Rows.Count > 0)
                            {
                                xtlTemplate.KeyFieldName = "TEMPLATE_NAMe";
                                xtlTemplate.DataSource = oDsTemp.Tables[0].DefaultView;

                                // Focus on first record
                                xtlTemplate.FocusedNode = xtlTemplate.Nodes.FirstNode;
                            }
                        }
                    }
                }
                
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }
        #endregion "Method"

        #region "Event"

        private void frmSelectReportTemplate_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is centred before the list loads.
                CenterToParent();
                this.FindTemplate();
                 //element security
               

                CWEIManager oCWEIManager = null;
                object oParentForm = null;
                oCWEIManager = new CWEIManager(ref oTools);
                oParentForm = this;
                string strError = string.Empty;
                // Initialise receives the module name and form name; any result other than 1
                // returns early.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentForm, ref strError) != 1)
                {

                    return;
                }
            }
            catch
            {

            }
        }

        private void tsbSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Warns here, because SelectTemplate itself returns silently on an empty
                // selection.
                if (xtlTemplate.Selection.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7717"), 1500083, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                this.SelectTemplate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
             
        }

        private void xtlTemplate_MouseDown(object sender, MouseEventArgs e)
        {
            // Keeps the latest mouse-down arguments on the form.
            oMEA = e;
        }

        private void xtlTemplate_SelectionChanged(object sender, EventArgs e)
        {
        }

        private void xtlTemplate_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row does the same as the Select button.
            this.SelectTemplate();
        }

        private void tsbSearch_Click(object sender, EventArgs e)
        {
            this.SearchTemplate();
        }

        private void tsbClear_Click(object sender, EventArgs e)
        {
            // Clearing the box reloads the full list from the database instead of removing a
            // filter on the cached data.
            tstSearch.Text = String.Empty;
            this.FindTemplate();
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tstSearch_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 13 is Enter.
                if (e.KeyValue == 13)
                {
                    SearchTemplate();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void xtlTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the list confirms the selection.
                if (e.KeyValue == 13)
                {
                    SelectTemplate();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void tstSearch_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This is the handler the designer wires to the search combo's KeyDown; Enter runs the
        /// search.
        /// </summary>
        private void tstSearch_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyValue == 13)
                {
                    SearchTemplate();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        #endregion "Event "
    }
}
