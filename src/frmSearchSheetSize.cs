/*
 * Shows a dialog that lists sheet sizes from DOC_SIZE_MSTR in a tree list and lets the user pick
 * one. On load, the rows are fetched through the shared Tools instance, bound to the grid, and the
 * first node is focused. The Select button or a double-click copies the chosen row into the public
 * oDsShtSize dataset and hides the form, so the caller can read the result afterwards. Errors are
 * shown in a message box and logged. The parameterless constructor leaves oTools unset, so loading
 * data depends on the constructor that takes Tools.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Data;
using Shared;
using WSecurity;
using Tools = Shared.Tools;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Search
{
	/// <summary>
	/// Lets the user pick a sheet size.
	/// </summary>
	public class frmSearchSheetSize : Form
	{
		#region Variable Declaration
		private Tools oTools;
		private DevExpress.XtraTreeList.TreeList xtlSheetSize;
		private TreeListColumn tlcSheetSizeId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
		private Button btnExit;
        private Button btnSelect;

		//Datasets for storing search result
        public System.Data.DataSet oDsShtSize = new DataSet();
        /// <summary>
        /// Full list of sheet sizes as loaded. SelectSheetSize looks rows up in it by key.
        /// </summary>
        DataSet oDSSheetSize=new DataSet();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor

        public frmSearchSheetSize()
		{
			InitializeComponent();
      
		}

        /// <summary>
        /// The Tools reference is used for data access, the application name in messages, and error
        /// logging.
        /// </summary>
        public frmSearchSheetSize(ref Tools roTools)
		{
			oTools=roTools;
			InitializeComponent();		
		}
		#endregion
        #region Level Name
        private void LoadSheetSize()
        {
            string[] sFieldNames = new string[1];
            string sErrorMsg = string.Empty;
            try
            {
                sFieldNames[0] = "*, Select SHT_SIZE, SHT_DESC From DOC_SIZE_MSTR Order by SHT_DESC";
                // A return other than 1 counts as failure, with sErrorMsg carrying the reason that
                // the catch shows and logs.
                int iRet = oTools.GetData(oTools.Native, sFieldNames, ref oDSSheetSize, ref sErrorMsg);
                if (iRet != 1)
                {
                    throw new Exception(sErrorMsg);
                }
                // On an empty result the grid stays unbound and nothing is selected, so a later
                // select reports that no sheet size was chosen.
                if (oDSSheetSize != null && oDSSheetSize.Tables.Count > 0 && oDSSheetSize.Tables[0].Rows.Count > 0)
                {
                    xtlSheetSize.DataSource = oDSSheetSize.Tables[0];
                    xtlSheetSize.KeyFieldName = "SHT_SIZe";
                    // The primary key on SHT_SIZE is what lets Rows.Find in SelectSheetSize locate
                    // the chosen row.
                    oDSSheetSize.Tables[0].PrimaryKey = new DataColumn[] { oDSSheetSize.Tables[0].Columns["SHT_SIZE"] };
                    if (xtlSheetSize.Nodes.Count > 0)
                    {
                        xtlSheetSize.FocusedNode = xtlSheetSize.Nodes.FirstNode;
                        xtlSheetSize.Nodes.FirstNode.Selected = true;
                    }
                }
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Failures while logging are swallowed so the handler cannot raise a second error.
                try { oTools.ErrorLog(er.ToString(), er.Message, "", this.Name, "Search"); }
                catch { }
            }
        }
        #endregion

        private void SelectSheetSize()
        {
            try
            {
                // MultiSelect is enabled in the designer, but only the first selected node is
                // used.
                if (xtlSheetSize.Selection.Count > 0)
                {
                    oDSSheetSize.Tables[0].PrimaryKey = new DataColumn[] { oDSSheetSize.Tables[0].Columns["SHT_SIZE"] };
                    // Clone copies the tables and schema without rows, so the result holds only
                    // the row imported below. A fresh clone on each call drops any earlier
                    // selection.
                    oDsShtSize=oDSSheetSize.Clone();
                    if (xtlSheetSize.Selection[0]["SHT_SIZE"].ToString() != string.Empty)
                    {
                        // The key text is converted to Int32 before Find, so "12" looks up key 12.
                        // A non-numeric value throws and is reported by the catch below.
                        DataRow drEmployee = oDSSheetSize.Tables[0].Rows.Find(Convert.ToInt32(xtlSheetSize.Selection[0]["SHT_SIZE"].ToString()));
                        oDsShtSize.Tables[0].ImportRow(drEmployee);
                    }
                    else
                        throw new Exception("Select any valid sheet size.");

                    // Hiding rather than closing keeps the form and oDsShtSize alive for the
                    // caller to read.
                    this.Hide();
                }
                else
                    throw new Exception("Select any sheet size.");
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                try { oTools.ErrorLog(er.ToString(), er.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void frmSearchSheetSize_Load(object sender, System.EventArgs e)
        {
            try
            {
                LoadSheetSize();
                CWEIManager oCWEIManager = null;
                object oObject = null;

                oCWEIManager = new CWEIManager(ref oTools);
                oObject = this;
                string sErrorMsg = string.Empty;
                // Hands the module name, form name and the form itself to CWEIManager. Any
                // exception here is swallowed, so the form still opens.
                int iRetVal = oCWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oObject, ref sErrorMsg);
                if (iRetVal != 1)
                {
                }
            }
            catch { }
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            SelectSheetSize();
            
            
        }

        private void xtlSheetSize_DoubleClick(object sender, System.EventArgs e)
        {
            SelectSheetSize();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // Exit only hides the form, so oDsShtSize keeps whatever an earlier selection put
            // there.
            this.Hide();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchSheetSize));
            this.xtlSheetSize = new DevExpress.XtraTreeList.TreeList();
            this.tlcSheetSizeId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xtlSheetSize)).BeginInit();
            this.SuspendLayout();
            // 
            // xtlSheetSize
            // 
            this.xtlSheetSize.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcSheetSizeId,
            this.tlcDescription});
            resources.ApplyResources(this.xtlSheetSize, "xtlSheetSize");
            this.xtlSheetSize.Name = "xtlSheetSize";
            this.xtlSheetSize.OptionsMenu.EnableColumnMenu = false;
            this.xtlSheetSize.OptionsMenu.EnableFooterMenu = false;
            this.xtlSheetSize.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlSheetSize.OptionsSelection.MultiSelect = true;
            this.xtlSheetSize.OptionsView.ShowRoot = false;
            this.xtlSheetSize.DoubleClick += new System.EventHandler(this.xtlSheetSize_DoubleClick);
            // 
            // tlcSheetSizeId
            // 
            resources.ApplyResources(this.tlcSheetSizeId, "tlcSheetSizeId");
            this.tlcSheetSizeId.FieldName = "SHT_SIZE";
            this.tlcSheetSizeId.Name = "tlcSheetSizeId";
            this.tlcSheetSizeId.OptionsColumn.AllowEdit = false;
            this.tlcSheetSizeId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcSheetSizeId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "SHT_DESC";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowEdit = false;
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnExit
            // 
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
            // frmSearchSheetSize
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlSheetSize);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchSheetSize";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSearchSheetSize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlSheetSize)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
