// Stands in for the product's WBizLogics.CAccessGateway: the static way the business logic reaches
// the database. It has no Tools of its own: it runs on the Shared.Tools the host created last,
// which registers itself here when it is constructed.
using System.Data;
using Shared;

namespace WBizLogics
{
    public static class CAccessGateway
    {
        #region Variables Declaration
        private static Tools oTools;
        #endregion

        #region Connection
        /// <summary>Called by every new Tools: the last one created is the one the gateway uses.</summary>
        internal static void Register(Tools roTools)
        {
            oTools = roTools;
        }

        /// <summary>The registered Tools; throws when the host has created none.</summary>
        internal static Tools CurrentTools
        {
            get
            {
                if (oTools == null) throw new System.InvalidOperationException("No Shared.Tools has been created, so there is no database to use.");
                return oTools;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Tools.GetData on the registered Tools: each item is "*," + one SELECT, item i fills
        /// roDs.Tables[i]. PROCESS_SUCCESSFULL, or PROCESS_FAILED with rsErr.
        /// </summary>
        public static CEnum.ReturnCodes GetData(string[] saSQL, ref DataSet roDs, ref string rsErr)
        {
            try
            {
                Tools oDb = CurrentTools;
                return oDb.GetData(oDb.Native, saSQL, ref roDs, ref rsErr) == 1 ? CEnum.ReturnCodes.PROCESS_SUCCESSFULL : CEnum.ReturnCodes.PROCESS_FAILED;
            }
            catch (System.Exception ex)
            {
                rsErr = ex.Message;
                return CEnum.ReturnCodes.PROCESS_FAILED;
            }
        }

        /// <summary>Escapes text for a SQL (or RowFilter) string literal: quotes doubled; never null.</summary>
        public static string CompileSQL(string sText)
        {
            return sText == null ? string.Empty : sText.Replace("'", "''");
        }
        #endregion
    }
}
