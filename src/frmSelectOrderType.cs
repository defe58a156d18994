/*
 * Lets the user pick one or more order types from ORDER_TYPE_MSTR in a DevExpress TreeList and
 * hands the chosen rows back through the public coDs DataSet. On Load the form localizes itself,
 * queries the table into oDs and binds the tree to that table's DefaultView. Typing filters the
 * loaded rows locally, while Enter, Search or Clear query the database again. In multi mode
 * (bForMultySearch) a check column ICHK and a select-all box are shown, and IDs in sSelectedID
 * start checked. Select or a double-click runs SelectOrderType to fill coDs, then the form hides
 * with DialogResult OK for the caller to read coDs.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using Shared;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using WMsg;

#nullable disable
namespace Search
{
  public class frmSelectOrderType : Form
  {
    /// <summary>
    /// Result set built by SelectOrderType as a Clone of oDs (same columns) holding only the chosen
    /// rows; read it after DialogResult is OK.
    /// </summary>
    public DataSet coDs;
    /// <summary>
    /// When 1, SearchOrderType also leaves out order types whose ID already appears in
    /// WBS_HEADER_MST.
    /// </summary>
    public int iForWBSMaster = 0;
    /// <summary>
    /// True shows the ICHK check column and chkSelAll and makes SelectOrderType return checked rows
    /// instead of highlighted ones.
    /// </summary>
    public bool bForMultySearch = false;
    private TextBox txtType;
    private Label label1;
    private Button btnSelect;
    private Button btnSearch;
    private Button btnCancel;
    private TreeList xtlOrderType;
    private TreeListColumn tlcCode;
    private TreeListColumn tlcType;
    private Button btnClear;
    private IContainer components;
    /// <summary>
    /// Arguments of the last MouseDown on the tree; MouseUp uses its position and click count for
    /// the double-click test.
    /// </summary>
    private MouseEventArgs oMEA;
    private Tools oTools;
    /// <summary>
    /// Latest query result; table 0 is bound to the tree, carries the ICHK flags and gets
    /// ORDER_TYPE_ID as primary key.
    /// </summary>
    private DataSet oDs;
    private ToolStrip TS_ProjectType;
    private ToolStripButton tsbtnSearch;
    private ToolStripButton tsbtnSelect;
    private ToolStripButton toolStripButton3;
    private ToolStripButton tsbtnClear;
    private ToolStripButton tsbtnCancel;
    private Panel pnlBasic;
    private GroupBox gboPartGroup;
    private Panel pnlProjectTypeDetails;
    private TreeListColumn tlcICHK;
    private RepositoryItemCheckEdit repICHK;
    private CheckBox chkSelAll;
    /// <summary>
    /// Set to false only by the double-click path so SelectOrderType can fall back to the
    /// highlighted row; SelectOrderType sets it back to true when it finishes.
    /// </summary>
    private bool bFromSelectClick = true;
    /// <summary>
    /// Text placed inside a DataTable.Select "ORDER_TYPE_ID IN (...)" filter, so it must be a valid
    /// list such as "3,7"; empty means nothing starts checked.
    /// </summary>
    public string sSelectedID = string.Empty;

    /// <summary>
    /// Only builds the controls and sets no Tools instance.
    /// </summary>
    public frmSelectOrderType()
    {
      this.InitializeComponent();
    }

    public frmSelectOrderType(ref Tools roTools)
    {
      this.InitializeComponent();
      this.oTools = roTools;
    }

    /// <summary>
    /// The ref parameters are only read; nothing is written back to the caller's variables.
    /// </summary>
    public frmSelectOrderType(ref Tools roTools, ref string rsSelectedID, ref bool rbFormReport)
    {
      this.InitializeComponent();
      this.oTools = roTools;
      this.bForMultySearch = rbFormReport;
      this.sSelectedID = rsSelectedID;
    }

    /// <summary>
    /// Designer layout. The check editor maps checked to 1 and unchecked to 0, matching the integer
    /// ICHK column the query returns.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (frmSelectOrderType));
      this.txtType = new TextBox();
      this.label1 = new Label();
      this.btnSelect = new Button();
      this.btnSearch = new Button();
      this.btnCancel = new Button();
      this.xtlOrderType = new TreeList();
      this.tlcICHK = new TreeListColumn();
      this.repICHK = new RepositoryItemCheckEdit();
      this.tlcCode = new TreeListColumn();
      this.tlcType = new TreeListColumn();
      this.btnClear = new Button();
      this.TS_ProjectType = new ToolStrip();
      this.tsbtnSearch = new ToolStripButton();
      this.tsbtnClear = new ToolStripButton();
      this.tsbtnSelect = new ToolStripButton();
      this.toolStripButton3 = new ToolStripButton();
      this.tsbtnCancel = new ToolStripButton();
      this.pnlBasic = new Panel();
      this.gboPartGroup = new GroupBox();
      this.pnlProjectTypeDetails = new Panel();
      this.chkSelAll = new CheckBox();
      ((ISupportInitialize) this.xtlOrderType).BeginInit();
      ((ISupportInitialize) this.repICHK).BeginInit();
      this.TS_ProjectType.SuspendLayout();
      this.pnlBasic.SuspendLayout();
      this.gboPartGroup.SuspendLayout();
      this.pnlProjectTypeDetails.SuspendLayout();
      this.SuspendLayout();
      componentResourceManager.ApplyResources((object) this.txtType, "txtType");
      this.txtType.Name = "txtType";
      this.txtType.TextChanged += new EventHandler(this.txtType_TextChanged);
      this.txtType.KeyDown += new KeyEventHandler(this.Trap_KeyDown);
      componentResourceManager.ApplyResources((object) this.label1, "label1");
      this.label1.Name = "label1";
      componentResourceManager.ApplyResources((object) this.btnSelect, "btnSelect");
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
      componentResourceManager.ApplyResources((object) this.btnSearch, "btnSearch");
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
      componentResourceManager.ApplyResources((object) this.btnCancel, "btnCancel");
      this.btnCancel.Name = "btnCancel";
      this.xtlOrderType.Columns.AddRange(new TreeListColumn[3]
      {
        this.tlcICHK,
        this.tlcCode,
        this.tlcType
      });
      componentResourceManager.ApplyResources((object) this.xtlOrderType, "xtlOrderType");
      this.xtlOrderType.Name = "xtlOrderType";
      this.xtlOrderType.OptionsMenu.EnableColumnMenu = false;
      this.xtlOrderType.OptionsMenu.EnableFooterMenu = false;
      this.xtlOrderType.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.xtlOrderType.OptionsView.ShowRoot = false;
      this.xtlOrderType.RepositoryItems.AddRange(new RepositoryItem[1]
      {
        (RepositoryItem) this.repICHK
      });
      this.xtlOrderType.SelectionChanged += new EventHandler(this.xtlOrderType_SelectionChanged);
      this.xtlOrderType.MouseDown += new MouseEventHandler(this.xtlOrderType_MouseDown);
      this.xtlOrderType.MouseUp += new MouseEventHandler(this.xtlOrderType_MouseUp);
      componentResourceManager.ApplyResources((object) this.tlcICHK, "tlcICHK");
      this.tlcICHK.ColumnEdit = (RepositoryItem) this.repICHK;
      this.tlcICHK.FieldName = "ICHK";
      this.tlcICHK.Name = "tlcICHK";
      this.tlcICHK.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.tlcICHK.OptionsColumn.ShowInCustomizationForm = false;
      componentResourceManager.ApplyResources((object) this.repICHK, "repICHK");
      this.repICHK.Name = "repICHK";
      this.repICHK.ValueChecked = (object) 1;
      this.repICHK.ValueUnchecked = (object) 0;
      this.repICHK.CheckStateChanged += new EventHandler(this.repICHK_CheckStateChanged);
      componentResourceManager.ApplyResources((object) this.tlcCode, "tlcCode");
      this.tlcCode.FieldName = "ORDER_TYPE_ID";
      this.tlcCode.Name = "tlcCode";
      this.tlcCode.OptionsColumn.AllowEdit = false;
      this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
      componentResourceManager.ApplyResources((object) this.tlcType, "tlcType");
      this.tlcType.FieldName = "ORDER_TYPE_DESC";
      this.tlcType.Name = "tlcType";
      this.tlcType.OptionsColumn.AllowEdit = false;
      this.tlcType.OptionsColumn.AllowMoveToCustomizationForm = false;
      this.tlcType.OptionsColumn.ShowInCustomizationForm = false;
      componentResourceManager.ApplyResources((object) this.btnClear, "btnClear");
      this.btnClear.Name = "btnClear";
      this.btnClear.Click += new EventHandler(this.btnClear_Click);
      this.TS_ProjectType.Items.AddRange(new ToolStripItem[5]
      {
        (ToolStripItem) this.tsbtnSearch,
        (ToolStripItem) this.tsbtnClear,
        (ToolStripItem) this.tsbtnSelect,
        (ToolStripItem) this.toolStripButton3,
        (ToolStripItem) this.tsbtnCancel
      });
      componentResourceManager.ApplyResources((object) this.TS_ProjectType, "TS_ProjectType");
      this.TS_ProjectType.Name = "TS_ProjectType";
      this.TS_ProjectType.TabStop = true;
      componentResourceManager.ApplyResources((object) this.tsbtnSearch, "tsbtnSearch");
      this.tsbtnSearch.Name = "tsbtnSearch";
      this.tsbtnSearch.Click += new EventHandler(this.tsbtnSearch_Click);
      componentResourceManager.ApplyResources((object) this.tsbtnClear, "tsbtnClear");
      this.tsbtnClear.Name = "tsbtnClear";
      this.tsbtnClear.Click += new EventHandler(this.tsbtnClear_Click);
      componentResourceManager.ApplyResources((object) this.tsbtnSelect, "tsbtnSelect");
      this.tsbtnSelect.Name = "tsbtnSelect";
      this.tsbtnSelect.Click += new EventHandler(this.tsbtnSelect_Click);
      this.toolStripButton3.DisplayStyle = ToolStripItemDisplayStyle.Image;
      componentResourceManager.ApplyResources((object) this.toolStripButton3, "toolStripButton3");
      this.toolStripButton3.Name = "toolStripButton3";
      componentResourceManager.ApplyResources((object) this.tsbtnCancel, "tsbtnCancel");
      this.tsbtnCancel.Name = "tsbtnCancel";
      this.tsbtnCancel.Click += new EventHandler(this.tsbtnCancel_Click);
      this.pnlBasic.Controls.Add((Control) this.gboPartGroup);
      componentResourceManager.ApplyResources((object) this.pnlBasic, "pnlBasic");
      this.pnlBasic.Name = "pnlBasic";
      this.gboPartGroup.Controls.Add((Control) this.txtType);
      this.gboPartGroup.Controls.Add((Control) this.label1);
      componentResourceManager.ApplyResources((object) this.gboPartGroup, "gboPartGroup");
      this.gboPartGroup.Name = "gboPartGroup";
      this.gboPartGroup.TabStop = false;
      this.pnlProjectTypeDetails.Controls.Add((Control) this.chkSelAll);
      this.pnlProjectTypeDetails.Controls.Add((Control) this.xtlOrderType);
      componentResourceManager.ApplyResources((object) this.pnlProjectTypeDetails, "pnlProjectTypeDetails");
      this.pnlProjectTypeDetails.Name = "pnlProjectTypeDetails";
      componentResourceManager.ApplyResources((object) this.chkSelAll, "chkSelAll");
      this.chkSelAll.Name = "chkSelAll";
      this.chkSelAll.UseVisualStyleBackColor = true;
      this.chkSelAll.CheckStateChanged += new EventHandler(this.chkSelAll_CheckStateChanged);
      componentResourceManager.ApplyResources((object) this, "$this");
      this.Controls.Add((Control) this.pnlProjectTypeDetails);
      this.Controls.Add((Control) this.pnlBasic);
      this.Controls.Add((Control) this.TS_ProjectType);
      this.Controls.Add((Control) this.btnClear);
      this.Controls.Add((Control) this.btnSelect);
      this.Controls.Add((Control) this.btnSearch);
      this.Controls.Add((Control) this.btnCancel);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = nameof (frmSelectOrderType);
      this.ShowInTaskbar = false;
      this.Load += new EventHandler(this.frmSelectOrderType_Load);
      this.KeyDown += new KeyEventHandler(this.frmSelectOrderType_KeyDown);
      ((ISupportInitialize) this.xtlOrderType).EndInit();
      ((ISupportInitialize) this.repICHK).EndInit();
      this.TS_ProjectType.ResumeLayout(false);
      this.TS_ProjectType.PerformLayout();
      this.pnlBasic.ResumeLayout(false);
      this.gboPartGroup.ResumeLayout(false);
      this.gboPartGroup.PerformLayout();
      this.pnlProjectTypeDetails.ResumeLayout(false);
      this.pnlProjectTypeDetails.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private void SearchOrderType()
    {
      // Result code from GetData; SearchOrderType treats only 1 as success.
      int e = -1;
      string rsErrorMsg = "";
      string[] rsSQLs = new string[1];
      Cursor.Current = Cursors.WaitCursor;
      // ICHK is produced by the query as 0, so every row starts unchecked before any pre-checking.
      rsSQLs[0] = "*, SELECT 0 as ICHK,  ORDER_TYPE_ID, ORDER_TYPE_DESC FROM   ORDER_TYPE_MSTR  WHERE ORDER_TYPE_ID <> -999 ";
      if (this.oTools.DB_Type == Enumerators.ControlData.DatabaseType.MSAccess)
      {
        // Prefix match on the description. On Access the text goes in as typed, while on SQL
        // Server both sides are uppercased; for example "ab" adds "And UPPER(ORDER_TYPE_DESC) like
        // N'AB%'". Trim is used only for the emptiness test; untrimmed text goes into the SQL.
        if (!this.txtType.Text.ToString().Trim().Equals(""))
          rsSQLs[0] = rsSQLs[0] + "And ORDER_TYPE_DESC like  N'" + this.oTools.CompileSQL(this.txtType.Text.ToString()) + "%' ";
      }
      else if (this.oTools.DB_Type == Enumerators.ControlData.DatabaseType.MSSqlServer && !this.txtType.Text.ToString().Trim().Equals(""))
        rsSQLs[0] = rsSQLs[0] + "And UPPER(ORDER_TYPE_DESC) like  N'" + this.oTools.CompileSQL(this.txtType.Text.ToString().ToUpper()) + "%' ";
      if (this.iForWBSMaster == 1)
        rsSQLs[0] += " AND ORDER_TYPE_ID NOT IN (select ORDER_TYPE_ID FROM WBS_HEADER_MST)";
      try
      {
        // oDs is passed by ref and filled by GetData; on failure rsErrorMsg carries the text shown
        // below.
        e = this.oTools.GetData(this.oTools.Native, rsSQLs, ref this.oDs, ref rsErrorMsg);
        if (e != 1)
        {
          int num1 = (int) MessageBox.Show(rsErrorMsg, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          if (this.oDs.Tables[0].Rows.Count == 0)
            this.tsbtnSelect.Enabled = false;
          if (this.oDs.Tables[0].Rows.Count > 0)
            this.tsbtnSelect.Enabled = true;
          // Pre-checks rows listed in sSelectedID. chkSelAll then mirrors the result, unchecked if
          // any row is still 0. Its handler is detached while setting it, since that handler would
          // otherwise overwrite ICHK on every row.
          if (!this.sSelectedID.Equals(string.Empty))
          {
            DataRow[] dataRowArray = this.oDs.Tables[0].Select("ORDER_TYPE_ID IN (" + this.sSelectedID + ")");
            if (dataRowArray.Length != 0)
            {
              foreach (DataRow dataRow in dataRowArray)
                dataRow["ICHK"] = (object) 1;
            }
            if (this.oDs.Tables[0].Select("ICHK=0").Length != 0)
            {
              this.chkSelAll.CheckStateChanged -= new EventHandler(this.chkSelAll_CheckStateChanged);
              this.chkSelAll.CheckState = CheckState.Unchecked;
              this.chkSelAll.CheckStateChanged += new EventHandler(this.chkSelAll_CheckStateChanged);
            }
            else
            {
              this.chkSelAll.CheckStateChanged -= new EventHandler(this.chkSelAll_CheckStateChanged);
              this.chkSelAll.CheckState = CheckState.Checked;
              this.chkSelAll.CheckStateChanged += new EventHandler(this.chkSelAll_CheckStateChanged);
            }
          }
          // Commits the pre-check edits so every row is in the Unchanged state before binding.
          this.oDs.AcceptChanges();
          this.xtlOrderType.KeyFieldName = "ORDER_TYPE_Id";
          // The primary key is what lets Rows.Find in SelectOrderType locate rows by
          // ORDER_TYPE_ID.
          this.oDs.Tables[0].PrimaryKey = new DataColumn[1]
          {
            this.oDs.Tables[0].Columns["ORDER_TYPE_ID"]
          };
          // Binding to DefaultView lets the RowFilter set in txtType_TextChanged narrow the tree
          // without another query.
          this.xtlOrderType.DataSource = (object) this.oDs.Tables[0].DefaultView;
          // Selecting the first node leaves Selection non-empty, which tsbtnSelect_Click requires.
          if (this.xtlOrderType.Nodes.Count > 0)
            this.xtlOrderType.Nodes.FirstNode.Selected = true;
        }
      }
      catch (Exception ex)
      {
        // Failures are shown, then logged; an error while logging is ignored.
        int num = (int) MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        try
        {
          this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
        }
        catch
        {
        }
      }
      this.oTools.Msg();
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Copies the chosen rows into a fresh clone of oDs. In multi mode checked rows (ICHK=1) are
    /// merged. If none are checked and the call came from a double-click, the highlighted row is
    /// used instead, and with nothing highlighted a message is shown. In single mode every
    /// highlighted node's row is imported, looked up by primary key.
    /// </summary>
    private void SelectOrderType()
    {
      DataRow[] dataRowArray = (DataRow[]) null;
      try
      {
        try
        {
          if (this.oDs != null && this.oDs.Tables.Count > 0 && this.oDs.Tables[0].Rows.Count > 0)
            dataRowArray = this.oDs.Tables[0].Select("ICHK=1");
          this.coDs = this.oDs.Clone();
          if (this.bForMultySearch)
          {
            if (dataRowArray.Length != 0)
            {
              this.coDs.Merge(dataRowArray);
              this.coDs.AcceptChanges();
            }
            else
            {
              // From the toolbar (bFromSelectClick true) with nothing checked, neither branch runs
              // and coDs stays an empty clone.
              if (!this.bFromSelectClick && this.xtlOrderType.Selection.Count == 0)
              {
                int num = (int) MessageBox.Show(this.oTools.GetMessage(MsgManager.GetMessage("M_3325"), 1500077, true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
              }
              if (!this.bFromSelectClick && this.xtlOrderType.Selection.Count > 0)
              {
                DataRow row = this.oDs.Tables[0].Rows.Find((object) this.xtlOrderType.Selection[0]["ORDER_TYPE_ID"].ToString());
                if (row == null)
                  return;
                this.coDs.Tables[0].ImportRow(row);
              }
            }
          }
          else
          {
            if (!this.bForMultySearch)
            {
              if (this.xtlOrderType.Selection.Count == 0)
              {
                int num = (int) MessageBox.Show(this.oTools.GetMessage(MsgManager.GetMessage("M_3325"), 1500077, true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
              }
              else
              {
                // Re-clones so coDs holds only rows imported in this pass.
                this.coDs = this.oDs.Clone();
                foreach (TreeListNode treeListNode in this.xtlOrderType.Selection)
                {
                  DataRow row = this.oDs.Tables[0].Rows.Find((object) treeListNode["ORDER_TYPE_ID"].ToString());
                  if (row != null)
                    this.coDs.Tables[0].ImportRow(row);
                }
              }
            }
          }
          this.coDs.AcceptChanges();
        }
        catch (Exception ex)
        {
          int num = (int) MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          try
          {
            this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
          }
          catch
          {
          }
          return;
        }
      }
      finally
      {
        // Runs on every exit path, including the early returns, so the next call defaults to the
        // toolbar behaviour.
        this.bFromSelectClick = true;
      }
      this.bFromSelectClick = true;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Enter in the text box re-queries the database with the current text; any exception is
    /// swallowed.
    /// </summary>
    private void Trap_KeyDown(object sender, KeyEventArgs e)
    {
      try
      {
        if (e.KeyCode != Keys.Return)
          return;
        this.SearchOrderType();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Localizes the form, loads data, then shows or hides the check column by mode; VisibleIndex
    /// -1 hides it.
    /// </summary>
    private void frmSelectOrderType_Load(object sender, EventArgs e)
    {
      this.oTools.Localize((Form) this, Enumerators.FormID.ECD);
      this.SearchOrderType();
      // Enabled after the search even when it returned no rows.
      this.tsbtnSelect.Enabled = true;
      try
      {
        if (this.bForMultySearch)
          this.tlcICHK.VisibleIndex = 0;
        else {
          this.tlcICHK.VisibleIndex = -1;
          this.chkSelAll.Visible = false;
        }
        // CWEIManager is initialised with this module's name and the form's name.
        Shared.CWEIManager cweiManager = new Shared.CWEIManager(ref this.oTools);
        object control = (object) this;
        string psFilter = string.Empty;
        cweiManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref control, ref psFilter);
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        try
        {
          this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
        }
        catch
        {
        }
      }
      this.oTools.Msg();
      Cursor.Current = Cursors.Default;
    }

    /// <summary>
    /// Requires a highlighted node even in multi mode; setting DialogResult to OK ends a ShowDialog
    /// call so the caller can read coDs.
    /// </summary>
    private void tsbtnSelect_Click(object sender, EventArgs e)
    {
      try
      {
        if (this.xtlOrderType.Selection.Count == 0)
        {
          int num = (int) MessageBox.Show(this.oTools.GetMessage(MsgManager.GetMessage("M_7717"), 1500078, true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else
        {
          this.SelectOrderType();
          this.Hide();
          this.DialogResult = DialogResult.OK;
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        try
        {
          this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
        }
        catch
        {
        }
      }
    }

    private void btnSelect_Click(object sender, EventArgs e)
    {
    }

    private void btnSearch_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Only hides the form; coDs is left as it was.
    /// </summary>
    private void tsbtnCancel_Click(object sender, EventArgs e) => this.Hide();

    /// <summary>
    /// Returns only when the tree has neither nodes nor a selection; otherwise it repaints and
    /// enables Select.
    /// </summary>
    private void xtlOrderType_SelectionChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.xtlOrderType.Nodes.Count <= 0 && this.xtlOrderType.Selection.Count <= 0)
          return;
        this.xtlOrderType.Refresh();
        this.tsbtnSelect.Enabled = true;
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        try
        {
          this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
        }
        catch
        {
        }
      }
    }

    private void tsbtnSearch_Click(object sender, EventArgs e)
    {
      try
      {
        this.SearchOrderType();
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        try
        {
          this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
        }
        catch
        {
        }
      }
    }

    private void xtlOrderType_MouseDown(object sender, MouseEventArgs e) => this.oMEA = e;

    /// <summary>
    /// Acts only on a double-click (Clicks == 2 from MouseDown) over a cell while something is
    /// selected. The form closes with OK only if SelectOrderType put at least one row into coDs;
    /// any exception is swallowed.
    /// </summary>
    private void xtlOrderType_MouseUp(object sender, MouseEventArgs e)
    {
      try
      {
        Point pt = new Point(this.oMEA.X, this.oMEA.Y);
        TreeListHitInfo treeListHitInfo = this.xtlOrderType.CalcHitInfo(pt);
        if (treeListHitInfo.HitInfoType != HitInfoType.Cell || this.oMEA.Clicks != 2 || this.xtlOrderType.Selection.Count <= 0)
          return;
        // Lets SelectOrderType in multi mode fall back to the clicked row when nothing is checked.
        this.bFromSelectClick = false;
        this.SelectOrderType();
        if (this.coDs == null || this.coDs.Tables.Count <= 0 || this.coDs.Tables[0].Rows.Count <= 0)
          return;
        this.Hide();
        this.DialogResult = DialogResult.OK;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Escape closes the form from any control because KeyPreview is on.
    /// </summary>
    private void frmSelectOrderType_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Escape)
        return;
      this.Close();
    }

    /// <summary>
    /// Setting the text to empty fires txtType_TextChanged, which clears the RowFilter before the
    /// fresh query rebinds the tree.
    /// </summary>
    private void tsbtnClear_Click(object sender, EventArgs e)
    {
      try
      {
        this.txtType.Text = "";
        this.xtlOrderType.Nodes.Clear();
        this.tsbtnSelect.Enabled = true;
        this.SearchOrderType();
      }
      catch
      {
      }
    }

    private void btnClear_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// PostEditor pushes the clicked checkbox value into the row before the counts below. chkSelAll
    /// is then set to Checked only if no row has ICHK=0, with its handler detached so all rows are
    /// not rewritten.
    /// </summary>
    private void repICHK_CheckStateChanged(object sender, EventArgs e)
    {
      this.xtlOrderType.PostEditor();
      this.oDs.AcceptChanges();
      if (this.oDs == null || this.oDs.Tables.Count <= 0 || this.oDs.Tables[0].Rows.Count <= 0)
        return;
      if (this.oDs.Tables[0].Select("ICHK=0").Length != 0)
      {
        this.chkSelAll.CheckStateChanged -= new EventHandler(this.chkSelAll_CheckStateChanged);
        this.chkSelAll.CheckState = CheckState.Unchecked;
        this.chkSelAll.CheckStateChanged += new EventHandler(this.chkSelAll_CheckStateChanged);
      }
      else
      {
        this.chkSelAll.CheckStateChanged -= new EventHandler(this.chkSelAll_CheckStateChanged);
        this.chkSelAll.CheckState = CheckState.Checked;
        this.chkSelAll.CheckStateChanged += new EventHandler(this.chkSelAll_CheckStateChanged);
      }
    }

    /// <summary>
    /// Filters the already loaded rows without a query. The trimmed, uppercased text becomes a LIKE
    /// prefix, so "ab" gives "ORDER_TYPE_DESC like 'AB%'". DataView comparisons ignore case by
    /// default, so uppercasing does not exclude lower-case descriptions. A filter DataView rejects
    /// shows message M_2406 and leaves the previous filter.
    /// </summary>
    private void txtType_TextChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.txtType.Text != string.Empty)
        {
          string upper = this.txtType.Text.ToString().Trim().ToUpper();
          string str = "ORDER_TYPE_DESC like  '" + this.oTools.CompileSQL(upper) + "%'";
          try
          {
            this.oDs.Tables[0].DefaultView.RowFilter = str;
          }
          catch
          {
            int num = (int) MessageBox.Show(MsgManager.GetMessage("M_2406"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return;
          }
          this.xtlOrderType.DataSource = (object) this.oDs.Tables[0].DefaultView;
        }
        else
        {
          this.oDs.Tables[0].DefaultView.RowFilter = "";
          this.xtlOrderType.DataSource = (object) this.oDs.Tables[0].DefaultView;
        }
      }
      catch (Exception ex)
      {
        int num = (int) MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
    }

    /// <summary>
    /// Sets ICHK to 1 or 0 on every row of the table, including rows hidden by the current text
    /// filter, since it walks Rows and not the view.
    /// </summary>
    private void chkSelAll_CheckStateChanged(object sender, EventArgs e)
    {
      try
      {
        if (this.oDs == null || this.oDs.Tables.Count <= 0 || this.oDs.Tables[0].Rows.Count <= 0)
          return;
        for (int index = 0; index < this.oDs.Tables[0].Rows.Count; ++index)
        {
          if (this.chkSelAll.CheckState == CheckState.Checked)
            this.oDs.Tables[0].Rows[index]["ICHK"] = (object) 1;
          else
            this.oDs.Tables[0].Rows[index]["ICHK"] = (object) 0;
        }
        // Commits the flag changes so the rows stay in the Unchanged state, as SearchOrderType and
        // repICHK_CheckStateChanged leave them.
        this.oDs.Tables[0].AcceptChanges();
      }
      catch (Exception)
      {
      }
    }
  }
}
