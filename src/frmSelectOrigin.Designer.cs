using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Shared;

namespace Search
{
	partial class frmSelectOrigin
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectOrigin));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grdOrigin = new DevExpress.XtraGrid.GridControl();
            this.gvOrigin = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcChk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcOriginCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOriginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOriginType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiOrgType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridView24 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView25 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView26 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView27 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView28 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView29 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView30 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkSelect = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOrgType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView30)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkSelect);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSelect);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.grdOrigin);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // grdOrigin
            // 
            this.grdOrigin.AllowDrop = true;
            resources.ApplyResources(this.grdOrigin, "grdOrigin");
            this.grdOrigin.MainView = this.gvOrigin;
            this.grdOrigin.Name = "grdOrigin";
            this.grdOrigin.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiOrgType,
            this.rpiChk});
            this.grdOrigin.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvOrigin,
            this.gridView24,
            this.gridView25,
            this.gridView26,
            this.gridView27,
            this.gridView28,
            this.gridView29,
            this.gridView30});
            // 
            // gvOrigin
            // 
            this.gvOrigin.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvOrigin.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.gvOrigin.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvOrigin.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gvOrigin.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
            this.gvOrigin.Appearance.GroupRow.ForeColor = System.Drawing.Color.Blue;
            this.gvOrigin.Appearance.GroupRow.Options.UseBackColor = true;
            this.gvOrigin.Appearance.GroupRow.Options.UseForeColor = true;
            this.gvOrigin.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
            this.gvOrigin.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gvOrigin.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcChk,
            this.gcOriginCode,
            this.gcOriginName,
            this.gcOriginType});
            this.gvOrigin.GridControl = this.grdOrigin;
            this.gvOrigin.GroupCount = 1;
            resources.ApplyResources(this.gvOrigin, "gvOrigin");
            this.gvOrigin.Name = "gvOrigin";
            this.gvOrigin.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvOrigin.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gvOrigin.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvOrigin.OptionsView.ShowAutoFilterRow = true;
            this.gvOrigin.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcOriginType, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gvOrigin.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvOrigin_FocusedRowChanged);
            this.gvOrigin.DoubleClick += new System.EventHandler(this.gvOrigin_DoubleClick);
            // 
            // gcChk
            // 
            resources.ApplyResources(this.gcChk, "gcChk");
            this.gcChk.ColumnEdit = this.rpiChk;
            this.gcChk.FieldName = "SELECTED";
            this.gcChk.Name = "gcChk";
            this.gcChk.OptionsColumn.AllowMove = false;
            this.gcChk.OptionsColumn.AllowSize = false;
            // 
            // rpiChk
            // 
            resources.ApplyResources(this.rpiChk, "rpiChk");
            this.rpiChk.Name = "rpiChk";
            this.rpiChk.ValueChecked = 1;
            this.rpiChk.ValueUnchecked = 0;
            // 
            // gcOriginCode
            // 
            resources.ApplyResources(this.gcOriginCode, "gcOriginCode");
            this.gcOriginCode.FieldName = "ORIGIN_CODE";
            this.gcOriginCode.Name = "gcOriginCode";
            this.gcOriginCode.OptionsColumn.AllowEdit = false;
            this.gcOriginCode.OptionsColumn.ReadOnly = true;
            // 
            // gcOriginName
            // 
            resources.ApplyResources(this.gcOriginName, "gcOriginName");
            this.gcOriginName.FieldName = "ORIGIN_NAME";
            this.gcOriginName.Name = "gcOriginName";
            this.gcOriginName.OptionsColumn.AllowEdit = false;
            this.gcOriginName.OptionsColumn.AllowShowHide = false;
            this.gcOriginName.OptionsColumn.ReadOnly = true;
            this.gcOriginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcOriginType
            // 
            resources.ApplyResources(this.gcOriginType, "gcOriginType");
            this.gcOriginType.ColumnEdit = this.rpiOrgType;
            this.gcOriginType.FieldName = "ORIGIN";
            this.gcOriginType.Name = "gcOriginType";
            this.gcOriginType.OptionsColumn.AllowEdit = false;
            this.gcOriginType.OptionsColumn.AllowMove = false;
            this.gcOriginType.OptionsColumn.AllowShowHide = false;
            this.gcOriginType.OptionsColumn.ReadOnly = true;
            this.gcOriginType.OptionsColumn.ShowInCustomizationForm = false;
            this.gcOriginType.OptionsFilter.AllowAutoFilter = false;
            this.gcOriginType.OptionsFilter.AllowFilter = false;
            this.gcOriginType.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gcOriginType.OptionsFilter.ImmediateUpdatePopupDateFilterOnCheck = DevExpress.Utils.DefaultBoolean.True;
            // 
            // rpiOrgType
            // 
            resources.ApplyResources(this.rpiOrgType, "rpiOrgType");
            this.rpiOrgType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiOrgType.Buttons"))))});
            this.rpiOrgType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiOrgType.Items"), resources.GetObject("rpiOrgType.Items1"), ((int)(resources.GetObject("rpiOrgType.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiOrgType.Items3"), resources.GetObject("rpiOrgType.Items4"), ((int)(resources.GetObject("rpiOrgType.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiOrgType.Items6"), resources.GetObject("rpiOrgType.Items7"), ((int)(resources.GetObject("rpiOrgType.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiOrgType.Items9"), resources.GetObject("rpiOrgType.Items10"), ((int)(resources.GetObject("rpiOrgType.Items11"))))});
            this.rpiOrgType.Name = "rpiOrgType";
            // 
            // gridView24
            // 
            this.gridView24.GridControl = this.grdOrigin;
            this.gridView24.Name = "gridView24";
            // 
            // gridView25
            // 
            this.gridView25.GridControl = this.grdOrigin;
            this.gridView25.Name = "gridView25";
            // 
            // gridView26
            // 
            this.gridView26.GridControl = this.grdOrigin;
            this.gridView26.Name = "gridView26";
            // 
            // gridView27
            // 
            this.gridView27.GridControl = this.grdOrigin;
            this.gridView27.Name = "gridView27";
            // 
            // gridView28
            // 
            this.gridView28.GridControl = this.grdOrigin;
            this.gridView28.Name = "gridView28";
            // 
            // gridView29
            // 
            this.gridView29.GridControl = this.grdOrigin;
            this.gridView29.Name = "gridView29";
            // 
            // gridView30
            // 
            this.gridView30.GridControl = this.grdOrigin;
            this.gridView30.Name = "gridView30";
            // 
            // chkSelect
            // 
            resources.ApplyResources(this.chkSelect, "chkSelect");
            this.chkSelect.Name = "chkSelect";
            this.chkSelect.UseVisualStyleBackColor = true;
            this.chkSelect.CheckStateChanged += new System.EventHandler(this.chkSelect_CheckStateChanged);
            // 
            // frmSelectOrigin
            // 
            this.AcceptButton = this.btnSelect;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectOrigin";
            this.Load += new System.EventHandler(this.frmSelectOrigin_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiOrgType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView30)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraGrid.GridControl grdOrigin;
        private DevExpress.XtraGrid.Views.Grid.GridView gvOrigin;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginName;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginType;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView24;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView25;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView26;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView27;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView28;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView29;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView30;

        private DevExpress.XtraGrid.Columns.GridColumn gcOriginCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiOrgType;
        private DevExpress.XtraGrid.Columns.GridColumn gcChk;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChk;
        private System.Windows.Forms.CheckBox chkSelect;
	}
}
