// Stands in for the product's Shared.CacheManager: master lists read once per session (per Tools).
// Key "TRANSMITTAL_CATEGORY": Tables[0] with TC_ID, TC_DESC from TRANSMITTAL_CATEGORY.
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using Shared.DTO;

namespace Shared
{
    /// <summary>
    /// Each Tools instance gets its own cache: the first GetFromCache for a key queries the
    /// database and later calls for that key return copies.
    /// </summary>
    public class CacheManager
    {
        #region Variables Declaration
        private Tools oTools;
        private static readonly Dictionary<string, string> oQueries = new Dictionary<string, string>
        {
            { "TRANSMITTAL_CATEGORY", "SELECT TC_ID, TC_DESC FROM TRANSMITTAL_CATEGORY ORDER BY TC_ID" }
        };
        /// <summary>
        /// Keyed weakly on the Tools instance, so a cache lasts only as long as the session's Tools
        /// and separate sessions never share rows.
        /// </summary>
        private static readonly ConditionalWeakTable<Tools, Dictionary<string, DataSet>> oSessions = new ConditionalWeakTable<Tools, Dictionary<string, DataSet>>();
        #endregion

        #region Constructor
        public CacheManager(ref Tools roTools)
        {
            oTools = roTools;
        }
        #endregion

        #region Public Methods
        /// <summary>A copy of the list sKey in roDs (read on first use). ErrorCode.SUCCESS, or FAILURE with rsErr.</summary>
        public int GetFromCache(string sKey, ref DataSet roDs, ref string rsErr)
        {
            int iReturn = ErrorCode.FAILURE;
            try
            {
                Dictionary<string, DataSet> oCache = oSessions.GetOrCreateValue(oTools);
                // The lock makes concurrent first requests on one session run the query only once.
                lock (oCache)
                {
                    DataSet oDs;
                    if (!oCache.TryGetValue(sKey, out oDs))
                    {
                        string sSQL;
                        if (!oQueries.TryGetValue(sKey, out sSQL))
                        {
                            rsErr = "Nothing is cached under " + sKey + ".";
                            goto OnReturn;
                        }
                        // On failure nothing is stored, so the next call runs the query again.
                        if (oTools.GetData(sSQL, new object[0], ref oDs, ref rsErr) != 1) goto OnReturn;
                        // The table is renamed from "Table" to the key, e.g.
                        // "TRANSMITTAL_CATEGORY", and copies keep that name.
                        oDs.Tables[0].TableName = sKey;
                        oCache[sKey] = oDs;
                    }
                    // Callers get a copy, so changes they make to roDs never reach the cached
                    // rows.
                    roDs = oDs.Copy();
                }
                iReturn = ErrorCode.SUCCESS;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                // A failure while logging is swallowed so that rsErr and the FAILURE result still
                // reach the caller.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "GetFromCache", "CacheManager", "Shared"); } catch { }
            }
        OnReturn:
            return iReturn;
        }
        #endregion
    }
}
