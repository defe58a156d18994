/*
 * Lets the user pick an order (project) and returns tasks from it as a DataSet. On load, the order
 * is chosen from one of three sources: an order number passed in, a WBS id passed in, or the first
 * row of a DataSet passed in. FillTreelist then builds the search input tables and calls
 * cSearch.ObjectSearch, leaving out iTaskId and the tasks already linked to it. The result lands
 * in oDsTasks, which the grid, the check handlers and btnSelect_Click all share. Callers set
 * iMultiSelect, iTaskId and bDisableProjectSelection before the form loads, then read roDsTasks
 * after it closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using Shared;
using Nucleus_GateWay;
using CustomProperties;
namespace Search
{
    public partial class frmSearchTask : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// Shared helper used for every data read and error log; only the constructors that take a
        /// Tools set it.
        /// </summary>
        Tools oTools = null;
        /// <summary>
        /// Output of the form: btnSelect_Click fills it with a copy of the chosen rows just before
        /// closing, and it stays unassigned when the user cancels.
        /// </summary>
        public DataSet roDsTasks;
        DataSet oDsTemp = new DataSet();
        DataSet oDsTasks = null;
        DataSet oDsTaskOiginal = new DataSet();
        DataSet oDsAllDetails = new DataSet();
        public int iMappingFileID = 0;
        public DataSet oDsView = new DataSet();

        /// <summary>
        /// Set to true by Clear.
        /// </summary>
        public bool bClear = false;
        public Boolean bFromView = false;
        /// <summary>
        /// When 1, the ICHK check column and the check-all box are shown and btnSelect_Click
        /// returns every checked row; any other value selects a single row.
        /// </summary>
        public int iMultiSelect = 0;
        /// <summary>
        /// Task excluded from the results, together with every task linked to it; the default -1 is
        /// sent to the search as is.
        /// </summary>
        public int iTaskId = -1;
        /// <summary>
        /// Order number given to the constructor; when it is neither null nor empty, Load looks the
        /// order up by ORDER_NO.
        /// </summary>
        string rproid;
        /// <summary>
        /// Read in Load, so it must be set before the form is shown; it disables the project search
        /// and deselect buttons.
        /// </summary>
        public bool bDisableProjectSelection=false;
        /// <summary>
        /// WBS id used by Load to find the order and by BindCustomProperty to read the custom task
        /// properties; 0 means none was given.
        /// </summary>
        int iWBSid=0;

        #endregion


        #region Constructor

        public frmSearchTask()
        {
            InitializeComponent();
        }

        public frmSearchTask(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;             
        }
        /// <summary>
        /// Load's final branch reads the order from the first row of this DataSet's first table
        /// (ORDER_NO, ORDER_ID, ORDER_DESCRIPTION) when no order number or WBS id was given.
        /// </summary>
        public frmSearchTask(ref Tools roTools,ref DataSet oDsAll)
        {
            InitializeComponent();
            oTools = roTools; 
            oDsAllDetails = oDsAll;                      
        }
        
        /// <summary>
        /// The order number is stored for Load, which resolves it to ORDER_ID and a description.
        /// </summary>
        public frmSearchTask(ref Tools roTools,ref string proid)
        {
            InitializeComponent();
            oTools = roTools;
            rproid = proid;
        }
        /// <summary>
        /// With a positive WBS id, Load finds the order through WBS_HEADER, and BindCustomProperty
        /// reads custom properties for that WBS.
        /// </summary>
        public frmSearchTask(ref Tools roTools,int riWbsId)
        {
            InitializeComponent();
            oTools = roTools;
            iWBSid = riWbsId;
        }
        #endregion

        #region Events
        
        /// <summary>
        /// btnSearch click event for search project from projects grid
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            DataSet ods;
            string msMessage = string.Empty;

            ods = new DataSet();
            CommomSearch oCommomSearch = new CommomSearch(ref oTools);
            
            try
            {                
                // A negative return is turned into an exception with the message Get_Order
                // returned, so it is only logged by the catch below.
                if (oCommomSearch.Get_Order(ref ods, false, ref msMessage) < 0)
                    throw new Exception(msMessage);

                // Only the first returned row is used. When nothing is returned, the current
                // project and grid are left as they were.
                if (ods != null && ods.Tables.Count > 0 && ods.Tables[0].Rows.Count > 0)
                {
                    txtProject.Text = ods.Tables[0].Rows[0]["ORDER_NO"].ToString();
                    // FillTreelist reads the order id back from the Tag, so the Tag must be set
                    // before the call below.
                    txtProject.Tag = Convert.ToInt32(ods.Tables[0].Rows[0]["ORDER_ID"].ToString());
                    txtProjectName.Text = ods.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
                    btnDeselectProject.Enabled = true;
                    btnSelect.Enabled = true;
                    FillTreelist();
                }
                
            }
            catch(Exception ex)
            {
                try
                {
                    // The catch around ErrorLog keeps a failure to log from escaping the click
                    // handler.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// btnDeselectProject click event for Deselect selected project and clear grid
        /// </summary>
        private void btnDeselectProject_Click(object sender, EventArgs e)
        {
            try
            {
                txtProject.Text = string.Empty;
                // Setting the Tag to an empty string tells FillTreelist that no project is
                // selected.
                txtProject.Tag = string.Empty;
                txtProjectName.Text = string.Empty;   
                btnSelect.Enabled = false;  
                gvTaskDetails.RefreshData();

                // Rows are removed from the shared task table, not just hidden, so btnSelect_Click
                // and the check handlers see an empty set.
                if (gvTaskDetails.RowCount > 0)
                {
                    if (oDsTasks != null && oDsTasks.Tables.Count > 0)
                    { 
                        oDsTasks.Tables[0].Rows.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void btnSearchWBS_Click(object sender, EventArgs e)
        {
            FillTreelist();
        }
        /// <summary>
        /// Older loader that reads the tasks with a single SQL query through GetData instead of the
        /// search service; it also keeps copies in oDsTaskOiginal and oDsTemp.
        /// </summary>
        private void FillTreelistOld()
        {
            string msMessage = string.Empty;
            string[] saFields = new string[1];
            int? iProjectId;

            iProjectId = null;
            oDsTasks = new DataSet();

            try
            {
                if (!txtProject.Tag.ToString().Equals(string.Empty))
                {
                    iProjectId = Convert.ToInt32(txtProject.Tag.ToString().Trim());
                }

                if (iProjectId != null)
                {
                    // The two subqueries count WBS_OBJECTS rows with LINK_TYPE 0: OBJECT_TYPE 1
                    // gives HAS_LINKED_TASK and OBJECT_TYPE 0 gives HAS_LINKED_DOCUMENT. The WHERE
                    // clause drops iTaskId and every task already linked to it.
                    saFields[0] = "*,SELECT 0 as ICHK,OM.ORDER_ID,OM.ORDER_NO,OM.ORDER_DESCRIPTION,CM.NAME,WD.TASK_ID,WD.SHEET_NO," +
                        "WD.DOC_NO,WD.CLIENT_DOC_NO,WD.VENDOR_DOC_NO," +
                        "WD.TASK_NAME,WD.PARENT_ID, WD.TASK_REVNO,WD.DOC_GENO_KEY, " +
                        "(SELECT COUNT(*) FROM WBS_OBJECTS WHERE TASK_ID = WD.TASK_ID AND OBJECT_TYPE =1 AND LINK_TYPE=0 ) AS HAS_LINKED_TASK,  " +
                        "(SELECT COUNT(*) FROM WBS_OBJECTS WHERE TASK_ID = WD.TASK_ID AND OBJECT_TYPE =0 AND LINK_TYPE=0 ) AS HAS_LINKED_DOCUMENT ," +
                        "GEN.GENEALOGY_STRING " + 
                        " , AREA_CODE,AREA_DESCRIPTION " +
                        " FROM ORDER_MASTER OM RIGHT OUTER JOIN WBS_HEADER WH ON WH.ORDER_ID=OM.ORDER_ID" +
                        " RIGHT OUTER JOIN WBS_DETAILS WD ON WD.WBS_ID=WH.WBS_ID AND TASK_ID<>" + iTaskId.ToString() +
                        " LEFT OUTER JOIN CUSTOMER_MSTR CM ON CM.CUSTOMER_CODE=OM.CUSTOMER" +
                        " LEFT JOIN GENEALOGY GEN ON GEN.GENO_KEY=WD.DOC_GENO_KEY " +

                        " LEFT JOIN ORDER_AREA ON WD.AREACODE_ID =ORDER_AREA.ORD_AREA_ID " +

                        " WHERE OM.ORDER_ID=" + iProjectId.Value.ToString() +
                        " AND TASK_ID NOT IN (SELECT OBJECT_ID FROM  WBS_OBJECTS WHERE  TASK_ID =" + iTaskId.ToString() +
                        " AND object_type = 1 AND link_type = 0 )";

                    // Any return below 1 from GetData is treated as a failure and shown as a
                    // warning by the catch.
                    if (oTools.GetData(oTools.Native, saFields, ref oDsTasks, ref msMessage) < 1)
                        throw new Exception(msMessage);

                    if (oDsTasks != null && oDsTasks.Tables.Count > 0)
                    {
                        BindCustomProperty();

                        oDsTaskOiginal = oDsTasks.Copy();
                        oDsTemp = oDsTasks.Copy();
                        gcTaskDetails.DataSource = oDsTasks.Tables[0].DefaultView;

                        if (oDsTasks != null && oDsTasks.Tables.Count > 0 && oDsTasks.Tables[0].Rows.Count > 0)
                            btnSelect.Enabled = true;
                        else 
                            btnSelect.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Loads the tasks of the order whose id is in txtProject.Tag by filling the search schema
        /// tables INPUT_MAIN, INPUT_CRITERIA_DETAILS and INPUT_FILTER_FIELDS under PROCESS_ID 1.
        /// The result replaces oDsTasks and is bound to the grid.
        /// </summary>
        private void FillTreelist()
        {
            string msMessage = string.Empty;
            string[] saFields = new string[1]; 
            string[] strFilterFields = null;
            string sRequiredFields=string.Empty;
            int? iProjectId;
            iProjectId = null;
            DataSet objOutputDataSet = null;
            Nucleus_GateWay.cSearch oSearch = null;
            // oDsTasks is replaced before anything else, so even an early return leaves the form
            // holding an empty DataSet and not the previous result.
            oDsTasks = new DataSet();
            DataSet dsLinkedTasks = null;
            DataRow drNew=null;

            int iProcessId = 0;
            int iRangeID = 1;
            try
            {                
                // An empty Tag means no project is selected, and the method then does nothing
                // more.
                if (!txtProject.Tag.ToString().Equals(string.Empty))
                {
                    iProjectId = Convert.ToInt32(txtProject.Tag.ToString().Trim());
                }

                if (iProjectId != null)
                {
                    dsLinkedTasks = null;
                    dsLinkedTasks = new DataSet();
                    // Reads the ids of the tasks linked to iTaskId (object type Task, link type
                    // Link), so they can be excluded from the search below.
                    saFields[0] = "*,SELECT OBJECT_ID FROM  WBS_OBJECTS WHERE  TASK_ID =" + iTaskId.ToString() +
                        " AND OBJECT_TYPE =" + ((int)Shared.NucleusEnumerators.WBS.ObjectType.Task).ToString() +
                        " AND LINK_TYPE =" + ((int)Shared.NucleusEnumerators.WBS.LinkType.Link).ToString();


                    if (oTools.GetData(oTools.Native, saFields, ref dsLinkedTasks, ref msMessage) < 1)
                        throw new Exception(msMessage);

                    // Columns the result must contain beyond the visible grid columns.
                    // TASK_GENEALOGY_STRING appears twice, and the duplicate check further down
                    // keeps it to one filter row: the 21 entries give 20 distinct names.
                    sRequiredFields = "ICHK,ORDER_ID,ORDER_NO,ORDER_DESCRIPTION,NAME,TASK_ID,SHEET_NO," +
                        "DOC_NO,CLIENT_DOC_NO,VENDOR_DOC_NO," +
                        "TASK_NAME,PARENT_ID,TASK_REVNO,TASK_GENEALOGY_STRING,DOC_GENO_KEY," +
                        "HAS_LINKED_TASK,HAS_LINKED_DOCUMENT,TASK_GENEALOGY_STRING," +
                        "AREA_CODE,AREA_DESCRIPTION,DOC_GENEALOGY_STRING" ;
                    

                    objOutputDataSet = new DataSet();

                    oSearch = new Nucleus_GateWay.cSearch(ref oTools);
                    // GetSchemaSearch supplies the empty input tables used below; a -1 return
                    // shows its message and stops the load.
                    if ((int)oSearch.GetSchemaSearch(ref objOutputDataSet, default(Shared.NucleusEnumerators.Search.SearchableObject), ref msMessage) == -1)
                    {
                        System.Windows.Forms.MessageBox.Show(msMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }

                    iProcessId = 1;

                    // One request row: page 1 with a row count of 10000000.
                    drNew = objOutputDataSet.Tables["INPUT_MAIN"].NewRow();

                    drNew["PROCESS_ID"] = iProcessId;
                    drNew["ROW_COUNT"] = 10000000;
                    drNew["PAGE_NUMBER"] = 1;

                    objOutputDataSet.Tables["INPUT_MAIN"].Rows.Add(drNew);

                    // The first criterion limits the results to the selected order through
                    // ORDER_ID equal to the project id.
                    drNew = objOutputDataSet.Tables["INPUT_CRITERIA_DETAILS"].NewRow();
                    drNew["PROCESS_ID"] = iProcessId;
                    drNew["FIELD_NAME"] = "ORDER_ID";
                    drNew["FIELD_VALUE"] = iProjectId;
                    drNew["OPERATOR"] = Shared.NucleusEnumerators.Search.Operator.EqualTo;
                    objOutputDataSet.Tables["INPUT_CRITERIA_DETAILS"].Rows.Add(drNew);

                    // Every TASK_ID exclusion, this one and those in the loop below, uses OPERATOR
                    // NotEqualTo and the same RANGE_ID of 1.
                    drNew = objOutputDataSet.Tables["INPUT_CRITERIA_DETAILS"].NewRow();
                    drNew["PROCESS_ID"] = iProcessId;
                    drNew["FIELD_NAME"] = "TASK_ID";
                    drNew["RANGE_ID"] = iRangeID ;
                    drNew["FIELD_VALUE"] = iTaskId;
                    drNew["OPERATOR"] = Shared.NucleusEnumerators.Search.Operator.NotEqualTo;
                    objOutputDataSet.Tables["INPUT_CRITERIA_DETAILS"].Rows.Add(drNew);

                    // Example: iTaskId 40 with linked tasks 41 and 42 gives three TASK_ID
                    // NotEqualTo rows with the values 40, 41 and 42.
                    if (dsLinkedTasks != null && dsLinkedTasks.Tables.Count > 0 && dsLinkedTasks.Tables[0].Rows.Count > 0)
                    {
                        for (int i = 0; i < dsLinkedTasks.Tables[0].Rows.Count; i++)
                        {
                            drNew = objOutputDataSet.Tables["INPUT_CRITERIA_DETAILS"].NewRow();
                            drNew["PROCESS_ID"] = iProcessId;
                            drNew["FIELD_NAME"] = "TASK_ID";
                            drNew["RANGE_ID"] = iRangeID;
                            drNew["FIELD_VALUE"] = dsLinkedTasks.Tables[0].Rows[i]["OBJECT_ID"];
                            drNew["OPERATOR"] = Shared.NucleusEnumerators.Search.Operator.NotEqualTo;
                            objOutputDataSet.Tables["INPUT_CRITERIA_DETAILS"].Rows.Add(drNew);
                        }
                    }
                    // Called before the columns are read, so that any custom property columns it
                    // adds to the grid are included in the filter fields.
                    BindCustomProperty();

                    // Each visible grid column with a non-blank caption becomes a requested field,
                    // so the search returns what the grid shows.
                    DevExpress.XtraGrid.Columns.GridColumnReadOnlyCollection colsDxVisible = gvTaskDetails.VisibleColumns;
                    if (colsDxVisible != null)
                    {
                        for (int i = 0; i < colsDxVisible.Count; i++)
                        {
                            if (colsDxVisible[i].Caption.ToString().Trim() != string.Empty && colsDxVisible[i].Visible == true)
                            {
                                // GENEALOGY_STRING is not requested under that name; the search
                                // returns it as TASK_GENEALOGY_STRING, which is renamed after the
                                // search.
                                if (colsDxVisible[i].FieldName != "GENEALOGY_STRING")
                                {
                                    drNew = objOutputDataSet.Tables["INPUT_FILTER_FIELDS"].NewRow();
                                    drNew["PROCESS_ID"] = iProcessId;
                                    drNew["FIELD_NAME"] = colsDxVisible[i].FieldName;

                                    objOutputDataSet.Tables["INPUT_FILTER_FIELDS"].Rows.Add(drNew);
                                }
                            }
                        }
                    }

                    // sRequiredFields is never empty here, so strFilterFields is always set before
                    // its Length is read.
                    if (sRequiredFields.Length > 0) strFilterFields = sRequiredFields.ToString().Split(',');

                    if (strFilterFields.Length != 0)
                    {
                        for (int i = 0; i < strFilterFields.Length; i++)
                        {
                            // The Select lookup skips names already added from the visible
                            // columns, so no field is requested twice.
                            if (objOutputDataSet.Tables["INPUT_FILTER_FIELDS"].Select("FIELD_NAME='" + strFilterFields[i].ToString() + "'").Length == 0)
                            {
                                drNew = objOutputDataSet.Tables["INPUT_FILTER_FIELDS"].NewRow();
                                drNew["PROCESS_ID"] = iProcessId;
                                drNew["FIELD_NAME"] = strFilterFields[i].ToString();

                                objOutputDataSet.Tables["INPUT_FILTER_FIELDS"].Rows.Add(drNew);
                            }
                        }
                    }

                    oDsTasks= new DataSet();
                    // ObjectSearch fills oDsTasks with TaskDetails rows; a -1 return shows its
                    // message and leaves the grid bound to the previous data.
                    if ((int)oSearch.ObjectSearch(ref objOutputDataSet, 
                        Shared.NucleusEnumerators.Search.SearchableObject.TaskDetails,
                        Shared.NucleusEnumerators.Search.SearchResultMode.ObjectDetails, 
                        string.Empty, ref oDsTasks, ref msMessage) == -1)
                    {
                        System.Windows.Forms.MessageBox.Show(msMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                    // The rename lets the grid's Genealogy column, bound to GENEALOGY_STRING, show
                    // the task genealogy.
                    if (oDsTasks != null && oDsTasks.Tables.Count > 0 && oDsTasks.Tables[0].Columns.Contains("TASK_GENEALOGY_STRING"))
                        oDsTasks.Tables[0].Columns["TASK_GENEALOGY_STRING"].ColumnName = "GENEALOGY_STRING";

                    // Binding to the DefaultView lets the grid's auto-filter row filter the rows
                    // without changing oDsTasks itself.
                    gcTaskDetails.DataSource = oDsTasks.Tables[0].DefaultView;

                    if (oDsTasks != null && oDsTasks.Tables.Count > 0 && oDsTasks.Tables[0].Rows.Count > 0)
                        btnSelect.Enabled = true;
                    else
                        btnSelect.Enabled = false;

                    // The ICHK column is shown first only in multi-select mode; in single mode it
                    // gets VisibleIndex -1 and selection comes from the grid's selected row
                    // instead.
                    if (iMultiSelect == 1)
                    {
                        gcICHK.Visible = true;
                        gcICHK.VisibleIndex = 0;
                    }
                    else
                    {
                        gcICHK.Visible = false;
                        gcICHK.VisibleIndex = -1;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// Clear summary window and text field
        /// </summary>
        private void Clear()
        {
            try
            {
                // Resets the project fields and buttons so that a new project can be searched; the
                // task rows are cleared only when the grid shows rows.
                bClear = true;
                txtProject.Text = string.Empty;
                txtProjectName.Text = string.Empty;
                btnDeselectProject.Enabled = false;
                btnSearch.Enabled = true;
                btnSelect.Enabled = false;

                if (gvTaskDetails.RowCount > 0)
                {
                    if (oDsTasks != null && oDsTasks.Tables.Count > 0)
                    {
                        oDsTasks.Tables[0].Rows.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Select task and all its child which are selected in the seach result
        /// </summary>
        private void SelectAllChilTask(ref string rsTaskID, ref bool rbSelect)
        {
            string sSelected_Task = string.Empty;

            try
            {
                // rsTaskID is used inside an IN list, so it must be a comma-separated list of task
                // ids.
                DataRow[] drChild = oDsTasks.Tables[0].Select("PARENT_ID IN (" + rsTaskID + ")");

                if (drChild.Length > 0)
                {
                    foreach (DataRow drTemp in drChild)
                    {
                        if (rbSelect)
                        {
                            drTemp["ICHK"] = 1;
                        }
                        else
                        {
                            drTemp["ICHK"] = 0;
                        }
                        // The ids collected at this level become the parent list for the next
                        // call.
                        sSelected_Task = sSelected_Task + oTools.CompileSQL(drTemp["TASK_ID"].ToString()) + ",";
                    }
                    oDsTasks.AcceptChanges();

                    if (!sSelected_Task.Equals(string.Empty))
                    {
                        SelectAllChilTask(ref sSelected_Task, ref rbSelect);
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            finally
            {
            }
        }

        private void ShowInGrid(DataSet oDs)
        {
           
        }

        /// <summary>
        ///  Search button
        /// </summary>
        private void btnTaskSearch_Click(object sender, EventArgs e)
        { }

        /// <summary>
        /// Clear
        /// </summary>
        private void tsbClear_Click(object sender, EventArgs e)
        {
            Clear();   
        }

        private void txtTskName_TextChanged(object sender, EventArgs e)
        { 
        }

        /// <summary>
        /// Close current window
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Form load event to clear fields and load the project tasks
        /// </summary>
        private void frmSearchTask_Load(object sender, EventArgs e)
        {
            string[] strFields = new string[1];
            string msMessage = string.Empty;
            DataSet dsProject = new DataSet();
            int iRetVal = -1;
            try
            {
                // Disabled once here and again at the end of Load, because the branches below
                // enable btnDeselectProject after they load a project.
                if (bDisableProjectSelection == true)
                {
                    btnSearch.Enabled = false;
                    btnDeselectProject.Enabled = false;
                }

                

                txtProject.Text = string.Empty;
                txtProjectName.Text = string.Empty;
                txtProject.ReadOnly = true;
                txtProjectName.ReadOnly = true;
                btnDeselectProject.Enabled = false;

                // In multi-select mode the ICHK column can be filtered and the check-all box is
                // shown; the column itself is made visible later by FillTreelist.
                if (iMultiSelect == 1)
                {
                    gcICHK.OptionsFilter.AllowFilter = true;
                    cbCheckAll.Visible = true;
                }
                else 
                {
                    cbCheckAll.Visible = false;
                }

                // An order number given to the constructor takes priority over a WBS id and over
                // the passed DataSet.
                if (rproid != string.Empty && rproid != null)
                {
                    txtProject.Text = rproid;
                    // The order number is passed through CompileSQL before it is put into the
                    // literal; a -1 result or an empty table leaves the project unselected.
                    strFields[0] = "*,Select ORDER_ID,ORDER_DESCRIPTION from ORDER_MASTER where ORDER_NO= N'" + oTools.CompileSQL(rproid) + "'";
                    iRetVal = oTools.GetData(oTools.Native, strFields, ref dsProject, ref msMessage);
                    if (iRetVal != -1)
                    {
                        if (dsProject != null && dsProject.Tables.Count > 0 && dsProject.Tables[0].Rows.Count > 0)
                        {
                            txtProject.Text = rproid;
                            txtProject.Tag = Convert.ToInt32(dsProject.Tables[0].Rows[0]["ORDER_ID"].ToString());
                            txtProjectName.Text = dsProject.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
                            btnDeselectProject.Enabled = true;
                            btnSelect.Enabled = true;
                            FillTreelist();
                        }
                    }
                }
                else
                {
                    //loading from Wbs task property
                    if (iWBSid > 0)
                    {
                        // With a WBS id, the order is found through WBS_HEADER joined to
                        // ORDER_MASTER.
                        strFields[0] = "*, SELECT OM.ORDER_DESCRIPTION,OM.ORDER_NO,OM.ORDER_ID FROM WBS_HEADER WH INNER JOIN ORDER_MASTER OM ON WH.ORDER_ID=OM.ORDER_ID where WH.WBS_ID=" + iWBSid.ToString();

                        iRetVal = oTools.GetData(oTools.Native, strFields, ref dsProject, ref msMessage);
                        if (iRetVal != -1)
                        {
                            if (dsProject != null && dsProject.Tables.Count > 0 && dsProject.Tables[0].Rows.Count > 0)
                            {
                                txtProject.Text = rproid;
                                txtProject.Tag = Convert.ToInt32(dsProject.Tables[0].Rows[0]["ORDER_ID"].ToString());
                                // This overwrites the rproid text set just above, so the box ends
                                // up showing the ORDER_NO read from the database.
                                txtProject.Text = dsProject.Tables[0].Rows[0]["ORDER_NO"].ToString();
                                txtProjectName.Text = dsProject.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
                                btnDeselectProject.Enabled = true;
                                btnSelect.Enabled = true;
                                FillTreelist();
                            }
                        }
                    }
                    else
                    {

                        // Without an order number or WBS id, the first row of the DataSet passed
                        // to the constructor must exist; if it does not, indexing throws and the
                        // exception is logged by the catch.
                        txtProject.Text = oDsAllDetails.Tables[0].Rows[0]["ORDER_NO"].ToString();
                        txtProject.Tag = Convert.ToInt32(oDsAllDetails.Tables[0].Rows[0]["ORDER_ID"].ToString());
                        txtProjectName.Text = oDsAllDetails.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();                        
                        btnDeselectProject.Enabled = true;
                        btnSelect.Enabled = true;
                        FillTreelist();
                    }
                }
               
                // Re-applies the restriction, because every loading branch above enables
                // btnDeselectProject.
                if (bDisableProjectSelection == true)
                {
                    btnSearch.Enabled = false;
                    btnDeselectProject.Enabled = false;
                }

                CWEIManager oManager = null;
                object obj = null; 
                oManager = new CWEIManager(ref oTools); 
                obj = this;
                string sMsg = string.Empty;
				// CWEIManager.Initialise receives the assembly's module name, the form name and
				// the form itself.
				if (oManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref obj, ref sMsg) == 1)
				{
				}
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmSearchTask_Load", this.Name, "Search");
                }
                catch
                {
                }
            }
            finally {
                strFields = null;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds the result in a clone of oDsTasks (same schema, no rows) and closes the form only
        /// when at least one row was chosen; otherwise it shows message M_2786 and the form stays
        /// open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            DataSet oDs = new DataSet();
            DataRow[] oDr = new DataRow[1];
            try
            {
                if (oDsTasks == null || oDsTasks.Tables.Count == 0) return;
                if (oDsTasks.Tables[0].Rows.Count == 0) return;
                oDs = oDsTasks.Clone();
                // Multi-select returns every row whose ICHK is 1, checked or not visible after
                // filtering; single select returns the first selected grid row.
                if (iMultiSelect == 1)
                {
                    foreach (DataRow dr in oDsTasks.Tables[0].Rows)
                    {
                        // Merge is given a one-element array that is reused for each checked row.
                        if (dr["ICHK"].ToString() == "1")
                        {
                            oDr[0] = dr;
                            oDs.Merge(oDr);
                        }
                    }
                }
                else
                {
                    DevExpress.XtraGrid.Views.Grid.GridView oView = gcTaskDetails.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                    DataRow drRow = null;
                    if (oView.SelectedRowsCount > 0)
                    {
                        drRow = oView.GetDataRow(oView.GetSelectedRows()[0]);
                        if (drRow != null) oDs.Tables[0].ImportRow(drRow);
                    }
                }
                // AcceptChanges marks the collected rows as unchanged before the copy is handed
                // back.
                oDs.AcceptChanges();
                if (oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2786"), oTools.ApplicationName,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);

                }
                else
                {
                    // A copy is handed out, so later changes to oDs or oDsTasks do not reach the
                    // caller.
                    roDsTasks = oDs.Copy();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnSelect_Click", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void xtlTasks_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
           
        }
      
        private void xtlTasks_AfterCollapse(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                
            }
            catch
            { }
        }

        private void xtlTasks_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            try
            {
                
            }
            catch
            { }
        }
        #endregion

        private void rpiChkSelect_CheckStateChanged(object sender, EventArgs e)
        {
            string sSelected_Task = string.Empty;
            DataRow drRow = null;
            try
            {
                // PostEditor pushes the check editor's new value into the data row before ICHK is
                // read below.
                gvTaskDetails.PostEditor();
                oDsTasks.AcceptChanges();

                drRow = gvTaskDetails.GetDataRow(gvTaskDetails.FocusedRowHandle);

                int intCheck=0;
                if (drRow != null)
                {
                    int.TryParse(drRow["ICHK"].ToString(), out intCheck);

                    if (intCheck == 1)
                    {
                        // In single-select mode a check behaves like a radio button: every other
                        // checked row is cleared first.
                        if (iMultiSelect == 0)
                        {
                            //one select check
                            foreach (DataRow dr in oDsTasks.Tables[0].Select("ICHK=1"))
                            {
                                dr["ICHK"] = 0;
                            }

                            // The loop above also cleared the focused row, so it is checked again
                            // here.
                            drRow["ICHK"] = 1;
                            oDsTasks.AcceptChanges();
                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "rpiChkSelect_CheckStateChanged", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void cbCheckAll_CheckedChanged(object sender, EventArgs e)
        {             
            try
            {
                if (iMultiSelect == 1)
                {
                    if (!(oDsTasks != null && oDsTasks.Tables.Count > 0)) return;
                    if (!(oDsTasks.Tables[0].Rows.Count > 0)) return;

                    DataRow[] drs = new DataRow[gvTaskDetails.RowCount];
                    int iCheck = 0;
                    DataRow drRow = null;
                    // Any check state other than Checked, including Indeterminate, clears the
                    // checks.
                    if (cbCheckAll.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        iCheck = 1;
                    }

                    // Row handles 0 to RowCount-1 cover the rows the view currently shows, so with
                    // the auto filter active only the filtered rows change.
                    for (int i = 0; i < gvTaskDetails.RowCount; i++)
                    {
                        drRow = gvTaskDetails.GetDataRow(i);
                        drRow["ICHK"] = iCheck;
                    }
                    oDsTasks.Tables[0].AcceptChanges();
                    gvTaskDetails.PostEditor();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "cbCheckAll_CheckedChanged", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void gvTaskDetails_Click(object sender, EventArgs e)
        {
            try
            {
                // The click EventArgs is cast to DXMouseEventArgs to get the click position for
                // the hit test.
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = (sender as DevExpress.XtraGrid.Views.Grid.GridView).CalcHitInfo(((DevExpress.Utils.DXMouseEventArgs)e).Location);

                // Only a click on a row cell enables Select, and only when tasks are loaded.
                if (hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                {
                    if (oDsTasks != null && oDsTasks.Tables.Count > 0 && oDsTasks.Tables[0].Rows.Count > 0)
                        btnSelect.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "gvTaskDetails_Click", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Adds custom task properties of the WBS iWBSid as extra grid columns and tries to merge
        /// their values into oDsTasks by TASK_ID. Every exception, including a GetData return of 0
        /// or less, is swallowed, so a failure leaves the grid without these columns and shows no
        /// message.
        /// </summary>
        private void BindCustomProperty()
        {
            
            int iRetVal = 0;
            string[] sField = new string[1];
            string sMessage = string.Empty;
            DataSet dsLoadCustomProperty = new DataSet();
            DataSet dsResult = new DataSet();
            string sSql = string.Empty;
            List<string> list = new List<string>();

            try
            {
                // READ_CUSTOM_CHAR_WBS returns one row per custom property; each row has
                // FIELD_NAME (the stored column) and CHAR_NAME (the display name).
                sField[0] = "*,EXEC READ_CUSTOM_CHAR_WBS " + iWBSid.ToString();
                iRetVal = oTools.GetData(oTools.Native, sField, ref dsLoadCustomProperty, ref sMessage);
                if (iRetVal <= 0)
                    throw new Exception(sMessage);

                if (dsLoadCustomProperty != null && dsLoadCustomProperty.Tables.Count > 0 && dsLoadCustomProperty.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < dsLoadCustomProperty.Tables[0].Rows.Count; i++)
                    {
                        // Each property becomes a select item aliased to its display name, with
                        // single quotes doubled: FIELD_NAME C1 with CHAR_NAME Owner's gives C1 AS
                        // 'Owner''s'.
                        list.Add(dsLoadCustomProperty.Tables[0].Rows[i]["FIELD_NAME"].ToString() + " AS " + "'" + dsLoadCustomProperty.Tables[0].Rows[i]["CHAR_NAME"].ToString().Replace("'", "''") + "'");
                    }

                    sSql = string.Join(",", list.ToArray());
                }

                // With no custom properties, sSql stays empty and nothing further is read or
                // added.
                if (sSql.Length > 0)
                {
                    sField[0] = "*,SELECT " + sSql + ",WD.TASK_ID  FROM CUSTOM_TASK_CHAR_DETAILS COCD INNER JOIN WBS_DETAILS WD ON WD.TASK_ID=COCD.OBJECT_ID" +
                        " INNER JOIN WBS_HEADER WH ON WH.WBS_ID=WD.WBS_ID WHERE COCD.OBJECT_TYPE=1 AND WH.WBS_ID=" + iWBSid.ToString();

                    iRetVal = oTools.GetData(oTools.Native, sField, ref dsResult, ref sMessage);
                    if (iRetVal <= 0)
                        throw new Exception(sMessage);

                    // Setting TASK_ID as the primary key on both tables makes the Merge below
                    // update matching task rows instead of appending new ones.
                    if (oDsTasks != null && oDsTasks.Tables.Count > 0 && oDsTasks.Tables[0].Rows.Count > 0)
                    {
                        oDsTasks.Tables[0].PrimaryKey = new System.Data.DataColumn[] 
                        { oDsTasks.Tables[0].Columns["TASK_ID"] };
                    }

                    if (dsResult != null && dsResult.Tables.Count > 0 && dsResult.Tables[0].Rows.Count > 0)
                    {
                        dsResult.Tables[0].PrimaryKey = new System.Data.DataColumn[]
                        {  dsResult.Tables[0].Columns["TASK_ID"] };

                        for (int j = 0; j < dsLoadCustomProperty.Tables[0].Rows.Count; j++)
                        {
                            DevExpress.XtraGrid.Columns.GridColumn gcColumn = new DevExpress.XtraGrid.Columns.GridColumn();
                            // The column binds to CHAR_NAME, which matches the alias used in the
                            // query, so the merged values appear under it.
                            gcColumn.FieldName = dsLoadCustomProperty.Tables[0].Rows[j]["CHAR_NAME"].ToString();
                            gcColumn.Caption = dsLoadCustomProperty.Tables[0].Rows[j]["CHAR_NAME"].ToString();
                            gcColumn.OptionsColumn.AllowEdit = true;
                            gcColumn.Visible = true;

                            // A VisibleIndex past the current column count places the custom
                            // column after the existing ones.
                            if (oDsTasks != null && oDsTasks.Tables.Count > 0)
                                gcColumn.VisibleIndex = oDsTasks.Tables[0].Columns.Count + 1;

                            // The name check keeps repeated loads, such as searching another
                            // project, from adding the same custom column twice.
                            if (gvTaskDetails.Columns[gcColumn.FieldName] == null)
                                gvTaskDetails.Columns.Add(gcColumn);
                        }
                    }

                    try
                    {
                        // Merge failures, such as oDsTasks having no table yet, are ignored here
                        // so that the columns added above stay.
                        oDsTasks.Tables[0].Merge(dsResult.Tables[0]);
                    }
                    catch
                    { 
                    }
                }

            }
            catch (Exception ex)
            { }
        }


    }
}
