// Enquiry (pre-contract project: ORDER_MASTER.PROJECT_ENQUIRY = 1) search, opened by CommomSearch.Get_Enquiry
// and Get_Enquiry_UnAttached; the project search with Enquiry set, so oDsSearchResult, bIsSelectAll and
// isWBSUnAttached work as there.
namespace Search
{
    public class frmEnquirySearch : frmOrderSearch
    {
        #region Variables Declaration
        /// <summary>The caller's !bFetchLineItem: true when the enquiries' line items are not wanted.</summary>
        protected bool bNoLineItem = false;
        #endregion

        #region Constructors
        public frmEnquirySearch(ref Shared.Tools roTools, bool bNoLineItem) : base(ref roTools)
        {
            this.bNoLineItem = bNoLineItem;
            this.Enquiry = true;
            this.Text = "Search Enquiry";
            this.lblCode.Text = this.xtlList.Columns["ORDER_NO"].Caption = "Enquiry No";
        }

        public frmEnquirySearch(ref Shared.Tools roTools, ref string rsProjectTypeID, ref bool rbSelectAll, ref bool rbFromReport, bool bIsClose)
            : base(ref roTools, ref rsProjectTypeID, ref rbSelectAll, ref rbFromReport, bIsClose)
        {
            this.Enquiry = true;
            this.Text = "Search Enquiry";
            this.lblCode.Text = this.xtlList.Columns["ORDER_NO"].Caption = "Enquiry No";
        }
        #endregion
    }
}
