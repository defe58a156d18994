/*
 * Shows the mail templates of category 3 in a grid and lets the user pick one with the Select
 * button or a double-click on the grid. On load, the form fills the grid through Tools.GetData.
 * Picking a row copies its CODE and TRANS_MAIL_TMPL_ID into the public fields sTemplateCode and
 * iTemplateID and then closes the form, so the caller reads those fields after the form closes.
 * Cancel, or a pick with no selected row, leaves them at their initial values. Every handler uses
 * oTools, which only the constructor taking Tools sets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Shared;
using System.Reflection;

namespace Search
{
    public partial class frmSearchMailTemplate : System.Windows.Forms.Form
    {
        #region DEFINE MEMBER VARIABLES

        /// <summary>
        /// Shared helper used for the query, integer conversion, error logging and the caption of
        /// message boxes; it stays null when the parameterless constructor is used.
        /// </summary>
        private Tools oTools = null;
        /// <summary>
        /// Holds the query result; the grid binds to its first table's DefaultView.
        /// </summary>
        private DataSet oDsTemplateDetails;

        /// <summary>
        /// Result fields for the caller: an empty code and an ID of -1 mean no template was picked
        /// before the form closed.
        /// </summary>
        public string sTemplateCode = string.Empty;
        public int iTemplateID = -1;
        #endregion

        # region CONSTRUCTOR
        /// <summary>
        /// Leaves oTools null, so Load and the click handlers would hit a null reference on their
        /// first oTools call.
        /// </summary>
        public frmSearchMailTemplate()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This function initializes the Tools object of Shared Assembly.
        /// </summary>
        /// <param name="roTools">Tools</param>        
        //DEFAULT New Ctor
        public frmSearchMailTemplate(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }
        #endregion

        /// <summary>
        /// Runs the template query once, when the form loads, and binds the rows to the grid.
        /// </summary>
        private void frmSearchMailTemplate_Load(object sender, EventArgs e)
        {
            string[] MapLevelColDefaults = new string[1];
            string sSQLSTmt = string.Empty;
            try
            {
                oDsTemplateDetails = new DataSet();
                // The single array entry carries the query text after a leading "*, " prefix. The
                // selected columns include CODE and TRANS_MAIL_TMPL_ID, which the pick handlers
                // read, and DESCRIPTION, which a grid column shows.
                MapLevelColDefaults[0] = "*, SELECT TRANS_MAIL_TMPL_ID,CODE,DESCRIPTION,SUBJECT,HEADER_MESSGE,CATEGORY  FROM TRANS_MAIL_TMPL_MSTR TMTM WHERE CATEGORY = 3 ";
                // Only a return value of 1 is treated as success; any other value leaves the grid
                // unbound and shows no message.
                if (oTools.GetData(
                    oTools.Native
                    , MapLevelColDefaults
                    , ref oDsTemplateDetails
                    , ref sSQLSTmt) == 1)
                {
                    // An empty result also leaves the grid without a data source, so it shows no
                    // rows and a pick finds no selection.
                    if (oDsTemplateDetails != null &&
                        oDsTemplateDetails.Tables.Count > 0 &&
                        oDsTemplateDetails.Tables[0].Rows.Count > 0)
                    {
                        // Binding a DataView makes the focused view's DataSource a DataView, which
                        // both pick handlers cast back to build their table.
                        gcMailTemplate.DataSource = oDsTemplateDetails.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logging sits in its own try so that a failure inside ErrorLog does not stop the
                // warning box below.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message,
                        MethodInfo.GetCurrentMethod().Name,
                        this.Name, this.GetType().Namespace);
                }
                catch { }

                // Show only already techinal errore msg
                if (ex.Message.ToString().Trim().Length > 0) MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Copies the selected grid rows into a table, takes the first one as the chosen template
        /// and closes the form.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable oSelectedTemplateDetailsTable = new DataTable();
                try
                {
                    GridView objSelctView = null;
                    // This 100-slot array is replaced at once by the result of GetSelectedRows, so
                    // its size sets no limit.
                    int[] getVisualiserMasterRowSelected = new int[100];
                    string sMsg = string.Empty;

                    objSelctView = (GridView)gcMailTemplate.FocusedView;
                    if (objSelctView == null) return;

                    getVisualiserMasterRowSelected = (gcMailTemplate.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                    // With no selected row the handler returns before Close, so the form stays
                    // open and the result fields keep their values.
                    if (getVisualiserMasterRowSelected == null || getVisualiserMasterRowSelected.Length == 0)
                    {
                        sMsg = WMsg.MsgManager.GetMessage("M_6700"); //Please select a Row.
                        return;
                    }

                    if (getVisualiserMasterRowSelected.Length > 0)
                    {
                        // ToTable copies the bound view's schema and rows; clearing the rows keeps
                        // the schema, so the imported selected rows match its columns.
                        oSelectedTemplateDetailsTable = ((DataView)gcMailTemplate.FocusedView.DataSource).ToTable();
                        oSelectedTemplateDetailsTable.Rows.Clear();
                        for (int iRow = 0; iRow < getVisualiserMasterRowSelected.Length; iRow++)
                        {
                            try
                            {
                                // GetDataRow turns a row handle into its underlying DataRow; a row
                                // that fails to import is skipped without notice, and the others
                                // still load.
                                oSelectedTemplateDetailsTable.ImportRow(((DevExpress.XtraGrid.Views.Grid.GridView)gcMailTemplate.FocusedView).GetDataRow(getVisualiserMasterRowSelected[iRow]));
                            }
                            catch { }
                        }
                    }
                    // AcceptChanges marks the imported rows as unchanged; the table stays local to
                    // this handler.
                    oSelectedTemplateDetailsTable.AcceptChanges();
                    //Save Template Details Start Here
                    if (oSelectedTemplateDetailsTable != null && oSelectedTemplateDetailsTable.Rows.Count > 0)
                    {

                        // Only row 0 is used. When several rows are selected, the first handle
                        // returned by GetSelectedRows decides the pick, and the rest are ignored.
                        sTemplateCode = oSelectedTemplateDetailsTable.Rows[0]["CODE"].ToString();
                        // The ID goes through the text form of the cell and Tools.ConvertToInt,
                        // not a direct cast.
                        iTemplateID = oTools.ConvertToInt(oSelectedTemplateDetailsTable.Rows[0]["TRANS_MAIL_TMPL_ID"].ToString());
                    }

                    //Save Template Details End Here
                    Close();
                }
                catch (Exception exERROR)
                {
                    // An error while copying rows is logged and shown here, and Close is not
                    // reached, so the form stays open.
                    try
                    {
                        oTools.ErrorLog(exERROR.ToString(), exERROR.Message,
                            MethodInfo.GetCurrentMethod().Name,
                            this.Name, this.GetType().Namespace);
                    }
                    catch { }

                    // Show only already techinal errore msg
                    if (exERROR.Message.ToString().Trim().Length > 0) MessageBox.Show(exERROR.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exERROR)
            {
                try
                {
                    oTools.ErrorLog(exERROR.ToString(), exERROR.Message,
                        MethodInfo.GetCurrentMethod().Name,
                        this.Name, this.GetType().Namespace);
                }
                catch(Exception ex) { }

                // Show only already techinal errore msg
                if (exERROR.Message.ToString().Trim().Length > 0) MessageBox.Show(exERROR.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Closes without touching the result fields, so the caller still sees an empty code and an
        /// ID of -1.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exERROR)
            {
                try
                {
                    oTools.ErrorLog(exERROR.ToString(), exERROR.Message,
                        MethodInfo.GetCurrentMethod().Name,
                        this.Name, this.GetType().Namespace);
                }
                catch { }

                // Show only already techinal errore msg
                if (exERROR.Message.ToString().Trim().Length > 0) MessageBox.Show(exERROR.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Same steps as btnSelect_Click, wired to the grid view's DoubleClick; any change to the
        /// pick logic needs to be made in both handlers.
        /// </summary>
        private void gvMailTemplate_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                DataTable oSelectedTemplateDetailsTable = new DataTable();
                try
                {
                    GridView objSelctView = null;
                    int[] getVisualiserMasterRowSelected = new int[100];
                    string sMsg = string.Empty;

                    // The cast to GridView throws if the focused view is of another kind; the
                    // outer catch then logs the error and shows it.
                    objSelctView = (GridView)gcMailTemplate.FocusedView;
                    if (objSelctView == null) return;

                    getVisualiserMasterRowSelected = (gcMailTemplate.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetSelectedRows();
                    if (getVisualiserMasterRowSelected == null || getVisualiserMasterRowSelected.Length == 0)
                    {
                        sMsg = WMsg.MsgManager.GetMessage("M_6700"); //Please select a Row.
                        return;
                    }

                    if (getVisualiserMasterRowSelected.Length > 0)
                    {
                        // As in the Select handler, the copied table takes its schema from the
                        // bound DataView.
                        oSelectedTemplateDetailsTable = ((DataView)gcMailTemplate.FocusedView.DataSource).ToTable();
                        oSelectedTemplateDetailsTable.Rows.Clear();
                        for (int iRow = 0; iRow < getVisualiserMasterRowSelected.Length; iRow++)
                        {
                            try
                            {
                                oSelectedTemplateDetailsTable.ImportRow(((DevExpress.XtraGrid.Views.Grid.GridView)gcMailTemplate.FocusedView).GetDataRow(getVisualiserMasterRowSelected[iRow]));
                            }
                            catch { }
                        }
                    }
                    oSelectedTemplateDetailsTable.AcceptChanges();
                    //Save Template Details Start Here
                    if (oSelectedTemplateDetailsTable != null && oSelectedTemplateDetailsTable.Rows.Count > 0)
                    {

                        // Double-clicking while several rows are selected still picks only the
                        // first selected row, not necessarily the row clicked.
                        sTemplateCode = oSelectedTemplateDetailsTable.Rows[0]["CODE"].ToString();
                        iTemplateID = oTools.ConvertToInt(oSelectedTemplateDetailsTable.Rows[0]["TRANS_MAIL_TMPL_ID"].ToString());
                    }

                    //Save Template Details End Here
                    Close();
                }
                catch (Exception exERROR)
                {
                    try
                    {
                        oTools.ErrorLog(exERROR.ToString(), exERROR.Message,
                            MethodInfo.GetCurrentMethod().Name,
                            this.Name, this.GetType().Namespace);
                    }
                    catch { }

                    // Show only already techinal errore msg
                    if (exERROR.Message.ToString().Trim().Length > 0) MessageBox.Show(exERROR.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception exERROR)
            {
                try
                {
                    oTools.ErrorLog(exERROR.ToString(), exERROR.Message,
                        MethodInfo.GetCurrentMethod().Name,
                        this.Name, this.GetType().Namespace);
                }
                catch(Exception ex) { }

                // Show only already techinal errore msg
                if (exERROR.Message.ToString().Trim().Length > 0) MessageBox.Show(exERROR.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
