// System identifier picker of one project (ORDER_SYSTEM_IDENTIFIER), opened by CommomSearch.Get_SystemIdentifier:
// Select sets bselect and sSystemIdfr.
using System.Collections.Generic;

namespace Search
{
    public class frmSystemIdentifierRpt : frmSelectMaster
    {
        #region Variables Declaration
        public bool bselect = false;
        public string sSystemIdfr = string.Empty;
        /// <summary>
        /// Order whose identifiers are listed; every query filters ORDER_SYSTEM_IDENTIFIER by it.
        /// </summary>
        protected int iOrderId = 0;
        #endregion

        #region Constructors
        public frmSystemIdentifierRpt(ref Shared.Tools roTools, int viOrderId) : base(ref roTools)
        {
            this.iOrderId = viOrderId;
            Setup("Select System Identifier", "SYSTEM_IDENTIFIER", "SYSTEM_IDENTIFIER", "System Identifier", "DESCRIPTION", "Description");
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            // The order id goes into lValues before the two Like calls, so it is the list's first
            // value; the query names it @p0.
            lValues.Add(this.iOrderId);
            return "SELECT SYSTEM_IDENTIFIER, DESCRIPTION FROM ORDER_SYSTEM_IDENTIFIER WHERE ORDER_ID = @p0" +
                Like(lValues, "SYSTEM_IDENTIFIER", txtCode.Text) + Like(lValues, "DESCRIPTION", txtDesc.Text) + " ORDER BY SYSTEM_IDENTIFIER";
        }

        protected override void OnSelected()
        {
            this.bselect = true;
            // The identifier is read from the first row of coDs; the other columns of that row are
            // not kept in fields.
            this.sSystemIdfr = this.coDs.Tables[0].Rows[0]["SYSTEM_IDENTIFIER"].ToString();
        }
        #endregion
    }
}
