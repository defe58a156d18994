// frmGenealogySearch: the genealogy (classification) browser that CommomSearch.Get_Genealogy opens. It shows the
// GENEALOGY nodes of one object type (eObject) and source (iSource: 0 standard, 1 wrench, -1 all) as a parent /
// child tree; typing filters by name and genealogy string. With selectLeafLevelOnly only a node without
// children can be selected. A preset SelectedGenealogyID (or the GENO_KEY of a preset oDtGenalogy) is focused on
// open. Select hands back SelectedGenealogyID, sSelectedGenoString, oDtGenalogy (the picked row) and sets
// IsActionTaken; Cancel/close leaves IsActionTaken false. The other flags are set by the facade for other
// modules and change nothing here.
using System;
using System.Collections.Generic;
using System.Data;
using DevExpress.XtraTreeList.Nodes;

namespace Search
{
    public class frmGenealogySearch : frmSelectMaster
    {
        #region Variables Declaration
        private bool bSelectLeafLevelOnly = false;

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
        #endregion

        #region Constructors
        public frmGenealogySearch(ref Shared.Tools roTools) : this(false, ref roTools)
        {
        }

        public frmGenealogySearch(bool bSelectLeafLevelOnly, ref Shared.Tools roTools) : base(ref roTools)
        {
            this.bSelectLeafLevelOnly = bSelectLeafLevelOnly;
            this.bSearchOnLoad = false;
            Setup("Select Genealogy", "GENO_KEY", "GENO_NAME", "Name", "GENEALOGY_STRING", "Genealogy");
            this.xtlList.KeyFieldName = "GENO_KEY";
            this.xtlList.ParentFieldName = "PARENT_GENO_KEY";
            this.xtlList.OptionsView.ShowRoot = true;
            this.Load += new EventHandler(this.frmGenealogySearch_Load);
        }
        #endregion

        #region Events
        private void frmGenealogySearch_Load(object sender, EventArgs e)
        {
            this.IsActionTaken = false;
            int iFocus = this.SelectedGenealogyID;
            if (iFocus <= 0 && this.oDtGenalogy != null && this.oDtGenalogy.Rows.Count > 0 && this.oDtGenalogy.Columns.Contains("GENO_KEY")
                && this.oDtGenalogy.Rows[0]["GENO_KEY"] != DBNull.Value)
                iFocus = Convert.ToInt32(this.oDtGenalogy.Rows[0]["GENO_KEY"]);
            this.sPreselect = iFocus > 0 ? iFocus.ToString() : string.Empty;
            this.Search();
        }
        #endregion

        #region Hooks
        protected override string GetSQL(List<object> lValues)
        {
            lValues.Add((int)this.eObject);
            string sSQL = "SELECT GENO_KEY, PARENT_GENO_KEY, GENO_NAME, GENEALOGY_STRING FROM GENEALOGY WHERE OBJECT_TYPE = @p0";
            if (this.iSource >= 0)
            {
                lValues.Add(this.iSource);
                sSQL += " AND COALESCE(GENO_SOURCE, 0) = @p1";
            }
            return sSQL + " ORDER BY GENEALOGY_STRING";
        }

        /// <summary>A node can be selected unless only leaves may be and it has children.</summary>
        protected override bool CanSelect(TreeListNode oNode)
        {
            return !this.bSelectLeafLevelOnly || this.oDs.Tables[0].Select("PARENT_GENO_KEY = " + Convert.ToInt32(oNode["GENO_KEY"])).Length == 0;
        }

        protected override void OnSelected()
        {
            DataRow oDr = this.coDs.Tables[0].Rows[0];
            this.oDtGenalogy = this.coDs.Tables[0];
            this.SelectedGenealogyID = Convert.ToInt32(oDr["GENO_KEY"]);
            this.sSelectedGenoString = oDr["GENEALOGY_STRING"].ToString();
            this.IsActionTaken = true;
        }
        #endregion
    }
}
