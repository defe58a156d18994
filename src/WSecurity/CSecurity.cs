// Stands in for the product's WSecurity.CSecurity: project security for the search SQL. The callers
// join ORDER_RESOURCES and keep the rows whose LOGIN_NAME is the login; the fragments given here
// also let in the projects where a user group of the login (USERS_IN_GROUP) is the resource.

namespace WSecurity
{
    public class CSecurity
    {
        #region Variables Declaration
        private Shared.Tools oTools;
        #endregion

        #region Constructor
        public CSecurity(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// rsTables: "sJoinType ORDER_RESOURCES … sJoinType USERS_IN_GROUP …" joined on
        /// sBaseTable.ORDER_ID, to go into the FROM clause; rsFields: " OR &lt;the login is in such a
        /// group&gt;", to go after the caller's "ORDER_RESOURCES.LOGIN_NAME = N'login'" test. The text is
        /// spliced into the caller's SQL, so the login is quoted here.
        /// </summary>
        public void ProjectViewResourcesSecurity(ref string rsTables, ref string rsFields, string sJoinType, string sLoginName, string sBaseTable)
        {
            rsTables = " " + sJoinType + " ORDER_RESOURCES PVR_RES ON PVR_RES.ORDER_ID = " + sBaseTable + ".ORDER_ID " +
                sJoinType + " USERS_IN_GROUP PVR_UIG ON PVR_UIG.GROUP_CODE = PVR_RES.LOGIN_NAME ";
            rsFields = " OR PVR_UIG.LOGIN_NAME = N'" + oTools.CompileSQL(sLoginName) + "' ";
        }
        #endregion
    }
}
