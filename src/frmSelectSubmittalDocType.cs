// Submittal document type picker (SUBMITTAL_DOC_TYPE_MSTR), opened by CommomSearch.Get_SubmittalDocType;
// oDsDocType holds the picked row, null when cancelled.
using System.Collections.Generic;
using System.Data;

namespace Search
{
    public class frmSelectSubmittalDocType : frmSelectMaster
    {
        #region Variables Declaration
        /// <summary>
        /// This stays null until a row is picked, so callers can test it for a cancelled dialog.
        /// </summary>
        public DataSet oDsDocType = null;
        #endregion

        #region Constructors
        public frmSelectSubmittalDocType(ref Shared.Tools roTools) : base(ref roTools)
        {
            // DOC_TYPE_ID is the key, and the code and description columns are searched through
            // the two text boxes.
            Setup("Select Submittal Document Type", "DOC_TYPE_ID", "DOC_TYPE_CODE", "Type Code", "DOC_TYPE_DESC", "Description");
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            // The code and description filters are appended after WHERE 1=1, and the rows come
            // back sorted by type code.
            return "SELECT DOC_TYPE_ID, DOC_TYPE_CODE, DOC_TYPE_DESC FROM SUBMITTAL_DOC_TYPE_MSTR WHERE 1=1" +
                Like(lValues, "DOC_TYPE_CODE", txtCode.Text) + Like(lValues, "DOC_TYPE_DESC", txtDesc.Text) + " ORDER BY DOC_TYPE_CODE";
        }

        protected override void OnSelected()
        {
            // This copies the picked row into the field callers read, so coDs and oDsDocType hold
            // the same DataSet after a pick.
            this.oDsDocType = this.coDs;
        }
        #endregion
    }
}
