// Stands in for the product's Nucleus_GateWay.cWebAPI: the client of the product's web API. It posts
// a request as JSON to Tools.WebApiAddress + route and reads the JSON answer back.
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using Shared;

namespace Nucleus_GateWay
{
    public class cWebAPI
    {
        #region Variables Declaration
        private Tools oTools;
        #endregion

        #region Constructor
        public cWebAPI(ref Tools roTools)
        {
            oTools = roTools;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Posts voRequest as JSON to the route (e.g. "Master/GetOriginList") under Tools.WebApiAddress
        /// and returns the answer read as TRes. A failed call throws to the caller.
        /// </summary>
        public TRes Post<TReq, TRes>(string sRoute, TReq voRequest)
        {
            JavaScriptSerializer oJson = new JavaScriptSerializer();
            oJson.MaxJsonLength = int.MaxValue;
            using (WebClient oClient = new WebClient())
            {
                oClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                oClient.Encoding = Encoding.UTF8;
                string sResponse = oClient.UploadString(Tools.WebApiAddress + sRoute, "POST", oJson.Serialize(voRequest));
                return oJson.Deserialize<TRes>(sResponse);
            }
        }

        /// <summary>
        /// Turns a DataList (rows of column name -> value) into Tables[0] of a new DataSet. A column
        /// takes the type of its first non-null value (text when it has none). Null when voDataList is.
        /// </summary>
        public DataSet ConvertDataListToDataSet(List<Dictionary<string, object>> voDataList)
        {
            if (voDataList == null) return null;
            DataSet oDs = new DataSet();
            DataTable oDt = oDs.Tables.Add("Table");
            HashSet<string> oTyped = new HashSet<string>();
            foreach (Dictionary<string, object> oRow in voDataList)
                foreach (KeyValuePair<string, object> oItem in oRow)
                {
                    DataColumn oCol = oDt.Columns[oItem.Key] ?? oDt.Columns.Add(oItem.Key, typeof(string));
                    if (oItem.Value != null && oTyped.Add(oItem.Key))
                        oCol.DataType = oItem.Value.GetType();
                }
            foreach (Dictionary<string, object> oRow in voDataList)
            {
                DataRow oDr = oDt.NewRow();
                foreach (KeyValuePair<string, object> oItem in oRow)
                    oDr[oItem.Key] = oItem.Value ?? DBNull.Value;
                oDt.Rows.Add(oDr);
            }
            oDt.AcceptChanges();
            return oDs;
        }
        #endregion
    }
}
