// Stands in for the product's Nucleus_GateWay.cSecurity: the rights check on a project. With
// project security on (Tools.ProjectSecurity != 0) a login may act on a project only when it is one
// of the project's ORDER_RESOURCES, itself or through a user group (USERS_IN_GROUP) listed there.
using System;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    public class cSecurity
    {
        #region Variables Declaration
        private Tools oTools;
        #endregion

        #region Constructor
        public cSecurity(ref Tools roTools)
        {
            oTools = roTools;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Checks the right veRight of sLogin on the object iObjectId of kind eObject. SuccessfulOperation
        /// with reAccess granted (1), or Error with the reason in rsErr and reAccess NoAccess.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus CheckSecurity<T>(int iObjectId, NucleusEnumerators.Nucleus_Objects eObject, T veRight,
            string sLogin, ref NucleusEnumerators.SecurityAccess reAccess, ref string rsErr)
        {
            NucleusEnumerators.ReturnCode_Nucleus eReturn = NucleusEnumerators.ReturnCode_Nucleus.Error;
            reAccess = NucleusEnumerators.SecurityAccess.NoAccess;
            try
            {
                if (oTools.ProjectSecurity != 0)
                {
                    DataSet oDs = null;
                    string sSQL = "SELECT COUNT(*) FROM ORDER_RESOURCES RES LEFT JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = RES.LOGIN_NAME " +
                        "WHERE RES.ORDER_ID = @p0 AND (RES.LOGIN_NAME = @p1 OR UIG.LOGIN_NAME = @p1)";
                    if (oTools.GetData(sSQL, new object[] { iObjectId, sLogin }, ref oDs, ref rsErr) != 1) goto OnReturn;
                    if (Convert.ToInt32(oDs.Tables[0].Rows[0][0]) == 0)
                    {
                        rsErr = "'" + sLogin + "' is not a resource of this project and may not " + veRight.ToString() + ".";
                        goto OnReturn;
                    }
                }
                // 1: the right is granted (SecurityAccess names only NoAccess).
                reAccess = (NucleusEnumerators.SecurityAccess)1;
                eReturn = NucleusEnumerators.ReturnCode_Nucleus.SuccessfulOperation;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "CheckSecurity", "cSecurity", "Nucleus_GateWay"); } catch { }
            }
        OnReturn:
            return eReturn;
        }
        #endregion
    }
}
