/*
 * Lets the user maintain the disciplines attached to one project. On load, the project's
 * disciplines are read into oDsDis, keyed on DISPLN_CODE and bound to the tree list. Select asks
 * CommomSearch for a discipline and adds it on the server before adding a local row. Remove
 * deletes the selected one on the server before removing the row locally, so local rows change
 * only after the server call reports success. Typing over the list builds a prefix that a timer
 * turns into a focus jump to the next matching name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Search
{
    public class frmSelectProjectDiscipline : System.Windows.Forms.Form
    {

        #region Methods

        /// <summary>
        /// Passed in by the caller and used for the application name in message boxes, for error
        /// logging, and for compiling the typed prefix in the type search.
        /// </summary>
        Shared.Tools oTools;
        WBizLogics.CProject oCProject = new WBizLogics.CProject();
        string sLogin = string.Empty;
        int iProj = 0;
        /// <summary>
        /// Disciplines already attached to the project. FillDetails gives its first table a primary
        /// key on DISPLN_CODE, which the Rows.Find calls in btnSelect_Click and DeleteDiscipline
        /// depend on.
        /// </summary>
        DataSet oDsDis = new DataSet();
        System.TimeSpan tDiff;

        /// <summary>
        /// Set only by the Cancel button, so a caller can tell the form was dismissed that way.
        /// </summary>
        public bool bClose = false;
        /// <summary>
        /// Set by the caller before the form loads; a value of 1 changes the window caption on load
        /// and has no other effect here.
        /// </summary>
        public int iProjectDisciplineEnquiry = 0;
        #endregion
        #region typeSearch
        /// <summary>
        /// Type-search state kept between searches: iCount is the index of the node last focused,
        /// iSearchCnt counts the matches visited for the current prefix, sArray holds their node
        /// indexes, and cStore is the prefix they belong to.
        /// </summary>
        int iCount = 0;
        int iSearchCnt = 0;
        System.Collections.ArrayList sArray = new System.Collections.ArrayList();
        DateTime dTimeNow = new DateTime();
        /// <summary>
        /// Records when the last type search ran. It starts at DateTime's default value, so the
        /// first tick sees far more than a second elapsed.
        /// </summary>
        DateTime dt = new DateTime();
        string cStore = string.Empty;
        string sKeyValue = string.Empty;
        string sTimeNow = string.Empty;
        string sAlpha = string.Empty;
        /// <summary>
        /// Characters typed since the last type search; emptied after each search runs.
        /// </summary>
        string cChar = string.Empty;
        #endregion

        /// <summary>
        /// The login and project id given here are passed to every project call this form makes.
        /// </summary>
        public frmSelectProjectDiscipline(ref Shared.Tools roTools, string sLoginName, int iProjectId)
        {
            oTools = roTools;
            InitializeComponent();
            sLogin = sLoginName;
            iProj = iProjectId;
        }
        /// <summary>
        /// Get_Discipline must return 1 and yield at least one row, and only that first row is
        /// used. The server add runs before the local row is created, so a failed add leaves the
        /// list unchanged.
        /// </summary>
        private void btnSelect_Click(System.Object sender, System.EventArgs e)
        {

            DataSet oDSDisCode = new DataSet();
            int i = 0;
            string sSQL = string.Empty;
            string sDiscCode = string.Empty;
            CommomSearch csSearch = new CommomSearch(ref oTools);
            try
            {
                i = csSearch.Get_Discipline(ref oDSDisCode, 0, ref sSQL);
                if (i == 1)
                {
                    if (oDSDisCode != null && oDSDisCode.Tables.Count > 0 && oDSDisCode.Tables[0].Rows.Count > 0)
                    {
                        sDiscCode = oDSDisCode.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
                        if (oDsDis != null && oDsDis.Tables.Count > 0 && oDsDis.Tables[0].Rows.Count > 0)
                        {
                            // Find uses the DISPLN_CODE primary key set in FillDetails; a hit
                            // means the discipline is already attached, so nothing is sent to the
                            // server.
                            DataRow dr = oDsDis.Tables[0].Rows.Find(sDiscCode);

                            if (dr == null)
                            {
                                if (oCProject.AddProjDiscpln(sLogin, sDiscCode, iProj, ref sSQL) == WBizLogics.CEnum.ReturnCodes.Success)
                                {
                                    dr = oDsDis.Tables[0].NewRow();
                                    dr["DISPLN_CODE"] = sDiscCode;
                                    dr["DISPLN_NAME"] = oDSDisCode.Tables[0].Rows[0]["DISPLN_NAME"].ToString();
                                    oDsDis.Tables[0].Rows.Add(dr);
                                    // AcceptChanges marks the new row unchanged so the table
                                    // matches what the server now holds, then the last node is
                                    // focused to bring the new entry forward.
                                    oDsDis.AcceptChanges();
                                    if (xtlDiscpline.Nodes.Count > 0) xtlDiscpline.FocusedNode = xtlDiscpline.Nodes.LastNode;
                                }
                            }
                            else // duplicate discipline
                            {
                                System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4128"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            // With no existing rows there is nothing to compare against, so the
                            // discipline goes straight to the server and then into the local
                            // table.
                            if (oCProject.AddProjDiscpln(sLogin, sDiscCode, iProj, ref sSQL) == WBizLogics.CEnum.ReturnCodes.Success)
                            {

                                DataRow dr = oDsDis.Tables[0].NewRow();
                                dr["DISPLN_CODE"] = sDiscCode;
                                dr["DISPLN_NAME"] = oDSDisCode.Tables[0].Rows[0]["DISPLN_NAME"].ToString();
                                oDsDis.Tables[0].Rows.Add(dr);
                                oDsDis.AcceptChanges();
                                if (xtlDiscpline.Nodes.Count > 0) xtlDiscpline.FocusedNode = xtlDiscpline.Nodes.LastNode;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown first and then logged; a failure of the logger itself is
                // swallowed so it cannot replace the original error.
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>
        /// Sets the caption for enquiry use, fills the list, then registers the form with
        /// CWEIManager under the assembly module name and the form name. Any exception raised while
        /// loading is discarded.
        /// </summary>
        private void frmSelectProjectDiscipline_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (iProjectDisciplineEnquiry == 1)
                    this.Text = "Enquiry Discipline";

                FillDetails();

                Shared.CWEIManager aCWEIManager = null;
                object aCWEIForm = null;

                aCWEIManager = new Shared.CWEIManager(ref oTools);
                aCWEIForm = this;
                string StrError = string.Empty;
                if (aCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref aCWEIForm, ref StrError) != (int)WBizLogics.CEnum.ReturnCodes.Success)
                {
                }
            }
            catch { }
        }
        /// <summary>
        /// Binds the tree list to the table's DefaultView, so rows later added to or removed from
        /// oDsDis show in the list without rebinding. If GetDiscpline does not report Success, the
        /// list stays unbound.
        /// </summary>
        private void FillDetails()
        {
            string sSQL = string.Empty;
            int iCnt = -1;

            try
            {
                if (oCProject.GetDiscpline(sLogin, iProj, ref oDsDis, ref sSQL) == WBizLogics.CEnum.ReturnCodes.Success)
                {
                    //Set primary key for Find statement
                    oDsDis.Tables[0].PrimaryKey = new DataColumn[] { oDsDis.Tables[0].Columns["DISPLN_CODE"] };

                    xtlDiscpline.DataSource = oDsDis.Tables[0].DefaultView;
                    xtlDiscpline.KeyFieldName = "DISPLN_CODe";
                    if (xtlDiscpline.Nodes.Count > 0)
                    {
                        xtlDiscpline.FocusedNode = xtlDiscpline.Nodes.FirstNode;
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }
        private void btnRemove_Click(System.Object sender, System.EventArgs e)
        {
            DeleteDiscipline();
        }
        /// <summary>
        /// An empty list and an empty selection each stop with a message before any server call.
        /// Only Success removes the local row. Assisgned shows M_683 and keeps the row, Failed
        /// shows the text the call left in sSQL, and any other return code shows nothing.
        /// </summary>
        private void DeleteDiscipline()
        {
            string sDiscipline = string.Empty;
            string sSQL = string.Empty;

            try
            {
                WBizLogics.CEnum.ReturnCodes eReturnCode = WBizLogics.CEnum.ReturnCodes.Failed;

                if (xtlDiscpline.Nodes.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_4002"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                if (xtlDiscpline.Selection.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2575"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                // With several nodes selected, only the first one is removed.
                sDiscipline = xtlDiscpline.Selection[0]["DISPLN_CODE"].ToString();

                eReturnCode = oCProject.RemoveSelectedDiscipline(iProj, sLogin, sDiscipline, ref sSQL);
                if (eReturnCode == WBizLogics.CEnum.ReturnCodes.Success)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_715"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    // The row is located through the DISPLN_CODE primary key set in FillDetails.
                    DataRow dr = oDsDis.Tables[0].Rows.Find(sDiscipline);
                    oDsDis.Tables[0].Rows.Remove(dr);
                    oDsDis.AcceptChanges();
                }
                else if (eReturnCode == WBizLogics.CEnum.ReturnCodes.Assisgned)
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_683"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else if (eReturnCode == WBizLogics.CEnum.ReturnCodes.Failed)  // system error, this should not happen
                {
                    System.Windows.Forms.MessageBox.Show(sSQL, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            bClose = true;
            Close();
        }

        private void frmSelectProjectDiscipline_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #region TypeSearch
        /// <summary>
        /// Each keypress over a non-empty list appends its character to the pending prefix and
        /// starts the timer. The search itself runs from timer1_Tick, so keys typed before it fires
        /// are searched together.
        /// </summary>
        private void xtlDiscpline_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (xtlDiscpline.Nodes.Count < 1) return;
                cChar = cChar + e.KeyChar.ToString();
                timer1.Start();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }

        }
        /// <summary>
        /// Focuses the next node whose first-column text starts with cChar, comparing in upper case
        /// and skipping nodes already visited for the same prefix. The visited list resets once the
        /// visit count equals the number of matching rows or the prefix differs from cStore.
        /// Example: with PIPING, PLANT and PROCESS, searching P four times focuses PIPING, PLANT,
        /// PROCESS, then PIPING again.
        /// </summary>
        private void TypeSearch(ref DevExpress.XtraTreeList.TreeList xtlDiscpline, string sField)
        {
            string sDiscName = string.Empty;
            DataTable oDT = new DataTable();
            DataView oDV = new DataView();
            try
            {
                // Filtering a copy counts matches without touching the bound DefaultView, so the
                // visible list is not narrowed.
                oDT = oDsDis.Tables[0].Copy();
                oDV = oDT.DefaultView;

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode Node in xtlDiscpline.Nodes)
                {
                    sDiscName = Node[0].ToString().ToUpper();
                    oDV.RowFilter = sField + " LIKE '" + oTools.CompileSQL(cChar) + "%'";
                    // No row starts with the prefix, so focus stays where it is.
                    if (oDV.Count < 1) { break; }

                    if (iSearchCnt == oDV.Count || cStore != cChar)
                    {
                        iSearchCnt = 0;
                        sArray.Clear();
                    }

                    if (sDiscName.StartsWith(cChar.ToUpper()))
                    {
                        if (!sArray.Contains(xtlDiscpline.Nodes.IndexOf(Node)))
                        {
                            iSearchCnt = iSearchCnt + 1;
                            xtlDiscpline.SetFocusedNode(Node);
                            iCount = xtlDiscpline.Nodes.IndexOf(Node);
                            sArray.Add(iCount);
                            cStore = cChar;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }
        private void timer1_Tick(object sender, EventArgs e)
        {

            try
            {

                sTimeNow = DateTime.Now.TimeOfDay.ToString();

                // The time-of-day text converts to today's date at the current time, which can
                // then be compared with dt stamped from DateTime.Now.
                dTimeNow = Convert.ToDateTime(sTimeNow);

                tDiff = dTimeNow - dt;

                if (tDiff.TotalSeconds >= 1)
                {
                    timer1.Stop();
                    TypeSearch(ref xtlDiscpline, "DISPLN_NAME");
                    cChar = "";
                    dt = System.DateTime.Now;
                    dTimeNow = dt;
                }
            }


            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }
        }
        #endregion
        #region Windows Form Designer generated code

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraTreeList.TreeList xtlDiscpline;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnSelect;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Started by each keypress on the list and stopped once a type search runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectProjectDiscipline));
            this.xtlDiscpline = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscpline)).BeginInit();
            this.SuspendLayout();
            // 
            // xtlDiscpline
            // 
            this.xtlDiscpline.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            resources.ApplyResources(this.xtlDiscpline, "xtlDiscpline");
            this.xtlDiscpline.Name = "xtlDiscpline";
            this.xtlDiscpline.OptionsBehavior.Editable = false;
            this.xtlDiscpline.OptionsMenu.EnableColumnMenu = false;
            this.xtlDiscpline.OptionsMenu.EnableFooterMenu = false;
            this.xtlDiscpline.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlDiscpline.OptionsView.ShowFocusedFrame = false;
            this.xtlDiscpline.OptionsView.ShowRoot = false;
            this.xtlDiscpline.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlDiscpline_KeyPress);
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "DISPLN_NAME";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Discipline";
            this.treeListColumn1.Name = "treeListColumn1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmSelectProjectDiscipline
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.xtlDiscpline);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectProjectDiscipline";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSelectProjectDiscipline_FormClosing);
            this.Load += new System.EventHandler(this.frmSelectProjectDiscipline_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlDiscpline)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
