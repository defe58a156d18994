// A project's structure nodes (ORDER_STRUCTURE, a tree by PARENT_ID), by order id or order no, opened by
// CommomSearch.Get_OrderStructure; single or multi select (bForMultySearch), codes in sSelectedCodes come
// ticked; coDs holds the picked nodes. An empty order no lists the nodes of every project.
using System.Collections.Generic;

namespace Search
{
    public class frmOrderStructure : frmSelectMaster
    {
        #region Variables Declaration
        /// <summary>
        /// Zero means no id was given; GetSQL checks this field before sOrderNo, so a positive id
        /// wins and the order no is then ignored.
        /// </summary>
        protected int iOrderId = 0;
        protected string sOrderNo = string.Empty;
        #endregion

        #region Properties
        public bool bForMultySearch
        {
            get { return this.bMultiSelect; }
            set { this.bMultiSelect = value; }
        }

        /// <summary>Preselected STRUCTURE_CODEs, "#ENT#" or "," separated.</summary>
        public string sSelectedCodes
        {
            get { return this.sPreselect; }
            set { this.sPreselect = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The ref id is copied once, so later changes to the caller's variable do not reach the
        /// query.
        /// </summary>
        public frmOrderStructure(ref Shared.Tools roTools, ref int riOrderId) : base(ref roTools)
        {
            this.iOrderId = riOrderId;
            Init();
        }

        public frmOrderStructure(ref Shared.Tools roTools, ref string rsOrderNo) : base(ref roTools)
        {
            // A null order no is stored as empty, which GetSQL treats as no project filter.
            this.sOrderNo = rsOrderNo ?? string.Empty;
            Init();
        }

        /// <summary>
        /// Both constructors set the order id or order no before calling this.
        /// </summary>
        private void Init()
        {
            Setup("Select Project Structure", "STRUCTURE_ID", "STRUCTURE_CODE", "Structure Code", "STRUCTURE_DESC", "Description");
            AddColumn("ORDER_NO", "Project No", 100);
            this.sPreselectField = "STRUCTURE_CODE";
            // STRUCTURE_ID and PARENT_ID link each node to its parent, so the list is shown as a
            // tree.
            this.xtlList.KeyFieldName = "STRUCTURE_ID";
            this.xtlList.ParentFieldName = "PARENT_ID";
            this.xtlList.OptionsView.ShowRoot = true;
        }
        #endregion

        #region Local Functions
        protected override string GetSQL(List<object> lValues)
        {
            string sSQL = "SELECT OS.STRUCTURE_ID, OS.PARENT_ID, OS.STRUCTURE_CODE, OS.STRUCTURE_DESC, OS.ORDER_ID, OM.ORDER_NO" +
                " FROM ORDER_STRUCTURE OS INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = OS.ORDER_ID WHERE 1=1";
            // For example, id 7 adds ORDER_ID = 7, while id 0 with an order no of "  " trims to
            // empty and adds no filter.
            if (this.iOrderId > 0)
            {
                lValues.Add(this.iOrderId);
                // The literal @p0 matches only while the order value is the first entry in
                // lValues.
                sSQL += " AND OS.ORDER_ID = @p0";
            }
            else if (this.sOrderNo.Trim().Length > 0)
            {
                lValues.Add(this.sOrderNo.Trim());
                sSQL += " AND OM.ORDER_NO = @p0";
            }
            // The code and description boxes narrow the rows further, and the ORDER BY sorts the
            // nodes by code.
            return sSQL + Like(lValues, "OS.STRUCTURE_CODE", txtCode.Text) + Like(lValues, "OS.STRUCTURE_DESC", txtDesc.Text) + " ORDER BY OS.STRUCTURE_CODE";
        }
        #endregion
    }
}
