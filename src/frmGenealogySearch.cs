// frmGenealogySearch: the genealogy (classification) browser that CommomSearch.Get_Genealogy opens. It shows the
// GENEALOGY nodes of one object type (eObject) and source (iSource: 0 standard, 1 wrench, -1 all) as a parent /
// child tree; typing or Search filters by the genealogy string. With selectLeafLevelOnly only a node without
// children can be selected. A preset SelectedGenealogyID (or the GENO_KEY of a preset oDtGenalogy) is focused on
// open. Select hands back SelectedGenealogyID, sSelectedGenoString, oDtGenalogy (the picked row) and sets
// IsActionTaken; Cancel/close leaves IsActionTaken false. The other flags are set by the facade for other
// modules and change nothing here. Layout set in code (no .resx).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace Search
{
    public class frmGenealogySearch : Form
    {
        #region Variables Declaration
        private Shared.Tools oTools;
        private DataSet oDs = null;
        private bool bSelectLeafLevelOnly = false;
        /// <summary>GENO_KEYs that are the parent of some node (so not leaves).</summary>
        private HashSet<string> hsParents = new HashSet<string>();

        public Shared.Enumerators.Objects eObject;
        /// <summary>-1 all sources, 0 standard genealogies, 1 wrench (default properties) genealogies.</summary>
        public int iSource = -1;
        public int SelectedGenealogyID = 0;
        public string sSelectedGenoString = string.Empty;
        public DataTable oDtGenalogy = null;
        public DataSet oDsPartInfo = null;
        public bool IsActionTaken = false;
        public int iGenoCorr = -1;
        public bool bCalledForReplyGeno = false;
        public bool bFromTaskDefault = false;
        public bool ShowAllTypesOfCorrGeno = false;
        public bool CalledFromTimeSheet = false;
        public bool CalledFromBulkDocTempCreate = false;
        public int OrderIdFromTimeSheet = 0;
        public int IsFromSearch = 0;

        private ToolStrip tsMain;
        private ToolStripButton tsbtnSearch, tsbtnSelect, tsbtnClear, tsbtnCancel;
        private GroupBox gboCriteria;
        private Label lblGenealogy;
        private TextBox txtGenealogy;
        private TreeList xtlGenealogy;
        #endregion

        #region Constructors
        public frmGenealogySearch(ref Shared.Tools roTools) : this(false, ref roTools)
        {
        }

        public frmGenealogySearch(bool bSelectLeafLevelOnly, ref Shared.Tools roTools)
        {
            InitializeComponent();
            this.oTools = roTools;
            this.bSelectLeafLevelOnly = bSelectLeafLevelOnly;
        }
        #endregion

        #region Events
        private void frmGenealogySearch_Load(object sender, EventArgs e)
        {
            Shared.WidowsXP.XPVisualize(this);
            this.IsActionTaken = false;
            int iFocus = this.SelectedGenealogyID;
            if (iFocus <= 0 && this.oDtGenalogy != null && this.oDtGenalogy.Rows.Count > 0 && this.oDtGenalogy.Columns.Contains("GENO_KEY")
                && this.oDtGenalogy.Rows[0]["GENO_KEY"] != DBNull.Value)
                iFocus = Convert.ToInt32(this.oDtGenalogy.Rows[0]["GENO_KEY"]);
            if (this.Search() == 1 && iFocus > 0) this.FocusKey(iFocus);
        }

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            this.Search();
        }

        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            this.txtGenealogy.Text = "";
            this.Search();
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        private void tsbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                TreeListNode oNode = this.xtlGenealogy.FocusedNode;
                if (oNode == null || !this.CanSelect(oNode)) return;
                DataRow oDr = this.oDs.Tables[0].Rows.Find(oNode["GENO_KEY"]);
                if (oDr == null) return;
                this.oDtGenalogy = this.oDs.Tables[0].Clone();
                this.oDtGenalogy.ImportRow(oDr);
                this.oDtGenalogy.AcceptChanges();
                this.SelectedGenealogyID = Convert.ToInt32(oDr["GENO_KEY"]);
                this.sSelectedGenoString = oDr["GENEALOGY_STRING"].ToString();
                this.IsActionTaken = true;
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void xtlGenealogy_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            this.tsbtnSelect.Enabled = e.Node != null && this.CanSelect(e.Node);
        }

        private void xtlGenealogy_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.xtlGenealogy.CalcHitInfo(e.Location).HitInfoType == HitInfoType.Cell) this.tsbtnSelect_Click(sender, e);
        }

        private void txtGenealogy_TextChanged(object sender, EventArgs e)
        {
            this.Filter();
        }

        private void txtGenealogy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.Search();
        }

        private void frmGenealogySearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) this.tsbtnCancel_Click(sender, e);
        }

        private void frmGenealogySearch_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.Modal)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
        #endregion

        #region Local Functions
        /// <summary>Loads the genealogies of the object type and source, then applies the typed filter. 1 / -1.</summary>
        private int Search()
        {
            int iReturn = -1;
            string sErr = string.Empty;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                string sSQL = "SELECT GENO_KEY, PARENT_GENO_KEY, GENO_NAME, GENEALOGY_STRING FROM GENEALOGY WHERE OBJECT_TYPE = @p0" +
                    (this.iSource >= 0 ? " AND COALESCE(GENO_SOURCE, 0) = @p1" : "") + " ORDER BY GENEALOGY_STRING";
                if (this.oTools.GetData(sSQL, this.iSource >= 0 ? new object[] { (int)this.eObject, this.iSource } : new object[] { (int)this.eObject }, ref this.oDs, ref sErr) != 1)
                {
                    MessageBox.Show(sErr, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    goto OnReturn;
                }
                DataTable oDt = this.oDs.Tables[0];
                oDt.PrimaryKey = new DataColumn[] { oDt.Columns["GENO_KEY"] };
                this.hsParents.Clear();
                foreach (DataRow oDr in oDt.Rows)
                    if (oDr["PARENT_GENO_KEY"] != DBNull.Value) this.hsParents.Add(oDr["PARENT_GENO_KEY"].ToString());
                oDt.DefaultView.RowFilter = "";
                this.xtlGenealogy.DataSource = oDt.DefaultView;
                this.Filter();
                iReturn = 1;
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        OnReturn:
            Cursor.Current = Cursors.Default;
            return iReturn;
        }

        /// <summary>Shows the loaded nodes whose genealogy string contains the typed text.</summary>
        private void Filter()
        {
            if (this.oDs == null || this.oDs.Tables.Count == 0) return;
            string sText = this.txtGenealogy.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            this.oDs.Tables[0].DefaultView.RowFilter = sText.Length == 0 ? "" : "GENEALOGY_STRING LIKE '*" + sText + "*'";
            foreach (TreeListNode oNode in this.xtlGenealogy.Nodes) oNode.ExpandAll();
            TreeListNode oFocused = this.xtlGenealogy.FocusedNode;
            this.tsbtnSelect.Enabled = oFocused != null && this.CanSelect(oFocused);
        }

        /// <summary>A node can be selected unless only leaves may be and it has children.</summary>
        private bool CanSelect(TreeListNode oNode)
        {
            return !this.bSelectLeafLevelOnly || !this.hsParents.Contains(Convert.ToString(oNode["GENO_KEY"]));
        }

        /// <summary>Focuses the node of the genealogy key (a node's id is its row's index in the bound view).</summary>
        private void FocusKey(int iGenoKey)
        {
            DataView oDv = this.oDs.Tables[0].DefaultView;
            for (int i = 0; i < oDv.Count; i++)
                if (Convert.ToInt32(oDv[i]["GENO_KEY"]) == iGenoKey)
                {
                    TreeListNode oNode = this.xtlGenealogy.FindNodeByID(i);
                    if (oNode != null) this.xtlGenealogy.FocusedNode = oNode;
                    return;
                }
        }

        private void ShowError(Exception ex)
        {
            MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            try { this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
            catch { }
        }
        #endregion

        #region Layout
        private void InitializeComponent()
        {
            this.tsMain = new ToolStrip();
            this.tsbtnSearch = new ToolStripButton("Search");
            this.tsbtnSelect = new ToolStripButton("Select");
            this.tsbtnClear = new ToolStripButton("Clear");
            this.tsbtnCancel = new ToolStripButton("Cancel");
            this.gboCriteria = new GroupBox();
            this.lblGenealogy = new Label();
            this.txtGenealogy = new TextBox();
            this.xtlGenealogy = new TreeList();
            this.SuspendLayout();

            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSelect.Name = "tsbtnSelect";
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnSelect.ToolTipText = "Select the focused genealogy";
            this.tsbtnSearch.Click += new EventHandler(this.tsbtnSearch_Click);
            this.tsbtnSelect.Click += new EventHandler(this.tsbtnSelect_Click);
            this.tsbtnClear.Click += new EventHandler(this.tsbtnClear_Click);
            this.tsbtnCancel.Click += new EventHandler(this.tsbtnCancel_Click);
            this.tsMain.Items.AddRange(new ToolStripItem[] { this.tsbtnSearch, this.tsbtnSelect, this.tsbtnClear, this.tsbtnCancel });
            this.tsMain.Name = "tsMain";

            this.lblGenealogy.Text = "Genealogy";
            this.lblGenealogy.SetBounds(10, 22, 90, 20);
            this.txtGenealogy.Name = "txtGenealogy";
            this.txtGenealogy.SetBounds(105, 19, 300, 20);
            this.txtGenealogy.TextChanged += new EventHandler(this.txtGenealogy_TextChanged);
            this.txtGenealogy.KeyDown += new KeyEventHandler(this.txtGenealogy_KeyDown);
            this.gboCriteria.Controls.AddRange(new Control[] { this.lblGenealogy, this.txtGenealogy });
            this.gboCriteria.Text = "Search criteria";
            this.gboCriteria.Name = "gboCriteria";
            this.gboCriteria.Dock = DockStyle.Top;
            this.gboCriteria.Height = 52;

            TreeListColumn tlcName = new TreeListColumn();
            tlcName.FieldName = "GENO_NAME";
            tlcName.Name = "tlcGenoName";
            tlcName.Caption = "Genealogy";
            tlcName.Width = 220;
            tlcName.OptionsColumn.AllowEdit = false;
            TreeListColumn tlcString = new TreeListColumn();
            tlcString.FieldName = "GENEALOGY_STRING";
            tlcString.Name = "tlcGenealogyString";
            tlcString.Caption = "Genealogy String";
            tlcString.Width = 320;
            tlcString.OptionsColumn.AllowEdit = false;
            this.xtlGenealogy.Columns.AddRange(new TreeListColumn[] { tlcName, tlcString });
            tlcName.Visible = true;
            tlcString.Visible = true;
            this.xtlGenealogy.KeyFieldName = "GENO_KEY";
            this.xtlGenealogy.ParentFieldName = "PARENT_GENO_KEY";
            this.xtlGenealogy.Name = "xtlGenealogy";
            this.xtlGenealogy.Dock = DockStyle.Fill;
            this.xtlGenealogy.OptionsBehavior.Editable = false;
            this.xtlGenealogy.OptionsSelection.MultiSelect = false;
            this.xtlGenealogy.OptionsMenu.EnableColumnMenu = false;
            this.xtlGenealogy.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.xtlGenealogy_FocusedNodeChanged);
            this.xtlGenealogy.MouseDoubleClick += new MouseEventHandler(this.xtlGenealogy_MouseDoubleClick);

            this.Controls.Add(this.xtlGenealogy);
            this.Controls.Add(this.gboCriteria);
            this.Controls.Add(this.tsMain);
            this.ClientSize = new Size(600, 440);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Select Genealogy";
            this.Name = "frmGenealogySearch";
            this.Load += new EventHandler(this.frmGenealogySearch_Load);
            this.FormClosing += new FormClosingEventHandler(this.frmGenealogySearch_FormClosing);
            this.KeyDown += new KeyEventHandler(this.frmGenealogySearch_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
