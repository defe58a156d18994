// Stands in for the product's Nucleus_GateWay.cProject: a project's (ORDER_MASTER's) lifecycle
// statuses, transmittal types and details as the dialogs read them. A project takes a transmittal
// type through ORDER_TRANSMITTAL_TYPES and that type's statuses through ORDER_LCS.TRANS_TYPE_CODE;
// statuses and types carry the GROUP_CODE of their group.
using System;
using System.Collections.Generic;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    public class cProject
    {
        #region Variables Declaration
        private Tools oTools;

        private const string csStatusTypeDesc =
            "CASE LCS.STATUS_TYPE WHEN 0 THEN 'Work In Progress' WHEN 1 THEN 'Released' WHEN 2 THEN 'Final Released' END";
        #endregion

        #region Constructor
        public cProject(ref Tools roTools)
        {
            oTools = roTools;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Every lifecycle status in Tables[0] named LCS_DETAILS: STATUS_CODE, STATUS_DESC, STATUS_TYPE,
        /// STATUS_TYPE_DESCRIPTION, REV_SERIES_ID, REV_SERIES_DESC, USE_EXT_REV_SERIES, TRANS_TYPE_CODE,
        /// ORDER_NO, GROUP_CODE and IS_EXISTS (1 when project iProjId uses the status, whose ORDER_LCS
        /// description and revision series then win). SuccessfulOperation or Failure with rsErr.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetGroupWiseLCSForProject(int iProjId, string sLogin, ref DataSet roDs, ref string rsErr)
        {
            string sSQL = "SELECT LCS.STATUS_CODE, ISNULL(OL.STATUS_DESC, LCS.STATUS_DESC) AS STATUS_DESC, LCS.STATUS_TYPE, " +
                csStatusTypeDesc + " AS STATUS_TYPE_DESCRIPTION, ISNULL(OL.REV_SERIES_ID, LCS.REV_SERIES_ID) AS REV_SERIES_ID, " +
                "REV.DESCR AS REV_SERIES_DESC, ISNULL(OL.USE_EXISTING_REV_SERIES, LCS.USE_EXT_REV_SERIES) AS USE_EXT_REV_SERIES, " +
                "OL.TRANS_TYPE_CODE, OM.ORDER_NO, LCS.GROUP_CODE, CASE WHEN OL.STATUS_CODE IS NULL THEN 0 ELSE 1 END AS IS_EXISTS " +
                "FROM LIFECYCLE_STATUS_MASTER LCS " +
                "LEFT JOIN (SELECT STATUS_CODE, MIN(STATUS_DESC) AS STATUS_DESC, MIN(REV_SERIES_ID) AS REV_SERIES_ID, " +
                "MIN(USE_EXISTING_REV_SERIES) AS USE_EXISTING_REV_SERIES, MIN(TRANS_TYPE_CODE) AS TRANS_TYPE_CODE " +
                "FROM ORDER_LCS WHERE ORDER_ID = @p0 GROUP BY STATUS_CODE) OL ON OL.STATUS_CODE = LCS.STATUS_CODE " +
                "LEFT JOIN REV_SERIES_HDR_MST REV ON REV.REV_SERIES_ID = ISNULL(OL.REV_SERIES_ID, LCS.REV_SERIES_ID) " +
                "LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = @p0 ORDER BY LCS.STATUS_CODE";
            return Read(sSQL, new object[] { iProjId }, "LCS_DETAILS", ref roDs, ref rsErr);
        }

        /// <summary>
        /// The transmittal types of project iOrderId (of every project when iOrderId &lt;= 0) with each
        /// status the project gives the type, one row per type and status, then every type once more
        /// with ORDER_ID -1 and no status. See TransTypeSQL for the columns.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetGroupWiseTransmittalTypeLCSForProject(int iOrderId, string sLogin, ref DataSet roDs, ref string rsErr)
        {
            return Read(TransTypeSQL(true), new object[] { iOrderId, sLogin }, "TRANS_TYPE_LCS", ref roDs, ref rsErr);
        }

        /// <summary>As GetGroupWiseTransmittalTypeLCSForProject, one row per project and type, without statuses.</summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetGroupWiseTransmittalTypeForProject(int iOrderId, string sLogin, ref DataSet roDs, ref string rsErr)
        {
            return Read(TransTypeSQL(false), new object[] { iOrderId, sLogin }, "TRANS_TYPE", ref roDs, ref rsErr);
        }

        /// <summary>
        /// One table per asked property, in order. AreaCodes: the project's ORDER_AREA rows (ORD_AREA_ID,
        /// PARENT_ORD_AREA_ID, AREA_CODE, AREA_DESCRIPTION, WF_TEAM_ID, WF_TEAM_NAME, ORDER_NO,
        /// ORDER_DESCRIPTION). SuccessfulOperation or Failure with rsErr.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetProjectDetails(int iOrderId, string sLogin, ref DataSet roDs,
            List<NucleusEnumerators.Project.ProjectProperties> voProperties, ref string rsErr)
        {
            DataSet oDsAll = new DataSet();
            foreach (NucleusEnumerators.Project.ProjectProperties eProperty in voProperties)
            {
                DataSet oDs = null;
                string sSQL = "SELECT OA.ORD_AREA_ID, OA.PARENT_ORD_AREA_ID, OA.AREA_CODE, OA.AREA_DESCRIPTION, OA.WF_TEAM_ID, WF.WF_TEAM_NAME, " +
                    "OM.ORDER_NO, OM.ORDER_DESCRIPTION FROM ORDER_AREA OA INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = OA.ORDER_ID " +
                    "LEFT JOIN WF_TEAM_MST WF ON WF.WF_TEAM_ID = OA.WF_TEAM_ID WHERE OA.ORDER_ID = @p0 ORDER BY OA.AREA_CODE";
                if (Read(sSQL, new object[] { iOrderId }, eProperty.ToString(), ref oDs, ref rsErr) != NucleusEnumerators.ReturnCode_Nucleus.SuccessfulOperation)
                    return NucleusEnumerators.ReturnCode_Nucleus.Failure;
                DataTable oDt = oDs.Tables[0];
                oDs.Tables.Remove(oDt);
                oDsAll.Tables.Add(oDt);
            }
            roDs = oDsAll;
            return NucleusEnumerators.ReturnCode_Nucleus.SuccessfulOperation;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Columns: TRANS_TYPE_CODE, TRANS_DESC, TRANS_TYPE_ID, CATEGORY, CATEGORY_DESC, TEMPLATE_ID,
        /// TEMPLATE_NAME, TEMPLATE_FILE_ID, ORDER_ID, ORDER_NO, GROUP_CODE, GROUP_DESC, IS_EXISTS (1 on a
        /// project's row), IS_PROJECT_RESOURCE (1 when login @p1 is a resource of it, itself or through a user
        /// group), and
        /// with bLCS STATUS_CODE, STATUS_DESC, STATUS_TYPE, REV_SERIES_ID, USE_EXT_REV_SERIES,
        /// IS_LCS_MANDATORY, NOT_REQUIRED. Project rows come first.
        /// </summary>
        private static string TransTypeSQL(bool bLCS)
        {
            string sCommon = "TT.TRANS_CODE AS TRANS_TYPE_CODE, TT.TRANS_DESC, TT.TRANS_TYPE_ID, TT.CATEGORY, TC.TC_DESC AS CATEGORY_DESC, " +
                "TT.TEMPLATE_ID, TPL.TEMPLATE_NAME, TPL.TEMPLATE_FILE_ID, ";
            string sJoins = " LEFT JOIN TRANSMITTAL_TEMPLATE TPL ON TPL.TEMPLATE_ID = TT.TEMPLATE_ID " +
                "LEFT JOIN TRANSMITTAL_CATEGORY TC ON TC.TC_ID = TT.CATEGORY LEFT JOIN TRANS_TYPE_GROUP_MSTR GRP ON GRP.GROUP_CODE = TT.GROUP_CODE ";
            string sSQL = "SELECT " + sCommon + "OTT.ORDER_ID, OM.ORDER_NO, TT.GROUP_CODE, GRP.GROUP_DESC, 1 AS IS_EXISTS, " +
                "CASE WHEN EXISTS (SELECT 1 FROM ORDER_RESOURCES RES LEFT JOIN USERS_IN_GROUP UIG ON UIG.GROUP_CODE = RES.LOGIN_NAME " +
                "WHERE RES.ORDER_ID = OTT.ORDER_ID AND (RES.LOGIN_NAME = @p1 OR UIG.LOGIN_NAME = @p1)) THEN 1 ELSE 0 END AS IS_PROJECT_RESOURCE" +
                (bLCS ? ", OL.STATUS_CODE, ISNULL(OL.STATUS_DESC, LCS.STATUS_DESC) AS STATUS_DESC, LCS.STATUS_TYPE, " +
                        "ISNULL(OL.REV_SERIES_ID, LCS.REV_SERIES_ID) AS REV_SERIES_ID, ISNULL(OL.USE_EXISTING_REV_SERIES, LCS.USE_EXT_REV_SERIES) AS USE_EXT_REV_SERIES, " +
                        "ISNULL(OL.IS_LCS_MANDATORY, 0) AS IS_LCS_MANDATORY, ISNULL(OL.NOT_REQUIRED, 0) AS NOT_REQUIRED" : "") +
                " FROM ORDER_TRANSMITTAL_TYPES OTT INNER JOIN TRANSMITTAL_TYPE_MSTR TT ON TT.TRANS_CODE = OTT.TRANS_TYPE_CODE " +
                "INNER JOIN ORDER_MASTER OM ON OM.ORDER_ID = OTT.ORDER_ID" + sJoins +
                (bLCS ? "LEFT JOIN ORDER_LCS OL ON OL.ORDER_ID = OTT.ORDER_ID AND OL.TRANS_TYPE_CODE = TT.TRANS_CODE " +
                        "LEFT JOIN LIFECYCLE_STATUS_MASTER LCS ON LCS.STATUS_CODE = OL.STATUS_CODE " : "") +
                "WHERE (@p0 <= 0 OR OTT.ORDER_ID = @p0) " +
                "UNION ALL SELECT " + sCommon + "-1, '', TT.GROUP_CODE, GRP.GROUP_DESC, 0, 0" +
                (bLCS ? ", NULL, NULL, NULL, NULL, NULL, 0, 0" : "") +
                " FROM TRANSMITTAL_TYPE_MSTR TT" + sJoins + "ORDER BY 9 DESC, 3";
            return sSQL;
        }

        /// <summary>Runs sSQL into roDs.Tables[0] named sTable. SuccessfulOperation, or Failure with rsErr.</summary>
        private NucleusEnumerators.ReturnCode_Nucleus Read(string sSQL, object[] aoValues, string sTable, ref DataSet roDs, ref string rsErr)
        {
            NucleusEnumerators.ReturnCode_Nucleus eReturn = NucleusEnumerators.ReturnCode_Nucleus.Failure;
            try
            {
                if (oTools.GetData(sSQL, aoValues, ref roDs, ref rsErr) != 1) goto OnReturn;
                roDs.Tables[0].TableName = sTable;
                eReturn = NucleusEnumerators.ReturnCode_Nucleus.SuccessfulOperation;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "Read", "cProject", "Nucleus_GateWay"); } catch { }
            }
        OnReturn:
            return eReturn;
        }
        #endregion
    }
}
