// Stands in for the product's WBizLogics.CSearch: the metadata-driven search behind frmSearchAdvanced.
// A search (SEARCH_ID = the Enumerators.SearchIds value) reads the table SEARCH_MSTR.TABLE_NAME;
// its criteria, which are also the shown result columns, are the SEARCH_FIELD_MSTR rows in
// FIELD_ORDER; SEARCH_LOV gives the pick lists of the fields with LOV_TYPE 1. Runs on
// CAccessGateway's Tools; the values typed go in as parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Shared;

namespace WBizLogics
{
    public class CSearch
    {
        #region Variables Declaration
        /// <summary>The result tree and grid have the columns COL2 … COL25, so at most 24 fields are shown.</summary>
        private const int ciMaxShownFields = 24;
        #endregion

        #region Public Methods
        /// <summary>
        /// roDsWrench.Tables[0]: one criteria row per field (SEARCH_ID, FIELD_ORDER, FIELD_NAME, DATA_TYPE,
        /// FIELD_CAPTION (column 4, the result column's caption), DATA_LENGTH, LOV_TYPE, and the blank
        /// SEARCH_CRITERIA / SEARCH_DISPLAY the user fills); roDsCust.Tables[0]: no custom criteria;
        /// roDsLOV.Tables[0]: the SEARCH_LOV rows of the search. PROCESS_SUCCESSFULL; UNKNOWN with
        /// rsErr when the search has no fields; PROCESS_FAILED with rsErr.
        /// </summary>
        public CEnum.ReturnCodes GetSearchCriteria(Enumerators.SearchIds eSearchId, ref DataSet roDsWrench, ref DataSet roDsCust, ref DataSet roDsLOV, ref string rsErr)
        {
            CEnum.ReturnCodes eReturn = CEnum.ReturnCodes.PROCESS_FAILED;
            try
            {
                Tools oTools = CAccessGateway.CurrentTools;
                object[] aoId = new object[] { (int)eSearchId };
                if (oTools.GetData("SELECT SEARCH_ID, FIELD_ORDER, FIELD_NAME, DATA_TYPE, FIELD_CAPTION, DATA_LENGTH, LOV_TYPE " +
                    "FROM SEARCH_FIELD_MSTR WHERE SEARCH_ID = @p0 ORDER BY FIELD_ORDER", aoId, ref roDsWrench, ref rsErr) != 1) goto OnReturn;
                roDsWrench.Tables[0].Columns.Add("SEARCH_CRITERIA", typeof(string));
                roDsWrench.Tables[0].Columns.Add("SEARCH_DISPLAY", typeof(string));

                roDsCust = new DataSet();
                DataTable oDtCust = roDsCust.Tables.Add("Table");
                foreach (string sCol in new string[] { "Module_Id", "Field_Name", "Field_Caption", "Data_Type", "Data_Length", "SEARCH_CRITERIA", "SEARCH_DISPLAY" })
                    oDtCust.Columns.Add(sCol, typeof(string));

                if (oTools.GetData("SELECT SEARCH_ID, FIELD_NAME, TABLE_NAME, DISPLAY_FIELD, FILTER_FIELD FROM SEARCH_LOV WHERE SEARCH_ID = @p0",
                    aoId, ref roDsLOV, ref rsErr) != 1) goto OnReturn;

                if (roDsWrench.Tables[0].Rows.Count == 0)
                {
                    rsErr = "No search criteria are defined for the search " + eSearchId.ToString() + ".";
                    eReturn = CEnum.ReturnCodes.UNKNOWN;
                    goto OnReturn;
                }
                eReturn = CEnum.ReturnCodes.PROCESS_SUCCESSFULL;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
            }
        OnReturn:
            return eReturn;
        }

        /// <summary>
        /// Reads the rows of the search's table that match every filled criterion (LOV fields: equal to
        /// SEARCH_CRITERIA; NUMERIC: equal; DATE: same day; others: starting with SEARCH_DISPLAY) and the
        /// additional criteria (SQL conditions of the caller). roDsResults.Tables[0]: the whole rows with
        /// _W_SEARCH_RESULT_ID (1, 2, …) first. roDsDisplay.Tables[0]: _W_SEARCH_RESULT_ID,
        /// _W_SEARCH_RESULT_SEL (0) and COL2, COL3 … holding the criteria fields in order as text (an
        /// inline LOV value as its DISPLAY_FIELD); Tables[1].ICOUNT: the number of rows.
        /// PROCESS_SUCCESSFULL, or PROCESS_FAILED with rsErr.
        /// </summary>
        public CEnum.ReturnCodes Search(Enumerators.SearchIds eSearchId, DataSet oDsWrench, DataSet oDsCust, DataSet oDsLOV, ref DataSet roDsDisplay, ref DataSet roDsResults,
            Enumerators.SearchSelection eSelection, string sAddWrenchCriteria, string sAddCustCriteria, ref string rsErr)
        {
            CEnum.ReturnCodes eReturn = CEnum.ReturnCodes.PROCESS_FAILED;
            DataSet oDs = null;
            try
            {
                Tools oTools = CAccessGateway.CurrentTools;
                if (oTools.GetData("SELECT TABLE_NAME FROM SEARCH_MSTR WHERE SEARCH_ID = @p0", new object[] { (int)eSearchId }, ref oDs, ref rsErr) != 1) goto OnReturn;
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    rsErr = "The search " + eSearchId.ToString() + " is not defined.";
                    goto OnReturn;
                }
                string sTable = oDs.Tables[0].Rows[0]["TABLE_NAME"].ToString();

                #region Conditions
                DataTable oDtCrit = (oDsWrench != null && oDsWrench.Tables.Count > 0) ? oDsWrench.Tables[0] : new DataTable();
                List<object> lValues = new List<object>();
                string sWhere = " WHERE 1 = 1";
                foreach (DataRow oDr in oDtCrit.Rows)
                {
                    string sField = oDr["FIELD_NAME"].ToString();
                    bool bLOV = oDr["LOV_TYPE"] != DBNull.Value && Convert.ToInt32(oDr["LOV_TYPE"]) == 1;
                    string sValue = Convert.ToString(oDr[bLOV ? "SEARCH_CRITERIA" : "SEARCH_DISPLAY"]).Trim();
                    if (sValue.Length == 0) continue;
                    string sParam = "@p" + lValues.Count;
                    string sType = oDr["DATA_TYPE"].ToString().Trim().ToUpperInvariant();
                    if (bLOV)
                    {
                        sWhere += " AND CAST(" + sField + " AS nvarchar) = " + sParam;
                        lValues.Add(sValue);
                    }
                    else if (sType == "NUMERIC")
                    {
                        decimal dValue;
                        if (!decimal.TryParse(sValue, NumberStyles.Number, CultureInfo.CurrentCulture, out dValue) && !decimal.TryParse(sValue, NumberStyles.Number, CultureInfo.InvariantCulture, out dValue))
                        {
                            rsErr = oDr["FIELD_CAPTION"] + ": '" + sValue + "' is not a number.";
                            goto OnReturn;
                        }
                        sWhere += " AND " + sField + " = " + sParam;
                        lValues.Add(dValue);
                    }
                    else if (sType == "DATE")
                    {
                        DateTime dtValue;
                        if (!DateTime.TryParse(sValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out dtValue) && !DateTime.TryParse(sValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
                        {
                            rsErr = oDr["FIELD_CAPTION"] + ": '" + sValue + "' is not a date.";
                            goto OnReturn;
                        }
                        sWhere += " AND " + sField + " >= " + sParam + " AND " + sField + " < @p" + (lValues.Count + 1);
                        lValues.Add(dtValue.Date);
                        lValues.Add(dtValue.Date.AddDays(1));
                    }
                    else
                    {
                        sWhere += " AND " + sField + " LIKE " + sParam;
                        lValues.Add(sValue + "%");
                    }
                }
                if (!string.IsNullOrWhiteSpace(sAddWrenchCriteria)) sWhere += " AND (" + sAddWrenchCriteria + ")";
                if (!string.IsNullOrWhiteSpace(sAddCustCriteria)) sWhere += " AND (" + sAddCustCriteria + ")";
                #endregion

                string sOrder = oDtCrit.Rows.Count > 0 ? " ORDER BY " + oDtCrit.Rows[0]["FIELD_NAME"] : "";
                if (oTools.GetData("SELECT * FROM " + sTable + sWhere + sOrder, lValues.ToArray(), ref roDsResults, ref rsErr) != 1) goto OnReturn;

                #region Results and display
                DataTable oDtRes = roDsResults.Tables[0];
                oDtRes.Columns.Add("_W_SEARCH_RESULT_ID", typeof(int)).SetOrdinal(0);
                roDsDisplay = new DataSet();
                DataTable oDtShow = roDsDisplay.Tables.Add("Table");
                oDtShow.Columns.Add("_W_SEARCH_RESULT_ID", typeof(int));
                oDtShow.Columns.Add("_W_SEARCH_RESULT_SEL", typeof(int));
                int iFields = Math.Min(oDtCrit.Rows.Count, ciMaxShownFields);
                for (int i = 0; i < iFields; i++) oDtShow.Columns.Add("COL" + (i + 2), typeof(string));
                DataTable oDtLOV = (oDsLOV != null && oDsLOV.Tables.Count > 0) ? oDsLOV.Tables[0] : null;

                for (int r = 0; r < oDtRes.Rows.Count; r++)
                {
                    DataRow oDrRes = oDtRes.Rows[r];
                    oDrRes["_W_SEARCH_RESULT_ID"] = r + 1;
                    DataRow oDrShow = oDtShow.NewRow();
                    oDrShow["_W_SEARCH_RESULT_ID"] = r + 1;
                    oDrShow["_W_SEARCH_RESULT_SEL"] = 0;
                    for (int i = 0; i < iFields; i++)
                        oDrShow["COL" + (i + 2)] = ShownValue(oDtCrit.Rows[i], oDrRes[oDtCrit.Rows[i]["FIELD_NAME"].ToString()], oDtLOV);
                    oDtShow.Rows.Add(oDrShow);
                }
                roDsResults.AcceptChanges();
                roDsDisplay.AcceptChanges();
                DataTable oDtCount = roDsDisplay.Tables.Add("Table1");
                oDtCount.Columns.Add("ICOUNT", typeof(int));
                oDtCount.Rows.Add(oDtRes.Rows.Count);
                #endregion
                eReturn = CEnum.ReturnCodes.PROCESS_SUCCESSFULL;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
            }
        OnReturn:
            return eReturn;
        }
        #endregion

        #region Private Methods
        /// <summary>A result value as shown: an inline LOV value (SEARCH_LOV row without TABLE_NAME) as its DISPLAY_FIELD, a date without time.</summary>
        private static string ShownValue(DataRow roCrit, object oValue, DataTable roLOV)
        {
            if (oValue == null || oValue == DBNull.Value) return string.Empty;
            string sValue = Convert.ToString(oValue, CultureInfo.CurrentCulture).Trim();
            if (roLOV != null && roCrit["LOV_TYPE"] != DBNull.Value && Convert.ToInt32(roCrit["LOV_TYPE"]) == 1)
            {
                foreach (DataRow oDr in roLOV.Rows)
                    if (string.Equals(oDr["FIELD_NAME"].ToString(), roCrit["FIELD_NAME"].ToString(), StringComparison.OrdinalIgnoreCase)
                        && oDr["TABLE_NAME"].ToString() == "" && oDr["FILTER_FIELD"].ToString().Trim() == sValue)
                        return oDr["DISPLAY_FIELD"].ToString().Trim();
            }
            if (oValue is DateTime) return ((DateTime)oValue).ToShortDateString();
            return sValue;
        }
        #endregion
    }
}
