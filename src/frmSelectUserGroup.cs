// frmSelectUserGroup: the user-group picker that CommomSearch.Get_SelectGroups opens (USER_GROUP_MSTR, several
// at a time). The caller's groups (GROUP_CODE of its table 0) are ticked on open; Select hands back the ticked
// groups in coDs, Cancel hands back the caller's DataSet as it was.
using System.Collections.Generic;
using System.Data;

namespace Search
{
    public class frmSelectUserGroup : frmSelectMaster
    {
        #region Constructors
        public frmSelectUserGroup(ref Shared.Tools roTools, ref DataSet roDs) : base(ref roTools)
        {
            Setup("Select user groups", "GROUP_CODE", "GROUP_CODE", "Group code", "GROUP_DESC", "Description");
            bMultiSelect = true;
            PreselectFrom(roDs);
        }
        #endregion

        protected override string GetSQL(List<object> lValues)
        {
            return "SELECT GROUP_CODE, GROUP_DESC FROM USER_GROUP_MSTR WHERE 1 = 1" + Like(lValues, "GROUP_CODE", txtCode.Text)
                + Like(lValues, "GROUP_DESC", txtDesc.Text) + " ORDER BY GROUP_CODE";
        }
    }
}
