/*
 * Shows a grid of possible origins drawn from four master tables and lets the user pick one, or
 * tick several in multi-select mode, returning the choice through public fields. The caller
 * supplies oTools through a constructor, sets the public mode and preselection fields, and then
 * shows the form. Load configures the grid, FillOrigin queries and binds the rows, and at most one
 * of several branches pre-ticks rows. Each origin row carries a SELECTED flag of 0 or 1, which the
 * check column edits, the select-all box rewrites and SelectOrigin reads. A double-click or the
 * Select button runs SelectOrigin, which fills iOriginID and the other single-choice fields, or
 * copies the ticked rows into oDsSelected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using WMsg;

namespace Search
{
	public partial class frmSelectOrigin : Form
	{
#region "Variables"

		/// <summary>
		/// Shared helper used to run queries and convert values. The parameterless constructor
		/// leaves it null, but FillOrigin and the filter-building code call it, so callers need one
		/// of the ref constructors.
		/// </summary>
		Shared.Tools oTools = null;
		/// <summary>
		/// Rows used to pre-tick origins in the personal-folder and workflow paths of Load; the
		/// four-argument constructor replaces it with the caller's DataSet.
		/// </summary>
		DataSet oDsRestrictedOrigin = new DataSet();
        DataSet oDsOrigin = new DataSet();
		/// <summary>
		/// Single-select results, written by SelectOrigin from the first selected grid row; the -1
		/// and empty defaults remain when nothing is written.
		/// </summary>
		public string sOriginName = String.Empty;
        public string sOriginCode = String.Empty;

        public int iOriginID = -1;
        public int iOriginType = -1;

        public string iOriginTypeName = String.Empty;

        /// <summary>
        /// Set before the form loads; Load reads it once to switch between a ticking grid with a
        /// select-all box and a read-only grid.
        /// </summary>
        public bool bIsMultySelect = false;
        /// <summary>
        /// Input list of origin names separated by "#ENT#". Load wraps it in the delimiter in
        /// place, so after loading it holds the wrapped form.
        /// </summary>
        public string sSelOriginNames = String.Empty;
        /// <summary>
        /// Comma-separated ORIGIN_ID values placed directly inside an IN (...) filter, e.g. "4,7"
        /// gives "ORIGIN_ID IN (4,7)".
        /// </summary>
        public string sSelOriginIDs = String.Empty;
        /// <summary>
        /// Used in both directions. On entry, its ORIGIN and ORIGIN_CODE values pre-tick matching
        /// rows in FillOrigin; on selection, SelectOrigin replaces it with a copy of the origin
        /// table holding only the chosen rows.
        /// </summary>
        public DataSet oDsSelected = new DataSet();
        /// <summary>
        /// True except during a double-click. While false, SelectOrigin in multi-select mode falls
        /// back to the focused view's selected row when nothing is ticked; SelectOrigin's finally
        /// block sets it back to true.
        /// </summary>
        bool bFromSelectClick = true;

        int iOrder_ID = -1;
        bool bFromPersonalFolder = false;
        public bool bFromWorkFlow = false;
        /// <summary>
        /// Grid handles of the data rows gathered by the last
        /// GetGridsSelectedObjectsAndGroupedObjects call; that method creates the list and
        /// getChildRows appends to it.
        /// </summary>
        List<int> SelectedDataRowHandles = null;
		#endregion


		#region Constructors, Destructor

		public frmSelectOrigin()
		{
			InitializeComponent();
		}
        public frmSelectOrigin(ref Shared.Tools roTools)
            : this()
        {
            oTools = roTools;
        }
        /// <summary>
        /// Personal-folder entry: Load pre-ticks origins from the oDsRestrictOrgin rows whose
        /// ORDER_ID equals iOrder_id.
        /// </summary>
        public frmSelectOrigin(ref Shared.Tools roTools, bool bFromPerFldr, int iOrder_id, ref DataSet oDsRestrictOrgin)
            : this()
        {
            oTools = roTools;
            bFromPersonalFolder = bFromPerFldr;
            iOrder_ID = iOrder_id;
            oDsRestrictedOrigin = oDsRestrictOrgin;
        }
        
        #endregion


        private void frmSelectOrigin_Load(object sender, EventArgs e)
        {
            DataRow[] r = null;
            try
            {
                // Column options are forced read-only again here. Even when the whole view becomes
                // editable for multi-select, only the check column then accepts edits.
                gcOriginCode.OptionsColumn.AllowEdit = false;
                gcOriginName.OptionsColumn.AllowEdit = false;
                gcOriginType.OptionsColumn.AllowEdit = false;

                gcOriginCode.OptionsColumn.ReadOnly = true;
                gcOriginName.OptionsColumn.ReadOnly = true;
                gcOriginType.OptionsColumn.ReadOnly = true;

              // In multi-select mode the view is editable and the check column is shown first.
              // Otherwise the view is not editable, and the check column is hidden and kept out of
              // the column chooser.
              if (bIsMultySelect)
                {
                    gvOrigin.OptionsSelection.MultiSelect = true;
                    gvOrigin.OptionsBehavior.Editable = true;

                    gcChk.Visible = true;
                    gcChk.VisibleIndex = 0;

                    gcChk.OptionsColumn.AllowEdit = true;
                    
                    chkSelect.Visible = true;
                }
                else
                {
                    gvOrigin.OptionsBehavior.Editable = false;

                    gcChk.Visible = false;
                    gcChk.OptionsColumn.ShowInCustomizationForm = false;
                    chkSelect.Visible = false;
                }

                // The table must be loaded and bound before the pre-tick branches below, because
                // they look rows up in oDsOrigin.Tables[0].
                FillOrigin();


              // Only the first branch whose condition holds pre-ticks rows. The name list comes
              // first and is ignored in personal-folder mode, followed by personal-folder
              // restrictions, workflow restrictions and finally IDs. So when a name list is given
              // and bFromWorkFlow is also set, the name branch runs.
              if (oDsOrigin != null && oDsOrigin.Tables.Count > 0 
                  && oDsOrigin.Tables[0].Rows.Count > 0 
                  && sSelOriginNames.Trim().Length > 0 && !bFromPersonalFolder)
              {

                  // Wrapping both ends lets every name, including the first and last, match only
                  // as a whole entry. "A#ENT#B" becomes "#ENT#A#ENT#B#ENT#", which contains
                  // "#ENT#A#ENT#" but not "#ENT#AB#ENT#".
                  sSelOriginNames = "#ENT#" + sSelOriginNames + "#ENT#";

                  for (int iIdx = 0; iIdx < oDsOrigin.Tables[0].Rows.Count; iIdx++)
                  {
                      if (sSelOriginNames.Contains("#ENT#" + oDsOrigin.Tables[0].Rows[iIdx]["ORIGIN_NAME"].ToString() + "#ENT#"))
                      {
                          oDsOrigin.Tables[0].Rows[iIdx]["SELECTED"] = 1;
                      }

                  }
                  // AcceptChanges marks the ticked rows as unchanged, so the preset ticks become
                  // the table's original values.
                  oDsOrigin.Tables[0].AcceptChanges();
              }
              else if (bFromPersonalFolder)
              {
                  if (oDsRestrictedOrigin != null && oDsRestrictedOrigin.Tables.Count > 0
                      && oDsRestrictedOrigin.Tables[0].Rows.Count > 0)
                  {

                      // A restricted row counts when it is not marked 'D' (or has no status) and
                      // its ORDER_ID matches the order given to the constructor.
                      DataRow[] r1 = oDsRestrictedOrigin.Tables[0].Select("(ROW_STATUS <> 'D' OR  ROW_STATUS IS NULL )AND ORDER_ID = " + iOrder_ID.ToString());

                      if (r1 != null && r1.Length > 0)
                      {
                          for (int a = 0; a < r1.Length; a++)
                          {
                              r = null;
                              // Each restricted row must match both name and ORIGIN_ID, and only
                              // the first matching origin row is ticked.
                              r = oDsOrigin.Tables[0].Select(" ORIGIN_NAME  = '" + oTools.CompileSQL(r1[a]["ORIGIN_NAME"].ToString()) 
                              + "' AND ORIGIN_ID  = " + r1[a]["ORIGIN_ID"].ToString()
                                  );
                              if (r != null && r.Length > 0)
                              {
                                  r[0]["SELECTED"] = 1;
                              }
                          }
                      }
                      oDsOrigin.Tables[0].AcceptChanges();
                  }
              }
              else if (bFromWorkFlow)
              {
                  if (oDsRestrictedOrigin != null && oDsRestrictedOrigin.Tables.Count > 0
                      && oDsRestrictedOrigin.Tables[0].Rows.Count > 0)
                  {

                      // The workflow branch matches on name plus origin type (ORIGIN 0–3 from the
                      // query) instead of ORIGIN_ID, and does not filter by order.
                      DataRow[] r1 = oDsRestrictedOrigin.Tables[0].Select("ROW_STATUS <> 'D'");

                      if (r1 != null && r1.Length > 0)
                      {
                          for (int a = 0; a < r1.Length; a++)
                          {
                              r = null;
                              r = oDsOrigin.Tables[0].Select("ORIGIN_NAME  = '" + oTools.CompileSQL(r1[a]["ORIGIN_NAME"].ToString())
                                 + "' AND ORIGIN  = " + r1[a]["ORIGIN"].ToString()
                              );
                              if (r != null && r.Length > 0) r[0]["SELECTED"] = 1;
                          }
                      }
                      oDsOrigin.Tables[0].AcceptChanges();
                  }
              }
              else if (oDsOrigin != null && oDsOrigin.Tables.Count > 0 && oDsOrigin.Tables[0].Rows.Count > 0 && sSelOriginIDs.Trim().Length > 0)
              {
                  DataRow[] Dr = null;
                  // Every row whose ORIGIN_ID is in the list is ticked, whatever its origin type.
                  Dr = oDsOrigin.Tables[0].Select("ORIGIN_ID IN (" + oTools.CompileSQL(sSelOriginIDs) + ")");
                  if (Dr != null && Dr.Length > 0)
                  {
                      for (int i = 0; i < Dr.Length; i++)
                      {
                          Dr[i]["SELECTED"] = 1;
                      }
                  }
                  oDsOrigin.Tables[0].AcceptChanges();

              }

                Shared.CWEIManager CWEIManager = null;
                object oParentForm = null;
                string sErrorMsg;
                CWEIManager = new Shared.CWEIManager(ref oTools);
                oParentForm = this;
                sErrorMsg = String.Empty;

                // The result of Initialise is not acted on. Any exception raised while loading is
                // caught by the outer catch and dropped without a message.
                if (CWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParentForm, ref sErrorMsg) != 1)
                {
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Queries all origins into oDsOrigin, keys the table by ID, pre-ticks the rows listed in
        /// oDsSelected and binds the table to the grid. If the query fails, it shows message M_6116
        /// and leaves the grid unbound.
        /// </summary>
        private void FillOrigin()
        {
            string[] sSQLs = new string[1];
            string sError = String.Empty;
            int iRowsAffected = 0;

            try
            {
                // Each branch tags its rows with a type number in ORIGIN (customer 0, vendor 1,
                // other unit 2, internal 3), a label in ORIGIN_STR, and an ID built from a type
                // letter and the code, so customer code X1 gives C_X1. SELECTED starts at 0 on
                // every row.
                sSQLs[0] = String.Format(@"*,
                            SELECT ORIGIN_ID,0 AS SELECTED,'C' AS CODE, 'C_'+CUSTOMER_CODE AS ID,  0 AS ORIGIN,'CUSTOMER' AS ORIGIN_STR,
                            CUSTOMER_CODE AS ORIGIN_CODE, NAME AS ORIGIN_NAME 
                            FROM CUSTOMER_MSTR 

                            UNION ALL
                            SELECT  ORIGIN_ID, 0 AS SELECTED,'V' AS CODE, 'V_'+VENDOR_CODE AS ID,1 AS ORIGIN,'VENDOR' AS ORIGIN_STR, 
                            VENDOR_CODE AS ORIGIN_CODE, VENDOR_NAME AS ORIGIN_NAME 
                            FROM VENDOR_HDR_MST 

                            UNION ALL
                            SELECT  ORIGIN_ID,0 AS SELECTED,'O' AS CODE, 'O_'+OTHER_UNIT_CODE AS ID, 2 AS ORIGIN,'OTHER UNIT' AS ORIGIN_STR, 
                            OTHER_UNIT_CODE AS ORIGIN_CODE, OTHER_UNIT_NAME AS ORIGIN_NAME 
                            FROM OTHUNIT_HDR_MSTR

                            UNION ALL
                            SELECT  ORIGIN_ID, 0 AS SELECTED,'I' AS CODE, 'I_'+DISPLN_CODE AS ID,3 AS ORIGIN,'INTERNAL' AS ORIGIN_STR, 
                            DISPLN_CODE AS ORIGIN_CODE, DISPLN_NAME AS ORIGIN_NAME 
                            FROM DISCIPLINE_MSTR
                            ORDER BY ORIGIN ,ORIGIN_CODE,ORIGIN_NAME
	                    ");

                // Only a return of 1 is treated as success; any other value stops the fill.
                iRowsAffected = oTools.GetData(oTools.Native, sSQLs, ref oDsOrigin, ref sError);

                if (iRowsAffected != 1)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_6116"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                if (oDsOrigin != null && oDsOrigin.Tables.Count > 0)
                {
                  // Keying on ID lets Rows.Find and DataTable.Merge in the select-all handler
                  // match rows. ADO.NET throws if two rows share an ID, and the catch below then
                  // shows the message.
                  oDsOrigin.Tables[0].PrimaryKey = new DataColumn[] { oDsOrigin.Tables[0].Columns["ID"] };

                    // oDsSelected rows are matched by type and code, and only the first hit is
                    // ticked. This step is skipped if either column is missing.
                    if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Columns.Contains("ORIGIN")
                        && oDsSelected.Tables[0].Columns.Contains("ORIGIN_CODE"))
                    {
                        DataRow[] dr = null;
                        for (int i = 0; i < oDsSelected.Tables[0].Rows.Count; i++)
                        {
                            dr = oDsOrigin.Tables[0].Select("ORIGIN='" + oTools.CompileSQL(oDsSelected.Tables[0].Rows[i]["ORIGIN"].ToString())
                                + "' AND ORIGIN_CODE='" + oTools.CompileSQL(oDsSelected.Tables[0].Rows[i]["ORIGIN_CODE"].ToString()) + "'");
                            if (dr != null && dr.Length > 0) dr[0]["SELECTED"] = 1;
                        }
                        oDsOrigin.Tables[0].AcceptChanges();
                    }
                    // Binding the DataTable means grid edits of the check column are written into
                    // the SELECTED field of oDsOrigin's rows.
                    grdOrigin.DataSource = oDsOrigin.Tables[0];
                    
                    try
                    {
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

 
        /// <summary>
        /// A double-click ticks every selected row and then runs the selection; the form closes
        /// with OK only when SelectOrigin returns 1. Clearing bFromSelectClick first lets
        /// SelectOrigin use the focused row when nothing is ticked.
        /// </summary>
        private void gvOrigin_DoubleClick(object sender, EventArgs e)
        {
            bFromSelectClick = false;

            if (gvOrigin.FocusedRowHandle < 0) return;

            #region "TO AVOID POPUPS TRAPPED FIX"
            GridView GVTemp = gvOrigin;
            DataRow DRTemp = null;

            // The designer groups the view by origin type, so a selected handle can be a group
            // row. GetDataRow then returns null, and the handler returns without selecting.
            if (GVTemp != null && GVTemp.SelectedRowsCount > 0)
            {

                for (int i = 0; i < GVTemp.SelectedRowsCount; i++)
                {
                    DRTemp = GVTemp.GetDataRow(GVTemp.GetSelectedRows()[i]);
                    if (DRTemp == null) return;

                    DRTemp["SELECTED"] = 1;
                }
            }
            // AcceptChanges here commits the ticks just set before SelectOrigin filters on
            // SELECTED.
            oDsOrigin.AcceptChanges();
            if (SelectOrigin() == 1)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            #endregion
        }

        /// <summary>
        /// Returns 1 when something is chosen, 0 when nothing is, and -1 after showing an
        /// exception. btnSelect_Click ignores the value, while gvOrigin_DoubleClick closes only on
        /// 1.
        /// </summary>
        private int SelectOrigin()
        {
            try
            {
                // PostEditor pushes a checkbox edit still open in the grid into its row, so the
                // SELECTED=1 filter below sees the latest click.
                gvOrigin.PostEditor();
                oDsOrigin.AcceptChanges();

                if (bIsMultySelect)
                {
                    // Clone copies the table structure but no rows, giving an empty table with the
                    // same columns and ID key to receive the chosen rows.
                    oDsSelected = new DataSet();
                    oDsSelected = oDsOrigin.Clone();

                    if (oDsOrigin != null && oDsOrigin.Tables.Count > 0 && oDsOrigin.Tables[0].Rows.Count > 0)
                    {
                        // If three rows are ticked, all three are copied into oDsSelected and 1 is
                        // returned. If nothing is ticked and the call came from a Select click,
                        // oDsSelected stays empty and 0 is returned.
                        DataRow[] dr = oDsOrigin.Tables[0].Select("SELECTED=1");
                        if (dr.Length > 0) oDsSelected.Tables[0].Merge(dr.CopyToDataTable());
                        else if (!bFromSelectClick)
                        {
                            #region "TO AVOID POPUPS TRAPPED FIX"
                            // Fallback for a double-click with nothing ticked: the first selected
                            // row of the focused view is imported instead.
                            if (gvOrigin.FocusedRowHandle < 0) return 0;
                            int[] SelectedRowsHandles = ((GridView)grdOrigin.FocusedView).GetSelectedRows();
                            if (SelectedRowsHandles == null)
                            {
                                return 0;
                            }
                            DataRow drTemp = ((GridView)grdOrigin.FocusedView).GetDataRow(SelectedRowsHandles[0]);
                            oDsSelected.Tables[0].ImportRow(drTemp);
                            
                            #endregion
                        }
                    }
                    if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Rows.Count > 0)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Single-select uses the grid's row selection rather than the SELECTED flag,
                    // because the check column is hidden in this mode.
                    if (gvOrigin.SelectedRowsCount == 0)
                    {
                        return 0;
                    }
                    if (gvOrigin.SelectedRowsCount > 0)
                    {
                        #region "TO AVOID POPUPS TRAPPED FIX"
                        if (gvOrigin.FocusedRowHandle < 0) return 0;
                        // Only the first selected row is used. FocusedView is cast to GridView;
                        // every view registered on grdOrigin is a GridView.
                        int[] SelectedRowsHandles = ((GridView)grdOrigin.FocusedView).GetSelectedRows();
                        if (SelectedRowsHandles == null)
                        {
                            return 0;
                        }
                        DataRow drTemp = ((GridView)grdOrigin.FocusedView).GetDataRow(SelectedRowsHandles[0]);
                        
                        #endregion


                        oDsSelected = new DataSet();
                        oDsSelected = oDsOrigin.Clone();
                        if (drTemp != null)
                        {
                            // The output fields and oDsSelected are set only when the handle
                            // yields a data row. The ID and type pass through oTools.ConvertToInt
                            // before they are stored.
                            iOriginID = oTools.ConvertToInt(drTemp["ORIGIN_ID"].ToString());
                            iOriginType = oTools.ConvertToInt(drTemp["ORIGIN"].ToString());
                            sOriginName = drTemp["ORIGIN_NAME"].ToString();
                            sOriginCode = drTemp["ORIGIN_CODE"].ToString();
                            iOriginTypeName = drTemp["ORIGIN_STR"].ToString();
                            oDsSelected.Tables[0].ImportRow(drTemp);
                        }

                        return 1;
                    }

                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -1;
            }
            finally
            {
                // Resetting here, even after an error, limits the fallback to the one double-click
                // that set the flag to false.
                bFromSelectClick = true;
            }
        }
        /// <summary>
        /// The dialog closes with OK whatever SelectOrigin returns, so a caller must check the
        /// output fields or oDsSelected to know whether anything was picked.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            this.SelectOrigin();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
  
        private void gvOrigin_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets SELECTED to 1 or 0 on every selected row of the focused view, including all rows
        /// under a selected group header. It then merges the changed copies back into oDsOrigin.
        /// </summary>
        private void chkSelect_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (bIsMultySelect)
                {
                    int iChkStatus = 0;

                    // Unchecked and indeterminate states both count as 0.
                    if (chkSelect.CheckState == CheckState.Checked) iChkStatus = 1;

                    
                    DataSet oDsTemp = new DataSet();
                    GetGridsSelectedObjectsAndGroupedObjects((GridView)grdOrigin.FocusedView, "ID", ref oDsTemp, "");
                    if (oDsTemp != null && oDsTemp.Tables.Count > 0 && oDsTemp.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < oDsTemp.Tables[0].Rows.Count; i++)
                        {
                            oDsTemp.Tables[0].Rows[i]["SELECTED"] = iChkStatus;
                        }
                        oDsTemp.AcceptChanges();
                        // Merge matches rows by the ID primary key set on both tables, so the
                        // copies overwrite SELECTED on the existing rows instead of being added as
                        // new ones.
                        oDsOrigin.Tables[0].Merge(oDsTemp.Tables[0]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects the data rows behind a view's selection into a new single-table DataSet,
        /// expanding each selected group row into all its descendants through getChildRows.
        /// Duplicates are skipped by PrimaryColumnName when it is given, otherwise by the
        /// comma-separated column list; with neither, every row is imported. The method returns
        /// early, leaving oDsGroupedObjects untouched, when the view has no data or no selection,
        /// or when the first selected handle is not a data row.
        /// </summary>
        public void GetGridsSelectedObjectsAndGroupedObjects(GridView oGvObjects, string PrimaryColumnName, ref DataSet oDsGroupedObjects, string sAvoidDupicateCombination = "")
        {
            int[] SelectedHandles = null;
            DataTable dtChildRows = null;
            string[] sCombination = null;
            string sSearchCriteria = string.Empty;


            try
            {
                //to avoid dublicate rows
                if (sAvoidDupicateCombination.Length > 0) sCombination = sAvoidDupicateCombination.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);


                if (oGvObjects == null || oGvObjects.DataSource == null) return;
                if (oGvObjects.IsEmpty) return;
                if (oGvObjects.SelectedRowsCount == 0) return;
                DataRow DRTemp = oGvObjects.GetDataRow(oGvObjects.GetSelectedRows()[0]);
                if (DRTemp == null) return;

                SelectedHandles = oGvObjects.GetSelectedRows();

                SelectedDataRowHandles = new List<int>();
                oDsGroupedObjects = new DataSet();
                dtChildRows = new DataTable();


                if (oGvObjects.DataSource != null)
                {
                    // ToTable().Clone() gives an empty table with the view's columns. Imported
                    // rows are therefore copies, and changing them leaves the bound rows alone
                    // until they are merged back.
                    dtChildRows = ((DataView)oGvObjects.DataSource).ToTable().Clone();
                }

                // With a primary key on the copy, Rows.Find detects a row already imported, for
                // example one reached both through its group and directly.
                if (PrimaryColumnName.Length > 0 && dtChildRows.Columns.Contains(PrimaryColumnName))
                    dtChildRows.PrimaryKey = new DataColumn[] { dtChildRows.Columns[PrimaryColumnName] };

                DataRow DrTemp = null;
                for (int i = 0; i < SelectedHandles.Length; i++)
                {
                    // Group rows are expanded recursively; data rows are imported here and their
                    // handles recorded.
                    if (oGvObjects.IsGroupRow(SelectedHandles[i]))
                    {
                        this.getChildRows(oGvObjects, SelectedHandles[i], PrimaryColumnName, ref dtChildRows, sAvoidDupicateCombination);
                    }
                    else
                    {
                        if (PrimaryColumnName.Length > 0)
                        {
                            // Rows whose key is empty are not imported, but their handle is still
                            // added to SelectedDataRowHandles.
                            if (oGvObjects.GetDataRow(SelectedHandles[i])[PrimaryColumnName].ToString() != String.Empty)
                            {
                                if (dtChildRows.Rows.Find(oGvObjects.GetDataRow(SelectedHandles[i])[PrimaryColumnName]) == null)
                                    dtChildRows.ImportRow(oGvObjects.GetDataRow(SelectedHandles[i]));
                            }
                        }
                        else if (sCombination != null && sCombination.Length > 0)
                        {
                            // For a list such as "ORIGIN,ORIGIN_CODE", the filter becomes "ORIGIN
                            // = '…' AND ORIGIN_CODE = '…'" built from this row's values. Names
                            // missing from the table are left out, and if none remain the row is
                            // imported without a check.
                            sSearchCriteria = string.Empty;
                            DrTemp = oGvObjects.GetDataRow(SelectedHandles[i]);
                            for (int j = 0; j < sCombination.Length; j++)
                            {
                                if (dtChildRows.Columns.Contains(sCombination[j].ToString()))
                                {
                                    if (sSearchCriteria.Length > 0) sSearchCriteria += " AND ";
                                    sSearchCriteria += sCombination[j].ToString() + " = '" + oTools.CompileSQL(DrTemp[sCombination[j].ToString()].ToString()) + "'";
                                }
                            }
                            if (sSearchCriteria.Length > 0 && dtChildRows.Select(sSearchCriteria).Length == 0)
                            {
                                dtChildRows.ImportRow(oGvObjects.GetDataRow(SelectedHandles[i]));
                            }
                            else if (sSearchCriteria.Length == 0)
                                dtChildRows.ImportRow(oGvObjects.GetDataRow(SelectedHandles[i]));
                        }
                        else
                            dtChildRows.ImportRow(oGvObjects.GetDataRow(SelectedHandles[i]));
                        SelectedDataRowHandles.Add(SelectedHandles[i]);
                    }
                }

                oDsGroupedObjects.Tables.Add(dtChildRows);
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "GetGroupedObjects", "Utilities.DocumentTools", "Utilities");
                }
                catch
                {
                }
            }
            finally
            {
                SelectedHandles = null;
                dtChildRows = null;
            }
        }

        /// <summary>
        /// Walks one group row's children, recursing into nested groups and importing each data row
        /// into oDtChildRows with the caller's duplicate rules, except that an empty key is not
        /// skipped here. It relies on SelectedDataRowHandles having been created by
        /// GetGridsSelectedObjectsAndGroupedObjects.
        /// </summary>
        private void getChildRows(GridView view, int groupRowHandle, string PrimaryColumnName, ref DataTable oDtChildRows, string sAvoidDupicateCombination = "")
        {
            try
            {
                if (!view.IsGroupRow(groupRowHandle)) return;

                // GetChildRowCount counts direct children only; deeper levels are reached through
                // the recursive call below.
                int count = view.GetChildRowCount(groupRowHandle);
                DataRow DrTemp = null;
                string[] sCombination = null;
                DataRow DrSeacrhTemp = null;
                string sSearchCriteria = string.Empty;
                int iEachHandle = -1;

                if (sAvoidDupicateCombination.Length > 0) sCombination = sAvoidDupicateCombination.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < count; i++)
                {
                    iEachHandle = view.GetChildRowHandle(groupRowHandle, i);
                    if (view.IsGroupRow(iEachHandle))
                    {
                        getChildRows(view, iEachHandle, PrimaryColumnName, ref oDtChildRows, sAvoidDupicateCombination);
                    }
                    else
                    {
                        DrTemp = (DataRow)view.GetDataRow(iEachHandle);



                        if (PrimaryColumnName.Length > 0)
                        {
                            if (oDtChildRows.Rows.Find(DrTemp[PrimaryColumnName]) == null) oDtChildRows.ImportRow(DrTemp);
                        }
                        else if (sCombination != null && sCombination.Length > 0)
                        {
                            sSearchCriteria = string.Empty;
                            for (int j = 0; j < sCombination.Length; j++)
                            {
                                if (oDtChildRows.Columns.Contains(sCombination[j].ToString()))
                                {
                                    if (sSearchCriteria.Length > 0) sSearchCriteria += " AND ";
                                    sSearchCriteria += sCombination[j].ToString() + " =  '" + oTools.CompileSQL(DrTemp[sCombination[j].ToString()].ToString()) + "'";
                                }
                            }


                            if (sSearchCriteria.Length > 0 && oDtChildRows.Select(sSearchCriteria).Length == 0)
                            {
                                oDtChildRows.ImportRow(DrTemp);
                            }
                            else if (sSearchCriteria.Length == 0)
                                oDtChildRows.ImportRow(DrTemp);
                        }
                        else
                            oDtChildRows.ImportRow(DrTemp);
                        // Every data row reached is recorded, whether or not it was imported as a
                        // new row.
                        SelectedDataRowHandles.Add(iEachHandle);
                    }
                }
            }

            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "getChildRows", "Utilities.DocumentTools", "Utilities");
                }
                catch
                {
                }
            }
        }
    }
}
