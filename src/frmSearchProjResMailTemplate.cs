/*
 * Shows a picker dialog for mail templates of category 5. On load it queries TRANS_MAIL_TMPL_MSTR
 * and binds the rows to the grid. A double-click or button2 copies the first selected row's CODE
 * and TRANS_MAIL_TMPL_ID into the public fields and hides the form, so the caller can still read
 * those fields. Escape and button1 hide the form without touching the fields. Loading and
 * selecting go through oTools, so only the constructor that takes roTools gives a form that can
 * load.
 */
#pragma warning disable 1591
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using DevExpress.XtraEditors;

namespace Search
{
	public class frmSearchProjResMailTemplate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private Shared.Tools oTools;
		private DevExpress.XtraGrid.GridControl gcMailTemplate;
		private DevExpress.XtraGrid.Views.Grid.GridView gvMailTemplate;
		private DevExpress.XtraGrid.Columns.GridColumn gcTemplateID;
		private DevExpress.XtraGrid.Columns.GridColumn gcCode;
		private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
		private DataSet oDs1 = null;
		/// <summary>
		/// Result fields: these stay empty and -1 if the user cancels or nothing is selected.
		/// </summary>
		public string sTemplateCode = string.Empty;
		public int iTemplateID = -1;

		private System.ComponentModel.Container components = null;

		public frmSearchProjResMailTemplate()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmSearchProjResMailTemplate(ref Shared.Tools roTools)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Needed by load, select and error logging; the parameterless constructor leaves this
			// null.
			this.oTools = roTools;

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchProjResMailTemplate));
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.gcMailTemplate = new DevExpress.XtraGrid.GridControl();
			this.gvMailTemplate = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcTemplateID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.gcMailTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMailTemplate)).BeginInit();
			this.SuspendLayout();
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Name = "button2";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// gcMailTemplate
			// 
			resources.ApplyResources(this.gcMailTemplate, "gcMailTemplate");
			this.gcMailTemplate.MainView = this.gvMailTemplate;
			this.gcMailTemplate.Name = "gcMailTemplate";
			this.gcMailTemplate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMailTemplate});
			this.gcMailTemplate.DoubleClick += new System.EventHandler(this.gcMailTemplate_DoubleClick);
			// 
			// gvMailTemplate
			// 
			this.gvMailTemplate.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcTemplateID,
            this.gcCode,
            this.gcDescription});
			this.gvMailTemplate.GridControl = this.gcMailTemplate;
			resources.ApplyResources(this.gvMailTemplate, "gvMailTemplate");
			this.gvMailTemplate.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gvMailTemplate.GroupSummary"))), resources.GetString("gvMailTemplate.GroupSummary1"), ((DevExpress.XtraGrid.Columns.GridColumn)(resources.GetObject("gvMailTemplate.GroupSummary2"))), resources.GetString("gvMailTemplate.GroupSummary3"))});
			this.gvMailTemplate.Name = "gvMailTemplate";
			this.gvMailTemplate.OptionsMenu.EnableFooterMenu = false;
			this.gvMailTemplate.OptionsMenu.EnableGroupPanelMenu = false;
			this.gvMailTemplate.OptionsMenu.ShowGroupSummaryEditorItem = true;
			this.gvMailTemplate.OptionsView.ColumnAutoWidth = false;
			this.gvMailTemplate.OptionsView.ShowAutoFilterRow = true;
			this.gvMailTemplate.OptionsView.ShowGroupPanel = false;
			this.gvMailTemplate.ScrollStyle = ScrollStyleFlags.None;
			this.gvMailTemplate.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcTemplateID, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcCode, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// gcTemplateID
			// 
			resources.ApplyResources(this.gcTemplateID, "gcTemplateID");
			this.gcTemplateID.FieldName = "TRANS_MAIL_TMPL_ID";
			this.gcTemplateID.Name = "gcTemplateID";
			this.gcTemplateID.OptionsColumn.AllowEdit = false;
			this.gcTemplateID.OptionsColumn.AllowFocus = false;
			this.gcTemplateID.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			// 
			// gcCode
			// 
			resources.ApplyResources(this.gcCode, "gcCode");
			this.gcCode.FieldName = "CODE";
			this.gcCode.Name = "gcCode";
			this.gcCode.OptionsColumn.AllowEdit = false;
			this.gcCode.OptionsColumn.AllowFocus = false;
			this.gcCode.OptionsColumn.AllowMove = false;
			this.gcCode.OptionsColumn.AllowShowHide = false;
			this.gcCode.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			// 
			// gcDescription
			// 
			resources.ApplyResources(this.gcDescription, "gcDescription");
			this.gcDescription.FieldName = "DESCRIPTION";
			this.gcDescription.Name = "gcDescription";
			this.gcDescription.OptionsColumn.AllowEdit = false;
			this.gcDescription.OptionsColumn.AllowFocus = false;
			this.gcDescription.OptionsColumn.AllowMove = false;
			this.gcDescription.OptionsColumn.AllowShowHide = false;
			// 
			// frmSearchProjResMailTemplate
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.gcMailTemplate);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSearchProjResMailTemplate";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmSearchProjResMailTemplate_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchProjResMailTemplate_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.gcMailTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvMailTemplate)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		

		private void button2_Click(object sender, System.EventArgs e)
		{
			try
			{
				SelectTemplate();
			}
			catch{}
		}

		private void SelectTemplate()
		{
			DataTable oTable = new DataTable();
			try
			{
				GridView oGridView = null;
				int[] arrSelRows = new int[100];
				string sMsg = string.Empty;

				oGridView = (GridView) this.gcMailTemplate.FocusedView;
				if (oGridView == null) return;

				// Returns the row handles of the selection; the preallocated array is simply
				// replaced.
				arrSelRows = (this.gcMailTemplate.FocusedView as ColumnView).GetSelectedRows();

				// With no selection it returns without hiding the form or changing the result
				// fields.
				if (arrSelRows == null || arrSelRows.Length == 0) { sMsg = WMsg.MsgManager.GetMessage("M_6700"); return; }

				if (arrSelRows.Length != 0)
				{
					// ToTable copies the bound view's schema; clearing the rows then leaves an
					// empty table with the same columns to import the selected rows into.
					oTable = ((DataView)this.gcMailTemplate.FocusedView.DataSource).ToTable();
					oTable.Rows.Clear();
					for (int i = 0; i < arrSelRows.Length; i++)
					{
						try
						{
							// A row that fails to import is skipped rather than aborting the
							// selection.
							oTable.ImportRow(((GridView)this.gcMailTemplate.FocusedView).GetDataRow(arrSelRows[i]));
						}
						catch { }
					}
				}

				oTable.AcceptChanges();

				if (oTable != null && oTable.Rows.Count > 0)
				{
					// Only the first imported row is used, so with several rows selected the rest
					// are ignored.
					sTemplateCode = oTable.Rows[0]["CODE"].ToString();
					iTemplateID = oTools.ConvertToInt(oTable.Rows[0]["TRANS_MAIL_TMPL_ID"].ToString());
				}

				// Hide rather than Close keeps the form alive so the caller can read sTemplateCode
				// and iTemplateID.
				this.Hide();
			}
			catch (Exception exp)
			{
				try { oTools.ErrorLog(exp.ToString(), exp.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace); }
				catch { }
				if (exp.Message.ToString().Trim().Length > 0) System.Windows.Forms.MessageBox.Show(exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}

		private void frmSearchProjResMailTemplate_Load(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				 GetProjResTemplate();
			}
			catch{}
		}

		private void GetProjResTemplate()
		{
			string sErrMsg = "";
			string[] objTaskSql = new string[1];

			oTools.Msg("Searching...");
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			try
			{
				objTaskSql[0] = "*,SELECT " +
								" TRANS_MAIL_TMPL_ID,CODE,DESCRIPTION " +
								" FROM TRANS_MAIL_TMPL_MSTR WHERE CATEGORY=5";
				

				// The grid is bound only when GetData returns 1 and the first table has rows;
				// otherwise it stays empty.
				if ((oTools.GetData(oTools.Native, objTaskSql, ref oDs1, ref sErrMsg)) == 1)
				{
					if (oDs1 != null && oDs1.Tables.Count > 0 && oDs1.Tables[0].Rows.Count > 0)
					{
						// Binds the DefaultView, which SelectTemplate later casts back to
						// DataView.
						gcMailTemplate.DataSource = oDs1.Tables[0].DefaultView;
					}
				}
			}
			catch (Exception exp)
			{
				try { oTools.ErrorLog(exp.ToString(), exp.Message, "GetProjResTemplate", this.Name, "Search"); }
				catch { }
				System.Windows.Forms.MessageBox.Show(exp.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			// Runs after both success and failure, because the catch above does not rethrow.
			oTools.Msg();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void frmSearchProjResMailTemplate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is set, so the form sees Escape even while the grid has focus.
			if (e.KeyCode == Keys.Escape)
			{
				this.Hide();
			}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			this.Hide();	
		}

		private void gcMailTemplate_DoubleClick(object sender, System.EventArgs e)
		{
			// Same selection as button2, but without the extra outer catch.
			SelectTemplate();
		}

	}
}
