// Task type picker (TASK_TYPE_MSTR), opened by CommomSearch.Get_TaskType; coDs holds the picked row.
using System.Collections.Generic;

namespace Search
{
    public class frmTaskType : frmSelectMaster
    {
        #region Constructors
        public frmTaskType(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Select Task Type", "TASK_TYPE_ID", "TASK_TYPE_CODE", "Type Code", "TASK_TYPE_DESC", "Description");
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            // TASK_TYPE_ID is selected without being searched, so coDs keeps the id of the picked
            // type; the code box filters TASK_TYPE_CODE, the description box TASK_TYPE_DESC, and
            // rows come ordered by code.
            return "SELECT TASK_TYPE_ID, TASK_TYPE_CODE, TASK_TYPE_DESC FROM TASK_TYPE_MSTR WHERE 1=1" +
                Like(lValues, "TASK_TYPE_CODE", txtCode.Text) + Like(lValues, "TASK_TYPE_DESC", txtDesc.Text) + " ORDER BY TASK_TYPE_CODE";
        }
        #endregion
    }
}
