// Check list picker (CHKL_MSTR), opened by CommomSearch.Get_SelectCheckLists with the caller's current list of
// check lists: those (CHKL_ID of its table 0) come ticked; Select hands back the ticked check lists in coDs,
// Cancel hands back the caller's DataSet as it was.
using System.Collections.Generic;
using System.Data;

namespace Search
{
    public class frmSelectCheckList : frmSelectMaster
    {
        #region Constructors
        public frmSelectCheckList(ref Shared.Tools roTools, ref DataSet roDs) : base(ref roTools)
        {
            Setup("Select Check Lists", "CHKL_ID", "CHKL_CODE", "Check List", "CHKL_DESC", "Description");
            bMultiSelect = true;
            coDs = roDs;
            List<string> lIds = new List<string>();
            if (roDs != null && roDs.Tables.Count > 0 && roDs.Tables[0].Columns.Contains("CHKL_ID"))
                foreach (DataRow oDr in roDs.Tables[0].Rows)
                    if (oDr.RowState != DataRowState.Deleted) lIds.Add(oDr["CHKL_ID"].ToString());
            sPreselect = string.Join("#ENT#", lIds);
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            return "SELECT CHKL_ID, CHKL_CODE, CHKL_DESC FROM CHKL_MSTR WHERE 1=1" +
                Like(lValues, "CHKL_CODE", txtCode.Text) + Like(lValues, "CHKL_DESC", txtDesc.Text) + " ORDER BY CHKL_CODE";
        }
        #endregion
    }
}
