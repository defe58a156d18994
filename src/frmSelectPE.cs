// Project PE picker (PE_MSTR), opened by CommomSearch.Get_PE: single or multiple (AllowMultiple), the ids in
// sSelected ("," or "#ENT#" separated) come ticked; coDs holds the picked rows, DialogResult OK / Cancel.
using System.Collections.Generic;

namespace Search
{
    public class frmSelectPE : frmSelectMaster
    {
        #region Properties
        public bool AllowMultiple
        {
            get { return this.bMultiSelect; }
            set { this.bMultiSelect = value; }
        }

        public string sSelected
        {
            get { return this.sPreselect; }
            set { this.sPreselect = value; }
        }
        #endregion

        #region Constructors
        public frmSelectPE(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Select PE", "PE_ID", "PE_CODE", "PE Code", "PE_DESC", "Description");
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            return "SELECT PE_ID, PE_CODE, PE_DESC FROM PE_MSTR WHERE 1=1" +
                Like(lValues, "PE_CODE", txtCode.Text) + Like(lValues, "PE_DESC", txtDesc.Text) + " ORDER BY PE_CODE";
        }
        #endregion
    }
}
