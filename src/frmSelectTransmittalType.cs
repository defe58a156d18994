// frmSelectTransmittalType: the transmittal-type picker that CommomSearch.Get_TransType opens
// (TRANSMITTAL_TYPE_MSTR). iCategory (>= 0) keeps one CATEGORY; sOrderNumber or the report constructor's
// project id (both an ORDER_ID) keeps the types mapped to that project (ORDER_TRANSMITTAL_TYPES), except
// from a personal folder, which belongs to no project. The report constructor picks several types, ticking
// the ids given as "|1|2|3". Select hands the types back in coDs with DialogResult OK.
using System;
using System.Collections.Generic;

namespace Search
{
    public class frmSelectTransmittalType : frmSelectMaster
    {
        #region Variables Declaration
        public int iCategory = -1;
        public string sOrderNumber = string.Empty;
        public bool bFromPersonalFolder = false;
        private int iProjectID = -1;
        #endregion

        #region Constructors
        public frmSelectTransmittalType(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Select transmittal type", "TRANS_TYPE_ID", "TRANS_CODE", "Type code", "TRANS_DESC", "Description");
            AddColumn("CATEGORY", "Category", 70);
        }

        public frmSelectTransmittalType(ref Shared.Tools roTools, ref string rsTransTypeID, ref bool rbIsFromReport, string sProjectID) : this(ref roTools)
        {
            bMultiSelect = rbIsFromReport;
            sPreselect = (rsTransTypeID ?? string.Empty).Replace("|", ",");
            int.TryParse(sProjectID, out iProjectID);
        }
        #endregion

        protected override string GetSQL(List<object> lValues)
        {
            string sSQL = "SELECT T.TRANS_TYPE_ID, T.TRANS_CODE, T.TRANS_DESC, T.CATEGORY, T.TEMPLATE_ID FROM TRANSMITTAL_TYPE_MSTR T WHERE 1 = 1";
            if (iCategory >= 0)
            {
                lValues.Add(iCategory);
                sSQL += " AND T.CATEGORY = @p" + (lValues.Count - 1);
            }
            // Like frmSelectProjectBasedTransmittalType.OrderNumber, which the facade fills from the same value,
            // sOrderNumber holds the project's ORDER_ID.
            int iOrderID = oTools.ConvertToInt(sOrderNumber);
            if (iOrderID <= 0) iOrderID = iProjectID;
            if (!bFromPersonalFolder && iOrderID > 0)
            {
                lValues.Add(iOrderID);
                sSQL += " AND T.TRANS_CODE IN (SELECT TRANS_TYPE_CODE FROM ORDER_TRANSMITTAL_TYPES WHERE ORDER_ID = @p" + (lValues.Count - 1) + ")";
            }
            return sSQL + Like(lValues, "T.TRANS_CODE", txtCode.Text) + Like(lValues, "T.TRANS_DESC", txtDesc.Text) + " ORDER BY T.TRANS_CODE";
        }
    }
}
