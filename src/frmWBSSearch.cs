// WBS search over WBS_HEADER (with its project from ORDER_MASTER), opened by CommomSearch.Get_WBS and
// Get_WBS_UnAttached: single or multi select (ids in sWBSIDS come ticked), WBSId/WBSName preset the row to
// focus, iWBSUnattached = 1 lists only WBS of no project; coDs holds the picked WBS rows.
using System.Collections.Generic;

namespace Search
{
    public class frmWBSSearch : frmSelectMaster
    {
        #region Variables Declaration
        /// <summary>1: only WBS not attached to a project.</summary>
        public int iWBSUnattached = 0;
        /// <summary>A JOIN clause of the host on WBS_HEADER (alias WH) that keeps the WBS the login may edit.</summary>
        public string sJoinEditWbsPermission = string.Empty;
        public string WBSName = string.Empty;
        #endregion

        #region Properties
        /// <summary>Preselected WBS_IDs, "," separated (multi select).</summary>
        public string sWBSIDS
        {
            get { return this.sPreselect; }
            set { this.sPreselect = value; }
        }

        /// <summary>The WBS focused on opening.</summary>
        public int WBSId
        {
            get { int i; return int.TryParse(this.sPreselect, out i) ? i : 0; }
            set { this.sPreselect = value.ToString(); }
        }
        #endregion

        #region Constructors
        public frmWBSSearch(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Search WBS", "WBS_ID", "WBS_NAME", "WBS Name", "ORDER_NO", "Project No");
            AddColumn("ORDER_DESCRIPTION", "Project Description", 200);
        }

        public frmWBSSearch(ref Shared.Tools roTools, bool bMultiSelect) : this(ref roTools)
        {
            this.bMultiSelect = bMultiSelect;
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            string sSQL = "SELECT DISTINCT WH.WBS_ID, WH.WBS_NAME, WH.ORDER_ID, OM.ORDER_NO, OM.ORDER_DESCRIPTION FROM WBS_HEADER WH" +
                " LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = WH.ORDER_ID";
            if (this.sJoinEditWbsPermission != null && this.sJoinEditWbsPermission.Trim().Length > 0)
                sSQL += " " + this.sJoinEditWbsPermission;
            sSQL += " WHERE 1=1" + Like(lValues, "WH.WBS_NAME", txtCode.Text) + Like(lValues, "OM.ORDER_NO", txtDesc.Text);
            if (this.iWBSUnattached == 1)
                sSQL += " AND OM.ORDER_ID IS NULL";
            return sSQL + " ORDER BY WH.WBS_NAME";
        }
        #endregion
    }
}
