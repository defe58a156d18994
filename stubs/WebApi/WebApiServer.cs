// Stands in for the product's web API server, the part the search dialogs call (through
// Nucleus_GateWay.cWebAPI and Shared.Tools.Relogin): POST Login/GetToken and POST
// Master/GetOriginList, JSON both ways, on the address of SEARCH_WEBAPI (default
// http://localhost:5080/api/), on this machine only. It reads the database through
// SqlServer.SqlServerFactory. Tokens live as long as the server runs.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using SqlServer;

namespace WebApi
{
    public static class WebApiServer
    {
        #region Variables Declaration
        private static HttpListener oListener;
        private static readonly ConcurrentDictionary<string, string> oTokens = new ConcurrentDictionary<string, string>();

        /// <summary>Per ORIGIN_TYPE (0 customer, 1 vendor, 2 other unit): table, code and name columns.</summary>
        private static readonly string[][] aaOrigins =
        {
            new[] { "CUSTOMER_MSTR", "CUSTOMER_CODE", "NAME", "CITY", "PHONE" },
            new[] { "VENDOR_HDR_MST", "VENDOR_CODE", "VENDOR_NAME", "CITY", "PHONE" },
            new[] { "OTHUNIT_HDR_MSTR", "OTHER_UNIT_CODE", "OTHER_UNIT_NAME", "NULL", "NULL" }
        };
        #endregion

        #region Public Methods
        /// <summary>The address served: SEARCH_WEBAPI, else http://localhost:5080/api/.</summary>
        public static string Address
        {
            get { return Environment.GetEnvironmentVariable("SEARCH_WEBAPI") ?? "http://localhost:5080/api/"; }
        }

        /// <summary>Starts serving Address (a localhost address) unless already running.</summary>
        public static void Start()
        {
            lock (oTokens)
            {
                if (oListener != null) return;
                Uri oUri = new Uri(Address);
                if (!oUri.IsLoopback) throw new InvalidOperationException("The web API stand-in serves localhost only, not " + Address);
                HttpListener oNew = new HttpListener();
                oNew.Prefixes.Add(Address.EndsWith("/") ? Address : Address + "/");
                oNew.Start();
                oListener = oNew;
                Thread oThread = new Thread(() => Serve(oNew)) { IsBackground = true, Name = "WebApiServer" };
                oThread.Start();
            }
        }

        public static void Stop()
        {
            lock (oTokens)
            {
                if (oListener == null) return;
                oListener.Close();
                oListener = null;
            }
        }
        #endregion

        #region Private Methods
        private static void Serve(HttpListener voListener)
        {
            while (voListener.IsListening)
            {
                HttpListenerContext oContext;
                try { oContext = voListener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(delegate { Answer(oContext); });
            }
        }

        private static void Answer(HttpListenerContext roContext)
        {
            JavaScriptSerializer oJson = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
            int iStatus = 200;
            object oAnswer;
            try
            {
                string sBody;
                using (StreamReader oReader = new StreamReader(roContext.Request.InputStream, Encoding.UTF8)) sBody = oReader.ReadToEnd();
                Dictionary<string, object> oRequest = oJson.Deserialize<Dictionary<string, object>>(sBody) ?? new Dictionary<string, object>();
                string sRoute = roContext.Request.Url.AbsolutePath.Substring(new Uri(Address).AbsolutePath.TrimEnd('/').Length).Trim('/');
                if (roContext.Request.HttpMethod != "POST") { iStatus = 405; oAnswer = "POST only"; }
                else if (sRoute.Equals("Login/GetToken", StringComparison.OrdinalIgnoreCase)) oAnswer = GetToken(oRequest);
                else if (sRoute.Equals("Master/GetOriginList", StringComparison.OrdinalIgnoreCase)) oAnswer = GetOriginList(oRequest);
                else { iStatus = 404; oAnswer = "No route " + sRoute; }
            }
            catch (Exception ex)
            {
                iStatus = 500;
                oAnswer = ex.Message;
            }
            byte[] abBody = Encoding.UTF8.GetBytes(oJson.Serialize(oAnswer));
            roContext.Response.StatusCode = iStatus;
            roContext.Response.ContentType = "application/json; charset=utf-8";
            roContext.Response.ContentLength64 = abBody.Length;
            roContext.Response.OutputStream.Write(abBody, 0, abBody.Length);
            roContext.Response.Close();
        }

        /// <summary>{LoginName} -> {Token}: a new token for a login of USER_MSTR, else "".</summary>
        private static object GetToken(Dictionary<string, object> voRequest)
        {
            object oLogin;
            voRequest.TryGetValue("LoginName", out oLogin);
            DataTable oDt = Query("SELECT LOGIN_NAME FROM USER_MSTR WHERE LOGIN_NAME = @p0", Convert.ToString(oLogin));
            string sToken = string.Empty;
            if (oDt.Rows.Count > 0)
            {
                sToken = Guid.NewGuid().ToString("N");
                oTokens[sToken] = oDt.Rows[0][0].ToString();
            }
            return new Dictionary<string, object> { { "Token", sToken } };
        }

        /// <summary>
        /// {Token, objectProperties: [{PROPERTY, PROPERTY_VALUE}]} -> {Token, ProcessDetails, DataList}.
        /// ORIGIN_TYPE picks customers (0), vendors (1) or other units (2); ORGIN_WISE_FILTER_REQUIRED
        /// &gt; 0 keeps the origins USER_ORIGIN_MAP gives the token's login; ORIGIN_PROPERTIES 2 adds
        /// CITY and PHONE to ORIGIN_ID, ORIGIN_CODE, ORIGIN_NAME. An unknown token gets Token "".
        /// </summary>
        private static object GetOriginList(Dictionary<string, object> voRequest)
        {
            object oToken;
            string sLogin;
            voRequest.TryGetValue("Token", out oToken);
            if (!oTokens.TryGetValue(Convert.ToString(oToken) ?? string.Empty, out sLogin))
                return Response(string.Empty, 0, null);

            Dictionary<string, int> oProps = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            object oList;
            if (voRequest.TryGetValue("objectProperties", out oList) && oList is System.Collections.IEnumerable)
                foreach (object oItem in (System.Collections.IEnumerable)oList)
                {
                    Dictionary<string, object> oProp = oItem as Dictionary<string, object>;
                    if (oProp != null && oProp.ContainsKey("PROPERTY")) oProps[Convert.ToString(oProp["PROPERTY"])] = Convert.ToInt32(oProp["PROPERTY_VALUE"]);
                }
            int iType, iFilter, iDetails;
            oProps.TryGetValue("ORGIN_WISE_FILTER_REQUIRED", out iFilter);
            oProps.TryGetValue("ORIGIN_PROPERTIES", out iDetails);
            if (!oProps.TryGetValue("ORIGIN_TYPE", out iType) || iType < 0 || iType >= aaOrigins.Length)
                return Response(Convert.ToString(oToken), 0, null);

            string[] asOrigin = aaOrigins[iType];
            string sSQL = "SELECT O.ORIGIN_ID, O." + asOrigin[1] + " AS ORIGIN_CODE, O." + asOrigin[2] + " AS ORIGIN_NAME" +
                (iDetails == 2 ? ", " + (asOrigin[3] == "NULL" ? "NULL" : "O." + asOrigin[3]) + " AS CITY, " + (asOrigin[4] == "NULL" ? "NULL" : "O." + asOrigin[4]) + " AS PHONE" : "") +
                " FROM " + asOrigin[0] + " O" +
                (iFilter > 0 ? " WHERE O.ORIGIN_ID IN (SELECT ORIGIN_ID FROM USER_ORIGIN_MAP WHERE LOGIN_NAME = @p0)" : "") +
                " ORDER BY O." + asOrigin[1];
            DataTable oDt = Query(sSQL, sLogin);
            List<Dictionary<string, object>> oRows = new List<Dictionary<string, object>>();
            foreach (DataRow oRow in oDt.Rows)
            {
                Dictionary<string, object> oItem = new Dictionary<string, object>();
                foreach (DataColumn oCol in oDt.Columns) oItem[oCol.ColumnName] = oRow[oCol] == DBNull.Value ? null : oRow[oCol];
                oRows.Add(oItem);
            }
            return Response(Convert.ToString(oToken), 1, oRows);
        }

        private static Dictionary<string, object> Response(string sToken, int iStatus, List<Dictionary<string, object>> voRows)
        {
            return new Dictionary<string, object>
            {
                { "Token", sToken },
                { "ProcessDetails", new[] { new Dictionary<string, object> { { "ProcessStatus", iStatus } } } },
                { "DataList", voRows }
            };
        }

        private static DataTable Query(string sSQL, string sValue)
        {
            DataTable oDt = new DataTable();
            using (DbConnection oCon = SqlServerFactory.Instance.CreateConnection())
            using (DbCommand oCmd = oCon.CreateCommand())
            {
                oCon.Open();
                oCmd.CommandText = sSQL;
                DbParameter oPar = oCmd.CreateParameter();
                oPar.ParameterName = "@p0";
                oPar.Value = (object)sValue ?? DBNull.Value;
                oCmd.Parameters.Add(oPar);
                using (DbDataReader oReader = oCmd.ExecuteReader()) oDt.Load(oReader);
            }
            return oDt;
        }
        #endregion
    }
}
