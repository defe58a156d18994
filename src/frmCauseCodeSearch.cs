// Cause code picker (CAUSE_CODE_MSTR), opened by CommomSearch.Get_CauseCode; coDs holds the picked row.
using System.Collections.Generic;

namespace Search
{
    public class frmCauseCodeSearch : frmSelectMaster
    {
        #region Constructors
        public frmCauseCodeSearch(ref Shared.Tools roTools) : base(ref roTools)
        {
            // The window caption comes first, then the key column and the two shown columns, each
            // followed by its header; these names must match the columns that GetSQL selects.
            Setup("Select Cause Code", "CAUSE_ID", "CAUSE_CODE", "Cause Code", "CAUSE_DESC", "Description");
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            // WHERE 1=1 gives each Like fragment a condition to follow, so the query stays valid
            // when both boxes are empty and lists every row.
            return "SELECT CAUSE_ID, CAUSE_CODE, CAUSE_DESC FROM CAUSE_CODE_MSTR WHERE 1=1" +
                Like(lValues, "CAUSE_CODE", txtCode.Text) + Like(lValues, "CAUSE_DESC", txtDesc.Text) + " ORDER BY CAUSE_CODE";
        }
        #endregion
    }
}
