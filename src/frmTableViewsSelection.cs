/*
 * Lists the distinct table and view names from REPORT_TABLE_VIEW_FIELDS in a grid and returns the
 * picked name in the public sView field, with DialogResult set to OK. Load fills the grid and then
 * initialises a CWEIManager for this form; errors in either step are swallowed. The Select button
 * and a double click both call SelectTableView, which reads the focused row. If no data row is
 * focused, it shows a message and the dialog stays open. Cancel closes without touching sView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using System.Reflection;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Blending;

namespace Search
{
    public class frmTableViewsSelection : Form
    {
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl grdTableView;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTableView;
        private DevExpress.XtraGrid.Columns.GridColumn gcTableView;
        private System.ComponentModel.IContainer components = null;

        private DataSet oDsTableViews = new DataSet();
        private Tools oTools = null;
        /// <summary>
        /// Result for the caller; it stays empty until a row is chosen.
        /// </summary>
        public string sView = string.Empty;
        public frmTableViewsSelection(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }
        private void frmTableViewsSelection_Load(object sender, EventArgs e)
        {
            try
            {
                FillTableViews();
                CWEIManager coWEI = new CWEIManager(ref oTools);
                object obj = this;
                string sReturn = "";

                // A return other than 1 from Initialise is ignored.
                if (coWEI.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref obj, ref sReturn) != 1)
                {
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs the query into a new data set and binds its first table to the grid.
        /// </summary>
        private void FillTableViews()
        {
            string[] Query = new string[1];
            this.oDsTableViews = new DataSet();
            int I = 0;
            string sErrMsg = string.Empty;

            try
            {

                Query[0] = "*,SELECT DISTINCT TABLE_VIEW  FROM REPORT_TABLE_VIEW_FIELDS ORDER BY TABLE_VIEW";
                I = oTools.GetData(oTools.Native, Query, ref oDsTableViews, ref sErrMsg);

                // Only -1 counts as failure: it shows sErrMsg and leaves the grid unbound, while
                // any other return value goes on to binding.
                if (I == -1)
                {
                    MessageBox.Show(sErrMsg.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (oDsTableViews != null && oDsTableViews.Tables.Count > 0)
                {
                    grdTableView.DataSource = oDsTableViews.Tables[0];
                    grdTableView.MainView = gvTableView;
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }
        private void grdTableView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            SelectTableView();
        }
        private void SelectTableView()
        {
            try
            {
                int nRow = -1;

                nRow = gvTableView.FocusedRowHandle;
                // FocusedRowHandle is negative when no data row is focused, for example on the
                // auto filter row or in an empty grid, and that case shows a message.
                if (nRow >= 0)
                {
                    DataRow oDr = ((ColumnView)grdTableView.FocusedView).GetFocusedDataRow();
                    if (oDr != null)
                    {
                        sView = oDr["TABLE_VIEW"].ToString();
                        // Setting DialogResult to OK before Close lets a ShowDialog caller tell a
                        // choice apart from a cancel.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2682"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectTableView();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The designer wires this handler to the grid, so a double click selects the focused row
        /// just like the Select button.
        /// </summary>
        private void grdTableView_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            SelectTableView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableViewsSelection));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grdTableView = new DevExpress.XtraGrid.GridControl();
            this.gvTableView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcTableView = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdTableView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTableView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnSelect);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grdTableView);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // grdTableView
            // 
            resources.ApplyResources(this.grdTableView, "grdTableView");
            this.grdTableView.MainView = this.gvTableView;
            this.grdTableView.Name = "grdTableView";
            this.grdTableView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTableView});
            this.grdTableView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdTableView_MouseDoubleClick_1);
            // 
            // gvTableView
            // 
            this.gvTableView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTableView});
            this.gvTableView.GridControl = this.grdTableView;
            this.gvTableView.Name = "gvTableView";
            this.gvTableView.OptionsView.ShowAutoFilterRow = true;
            this.gvTableView.OptionsView.ShowGroupPanel = false;
            // 
            // gcTableView
            // 
            resources.ApplyResources(this.gcTableView, "gcTableView");
            this.gcTableView.FieldName = "TABLE_VIEW";
            this.gcTableView.Name = "gcTableView";
            this.gcTableView.OptionsColumn.AllowEdit = false;
            this.gcTableView.OptionsColumn.AllowMove = false;
            this.gcTableView.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmTableViewsSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTableViewsSelection";
            this.Load += new System.EventHandler(this.frmTableViewsSelection_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdTableView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTableView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
