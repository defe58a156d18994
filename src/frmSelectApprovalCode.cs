/*
 * Constructors choose the query that GetApprovalStatus runs on Load: without a project ID all
 * master approval codes are listed, with one the project's own codes are listed, or
 * customer-mapped codes when sCalledFrom is "PROJECT" and sCustCode is set. Results are read from
 * public fields such as coDs, sDispCode and oDtASC after the form hides.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WMsg;
using Shared;
using DevExpress.XtraEditors.Repository;

namespace Search
{
    public partial class frmSelectApprovalCode : Form
    {
        #region Construction
        public frmSelectApprovalCode()
        {
            InitializeComponent();
        }

        public frmSelectApprovalCode(ref Tools roTools,ref DataSet oDsAccept)
        {
            InitializeComponent();
            oTools = roTools;
            if (oDsAccept != null)
            {
                if (oDsAccept.Tables.Count > 0 && oDsAccept.Tables[0].Rows.Count > 0)
                {
                    // Kept only when it has rows; its codes start checked, and coDs reverts to it
                    // on Exit or on closing without Select.
                    oDsExists = oDsAccept;
                }              
            }
        }
        public frmSelectApprovalCode(ref Tools roTools,Int32 iProjId)
        {
            InitializeComponent();
            oTools = roTools;
            iProjectId = iProjId;
        }
        /// <summary>
        /// In multi-select mode Select replaces the table's CORRECTION_STATS rows with the checked
        /// codes, in place.
        /// </summary>
        public frmSelectApprovalCode(ref Tools roTools, Int32 iProjId, Int32 riSlNo, ref DataTable roDtASC,bool rbMultiSelect)
        {
            InitializeComponent();
            oTools = roTools;
            iProjectId = iProjId;
            iSlNo = riSlNo;
            oDtASC = roDtASC;
            bMultiSelect = rbMultiSelect;
        }
        #endregion	
    }
}
