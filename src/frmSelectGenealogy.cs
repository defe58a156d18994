/*
 * Shows a dialog that lists the genealogy rows whose keys the caller passes in, and lets the user
 * pick one of them. The two-argument constructor stores the Tools helper and the key list. On
 * Load, LoadGenalogies builds a query from that list, runs it through Tools.GetData and binds the
 * first result table to the grid. Select copies the focused row's GENO_KEY into the public
 * sGenoKey field and closes the form, and the caller reads sGenoKey afterwards. Cancel closes the
 * form without setting sGenoKey.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Shared;
using DevExpress.Data;
using DevExpress.XtraGrid;

namespace Search
{
    public class frmSelectGenealogy : System.Windows.Forms.Form
    {
        private Tools oTools;
        /// <summary>
        /// Stays empty unless Select finds a focused row with a non-DBNull GENO_KEY.
        /// </summary>
        public string sGenoKey = string.Empty;
        private DataSet oDsGenealogy = new DataSet();
        /// <summary>
        /// Inserted as given inside IN(...). For example, "101,102" produces GENO_KEY IN(101,102),
        /// so it must already be a list the database accepts.
        /// </summary>
        private string sGeno_Keys = string.Empty;

        #region " Constructors "

        public frmSelectGenealogy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this overload sets oTools and the key list. The load and error paths both use
        /// oTools.
        /// </summary>
        public frmSelectGenealogy(ref Tools roTools, string sGenoKeys)
        {
            oTools = roTools;
            InitializeComponent();
            sGeno_Keys = sGenoKeys;
        }
        #endregion

        #region " Events "

        /// <summary>
        /// The inner try keeps a failing ErrorLog call from throwing out of the Load handler after
        /// the message box has been shown.
        /// </summary>
        private void frmSelectGenealogy_Load(object sender, System.EventArgs e)
        {
            try
            {
                LoadGenalogies();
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

        private void LoadGenalogies()
        {
            string[] sResults = new string[1];
            string sMessageDesc = string.Empty;
            string sSql = string.Empty;

            try
            {
                sSql = "GENO_KEY,GENEALOGY_STRING FROM GENEALOGY WHERE GENO_KEY IN(" + sGeno_Keys + ")";

                // The whole request travels as the single array element: the "*, SELECT " prefix
                // is followed by the column list and the FROM/WHERE clause.
                sResults[0] = "*, SELECT " + sSql;
                int iRetVal = oTools.GetData(oTools.Native, sResults, ref oDsGenealogy, ref sMessageDesc);

                // Any return value other than 1 counts as failure. GetData's description becomes
                // the exception message, which is shown and logged below.
                if (iRetVal != 1)
                {
                    throw new Exception(sMessageDesc);
                }

                // When nothing comes back, the grid is left unbound, so Select later finds no
                // selected row and just closes.
                if ((oDsGenealogy != null) && (oDsGenealogy.Tables.Count > 0) && (oDsGenealogy.Tables[0].Rows.Count > 0))
                {
                    gcGenealogy.DataSource = oDsGenealogy.Tables[0].DefaultView;
                }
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


        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            DataTable odtGeno = null;
            try
            {
                // With no selected row, the method skips straight to closing and sGenoKey keeps
                // its previous value.
                if (gvGenealogy.SelectedRowsCount > 0)
                {
                    odtGeno = ((DataView)gcGenealogy.FocusedView.DataSource).ToTable();
                    if (odtGeno == null || !(odtGeno.Rows.Count > 0)) return;

                    // An emptied copy of the bound view's schema receives only the focused row. So
                    // the focused row, not the selection, decides which key is returned.
                    DataTable odtResults = ((DataView)gcGenealogy.FocusedView.DataSource).ToTable();
                    odtResults.Rows.Clear();
                    DevExpress.XtraGrid.Views.Base.ColumnView oFocusedView = (DevExpress.XtraGrid.Views.Base.ColumnView)gcGenealogy.FocusedView;
                    odtResults.ImportRow(oFocusedView.GetDataRow(oFocusedView.FocusedRowHandle));

                    if (odtResults == null && !(odtResults.Rows.Count > 0)) return;
                    if (odtResults != null && odtResults.Rows.Count > 0)
                    {
                        // A DBNull key leaves sGenoKey unchanged instead of storing an empty
                        // string.
                        if (odtResults.Rows[0]["GENO_KEY"] != System.DBNull.Value) sGenoKey = odtResults.Rows[0]["GENO_KEY"].ToString();
                    }
                }

                // Runs whether or not a key was taken, so the caller must check sGenoKey for
                // empty.
                this.Close();
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

        #region Windows Form Designer generated code
        private DevExpress.XtraGrid.Views.Grid.GridView gvGenealogy;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricRouteOnRelease1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ricboPrintSize1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repcboUserRevNo1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riSpinNoOfCopy1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiInternalStatusCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repRemarks1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repAprReqDesc1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ricExpRecvDate1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repInternalStatus1;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSelect;
        /// <summary>
        /// Only gcGenoString is made visible in InitializeComponent. GENO_KEY is still present in
        /// each bound row, which is where btnSelect_Click reads it.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gcGenoKey;
        private DevExpress.XtraGrid.Columns.GridColumn gcGenoString;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Its FocusedView's DataSource is the DataView bound in LoadGenalogies. btnSelect_Click
        /// casts it back to DataView, which assumes that binding has happened.
        /// </summary>
        DevExpress.XtraGrid.GridControl gcGenealogy;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectGenealogy));
            this.gcGenealogy = new DevExpress.XtraGrid.GridControl();
            this.gvGenealogy = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGenoKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGenoString = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ricRouteOnRelease1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ricboPrintSize1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.riSpinNoOfCopy1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repInternalStatus1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repRemarks1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repAprReqDesc1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.ricExpRecvDate1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.repcboUserRevNo1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.rpiInternalStatusCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gcGenealogy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGenealogy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricRouteOnRelease1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricboPrintSize1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSpinNoOfCopy1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInternalStatus1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRemarks1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAprReqDesc1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricExpRecvDate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricExpRecvDate1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repcboUserRevNo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiInternalStatusCode)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcGenealogy
            // 
            this.gcGenealogy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcGenealogy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gcGenealogy.Location = new System.Drawing.Point(0, 0);
            this.gcGenealogy.MainView = this.gvGenealogy;
            this.gcGenealogy.Name = "gcGenealogy";
            this.gcGenealogy.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricRouteOnRelease1,
            this.ricboPrintSize1,
            this.riSpinNoOfCopy1,
            this.repInternalStatus1,
            this.repRemarks1,
            this.repAprReqDesc1,
            this.ricExpRecvDate1,
            this.repcboUserRevNo1,
            this.repositoryItemMemoExEdit1,
            this.rpiInternalStatusCode});
            this.gcGenealogy.Size = new System.Drawing.Size(624, 381);
            this.gcGenealogy.TabIndex = 2;
            this.gcGenealogy.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGenealogy});
            // 
            // gvGenealogy
            // 
            this.gvGenealogy.ActiveFilterEnabled = false;
            this.gvGenealogy.Appearance.FocusedCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.gvGenealogy.Appearance.FocusedCell.ForeColor = System.Drawing.Color.White;
            this.gvGenealogy.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvGenealogy.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvGenealogy.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(106)))), ((int)(((byte)(197)))));
            this.gvGenealogy.Appearance.SelectedRow.ForeColor = System.Drawing.Color.White;
            this.gvGenealogy.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvGenealogy.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvGenealogy.BestFitMaxRowCount = 100;
            this.gvGenealogy.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcGenoKey,
            this.gcGenoString});
            this.gvGenealogy.GridControl = this.gcGenealogy;
            this.gvGenealogy.Name = "gvGenealogy";
            this.gvGenealogy.OptionsCustomization.AllowColumnMoving = false;
            this.gvGenealogy.OptionsCustomization.AllowFilter = false;
            this.gvGenealogy.OptionsFilter.AllowFilterEditor = false;
            this.gvGenealogy.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvGenealogy.OptionsView.ColumnAutoWidth = false;
            this.gvGenealogy.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvGenealogy.OptionsView.ShowGroupPanel = false;
            // 
            // gcGenoKey
            // 
            this.gcGenoKey.Caption = "Geno Key";
            this.gcGenoKey.FieldName = "GENO_KEY";
            this.gcGenoKey.Name = "gcGenoKey";
            // 
            // gcGenoString
            // 
            this.gcGenoString.Caption = "Select an item from the list";
            this.gcGenoString.FieldName = "GENEALOGY_STRING";
            this.gcGenoString.Name = "gcGenoString";
            this.gcGenoString.OptionsColumn.AllowEdit = false;
            this.gcGenoString.OptionsColumn.ReadOnly = true;
            this.gcGenoString.Visible = true;
            this.gcGenoString.VisibleIndex = 0;
            this.gcGenoString.Width = 604;
            // 
            // ricRouteOnRelease1
            // 
            this.ricRouteOnRelease1.AutoHeight = false;
            this.ricRouteOnRelease1.Name = "ricRouteOnRelease1";
            this.ricRouteOnRelease1.ValueChecked = 1;
            this.ricRouteOnRelease1.ValueUnchecked = 0;
            // 
            // ricboPrintSize1
            // 
            this.ricboPrintSize1.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ricboPrintSize1.AutoHeight = false;
            this.ricboPrintSize1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricboPrintSize1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("SHT_DESC", "SHT_DESC")});
            this.ricboPrintSize1.DisplayMember = "SHT_DESC";
            this.ricboPrintSize1.Name = "ricboPrintSize1";
            this.ricboPrintSize1.NullText = "";
            this.ricboPrintSize1.PopupWidth = 100;
            this.ricboPrintSize1.ShowFooter = false;
            this.ricboPrintSize1.ShowHeader = false;
            this.ricboPrintSize1.ValueMember = "PRINT_SIZE";
            // 
            // riSpinNoOfCopy1
            // 
            this.riSpinNoOfCopy1.AutoHeight = false;
            this.riSpinNoOfCopy1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riSpinNoOfCopy1.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.riSpinNoOfCopy1.Name = "riSpinNoOfCopy1";
            // 
            // repInternalStatus1
            // 
            this.repInternalStatus1.AutoHeight = false;
            this.repInternalStatus1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repInternalStatus1.Name = "repInternalStatus1";
            this.repInternalStatus1.NullText = "";
            // 
            // repRemarks1
            // 
            this.repRemarks1.AutoHeight = false;
            this.repRemarks1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repRemarks1.Name = "repRemarks1";
            this.repRemarks1.ShowIcon = false;
            // 
            // repAprReqDesc1
            // 
            this.repAprReqDesc1.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.repAprReqDesc1.AutoHeight = false;
            this.repAprReqDesc1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repAprReqDesc1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("APR_REQ_CODE", "CODE")});
            this.repAprReqDesc1.Name = "repAprReqDesc1";
            this.repAprReqDesc1.NullText = "";
            this.repAprReqDesc1.PopupWidth = 100;
            this.repAprReqDesc1.ShowFooter = false;
            this.repAprReqDesc1.ShowHeader = false;
            // 
            // ricExpRecvDate1
            // 
            this.ricExpRecvDate1.AutoHeight = false;
            this.ricExpRecvDate1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ricExpRecvDate1.DisplayFormat.FormatString = "dd-MM-yyyy HH:mm";
            this.ricExpRecvDate1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ricExpRecvDate1.EditFormat.FormatString = "dd-MM-yyyy HH:mm";
            this.ricExpRecvDate1.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ricExpRecvDate1.Mask.EditMask = "dd-MM-yyyy HH:mm";
            this.ricExpRecvDate1.Name = "ricExpRecvDate1";
            this.ricExpRecvDate1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // repcboUserRevNo1
            // 
            this.repcboUserRevNo1.AutoHeight = false;
            this.repcboUserRevNo1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repcboUserRevNo1.MaxLength = 16;
            this.repcboUserRevNo1.Name = "repcboUserRevNo1";
            // 
            // repositoryItemMemoExEdit1
            // 
            this.repositoryItemMemoExEdit1.AutoHeight = false;
            this.repositoryItemMemoExEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemMemoExEdit1.Name = "repositoryItemMemoExEdit1";
            this.repositoryItemMemoExEdit1.ReadOnly = true;
            this.repositoryItemMemoExEdit1.ShowIcon = false;
            // 
            // rpiInternalStatusCode
            // 
            this.rpiInternalStatusCode.AutoHeight = false;
            this.rpiInternalStatusCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiInternalStatusCode.Name = "rpiInternalStatusCode";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.gcGenealogy);
            this.panel1.Location = new System.Drawing.Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(624, 381);
            this.panel1.TabIndex = 3;
            this.panel2.Location = new System.Drawing.Point(0, 390);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(624, 34);
            this.panel2.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(539, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelect.Location = new System.Drawing.Point(458, 397);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // frmSelectGenealogy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 429);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectGenealogy";
            this.ShowInTaskbar = false;
            this.Text = "Search Genealogy";
            this.Load += new System.EventHandler(this.frmSelectGenealogy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gcGenealogy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvGenealogy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricRouteOnRelease1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricboPrintSize1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSpinNoOfCopy1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repInternalStatus1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repRemarks1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repAprReqDesc1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricExpRecvDate1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricExpRecvDate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repcboUserRevNo1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoExEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiInternalStatusCode)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
