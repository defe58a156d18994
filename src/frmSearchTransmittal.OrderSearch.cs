/*
 * Looks up transmittals for the form's current order and shows them in the transmittal grid, and
 * separately reads one order's master row for callers. SearchTransmittalForOrder first checks the
 * max-results box and reads the order row to fill the look-for box. It then builds one of four SQL
 * statements, chosen by whether a document number or description is entered and whether project
 * security is on. It adds database-specific limits and the order filter, wraps the query for SQL
 * Server or Oracle, and loads the result into the form-level oDs dataset. Get_Order_Details
 * returns 1 on success and hands errors back through sErr. Both routines leave through an ExitFunc
 * label that clears the status text and restores the cursor.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;
using WSecurity;
using Tools = Shared.Tools;
using WBizLogics;
using WMsg;
using Shared;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;

namespace Search
{
	public partial class frmSearchTransmittal : System.Windows.Forms.Form
	{

        #region "Old Search Code"
        /// <summary>
        /// Runs the transmittal search for this.iOrderId and binds the rows to grdTransSearch. It
        /// also writes a count message into lblMessage and adds a sequential TRANS_KEY_ID column to
        /// the result table.
        /// </summary>
        private void SearchTransmittalForOrder()
        {
            // iRetVal holds the last GetData result, starting at -1. iNoOfTrans holds the total
            // match count read from the count query, and stays 0 when that query is not run.
            int iRetVal = -1, iNoOfTrans = 0;
            string sSource = string.Empty;
            string sLogFile = string.Empty;
            DataSet oRetDS = new DataSet();

            string strMaxCount = string.Empty;
            string sMessage = string.Empty;
            string sResult = string.Empty;
            int iIsNumeric = 0;
            int iMaxCount = 0;
            int iTransKeyId = 0;

            // Slot 0 carries the main query. Slot 1 is filled with a count query only on the SQL
            // Server path.
            string[] sReadData = new string[2];
            string[] sData = new string[1];

            strMaxCount = tstxtNo.Text.ToString().Trim();
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                //Project Resources *Security
                WSecurity.CSecurity oSec = new CSecurity(ref oTools);
                string _sTable = string.Empty;
                string _sField = string.Empty;
                string _sCriterion = string.Empty;
                string _sFolders = string.Empty;


                strMaxCount = tstxtNo.Text.ToString().Trim();
                // An empty box means no TOP clause is added, and iMaxCount stays 0.
                if (strMaxCount != "")
                {
                    // Non-numeric text clears the box, fetches message 1500050 and jumps straight
                    // to ExitFunc, so no query runs.
                    if (!Tools.IsNumeric(strMaxCount))
                    {
                        tstxtNo.Text = "";
                        sMessage = oTools.GetMessage("Enter only integer for 'Max. No. of results to be retrieved'", 1500050, true);
                        iRetVal = -1;
                        goto ExitFunc;
                    }
                    else
                    {
                        // Parsing through double accepts decimal input, and Convert.ToInt32 rounds
                        // it to the nearest integer (ties go to even): "10.7" becomes 11 and "2.5"
                        // becomes 2. A value outside the int range throws, and the catch block
                        // below handles it.
                        iMaxCount = Convert.ToInt32(Convert.ToDouble(strMaxCount));
                        // Zero and negative values are rejected, and so is input that rounds to 0,
                        // such as "0.4".
                        if (iMaxCount < 1)
                        {
                            tstxtNo.Text = "";
                            tstxtNo.Focus();
                            sMessage = oTools.GetMessage("Enter only integer for 'Max. No. of results to be retrieved'", 1500051, true);
                            iRetVal = -1;
                            goto ExitFunc;
                        }
                        else
                        {
                            // The normalized text is what later goes into the TOP clause, so
                            // "10.7" is sent as TOP 11.
                            strMaxCount = iMaxCount.ToString();
                        }
                    }
                }


                // Reads the master row of the form's current order so its number can be shown in
                // the look-for box.
                sData[0] = "*,SELECT  ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, ORDER_SHORT_DESCRIPTION FROM  ORDER_MASTER  WHERE ORDER_ID =" + this.iOrderId.ToString();
                iRetVal = oTools.GetData(oTools.Native, sData, ref oRetDS, ref sMessage);

                // On a failed read the method leaves without showing a message box.
                if (iRetVal != 1)
                {
                    goto ExitFunc;
                }

                // If the order has no row, the look-for text is left unchanged.
                if (oRetDS.Tables[0].Rows.Count > 0)
                {
                    this.tsbCmblookFor.Text = oRetDS.Tables[0].Rows[0]["ORDER_NO"].ToString();
                }

                // When a document number or description is entered, the query joins TRANS_DOC_DET
                // and DOC_INFO and selects document columns. DISTINCT then yields one row per
                // transmittal-document pair, so TRANS_ID can repeat.
                if (txtDocNo.Text.ToString().Trim() != "" || txtDocDesc.Text.ToString().Trim() != "" || sResult.ToString().Trim().Equals("DOC_INFO.DOC_NO") || sResult.ToString().Trim().Equals("DOC_INFO.DOC_DESCRIPTION"))
                {
                    // With project security off (0), no per-user resource filtering is applied.
                    if (oTools.ProjectSecurity == 0)
                    {
                        // Custom columns and their joins come from CustomCharFieldNames and
                        // CustomCharJoins, and both are added only when the field list is
                        // non-empty. The fixed TRANS_ID <> -989 condition gives the WHERE clause a
                        // first term, so later additions can start with "And".
                        sReadData[0] = "SELECT DISTINCT TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO," +
                                        "ORDER_MASTER.ORDER_DESCRIPTION, TRANSMITTAL_MST.PROJECT_ID, TRANSMITTAL_MST.TRANS_DESC, TRANSMITTAL_MST.TRANS_CATEGORY, " +
                                        "TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.CREATED_BY, " +
                                        "TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, DOC_INFO.DOC_DESCRIPTION, " +
                                        "DOC_INFO.DOC_NO,TRANS_DOC_DET.VERSION_NO, TRANSMITTAL_MST.LCS_CODE, LIFECYCLE_STATUS_MASTER.STATUS_DESC, " +
                                        "LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, LIFECYCLE_STATUS_MASTER.STATUS_TYPE, ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID,ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES " +
                                        (CustomCharFieldNames.Length > 0 ? "," + CustomCharFieldNames : "")
                                        + " FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID " +
                                        "INNER JOIN TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID " +
                                        "INNER JOIN DOC_INFO ON TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID " +
                                        "LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE " +
                                        "LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                                        (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "")
                                        + "WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989)";
                    }
                    else
                    {
                        // Fills _sTable and _sField by reference. _sTable is spliced in after the
                        // ORDER_RESOURCES join, and _sField after the login-name condition.
                        oSec.ProjectViewResourcesSecurity(ref _sTable, ref _sField, "LEFT JOIN", oTools.LoginName.ToString(), "ORDER_MASTER");
                        // Doubling apostrophes keeps a login such as O'Neil inside the N'...'
                        // literal.
                        string _sLoginName = oTools.LoginName.ToString().Replace("'", "''");
                        // The WHERE clause is left with two parentheses open. The OR clause
                        // appended below closes them, so the two pieces must stay in step if
                        // either one changes.
                        sReadData[0] = "SELECT DISTINCT TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO," +
                                    "ORDER_MASTER.ORDER_DESCRIPTION, TRANSMITTAL_MST.PROJECT_ID, TRANSMITTAL_MST.TRANS_DESC," +
                                    "TRANSMITTAL_MST.TRANS_CATEGORY, TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.CREATED_BY, " +
                                    "TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, DOC_INFO.DOC_DESCRIPTION, " +
                                    "DOC_INFO.DOC_NO,TRANS_DOC_DET.VERSION_NO,TRANSMITTAL_MST.LCS_CODE, LIFECYCLE_STATUS_MASTER.STATUS_DESC, LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, " +
                                    "LIFECYCLE_STATUS_MASTER.STATUS_TYPE,  ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID,ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES " +
                                    (CustomCharFieldNames.Length > 0 ? "," + CustomCharFieldNames : "")
                                    + " FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID " +
                                    "INNER JOIN TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID " +
                                    "INNER JOIN DOC_INFO ON TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID " +
                                    "LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE " +
                                    "LEFT JOIN ORDER_RESOURCES ON ORDER_RESOURCES.ORDER_ID = ORDER_MASTER.ORDER_ID " + _sTable +
                                   "LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                                    (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "")
                                    + "WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989 AND ((ORDER_RESOURCES.LOGIN_NAME= N'" + _sLoginName + "' " + _sField + ")";

                        // When independent documents are shown, any transmittal whose PROJECT_ID
                        // is null or not positive also matches. ISNULL turns null into -2, which
                        // counts as <= 0. Otherwise the only extra matches are transmittals with
                        // PROJECT_ID below 1 whose document the current user created.
                        if (oTools.ShowProjIndependentDocs == 1)
                        {
                            sReadData[0] = sReadData[0] + " OR ( TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" + _sLoginName + "' OR ISNULL(TRANSMITTAL_MST.PROJECT_ID ,-2) <= 0  ) ))";
                        }
                        else
                        {
                            sReadData[0] = sReadData[0] + " OR ( TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" + _sLoginName + "' ) ))";
                        }
                    }
                }
                else
                {
                    if (oTools.ProjectSecurity == 0)
                    {
                        // Without document filters the document tables are not joined, so each
                        // transmittal appears once.
                        sReadData[0] = "SELECT DISTINCT TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO," +
                                      "ORDER_MASTER.ORDER_DESCRIPTION, TRANSMITTAL_MST.PROJECT_ID, TRANSMITTAL_MST.TRANS_DESC," +
                                      "TRANSMITTAL_MST.TRANS_CATEGORY, TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.CREATED_BY, " +
                                      "TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, " +
                                      "TRANSMITTAL_MST.LCS_CODE, LIFECYCLE_STATUS_MASTER.STATUS_DESC, LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, LIFECYCLE_STATUS_MASTER.STATUS_TYPE,ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID,ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES " +
                                      (CustomCharFieldNames.Length > 0 ? "," + CustomCharFieldNames : "")
                                      + " FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID " +
                                      "LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                                      (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "")
                                      + "WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989)";
                    }
                    else
                    {
                        oSec.ProjectViewResourcesSecurity(ref _sTable, ref _sField, "LEFT JOIN", oTools.LoginName.ToString(), "ORDER_MASTER");
                        string _sLoginName = oTools.LoginName.ToString().Replace("'", "''");
                        // Here the login condition and _sField are closed inside the statement
                        // itself, with balanced parentheses.
                        sReadData[0] = "SELECT DISTINCT TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO," +
                                      "ORDER_MASTER.ORDER_DESCRIPTION, TRANSMITTAL_MST.PROJECT_ID, TRANSMITTAL_MST.TRANS_DESC, TRANSMITTAL_MST.TRANS_CATEGORY, " +
                                      "TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.CREATED_BY, " +
                                      "TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, " +
                                      "TRANSMITTAL_MST.LCS_CODE, LIFECYCLE_STATUS_MASTER.STATUS_DESC, LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, LIFECYCLE_STATUS_MASTER.STATUS_TYPE,ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID,ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES " +
                                      (CustomCharFieldNames.Length > 0 ? "," + CustomCharFieldNames : "")
                                      + " FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID " +
                                      "LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE " +
                                      "LEFT JOIN ORDER_RESOURCES ON ORDER_RESOURCES.ORDER_ID = ORDER_MASTER.ORDER_ID " + _sTable + "LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                                      (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "")
                                      + "WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989 AND ( ORDER_RESOURCES.LOGIN_NAME= N'" + _sLoginName + "'" + _sField + "))";

                        // The OR is appended after the closing parenthesis, so it is an
                        // alternative to the whole WHERE condition built above.
                        if (oTools.ShowProjIndependentDocs == 1)
                        {
                            sReadData[0] = sReadData[0] + " OR  ISNULL(TRANSMITTAL_MST.PROJECT_ID ,-2) <= 0 ";
                        }
                    }
                }
                // On Oracle the inner query is capped at 100 rows through ROWNUM, and the
                // max-results box is not used.
                if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.Oracle)
                {
                    sReadData[0] = sReadData[0] + " And  ROWNUM < 101";
                }
                // A positive order id limits the results to transmittals of that order. Otherwise
                // every transmittal the earlier conditions allow is returned.
                if (iOrderId > 0)
                {
                    sReadData[0] = sReadData[0] + " And  TRANSMITTAL_MST.PROJECT_ID=" + iOrderId.ToString();
                }
                // On SQL Server the built query becomes the derived table TABLEX so DISTINCT, TOP
                // and ORDER BY apply to the outer select. _temp keeps the unwrapped query so the
                // count ignores TOP. For example, with a max of 50 and 120 matches, the grid gets
                // 50 rows and ICOUNT is 120.
                if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.Sql)
                {
                    string _temp = sReadData[0];
                    sReadData[0] = "*,select DISTINCT " + (strMaxCount != "" ? " TOP " + strMaxCount + " " : "") +
                        " TRANS_REF_NO,TRANS_ID,ORDER_NO,ORDER_DESCRIPTION,PROJECT_ID,TRANS_DESC,REPORT_FILE_ID, TRANS_CATEGORY,TRANS_TYPE_CODE,RELEASED_BY,RELEASED_ON,TRANS_STATUS," +
                        "CREATED_BY, CREATED_ON,CREATED_ON_SYS,LCS_CODE,STATUS_DESC,REV_SERIES_ID,STATUS_TYPE,PROJ_REV_SERIES_ID,USE_EXT_REV_SERIES " + (CustomCharFieldNames_WithoutTablePrefix.Length > 0 ? "," + CustomCharFieldNames_WithoutTablePrefix : "")
                                    + " from ( " + sReadData[0] + ") TABLEX ORDER BY TRANS_REF_NO";
                    // The count result is read back below as the second table of oDs.
                    sReadData[1] = "*,SELECT COUNT(*) AS ICOUNT FROM ( " + _temp + ")TRAN_TBL";
                }
                else if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.Oracle)
                {
                    // The Oracle outer select leaves out PROJ_REV_SERIES_ID and USE_EXT_REV_SERIES
                    // and has no TOP clause. No count query is prepared on this path.
                    sReadData[0] = "*,select DISTINCT " +
                        " TRANS_REF_NO,TRANS_ID,ORDER_NO,ORDER_DESCRIPTION,PROJECT_ID,TRANS_DESC,REPORT_FILE_ID, TRANS_CATEGORY,TRANS_TYPE_CODE,RELEASED_BY,RELEASED_ON,TRANS_STATUS,CREATED_BY, CREATED_ON," +
                        "CREATED_ON_SYS,LCS_CODE,STATUS_DESC,REV_SERIES_ID,STATUS_TYPE " + (CustomCharFieldNames_WithoutTablePrefix.Length > 0 ? "," + CustomCharFieldNames_WithoutTablePrefix : "")
                                 + " from ( " + sReadData[0] + ") TABLEX ORDER BY TRANS_REF_NO";
                }
                // Results go into the form-level oDs, which replaces what the grid and the count
                // logic read from.
                iRetVal = oTools.GetData(oTools.Native, sReadData, ref oDs, ref sMessage);

                if (iRetVal == 1)
                {
                    if (oDs.Tables.Count > 0)
                    {
                        // The grid is bound before the key column is added. The DefaultView
                        // reflects the new column because it views the same table.
                        this.grdTransSearch.DataSource = oDs.Tables[0].DefaultView;
                        // TRANS_KEY_ID numbers the rows 1..n in the order returned, which is
                        // sorted by TRANS_REF_NO. This gives a per-row key even when TRANS_ID
                        // repeats across document rows.
                        oDs.Tables[0].Columns.Add("TRANS_KEY_ID", System.Type.GetType("System.Int32"));
                        foreach (DataRow iRows in oDs.Tables[0].Rows)
                        {
                            iTransKeyId++;
                            iRows["TRANS_KEY_ID"] = iTransKeyId;
                        }
                    }

                    // To display number of record 
                    if (oDs != null && oDs.Tables.Count > 0)
                    {
                        // Without a count table, iNoOfTrans stays 0.
                        if (oDs.Tables.Count > 1 && oDs.Tables[1].Rows.Count > 0)
                            iNoOfTrans = Convert.ToInt32(oDs.Tables[1].Rows[0]["ICOUNT"].ToString());

                        // With 50 rows returned out of 120 and a max of 50, the label reads "50
                        // Transmittal(s) out of 120 are retrieved". If all 30 of 30 are returned,
                        // the else branch shows "30 Transmittal(s) found" from the count table.
                        // With no count table the label is left as it was.
                        if (oDs.Tables[0].Rows.Count > 0 && iNoOfTrans > oDs.Tables[0].Rows.Count && iNoOfTrans > iMaxCount)
                        {
                            lblMessage.Text = oDs.Tables[0].Rows.Count.ToString() + " Transmittal(s) out of " + iNoOfTrans.ToString() + " are retrieved";
                        }
                        else
                        {
                            if (oDs.Tables.Count > 1 && oDs.Tables[1].Rows.Count > 0)
                                lblMessage.Text = oDs.Tables[1].Rows[0][0].ToString() + " Transmittal(s) found";
                        }
                    }

                }
                else
                {
                    // Shows the message GetData returned when the query failed.
                    MessageBox.Show(sMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    goto ExitFunc;
                }
            }
            catch (Exception ex)
            {
                // The exception is shown first and then logged. The empty inner catch stops a
                // logging failure from escaping, so ExitFunc still runs.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
            }

        // Every path ends here: normal completion, validation exits and query failures.
        ExitFunc:
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Reads the master row for the given order into roDs. The parameter iOrderId hides the
        /// form field of the same name inside this method. The method returns 1 only when GetData
        /// returns 1 and nothing throws.
        /// </summary>
        public int Get_Order_Details(int iOrderId, ref DataSet roDs, ref string sErr)
        {
            int iRetVal = -1;
            string[] sReadData = new string[1];

            // The status text set here is cleared again at ExitFunc.
            oTools.Msg("Initilising...");
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                sReadData[0] = "*,SELECT  ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, ORDER_SHORT_DESCRIPTION FROM  ORDER_MASTER  WHERE ORDER_ID =" + iOrderId.ToString();
                iRetVal = oTools.GetData(oTools.Native, sReadData, ref roDs, ref sErr);
                // On failure the jump skips the assignment of 1, so the caller gets GetData's own
                // return value.
                if (iRetVal != 1)
                {
                    goto ExitFunc;
                }
            }
            catch (Exception ex)
            {
                // If the exception comes from GetData before it returns, iRetVal is still -1, and
                // the error text goes back through sErr.
                sErr = ex.Message;                           
               
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch { }
                goto ExitFunc;
            }
            // Reached only after a successful GetData call.
            iRetVal = 1;
        ExitFunc:
            oTools.Msg();
            Cursor.Current = Cursors.Default;
            return iRetVal;
        }

        private void ChangeGridChekStates()
        {
            try
            {
                                
                if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.Oracle)
                {
                }
            }
            catch { }
        }
        #endregion


    }
}
