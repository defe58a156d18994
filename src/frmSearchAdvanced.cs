using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using WBizLogics;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace Search
{
    /// <summary>
    /// Summary description for frmSearchAdvanced.
    /// </summary>	
    public class frmSearchAdvanced : System.Windows.Forms.Form
    {
        #region DECLARE VARIABLES

        /// <summary>
        /// Fields after this point hold the dialog state. oDsSearchDisplay feeds the result tree
        /// and grid, oDsSearchResults is the full result set that the chosen rows are copied from,
        /// and oDsSearchResult is the copy handed back to the caller.
        /// </summary>
        private int iSearchId;
        private Tools oTools;
        DataSet oDsSearchResults;
        DataSet oDsSearchDisplay;
        DataSet oDsWrenchSearchCriteria;
        DataSet oDsCustSearchCriteria;
        DataSet oDsLOVSearchWrench;
        DataSet oDsLOV;
        private string sErr;
        private string sAdditionalCustCriteria;
        private string sAdditionalWrenchCriteria;
        string sFilterQuery = string.Empty;
        private int iRet;
        private string[] sSql;
        private int iColCount;
        private int iRowCount;
        private int iCount;
        private Enumerators.SearchIds oSearchId;
        private Enumerators.SearchSelection oSearchSelection;
        private object oDsSearchResult;
        int iResultReturnType = 0;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcModuleId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFieldCaption;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDataType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDataLength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSearch;
        private DevExpress.XtraTreeList.TreeList xtlCustSearch;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustModule_Id;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustField_Name;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustField_Caption;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustData_Type;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustData_Length;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustSerach;
        private DevExpress.XtraTreeList.TreeList xtlWrenchSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riNumberEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit riDateEdit;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLOV_TYPE;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox riComboBox;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcSearchDisplay;
        private System.Windows.Forms.Panel panelWrenchSearch;
        private System.Windows.Forms.TextBox txtSearchFilter;
        private System.Windows.Forms.Button btnsearchFilter;
        private DevExpress.XtraGrid.GridControl grdSerachWrench;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisplayField;
        private DevExpress.XtraGrid.Columns.GridColumn gcSearchField;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit riButtonEdit;
        private System.Windows.Forms.ToolStrip TS_System;
        private System.Windows.Forms.ToolStripLabel toolStripLabelSelectASerach;
        private System.Windows.Forms.ToolStripComboBox cboSearches;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbSelect;
        private System.Windows.Forms.ToolStripButton tsbtnSaveSearch;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.ToolStripButton tsbtnStopSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.CheckBox chkShowCustomView;
        private System.Windows.Forms.NumericUpDown nudMaxRecords;
        private DevExpress.XtraGrid.GridControl grdSearchResults;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSR;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol0;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricboStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol1;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol2;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol4;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol5;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol6;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol7;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol8;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol9;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol10;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol11;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol12;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol13;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol14;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol15;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol16;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol17;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol18;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol19;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol20;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol21;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol22;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol23;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol24;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol25;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraTreeList.TreeList xtlSearchResults;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol0;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol12;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol19;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol21;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol22;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol23;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol24;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCol25;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.ComponentModel.IContainer components = null;
        bool bSingleRowSelected = false;
        private DevExpress.XtraGrid.Columns.GridColumn gcCol3;

        #endregion

        #region FRMWORK CONSTRUCTOR
        /// <summary>
        /// CONSTRUCTOR
        /// </summary>
        public frmSearchAdvanced(ref Tools roTools, Enumerators.SearchIds roSearchId, Enumerators.SearchSelection roSearchSelection, string rsAdditionalWrenchCriteria, string rsAdditionalCustCriteria)
        {
            // The additional criteria strings are only stored here and passed unchanged to
            // CSearch.Search on every search. oSearchSelection decides whether the selection
            // column is shown and how the returned rows are filtered.
            InitializeComponent();
            oTools = roTools;
            oSearchId = roSearchId;
            oSearchSelection = roSearchSelection;

            sAdditionalCustCriteria = rsAdditionalCustCriteria;
            sAdditionalWrenchCriteria = rsAdditionalWrenchCriteria;
        }
        /// <summary>
        /// This stays null until SelectSearch finds at least one row to return. After that it holds
        /// a DataSet copy typed as object, so the caller must cast it after the dialog closes.
        /// </summary>
        public object PropDsSearchResult
        {
            get { return oDsSearchResult; }
            set { oDsSearchResult = value; }
        }
        #endregion

        #region FORM INITIALIZATION

        private void frmSearch_Load(object sender, System.EventArgs e)
        {
            // Layout is set up before the criteria are loaded, so a load failure still leaves a
            // sized form when the error box shows.
            CEnum.ReturnCodes oReturnCode = CEnum.ReturnCodes.UNKNOWN;
            CSearch oSearch = new CSearch();
            oDsWrenchSearchCriteria = new DataSet();
            oDsCustSearchCriteria = new DataSet();
            try
            {
                Load_DefaultNumberOfSearchResults();
                chkShowCustomView.Checked = false;
                // The grid is given the tree's bounds and both fill the same panel. The two are
                // stacked, and chkShowCustomView decides which one is visible.
                grdSearchResults.Top = xtlSearchResults.Top;
                grdSearchResults.Left = xtlSearchResults.Left;
                grdSearchResults.Width = xtlSearchResults.Width;
                grdSearchResults.Height = xtlSearchResults.Height;
                xtlSearchResults.Dock = DockStyle.Fill;
                grdSearchResults.Dock = DockStyle.Fill;
                
                sErr = "";
                // GetSearchCriteria fills the wrench criteria, the cust criteria and the lookup
                // set in one call. PROCESS_FAILED is turned into an exception so the dialog
                // reports it and closes. Any other non-success code leaves the criteria tree empty
                // but keeps the dialog open.
                oReturnCode = oSearch.GetSearchCriteria(oSearchId, ref oDsWrenchSearchCriteria, ref oDsCustSearchCriteria, ref oDsLOV, ref sErr);
                if (oReturnCode == CEnum.ReturnCodes.PROCESS_FAILED)
                    throw new Exception(sErr);
                if (oReturnCode == CEnum.ReturnCodes.PROCESS_SUCCESSFULL)
                    FillSearchCriteria(ref oDsWrenchSearchCriteria, ref oDsCustSearchCriteria);

                // To display any data issue relating to Search display config
                if (sErr != WMsg.MsgManager.GetMessage("")) MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
                // The form closes when loading fails, so the caller gets back a null
                // PropDsSearchResult.
                Close();
            }
            finally
            {
            }
        }

        #endregion

        #region FILLSEARCHCRITERIA
        /// <summary>
        /// Returns 1 when criteria rows were bound, 0 when there are none, and -1 on any exception.
        /// Only the wrench criteria are bound to a tree here.
        /// </summary>
        private int FillSearchCriteria(ref DataSet oDsWrenchSearchCriteria, ref DataSet oDsCustSearchCriteria)
        {
            int ret = -1;
            string sErr = string.Empty;
            string[] sSql = new string[1];
            try
            {
                if (oDsWrenchSearchCriteria != null && oDsWrenchSearchCriteria.Tables.Count > 0 && oDsWrenchSearchCriteria.Tables[0].Rows.Count > 0)
                {
                    xtlWrenchSearch.ClearNodes();
                    xtlWrenchSearch.KeyFieldName = "FIELD_NAME";
                    // The primary key matches KeyFieldName, so each tree node maps to one criteria
                    // row. If FIELD_NAME has duplicate values, setting the key throws, and that
                    // lands in the catch below, which returns -1.
                    oDsWrenchSearchCriteria.Tables[0].PrimaryKey = new DataColumn[] { oDsWrenchSearchCriteria.Tables[0].Columns["FIELD_NAME"] };
                    xtlWrenchSearch.DataSource = oDsWrenchSearchCriteria.Tables[0].DefaultView;
                    if(xtlWrenchSearch.Nodes.Count > 0)
                    {
                        xtlWrenchSearch.Nodes.FirstNode.Selected = true;
                    }
                    return 1;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_1"), Enumerators.MessageCode.SQL_QUERY_ERROR) + sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
                return -1;
            }
        }
        #endregion

        #region SEARCH BUTTON CLICK
        private void tsbtnSearch_Click(object sender, System.EventArgs e)
        {
            CEnum.ReturnCodes oReturnCode = CEnum.ReturnCodes.UNKNOWN;

            try
            {
                CSearch oSearch = new CSearch();

                // PostEditor commits a value still being typed in the active cell. Without it,
                // Search would read the criteria row without the last edit.
                xtlWrenchSearch.PostEditor();
                xtlCustSearch.PostEditor();
                sErr = "";
                oReturnCode = oSearch.Search(oSearchId, oDsWrenchSearchCriteria, oDsCustSearchCriteria, oDsLOV, ref  oDsSearchDisplay, ref oDsSearchResults, oSearchSelection, sAdditionalWrenchCriteria, sAdditionalCustCriteria, ref sErr);
                if (oReturnCode == CEnum.ReturnCodes.PROCESS_FAILED)
                    throw new Exception(sErr);
                // A search that ends with neither success nor failure only clears the tree. The
                // grid and lblMessage keep showing the previous search.
                if (oReturnCode == CEnum.ReturnCodes.PROCESS_SUCCESSFULL)
                    iRet = FillSearchResults();
                else
                    iRet = ClearSearchResults();

                // To display any data issue relating to Search display config
                if (sErr != WMsg.MsgManager.GetMessage("")) MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }
        #endregion

        #region CLEAR SEARCH CRITERIA
        /// <summary>
        /// Blanks both the display text and the criteria value of every row in both criteria
        /// tables. Returns 1, or -1 if anything throws.
        /// </summary>
        private int ClearSearchCriteria()
        {
            try
            {
                if (oDsWrenchSearchCriteria != null && oDsWrenchSearchCriteria.Tables.Count > 0 && oDsWrenchSearchCriteria.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow oDr in oDsWrenchSearchCriteria.Tables[0].Rows)
                    {
                        oDr["SEARCH_CRITERIA"] = "";
                        oDr["SEARCH_DISPLAY"] = "";
                    }
                    // AcceptChanges makes the blank values the new baseline, so the rows no longer
                    // count as modified.
                    oDsWrenchSearchCriteria.AcceptChanges();
                }
                if (oDsCustSearchCriteria != null && oDsCustSearchCriteria.Tables.Count > 0 && oDsCustSearchCriteria.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow oDr in oDsCustSearchCriteria.Tables[0].Rows)
                    {
                        oDr["SEARCH_CRITERIA"] = "";
                        oDr["SEARCH_DISPLAY"] = "";
                    }
                    oDsCustSearchCriteria.AcceptChanges();
                }
                return 1;
            }
            catch
            {
                return -1;
            }
        }
        #endregion

        #region LOAD NUMBER OF SEARCH RESULTS
        private void Load_DefaultNumberOfSearchResults()
        {
            try
            {
                // The configured maximum must convert to an int within the 1 to 10000 range of
                // nudMaxRecords. A missing value, a non-numeric value or an out-of-range value
                // throws, and the count falls back to 500.
                nudMaxRecords.Value = Convert.ToInt32(oTools.Get_SysConfigData(Tools.SysConfig_FieldName.NO_OF_SEARCH_RESULTS));
            }
            catch
            {
                nudMaxRecords.Value = 500;
            }
        }
        #endregion

        #region FILL SEARCH RESULTS
        /// <summary>
        /// Returns 1 when results were bound, 0 when there is nothing to show, and -1 on any
        /// exception. Exceptions are logged but not shown to the user.
        /// </summary>
        private int FillSearchResults()
        {
            int ret = -1;
            string sErr = string.Empty;
            string[] sSql = new string[1];
            int iRecordCount = 0;
            try
            {
                if (oDsSearchDisplay == null)
                {
                    lblMessage.Text = "0 Document(s) found";
                    return 0;
                }
                if (oDsSearchDisplay.Tables.Count == 0)
                {
                    lblMessage.Text = "0 Document(s) found";
                    return 0;
                }
                if (oDsSearchDisplay.Tables[0].Rows.Count == 0)
                {
                    lblMessage.Text = "0 Document(s) found";
                    return 0;
                }
                // Table 1, row 0, holds the total match count in ICOUNT, while table 0 holds only
                // the rows actually returned. A missing table 1 throws and lands in the catch.
                iRecordCount = Convert.ToInt32(oDsSearchDisplay.Tables[1].Rows[0]["ICOUNT"].ToString());
                // "out of" is shown only when the total is above both the returned row count and
                // the user's maximum. For example, ICOUNT 1200 with 500 rows and a maximum of 500
                // reads "500 Document(s) out of 1200 are retrieved". ICOUNT 400 with 400 rows
                // reads "400 Document(s) found".
                if (iRecordCount > oDsSearchDisplay.Tables[0].Rows.Count && iRecordCount > nudMaxRecords.Value)
                {
                    lblMessage.Text = oDsSearchDisplay.Tables[0].Rows.Count.ToString() + " Document(s) out of " + iRecordCount.ToString() + " are retrieved" ;
                }
                else 
                {
                    lblMessage.Text = oDsSearchDisplay.Tables[0].Rows.Count.ToString() + " Document(s) found";
                }

                // Refresh repaints the count right away, before the tree and grid are rebound.
                lblMessage.Refresh();

                if (oDsSearchDisplay != null && oDsSearchDisplay.Tables.Count > 0 && oDsSearchDisplay.Tables[0].Rows.Count > 0)
                {                    
                    xtlSearchResults.ClearNodes();
                    xtlSearchResults.KeyFieldName = "_W_SEARCH_RESULT_Id";

                    grdSearchResults.DataSource = null;

                    // The key on _W_SEARCH_RESULT_ID is what lets SelectSearch and the radio
                    // handlers find rows with Select by that column. If the ID values are
                    // duplicated, setting the key throws.
                    oDsSearchDisplay.Tables[0].PrimaryKey = new DataColumn[] { oDsSearchDisplay.Tables[0].Columns["_W_SEARCH_RESULT_ID"] };
                    xtlSearchResults.DataSource = oDsSearchDisplay.Tables[0].DefaultView;
                    // The tree and the grid share the same DefaultView. A tick in either one
                    // changes the same _W_SEARCH_RESULT_SEL value, so switching views keeps the
                    // selection.
                    grdSearchResults.DataSource = oDsSearchDisplay.Tables[0].DefaultView;
                    if (xtlSearchResults.Nodes.Count > 0)
                    {
                        xtlSearchResults.Nodes.FirstNode.Selected = true;
                    }
                    iColCount = oDsSearchDisplay.Tables[0].Columns.Count;
                    // Columns 0 and 1 are the ID and selection columns, so data columns start at
                    // index 2. The columns are matched by position to the 26 designer columns (0
                    // to 25), so the display table is expected to have no more than 26 columns.
                    for (int i = 2; i < iColCount; i++)
                    {
                        xtlSearchResults.Columns[i].VisibleIndex = i;
                        ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[i].VisibleIndex = i;

                    }

                    // The ID column is always hidden, because it is only used as the row key.
                    xtlSearchResults.Columns[0].VisibleIndex = -1;
                    ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[0].VisibleIndex = -1;
                    // Only MULTIPLE_SELECTION shows the tick column, placing it first.
                    // SINGLE_SELECTION also hides the Select button, which leaves double-click as
                    // the only way to return a row.
                    switch (oSearchSelection)
                    {
                        case Enumerators.SearchSelection.SINGLE_SELECTION:
                            {
                                xtlSearchResults.Columns[1].VisibleIndex = -1;
                                ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[1].VisibleIndex = -1;
                                tsbSelect.Visible = false;
                                break;
                            }
                        case Enumerators.SearchSelection.RADIO_SELECTION:
                            {                                
                                xtlSearchResults.Columns[1].VisibleIndex = -1;
                                ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[1].VisibleIndex = -1;
                                break;
                            }
                        case Enumerators.SearchSelection.MULTIPLE_SELECTION:
                            {
                                xtlSearchResults.Columns[1].VisibleIndex = 0;
                                ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[1].VisibleIndex = 0;
                                break;
                            }
                        case Enumerators.SearchSelection.NONE:
                            {
                                xtlSearchResults.Columns[1].VisibleIndex = -1;
                                ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[1].VisibleIndex = -1;
                                break;
                            }
                    }
                    if (oDsWrenchSearchCriteria != null && oDsWrenchSearchCriteria.Tables.Count > 0 && oDsWrenchSearchCriteria.Tables[0].Rows.Count > 0)
                    {
                        iRowCount = oDsWrenchSearchCriteria.Tables[0].Rows.Count;
                        iCount = 0;
                        // Criteria row n captions display column n + 2. For example, 3 criteria
                        // rows caption columns 2, 3 and 4. There must be at least as many display
                        // columns as criteria rows plus 2.
                        for (int i = 2; i < iRowCount + 2; i++)
                        {
                            xtlSearchResults.Columns[i].Caption = oDsWrenchSearchCriteria.Tables[0].Rows[iCount][4].ToString();
                            xtlSearchResults.Columns[i].Width = 250;
                            ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[i].Caption = oDsWrenchSearchCriteria.Tables[0].Rows[iCount][4].ToString();
                            ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[i].Width = 250;
                            iCount++;
                        }

                        // The tick column is narrowed to 40 only here, so when there are no wrench
                        // criteria it keeps its designer width.
                        xtlSearchResults.Columns[1].Width = 40;
                        ((DevExpress.XtraGrid.Views.Grid.GridView)(grdSearchResults.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView)).Columns[1].Width = 40;

                    }
                    return 1;
                }
                else
                    return 0;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
                return -1;
            }
        }
        #endregion

        #region CLEAR SEARCH RESULTS
        /// <summary>
        /// Only the tree nodes are removed. The grid's data source, the result datasets and
        /// lblMessage stay as they were.
        /// </summary>
        private int ClearSearchResults()
        {
            try
            {
                xtlSearchResults.ClearNodes();
                return 1;
            }
            catch
            {
                return 0;
            }
        }
        #endregion

        #region SELECT BUTTON CLICK
        private void tsbSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectSearch();  
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        /// <summary>
        /// The caller receives a copy of oDsSearchResults with the unticked rows removed. For
        /// example, 5 result rows with IDs 2 and 4 ticked return 2 rows. SINGLE_SELECTION is
        /// handled as RADIO_SELECTION. With NONE, every result row is returned.
        /// </summary>
        private void SelectSearch()
        {
            /* DataSet oDsSearchResults
              *  * This datastructure will have the final result set.
              * This DataSet is created only after clicking on SELECT button.
              * The data will be populated from the oDsSearchDisplay dataset based on the value(_W_SEARCH_RESULT_SEL == 0) of the hidden column.
              * The column _W_SEARCH_RESULT_ID has the actual PK of the resultant row.
              * A dataSet(oDsSearchResults) is created to serve the purpose
              * 
              * oDsSearchDisplay = this dataset will have the result set to display.
              * This dataset is passed to the method from the different modules.
              * All the constraints have been applied on the same from the module configs.
              */
            try
            {
                // When there are no result rows, the method returns quietly and the dialog stays
                // open without any message.
                if (oDsSearchResults == null || oDsSearchResults.Tables.Count == 0 || oDsSearchResults.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                DataSet oDs = new DataSet();
                // This commits a tick that is still being edited, so that _W_SEARCH_RESULT_SEL
                // holds the current state before it is read.
                xtlSearchResults.PostEditor();
                // The removals are made on a copy, so oDsSearchResults still holds every row and
                // the user can change the ticks and select again.
                oDs = oDsSearchResults.Copy();
                switch (oSearchSelection)
                {
                    case Enumerators.SearchSelection.MULTIPLE_SELECTION:
                        {
                            foreach (DataRow oDr in oDsSearchDisplay.Tables[0].Rows)
                            {
                                // A row is unticked when SEL is 0. A display row whose ID is not
                                // in the copy is skipped. A null or non-numeric SEL throws and is
                                // reported by the catch.
                                if (Convert.ToInt32(oDr["_W_SEARCH_RESULT_SEL"].ToString()) == 0)
                                {
                                    int iKey = Convert.ToInt32(oDr["_W_SEARCH_RESULT_ID"].ToString());
                                    DataRow[] foundRows = oDs.Tables[0].Select("_W_SEARCH_RESULT_ID = " + iKey.ToString());
                                    if (foundRows.Length != 0)
                                        oDs.Tables[0].Rows.Remove(foundRows[0]);
                                    oDs.AcceptChanges();
                                }
                            }
                            break;
                        }
                    case Enumerators.SearchSelection.SINGLE_SELECTION:
                    case Enumerators.SearchSelection.RADIO_SELECTION:
                        {
                            foreach (DataRow oDr in oDsSearchDisplay.Tables[0].Rows)
                            {
                                if (Convert.ToInt32(oDr["_W_SEARCH_RESULT_SEL"].ToString()) == 0)
                                {
                                    int iKey = Convert.ToInt32(oDr["_W_SEARCH_RESULT_ID"].ToString());
                                    DataRow[] foundRows = oDs.Tables[0].Select("_W_SEARCH_RESULT_ID = " + iKey.ToString());
                                    if (foundRows.Length != 0)
                                        oDs.Tables[0].Rows.Remove(foundRows[0]);
                                    oDs.AcceptChanges();
                                }
                            }
                            break;
                        }
                    case Enumerators.SearchSelection.NONE:
                        {
                            break;
                        }
                }
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    // The result is copied again before Close, so the caller owns a set that is
                    // separate from this form's data.
                    oDsSearchResult = oDs.Copy();
                    this.Close();
                }
                else
                {
                    // When every row is unticked, a warning shows and the dialog stays open for
                    // another choice.
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_29"), Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        #endregion

        #region RADIO CHECK/UNCHECK EVENT HADLER

        /// <summary>
        /// Radio mode keeps at most one ticked row. Every row is set to 0 first, and then the
        /// tree's selected row is set to 1. The tree's Selection must hold at least one node.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (oSearchSelection == Enumerators.SearchSelection.RADIO_SELECTION)
            {
                if (oDsSearchDisplay != null && oDsSearchDisplay.Tables.Count > 0 && oDsSearchDisplay.Tables[0].Rows.Count > 0)
                {
                    int iKey = Convert.ToInt32(xtlSearchResults.Selection[0]["_W_SEARCH_RESULT_ID"].ToString());
                    
                    foreach (DataRow oDr in oDsSearchDisplay.Tables[0].Rows)
                    {
                        int iSelKey = Convert.ToInt32(oDr["_W_SEARCH_RESULT_ID"].ToString());
                        DataRow[] foundRows = oDsSearchDisplay.Tables[0].Select("_W_SEARCH_RESULT_ID = " + iSelKey.ToString());
                        foundRows[0]["_W_SEARCH_RESULT_SEL"] = 0;
                        oDsSearchResults.AcceptChanges();
                    }

                    DataRow[] foundRow = oDsSearchDisplay.Tables[0].Select("_W_SEARCH_RESULT_ID = " + iKey.ToString());
                    foundRow[0]["_W_SEARCH_RESULT_SEL"] = 1;
                    oDsSearchResults.AcceptChanges();
                }
            }
        }
        #endregion

        #region VARIOUS EVENT HANDLERS

        private void xtlWrenchSearch_FocusedColumnChanged(object sender, DevExpress.XtraTreeList.FocusedColumnChangedEventArgs e)
        {
        }

        /// <summary>
        /// Picks the editor for SEARCH_DISPLAY from the selected criterion. LOV_TYPE 1 gets the
        /// lookup button and a fresh list. Otherwise DATA_TYPE NUMERIC gets a spin editor, DATE
        /// gets a date editor, and any other value gets plain text. The return value is always -1.
        /// </summary>
        private int SelectEditor(ref string rsErr)
        {
            int ret = -1;
            CEnum.ReturnCodes oReturnCode = CEnum.ReturnCodes.UNKNOWN;
            try
            {
                string[] sSql = new string[1];
                string sType = xtlWrenchSearch.Selection[0]["DATA_TYPE"].ToString().Trim();
                // LOV_TYPE must convert to an int, and a null or text value throws and is shown by
                // the catch. Only the value 1 turns on the lookup list.
                if (Convert.ToInt32(xtlWrenchSearch.Selection[0]["LOV_TYPE"].ToString()) == 1)
                {
                    xtlWrenchSearch.Columns["SEARCH_DISPLAY"].ColumnEdit = riButtonEdit;
                    ret = -1;
                    DataSet oDsTemp = new DataSet();
                    Int32 iSearchId = Convert.ToInt32(xtlWrenchSearch.Selection[0]["SEARCH_ID"].ToString());
                    string sFieldName = xtlWrenchSearch.Selection[0]["FIELD_NAME"].ToString();

                    // The field name goes into a quoted literal, so single quotes are doubled. For
                    // example, O'Neil becomes N'O''Neil'.
                    sSql[0] = "*, select *  from  SEARCH_LOV where SEARCH_ID = " + iSearchId.ToString() + " and FIELD_NAME = N'" + sFieldName.Replace("'", "''") + "'";
                    
                    oReturnCode = CAccessGateway.GetData(sSql, ref oDsTemp, ref sErr);
                    if (oReturnCode == CEnum.ReturnCodes.PROCESS_FAILED)
                    {
                        throw new Exception(sErr);
                    }
                    if (oDsTemp != null && oDsTemp.Tables.Count > 0 && oDsTemp.Tables[0].Rows.Count > 0)
                    {
                        string sTable = string.Empty;
                        string sDisplayField = string.Empty;
                        string sFilterField = string.Empty;
                        string sSearchField = string.Empty;
                        // The list is rebuilt each time the focus lands on a lookup criterion. It
                        // always has the two columns DISPLAY_FIELD and SEARCH_FIELD, which
                        // gcDisplayField, gcSearchField and grdSerachWrench_DoubleClick rely on.
                        oDsLOVSearchWrench = new DataSet();
                        DataTable oDtTemp = new DataTable();
                        oDtTemp.Columns.Add("DISPLAY_FIELD");
                        oDtTemp.Columns.Add("SEARCH_FIELD");
                        oDsLOVSearchWrench.Tables.Add(oDtTemp);

                        DataRow oDr;
                        // An empty TABLE_NAME means the SEARCH_LOV rows are the list themselves,
                        // with one entry per row. Otherwise, only the first row's TABLE_NAME,
                        // DISPLAY_FIELD and FILTER_FIELD are used to read every row of that table.
                        if (oDsTemp.Tables[0].Rows[0]["TABLE_NAME"].ToString() == "")
                        {
                            for (int i = 0; i < oDsTemp.Tables[0].Rows.Count; i++)
                            {
                                oDr = null;
                                oDr = oDsLOVSearchWrench.Tables[0].NewRow();
                                oDr["DISPLAY_FIELD"] = oDsTemp.Tables[0].Rows[i]["DISPLAY_FIELD"].ToString().Trim();
                                oDr["SEARCH_FIELD"] = oDsTemp.Tables[0].Rows[i]["FILTER_FIELD"].ToString().Trim();
                                oDsLOVSearchWrench.Tables[0].Rows.Add(oDr);
                            }
                            // The data source is set to null before it is reassigned, so the grid
                            // rebinds to the new list instead of keeping the old one.
                            grdSerachWrench.DataSource = null;
                            grdSerachWrench.DataSource = oDsLOVSearchWrench.Tables[0].DefaultView;
                        }
                        else
                        {

                            sTable = oDsTemp.Tables[0].Rows[0]["TABLE_NAME"].ToString();
                            sDisplayField = oDsTemp.Tables[0].Rows[0]["DISPLAY_FIELD"].ToString() + " as DISPLAY_FIELD ";
                            sFilterField = oDsTemp.Tables[0].Rows[0]["FILTER_FIELD"].ToString() + " as FILTER_FIELD ";

                            DataSet oDsLov = new DataSet();
                            sSql[0] = "*, select " + sDisplayField + " , " + sFilterField + "  from " + sTable;

                            oReturnCode = CAccessGateway.GetData(sSql, ref  oDsLov, ref sErr);
                            if (oReturnCode == CEnum.ReturnCodes.PROCESS_FAILED)
                            {
                                throw new Exception(sErr);
                            }
                            // When the lookup table returns no rows, the grid keeps whatever list
                            // it was showing before.
                            if (oDsLov != null && oDsLov.Tables.Count > 0 && oDsLov.Tables[0].Rows.Count > 0)
                            {
                                for (int i = 0; i < oDsLov.Tables[0].Rows.Count; i++)
                                {
                                    oDr = null;
                                    oDr = oDsLOVSearchWrench.Tables[0].NewRow();
                                    oDr["DISPLAY_FIELD"] = oDsLov.Tables[0].Rows[i]["DISPLAY_FIELD"].ToString().Trim();
                                    oDr["SEARCH_FIELD"] = oDsLov.Tables[0].Rows[i]["FILTER_FIELD"].ToString().Trim();
                                    oDsLOVSearchWrench.Tables[0].Rows.Add(oDr);
                                }
                                grdSerachWrench.DataSource = null;
                                grdSerachWrench.DataSource = oDsLOVSearchWrench.Tables[0].DefaultView;
                            }
                        }
                    }
                }
                else if (sType == "NUMERIC")
                    xtlWrenchSearch.Columns["SEARCH_DISPLAY"].ColumnEdit = riNumberEdit;
                else if (sType == "DATE")
                    xtlWrenchSearch.Columns["SEARCH_DISPLAY"].ColumnEdit = riDateEdit;
                else
                    xtlWrenchSearch.Columns["SEARCH_DISPLAY"].ColumnEdit = riTextEdit;
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
            return ret;
        }


        /// <summary>
        /// The lookup panel is hidden on every node change, so a list opened for one criterion
        /// never stays open over another.
        /// </summary>
        private void xtlWrenchSearch_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            int ret = 0;
            string sErr = string.Empty;
            try
            {
                panelWrenchSearch.SendToBack();
                ret = SelectEditor(ref sErr);
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        /// <summary>
        /// Clears the criteria values and the result tree. The grid view and lblMessage are not
        /// reset.
        /// </summary>
        private void tsbtnClear_Click(object sender, System.EventArgs e)
        {
            try
            {
                iRet = ClearSearchCriteria();
                iRet = ClearSearchResults();
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void btnsearchFilter_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With no list loaded, the filter button does nothing.
                if (oDsLOVSearchWrench == null || oDsLOVSearchWrench.Tables.Count == 0 || oDsLOVSearchWrench.Tables[0].Rows.Count == 0)
                {
                    return;
                }
                if (txtSearchFilter.Text != "")
                {
                    // This is a prefix match on the shown text, and quotes are doubled for the
                    // filter literal. For example, "O'B" gives DISPLAY_FIELD Like 'O''B%'.
                    oDsLOVSearchWrench.Tables[0].DefaultView.RowFilter = "DISPLAY_FIELD  Like '" + txtSearchFilter.Text.ToString().Replace("'", "''") + "%'";
                    // When nothing matches, the grid is detached so it shows no rows. The filter
                    // stays set on the view until it is changed or cleared.
                    if (oDsLOVSearchWrench.Tables[0].DefaultView.ToTable().Rows.Count > 0)
                    {
                        grdSerachWrench.DataSource = oDsLOVSearchWrench.Tables[0].DefaultView;
                    }
                    else
                    {
                        grdSerachWrench.DataSource = null;
                    }
                }
                else
                {
                    // An empty filter box removes the filter and shows the whole list again.
                    grdSerachWrench.DataSource = null;
                    oDsLOVSearchWrench.Tables[0].DefaultView.RowFilter = "";
                    grdSerachWrench.DataSource = oDsLOVSearchWrench.Tables[0].DefaultView;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        /// <summary>
        /// Double-clicking a lookup row copies its text into SEARCH_DISPLAY and its value into
        /// SEARCH_CRITERIA of the selected criterion. The search uses SEARCH_CRITERIA, while the
        /// user sees SEARCH_DISPLAY.
        /// </summary>
        private void grdSerachWrench_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                DataRow[] dr = new DataRow[1];
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)grdSerachWrench.FocusedView;
                // GetSelectedRows must return at least one handle. Double-clicking an empty grid
                // throws here, and the catch reports it.
                dr[0] = view.GetDataRow(view.GetSelectedRows()[0]);
                if (dr[0] != null)
                {
                    xtlWrenchSearch.Selection[0]["SEARCH_DISPLAY"] = dr[0]["DISPLAY_FIELD"].ToString();
                    xtlWrenchSearch.Selection[0]["SEARCH_CRITERIA"] = dr[0]["SEARCH_FIELD"].ToString();
                }
                panelWrenchSearch.SendToBack();
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void riButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opening the panel clears the filter text box, but the view keeps any earlier
            // RowFilter until the filter button is pressed again.
            panelWrenchSearch.BringToFront();
            txtSearchFilter.Text = "";
        }

        private void riButtonEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The lookup cell cannot be typed into. Backspace or Tab clears both the shown text
            // and the value, and setting KeyChar to 0 swallows every other key.
            if (e.KeyChar == (char)Keys.Back || e.KeyChar == (char)Keys.Tab)
            {
                xtlWrenchSearch.Selection[0]["SEARCH_DISPLAY"] = null;
                xtlWrenchSearch.Selection[0]["SEARCH_CRITERIA"] = null;
            }
            else
                e.KeyChar = (char)0;
        }

        private void xtlSearchResults_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
        }

        /// <summary>
        /// The grid and the tree show the same bound view. This only swaps which one is visible and
        /// on top.
        /// </summary>
        private void chkShowCustomView_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkShowCustomView.Checked)
                {
                    grdSearchResults.Visible = true;
                    xtlSearchResults.Visible = false;
                    grdSearchResults.BringToFront();
                }
                else
                {
                    grdSearchResults.Visible = false;
                    xtlSearchResults.Visible = true;
                    xtlSearchResults.BringToFront();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        /// <summary>
        /// In radio and single mode, the double-clicked grid row becomes the only ticked row before
        /// SelectSearch runs. In every other mode, SelectSearch uses the ticks as they are.
        /// </summary>
        private void grdSearchResults_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                int iKey = 0;
                if (oSearchSelection == Enumerators.SearchSelection.RADIO_SELECTION || oSearchSelection == Enumerators.SearchSelection.SINGLE_SELECTION)
                {
                    if (oDsSearchDisplay != null && oDsSearchDisplay.Tables.Count > 0 && oDsSearchDisplay.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] dr = new DataRow[1];
                        DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)grdSearchResults.FocusedView;
                        dr[0] = view.GetDataRow(view.GetSelectedRows()[0]);
                        if (dr[0] != null)
                        {
                            iKey = Convert.ToInt32(dr[0]["_W_SEARCH_RESULT_ID"].ToString());
                        }
                        // An ID of 0 is treated as no row, and nothing is selected or returned.
                        if (iKey == 0)
                            return;

                        foreach (DataRow oDr in oDsSearchDisplay.Tables[0].Rows)
                        {
                            int iSelKey = Convert.ToInt32(oDr["_W_SEARCH_RESULT_ID"].ToString());
                            DataRow[] foundRows = oDsSearchDisplay.Tables[0].Select("_W_SEARCH_RESULT_ID = " + iSelKey.ToString());
                            foundRows[0]["_W_SEARCH_RESULT_SEL"] = 0;
                            oDsSearchResults.AcceptChanges();
                        }
                        DataRow[] foundRow = oDsSearchDisplay.Tables[0].Select("_W_SEARCH_RESULT_ID = " + iKey.ToString());
                        foundRow[0]["_W_SEARCH_RESULT_SEL"] = 1;
                        oDsSearchResults.AcceptChanges();
                    }
                }
               SelectSearch();
            }
            catch(Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        /// <summary>
        /// This matches the grid double-click, but the row is read from the tree's Selection, which
        /// must not be empty.
        /// </summary>
        private void xtlSearchResults_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (oSearchSelection == Enumerators.SearchSelection.RADIO_SELECTION || oSearchSelection == Enumerators.SearchSelection.SINGLE_SELECTION)
                {
                    if (oDsSearchDisplay != null && oDsSearchDisplay.Tables.Count > 0 && oDsSearchDisplay.Tables[0].Rows.Count > 0)
                    {
                        int iKey = Convert.ToInt32(xtlSearchResults.Selection[0]["_W_SEARCH_RESULT_ID"].ToString());
                        // An ID of 0 ends the double-click without selecting or returning
                        // anything.
                        if (iKey == 0)
                            return;;

                        foreach (DataRow oDr in oDsSearchDisplay.Tables[0].Rows)
                        {
                            int iSelKey = Convert.ToInt32(oDr["_W_SEARCH_RESULT_ID"].ToString());
                            DataRow[] foundRows = oDsSearchDisplay.Tables[0].Select("_W_SEARCH_RESULT_ID = " + iSelKey.ToString());
                            foundRows[0]["_W_SEARCH_RESULT_SEL"] = 0;
                            oDsSearchResults.AcceptChanges();
                        }
                        DataRow[] foundRow = oDsSearchDisplay.Tables[0].Select("_W_SEARCH_RESULT_ID = " + iKey.ToString());
                        foundRow[0]["_W_SEARCH_RESULT_SEL"] = 1;
                        oDsSearchResults.AcceptChanges();
                    }
                }
                SelectSearch();
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, Enumerators.MessageCode.APPLICATION_ERROR), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void xtlSearchResults_FocusedNodeChanged_1(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {

        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchAdvanced));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.chkShowCustomView = new System.Windows.Forms.CheckBox();
            this.nudMaxRecords = new System.Windows.Forms.NumericUpDown();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grdSearchResults = new DevExpress.XtraGrid.GridControl();
            this.gridViewSR = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCol0 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcCol2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol24 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCol25 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricboStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.xtlSearchResults = new DevExpress.XtraTreeList.TreeList();
            this.tlcCol0 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcCol2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol9 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol11 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol12 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol20 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol22 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol23 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol24 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCol25 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.xtlCustSearch = new DevExpress.XtraTreeList.TreeList();
            this.tlcCustModule_Id = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCustField_Name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCustField_Caption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCustData_Type = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCustData_Length = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCustSerach = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelWrenchSearch = new System.Windows.Forms.Panel();
            this.grdSerachWrench = new DevExpress.XtraGrid.GridControl();
            this.gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDisplayField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSearchField = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnsearchFilter = new System.Windows.Forms.Button();
            this.txtSearchFilter = new System.Windows.Forms.TextBox();
            this.xtlWrenchSearch = new DevExpress.XtraTreeList.TreeList();
            this.tlcModuleId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFieldCaption = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDataType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDataLength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLOV_TYPE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSearch = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcSearchDisplay = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riNumberEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.riTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.riComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.TS_System = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelSelectASerach = new System.Windows.Forms.ToolStripLabel();
            this.cboSearches = new System.Windows.Forms.ToolStripComboBox();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbSelect = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSaveSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStopSearch = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecords)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricboStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSearchResults)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCustSearch)).BeginInit();
            this.panel2.SuspendLayout();
            this.panelWrenchSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSerachWrench)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlWrenchSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumberEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riButtonEdit)).BeginInit();
            this.TS_System.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.TS_System);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMessage, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkShowCustomView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nudMaxRecords, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblMessage
            // 
            resources.ApplyResources(this.lblMessage, "lblMessage");
            this.lblMessage.Name = "lblMessage";
            // 
            // chkShowCustomView
            // 
            resources.ApplyResources(this.chkShowCustomView, "chkShowCustomView");
            this.chkShowCustomView.Name = "chkShowCustomView";
            this.chkShowCustomView.UseVisualStyleBackColor = true;
            this.chkShowCustomView.CheckedChanged += new System.EventHandler(this.chkShowCustomView_CheckedChanged);
            // 
            // nudMaxRecords
            // 
            resources.ApplyResources(this.nudMaxRecords, "nudMaxRecords");
            this.nudMaxRecords.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudMaxRecords.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMaxRecords.Name = "nudMaxRecords";
            this.nudMaxRecords.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grdSearchResults);
            this.panel4.Controls.Add(this.xtlSearchResults);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // grdSearchResults
            // 
            resources.ApplyResources(this.grdSearchResults, "grdSearchResults");
            this.grdSearchResults.MainView = this.gridViewSR;
            this.grdSearchResults.Name = "grdSearchResults";
            this.grdSearchResults.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricboStatus,
            this.repositoryItemCheckEdit2});
            this.grdSearchResults.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSR});
            this.grdSearchResults.DoubleClick += new System.EventHandler(this.grdSearchResults_DoubleClick);
            // 
            // gridViewSR
            // 
            this.gridViewSR.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCol0,
            this.gcCol1,
            this.gcCol2,
            this.gcCol3,
            this.gcCol4,
            this.gcCol5,
            this.gcCol6,
            this.gcCol7,
            this.gcCol8,
            this.gcCol9,
            this.gcCol10,
            this.gcCol11,
            this.gcCol12,
            this.gcCol13,
            this.gcCol14,
            this.gcCol15,
            this.gcCol16,
            this.gcCol17,
            this.gcCol18,
            this.gcCol19,
            this.gcCol20,
            this.gcCol21,
            this.gcCol22,
            this.gcCol23,
            this.gcCol24,
            this.gcCol25});
            this.gridViewSR.GridControl = this.grdSearchResults;
            this.gridViewSR.Name = "gridViewSR";
            this.gridViewSR.OptionsMenu.EnableColumnMenu = false;
            this.gridViewSR.OptionsMenu.EnableFooterMenu = false;
            this.gridViewSR.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewSR.OptionsView.ColumnAutoWidth = false;
            // 
            // gcCol0
            // 
            this.gcCol0.FieldName = "_W_SEARCH_RESULT_ID";
            this.gcCol0.Name = "gcCol0";
            this.gcCol0.OptionsColumn.AllowEdit = false;
            this.gcCol0.OptionsColumn.AllowFocus = false;
            this.gcCol0.OptionsColumn.ReadOnly = true;
            this.gcCol0.OptionsColumn.ShowInCustomizationForm = false;
            this.gcCol0.OptionsFilter.AllowAutoFilter = false;
            this.gcCol0.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.gcCol0, "gcCol0");
            // 
            // gcCol1
            // 
            this.gcCol1.ColumnEdit = this.repositoryItemCheckEdit2;
            this.gcCol1.FieldName = "_W_SEARCH_RESULT_SEL";
            this.gcCol1.Name = "gcCol1";
            resources.ApplyResources(this.gcCol1, "gcCol1");
            // 
            // repositoryItemCheckEdit2
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit2, "repositoryItemCheckEdit2");
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.ValueChecked = 1;
            this.repositoryItemCheckEdit2.ValueUnchecked = 0;
            // 
            // gcCol2
            // 
            this.gcCol2.FieldName = "COL2";
            this.gcCol2.Name = "gcCol2";
            resources.ApplyResources(this.gcCol2, "gcCol2");
            // 
            // gcCol3
            // 
            this.gcCol3.FieldName = "COL3";
            this.gcCol3.Name = "gcCol3";
            resources.ApplyResources(this.gcCol3, "gcCol3");
            // 
            // gcCol4
            // 
            this.gcCol4.FieldName = "COL4";
            this.gcCol4.Name = "gcCol4";
            resources.ApplyResources(this.gcCol4, "gcCol4");
            // 
            // gcCol5
            // 
            this.gcCol5.FieldName = "COL5";
            this.gcCol5.Name = "gcCol5";
            resources.ApplyResources(this.gcCol5, "gcCol5");
            // 
            // gcCol6
            // 
            this.gcCol6.FieldName = "COL6";
            this.gcCol6.Name = "gcCol6";
            resources.ApplyResources(this.gcCol6, "gcCol6");
            // 
            // gcCol7
            // 
            this.gcCol7.FieldName = "COL7";
            this.gcCol7.Name = "gcCol7";
            resources.ApplyResources(this.gcCol7, "gcCol7");
            // 
            // gcCol8
            // 
            this.gcCol8.FieldName = "COL8";
            this.gcCol8.Name = "gcCol8";
            resources.ApplyResources(this.gcCol8, "gcCol8");
            // 
            // gcCol9
            // 
            this.gcCol9.FieldName = "COL9";
            this.gcCol9.Name = "gcCol9";
            resources.ApplyResources(this.gcCol9, "gcCol9");
            // 
            // gcCol10
            // 
            this.gcCol10.FieldName = "COL10";
            this.gcCol10.Name = "gcCol10";
            resources.ApplyResources(this.gcCol10, "gcCol10");
            // 
            // gcCol11
            // 
            this.gcCol11.FieldName = "COL11";
            this.gcCol11.Name = "gcCol11";
            resources.ApplyResources(this.gcCol11, "gcCol11");
            // 
            // gcCol12
            // 
            this.gcCol12.FieldName = "COL12";
            this.gcCol12.Name = "gcCol12";
            resources.ApplyResources(this.gcCol12, "gcCol12");
            // 
            // gcCol13
            // 
            this.gcCol13.FieldName = "COL13";
            this.gcCol13.Name = "gcCol13";
            resources.ApplyResources(this.gcCol13, "gcCol13");
            // 
            // gcCol14
            // 
            this.gcCol14.FieldName = "COL14";
            this.gcCol14.Name = "gcCol14";
            resources.ApplyResources(this.gcCol14, "gcCol14");
            // 
            // gcCol15
            // 
            this.gcCol15.FieldName = "COL15";
            this.gcCol15.Name = "gcCol15";
            resources.ApplyResources(this.gcCol15, "gcCol15");
            // 
            // gcCol16
            // 
            this.gcCol16.FieldName = "COL16";
            this.gcCol16.Name = "gcCol16";
            resources.ApplyResources(this.gcCol16, "gcCol16");
            // 
            // gcCol17
            // 
            this.gcCol17.FieldName = "COL17";
            this.gcCol17.Name = "gcCol17";
            resources.ApplyResources(this.gcCol17, "gcCol17");
            // 
            // gcCol18
            // 
            this.gcCol18.FieldName = "COL18";
            this.gcCol18.Name = "gcCol18";
            resources.ApplyResources(this.gcCol18, "gcCol18");
            // 
            // gcCol19
            // 
            this.gcCol19.FieldName = "COL19";
            this.gcCol19.Name = "gcCol19";
            resources.ApplyResources(this.gcCol19, "gcCol19");
            // 
            // gcCol20
            // 
            this.gcCol20.FieldName = "COL20";
            this.gcCol20.Name = "gcCol20";
            resources.ApplyResources(this.gcCol20, "gcCol20");
            // 
            // gcCol21
            // 
            this.gcCol21.FieldName = "COL21";
            this.gcCol21.Name = "gcCol21";
            resources.ApplyResources(this.gcCol21, "gcCol21");
            // 
            // gcCol22
            // 
            this.gcCol22.FieldName = "COL22";
            this.gcCol22.Name = "gcCol22";
            resources.ApplyResources(this.gcCol22, "gcCol22");
            // 
            // gcCol23
            // 
            this.gcCol23.FieldName = "COL23";
            this.gcCol23.Name = "gcCol23";
            resources.ApplyResources(this.gcCol23, "gcCol23");
            // 
            // gcCol24
            // 
            this.gcCol24.FieldName = "COL24";
            this.gcCol24.Name = "gcCol24";
            resources.ApplyResources(this.gcCol24, "gcCol24");
            // 
            // gcCol25
            // 
            this.gcCol25.FieldName = "COL25";
            this.gcCol25.Name = "gcCol25";
            resources.ApplyResources(this.gcCol25, "gcCol25");
            // 
            // ricboStatus
            // 
            resources.ApplyResources(this.ricboStatus, "ricboStatus");
            this.ricboStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricboStatus.Buttons"))))});
            this.ricboStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricboStatus.Items"), resources.GetString("ricboStatus.Items1"), ((int)(resources.GetObject("ricboStatus.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricboStatus.Items3"), resources.GetString("ricboStatus.Items4"), ((int)(resources.GetObject("ricboStatus.Items5"))))});
            this.ricboStatus.Name = "ricboStatus";
            this.ricboStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.Never;
            // 
            // xtlSearchResults
            // 
            this.xtlSearchResults.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCol0,
            this.tlcCol1,
            this.tlcCol2,
            this.tlcCol3,
            this.tlcCol4,
            this.tlcCol5,
            this.tlcCol6,
            this.tlcCol7,
            this.tlcCol8,
            this.tlcCol9,
            this.tlcCol10,
            this.tlcCol11,
            this.tlcCol12,
            this.tlcCol13,
            this.tlcCol14,
            this.tlcCol15,
            this.tlcCol16,
            this.tlcCol17,
            this.tlcCol18,
            this.tlcCol19,
            this.tlcCol20,
            this.tlcCol21,
            this.tlcCol22,
            this.tlcCol23,
            this.tlcCol24,
            this.tlcCol25});
            resources.ApplyResources(this.xtlSearchResults, "xtlSearchResults");
            this.xtlSearchResults.Name = "xtlSearchResults";
            this.xtlSearchResults.OptionsMenu.EnableColumnMenu = false;
            this.xtlSearchResults.OptionsMenu.EnableFooterMenu = false;
            this.xtlSearchResults.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSearchResults.OptionsView.ShowFocusedFrame = false;
            this.xtlSearchResults.OptionsView.ShowRoot = false;
            this.xtlSearchResults.ParentFieldName = "";
            this.xtlSearchResults.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.xtlSearchResults.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlSearchResults_FocusedNodeChanged_1);
            this.xtlSearchResults.DoubleClick += new System.EventHandler(this.xtlSearchResults_DoubleClick);
            // 
            // tlcCol0
            // 
            this.tlcCol0.FieldName = "_W_SEARCH_RESULT_ID";
            this.tlcCol0.Name = "tlcCol0";
            this.tlcCol0.OptionsColumn.AllowEdit = false;
            resources.ApplyResources(this.tlcCol0, "tlcCol0");
            // 
            // tlcCol1
            // 
            this.tlcCol1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.tlcCol1.FieldName = "_W_SEARCH_RESULT_SEL";
            this.tlcCol1.Name = "tlcCol1";
            resources.ApplyResources(this.tlcCol1, "tlcCol1");
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = 1;
            this.repositoryItemCheckEdit1.ValueUnchecked = 0;
            // 
            // tlcCol2
            // 
            resources.ApplyResources(this.tlcCol2, "tlcCol2");
            this.tlcCol2.FieldName = "COL2";
            this.tlcCol2.Name = "tlcCol2";
            this.tlcCol2.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol3
            // 
            resources.ApplyResources(this.tlcCol3, "tlcCol3");
            this.tlcCol3.FieldName = "COL3";
            this.tlcCol3.Name = "tlcCol3";
            this.tlcCol3.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol4
            // 
            resources.ApplyResources(this.tlcCol4, "tlcCol4");
            this.tlcCol4.FieldName = "COL4";
            this.tlcCol4.Name = "tlcCol4";
            this.tlcCol4.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol5
            // 
            resources.ApplyResources(this.tlcCol5, "tlcCol5");
            this.tlcCol5.FieldName = "COL5";
            this.tlcCol5.Name = "tlcCol5";
            this.tlcCol5.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol6
            // 
            resources.ApplyResources(this.tlcCol6, "tlcCol6");
            this.tlcCol6.FieldName = "COL6";
            this.tlcCol6.Name = "tlcCol6";
            this.tlcCol6.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol7
            // 
            resources.ApplyResources(this.tlcCol7, "tlcCol7");
            this.tlcCol7.FieldName = "COL7";
            this.tlcCol7.Name = "tlcCol7";
            this.tlcCol7.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol8
            // 
            resources.ApplyResources(this.tlcCol8, "tlcCol8");
            this.tlcCol8.FieldName = "COL8";
            this.tlcCol8.Name = "tlcCol8";
            this.tlcCol8.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol9
            // 
            resources.ApplyResources(this.tlcCol9, "tlcCol9");
            this.tlcCol9.FieldName = "COL9";
            this.tlcCol9.Name = "tlcCol9";
            this.tlcCol9.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol10
            // 
            resources.ApplyResources(this.tlcCol10, "tlcCol10");
            this.tlcCol10.FieldName = "COL10";
            this.tlcCol10.Name = "tlcCol10";
            this.tlcCol10.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol11
            // 
            resources.ApplyResources(this.tlcCol11, "tlcCol11");
            this.tlcCol11.FieldName = "COL11";
            this.tlcCol11.Name = "tlcCol11";
            this.tlcCol11.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol12
            // 
            resources.ApplyResources(this.tlcCol12, "tlcCol12");
            this.tlcCol12.FieldName = "COL12";
            this.tlcCol12.Name = "tlcCol12";
            this.tlcCol12.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol13
            // 
            resources.ApplyResources(this.tlcCol13, "tlcCol13");
            this.tlcCol13.FieldName = "COL13";
            this.tlcCol13.Name = "tlcCol13";
            this.tlcCol13.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol14
            // 
            resources.ApplyResources(this.tlcCol14, "tlcCol14");
            this.tlcCol14.FieldName = "COL14";
            this.tlcCol14.Name = "tlcCol14";
            this.tlcCol14.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol15
            // 
            resources.ApplyResources(this.tlcCol15, "tlcCol15");
            this.tlcCol15.FieldName = "COL15";
            this.tlcCol15.Name = "tlcCol15";
            this.tlcCol15.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol16
            // 
            resources.ApplyResources(this.tlcCol16, "tlcCol16");
            this.tlcCol16.FieldName = "COL16";
            this.tlcCol16.Name = "tlcCol16";
            this.tlcCol16.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol17
            // 
            resources.ApplyResources(this.tlcCol17, "tlcCol17");
            this.tlcCol17.FieldName = "COL17";
            this.tlcCol17.Name = "tlcCol17";
            this.tlcCol17.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol18
            // 
            resources.ApplyResources(this.tlcCol18, "tlcCol18");
            this.tlcCol18.FieldName = "COL18";
            this.tlcCol18.Name = "tlcCol18";
            this.tlcCol18.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol19
            // 
            resources.ApplyResources(this.tlcCol19, "tlcCol19");
            this.tlcCol19.FieldName = "COL19";
            this.tlcCol19.Name = "tlcCol19";
            this.tlcCol19.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol20
            // 
            resources.ApplyResources(this.tlcCol20, "tlcCol20");
            this.tlcCol20.FieldName = "COL20";
            this.tlcCol20.Name = "tlcCol20";
            this.tlcCol20.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol21
            // 
            resources.ApplyResources(this.tlcCol21, "tlcCol21");
            this.tlcCol21.FieldName = "COL21";
            this.tlcCol21.Name = "tlcCol21";
            this.tlcCol21.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol22
            // 
            resources.ApplyResources(this.tlcCol22, "tlcCol22");
            this.tlcCol22.FieldName = "COL22";
            this.tlcCol22.Name = "tlcCol22";
            this.tlcCol22.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol23
            // 
            resources.ApplyResources(this.tlcCol23, "tlcCol23");
            this.tlcCol23.FieldName = "COL23";
            this.tlcCol23.Name = "tlcCol23";
            this.tlcCol23.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol24
            // 
            resources.ApplyResources(this.tlcCol24, "tlcCol24");
            this.tlcCol24.FieldName = "COL24";
            this.tlcCol24.Name = "tlcCol24";
            this.tlcCol24.OptionsColumn.AllowEdit = false;
            // 
            // tlcCol25
            // 
            resources.ApplyResources(this.tlcCol25, "tlcCol25");
            this.tlcCol25.FieldName = "COL25";
            this.tlcCol25.Name = "tlcCol25";
            this.tlcCol25.OptionsColumn.AllowEdit = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.xtlCustSearch);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // xtlCustSearch
            // 
            this.xtlCustSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCustModule_Id,
            this.tlcCustField_Name,
            this.tlcCustField_Caption,
            this.tlcCustData_Type,
            this.tlcCustData_Length,
            this.tlcCustSerach});
            resources.ApplyResources(this.xtlCustSearch, "xtlCustSearch");
            this.xtlCustSearch.Name = "xtlCustSearch";
            this.xtlCustSearch.OptionsMenu.EnableColumnMenu = false;
            this.xtlCustSearch.OptionsMenu.EnableFooterMenu = false;
            this.xtlCustSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCustSearch.OptionsView.ShowFocusedFrame = false;
            this.xtlCustSearch.OptionsView.ShowRoot = false;
            // 
            // tlcCustModule_Id
            // 
            resources.ApplyResources(this.tlcCustModule_Id, "tlcCustModule_Id");
            this.tlcCustModule_Id.FieldName = "Module_Id";
            this.tlcCustModule_Id.Name = "tlcCustModule_Id";
            // 
            // tlcCustField_Name
            // 
            resources.ApplyResources(this.tlcCustField_Name, "tlcCustField_Name");
            this.tlcCustField_Name.FieldName = "Field_Name";
            this.tlcCustField_Name.Name = "tlcCustField_Name";
            // 
            // tlcCustField_Caption
            // 
            resources.ApplyResources(this.tlcCustField_Caption, "tlcCustField_Caption");
            this.tlcCustField_Caption.FieldName = "Field_Caption";
            this.tlcCustField_Caption.Name = "tlcCustField_Caption";
            // 
            // tlcCustData_Type
            // 
            resources.ApplyResources(this.tlcCustData_Type, "tlcCustData_Type");
            this.tlcCustData_Type.FieldName = "Data_Type";
            this.tlcCustData_Type.Name = "tlcCustData_Type";
            // 
            // tlcCustData_Length
            // 
            resources.ApplyResources(this.tlcCustData_Length, "tlcCustData_Length");
            this.tlcCustData_Length.FieldName = "Data_Length";
            this.tlcCustData_Length.Name = "tlcCustData_Length";
            // 
            // tlcCustSerach
            // 
            this.tlcCustSerach.Name = "tlcCustSerach";
            resources.ApplyResources(this.tlcCustSerach, "tlcCustSerach");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panelWrenchSearch);
            this.panel2.Controls.Add(this.xtlWrenchSearch);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panelWrenchSearch
            // 
            this.panelWrenchSearch.Controls.Add(this.grdSerachWrench);
            this.panelWrenchSearch.Controls.Add(this.btnsearchFilter);
            this.panelWrenchSearch.Controls.Add(this.txtSearchFilter);
            resources.ApplyResources(this.panelWrenchSearch, "panelWrenchSearch");
            this.panelWrenchSearch.Name = "panelWrenchSearch";
            // 
            // grdSerachWrench
            // 
            resources.ApplyResources(this.grdSerachWrench, "grdSerachWrench");
            this.grdSerachWrench.MainView = this.gridView4;
            this.grdSerachWrench.Name = "grdSerachWrench";
            this.grdSerachWrench.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView4,
            this.gridView5});
            this.grdSerachWrench.DoubleClick += new System.EventHandler(this.grdSerachWrench_DoubleClick);
            // 
            // gridView4
            // 
            this.gridView4.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gridView4.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridView4.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gridView4.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView4.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gridView4.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridView4.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDisplayField,
            this.gcSearchField});
            this.gridView4.GridControl = this.grdSerachWrench;
            resources.ApplyResources(this.gridView4, "gridView4");
            this.gridView4.Name = "gridView4";
            this.gridView4.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView4.OptionsBehavior.Editable = false;
            this.gridView4.OptionsMenu.EnableColumnMenu = false;
            this.gridView4.OptionsMenu.EnableFooterMenu = false;
            this.gridView4.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView4.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView4.OptionsView.ShowColumnHeaders = false;
            this.gridView4.OptionsView.ShowGroupPanel = false;
            // 
            // gcDisplayField
            // 
            this.gcDisplayField.FieldName = "DISPLAY_FIELD";
            this.gcDisplayField.Name = "gcDisplayField";
            this.gcDisplayField.OptionsColumn.AllowEdit = false;
            this.gcDisplayField.OptionsColumn.ReadOnly = true;
            resources.ApplyResources(this.gcDisplayField, "gcDisplayField");
            // 
            // gcSearchField
            // 
            this.gcSearchField.FieldName = "SEARCH_FIELD";
            this.gcSearchField.Name = "gcSearchField";
            this.gcSearchField.OptionsColumn.AllowEdit = false;
            this.gcSearchField.OptionsColumn.AllowFocus = false;
            this.gcSearchField.OptionsColumn.AllowMove = false;
            this.gcSearchField.OptionsColumn.ShowInCustomizationForm = false;
            this.gcSearchField.OptionsFilter.AllowFilter = false;
            resources.ApplyResources(this.gcSearchField, "gcSearchField");
            // 
            // gridView5
            // 
            this.gridView5.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn17,
            this.gridColumn18,
            this.gridColumn19,
            this.gridColumn20,
            this.gridColumn21,
            this.gridColumn22,
            this.gridColumn23});
            this.gridView5.GridControl = this.grdSerachWrench;
            this.gridView5.Name = "gridView5";
            this.gridView5.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView5.OptionsFilter.AllowMRUFilterList = false;
            this.gridView5.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn17
            // 
            resources.ApplyResources(this.gridColumn17, "gridColumn17");
            this.gridColumn17.FieldName = "FLD_IN";
            this.gridColumn17.Name = "gridColumn17";
            // 
            // gridColumn18
            // 
            resources.ApplyResources(this.gridColumn18, "gridColumn18");
            this.gridColumn18.FieldName = "FLD_PN";
            this.gridColumn18.Name = "gridColumn18";
            // 
            // gridColumn19
            // 
            resources.ApplyResources(this.gridColumn19, "gridColumn19");
            this.gridColumn19.FieldName = "FLD_GS";
            this.gridColumn19.Name = "gridColumn19";
            // 
            // gridColumn20
            // 
            resources.ApplyResources(this.gridColumn20, "gridColumn20");
            this.gridColumn20.FieldName = "FLD_PD";
            this.gridColumn20.Name = "gridColumn20";
            // 
            // gridColumn21
            // 
            resources.ApplyResources(this.gridColumn21, "gridColumn21");
            this.gridColumn21.FieldName = "FLD_GD";
            this.gridColumn21.Name = "gridColumn21";
            // 
            // gridColumn22
            // 
            resources.ApplyResources(this.gridColumn22, "gridColumn22");
            this.gridColumn22.FieldName = "FLD_QTY";
            this.gridColumn22.Name = "gridColumn22";
            // 
            // gridColumn23
            // 
            resources.ApplyResources(this.gridColumn23, "gridColumn23");
            this.gridColumn23.FieldName = "FLD_UOM";
            this.gridColumn23.Name = "gridColumn23";
            // 
            // btnsearchFilter
            // 
            resources.ApplyResources(this.btnsearchFilter, "btnsearchFilter");
            this.btnsearchFilter.Name = "btnsearchFilter";
            this.btnsearchFilter.UseVisualStyleBackColor = true;
            this.btnsearchFilter.Click += new System.EventHandler(this.btnsearchFilter_Click);
            // 
            // txtSearchFilter
            // 
            resources.ApplyResources(this.txtSearchFilter, "txtSearchFilter");
            this.txtSearchFilter.Name = "txtSearchFilter";
            // 
            // xtlWrenchSearch
            // 
            this.xtlWrenchSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcModuleId,
            this.tlcFieldName,
            this.tlcFieldCaption,
            this.tlcDataType,
            this.tlcDataLength,
            this.tlcLOV_TYPE,
            this.tlcSearch,
            this.tlcSearchDisplay});
            resources.ApplyResources(this.xtlWrenchSearch, "xtlWrenchSearch");
            this.xtlWrenchSearch.Name = "xtlWrenchSearch";
            this.xtlWrenchSearch.OptionsMenu.EnableColumnMenu = false;
            this.xtlWrenchSearch.OptionsMenu.EnableFooterMenu = false;
            this.xtlWrenchSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlWrenchSearch.OptionsView.ShowFocusedFrame = false;
            this.xtlWrenchSearch.OptionsView.ShowRoot = false;
            this.xtlWrenchSearch.ParentFieldName = "";
            this.xtlWrenchSearch.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riNumberEdit,
            this.riTextEdit,
            this.riDateEdit,
            this.riComboBox,
            this.repositoryItemTextEdit1,
            this.riButtonEdit});
            this.xtlWrenchSearch.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlWrenchSearch_FocusedNodeChanged);
            this.xtlWrenchSearch.FocusedColumnChanged += new DevExpress.XtraTreeList.FocusedColumnChangedEventHandler(this.xtlWrenchSearch_FocusedColumnChanged);
            // 
            // tlcModuleId
            // 
            resources.ApplyResources(this.tlcModuleId, "tlcModuleId");
            this.tlcModuleId.FieldName = "SEARCH_ID";
            this.tlcModuleId.Name = "tlcModuleId";
            // 
            // tlcFieldName
            // 
            resources.ApplyResources(this.tlcFieldName, "tlcFieldName");
            this.tlcFieldName.FieldName = "FIELD_NAME";
            this.tlcFieldName.Name = "tlcFieldName";
            // 
            // tlcFieldCaption
            // 
            resources.ApplyResources(this.tlcFieldCaption, "tlcFieldCaption");
            this.tlcFieldCaption.FieldName = "FIELD_CAPTION";
            this.tlcFieldCaption.Name = "tlcFieldCaption";
            this.tlcFieldCaption.OptionsColumn.AllowEdit = false;
            // 
            // tlcDataType
            // 
            resources.ApplyResources(this.tlcDataType, "tlcDataType");
            this.tlcDataType.FieldName = "DATA_TYPE";
            this.tlcDataType.Name = "tlcDataType";
            // 
            // tlcDataLength
            // 
            resources.ApplyResources(this.tlcDataLength, "tlcDataLength");
            this.tlcDataLength.FieldName = "DATA_LENGTH";
            this.tlcDataLength.Name = "tlcDataLength";
            // 
            // tlcLOV_TYPE
            // 
            resources.ApplyResources(this.tlcLOV_TYPE, "tlcLOV_TYPE");
            this.tlcLOV_TYPE.FieldName = "LOV_TYPE";
            this.tlcLOV_TYPE.Name = "tlcLOV_TYPE";
            // 
            // tlcSearch
            // 
            this.tlcSearch.FieldName = "SEARCH_CRITERIA";
            this.tlcSearch.Name = "tlcSearch";
            resources.ApplyResources(this.tlcSearch, "tlcSearch");
            // 
            // tlcSearchDisplay
            // 
            resources.ApplyResources(this.tlcSearchDisplay, "tlcSearchDisplay");
            this.tlcSearchDisplay.FieldName = "SEARCH_DISPLAY";
            this.tlcSearchDisplay.Name = "tlcSearchDisplay";
            // 
            // riNumberEdit
            // 
            resources.ApplyResources(this.riNumberEdit, "riNumberEdit");
            this.riNumberEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riNumberEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.riNumberEdit.Name = "riNumberEdit";
            // 
            // riTextEdit
            // 
            resources.ApplyResources(this.riTextEdit, "riTextEdit");
            this.riTextEdit.Name = "riTextEdit";
            // 
            // riDateEdit
            // 
            resources.ApplyResources(this.riDateEdit, "riDateEdit");
            this.riDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riDateEdit.Buttons"))))});
            this.riDateEdit.Name = "riDateEdit";
            this.riDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // riComboBox
            // 
            this.riComboBox.Appearance.Options.UseTextOptions = true;
            this.riComboBox.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.riComboBox.AppearanceDropDown.Options.UseTextOptions = true;
            this.riComboBox.AppearanceDropDown.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.riComboBox.AutoComplete = false;
            resources.ApplyResources(this.riComboBox, "riComboBox");
            this.riComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riComboBox.Buttons"))))});
            this.riComboBox.Name = "riComboBox";
            this.riComboBox.PopupFormSize = new System.Drawing.Size(250, 0);
            this.riComboBox.PopupSizeable = true;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // riButtonEdit
            // 
            resources.ApplyResources(this.riButtonEdit, "riButtonEdit");
            this.riButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riButtonEdit.Name = "riButtonEdit";
            this.riButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.riButtonEdit_ButtonClick);
            this.riButtonEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.riButtonEdit_KeyPress);
            // 
            // TS_System
            // 
            this.TS_System.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelSelectASerach,
            this.cboSearches,
            this.tsbtnSearch,
            this.tsbSelect,
            this.tsbtnSaveSearch,
            this.tsbtnClear,
            this.tsbtnCancel,
            this.tsbtnStopSearch});
            resources.ApplyResources(this.TS_System, "TS_System");
            this.TS_System.Name = "TS_System";
            this.TS_System.TabStop = true;
            // 
            // toolStripLabelSelectASerach
            // 
            this.toolStripLabelSelectASerach.Name = "toolStripLabelSelectASerach";
            resources.ApplyResources(this.toolStripLabelSelectASerach, "toolStripLabelSelectASerach");
            // 
            // cboSearches
            // 
            this.cboSearches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSearches.Name = "cboSearches";
            resources.ApplyResources(this.cboSearches, "cboSearches");
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // tsbSelect
            // 
            resources.ApplyResources(this.tsbSelect, "tsbSelect");
            this.tsbSelect.Name = "tsbSelect";
            this.tsbSelect.Click += new System.EventHandler(this.tsbSelect_Click);
            // 
            // tsbtnSaveSearch
            // 
            resources.ApplyResources(this.tsbtnSaveSearch, "tsbtnSaveSearch");
            this.tsbtnSaveSearch.Name = "tsbtnSaveSearch";
            // 
            // tsbtnClear
            // 
            resources.ApplyResources(this.tsbtnClear, "tsbtnClear");
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.Name = "tsbtnCancel";
            // 
            // tsbtnStopSearch
            // 
            resources.ApplyResources(this.tsbtnStopSearch, "tsbtnStopSearch");
            this.tsbtnStopSearch.Name = "tsbtnStopSearch";
            // 
            // frmSearchAdvanced
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchAdvanced";
            this.Load += new System.EventHandler(this.frmSearch_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRecords)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricboStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSearchResults)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlCustSearch)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panelWrenchSearch.ResumeLayout(false);
            this.panelWrenchSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSerachWrench)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlWrenchSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riNumberEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riButtonEdit)).EndInit();
            this.TS_System.ResumeLayout(false);
            this.TS_System.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
