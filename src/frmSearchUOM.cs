/*
 * A unit-of-measure lookup dialog. On load it queries UOM_MSTR through the shared tools object and
 * binds the rows to a tree list keyed on UOM_CODE. Typing in the code or name boxes narrows those
 * rows in memory through a DataView row filter, while Enter or the toolbar Search button
 * re-queries the database with prefix filters. Selecting rows, by toolbar button or double-click,
 * copies them into oDsSearchResult and hides the form instead of closing it, so the caller reads
 * the result and can show the same instance again. IncludeBomWeight must be set before the form
 * loads, because the load runs the first query.
 */
using System;

using System.Data;

using System.Windows.Forms;

using System.Drawing;

using DevExpress.XtraTreeList;

using DevExpress.XtraTreeList.Nodes;

namespace Search
{
	public class frmSearchUOM : System.Windows.Forms.Form
	{

		#region Variables Decalration
        private Shared.Tools oTools;
        /// <summary>
        /// Mouse-down arguments kept for xtlUOMList_MouseUp, which reads the click count and
        /// position from here rather than from its own event.
        /// </summary>
        private MouseEventArgs oMEA;
        /// <summary>
        /// Latest query result and the grid's data source; FillGrid gives its first table a primary
        /// key on UOM_CODE so selected rows can be looked up.
        /// </summary>
        private DataSet oDs = null;
        /// <summary>
        /// Selected rows for the caller to read after the form hides; it stays null until a
        /// selection is made and keeps its last value when an empty selection is confirmed.
        /// </summary>
        public DataSet oDsSearchResult;
        /// <summary>
        /// Picks the base query in Search: 0 lists all codes, 1 only codes flagged for weight
        /// calculation.
        /// </summary>
        private int iIncludeinBomWeight = 0;

        private System.Windows.Forms.TextBox txtUOM;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblUnitofMeasure;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.ToolStrip TS_UOM;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbtnSelect;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.Panel pnlBasic;
        private System.Windows.Forms.GroupBox gboPartGroup;
        private System.Windows.Forms.Panel pnlUOMDetails;
        private DevExpress.XtraTreeList.TreeList xtlUOMList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUOM;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUOMCode;
        private System.ComponentModel.IContainer components = null;

		#endregion
 
		#region Properties
        /// <summary>
        /// Read by Search on every query, so a change takes effect on the next load, Enter key or
        /// Search button.
        /// </summary>
        public int IncludeBomWeight
        {
            get
            {
                return this.iIncludeinBomWeight;
            }
            set
            {
                this.iIncludeinBomWeight = value;
            }
        }
		#endregion

        #region Constructors
		/// <summary>
		/// The shared tools object is only stored; it supplies the database access, localization,
		/// messages and error logging used throughout the form.
		/// </summary>
		public frmSearchUOM(ref Shared.Tools roTools)
		{
			InitializeComponent();
            this.oTools = roTools;
		}
		#endregion

		#region Panel Basic
        private void btnSearch_Click(object sender, EventArgs e)
        {
            return;
        }

        private void tsbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, returns without touching oDsSearchResult, so a previous
                // result survives.
                if (this.xtlUOMList.Selection.Count == 0)
                {
                    return;
                }
                // Clone copies the schema, including the primary key, but no rows, so the result
                // holds only the rows imported below.
                this.oDsSearchResult = this.oDs.Clone();

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode Node in this.xtlUOMList.Selection)
                {
                    // Rows.Find depends on the primary key set in FillGrid; a node whose code is
                    // no longer in the table is skipped.
                    DataRow drTemp = this.oDs.Tables[0].Rows.Find(Node["UOM_CODE"].ToString());
                    if (drTemp != null)
                    {
                        this.oDsSearchResult.Tables[0].ImportRow(drTemp);
                    }
                }
                // Imported rows keep their row state; AcceptChanges marks them all unchanged, so
                // the caller receives a clean set.
                this.oDsSearchResult.AcceptChanges();
                this.Hide();
            }
            catch (Exception oException)
            {
                MessageBox.Show(oException.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Logging is best-effort; a failure while logging is swallowed so the message box
                // is the only visible outcome.
                try
                { this.oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            return;
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// A close requested by the user, including Escape and the title-bar button, becomes Hide so
        /// the form is reused.
        /// </summary>
        private void frmSearchUOM_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes for other reasons, such as application exit or the owner closing, are allowed
            // to go through so the form can be disposed.
            if (e.CloseReason != CloseReason.UserClosing)
            {
                return;
            }
            e.Cancel = true;
            this.Hide();
        }

        private void frmSearchUOM_Load(object sender, EventArgs e)
        {
            Shared.WidowsXP.XPVisualize(this);
           
            this.btnClear_Click(sender, e);

            // Stays disabled until the tree list raises a selection, click or focus event, which
            // enables it.
            this.tsbtnSelect.Enabled = false;

            ///Localization
            try
            {
                // Localization, the first query and window setup share one try block, so a failure
                // in any of them is swallowed and the form still opens, possibly with an empty
                // list.
                this.oTools.Localize(this, Shared.Enumerators.FormID.ItemMaster);

                this.Search();
             
                Shared.CWEIManager loWEIManager = new Shared.CWEIManager(ref oTools);
                object loObject = this;
                string lsFormName = string.Empty;
                if (loWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref loObject, ref lsFormName) == 1)
                {
                }
            }
            catch { }

            // Runs even if the block above failed, and puts back the default cursor that Search
            // may have left as the wait cursor.
            this.oTools.Msg();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            return;
        }

        private void xtlUOMList_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Enables Select on any selection change, even one that leaves nothing selected;
                // tsbtnSelect_Click checks for an empty selection itself.
                this.xtlUOMList.Refresh();
                this.tsbtnSelect.Enabled = true;
            }
            catch { }
        }

        private void xtlUOMList_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.xtlUOMList_SelectionChanged(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Clearing each box fires its TextChanged handler, so the in-memory filter is rebuilt
        /// twice before the fresh database query replaces the list.
        /// </summary>
        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtCode.Text = "";
                this.txtUOM.Text = "";
                this.xtlUOMList.ClearNodes();
                this.btnSelect.Enabled = false;
                this.Search();
            }
            catch { }
        }

        private void xtlUOMList_BeforeFocusNode(object sender, BeforeFocusNodeEventArgs e)
        {
            try
            {
                this.xtlUOMList_SelectionChanged(sender, e);
            }
            catch { }
        }

        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Wired to both text boxes: Enter re-runs the database query with the current prefixes,
        /// unlike typing, which only filters rows already loaded.
        /// </summary>
        private void Trap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    this.Search();
                }
            }
            catch { }
        }
        

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.Search();
            }
            catch { }
        }

        private void xtlUOMList_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Depends on MouseDown having stored oMEA; if it has not, the failure ends in the
                // empty outer catch and nothing happens.
                Point LocationPoint = new Point(this.oMEA.X, this.oMEA.Y);
                TreeListHitInfo knowHitPoint = this.xtlUOMList.CalcHitInfo(LocationPoint);
                // Only a double-click on a cell confirms the selection; a double-click on a header
                // or empty space does nothing here.
                if ((knowHitPoint.HitInfoType == HitInfoType.Cell) && (this.oMEA.Clicks == 2))
                {
                    if (this.xtlUOMList.Selection.Count > 0)
                    {
                        try
                        {
                            // Same row copy as in tsbtnSelect_Click: an empty schema clone, each
                            // selected code found by primary key, then AcceptChanges.
                            this.oDsSearchResult = this.oDs.Clone();

                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode Node in this.xtlUOMList.Selection)
                            {
                                DataRow drTemp = this.oDs.Tables[0].Rows.Find(Node["UOM_CODE"].ToString());
                                if (drTemp != null)
                                {
                                    this.oDsSearchResult.Tables[0].ImportRow(drTemp);
                                }
                            }
                            this.oDsSearchResult.AcceptChanges();
                            this.Hide();
                        }
                        catch (System.Exception exc)
                        {
                            // On failure the form stays open with an information icon, and logging
                            // is attempted but its own failure is ignored.
                            System.Windows.Forms.MessageBox.Show(exc.Message, this.oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            try
                            { this.oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search"); }
                            catch { }
                            return;
                        }
                    }
                }
            }
            catch { }
        }

        private void xtlUOMList_MouseDown(object sender, MouseEventArgs e)
        {
            this.oMEA = e;
        }

        private void txtUOM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.txtCode_KeyDown(sender, e);
            return;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler from any control; Close then passes
        /// through the FormClosing handler, which hides the form.
        /// </summary>
        private void frmSearchUOM_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

		#endregion

		
		#region Local Functions

        /// <summary>
        /// Builds one SQL string, hands it to FillGrid and returns FillGrid's code: -1 for a query
        /// failure, 0 for a binding failure, 1 for success. Any other exception is logged and the
        /// last value of liResult is returned.
        /// </summary>
        private int Search()
        {
            string[] laSqlStrings = new string[1];
            string lsErrMsg = "";
            int liResult = -1;

            try
            {
                // Only the values 0 and 1 are handled here; the filters below are appended to
                // whichever string was chosen.
                if (this.iIncludeinBomWeight == 0)
                {
                    laSqlStrings[0] = "*,SELECT  UOM_CODE, UOM FROM  UOM_MSTR WHERE (UOM_CODE <> '#$#')";
                }
                else if (this.iIncludeinBomWeight == 1)
                {
                    laSqlStrings[0] = "*,SELECT  UOM_CODE, UOM FROM  UOM_MSTR WHERE (UOM_CODE <> '#$#') AND INCLUDE_WEIGHT_CALCULATION=1";
                }

                // SQL Server matches the prefix as typed, while Oracle upper-cases both the column
                // and the input. For code "kg", SQL Server gets UOM_CODE LIKE N'kg%' and Oracle
                // gets UPPER(UOM_CODE) LIKE N'KG%'.
                if (this.oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.MsSQLServer)
                {
                    if (this.txtCode.Text.Trim() != "")
                        laSqlStrings[0] += " AND UOM_CODE LIKE  N'" + this.oTools.CompileSQL(this.txtCode.Text.Trim()) + "%'";

                    if (this.txtUOM.Text.Trim() != "")
                        laSqlStrings[0] += " AND UOM LIKE  N'" + this.oTools.CompileSQL(this.txtUOM.Text.Trim()) + "%' ";
                }
                else if (this.oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.Oracle)
                {
                    if (this.txtCode.Text.Trim() != "")
                        laSqlStrings[0] += " AND UPPER(UOM_CODE) LIKE  N'" + this.oTools.CompileSQL(this.txtCode.Text.Trim().ToUpper()) + "%'";

                    if (this.txtUOM.Text.Trim() != "")
                        laSqlStrings[0] += " AND UPPER(UOM) LIKE  N'" + this.oTools.CompileSQL(this.txtUOM.Text.Trim().ToUpper()) + "%' ";
                }

                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                liResult = this.FillGrid(laSqlStrings, ref lsErrMsg);

                Cursor.Current = Cursors.Default;

                // A failed query shows a message with the provider's error text appended; the grid
                // keeps whatever it showed before.
                if (liResult == -1)
                {
                    MessageBox.Show(this.oTools.GetMessage(WMsg.MsgManager.GetMessage("M_5657") + lsErrMsg, 1500062, true), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // After a successful fill, the Select button is disabled when the list is empty or
                // has no selected node.
                if (liResult > 0)
                {
                    if (this.xtlUOMList.Nodes.Count <= 0)
                    { this.btnSelect.Enabled = false; }

                    if (this.xtlUOMList.Nodes.Count > 0)
                    {
                        if (this.xtlUOMList.Selection[0] == null)
                        {
                            this.btnSelect.Enabled = false;
                        }
                    }
                }
                return liResult;
            }
            catch (Exception exc)
            {
                try
                {
                    this.oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search");
                }
                catch { }
            }

            return liResult;
        }

        /// <summary>
        /// Runs the query into oDs and rebinds the tree list. It returns -1 with sFillErr set when
        /// GetData reports failure, -1 with sFillErr unchanged if the call throws, 0 if binding
        /// fails and 1 otherwise.
        /// </summary>
        private int FillGrid(string[] sSqlString, ref string sFillErr)
        {
            string[] lsSqlStrings = new string[1];
            string lsErrMsg = "";
            int liResult = -1;

            try
            {
                // Only the first string of the array is used.
                lsSqlStrings[0] = sSqlString[0];

                liResult = this.oTools.GetData(oTools.Native, lsSqlStrings, ref oDs, ref lsErrMsg);

                if (liResult == -1)
                {
                    sFillErr = lsErrMsg;
                    return liResult;
                }
            }
            catch
            {
                return -1;
            }

            try
            {
                this.xtlUOMList.ClearNodes();
                this.xtlUOMList.KeyFieldName = "UOM_CODe";

                // The primary key makes Rows.Find work in the selection handlers; if the result
                // has duplicate codes, setting it throws and the method returns 0.
                this.oDs.Tables[0].PrimaryKey = new DataColumn[] { this.oDs.Tables[0].Columns["UOM_CODE"] };

                // Binding to DefaultView means any RowFilter set by DynamicSearch applies to this
                // view too.
                this.xtlUOMList.DataSource = this.oDs.Tables[0].DefaultView;

                if (this.xtlUOMList.Nodes.Count > 0)
                {
                    // Preselects the first row so Enter followed by Select works without a click.
                    xtlUOMList.Nodes.FirstNode.Selected = true;
                }
            }
            catch
            {
                return 0;
            }
            return 1;
        }


        private void xtlUOMList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                this.tsbtnSelect_Click(sender, e);
            }
            catch { }
        }
		#endregion

        /// <summary>
        /// Both text boxes pass the same pair, name first and code second, so each keystroke
        /// filters on both boxes at once.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            string lsSearch1 = string.Empty;
            string lsSearch2 = string.Empty;

            try
            {
                lsSearch1 = this.txtUOM.Text.ToString().Trim().ToUpper();
                lsSearch2 = this.txtCode.Text.ToString().Trim().ToUpper();
                this.DynamicSearch(lsSearch1, lsSearch2);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void txtUOM_TextChanged(object sender, EventArgs e)
        {
            string lsSearch1 = string.Empty;
            string lsSearch2 = string.Empty;

            try
            {
                lsSearch1 = this.txtUOM.Text.ToString().Trim().ToUpper();
                lsSearch2 = this.txtCode.Text.ToString().Trim().ToUpper();
                this.DynamicSearch(lsSearch1, lsSearch2);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Filters the loaded table in memory without a database call. For name "me" and code "m",
        /// the filter is UOM like 'ME%' AND UOM_CODE like 'M%'; with both empty, the filter is
        /// cleared and all loaded rows show.
        /// </summary>
        private void DynamicSearch(string sSearch1, string sSearch2)
        {
            string lsFilterString = string.Empty;

            try
            {
                if (sSearch1 != string.Empty)
                {
                    lsFilterString = "UOM like '" + oTools.CompileSQL(sSearch1) + "%'";
                }
                if (sSearch2 != string.Empty)
                {
                    if (lsFilterString == string.Empty)
                    {
                        lsFilterString = "UOM_CODE like '" + oTools.CompileSQL(sSearch2) + "%'";
                    }
                    else
                    {
                        lsFilterString += " AND UOM_CODE like '" + oTools.CompileSQL(sSearch2) + "%'";
                    }
                }

                if (lsFilterString != string.Empty)
                {
                    try
                    {
                        // An expression the DataView rejects shows message M_1884 and returns; the
                        // message box is the only feedback.
                        this.oDs.Tables[0].DefaultView.RowFilter = lsFilterString;
                        this.xtlUOMList.DataSource = this.oDs.Tables[0].DefaultView;
                    }
                    catch
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_1884"), this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                else
                {
                    this.oDs.Tables[0].DefaultView.RowFilter = "";
                    this.xtlUOMList.DataSource = this.oDs.Tables[0].DefaultView;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both text boxes send KeyDown to Trap_KeyDown, and the tree list sends mouse-down,
        /// mouse-up, click, double-click, selection and focus events to the handlers above.
        /// KeyPreview lets the form see Escape before any child control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchUOM));
            this.lblUnitofMeasure = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtUOM = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.TS_UOM = new System.Windows.Forms.ToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.pnlBasic = new System.Windows.Forms.Panel();
            this.gboPartGroup = new System.Windows.Forms.GroupBox();
            this.pnlUOMDetails = new System.Windows.Forms.Panel();
            this.xtlUOMList = new DevExpress.XtraTreeList.TreeList();
            this.tlcUOM = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUOMCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.TS_UOM.SuspendLayout();
            this.pnlBasic.SuspendLayout();
            this.gboPartGroup.SuspendLayout();
            this.pnlUOMDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlUOMList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUnitofMeasure
            // 
            resources.ApplyResources(this.lblUnitofMeasure, "lblUnitofMeasure");
            this.lblUnitofMeasure.Name = "lblUnitofMeasure";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtUOM
            // 
            resources.ApplyResources(this.txtUOM, "txtUOM");
            this.txtUOM.Name = "txtUOM";
            this.txtUOM.TextChanged += new System.EventHandler(this.txtUOM_TextChanged);
            this.txtUOM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // txtCode
            // 
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.Name = "txtCode";
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            this.txtCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // TS_UOM
            // 
            this.TS_UOM.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.toolStripButton3,
            this.tsbtnCancel});
            resources.ApplyResources(this.TS_UOM, "TS_UOM");
            this.TS_UOM.Name = "TS_UOM";
            // 
            // tsbtnSearch
            // 
            resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // tsbtnClear
            // 
            resources.ApplyResources(this.tsbtnClear, "tsbtnClear");
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
            // 
            // tsbtnSelect
            // 
            resources.ApplyResources(this.tsbtnSelect, "tsbtnSelect");
            this.tsbtnSelect.Name = "tsbtnSelect";
            this.tsbtnSelect.Click += new System.EventHandler(this.tsbtnSelect_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            // 
            // tsbtnCancel
            // 
            resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // pnlBasic
            // 
            this.pnlBasic.Controls.Add(this.gboPartGroup);
            resources.ApplyResources(this.pnlBasic, "pnlBasic");
            this.pnlBasic.Name = "pnlBasic";
            // 
            // gboPartGroup
            // 
            this.gboPartGroup.Controls.Add(this.lblUnitofMeasure);
            this.gboPartGroup.Controls.Add(this.txtCode);
            this.gboPartGroup.Controls.Add(this.label3);
            this.gboPartGroup.Controls.Add(this.txtUOM);
            resources.ApplyResources(this.gboPartGroup, "gboPartGroup");
            this.gboPartGroup.Name = "gboPartGroup";
            this.gboPartGroup.TabStop = false;
            // 
            // pnlUOMDetails
            // 
            this.pnlUOMDetails.Controls.Add(this.xtlUOMList);
            resources.ApplyResources(this.pnlUOMDetails, "pnlUOMDetails");
            this.pnlUOMDetails.Name = "pnlUOMDetails";
            // 
            // xtlUOMList
            // 
            this.xtlUOMList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcUOM,
            this.tlcUOMCode});
            resources.ApplyResources(this.xtlUOMList, "xtlUOMList");
            this.xtlUOMList.Name = "xtlUOMList";
            this.xtlUOMList.OptionsBehavior.Editable = false;
            this.xtlUOMList.OptionsMenu.EnableColumnMenu = false;
            this.xtlUOMList.OptionsMenu.EnableFooterMenu = false;
            this.xtlUOMList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlUOMList.OptionsView.ShowFocusedFrame = false;
            this.xtlUOMList.OptionsView.ShowRoot = false;
            this.xtlUOMList.BeforeFocusNode += new DevExpress.XtraTreeList.BeforeFocusNodeEventHandler(this.xtlUOMList_BeforeFocusNode);
            this.xtlUOMList.SelectionChanged += new System.EventHandler(this.xtlUOMList_SelectionChanged);
            this.xtlUOMList.Click += new System.EventHandler(this.xtlUOMList_Click);
            this.xtlUOMList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlUOMList_MouseDoubleClick);
            this.xtlUOMList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlUOMList_MouseDown);
            this.xtlUOMList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlUOMList_MouseUp);
            // 
            // tlcUOM
            // 
            resources.ApplyResources(this.tlcUOM, "tlcUOM");
            this.tlcUOM.FieldName = "UOM";
            this.tlcUOM.Name = "tlcUOM";
            this.tlcUOM.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUOM.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUOMCode
            // 
            resources.ApplyResources(this.tlcUOMCode, "tlcUOMCode");
            this.tlcUOMCode.FieldName = "UOM_CODE";
            this.tlcUOMCode.Name = "tlcUOMCode";
            this.tlcUOMCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUOMCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmSearchUOM
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlUOMDetails);
            this.Controls.Add(this.pnlBasic);
            this.Controls.Add(this.TS_UOM);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnSearch);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchUOM";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchUOM_FormClosing);
            this.Load += new System.EventHandler(this.frmSearchUOM_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSearchUOM_KeyDown);
            this.TS_UOM.ResumeLayout(false);
            this.TS_UOM.PerformLayout();
            this.pnlBasic.ResumeLayout(false);
            this.gboPartGroup.ResumeLayout(false);
            this.gboPartGroup.PerformLayout();
            this.pnlUOMDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlUOMList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
	}
}
