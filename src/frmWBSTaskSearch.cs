// WBS template task picker (WBS_TASK_MSTR, the task master WBS templates draw from), opened by
// CommomSearch.Get_WBSTask; coDs holds the picked row.
using System.Collections.Generic;

namespace Search
{
    public class frmWBSTaskSearch : frmSelectMaster
    {
        #region Constructors
        public frmWBSTaskSearch(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Search WBS Task", "WBS_TASK_ID", "TASK_CODE", "Task Code", "TASK_NAME", "Task Name");
            // The two extra columns show descriptions that GetSQL reads from the joined category
            // and type tables.
            AddColumn("CATEGORY_DESC", "Category", 110);
            AddColumn("TASK_TYPE_DESC", "Type", 110);
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            // The LEFT JOINs keep tasks with no category or type, or with an id that matches no
            // master row; their CATEGORY_DESC or TASK_TYPE_DESC then comes back null. The
            // description box searches TASK_NAME here.
            return "SELECT T.WBS_TASK_ID, T.TASK_CODE, T.TASK_NAME, T.CATEGORY_ID, C.CATEGORY_DESC, T.TASK_TYPE_ID, Y.TASK_TYPE_DESC" +
                " FROM WBS_TASK_MSTR T LEFT JOIN TASK_CATEGORY_MSTR C ON C.CATEGORY_ID = T.CATEGORY_ID" +
                " LEFT JOIN TASK_TYPE_MSTR Y ON Y.TASK_TYPE_ID = T.TASK_TYPE_ID WHERE 1=1" +
                Like(lValues, "T.TASK_CODE", txtCode.Text) + Like(lValues, "T.TASK_NAME", txtDesc.Text) + " ORDER BY T.TASK_CODE";
        }
        #endregion
    }
}
