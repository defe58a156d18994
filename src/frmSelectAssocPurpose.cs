// Association purpose picker (ASSOC_PURPOSE_MSTR), opened by CommomSearch.Get_AssocPurpose: one or several
// (AllowMultiple), the ids in sSelectedCodesIDs ("," or "#ENT#" separated) come ticked; called from a submittal
// it offers the submittal purposes (FOR_SUBMITTAL = 1) only. oDsPurpose holds the picked rows, null when cancelled.
using System.Collections.Generic;
using System.Data;

namespace Search
{
    public class frmSelectAssocPurpose : frmSelectMaster
    {
        #region Variables Declaration
        public DataSet oDsPurpose = null;
        public bool CalledFromSubmittal = false;
        #endregion

        #region Properties
        public bool AllowMultiple
        {
            get { return this.bMultiSelect; }
            set { this.bMultiSelect = value; }
        }

        public string sSelectedCodesIDs
        {
            get { return this.sPreselect; }
            set { this.sPreselect = value; }
        }
        #endregion

        #region Constructors
        public frmSelectAssocPurpose(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Select Purpose", "PURPOSE_ID", "PURPOSE_CODE", "Purpose Code", "PURPOSE_DESC", "Description");
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            return "SELECT PURPOSE_ID, PURPOSE_CODE, PURPOSE_DESC FROM ASSOC_PURPOSE_MSTR WHERE 1=1" +
                (this.CalledFromSubmittal ? " AND FOR_SUBMITTAL = 1" : "") +
                Like(lValues, "PURPOSE_CODE", txtCode.Text) + Like(lValues, "PURPOSE_DESC", txtDesc.Text) + " ORDER BY PURPOSE_CODE";
        }

        protected override void OnSelected()
        {
            this.oDsPurpose = this.coDs;
        }
        #endregion
    }
}
