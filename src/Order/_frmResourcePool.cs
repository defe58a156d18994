/*
 * Builds a fixed-size dialog with two DevExpress tree lists side by side: read-only, multi-select
 * user groups on the left bound to GROUP_DESC, and users on the right. InitializeComponent creates
 * and lays out every control, and wires the form's Load and the Cancel button's Click to handlers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

//Columns name to be used in the order panel
//GROUP_CODE
//GROUP_DESC

namespace Order
{
	public class _frmResourcePool : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnExit;
		private DevExpress.XtraTreeList.TreeList xtlGroup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
		private DevExpress.XtraTreeList.TreeList xtlUsers;
		/// <summary>
		/// ICHECK is the only editable column in xtlUsers, because the login and user name columns
		/// set AllowEdit to false.
		/// </summary>
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcChk;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNewLoginName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcNewUserName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label22;
		private System.ComponentModel.Container components = null;

		public _frmResourcePool()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmResourcePool));
			this.btnExit = new System.Windows.Forms.Button();
			this.xtlGroup = new DevExpress.XtraTreeList.TreeList();
			this.tlcGroupCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.xtlUsers = new DevExpress.XtraTreeList.TreeList();
			this.tlcChk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcNewLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcNewUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.label1 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).BeginInit();
			this.SuspendLayout();
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(494, 433);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 23);
			this.btnExit.TabIndex = 2;
			this.btnExit.Text = "&Cancel";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// xtlGroup
			// 
			this.xtlGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGroupCode,
            this.tlcGroupName});
			this.xtlGroup.Location = new System.Drawing.Point(13, 28);
			this.xtlGroup.Name = "xtlGroup";
			this.xtlGroup.OptionsBehavior.Editable = false;
			this.xtlGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlGroup.OptionsSelection.MultiSelect = true;
			this.xtlGroup.OptionsView.ShowFocusedFrame = false;
			this.xtlGroup.OptionsView.ShowRoot = false;
			this.xtlGroup.Size = new System.Drawing.Size(273, 399);
			this.xtlGroup.TabIndex = 0;
			// 
			// tlcGroupCode
			// 
			this.tlcGroupCode.Caption = "Grop Code";
			this.tlcGroupCode.FieldName = "GROUP_CODE";
			this.tlcGroupCode.Name = "tlcGroupCode";
			// 
			// tlcGroupName
			// 
			this.tlcGroupName.Caption = "Group Name";
			this.tlcGroupName.FieldName = "GROUP_DESC";
			this.tlcGroupName.Name = "tlcGroupName";
			this.tlcGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcGroupName.VisibleIndex = 0;
			// 
			// xtlUsers
			// 
			this.xtlUsers.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcChk,
            this.tlcNewLoginName,
            this.tlcNewUserName});
			this.xtlUsers.Location = new System.Drawing.Point(292, 28);
			this.xtlUsers.Name = "xtlUsers";
			this.xtlUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlUsers.OptionsSelection.MultiSelect = true;
			this.xtlUsers.OptionsView.ShowFocusedFrame = false;
			this.xtlUsers.OptionsView.ShowRoot = false;
			this.xtlUsers.Size = new System.Drawing.Size(290, 399);
			this.xtlUsers.TabIndex = 1;
			// 
			// tlcChk
			// 
			this.tlcChk.FieldName = "ICHECK";
			this.tlcChk.Name = "tlcChk";
			this.tlcChk.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcChk.VisibleIndex = 0;
			this.tlcChk.Width = 30;
			// 
			// tlcNewLoginName
			// 
			this.tlcNewLoginName.Caption = "Login Name";
			this.tlcNewLoginName.FieldName = "LOGIN_NAME";
			this.tlcNewLoginName.Name = "tlcNewLoginName";
			this.tlcNewLoginName.OptionsColumn.AllowEdit = false;
			this.tlcNewLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcNewLoginName.VisibleIndex = 1;
			this.tlcNewLoginName.Width = 81;
			// 
			// tlcNewUserName
			// 
			this.tlcNewUserName.Caption = "User Name";
			this.tlcNewUserName.FieldName = "USER_NAME";
			this.tlcNewUserName.Name = "tlcNewUserName";
			this.tlcNewUserName.OptionsColumn.AllowEdit = false;
			this.tlcNewUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcNewUserName.VisibleIndex = 2;
			this.tlcNewUserName.Width = 145;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(289, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(289, 16);
			this.label1.TabIndex = 12;
			this.label1.Text = "Users available in selected group (Check to select a user) ";
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(12, 9);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(274, 16);
			this.label22.TabIndex = 13;
			this.label22.Text = "Available user groups (Click on a user group to select)";
			// 
			// frmResourcePool
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(594, 468);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.xtlUsers);
			this.Controls.Add(this.xtlGroup);
			this.Controls.Add(this.btnExit);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmResourcePool";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Order User Group";
			this.Load += new System.EventHandler(this.frmResourcePool_Load);
			((System.ComponentModel.ISupportInitialize)(this.xtlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtlUsers)).EndInit();
			this.ResumeLayout(false);

		}

		private void frmResourcePool_Load(object sender, System.EventArgs e)
		{

		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
		}

	}
}
