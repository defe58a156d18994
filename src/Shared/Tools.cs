// Stands in for the product's Shared.Tools: the database, message and settings helper that the
// host creates and hands to every dialog. It works only through the ADO.NET provider factory
// it is given, so the same code runs on SQL Server's client or on any stand-in for it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Net;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Host callback that opens an object the user picked in a search dialog.
    /// </summary>
    public interface IShowObj
    {
        void ShowTransmittal(int iTransId, bool bCreateCopy);
        void ShowDocSubmittal(int iSubmittalId, int iMode);
    }

    public class Tools
    {
        #region Nested types
        public enum SysConfig_FieldName
        {
            NumberOfSearchResults = 0,
            Search_Results_Count = NumberOfSearchResults,
            NO_OF_SEARCH_RESULTS = NumberOfSearchResults
        }

        public class Enumerators
        {
            public class ModuleEnum
            {
                /// <summary>TRANSMITTAL_MST.TRANS_STATUS values.</summary>
                public enum TransStatus { eNotReleased = 0, eReleased = 1, eAcknowledged = 2, eDeleted = 3 }
            }
        }

        public class ReturnCodeHolder
        {
            public readonly int SuccessfulOperation = 1;
        }
        #endregion

        #region Variables Declaration
        private readonly DbProviderFactory moFactory;
        private readonly string msConnectionString;
        /// <summary>Value of the search-results setting when no settings table holds one.</summary>
        private const int ciDefaultSearchResults = 100;
        #endregion

        #region Constructor
        public Tools(DbProviderFactory roFactory, string sConnectionString, string sLoginName)
        {
            moFactory = roFactory;
            msConnectionString = sConnectionString;
            LoginName = sLoginName;
            ApplicationName = "Search";
            LocalUserAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Search");
            DateTimeFormatInfo oDtf = CultureInfo.CurrentCulture.DateTimeFormat;
            sLocalDateTimeFormat = oDtf.ShortDatePattern + " " + oDtf.ShortTimePattern;
            sToken = string.Empty;
            WBizLogics.CAccessGateway.Register(this);
        }
        #endregion

        #region Properties
        /// <summary>The provider the queries run on; callers only forward it to GetData/ExecuteSQL.</summary>
        public object Native { get { return moFactory; } }
        public Shared.Enumerators.ControlData.DatabaseType DB_Type { get { return Shared.Enumerators.ControlData.DatabaseType.SQLSERVER; } }
        public string LoginName { get; set; }
        public string ApplicationName { get; set; }
        /// <summary>Per-user data folder, without a trailing backslash.</summary>
        public string LocalUserAppDataPath { get; set; }
        public int ProjectSecurity { get; set; }
        public int ShowProjIndependentDocs { get; set; }
        public int IntegratePart { get; set; }
        public int OrderID { get; set; }
        public string sToken { get; set; }
        public string sLocalDateTimeFormat { get; set; }
        public ReturnCodeHolder ReturnCode { get; } = new ReturnCodeHolder();
        public IShowObj oIShowObj { get; set; }
        /// <summary>Base address of the product's web API, from SEARCH_WEBAPI.</summary>
        public static string WebApiAddress { get; set; } = Environment.GetEnvironmentVariable("SEARCH_WEBAPI") ?? "http://localhost:5080/api/";
        /// <summary>Raised by ShowHelp_Event so that the host can show its help.</summary>
        public event EventHandler ShowHelp;
        #endregion

        #region Database
        private DbConnection OpenConnection()
        {
            DbConnection oCon = moFactory.CreateConnection();
            oCon.ConnectionString = msConnectionString;
            oCon.Open();
            return oCon;
        }

        private static void FillTable(DbProviderFactory roFactory, DbCommand roCmd, DataTable roDt)
        {
            DbDataAdapter oDa = roFactory.CreateDataAdapter();
            if (oDa == null) { using (DbDataReader oRdr = roCmd.ExecuteReader()) roDt.Load(oRdr); return; }
            oDa.SelectCommand = roCmd;
            oDa.Fill(roDt);
        }

        private static void ResetDataSet(ref DataSet roDs)
        {
            if (roDs == null) { roDs = new DataSet(); return; }
            roDs.Relations.Clear();
            roDs.Tables.Clear();
        }

        /// <summary>
        /// Runs each item ("*," + SELECT, split on the first comma) and puts the rows of item i
        /// into roDs.Tables[i], replacing what roDs held; a null or empty item (callers size the array
        /// larger than they fill it) adds no table. 1 on success, -1 with rsErr on failure.
        /// </summary>
        public int GetData(object voNative, string[] saSQL, ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                ResetDataSet(ref roDs);
                using (DbConnection oCon = OpenConnection())
                {
                    for (int i = 0; i < saSQL.Length; i++)
                    {
                        string sItem = saSQL[i];
                        if (string.IsNullOrEmpty(sItem)) continue;
                        int iComma = sItem.IndexOf(',');
                        using (DbCommand oCmd = oCon.CreateCommand())
                        {
                            oCmd.CommandText = sItem.Substring(iComma + 1).Trim();
                            DataTable oDt = roDs.Tables.Add(i == 0 ? "Table" : "Table" + i);
                            FillTable(moFactory, oCmd, oDt);
                        }
                    }
                }
                iReturn = 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                iReturn = -1;
            }
            return iReturn;
        }

        /// <summary>
        /// Parameterised query for new code: @p0, @p1 … take aoValues in order. The rows go into
        /// roDs.Tables[0], replacing what roDs held. 1 on success, -1 with rsErr on failure.
        /// </summary>
        internal int GetData(string sSQL, object[] aoValues, ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                ResetDataSet(ref roDs);
                using (DbConnection oCon = OpenConnection())
                using (DbCommand oCmd = CreateCommand(oCon, sSQL, aoValues))
                {
                    FillTable(moFactory, oCmd, roDs.Tables.Add("Table"));
                }
                iReturn = 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
            }
            return iReturn;
        }

        private static DbCommand CreateCommand(DbConnection roCon, string sSQL, object[] aoValues)
        {
            DbCommand oCmd = roCon.CreateCommand();
            oCmd.CommandText = sSQL;
            for (int i = 0; aoValues != null && i < aoValues.Length; i++)
            {
                DbParameter oPar = oCmd.CreateParameter();
                oPar.ParameterName = "@p" + i;
                oPar.Value = aoValues[i] ?? DBNull.Value;
                oCmd.Parameters.Add(oPar);
            }
            return oCmd;
        }

        /// <summary>
        /// Runs the statements (empty items are skipped) in one transaction: all or nothing.
        /// raRowsAffected[i] holds the rows item i changed. 1 on success, -1 with rsErr on failure.
        /// </summary>
        public int ExecuteSQL(object voNative, string[] saSQL, out string[] raRowsAffected, out string rsErr)
        {
            int iReturn = -1;
            rsErr = string.Empty;
            raRowsAffected = new string[saSQL == null ? 0 : saSQL.Length];
            try
            {
                using (DbConnection oCon = OpenConnection())
                using (DbTransaction oTrans = oCon.BeginTransaction())
                {
                    for (int i = 0; i < raRowsAffected.Length; i++)
                    {
                        if (string.IsNullOrWhiteSpace(saSQL[i])) continue;
                        using (DbCommand oCmd = oCon.CreateCommand())
                        {
                            oCmd.Transaction = oTrans;
                            oCmd.CommandText = saSQL[i];
                            raRowsAffected[i] = oCmd.ExecuteNonQuery().ToString();
                        }
                    }
                    // Disposing the transaction without this commit rolls every statement back.
                    oTrans.Commit();
                    iReturn = 1;
                }
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
            }
            return iReturn;
        }

        /// <summary>
        /// Parameterised statement for new code: @p0, @p1 … take aoValues in order.
        /// 1 on success, -1 with rsErr on failure.
        /// </summary>
        internal int ExecuteSQL(string sSQL, object[] aoValues, ref string rsErr)
        {
            try
            {
                using (DbConnection oCon = OpenConnection())
                using (DbCommand oCmd = CreateCommand(oCon, sSQL, aoValues))
                {
                    oCmd.ExecuteNonQuery();
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// First column of the first row of a plain query (no "*," prefix) as text; "" when there
        /// is no row or the value is NULL. 1 on success, -1 with rsErr on failure.
        /// </summary>
        public int GetFieldValue(string sSQL, ref string rsValue, ref string rsErr)
        {
            try
            {
                using (DbConnection oCon = OpenConnection())
                using (DbCommand oCmd = CreateCommand(oCon, sSQL, null))
                {
                    object oValue = oCmd.ExecuteScalar();
                    rsValue = (oValue == null || oValue == DBNull.Value) ? string.Empty : Convert.ToString(oValue, CultureInfo.InvariantCulture);
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// The database server's clock: rsDate = "yyyy-MM-dd HH:mm:ss", rsTime = "HH:mm:ss".
        /// 1 on success; -1 with rsDate "" and the error text in rsTime on failure.
        /// </summary>
        public int GetDate(out string rsDate, out string rsTime)
        {
            rsDate = string.Empty;
            string sErr = string.Empty;
            DataSet oDs = null;
            if (GetData("SELECT CURRENT_TIMESTAMP", new object[0], ref oDs, ref sErr) != 1) { rsTime = sErr; return -1; }
            DateTime dtNow = Convert.ToDateTime(oDs.Tables[0].Rows[0][0]);
            rsDate = dtNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            rsTime = dtNow.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
            return 1;
        }

        /// <summary>Escapes text for a SQL (or RowFilter) string literal; never null.</summary>
        public string CompileSQL(string sText)
        {
            return sText == null ? string.Empty : sText.Replace("'", "''");
        }

        /// <summary>The configured value of a setting. No settings table holds the number of search results, so it is the default.</summary>
        public object get_SysConfigData(SysConfig_FieldName eField)
        {
            return ciDefaultSearchResults;
        }

        public object Get_SysConfigData(SysConfig_FieldName eField)
        {
            return get_SysConfigData(eField);
        }
        #endregion

        #region Messages and UI
        /// <summary>Appends one entry to ErrorLog.txt in LocalUserAppDataPath.</summary>
        public void ErrorLog(string sDetail, string sMessage, string sMethod, string sClass, string sModule)
        {
            Directory.CreateDirectory(LocalUserAppDataPath);
            File.AppendAllText(Path.Combine(LocalUserAppDataPath, "ErrorLog.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + LoginName + "\t" + sModule + "\t" + sClass + "\t" + sMethod + "\t" + sMessage + Environment.NewLine + sDetail + Environment.NewLine);
        }

        /// <summary>Message text for display; the number identifies the message when the text is empty.</summary>
        public string GetMessage(string sText, int iMsgNo, bool bFlag)
        {
            return string.IsNullOrEmpty(sText) ? "Message " + iMsgNo.ToString() : sText;
        }

        public string GetMessage(string sText, int iMsgNo)
        {
            return GetMessage(sText, iMsgNo, true);
        }

        public string GetMessage(string sText, Shared.Enumerators.MessageCode eCode)
        {
            return GetMessage(sText, (int)eCode, true);
        }

        /// <summary>Shows that work is in progress (wait cursor); Msg() ends it.</summary>
        public void Msg(string sText)
        {
            Cursor.Current = string.IsNullOrEmpty(sText) ? Cursors.Default : Cursors.WaitCursor;
        }

        public void Msg()
        {
            Msg(string.Empty);
        }

        /// <summary>Translates a form's captions. No translation store is configured, so the captions stay as designed.</summary>
        public void Localize(Form roForm, Shared.Enumerators.FormID eFormId)
        {
        }

        public void ShowHelp_Event()
        {
            ShowHelp?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Conversions
        public int ConvertToInt(string sValue)
        {
            int iValue;
            double dValue;
            bool bValue;
            if (int.TryParse(sValue, NumberStyles.Integer, CultureInfo.CurrentCulture, out iValue)) return iValue;
            if (double.TryParse(sValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dValue)) return (int)dValue;
            if (bool.TryParse(sValue, out bValue)) return bValue ? 1 : 0;
            return 0;
        }

        public static bool IsNumeric(string sValue)
        {
            double dValue;
            return double.TryParse(sValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out dValue);
        }

        /// <summary>iCount copies of sText.</summary>
        public string GetString(string sText, int iCount)
        {
            return new System.Text.StringBuilder().Insert(0, sText, Math.Max(iCount, 0)).ToString();
        }

        /// <summary>True when the file can be opened for writing (it is not read-only or locked).</summary>
        public bool CanWrite(string sFile, ref string rsErr)
        {
            try
            {
                using (new FileStream(sFile, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None)) { }
                return true;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                return false;
            }
        }
        #endregion

        #region Web API
        /// <summary>
        /// Asks the web API for a new token for LoginName (POST Login/GetToken) and keeps it in
        /// sToken. 1 on success, -1 with the reason in rsMsg.
        /// </summary>
        public int Relogin(ref string rsMsg)
        {
            try
            {
                JavaScriptSerializer oJson = new JavaScriptSerializer();
                using (WebClient oClient = new WebClient())
                {
                    oClient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    oClient.Encoding = System.Text.Encoding.UTF8;
                    string sResponse = oClient.UploadString(WebApiAddress + "Login/GetToken", "POST",
                        oJson.Serialize(new Dictionary<string, object> { { "LoginName", LoginName } }));
                    Dictionary<string, object> oResult = oJson.Deserialize<Dictionary<string, object>>(sResponse);
                    object oToken;
                    if (oResult == null || !oResult.TryGetValue("Token", out oToken) || string.IsNullOrEmpty(oToken as string))
                    {
                        rsMsg = "The web API returned no token.";
                        return -1;
                    }
                    sToken = (string)oToken;
                }
                return 1;
            }
            catch (Exception ex)
            {
                rsMsg = ex.Message;
                return -1;
            }
        }
        #endregion
    }
}
