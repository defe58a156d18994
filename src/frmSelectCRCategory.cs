/*
 * Shows the CR category master table in a tree list so the user can pick one category or check
 * several. The caller sets AllowMultiple and sSelectedCodesIDs before the form loads, because Load
 * reads both to lay out the grid and pre-check rows. FillCategory loads the rows into oDs, which
 * the tree list binds to; the check column edits the ICHK field of those rows directly. On select,
 * single mode writes iCategoryId and sCategoryDescr, while multiple mode copies the checked rows
 * into oDsRef. The form hides instead of closing, so the caller can still read these public fields
 * afterwards.
 */
using System.Windows.Forms;
using System;
using System.Data;

using Shared;

namespace Search
{
    public class frmSelectCRCategory : System.Windows.Forms.Form
    {
        private Button btnExit;
        private Button btnSelect;
        private DevExpress.XtraTreeList.TreeList xtlCRCategory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCategoryDescr;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcICHK;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiICHK;
        private CheckBox chkSelectAll;
        /// <summary>
        /// Switches between single selection (false, the default) and check-box multiple selection.
        /// Load reads it only once, so setting it after the form has loaded does not change the
        /// layout.
        /// </summary>
        public bool AllowMultiple
        {
            get
            {
                return bForMultiple;
            }
            set
            {
                bForMultiple = value;
            }
        }

        /// <summary>
        /// Shared helper supplied through the constructor, used for data access, error logging and
        /// the message box caption; FillCategory needs it to be non-null.
        /// </summary>
        private Tools oTools = null;
        /// <summary>
        /// Stays -1 unless single mode picks a row with a non-empty CATEGORY_ID.
        /// </summary>
        public int iCategoryId = -1;
        public string sCategoryDescr = string.Empty;
        /// <summary>
        /// Holds the loaded categories. Its first table is the tree list's data source, so
        /// check-box edits land in its ICHK column.
        /// </summary>
        private DataSet oDs = new DataSet();
        /// <summary>
        /// Output of multiple mode: after SelectCategory it has the same schema as oDs, holding
        /// only the checked rows, or no rows if none were checked.
        /// </summary>
        public DataSet oDsRef = new DataSet();
        private bool bForMultiple = false;
        /// <summary>
        /// Comma-separated category IDs that are checked on load, for example "3,7".
        /// </summary>
        public string sSelectedCodesIDs = string.Empty;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmSelectCRCategory(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }
        private void FillCategory()
        {
            string[] saValue = new string[1];
            string sRetVal = string.Empty;
            int iRetVal = -1;
           
            // ICHK is selected as the constant 0, so every row starts unchecked and the check
            // column has a field to bind to.
            saValue[0] = "*,SELECT 0 AS ICHK,CATEGORY_ID,CATEGORY_DESCR FROM CR_CATEGORY_MSTR ORDER BY CATEGORY_DESCR";
            iRetVal = oTools.GetData(oTools.Native, saValue, ref  oDs, ref sRetVal);

            // A return of -1 from GetData is treated as failure, and the tree list is then left
            // empty.
            if (iRetVal != -1)
            {
                if (oDs != null && oDs.Tables.Count > 0)
                {
                    xtlCRCategory.KeyFieldName = "CATEGORY_Id";
                    xtlCRCategory.DataSource = oDs.Tables[0].DefaultView;

                    //--- Select first node.
                    if (xtlCRCategory.Nodes.Count > 0)
                    {
                        xtlCRCategory.FocusedNode = xtlCRCategory.Nodes.FirstNode;
                    }
                    //check the check edit if this code type exists in the CodeIDs string
                    if (oDs.Tables[0].Rows.Count > 0)
                    {
                        if (sSelectedCodesIDs.Length > 0)
                        {                          
                            // The IDs are inserted into a DataTable filter expression, so "3,7"
                            // becomes CATEGORY_ID IN (3,7) and returns the rows with those IDs.
                            DataRow[] dr = oDs.Tables[0].Select("CATEGORY_ID IN (" + sSelectedCodesIDs.ToString() + ")");
                            if (dr != null && dr.Length > 0)
                            {
                                //set the ICHK field value 
                                //(the TreeList Check Edit is bound to this field so when this value is modified the respective checkedit will
                                // become checked)
                                for (int iCtr = 0; iCtr < dr.Length; iCtr++)
                                {
                                    // The check editor maps 1 to checked, so setting the field
                                    // ticks the box with no further grid call.
                                    dr[iCtr]["ICHK"] = 1;
                                }
                            }
                        }
                    }

                }//if (oDs != null && oDs.Tables.Count > 0)
            }//if (iRetVal != -1)
        }
        private void frmSelectCRCategory_Load(object sender, System.EventArgs e)
        {
            try
            {
                // In multiple mode the hidden check column is moved to the first position, the
                // description column is widened, and the Select All box is shown.
                if (bForMultiple)
                {
                    tlcICHK.Visible = true;
                    tlcICHK.VisibleIndex = 0;
                    tlcICHK.Width = 26;
                    tlcCategoryDescr.Width = 320;
                    chkSelectAll.Visible = true;
                }

                // Runs after the layout change so the grid binds with its final columns; it needs
                // sSelectedCodesIDs to be set already.
                FillCategory();

                CWEIManager oCWEIManager = null;
                object oThisForm = null;
                oCWEIManager = new CWEIManager(ref oTools);
                oThisForm = this;
                string sErr = string.Empty;
                // Passes the executing module's file name, this form's name and the form itself by
                // reference to CWEIManager.Initialise.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                    this.Name, ref oThisForm, ref sErr) != 1)
                {
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    // Logging is wrapped in its own try so a logging failure cannot raise a second
                    // exception out of the handler.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }


        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            try
            {
                SelectCategory();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        private void SelectCategory()
        {
            if (!bForMultiple)
            {
                // With no selected node nothing happens, and the form stays open.
                if (xtlCRCategory.Selection.Count > 0)
                {                  
                    // An empty ID leaves iCategoryId at its previous value, which is -1 on first
                    // use.
                    if (xtlCRCategory.Selection[0]["CATEGORY_ID"].ToString() != string.Empty) iCategoryId = System.Convert.ToInt32(xtlCRCategory.Selection[0]["CATEGORY_ID"].ToString());
                    sCategoryDescr = xtlCRCategory.Selection[0]["CATEGORY_DESCR"].ToString();
                    this.DialogResult = DialogResult.OK;
                    this.Hide();
                }

            }
            else //--- Multiple Selection Enabled ---

            {
                // Commits pending edits in the table before ICHK is filtered, so the current check
                // states are the ones read.
                oDs.Tables[0].AcceptChanges();

                DataRow[] drSelectedRows = oDs.Tables[0].Select("ICHK=1");
                //copy the structure of the table to oDsRef

                oDsRef = oDs.Clone();
                if (drSelectedRows.Length > 0)
                {
                    foreach (DataRow drRow in drSelectedRows) oDsRef.Tables[0].ImportRow(drRow);
                }

                this.Hide();
            }

        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // The designer sets this button's DialogResult to Cancel. Hiding keeps the instance
            // and its fields alive for the caller.
            this.Hide();
        }

        private void xtlCRCategory_DoubleClick(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// A double-click on a row does the same as the Select button.
        /// </summary>
        private void xtlCRCategory_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                SelectCategory();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void chkSelectAll_CheckStateChanged(object sender, System.EventArgs e)
        {
            try
            {
                int iRetVal = 0;
                // Any state other than Checked, including Indeterminate, clears every row, because
                // iRetVal stays 0.
                if (chkSelectAll.CheckState == CheckState.Checked)
                    iRetVal = 1;

                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    //--- Exit if the ICHK Column can't be found.
                    if (!oDs.Tables[0].Columns.Contains("ICHK")) return;
                    
                    for (int iCounter = 0; iCounter < oDs.Tables[0].Rows.Count; iCounter++)
                    {
                        // Writes the bound ICHK field of each row, so every check box in the grid
                        // follows the Select All box.
                        oDs.Tables[0].Rows[iCounter]["ICHK"] = iRetVal;
                    }
                    oDs.Tables[0].AcceptChanges();
                }

            }
            catch(Exception ex)
            {
                
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                { }

            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are disposed when disposing is true. The base class then
            // releases the form's own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectCRCategory));
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.xtlCRCategory = new DevExpress.XtraTreeList.TreeList();
            this.tlcCategoryId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcCategoryDescr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcICHK = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiICHK = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.xtlCRCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiICHK)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // xtlCRCategory
            // 
            this.xtlCRCategory.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCategoryId,
            this.tlcCategoryDescr,
            this.tlcICHK});
            resources.ApplyResources(this.xtlCRCategory, "xtlCRCategory");
            this.xtlCRCategory.Name = "xtlCRCategory";
            this.xtlCRCategory.OptionsMenu.EnableColumnMenu = false;
            this.xtlCRCategory.OptionsMenu.EnableFooterMenu = false;
            this.xtlCRCategory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlCRCategory.OptionsView.ShowFocusedFrame = false;
            this.xtlCRCategory.OptionsView.ShowRoot = false;
            this.xtlCRCategory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiICHK});
            this.xtlCRCategory.DoubleClick += new System.EventHandler(this.xtlCRCategory_DoubleClick);
            this.xtlCRCategory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlCRCategory_MouseDoubleClick);
            // 
            // tlcCategoryId
            // 
            resources.ApplyResources(this.tlcCategoryId, "tlcCategoryId");
            this.tlcCategoryId.FieldName = "CATEGORY_ID";
            this.tlcCategoryId.Name = "tlcCategoryId";
            this.tlcCategoryId.OptionsColumn.AllowEdit = false;
            // 
            // tlcCategoryDescr
            // 
            resources.ApplyResources(this.tlcCategoryDescr, "tlcCategoryDescr");
            this.tlcCategoryDescr.FieldName = "CATEGORY_DESCR";
            this.tlcCategoryDescr.Name = "tlcCategoryDescr";
            this.tlcCategoryDescr.OptionsColumn.AllowEdit = false;
            // 
            // tlcICHK
            // 
            resources.ApplyResources(this.tlcICHK, "tlcICHK");
            this.tlcICHK.ColumnEdit = this.rpiICHK;
            this.tlcICHK.FieldName = "ICHK";
            this.tlcICHK.Name = "tlcICHK";
            // 
            // rpiICHK
            // 
            resources.ApplyResources(this.rpiICHK, "rpiICHK");
            this.rpiICHK.Name = "rpiICHK";
            this.rpiICHK.ValueChecked = 1;
            this.rpiICHK.ValueUnchecked = 0;
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
            // 
            // frmSelectCRCategory
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkSelectAll);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.xtlCRCategory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectCRCategory";
            this.Load += new System.EventHandler(this.frmSelectCRCategory_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlCRCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiICHK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
