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
            PreselectFrom(roDs);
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
