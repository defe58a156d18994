// Task category picker (TASK_CATEGORY_MSTR), opened by CommomSearch.Get_TaskCategoryvalue; coDs holds the picked row.
using System.Collections.Generic;

namespace Search
{
    public class frmTaskCategory : frmSelectMaster
    {
        #region Constructors
        public frmTaskCategory(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Select Task Category", "CATEGORY_ID", "CATEGORY_CODE", "Category Code", "CATEGORY_DESC", "Description");
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            // WHERE 1=1 matches every row, so the query stays valid with or without the conditions
            // the Like calls append; CATEGORY_ID is selected though never searched, so the picked
            // row in coDs carries the id as well.
            return "SELECT CATEGORY_ID, CATEGORY_CODE, CATEGORY_DESC FROM TASK_CATEGORY_MSTR WHERE 1=1" +
                Like(lValues, "CATEGORY_CODE", txtCode.Text) + Like(lValues, "CATEGORY_DESC", txtDesc.Text) + " ORDER BY CATEGORY_CODE";
        }
        #endregion
    }
}
