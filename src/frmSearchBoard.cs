// Board code picker (BOARD_MSTR), opened by CommomSearch.Get_BoardCode; coDs holds the picked row.
using System.Collections.Generic;

namespace Search
{
    public class frmSearchBoard : frmSelectMaster
    {
        #region Constructors
        public frmSearchBoard(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Select Board", "BOARD_ID", "BOARD_CODE", "Board Code", "BOARD_DESC", "Description");
        }
        #endregion

        #region Local Functions
        /// <summary>
        /// WHERE 1=1 gives the code and description filters a fixed clause to append to, and the
        /// boards come back sorted by BOARD_CODE.
        /// </summary>
        protected override string GetSQL(List<object> lValues)
        {
            return "SELECT BOARD_ID, BOARD_CODE, BOARD_DESC FROM BOARD_MSTR WHERE 1=1" +
                Like(lValues, "BOARD_CODE", txtCode.Text) + Like(lValues, "BOARD_DESC", txtDesc.Text) + " ORDER BY BOARD_CODE";
        }
        #endregion
    }
}
