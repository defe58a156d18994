// Stands in for the product's CustomProperties.Custom: turns custom characteristic criteria into
// SQL fragments for a search. The values of an object's characteristics sit in the columns
// (CHAR_n, DATE_n, named by FIELD_NAME) of its CUSTOM_<object>_CHAR_DETAILS row.
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace CustomProperties
{
    public class Custom
    {
        #region Variables Declaration
        private Shared.Tools oTools;
        #endregion

        #region Constructor
        public Custom(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// From the rows of roDs.Tables[0] with a CHAR_VALUE (FIELD_NAME, DATA_TYPE, LOV_COUNT): rsJoins
        /// joins the details table to the object, rsWhere adds " AND …" per value (a date matches its
        /// day, a listed or numeric value matches exactly, text as a prefix), rsFields lists the columns.
        /// Object type 3 = change request (CR_MST). All "" when no value is filled. 1, or -1 with rsErr.
        /// </summary>
        public int GetSearchString(int iObjectType, ref DataSet roDs, ref string rsJoins, ref string rsWhere, ref string rsFields, ref string rsErr)
        {
            int iReturn = -1;
            rsJoins = rsWhere = rsFields = string.Empty;
            try
            {
                if (iObjectType != 3)
                {
                    rsErr = "Custom characteristics cannot be searched for object type " + iObjectType + ".";
                    goto OnReturn;
                }
                foreach (DataRow oRow in roDs.Tables[0].Rows)
                {
                    string sValue = oRow["CHAR_VALUE"].ToString().Trim();
                    if (sValue.Length == 0) continue;
                    string sField = oRow["FIELD_NAME"].ToString().Trim();
                    if (!Regex.IsMatch(sField, "^[A-Za-z_][A-Za-z0-9_]*$"))
                    {
                        rsErr = "Invalid characteristic field name: " + sField;
                        goto OnReturn;
                    }
                    string sColumn = "CR_CCD." + sField;
                    if (oRow["DATA_TYPE"].ToString() == "3")
                    {
                        string sDay = DateTime.Parse(sValue).ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        rsWhere += " AND " + sColumn + " BETWEEN N'" + sDay + " 00:00:00' AND N'" + sDay + " 23:59:59'";
                    }
                    else if (oRow["DATA_TYPE"].ToString() == "2" || oTools.ConvertToInt(oRow["LOV_COUNT"].ToString()) > 0)
                        rsWhere += " AND " + sColumn + " = N'" + oTools.CompileSQL(sValue) + "'";
                    else
                        rsWhere += " AND " + sColumn + " LIKE N'" + oTools.CompileSQL(sValue) + "%'";
                    rsFields += (rsFields.Length > 0 ? ", " : "") + sColumn;
                }
                if (rsWhere.Length > 0)
                    rsJoins = " LEFT JOIN CUSTOM_CR_CHAR_DETAILS CR_CCD ON CR_CCD.OBJECT_ID = CR_MST.CR_ID AND CR_CCD.OBJECT_TYPE = 3 ";
                iReturn = 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "GetSearchString", "Custom", "CustomProperties"); } catch { }
            }
        OnReturn:
            return iReturn;
        }
        #endregion
    }
}
