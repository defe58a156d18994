// Stands in for the product's Nucleus_GateWay.cSearch: the generic object search. The caller fills
// the input tables that GetSchemaSearch gives (INPUT_MAIN: paging, INPUT_CRITERIA_DETAILS: field,
// value and operator, INPUT_FILTER_FIELDS: the fields wanted) and ObjectSearch answers with the rows.
using System;
using System.Collections.Generic;
using System.Data;
using Shared;

namespace Nucleus_GateWay
{
    /// <summary>
    /// Holds only the shared Tools; the field map is static, so every instance builds the same SQL
    /// from the same input.
    /// </summary>
    public class cSearch
    {
        #region Variables Declaration
        private Tools oTools;

        /// <summary>The searchable fields of TaskDetails and the SQL each one reads.</summary>
        private static readonly Dictionary<string, string> oTaskFields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "ICHK", "0" }, { "ORDER_ID", "WH.ORDER_ID" }, { "ORDER_NO", "OM.ORDER_NO" }, { "ORDER_DESCRIPTION", "OM.ORDER_DESCRIPTION" },
            { "NAME", "CM.NAME" }, { "TASK_ID", "WD.TASK_ID" }, { "SHEET_NO", "WD.SHEET_NO" }, { "DOC_NO", "WD.DOC_NO" },
            { "CLIENT_DOC_NO", "WD.CLIENT_DOC_NO" }, { "VENDOR_DOC_NO", "WD.VENDOR_DOC_NO" }, { "TASK_NAME", "WD.TASK_NAME" },
            { "PARENT_ID", "WD.PARENT_ID" }, { "TASK_REVNO", "WD.TASK_REVNO" }, { "DOC_GENO_KEY", "WD.DOC_GENO_KEY" },
            { "TASK_GENEALOGY_STRING", "GEN.GENEALOGY_STRING" }, { "DOC_GENEALOGY_STRING", "GEN.GENEALOGY_STRING" },
            { "HAS_LINKED_TASK", "(SELECT COUNT(*) FROM WBS_OBJECTS WHERE TASK_ID = WD.TASK_ID AND OBJECT_TYPE = 1 AND LINK_TYPE = 0)" },
            { "HAS_LINKED_DOCUMENT", "(SELECT COUNT(*) FROM WBS_OBJECTS WHERE TASK_ID = WD.TASK_ID AND OBJECT_TYPE = 0 AND LINK_TYPE = 0)" },
            { "AREA_CODE", "OA.AREA_CODE" }, { "AREA_DESCRIPTION", "OA.AREA_DESCRIPTION" }
        };
        #endregion

        #region Constructor
        public cSearch(ref Tools roTools)
        {
            oTools = roTools;
        }
        #endregion

        #region Public Methods
        /// <summary>The empty input tables INPUT_MAIN, INPUT_CRITERIA_DETAILS and INPUT_FILTER_FIELDS.</summary>
        public NucleusEnumerators.ReturnCode_Nucleus GetSchemaSearch(ref DataSet roDs, NucleusEnumerators.Search.SearchableObject eObject, ref string rsErr)
        {
            // Replaces whatever roDs held with a new set; eObject does not change the shape.
            roDs = new DataSet();
            // AddTable types every column as int; the string and object columns are retyped below,
            // which DataTable allows while the table holds no rows.
            AddTable(roDs, "INPUT_MAIN", "PROCESS_ID", "ROW_COUNT", "PAGE_NUMBER");
            DataTable oDt = AddTable(roDs, "INPUT_CRITERIA_DETAILS", "PROCESS_ID", "FIELD_NAME", "FIELD_VALUE", "RANGE_ID", "OPERATOR");
            oDt.Columns["FIELD_NAME"].DataType = typeof(string);
            oDt.Columns["FIELD_VALUE"].DataType = typeof(object);
            AddTable(roDs, "INPUT_FILTER_FIELDS", "PROCESS_ID", "FIELD_NAME").Columns["FIELD_NAME"].DataType = typeof(string);
            return NucleusEnumerators.ReturnCode_Nucleus.SuccessfulOperation;
        }

        /// <summary>
        /// TaskDetails: the tasks (WBS_DETAILS of the projects' WBS_HEADER) meeting every criterion
        /// (EqualTo / NotEqualTo), with the asked fields in their order (a task custom characteristic by its
        /// name; unknown ones are left out),
        /// ROW_COUNT rows of page PAGE_NUMBER, in roResult.Tables[0]. SuccessfulOperation or Failed with rsErr.
        /// </summary>
        public NucleusEnumerators.ReturnCode_Nucleus ObjectSearch(ref DataSet roInput, NucleusEnumerators.Search.SearchableObject eObject,
            NucleusEnumerators.Search.SearchResultMode eMode, string sAdditional, ref DataSet roResult, ref string rsErr)
        {
            // Stays Failed unless every step below succeeds; each early goto returns it.
            NucleusEnumerators.ReturnCode_Nucleus eReturn = NucleusEnumerators.ReturnCode_Nucleus.Failed;
            try
            {
                List<object> oValues = new List<object>();
                List<string> oFields = new List<string>();
                // A task's custom characteristic is asked for by its name (CHAR_NAME) and read from its
                // column (FIELD_NAME) of CUSTOM_TASK_CHAR_DETAILS.
                DataSet oDsChars = null;
                // Reads the characteristics linked to object type 1, the same type the COCD join
                // below uses for tasks; if they cannot be read, the search fails.
                if (oTools.GetData("SELECT C.CHAR_NAME, L.FIELD_NAME FROM CUSTOM_CHAR_MSTR C INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK L" +
                    " ON L.CHAR_ID = C.CHAR_ID AND L.OBJECT_TYPE = 1", new object[0], ref oDsChars, ref rsErr) != 1) goto OnReturn;
                // The order of INPUT_FILTER_FIELDS gives the column order of the result.
                foreach (DataRow oRow in roInput.Tables["INPUT_FILTER_FIELDS"].Rows)
                {
                    // Names are matched case-insensitively; a fixed field is aliased with its
                    // upper-case name, so "order_no" becomes OM.ORDER_NO AS ORDER_NO.
                    string sField = oRow["FIELD_NAME"].ToString().Trim();
                    string sItem = null;
                    // A fixed field wins over a characteristic of the same name. Among
                    // characteristics, the last matching row whose column name passes the
                    // identifier pattern is used.
                    if (oTaskFields.ContainsKey(sField))
                        sItem = oTaskFields[sField] + " AS " + sField.ToUpperInvariant();
                    else
                        foreach (DataRow oChar in oDsChars.Tables[0].Rows)
                            if (string.Equals(oChar["CHAR_NAME"].ToString(), sField, StringComparison.OrdinalIgnoreCase)
                                && System.Text.RegularExpressions.Regex.IsMatch(oChar["FIELD_NAME"].ToString(), "^[A-Za-z_][A-Za-z0-9_]*$"))
                                sItem = "COCD." + oChar["FIELD_NAME"] + " AS \"" + oChar["CHAR_NAME"].ToString().Replace("\"", "\"\"") + "\"";
                    // A field asked for twice gives one column; a name found nowhere is dropped
                    // without error.
                    if (sItem != null && !oFields.Contains(sItem)) oFields.Add(sItem);
                }
                // With no usable field, the result still has one column, the task id.
                if (oFields.Count == 0) oFields.Add("WD.TASK_ID");
                string sWhere = string.Empty;
                foreach (DataRow oRow in roInput.Tables["INPUT_CRITERIA_DETAILS"].Rows)
                {
                    string sField = oRow["FIELD_NAME"].ToString().Trim();
                    // Criteria may use only the fixed fields, not characteristic names; one
                    // unknown field fails the whole search.
                    if (!oTaskFields.ContainsKey(sField))
                    {
                        rsErr = "Unknown search field: " + sField;
                        goto OnReturn;
                    }
                    // Any OPERATOR other than NotEqualTo compares for equality; a value that
                    // Convert.ToInt32 cannot read throws and ends in the catch below.
                    bool bNot = Convert.ToInt32(oRow["OPERATOR"]) == (int)NucleusEnumerators.Search.Operator.NotEqualTo;
                    // Parameters are numbered by position: the n-th criterion uses @p(n-1), and
                    // its value is added right after.
                    sWhere += " AND " + oTaskFields[sField] + (bNot ? " <> @p" : " = @p") + oValues.Count;
                    oValues.Add(oRow["FIELD_VALUE"]);
                }
                // Without an INPUT_MAIN row, all rows come from the start: int.MaxValue rows on
                // page 1.
                int iRows = int.MaxValue, iPage = 1;
                if (roInput.Tables["INPUT_MAIN"].Rows.Count > 0)
                {
                    iRows = Convert.ToInt32(roInput.Tables["INPUT_MAIN"].Rows[0]["ROW_COUNT"]);
                    // Page numbers below 1 are read as page 1.
                    iPage = Math.Max(1, Convert.ToInt32(roInput.Tables["INPUT_MAIN"].Rows[0]["PAGE_NUMBER"]));
                }
                // The paging parameters follow the criteria: with two criteria they are @p2 (rows
                // to skip) and @p3 (rows to take), and pages follow the task id order.
                string sSQL = "SELECT " + string.Join(", ", oFields.ToArray()) +
                    " FROM WBS_DETAILS WD INNER JOIN WBS_HEADER WH ON WH.WBS_ID = WD.WBS_ID LEFT JOIN ORDER_MASTER OM ON OM.ORDER_ID = WH.ORDER_ID" +
                    " LEFT JOIN CUSTOMER_MSTR CM ON CM.CUSTOMER_CODE = OM.CUSTOMER LEFT JOIN GENEALOGY GEN ON GEN.GENO_KEY = WD.DOC_GENO_KEY" +
                    " LEFT JOIN ORDER_AREA OA ON OA.ORD_AREA_ID = WD.AREACODE_ID" +
                    " LEFT JOIN CUSTOM_TASK_CHAR_DETAILS COCD ON COCD.OBJECT_ID = WD.TASK_ID AND COCD.OBJECT_TYPE = 1 WHERE 1 = 1" + sWhere +
                    " ORDER BY WD.TASK_ID OFFSET @p" + oValues.Count + " ROWS FETCH NEXT @p" + (oValues.Count + 1) + " ROWS ONLY";
                // The skip count is computed as a long so the product cannot overflow an int; for
                // example, page 3 with 20 rows skips 40.
                oValues.Add((long)(iPage - 1) * iRows);
                oValues.Add((long)iRows);
                if (oTools.GetData(sSQL, oValues.ToArray(), ref roResult, ref rsErr) != 1) goto OnReturn;
                // The result table is named after eObject.
                roResult.Tables[0].TableName = eObject.ToString();
                eReturn = NucleusEnumerators.ReturnCode_Nucleus.SuccessfulOperation;
            }
            catch (Exception ex)
            {
                // The message goes back to the caller; a failure while logging is ignored so it
                // cannot replace that message.
                rsErr = ex.Message;
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ObjectSearch", "cSearch", "Nucleus_GateWay"); } catch { }
            }
        OnReturn:
            return eReturn;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Every column is created as int; callers retype the ones that need another type.
        /// </summary>
        private static DataTable AddTable(DataSet roDs, string sName, params string[] asColumns)
        {
            DataTable oDt = roDs.Tables.Add(sName);
            foreach (string sColumn in asColumns) oDt.Columns.Add(sColumn, typeof(int));
            return oDt;
        }
        #endregion
    }
}
