// frmSelectDiscipline: the discipline picker that CommomSearch.Get_Discipline opens (DISCIPLINE_MSTR:
// ORIGIN_ID, DISPLN_CODE, DISPLN_NAME). iFlag 1 (departments) picks several at a time; the second constructor
// with bIsFrom focuses (ticks) the given code; with origin administration on (iEnableOriginAdministration > 0,
// login not ADMIN) only the disciplines USER_ORIGIN_MAP gives the login are listed.
using System;
using System.Collections.Generic;

namespace Search
{
    public class frmSelectDiscipline : frmSelectMaster
    {
        #region Variables Declaration
        public int iFlag = 0;
        public int iEnableOriginAdministration = -1;
        #endregion

        #region Constructors
        public frmSelectDiscipline(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Select discipline", "ORIGIN_ID", "DISPLN_CODE", "Discipline code", "DISPLN_NAME", "Discipline name");
            sPreselectField = "DISPLN_CODE";
        }

        public frmSelectDiscipline(ref Shared.Tools roTools, bool bIsFrom, string sDisCode) : this(ref roTools)
        {
            if (bIsFrom) sPreselect = sDisCode ?? string.Empty;
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            bMultiSelect = iFlag == 1;
            base.OnLoad(e);
        }

        protected override string GetSQL(List<object> lValues)
        {
            string sSQL = "SELECT ORIGIN_ID, DISPLN_CODE, DISPLN_NAME FROM DISCIPLINE_MSTR WHERE 1 = 1";
            if (iEnableOriginAdministration > 0 && oTools.LoginName.ToUpper() != "ADMIN")
            {
                lValues.Add(oTools.LoginName);
                sSQL += " AND ORIGIN_ID IN (SELECT ORIGIN_ID FROM USER_ORIGIN_MAP WHERE LOGIN_NAME = @p" + (lValues.Count - 1) + ")";
            }
            return sSQL + Like(lValues, "DISPLN_CODE", txtCode.Text) + Like(lValues, "DISPLN_NAME", txtDesc.Text) + " ORDER BY DISPLN_CODE";
        }
    }
}
