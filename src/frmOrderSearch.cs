// Project (order) search over ORDER_MASTER, opened by CommomSearch.Get_Order / Get_Order_UnAttached /
// Get_Order_Attached / Get_Order_ForCBS (and, through them, frmSearchTask and frmSearchTransmittal).
// Projects or enquiries (PROJECT_ENQUIRY = 1), a project-type filter (ORDER_TYPE), with or without a WBS
// (WBS_HEADER.ORDER_ID), single or multi select with "Select all". oDsSearchResult holds the picked rows.
using System;
using System.Collections.Generic;
using System.Data;

namespace Search
{
    public class frmOrderSearch : frmSelectMaster
    {
        #region Variables Declaration
        /// <summary>The picked projects (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, …); null until Select.</summary>
        public DataSet oDsSearchResult;
        /// <summary>Preselected projects (sProjectID) the user unticked; empty, never null.</summary>
        public DataSet OdsProjectDeleted = new DataSet();
        public bool bIsSelectAll = false;
        /// <summary>Only enquiries (PROJECT_ENQUIRY = 1) when true, else only projects.</summary>
        public bool Enquiry = false;
        public bool bFromReport = false;
        /// <summary>With project security on, only projects the login is a resource of.</summary>
        public bool checkProjectEditRight = false;
        /// <summary>1: only projects without a WBS.</summary>
        public int isWBSUnAttached = 0;
        /// <summary>1: only projects with a WBS, other than iOrderId.</summary>
        public int isWbsAttached = 0;
        public int iOrderId = 0;
        /// <summary>A JOIN clause of the host on the project's WBS (alias WH) that keeps the WBS the login may edit.</summary>
        public string sJoinEditWbsPermission = string.Empty;
        // Flags only the calling modules act on.
        public bool CalledFromTimeSheet = false, bFromGenealogyUICustomization = false, bFromRelTransDocAdd = false, bFromUserAssignPjt = false;
        public string SystemFromTimeSheet = string.Empty, sCallingFrom = string.Empty;
        public int TaskGenoKeyFromTimeSheet = 0, iTransOrderId = 0, iOrderFilterType = 0;
        protected string sProjectTypeID = string.Empty;
        protected bool bIsClose = true;
        protected int iRemove = 0, iFlag = 0;
        #endregion

        #region Properties
        public bool IsMultySearch
        {
            get { return this.bMultiSelect; }
            set { this.bMultiSelect = value; }
        }

        /// <summary>Preselected ORDER_IDs, "," separated.</summary>
        public string sProjectID
        {
            get { return this.sPreselect; }
            set { this.sPreselect = value; }
        }
        #endregion

        #region Constructors
        public frmOrderSearch(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Search Project", "ORDER_ID", "ORDER_NO", "Project No", "ORDER_DESCRIPTION", "Description");
            AddColumn("CUSTOMER", "Customer", 120);
        }

        public frmOrderSearch(ref Shared.Tools roTools, ref string rsProjectTypeID, ref bool rbFromReport, bool bIsClose) : this(ref roTools)
        {
            this.sProjectTypeID = rsProjectTypeID ?? string.Empty;
            this.bFromReport = rbFromReport;
            this.bIsClose = bIsClose;
        }

        /// <summary>Multi select; "Select all" starts as rbSelectAll.</summary>
        public frmOrderSearch(ref Shared.Tools roTools, ref string rsProjectTypeID, ref bool rbSelectAll, ref bool rbFromReport, bool bIsClose)
            : this(ref roTools, ref rsProjectTypeID, ref rbFromReport, bIsClose)
        {
            this.bMultiSelect = true;
            this.chkSelectAll.Checked = rbSelectAll;
        }

        public frmOrderSearch(ref Shared.Tools roTools, ref string rsProjectTypeID, ref bool rbSelectAll, ref bool rbFromReport, bool bIsClose, int iRemove)
            : this(ref roTools, ref rsProjectTypeID, ref rbSelectAll, ref rbFromReport, bIsClose)
        {
            this.iRemove = iRemove;
        }

        public frmOrderSearch(ref Shared.Tools roTools, ref string rsProjectTypeID, ref bool rbSelectAll, ref bool rbFromReport, bool bIsClose, ref int riFlag)
            : this(ref roTools, ref rsProjectTypeID, ref rbSelectAll, ref rbFromReport, bIsClose)
        {
            this.iFlag = riFlag;
        }

        /// <summary>Only projects of the types (ORDER_TYPE_ID) in the rows of oDsOrderType.</summary>
        public frmOrderSearch(DataSet oDsOrderType, ref Shared.Tools roTools) : this(ref roTools)
        {
            List<string> lIds = new List<string>();
            if (oDsOrderType != null && oDsOrderType.Tables.Count > 0 && oDsOrderType.Tables[0].Columns.Contains("ORDER_TYPE_ID"))
                foreach (DataRow oDr in oDsOrderType.Tables[0].Rows) lIds.Add(oDr["ORDER_TYPE_ID"].ToString());
            this.sProjectTypeID = string.Join(",", lIds.ToArray());
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            string sSQL = "SELECT DISTINCT OM.ORDER_ID, OM.ORDER_NO, OM.ORDER_DESCRIPTION, OM.ORDER_SHORT_DESCRIPTION, OM.CUSTOMER FROM ORDER_MASTER OM";
            if (this.sJoinEditWbsPermission != null && this.sJoinEditWbsPermission.Trim().Length > 0)
                sSQL += " INNER JOIN WBS_HEADER WH ON WH.ORDER_ID = OM.ORDER_ID " + this.sJoinEditWbsPermission;
            sSQL += this.Enquiry ? " WHERE OM.PROJECT_ENQUIRY = 1" : " WHERE isnull(OM.PROJECT_ENQUIRY, 0) <> 1";
            sSQL += Like(lValues, "OM.ORDER_NO", txtCode.Text) + Like(lValues, "OM.ORDER_DESCRIPTION", txtDesc.Text);
            List<string> lTypes = new List<string>();
            foreach (string sId in this.sProjectTypeID.Split(new string[] { ",", "#ENT#" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int iId;
                if (!int.TryParse(sId.Trim().Trim('\''), out iId)) continue;
                lValues.Add(iId);
                lTypes.Add("@p" + (lValues.Count - 1));
            }
            if (lTypes.Count > 0)
                sSQL += " AND OM.ORDER_ID IN (SELECT ORDER_ID FROM ORDER_TYPE WHERE ORDER_TYPE_ID IN (" + string.Join(",", lTypes.ToArray()) + "))";
            if (this.isWBSUnAttached == 1)
                sSQL += " AND NOT EXISTS (SELECT 1 FROM WBS_HEADER W WHERE W.ORDER_ID = OM.ORDER_ID)";
            if (this.isWbsAttached == 1)
            {
                lValues.Add(this.iOrderId);
                sSQL += " AND EXISTS (SELECT 1 FROM WBS_HEADER W WHERE W.ORDER_ID = OM.ORDER_ID) AND OM.ORDER_ID <> @p" + (lValues.Count - 1);
            }
            if (this.checkProjectEditRight && this.oTools.ProjectSecurity != 0)
            {
                lValues.Add(this.oTools.LoginName);
                sSQL += " AND EXISTS (SELECT 1 FROM ORDER_RESOURCES RES LEFT JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = RES.LOGIN_NAME" +
                    " WHERE RES.ORDER_ID = OM.ORDER_ID AND (RES.LOGIN_NAME = @p" + (lValues.Count - 1) + " OR UIG.LOGIN_NAME = @p" + (lValues.Count - 1) + "))";
            }
            return sSQL + " ORDER BY OM.ORDER_NO";
        }

        protected override void OnSelected()
        {
            this.oDsSearchResult = this.coDs;
            this.bIsSelectAll = this.bSelectAll;
            this.OdsProjectDeleted = this.oDs.Clone();
            foreach (string sId in this.sPreselect.Split(new string[] { ",", "#ENT#" }, StringSplitOptions.RemoveEmptyEntries))
            {
                DataRow[] aoRows = this.oDs.Tables[0].Select("CHK = 0 AND CONVERT(ORDER_ID, 'System.String') = '" + sId.Trim().Replace("'", "") + "'");
                if (this.bMultiSelect && aoRows.Length > 0) this.OdsProjectDeleted.Tables[0].ImportRow(aoRows[0]);
            }
        }
        #endregion
    }
}
