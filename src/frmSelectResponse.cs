/*
 * Shows active responses in a grid and returns the one or more that the user picks. On load,
 * FillResponse reads RESPONSE_MASTER into oDSResponse, ticks the rows that the caller passed in
 * oDsSelected, and binds the grid. The Select button, the Enter key and a double-click all run
 * SelectResponse. In single mode it fills sResponseID, sResponseName and sResponseCode; in multi
 * mode it copies every row whose SELECTED is 1 into oDsSelected. The header check box sets or
 * clears SELECTED on the grid's selected rows, using GetGridsSelectedObjectsAndGroupedObjects and
 * getChildRows to expand any selected group rows.
 */
using Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using WMsg;
/// <summary>
/// Page Name					: frmSelectResponse
/// Purpose                     : This screen will allow the user to select response
/// </summary>
namespace Search
{
    public partial class frmSelectResponse : Form
    {

        #region Declaration
        /// <summary>
        /// Used for data access, quoting values placed in filters, message titles and error
        /// logging; the parameterless constructor leaves it null.
        /// </summary>
        private Tools oTools = null;
        /// <summary>
        /// Holds the grid data: table 0, keyed on RESPONSE_ID, with a SELECTED column of 0 or 1
        /// that matches rpiChk's checked and unchecked values.
        /// </summary>
        private DataSet oDSResponse = new DataSet();
        /// <summary>
        /// Single-select results, set only by SelectResponse when it finds a data row; iResponseID
        /// stays -1 when nothing was picked.
        /// </summary>
        public string sResponseName = string.Empty;
        public string sResponseCode = string.Empty;
        public Int32 iResponseID = -1;
        /// <summary>
        /// Must be set before the form loads, because frmSelectResponse_Load reads it once to
        /// choose the grid mode.
        /// </summary>
        public bool bIsMultySelect = false;
        /// <summary>
        /// Used both ways: on entry it lists rows to tick (matched on RESPONSE and RESPONSE_CODE),
        /// FillResponse then empties it, and SelectResponse fills it with the result.
        /// </summary>
        public DataSet oDsSelected = new DataSet();
        /// <summary>
        /// False only while a double-click is being handled; it lets SelectResponse fall back to
        /// the highlighted row when no check box is ticked.
        /// </summary>
        bool bFromSelectClick = true;
        /// <summary>
        /// Rebuilt by GetGridsSelectedObjectsAndGroupedObjects, and getChildRows adds to it, so it
        /// must be created before getChildRows runs.
        /// </summary>
        private List<int> SelectedDataRowHandles = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Default Constructor of the class
        /// </summary>
        public frmSelectResponse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// To Intialise the Constructor
        /// </summary>
        /// <param name="roTools">Tools Object</param>
        public frmSelectResponse(ref Tools roTools)
        {
            InitializeComponent();
            // The caller's Tools instance is stored as given and used for every data and logging
            // call.
            this.oTools = roTools;
        }
        #endregion

        #region Events
        /// <summary>
        /// Load event of the form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmSelectResponse_Load(object sender, EventArgs e)
        {
            try
            {
                gcResponseCode.OptionsColumn.AllowEdit = false;
                gcResponseName.OptionsColumn.AllowEdit = false;
                gcResponseCode.OptionsColumn.ReadOnly = true;
                gcResponseName.OptionsColumn.ReadOnly = true;
                // Multi mode shows the SELECTED check column and the header check box and makes
                // the view editable so boxes can be ticked; single mode hides both and leaves the
                // grid read-only.
                if (bIsMultySelect)
                {
                    gvResponse.OptionsSelection.MultiSelect = true;
                    gvResponse.OptionsBehavior.Editable = true;
                    gcChk.Visible = true;
                    gcChk.VisibleIndex = 0;
                    gcChk.OptionsColumn.AllowEdit = true;
                    chkSelect.Visible = true;
                }
                else
                {
                    gvResponse.OptionsBehavior.Editable = false;
                    gcChk.Visible = false;
                    gcChk.OptionsColumn.ShowInCustomizationForm = false;
                    chkSelect.Visible = false;
                }
                FillResponse();
                CWEIManager oWebengineIntegration = null;
                Object oSourceScreen = null;
                string sClientSideValidationDetails = string.Empty;
                oWebengineIntegration = new CWEIManager(ref oTools);
                oSourceScreen = this;
                // The return value of Initialise is not acted on, and any exception in loading is
                // swallowed, so the form still opens.
                if (oWebengineIntegration.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oSourceScreen, ref sClientSideValidationDetails) != 1)
                {
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Shows the Response
        /// </summary>
        private void FillResponse()
        {
            string[] sSQL = new string[1];
            string sErr = string.Empty;
            int iRetVal = 0;
            try
            {
                // Each row gets SELECTED set to 0 so the check column has a value to bind to; rows
                // with IS_OBSOLETE other than 0 are left out.
                sSQL[0] = string.Format(@"*,
                            SELECT RESPONSE_ID,0 AS SELECTED,RESPONSE_CODE,RESPONSE
                             FROM RESPONSE_MASTER where IS_OBSOLETE=0 
	                    ");
                iRetVal = oTools.GetData(oTools.Native, sSQL, ref oDSResponse, ref sErr);
                // Any result other than 1 shows a message and leaves the grid unbound and
                // oDsSelected unchanged.
                if (iRetVal != 1)
                {
                    System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_6116"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (oDSResponse != null && oDSResponse.Tables.Count > 0)
                {
                    // The key on RESPONSE_ID lets chkSelect_CheckStateChanged merge updated copies
                    // back onto the same rows instead of appending them.
                    oDSResponse.Tables[0].PrimaryKey = new DataColumn[] { oDSResponse.Tables[0].Columns["RESPONSE_ID"] };
                    if (oDsSelected != null && oDsSelected.Tables.Count > 0
                        && oDsSelected.Tables[0].Columns.Contains("RESPONSE")
                        && oDsSelected.Tables[0].Columns.Contains("RESPONSE_CODE"))
                    {
                        DataRow[] oDrSelectedResponseRoles = null;
                        for (Int32 i = 0; i < oDsSelected.Tables[0].Rows.Count; i++)
                        {
                            // Rows are matched on text, not ID; for example, an incoming row with
                            // RESPONSE Yes and RESPONSE_CODE Y1 builds the filter RESPONSE='Yes'
                            // AND RESPONSE_CODE='Y1', with each value first passed through
                            // CompileSQL.
                            oDrSelectedResponseRoles = oDSResponse.Tables[0].Select(
                                "RESPONSE"
                                + "='" + oTools.CompileSQL(oDsSelected.Tables[0].Rows[i]
                                ["RESPONSE"].ToString()) + "' AND RESPONSE_CODE='"
                                + oTools.CompileSQL(oDsSelected.Tables[0].Rows[i]
                                ["RESPONSE_CODE"].ToString()) + "'");
                            // Only the first match is ticked; incoming rows with no match are
                            // dropped.
                            if (oDrSelectedResponseRoles != null && oDrSelectedResponseRoles.Length > 0)
                                oDrSelectedResponseRoles[0]
                                    ["SELECTED"] = 1;
                        }
                        // Commits the ticks so they count as the table's starting state.
                        oDSResponse.Tables[0].AcceptChanges();
                    }
                    grdResponse.DataSource = oDSResponse.Tables[0];
                    // The incoming selection is used up here, so a cancelled dialog leaves
                    // oDsSelected as an empty DataSet with no tables.
                    oDsSelected = new DataSet();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// DoubleClick method of the gvResponse control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void gvResponse_DoubleClick(object sender, EventArgs e)
        {
            // Tells SelectResponse to fall back to the highlighted row if no box is ticked; its
            // finally block sets the flag back.
            bFromSelectClick = false;
            // A negative handle means no data row has focus, so nothing happens.
            if (gvResponse.FocusedRowHandle < 0) return;
            GridView oSelectedView = gvResponse;
            DataRow oDrSelected = null;
            if (oSelectedView != null && oSelectedView.SelectedRowsCount > 0)
            {
                for (int i = 0; i < oSelectedView.SelectedRowsCount; i++)
                {
                    // Every highlighted row is ticked, so in multi mode a double-click adds these
                    // rows to any already ticked; a row with no DataRow stops the handler without
                    // closing.
                    oDrSelected = oSelectedView.GetDataRow(oSelectedView.GetSelectedRows()[i]);
                    if (oDrSelected == null) return;
                    oDrSelected["SELECTED"] = 1;
                }
            }
            oDSResponse.AcceptChanges();
            // Only a result of 1 closes the dialog; 0 or -1 leave it open.
            if (SelectResponse() == 1)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// To Select a response
        /// </summary>
        /// <returns>Success or failture</returns>
        private int SelectResponse()
        {
            try
            {
                // Writes the check box the user is still editing into its DataRow, so the
                // SELECTED=1 query below sees it.
                gvResponse.PostEditor();
                oDSResponse.AcceptChanges();
                if (bIsMultySelect)
                {
                    oDsSelected = new DataSet();
                    // Clone copies the schema only, so the result starts with one empty table
                    // shaped like the grid data.
                    oDsSelected = oDSResponse.Clone();
                    if (oDSResponse != null && oDSResponse.Tables.Count > 0 && oDSResponse.Tables[0].Rows.Count > 0)
                    {
                        System.Data.DataRow[] oDrArrSelected = oDSResponse.Tables[0].Select("SELECTED=1");
                        if (oDrArrSelected.Length > 0)
                            oDsSelected.Tables[0].Merge(System.Data.DataTableExtensions.CopyToDataTable(oDrArrSelected));
                        else if (!bFromSelectClick)
                        {
                            // Reached only from a double-click with no ticked rows; the first
                            // highlighted row becomes the single result.
                            if (gvResponse.FocusedRowHandle < 0) return 0;
                            int[] selectedRows = (grdResponse.FocusedView as GridView).GetSelectedRows();
                            if (selectedRows == null)
                            {
                                return 0;
                            }
                            DataRow oDrSelected = (grdResponse.FocusedView as GridView).GetDataRow(selectedRows[0]);
                            oDsSelected.Tables[0].ImportRow(oDrSelected);
                        }
                    }
                    // Multi mode returns 1 only when at least one row was copied.
                    if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Rows.Count > 0)
                    {
                        return 1;
                    }
                    return 0;
                }
                // Single mode takes the first highlighted row and ignores the SELECTED column.
                if (gvResponse.SelectedRowsCount == 0)
                {
                    return 0;
                }
                if (gvResponse.SelectedRowsCount > 0)
                {
                    if (gvResponse.FocusedRowHandle < 0) return 0;
                    int[] selectedRows = (grdResponse.FocusedView as GridView).GetSelectedRows();
                    if (selectedRows == null)
                    {
                        return 0;
                    }
                    DataRow oDrSelected = (grdResponse.FocusedView as GridView).GetDataRow(selectedRows[0]);
                    oDsSelected = new DataSet();
                    oDsSelected = oDSResponse.Clone();
                    if (oDrSelected != null)
                    {
                        // RESPONSE_ID is read as text and converted with ConvertToInt.
                        iResponseID = oTools.ConvertToInt(oDrSelected["RESPONSE_ID"].ToString());
                        sResponseName = oDrSelected["RESPONSE"].ToString();
                        sResponseCode = oDrSelected["RESPONSE_CODE"].ToString();
                        // The picked row is also copied into oDsSelected, so callers can read
                        // either form; 1 is returned even when the handle had no DataRow.
                        oDsSelected.Tables[0].ImportRow(oDrSelected);
                    }
                    return 1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Errors are shown to the user and reported as -1, which callers tell apart from 0
                // (nothing picked).
                return -1;
            }
            finally
            {
                // Runs on every return path, so each later call acts as a Select click unless a
                // double-click clears the flag again.
                bFromSelectClick = true;
            }
        }
        #endregion ]
        /// <summary>
        /// Select Button Click Event 
        /// </summary>
        /// <param name="sender">Specified Sender</param>
        /// <param name="e">Specified Event arges</param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The result is not checked, so the dialog closes with OK even when nothing was
            // picked; callers then see iResponseID at -1 or an empty oDsSelected.
            SelectResponse();
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void gvResponse_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {

            }
            catch
            {
            }

        }

        private void chkSelect_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // Has no effect in single mode, where the box is hidden.
                if (bIsMultySelect)
                {
                    Int32 iSelect = 0;
                    // Only Checked gives 1; Unchecked and Indeterminate both give 0.
                    if (chkSelect.CheckState == CheckState.Checked) iSelect = 1;
                    DataSet oDsSelect = new DataSet();

                    // Collects copies of the highlighted rows, including all rows under any
                    // highlighted group row, keyed on RESPONSE_ID; rows that are not highlighted
                    // are left as they are.
                    GetGridsSelectedObjectsAndGroupedObjects((grdResponse.FocusedView as GridView), "RESPONSE_ID", ref oDsSelect);

                    if (oDsSelect != null && oDsSelect.Tables.Count > 0 && oDsSelect.Tables[0].Rows.Count > 0)
                    {
                        for (Int32 i = 0; i < oDsSelect.Tables[0].Rows.Count; i++)
                        {
                            oDsSelect.Tables[0].Rows[i]["SELECTED"] = iSelect;
                        }
                        oDsSelect.AcceptChanges();
                        // Both tables are keyed on RESPONSE_ID, so Merge overwrites SELECTED on
                        // the matching grid rows; for example, three highlighted rows and a ticked
                        // box give three rows with SELECTED 1.
                        oDSResponse.Tables[0].Merge(oDsSelect.Tables[0]);
                    }

                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used to Get Selected Row and Its Group Rows and sub group rows
        /// </summary>
        /// <param name="oGvObjects">Object Grid View</param>
        /// <param name="PrimaryColumnName">Primary Column name</param>
        /// <param name="oDsGroupedObjects">Dataset</param>
        /// <param name="sAvoidDupicateCombination">Comma separated value to avoid duplicates</param>
        /// <returns>NONE</returns>
        public void GetGridsSelectedObjectsAndGroupedObjects(DevExpress.XtraGrid.Views.Grid.GridView oGvObjects, String PrimaryColumnName, ref DataSet oDsGroupedObjects, string sAvoidDupicateCombination = "")
        {
            int[] intSelectedRowHandles = null;
            DataTable oDtGroupedObjects = null;
            string[] sAvoidDupicateCombinations = null;
            string FilterString = string.Empty;
            DataRow oDrAvoidDupicate = null;
            try
            {
                // The comma list, for example "RESPONSE_CODE,RESPONSE", is used only when
                // PrimaryColumnName is empty; empty entries are dropped.
                if (sAvoidDupicateCombination.Length > 0) sAvoidDupicateCombinations = sAvoidDupicateCombination.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                // Each early return leaves oDsGroupedObjects as the caller passed it, which in
                // this form is a DataSet with no tables.
                if (oGvObjects == null || oGvObjects.DataSource == null) return;

                if (oGvObjects.IsEmpty) return;

                if (oGvObjects.SelectedRowsCount == 0) return;

                // Returns when the first highlighted handle has no DataRow.
                DataRow oDrSelected = oGvObjects.GetDataRow(oGvObjects.GetSelectedRows()[0]);

                if (oDrSelected == null) return;

                // From here the handle list and the output DataSet are replaced, so an earlier
                // call's results are lost.
                intSelectedRowHandles = oGvObjects.GetSelectedRows();
                SelectedDataRowHandles = new List<int>();
                oDsGroupedObjects = new DataSet();
                oDtGroupedObjects = new DataTable();
                if (oGvObjects.DataSource != null)
                {
                    // Expects the view's data source to be a DataView; ToTable().Clone() gives an
                    // empty table with the same columns to collect copies in.
                    oDtGroupedObjects = (oGvObjects.DataSource as DataView).ToTable().Clone();
                }

                // The key lets Rows.Find below skip a row already collected, for example one
                // reached both directly and through a selected group.
                if (PrimaryColumnName.Length > 0 && oDtGroupedObjects.Columns.Contains(PrimaryColumnName)) oDtGroupedObjects.PrimaryKey = new DataColumn[] { oDtGroupedObjects.Columns[PrimaryColumnName] };

                for (int oDr = 0; oDr < intSelectedRowHandles.Length; oDr++)
                {
                    // Group rows are expanded into all their data rows, at any depth, by
                    // getChildRows.
                    if (oGvObjects.IsGroupRow(intSelectedRowHandles[oDr]))
                    {
                        getChildRows(oGvObjects, intSelectedRowHandles[oDr], PrimaryColumnName, ref oDtGroupedObjects, sAvoidDupicateCombination);
                    }
                    else
                    {
                        if (PrimaryColumnName.Length > 0)
                        {
                            // Rows whose key value is empty text are skipped; the rest are
                            // imported only if their key is not already present.
                            if (oGvObjects.GetDataRow(intSelectedRowHandles[oDr])[PrimaryColumnName].ToString() != string.Empty)
                            {
                                if (oDtGroupedObjects.Rows.Find(oGvObjects.GetDataRow(intSelectedRowHandles[oDr])[PrimaryColumnName]) == null) oDtGroupedObjects.ImportRow(oGvObjects.GetDataRow(intSelectedRowHandles[oDr]));
                            }
                        }
                        else if (sAvoidDupicateCombinations != null && sAvoidDupicateCombinations.Length > 0)
                        {
                            // Builds one equality clause per listed column that exists, joined
                            // with AND; for example, codes A1 and Yes give RESPONSE_CODE = 'A1'
                            // AND RESPONSE = 'Yes'.
                            FilterString = string.Empty;
                            oDrAvoidDupicate = oGvObjects.GetDataRow(intSelectedRowHandles[oDr]);
                            for (int j = 0; j < sAvoidDupicateCombinations.Length; j++)
                            {
                                if (oDtGroupedObjects.Columns.Contains(sAvoidDupicateCombinations[j].ToString()))
                                {
                                    if (FilterString.Length > 0) FilterString += " AND ";

                                    FilterString += sAvoidDupicateCombinations[j].ToString() + " = '"
                                        + oTools.CompileSQL(oDrAvoidDupicate[sAvoidDupicateCombinations[j].ToString()].ToString()) + "'";
                                }

                            }

                            // A row is imported only if no collected row matches every listed
                            // column; if none of the listed columns exist, the row is always
                            // imported.
                            if (FilterString.Length > 0 && oDtGroupedObjects.Select(FilterString).Length == 0)
                            {
                                oDtGroupedObjects.ImportRow(oGvObjects.GetDataRow(intSelectedRowHandles[oDr]));
                            }
                            else if (FilterString.Length == 0) oDtGroupedObjects.ImportRow(oGvObjects.GetDataRow(intSelectedRowHandles[oDr]));

                        }
                        else
                            oDtGroupedObjects.ImportRow(oGvObjects.GetDataRow(intSelectedRowHandles[oDr]));
                        // The handle is recorded even when its row was skipped as a duplicate or
                        // for an empty key.
                        SelectedDataRowHandles.Add(intSelectedRowHandles[oDr]);
                    }
                }
                // The table is attached only after every handle is processed, so an exception
                // leaves the caller with no table.
                oDsGroupedObjects.Tables.Add(oDtGroupedObjects);
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, not rethrown, so callers must check for a table
                // before using the result.
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "GetGroupedObjects", "Utilities.DocumentTools", "Utilities");
                }
                catch { }
            }
            finally
            {
                intSelectedRowHandles = null;
                oDtGroupedObjects = null;
            }
        }

        /// <summary>
        /// Get Selected Row and its Group Rows and sub group rows
        /// </summary>
        /// <param name="view"></param>
        /// <param name="groupRowHandle"></param>
        /// <param name="PrimaryColumnName"></param>
        /// <param name="oDtChildRows"></param>
        /// <param name="sAvoidDupicateCombination"></param>
        private void getChildRows(DevExpress.XtraGrid.Views.Grid.GridView view, int groupRowHandle, string PrimaryColumnName, ref DataTable oDtChildRows, string sAvoidDupicateCombination = "")
        {
            try
            {
                // Only group rows are expanded; a data-row handle adds nothing.
                if (!view.IsGroupRow(groupRowHandle)) return;
                int childCount = view.GetChildRowCount(groupRowHandle);
                DataRow oDr = null;
                string[] sAvoidDupicateCombinations = null;
                DataRow oDrTmpChildRow = null;
                string FilterString = string.Empty;
                int rowHandle = -1;
                if (sAvoidDupicateCombination.Length > 0) sAvoidDupicateCombinations = sAvoidDupicateCombination.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < childCount; i++)
                {
                    rowHandle = view.GetChildRowHandle(groupRowHandle, i);
                    // Nested groups are expanded depth first, so every data row under the starting
                    // group is visited once.
                    if (view.IsGroupRow(rowHandle))
                    {
                        getChildRows(view, rowHandle, PrimaryColumnName, ref oDtChildRows, sAvoidDupicateCombination);
                        continue;
                    }
                    oDr = view.GetDataRow(rowHandle);
                    oDrTmpChildRow = oDr;
                    if (PrimaryColumnName.Length > 0)
                    {
                        // Unlike the caller, this path does not skip rows whose key value is
                        // empty; Find still blocks a second copy of the same key.
                        if (oDtChildRows.Rows.Find(oDrTmpChildRow[PrimaryColumnName]) == null) oDtChildRows.ImportRow(oDrTmpChildRow);
                    }
                    else if (sAvoidDupicateCombinations != null && sAvoidDupicateCombinations.Length > 0)
                    {
                        FilterString = string.Empty;
                        for (int j = 0; j < sAvoidDupicateCombinations.Length; j++)
                        {
                            if (oDtChildRows.Columns.Contains(sAvoidDupicateCombinations[j].ToString()))
                            {
                                if (FilterString.Length > 0) FilterString += " AND ";
                                FilterString += sAvoidDupicateCombinations[j].ToString() + " =  '"
                                    + oTools.CompileSQL(oDrTmpChildRow[sAvoidDupicateCombinations[j].ToString()].ToString()) + "'";
                            }
                        }
                        // Same de-duplication as the caller: import only when no collected row
                        // matches all listed columns, or always when no listed column exists.
                        if (FilterString.Length > 0 && oDtChildRows.Select(FilterString).Length == 0)
                        {
                            oDtChildRows.ImportRow(oDrTmpChildRow);
                        }
                        else if (FilterString.Length == 0) oDtChildRows.ImportRow(oDrTmpChildRow);
                    }
                    else oDtChildRows.ImportRow(oDrTmpChildRow);
                    // Every visited data-row handle is recorded, whether or not its row was
                    // imported.
                    SelectedDataRowHandles.Add(rowHandle);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged here, and the partly filled table is left in the
                // caller's hands.
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "getChildRows", "Utilities.DocumentTools", "Utilities");
                }
                catch { }
            }
        }

    }
}
