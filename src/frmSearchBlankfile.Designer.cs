using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Shared;
using WSecurity;
using System.Text;
using WMsg;
using System.Reflection;
namespace Search
{
    public class frmSearchBlankfile : System.Windows.Forms.Form
    {
        #region User Defined Variables
        private Shared.Tools oTools;
        private DataSet oDsBlankFiles ;
        public DataSet coDs;
        private System.Windows.Forms.MouseEventArgs oMEA;
        #endregion
        private DevExpress.XtraTreeList.TreeList xtlBF;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnselect;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private System.ComponentModel.IContainer components = null;
 
        public frmSearchBlankfile()
        {
            InitializeComponent();
        }

        public frmSearchBlankfile(ref Shared.Tools roTools)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            oTools = roTools;
        }


        private void frmSearchBlankfile_Load(object sender, System.EventArgs e)
        {
            try
            {
                oTools.Msg();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                oTools.Localize(this, Shared.Enumerators.FormID.SEARCHWORDFILE);
                Show_BlankFiles();


                #region "CWE Integration"

                Shared.CWEIManager oCWEI = null;
                object oApp = null;
                string strRetMsg = string.Empty;

                oCWEI = new Shared.CWEIManager(ref oTools);

                oApp = this;

                if (oCWEI.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oApp, ref strRetMsg) !=1)
                {

                }

                #endregion
            }
            catch
            {
            }
        }

        private void btnselect_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlBF.Selection.Count ==0)
                {
                    MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7717"), 1500026, true), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return;
                }
                this.SelectBankFile();
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            return;
        }

        private void xtlBF_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                System.Drawing.Point p1 = new System.Drawing.Point(oMEA.X, oMEA.Y);
                DevExpress.XtraTreeList.TreeListHitInfo hi = xtlBF.CalcHitInfo(p1);
                if (hi.HitInfoType != DevExpress.XtraTreeList.HitInfoType.Cell)
                {
                    return;
                }

                if (oMEA.Clicks != 2)
                {
                    return;
                }
                if (xtlBF.Selection.Count > 0)
                {
                    try
                    {
                        coDs = oDsBlankFiles.Clone();

                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode  Node  in this.xtlBF.Selection)
                        {
                            DataRow NewRow = oDsBlankFiles.Tables[0].Rows.Find(Node["TEMPLATE_ID"].ToString());
                            if (NewRow == null)
                            {
                                continue;
                            }
                            else coDs.Tables[0].ImportRow(NewRow);
                        }
                        coDs.AcceptChanges();
                        this.Hide();
                    }
                    catch (System.Exception excep)
                    {
                        MessageBox.Show(excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        try
                        {
                            oTools.ErrorLog(excep.ToString(), excep.Message, "", this.Name, "Search");
                        }
                        catch
                        {
                        }
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        private void xtlBF_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            oMEA = e;
        }

        private void xtlBF_DoubleClick(object sender, System.EventArgs e)
        {
        }

        private void xtlBF_SelectionChanged(object sender, System.EventArgs e)
        {
            xtlBF.Refresh();
        }

        private void frmSearchBlankfile_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {              
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            this.Hide();            
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Hide();
        }
        #region USER_FUNCTIONS
        private void Show_BlankFiles()
        {
            int liRet = -1;
            string lsErrMsg = "";
            string[] lsaReqObj = new string[1] { "" };
            oDsBlankFiles = new DataSet();

            StringBuilder lsbSql = new StringBuilder();
            lsbSql.Append("*, SELECT TEMPLATE_ID,TEMPLATE_NAME,ORIGINAL_F_NAME,TEMPLATE_HDR.FILE_ID from TEMPLATE_HDR " + " INNER JOIN FILE_INDEX " + " ON TEMPLATE_HDR.FILE_ID = FILE_INDEX.FILE_ID order by TEMPLATE_NAME");

            lsaReqObj[0] = lsbSql.ToString();
            try
            {
                liRet = oTools.GetData(oTools.Native, lsaReqObj, ref oDsBlankFiles, ref lsErrMsg);
                if (liRet != 1)
                {
                    System.Windows.Forms.MessageBox.Show(lsErrMsg, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    return;
                }
                if (oDsBlankFiles.Tables.Count == 0)
                {
                    return;
                }
                oDsBlankFiles.Tables[0].PrimaryKey = new DataColumn[] { oDsBlankFiles.Tables[0].Columns["TEMPLATE_ID"] };
                xtlBF.KeyFieldName= "TEMPLATE_Id";
                xtlBF.DataSource = oDsBlankFiles.Tables[0].DefaultView;

            }
            catch (System.Exception excep) 
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        private void SelectBankFile()
        {
            object[] oSearchRow = new object[1];

            try
            {
                if (xtlBF.Selection.Count == 0)
                {
                    return;
                }
                coDs = oDsBlankFiles.Clone();

                foreach(DevExpress.XtraTreeList.Nodes.TreeListNode  Node in this.xtlBF.Selection)
                {
                    oSearchRow[0] = Node["TEMPLATE_ID"].ToString();
                    DataRow NewRow = oDsBlankFiles.Tables[0].Rows.Find(oSearchRow);
                    if (NewRow == null)
                    {
                        continue;
                    }
                    else coDs.Tables[0].ImportRow(NewRow);
                }
                coDs.AcceptChanges();
                this.Hide();

            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(excep.ToString(), excep.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchBlankfile));
            this.xtlBF = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnselect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xtlBF)).BeginInit();
            this.SuspendLayout();
            // 
            // xtlBF
            // 
            this.xtlBF.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn8,
            this.treeListColumn10});
            resources.ApplyResources(this.xtlBF, "xtlBF");
            this.xtlBF.Name = "xtlBF";
            this.xtlBF.OptionsBehavior.Editable = false;
            this.xtlBF.OptionsMenu.EnableColumnMenu = false;
            this.xtlBF.OptionsMenu.EnableFooterMenu = false;
            this.xtlBF.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlBF.OptionsView.ShowFocusedFrame = false;
            this.xtlBF.OptionsView.ShowRoot = false;
            this.xtlBF.SelectionChanged += new System.EventHandler(this.xtlBF_SelectionChanged);
            this.xtlBF.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlBF_MouseDown);
            this.xtlBF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlBF_MouseUp);
            this.xtlBF.DoubleClick += new System.EventHandler(this.xtlBF_DoubleClick);
            // 
            // treeListColumn1
            // 
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "TEMPLATE_ID";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn2
            // 
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "FILE_ID";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowFocus = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn8
            // 
            resources.ApplyResources(this.treeListColumn8, "treeListColumn8");
            this.treeListColumn8.FieldName = "TEMPLATE_NAME";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.OptionsColumn.AllowEdit = false;
            this.treeListColumn8.OptionsColumn.AllowFocus = false;
            this.treeListColumn8.OptionsColumn.AllowMove = false;
            this.treeListColumn8.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn8.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn10
            // 
            resources.ApplyResources(this.treeListColumn10, "treeListColumn10");
            this.treeListColumn10.FieldName = "ORIGINAL_F_NAME";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.OptionsColumn.AllowEdit = false;
            this.treeListColumn10.OptionsColumn.AllowFocus = false;
            this.treeListColumn10.OptionsColumn.AllowMove = false;
            this.treeListColumn10.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn10.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnselect
            // 
            resources.ApplyResources(this.btnselect, "btnselect");
            this.btnselect.Name = "btnselect";
            this.btnselect.Click += new System.EventHandler(this.btnselect_Click);
            // 
            // frmSearchBlankfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnselect);
            this.Controls.Add(this.xtlBF);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchBlankfile";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSearchBlankfile_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchBlankfile_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.xtlBF)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
