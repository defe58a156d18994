// Change reason picker (CHANGE_REASON_MSTR), opened by CommomSearch.Get_ChangeReason; coDs holds the picked row.
using System.Collections.Generic;

namespace Search
{
    public class frmChangeReasonSearch : frmSelectMaster
    {
        #region Constructors
        public frmChangeReasonSearch(ref Shared.Tools roTools) : base(ref roTools)
        {
            // This passes the caption, REASON_ID as the key column, and the code and description
            // columns with their headers; each name must match a column that GetSQL returns.
            Setup("Select Change Reason", "REASON_ID", "REASON_CODE", "Reason Code", "REASON_DESC", "Description");
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            // The fixed 1=1 condition lets the Like fragments for the code and description boxes
            // be appended in any combination, including neither, without breaking the WHERE
            // clause.
            return "SELECT REASON_ID, REASON_CODE, REASON_DESC FROM CHANGE_REASON_MSTR WHERE 1=1" +
                Like(lValues, "REASON_CODE", txtCode.Text) + Like(lValues, "REASON_DESC", txtDesc.Text) + " ORDER BY REASON_CODE";
        }
        #endregion
    }
}
