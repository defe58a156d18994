// Stands in for the product's WBizLogics.CProject: the disciplines of a project (ORDER_DISCIPLINE,
// named from DISCIPLINE_MSTR). A discipline is in use on a project while a document of that project
// (DOC_INFO.ORDER_ID) carries it (DOC_INFO.DISPLN_CODE). Runs on CAccessGateway's Tools.
using System;
using System.Data;
using Shared;

namespace WBizLogics
{
    public class CProject
    {
        #region Public Methods
        /// <summary>Adds discipline sDiscCode to project iProjId. Success, or Failed with rsErr (e.g. it is there already).</summary>
        public CEnum.ReturnCodes AddProjDiscpln(string sLogin, string sDiscCode, int iProjId, ref string rsErr)
        {
            return CAccessGateway.CurrentTools.ExecuteSQL("INSERT INTO ORDER_DISCIPLINE (ORDER_ID, DISPLN_CODE, CREATED_BY) VALUES (@p0, @p1, @p2)",
                new object[] { iProjId, sDiscCode, sLogin }, ref rsErr) == 1 ? CEnum.ReturnCodes.Success : CEnum.ReturnCodes.Failed;
        }

        /// <summary>The disciplines of project iProjId in roDs.Tables[0] (DISPLN_CODE, DISPLN_NAME; possibly no rows). Success, or Failed with rsErr.</summary>
        public CEnum.ReturnCodes GetDiscpline(string sLogin, int iProjId, ref DataSet roDs, ref string rsErr)
        {
            return CAccessGateway.CurrentTools.GetData("SELECT OD.DISPLN_CODE, DM.DISPLN_NAME FROM ORDER_DISCIPLINE OD " +
                "LEFT JOIN DISCIPLINE_MSTR DM ON DM.DISPLN_CODE = OD.DISPLN_CODE WHERE OD.ORDER_ID = @p0 ORDER BY OD.DISPLN_CODE",
                new object[] { iProjId }, ref roDs, ref rsErr) == 1 ? CEnum.ReturnCodes.Success : CEnum.ReturnCodes.Failed;
        }

        /// <summary>
        /// Removes discipline sDiscCode from project iProjId: Success; Assisgned (left as it is) while a
        /// document of the project carries it; Failed with rsErr.
        /// </summary>
        public CEnum.ReturnCodes RemoveSelectedDiscipline(int iProjId, string sLogin, string sDiscCode, ref string rsErr)
        {
            CEnum.ReturnCodes eReturn = CEnum.ReturnCodes.Failed;
            DataSet oDs = null;
            try
            {
                Tools oTools = CAccessGateway.CurrentTools;
                if (oTools.GetData("SELECT COUNT(*) AS ICOUNT FROM DOC_INFO WHERE ORDER_ID = @p0 AND DISPLN_CODE = @p1",
                    new object[] { iProjId, sDiscCode }, ref oDs, ref rsErr) != 1) goto OnReturn;
                if (Convert.ToInt32(oDs.Tables[0].Rows[0]["ICOUNT"]) > 0)
                {
                    eReturn = CEnum.ReturnCodes.Assisgned;
                    goto OnReturn;
                }
                if (oTools.ExecuteSQL("DELETE FROM ORDER_DISCIPLINE WHERE ORDER_ID = @p0 AND DISPLN_CODE = @p1",
                    new object[] { iProjId, sDiscCode }, ref rsErr) == 1) eReturn = CEnum.ReturnCodes.Success;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
            }
        OnReturn:
            return eReturn;
        }
        #endregion
    }
}
