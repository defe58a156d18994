/*
 * Runs the transmittal search for this form. It reads the search panel and toolbar controls and
 * builds two SQL texts side by side: one returns the grid rows and the other is used to count the
 * matching transmittals. Both are fetched in one oTools.GetData call, and the first result table
 * is bound to grdTransSearch. Every filter is appended to both texts in the same order, so the
 * count and the rows are filtered alike. The joins depend on whether any document, client or
 * vendor number, or To/Cc recipient filter is in use, and on oTools.ProjectSecurity, which adds
 * per-user project access rules. The database type chooses SQL Server or Oracle filter syntax and
 * the outer wrapping that applies the row limit and the ordering.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using WMsg;
using System.Data.SqlClient;

namespace Search
{
    public partial class frmSearchTransmittal : Form
    {
        #region "Search Transmittal"
        /// <summary>
        /// Takes no arguments and returns nothing. It reads form controls and form fields (oTools,
        /// oDs, oDSUsers, oDSUsersCC and the CustomChar strings) and writes the grid, lblMessage
        /// and the look-for combo. A filter that names DOC_INFO, CDN, VDN or a TTCD alias is only
        /// valid SQL when the matching join was added, so the document test below decides which
        /// filters can safely appear later.
        /// </summary>
        private void SearchTransmittal()
        {
            // Holds the status returned by oTools.GetData; only the value 1 is treated as success.
            int lResult = -1;
            // TransStatus value picked from the status combo text; it stays 0 when the text
            // matches none of the four labels that are tested.
            int intStatus = 0;
            string strSQL = string.Empty;
            string strMsg = string.Empty;
            string strMsg1 = string.Empty;
            string strSearchTitle = string.Empty;
            string spSearchValue = string.Empty;
            // Row limit typed into tstxtNo. A value of 0 means no limit, and in that case the SQL
            // Server wrapper emits no TOP clause.
            int intMaxSearchRecCount = 0;
            // Total number of matching transmittals, read back from the ICOUNT column of the
            // second result table; it stays 0 when that table is absent or empty.
            int intActCnt = 0;
            // Index 0 receives the row query and index 1 the count query, and both are handed to
            // GetData together. The Oracle path never assigns index 1, so it keeps its default
            // null.
            string[] strSql = new string[2];
            // strSQL first holds the trimmed max-results text. Once the query branches start, it
            // is reused as the count-side query, built step by step alongside strSql[0].
            strSQL = tstxtNo.Text.ToString().Trim();
            string[] strUserName;
            string strMailIdsEMail = "";
            string strMailIdsBcc = "";
            // A single counter shared by the To and Cc lists, so every recipient gets a distinct
            // join alias (TTCD1, TTCD2, …). Restarting it for the Cc list would repeat alias names
            // in the same FROM clause.
            int intvalidUserCount = 0;
            int intInvalidUserCount = 0;
            string strInvalidUsers = string.Empty;
            string strValidUsers = string.Empty;
            string strSQLToResources = string.Empty;
            string strSQLToResource = string.Empty;
            string strSQLCCResources = string.Empty;
            string strSQLCCResource = string.Empty;
            // strOldJoins gathers the joins for To recipients and strNewJoins those for Cc
            // recipients. Both are appended after the fixed joins and before WHERE.
            string strOldJoins = string.Empty;
            string strNewJoins = string.Empty;

            // The wait cursor is set back to Default at the ExitNow label, which both the goto
            // exits and normal completion pass through.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Placeholder text; it is replaced by the result-count text once the data has been
                // fetched.
                lblMessage.Text = "Searching...";
                // When the box is empty, intMaxSearchRecCount stays 0 and the search runs without
                // a row limit.
                strSQL = tstxtNo.Text.ToString().Trim();
                if (strSQL != "")
                {
                    // Non-numeric text clears the box, prepares the message in strMsg through
                    // oTools.GetMessage and jumps to ExitNow, where oTools.Msg() is called; no
                    // query is built.
                    if (!Tools.IsNumeric(strSQL))
                    {
                        tstxtNo.Text = "";
                        strMsg = oTools.GetMessage("Enter only integer for 'Max. No. of results to be retrieved'", 1500052, true);
                        lResult = -1;
                        goto ExitNow;
                    }
                    // The text goes through double first, so decimal input is accepted and
                    // rounded: "12.7" gives 13, and "2.5" gives 2 because Convert.ToInt32 rounds
                    // halves to the even number.
                    intMaxSearchRecCount = Convert.ToInt32(Convert.ToDouble(strSQL));
                    // Zero or a negative limit such as "0" or "-5" is rejected the same way, and
                    // the focus is put back on the box.
                    if (intMaxSearchRecCount < 1)
                    {
                        tstxtNo.Text = "";
                        tstxtNo.Focus();
                        strMsg = oTools.GetMessage("Enter only integer for 'Max. No. of results to be retrieved'", 1500053, true);
                        lResult = -1;
                        goto ExitNow;
                    }
                    strSQL = intMaxSearchRecCount.ToString();
                }

                // FillValueforSearch turns the chosen toolbar caption into the column expression
                // used by the quick search. Its result also feeds the document test below, where
                // three DOC_INFO captions force the document joins.
                if (tsSearchCryteria.Text != string.Empty)
                {
                    strSearchTitle = tsSearchCryteria.Text;
                    strSearchTitle = FillValueforSearch(strSearchTitle);
                }
               
                // Each date pair is compared only when both ends are ticked. A reversed range
                // shows message M_1784 and returns before any query is built. A single ticked end
                // is allowed and later means that one whole day.
                if (dtpCreatedfrom.Checked && dtpCreatedTo.Checked)
                {

                    if (dtpCreatedfrom.Value > dtpCreatedTo.Value)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_1784"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // Same reversed-range check for the release dates, using the same message.
                if (dtpReleasedfrom.Checked && dtpReleasedTo.Checked)
                {

                    if (dtpReleasedfrom.Value > dtpReleasedTo.Value)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_1784"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // Same check for the acknowledgement dates.
                if (dtpAckFrom.Checked && dtpAckTo.Checked)
                {

                    if (dtpAckFrom.Value > dtpAckTo.Value)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_1784"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }

                // objValidate is used only on the project-security paths, where it supplies extra
                // FROM and WHERE text for the current login.
                WSecurity.CSecurity objValidate = new WSecurity.CSecurity(ref oTools);

                // strResourcesfrom and strResourceswhere are filled by reference by
                // ProjectViewResourcesSecurity. They stay empty when ProjectSecurity is 0.
                string strResourcesfrom = string.Empty;
                string strResourceswhere = string.Empty;
                string strProjAlias = string.Empty;
                string strRevTable = string.Empty;

                // Document path. It is taken when any filter needs DOC_INFO, the client or vendor
                // number joins, or recipient joins. On this path TRANS_DOC_DET and DOC_INFO are
                // inner joined, so only transmittals that have documents match. The grid then gets
                // one row per transmitted document, with DOC_NO and VERSION_NO. Otherwise the
                // query has one row per transmittal before the custom joins.
                if ((txtDocNo.Text.ToString().Trim() != "" || txtDocDesc.Text.ToString().Trim() != "" || txtClientComments.Text.ToString().Trim() != "" || strSearchTitle.ToString().Trim().Equals("DOC_INFO.DOC_NO") ||
                strSearchTitle.ToString().Trim().Equals("DOC_INFO.DOC_DESCRIPTION") ||
                strSearchTitle.ToString().Trim().Equals("DOC_INFO.CLIENT_COMMENT_DOC_NO") || txtClientDocNo.Text.Trim().Length > 0 || txtVendorDocNo.Text.Trim().Length > 0 || ((Control)txtTo).Text.Trim().Length > 0) || ((Control)txtCC).Text.Trim().Length > 0)
                {
                    // Builds one join and one condition per To recipient. The joins go into
                    // strOldJoins and the conditions into strSQLToResource; both are used in the
                    // SQL Server filter block.
                    if (((Control)txtTo).Text.Trim().Length > 0)
                    {
                        string txtvalue = string.Empty;
                        // oDSUsers is replaced with a fresh DataSet so that rows from an earlier
                        // search cannot add recipients.
                        oDSUsers = new DataSet();
                        string strTransTo = string.Empty;
                        try
                        {
                            txtvalue = ((Control)txtTo).Text.Trim();
                            // Validation runs only when the text and its CompileSQL form are both
                            // non-empty. A -1 return turns strMsg into an exception, which the
                            // catch below only logs. The search therefore continues with whatever
                            // was built, and the empty-condition check in the SQL Server filter
                            // block reports the problem.
                            if (txtvalue != string.Empty && oTools.CompileSQL(txtvalue) != string.Empty)
                            {
                                if (ValidateLoginAndMailIdInList(txtvalue, ref oDSUsers, ref strMailIdsEMail, 0, "To", false, ref strMsg)==-1) throw new Exception(strMsg);
                            }
                            // Each returned LOGIN_NAME gets its own LEFT JOIN of
                            // TRANS_TO_CC_DL_DET, plus the condition USER_ID = login AND TO_CC_DL
                            // = 0. The conditions are ANDed, so a transmittal matches only when
                            // every listed user is a To recipient. For example, two logins give
                            // TTCD1 and TTCD2, and both must be found.
                            if (oDSUsers != null && oDSUsers.Tables.Count > 0 && oDSUsers.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow dr in oDSUsers.Tables[0].Rows)
                                {
                                    intvalidUserCount = intvalidUserCount + 1;
                                    strTransTo = "TTCD" + intvalidUserCount.ToString();
                                    strOldJoins = strOldJoins + " LEFT JOIN TRANS_TO_CC_DL_DET " + strTransTo + " ON TRANSMITTAL_MST.TRANS_ID = " + strTransTo + ".TRANS_ID ";
                                    strSQLToResource = strSQLToResource + "(" + strTransTo + ".USER_ID =  N'" + oTools.CompileSQL(dr["LOGIN_NAME"].ToString().Trim()) + "' AND " + strTransTo + ".TO_CC_DL = 0 ) AND ";
                                }
                            }
                            // Entries returned in strMailIdsEMail are split on semicolons and
                            // treated the same way, continuing the alias numbering. Empty pieces
                            // from doubled or trailing semicolons are dropped by
                            // RemoveEmptyEntries.
                            if (strMailIdsEMail.ToString().Trim() != "")
                            {
                                strUserName = strMailIdsEMail.ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                                foreach (string sMail in strUserName)
                                {
                                    intvalidUserCount = intvalidUserCount + 1;
                                    strTransTo = "TTCD" + intvalidUserCount.ToString();
                                    strOldJoins = strOldJoins + " LEFT JOIN TRANS_TO_CC_DL_DET " + strTransTo + " ON TRANSMITTAL_MST.TRANS_ID = " + strTransTo + ".TRANS_ID ";
                                    strSQLToResource = strSQLToResource + "(" + strTransTo + ".USER_ID =  N'" + oTools.CompileSQL(sMail.ToString().Trim()) + "' AND " + strTransTo + ".TO_CC_DL = 0 ) AND ";
                                }
                            }
                            // The text ends in ") AND ". Cutting the last 4 characters removes
                            // "AND " and leaves ") ", so the list can later be wrapped as " AND (
                            // … )" without a dangling operator.
                            if (strSQLToResource.EndsWith(" AND "))
                            {
                                strSQLToResource = strSQLToResource.Substring(0, strSQLToResource.Length - 4);
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failure while logging is swallowed so that it cannot stop the
                            // search. The To condition then stays as far as it was built.
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Transmittal Search");
                            }
                            catch
                            { }
                        }
                    }
                    // Cc recipients follow the same pattern with TO_CC_DL = 1 and go into
                    // strNewJoins. The alias numbering continues from the To list, so after two To
                    // logins the first Cc alias is TTCD3.
                    if (((Control)txtCC).Text.Trim().Length > 0)
                    {
                        string txtvalue = "";
                        // The lookup result for this list is read from oDSUsersCC, and text
                        // entries from strMailIdsBcc.
                        oDSUsers = new DataSet();
                        string strTransTo = "";
                        try
                        {
                            txtvalue = ((Control)txtCC).Text.Trim();
                            if (txtvalue != string.Empty && oTools.CompileSQL(txtvalue) != string.Empty)
                            {
                                // A -1 return raises strMsg as an exception. The catch below logs
                                // it, and the later Cc check reports the empty condition.
                                if (ValidateLoginAndMailIdInList(txtvalue, ref oDSUsersCC, ref strMailIdsBcc, 0, "To", false, ref strMsg)==-1) throw new Exception(strMsg);
                            }
                            if (oDSUsersCC != null && oDSUsersCC.Tables.Count > 0 && oDSUsersCC.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow dr in oDSUsersCC.Tables[0].Rows)
                                {
                                    intvalidUserCount = intvalidUserCount + 1;
                                    strTransTo = "TTCD" + intvalidUserCount.ToString();
                                    strNewJoins = strNewJoins + " LEFT JOIN TRANS_TO_CC_DL_DET " + strTransTo + " ON TRANSMITTAL_MST.TRANS_ID = " + strTransTo + ".TRANS_ID ";
                                    strSQLCCResource = strSQLCCResource + "(" + strTransTo + ".USER_ID =  N'" + oTools.CompileSQL(dr["LOGIN_NAME"].ToString().Trim()) + "' AND " + strTransTo + ".TO_CC_DL = 1 ) AND ";
                                }
                            }

                            // Entries from strMailIdsBcc are split on semicolons and each one adds
                            // a TO_CC_DL = 1 join and condition, as the LOGIN_NAME rows do.
                            if (strMailIdsBcc.ToString().Trim() != "")
                            {
                                strUserName = strMailIdsBcc.ToString().Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

                                foreach (string sMail in strUserName)
                                {
                                    intvalidUserCount = intvalidUserCount + 1;
                                    strTransTo = "TTCD" + intvalidUserCount.ToString();
                                    strNewJoins = strNewJoins + " LEFT JOIN TRANS_TO_CC_DL_DET " + strTransTo + " ON TRANSMITTAL_MST.TRANS_ID = " + strTransTo + ".TRANS_ID ";
                                    strSQLCCResource = strSQLCCResource + "(" + strTransTo + ".USER_ID =  N'" + oTools.CompileSQL(sMail.ToString().Trim()) + "' AND " + strTransTo + ".TO_CC_DL = 1 ) AND ";
                                }
                            }
                            // Removes the trailing "AND " in the same way as for the To list,
                            // leaving ") ".
                            if (strSQLCCResource.EndsWith(" AND "))
                            {
                                strSQLCCResource = strSQLCCResource.Substring(0, strSQLCCResource.Length - 4);
                            }
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Transmittal Search");
                            }
                            catch
                            { }
                        }
                    }

                    // With ProjectSecurity 0 there is no per-user project restriction. Only the
                    // fixed joins, the recipient and number joins, and the optional custom fields
                    // are used.
                    if (oTools.ProjectSecurity == 0)
                    {
                        // Every row starts with CHK = 0. STATUS_DESC prefers the project's
                        // ORDER_LCS description and falls back to the master description.
                        // USE_EXT_REV_SERIES falls back the same way through ISNULL. The custom
                        // columns and their joins are added only when CustomCharFieldNames is
                        // non-empty, so the column list never ends in a stray comma.
                        strSql[0] = "SELECT DISTINCT 0 as CHK,TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO,ORDER_MASTER.ORDER_DESCRIPTION, TRANSMITTAL_MST.PROJECT_ID,  TRANSMITTAL_MST.TRANS_DESC, TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.TRANS_CATEGORY, TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY, TRANSMITTAL_MST.CREATED_BY, TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, DOC_INFO.DOC_DESCRIPTION, DOC_INFO.DOC_NO," +
                            "TRANS_DOC_DET.VERSION_NO" +
                            " , TRANSMITTAL_MST.LCS_CODE, "+
                            "CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC " +
                                   "ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END AS STATUS_DESC, " + 
                            "LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, LIFECYCLE_STATUS_MASTER.STATUS_TYPE, ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID," + 
                            "ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES " + 
                            (CustomCharFieldNames.Length > 0 ? "," + CustomCharFieldNames : "") +
                            " FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID" +
                            " INNER JOIN TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID" +
                            " INNER JOIN DOC_INFO ON TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID" +
                            " LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE" +
                            " LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                            (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "");

                        // The count-side query selects only DISTINCT TRANS_REF_NO over the same
                        // fixed joins. Its row count is therefore the number of distinct
                        // transmittal numbers, not the number of grid rows, which can be one per
                        // document.
                        strSQL = string.Format(@"SELECT DISTINCT TRANSMITTAL_MST.TRANS_REF_NO
                                     FROM TRANSMITTAL_MST LEFT JOIN 
                                     ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID INNER JOIN  
                                     TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID INNER JOIN  
                                     DOC_INFO ON TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID 
                                     LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE  
                                     LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID ");
                        
                        // Derived table CDN gathers IDOC_ID and INT_REV_NO from both DOC_INFO and
                        // DOC_INFO_REV where CLIENT_DOC_NO starts with the typed text, and UNION
                        // drops duplicate rows. As a LEFT JOIN it narrows the result only once a
                        // WHERE condition refers to CDN, which the SQL Server filter block adds as
                        // a revision match.
                        if (txtClientDocNo.Text.Trim().Length > 0)
                        {
                            string sJoin = " LEFT JOIN (SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO FROM DOC_INFO "+
                                                        "WHERE  CLIENT_DOC_NO like   N'" + oTools.CompileSQL(txtClientDocNo.Text.Trim()) + "%' " +
                                                        "UNION SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO FROM DOC_INFO_REV "+
                                                        "WHERE  CLIENT_DOC_NO like   N'" + oTools.CompileSQL(txtClientDocNo.Text.Trim()) + "%') CDN " + 
                                           "ON CDN.IDOC_ID=TRANS_DOC_DET.IDOC_ID ";
                            strSql[0] = strSql[0] + sJoin;
                            strSQL = strSQL + sJoin;
                        }
                        // Same construction against VENDOR_DOC_NO under the alias VDN, later tied
                        // to the transmitted revision by VDN.INT_REV_NO.
                        if (txtVendorDocNo.Text.Trim().Length > 0)
                        {
                            string sJoin = " LEFT JOIN (SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO FROM DOC_INFO "+
                                           "WHERE  VENDOR_DOC_NO like   N'" + oTools.CompileSQL(txtVendorDocNo.Text.Trim()) + "%'" +
                                           "UNION SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO FROM DOC_INFO_REV "+
                                           "WHERE  VENDOR_DOC_NO like   N'" + oTools.CompileSQL(txtVendorDocNo.Text.Trim()) + "%') VDN " + 
                                           "ON VDN.IDOC_ID=TRANS_DOC_DET.IDOC_ID  ";
                            strSql[0] = strSql[0] + sJoin;
                            strSQL = strSQL + sJoin;
                        }

                        // The recipient joins must come after the fixed and number joins and
                        // before the WHERE text that follows, since their conditions are appended
                        // later as plain AND terms.
                        if (strOldJoins.Length > 0)
                        {
                            strSql[0] = strSql[0] + strOldJoins;
                            strSQL = strSQL + strOldJoins;
                        }
                        if (strNewJoins.Length > 0)
                        {
                            strSql[0] = strSql[0] + strNewJoins;
                            strSQL = strSQL + strNewJoins;
                        }

                        // WHERE opens with the TRANS_ID condition so that every later filter can
                        // start with "And". There is no leading space, so the text before it must
                        // end in a space, which each join piece above does.
                        strSql[0] = strSql[0] + "WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989)";
                        strSQL = strSQL + "WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989)";

                    }
                    else
                    {
                       
                        // Fills strResourcesfrom and strResourceswhere for the current login
                        // against ORDER_MASTER, using "LEFT JOIN" as the join keyword. Only
                        // strResourcesfrom is used on this document path.
                        objValidate.ProjectViewResourcesSecurity(ref strResourcesfrom, ref strResourceswhere, "LEFT JOIN",
                        oTools.LoginName.ToString(), "ORDER_MASTER");
                        
                        // The secured row query adds a LEFT JOIN to ORDER_RESOURCES per project. A
                        // project with several resources therefore yields several joined rows,
                        // which DISTINCT collapses back to one per transmittal and document.
                        strSql[0] = "SELECT DISTINCT 0 as CHK,TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO,ORDER_MASTER.ORDER_DESCRIPTION, TRANSMITTAL_MST.PROJECT_ID,  TRANSMITTAL_MST.TRANS_DESC,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.TRANS_CATEGORY, TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY, TRANSMITTAL_MST.CREATED_BY, TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, DOC_INFO.DOC_DESCRIPTION, DOC_INFO.DOC_NO,"+
                                        "TRANS_DOC_DET.VERSION_NO" +
                                        " ,TRANSMITTAL_MST.LCS_CODE, " +
                                        "CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC " +
                                            "ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END AS STATUS_DESC, " + 
                                        "LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, LIFECYCLE_STATUS_MASTER.STATUS_TYPE, ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID," +
                                        "ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES " +
                                  (CustomCharFieldNames.Length > 0 ? "," + CustomCharFieldNames : "") +
                                        " FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID" +
                                        " INNER JOIN TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID" +
                                        " INNER JOIN DOC_INFO ON TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID" + 
                                        " LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE" +
                                        " LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID" +                            
                                        " LEFT JOIN ORDER_RESOURCES ON ORDER_RESOURCES.ORDER_ID = ORDER_MASTER.ORDER_ID " +
                                        strResourcesfrom + (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "");

                        // The count query gets the same resource joins so that the access rule
                        // below can be applied to it too.
                        strSQL = "SELECT DISTINCT TRANSMITTAL_MST.TRANS_REF_NO " +
                                    "FROM TRANSMITTAL_MST LEFT JOIN "+
                                    "ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID "+
                                    "INNER JOIN TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID "+
                                    "INNER JOIN DOC_INFO ON TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID " +
                                    "LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE "+
                                    "LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                                    "LEFT JOIN ORDER_RESOURCES ON ORDER_RESOURCES.ORDER_ID = ORDER_MASTER.ORDER_ID " +
                                    strResourcesfrom;

                        // Client number join, built exactly as on the unsecured path.
                        if (txtClientDocNo.Text.Trim().Length > 0)
                        {
                            string sJoin = " LEFT JOIN (SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO FROM DOC_INFO "+
                                            "WHERE  CLIENT_DOC_NO like   N'" + oTools.CompileSQL(txtClientDocNo.Text.Trim()) + "%'" +
                                            "UNION SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO FROM DOC_INFO_REV "+
                                            "WHERE  CLIENT_DOC_NO like   N'" + oTools.CompileSQL(txtClientDocNo.Text.Trim()) + "%') CDN " + 
                                           "ON CDN.IDOC_ID=TRANS_DOC_DET.IDOC_ID ";
                            strSql[0] = strSql[0] + sJoin;
                            strSQL = strSQL + sJoin;
                        }
                        // Vendor number join, built exactly as on the unsecured path.
                        if (txtVendorDocNo.Text.Trim().Length > 0)
                        {
                            string sJoin = " LEFT JOIN (SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO FROM DOC_INFO " +
                                            "WHERE  VENDOR_DOC_NO like   N'" + oTools.CompileSQL(txtVendorDocNo.Text.Trim()) + "%'" +
                                            "UNION SELECT IDOC_ID,INT_REV_NO,CLIENT_DOC_NO FROM DOC_INFO_REV "+
                                            "WHERE  VENDOR_DOC_NO like   N'" + oTools.CompileSQL(txtVendorDocNo.Text.Trim()) + "%') VDN " + 
                                           "ON VDN.IDOC_ID=TRANS_DOC_DET.IDOC_ID ";
                            strSql[0] = strSql[0] + sJoin;
                            strSQL = strSQL + sJoin;
                        }

                        if (strOldJoins.Length > 0)
                        {
                            strSql[0] = strSql[0] + strOldJoins;
                            strSQL = strSQL + strOldJoins;
                        }
                        if (strNewJoins.Length > 0)
                        {
                            strSql[0] = strSql[0] + strNewJoins;
                            strSQL = strSQL + strNewJoins;
                        }
                        // Opens the WHERE text; the access rule is appended right after it, so the
                        // ORDER_RESOURCES and DOC_INFO references are already in scope.
                        strSql[0] = strSql[0] + "WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989)";
                        strSQL = strSQL + "WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989)";

                        // A row is kept when the user is a resource of the project, or when
                        // PROJECT_ID is below 1 and the document was created by the user. With
                        // ShowProjIndependentDocs at 1, any transmittal with a null or
                        // non-positive project also passes: ISNULL turns null into -2, and -2 <=
                        // 0.
                        if (oTools.ShowProjIndependentDocs == 1)
                        {
                            strSql[0] = strSql[0] + " AND ((ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "') OR " +
                            " (TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "') OR " +
                            "(ISNULL(TRANSMITTAL_MST.PROJECT_ID ,-2) <= 0  )) ";

                            strSQL = strSQL + " AND ((ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "') OR " +
                            " (TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "') OR " +
                            "(ISNULL(TRANSMITTAL_MST.PROJECT_ID ,-2) <= 0  )) ";
                        }
                        else
                        {
                            // Without that setting, a transmittal with no project is shown only to
                            // the creator of its document.
                            strSql[0] = strSql[0] + " AND ((ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "') OR " +
                                                        "( TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" +
                                                        oTools.CompileSQL(oTools.LoginName.ToString()) + "' ))";

                            strSQL = strSQL + " AND ((ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "') OR " +
                                                        "( TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" +
                                                        oTools.CompileSQL(oTools.LoginName.ToString()) + "' ))";

                        }

                    }



                }
                else
                {
                    // Non-document path. Neither TRANS_DOC_DET nor DOC_INFO is joined, so each
                    // transmittal gives one row and no document columns are selected. The WHERE
                    // text is written in full here.
                    if (oTools.ProjectSecurity == 0)
                    {
                        strSql[0] = "SELECT DISTINCT 0 as CHK,TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO,ORDER_MASTER.ORDER_DESCRIPTION,  TRANSMITTAL_MST.PROJECT_ID,  TRANSMITTAL_MST.TRANS_DESC, TRANSMITTAL_MST.TRANS_CATEGORY, TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.CREATED_BY, TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, TRANSMITTAL_MST.LCS_CODE, "+
                                    "CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC " +
                                        "ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END AS STATUS_DESC, " + 
                                    "LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, LIFECYCLE_STATUS_MASTER.STATUS_TYPE,ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID," +
                                    "ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES  " +
                              (CustomCharFieldNames.Length > 0 ? "," + CustomCharFieldNames : "") +
                                    " FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID" +
                                    " LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE" +
                                    " LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                                    (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "") + " WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989)";
                        // The count query mirrors the row query and also carries CustomCharJoins.
                        // The empty string literal has no effect on the text.
                        strSQL = "SELECT DISTINCT TRANSMITTAL_MST.TRANS_REF_NO  " +
                                 "FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID " +
                                 "LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE " +
                                 "LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                                "" + (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "") + " WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989)";
                    }
                    else
                    {
                        
                        // Secured non-document path. Documents are joined with LEFT joins, so
                        // transmittals without documents still appear, while DOC_INFO.CREATED_BY
                        // is available for the project-independent rule.
                        objValidate.ProjectViewResourcesSecurity(ref strResourcesfrom, ref strResourceswhere, "LEFT JOIN",
                        oTools.LoginName.ToString(), "ORDER_MASTER");
                        strSql[0] = "SELECT DISTINCT 0 as CHK, TRANSMITTAL_MST.TRANS_REF_NO, TRANSMITTAL_MST.TRANS_ID, ORDER_MASTER.ORDER_NO,ORDER_MASTER.ORDER_DESCRIPTION,  TRANSMITTAL_MST.PROJECT_ID,  TRANSMITTAL_MST.TRANS_DESC, TRANSMITTAL_MST.TRANS_CATEGORY, TRANSMITTAL_MST.TRANS_TYPE_CODE, TRANSMITTAL_MST.RELEASED_BY,TRANSMITTAL_MST.REPORT_FILE_ID, TRANSMITTAL_MST.CREATED_BY, TRANSMITTAL_MST.CREATED_ON,TRANSMITTAL_MST.CREATED_ON_SYS,TRANSMITTAL_MST.RELEASED_ON, TRANSMITTAL_MST.TRANS_STATUS, TRANSMITTAL_MST.LCS_CODE, "+
                                    "CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC " +
                                        "ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END AS STATUS_DESC, " + 
                                    "LIFECYCLE_STATUS_MASTER.REV_SERIES_ID, LIFECYCLE_STATUS_MASTER.STATUS_TYPE, ORDER_LCS.REV_SERIES_ID AS PROJ_REV_SERIES_ID," +
                                    "ISNULL(ORDER_LCS.USE_EXISTING_REV_SERIES,LIFECYCLE_STATUS_MASTER.USE_EXT_REV_SERIES) USE_EXT_REV_SERIES " +
                              (CustomCharFieldNames.Length > 0 ? "," + CustomCharFieldNames : "") +
                                    " FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID " +
                                    "LEFT OUTER JOIN TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID " +
                                    "LEFT JOIN DOC_INFO ON TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID " +
                                    "LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE " +
                                    "LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " + 
                                    "LEFT JOIN ORDER_RESOURCES ON ORDER_RESOURCES.ORDER_ID = ORDER_MASTER.ORDER_ID " +
                                    strResourcesfrom + (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "");
                        // Same joins for the count query. The custom joins are included here as
                        // well, so any custom-join row multiplication applies to both queries.
                        strSQL = "SELECT DISTINCT TRANSMITTAL_MST.TRANS_REF_NO  " +
                                    "FROM TRANSMITTAL_MST LEFT JOIN ORDER_MASTER ON TRANSMITTAL_MST.PROJECT_ID = ORDER_MASTER.ORDER_ID "+
                                    "LEFT OUTER JOIN TRANS_DOC_DET ON TRANSMITTAL_MST.TRANS_ID = TRANS_DOC_DET.TRANS_ID " +
                                    "LEFT JOIN DOC_INFO ON TRANS_DOC_DET.IDOC_ID = DOC_INFO.IDOC_ID "+
                                    "LEFT OUTER JOIN LIFECYCLE_STATUS_MASTER ON TRANSMITTAL_MST.LCS_CODE = LIFECYCLE_STATUS_MASTER.STATUS_CODE " +
                                    "LEFT OUTER  JOIN ORDER_LCS ON ORDER_LCS.STATUS_CODE= LIFECYCLE_STATUS_MASTER.STATUS_CODE AND ORDER_LCS.ORDER_ID=TRANSMITTAL_MST.PROJECT_ID " +
                                    "LEFT JOIN ORDER_RESOURCES ON ORDER_RESOURCES.ORDER_ID = ORDER_MASTER.ORDER_ID " +
                                    strResourcesfrom + (CustomCharFieldNames.Length > 0 ? CustomCharJoins : "");
                        // strResourceswhere is spliced in right after the LOGIN_NAME comparison,
                        // inside the same parenthesis. Whatever it holds therefore becomes part of
                        // the OR group of access conditions.
                        if (oTools.ShowProjIndependentDocs == 1)
                        {
                            strSql[0] = strSql[0] + " WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989 AND (ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' " + strResourceswhere + " OR" +
                                " ( TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' ) OR " +
                                " ISNULL(TRANSMITTAL_MST.PROJECT_ID ,-2) <= 0))";

                            strSQL = strSQL + " WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989 AND (ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' " + strResourceswhere + " OR" +
                                " ( TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' ) OR " +
                                " ISNULL(TRANSMITTAL_MST.PROJECT_ID ,-2) <= 0))";
                        }
                        else
                        {
                            // Without ShowProjIndependentDocs, the ISNULL(PROJECT_ID, -2) <= 0
                            // alternative is left out, exactly as on the document path.
                            strSql[0] = strSql[0] + " WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989 AND (ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' " + strResourceswhere + " OR"
                                    + " ( TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' )))";

                            strSQL = strSQL + " WHERE (TRANSMITTAL_MST.TRANS_ID <> - 989 AND (ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' " + strResourceswhere + " OR"
                                    + " ( TRANSMITTAL_MST.PROJECT_ID < 1 AND DOC_INFO.CREATED_BY= N'" + oTools.CompileSQL(oTools.LoginName.ToString()) + "' )))";
                        }
                    }

                }

                // On Oracle, ROWNUM < 101 caps the inner row query at 100 rows. It is added only
                // to strSql[0], because no count query is built for Oracle.
                if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.ORACLE)
                {
                    strSql[0] = strSql[0] + " And  ROWNUM < 101";
                }
                // When the advanced panel is visible its fields are used; otherwise the toolbar
                // quick search supplies a single condition.
                if (pnlAdvanced.Visible)
                {
                    // In the SQL Server filters, text values go through CompileSQL and are matched
                    // as prefixes with LIKE N'value%'. Each filter is added to both queries.
                    if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.SQLServer)
                    {
                        // The transmittal type code must match exactly, as a quoted N'' literal.
                        if (cboTransType.SelectedValue != null && !(cboTransType.SelectedValue.ToString().Trim() == ""))
                        {
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(cboTransType.SelectedValue.ToString().Trim()) + "' ";
                            strSQL = strSQL + " And TRANSMITTAL_MST.TRANS_TYPE_CODE =  N'" + oTools.CompileSQL(cboTransType.SelectedValue.ToString().Trim()) + "' ";
                        }
                        if (cboGenCat.SelectedValue != null && !(cboGenCat.SelectedValue.ToString().Trim() == ""))
                        {
                            // The category value is inserted unquoted, as a numeric comparison.
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.TRANS_CATEGORY = " + cboGenCat.SelectedValue.ToString().Trim() + "";
                            strSQL = strSQL + " And TRANSMITTAL_MST.TRANS_CATEGORY = " + cboGenCat.SelectedValue.ToString().Trim() + "";
                        }

                        // The visible status label is mapped to its TransStatus number before
                        // comparing. Any other label compares against 0.
                        if ((object)cbotransStatus.Text != null && !(cbotransStatus.Text.ToString().Trim() == ""))
                        {
                            if (cbotransStatus.Text == "Not Released") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eNotReleased;
                            else if (cbotransStatus.Text == "Released") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eReleased;
                            else if (cbotransStatus.Text == "Acknowledged") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eAcknowledged;
                            else if (cbotransStatus.Text == "Deleted") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eDeleted;
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.TRANS_STATUS = " + intStatus + " ";
                            strSQL = strSQL + " And TRANSMITTAL_MST.TRANS_STATUS = " + intStatus + " ";
                        }

                        // Project number prefix match on ORDER_MASTER.ORDER_NO. ORDER_MASTER is
                        // joined on every path, so this is always valid.
                        if (!txtProject.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And ORDER_MASTER.ORDER_NO like  N'" + oTools.CompileSQL(txtProject.Text.ToString().Trim()) + "%' ";
                            strSQL = strSQL + " And ORDER_MASTER.ORDER_NO like  N'" + oTools.CompileSQL(txtProject.Text.ToString().Trim()) + "%' ";
                        }
                        if (!txtTranNo.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.TRANS_REF_NO like  N'" + oTools.CompileSQL(txtTranNo.Text.ToString().Trim()) + "%' ";
                            strSQL = strSQL + " And TRANSMITTAL_MST.TRANS_REF_NO like  N'" + oTools.CompileSQL(txtTranNo.Text.ToString().Trim()) + "%' ";
                        }
                        if (!txtTranDesc.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.TRANS_DESC like  N'" + oTools.CompileSQL(txtTranDesc.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And TRANSMITTAL_MST.TRANS_DESC like  N'" + oTools.CompileSQL(txtTranDesc.Text.ToString()) + "%' ";
                        }
                        // DOC_INFO.DOC_NO can be used here because a non-empty txtDocNo already
                        // routed the search to a path that joins DOC_INFO.
                        if (!txtDocNo.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And DOC_INFO.DOC_NO like  N'" + oTools.CompileSQL(txtDocNo.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And DOC_INFO.DOC_NO like  N'" + oTools.CompileSQL(txtDocNo.Text.ToString()) + "%' ";
                        }
                        if (!txtcreatedby.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  TRANSMITTAL_MST.CREATED_BY like  N'" + oTools.CompileSQL(txtcreatedby.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And  TRANSMITTAL_MST.CREATED_BY like  N'" + oTools.CompileSQL(txtcreatedby.Text.ToString()) + "%' ";
                        }
                        if (!txtReleasedBy.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  TRANSMITTAL_MST.RELEASED_BY like  N'" + oTools.CompileSQL(txtReleasedBy.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And  TRANSMITTAL_MST.RELEASED_BY like  N'" + oTools.CompileSQL(txtReleasedBy.Text.ToString()) + "%' ";
                        }
                        if (!txtDocDesc.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  DOC_INFO.DOC_DESCRIPTION like  N'" + oTools.CompileSQL(txtDocDesc.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And  DOC_INFO.DOC_DESCRIPTION like  N'" + oTools.CompileSQL(txtDocDesc.Text.ToString()) + "%' ";
                        }
                        // Uses the same CASE expression as the selected STATUS_DESC, so the filter
                        // matches the description the grid shows, with the project-specific text
                        // winning over the master text.
                        if (!cmbLCSStatus.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC " +
                                        "ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END like  N'" + oTools.CompileSQL(cmbLCSStatus.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And  CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC " +
                                        "ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END like  N'" + oTools.CompileSQL(cmbLCSStatus.Text.ToString()) + "%' ";
                        }

                        // With both ends ticked, the range runs from 00:00:00 on the start day to
                        // 23:59:59 on the end day, so both days count in full. Dates are formatted
                        // as yyyy/MM/dd under en-US, so the literal does not depend on the user's
                        // regional settings.
                        if (dtpCreatedTo.Checked && dtpCreatedfrom.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (dtpReleasedTo.Checked && dtpReleasedfrom.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }

                        // With only one end of a pair ticked, that single day is searched:
                        // 00:00:00 to 23:59:59 of the same date.
                        if (dtpCreatedTo.Checked && !dtpCreatedfrom.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";

                        }

                        if (!dtpCreatedTo.Checked && dtpCreatedfrom.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (dtpReleasedfrom.Checked && !dtpReleasedTo.Checked)
                        {
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + " And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (!dtpReleasedfrom.Checked && dtpReleasedTo.Checked)
                        {
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + " And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }

                        // Acknowledgement dates follow the same both-ends and single-end rules on
                        // ACKNOWLEDGE_ON.
                        if (dtpAckFrom.Checked && dtpAckTo.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.ACKNOWLEDGE_ON between  N'" + dtpAckFrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpAckTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.ACKNOWLEDGE_ON between  N'" + dtpAckFrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpAckTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (dtpAckFrom.Checked && !dtpAckTo.Checked)
                        {
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.ACKNOWLEDGE_ON between  N'" + dtpAckFrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpAckFrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + " And TRANSMITTAL_MST.ACKNOWLEDGE_ON between  N'" + dtpAckFrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpAckFrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (!dtpAckFrom.Checked && dtpAckTo.Checked)
                        {
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.ACKNOWLEDGE_ON between  N'" + dtpAckTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpAckTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + " And TRANSMITTAL_MST.ACKNOWLEDGE_ON between  N'" + dtpAckTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpAckTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (!txtAckBy.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  TRANSMITTAL_MST.ACKNOWLEDGE_BY like  N'" + oTools.CompileSQL(txtAckBy.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And  TRANSMITTAL_MST.ACKNOWLEDGE_BY like  N'" + oTools.CompileSQL(txtAckBy.Text.ToString()) + "%' ";
                        }
 		    
                        // Client comments filter DOC_INFO.CLIENT_REF. A non-empty
                        // txtClientComments already selected the document path, so DOC_INFO is
                        // joined.
                        if (!txtClientComments.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And DOC_INFO.CLIENT_REF like  N'" + oTools.CompileSQL(txtClientComments.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And DOC_INFO.CLIENT_REF like  N'" + oTools.CompileSQL(txtClientComments.Text.ToString()) + "%' ";
                        }

                        // Requires the CDN match to be the same internal revision that was
                        // transmitted. This is the condition that turns the client number LEFT
                        // JOIN into a real filter.
                        if (txtClientDocNo.Text.Trim().Length > 0)
                        {
                            strSql[0] = strSql[0] + " AND CDN.INT_REV_NO = TRANS_DOC_DET.INT_REV_NO ";
                            strSQL = strSQL + " AND CDN.INT_REV_NO = TRANS_DOC_DET.INT_REV_NO ";
                        }
                        // The same revision match for the vendor number table VDN.
                        if (txtVendorDocNo.Text.Trim().Length > 0)
                        {
                            strSql[0] = strSql[0] + " AND VDN.INT_REV_NO = TRANS_DOC_DET.INT_REV_NO ";
                            strSQL = strSQL + " AND VDN.INT_REV_NO = TRANS_DOC_DET.INT_REV_NO ";
                        }
                        
                        // If To text was given but no condition was built (because validation
                        // failed or resolved nobody), an exception carrying the message is thrown.
                        // The outer catch shows it and logs it, and no query runs.
                        if (((Control)txtTo).Text.Trim().Length > 0)
                        {
                            if (strSQLToResource.ToString().Trim().Length == 0)
                            {
                                strMsg = "'Transmittal To' contains invalid Login Names.\n Please specify valid Login Names separated with semicolon.";
                                throw new Exception(strMsg);
                            }
                            // The ANDed recipient conditions are wrapped in parentheses so they
                            // stay one group after the preceding And.
                            strSql[0] = strSql[0] + " AND (" + strSQLToResource + " )";
                            strSQL = strSQL + " AND (" + strSQLToResource + " )";
                        }
                        // Same guard and wrapping for the Cc recipients.
                        if (((Control)txtCC).Text.Trim().Length > 0)
                        {
                            if (strSQLCCResource.ToString().Trim().Length == 0)
                            {
                                strMsg = "'Transmittal Cc' contains invalid Login Names.\n Please specify valid Login Names separated with semicolon.";
                                throw new Exception(strMsg);
                            }
                            strSql[0] = strSql[0] + " AND (" + strSQLCCResource + " )";
                            strSQL = strSQL + " AND (" + strSQLCCResource + " )";
                        }
                    }
                    else if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.ORACLE)
                    {
                        // The Oracle branch makes most text comparisons case-insensitive by
                        // upper-casing both the column and the value, so "abc" matches "ABC…".
                        if (cboTransType.SelectedValue != null && !(cboTransType.SelectedValue.ToString().Trim() == ""))
                        {
                            strSql[0] = strSql[0] + " And UPPER(TRANSMITTAL_MST.TRANS_TYPE_CODE) =  N'" + oTools.CompileSQL(cboTransType.SelectedValue.ToString().Trim().ToUpper()) + "' ";
                            strSQL = strSQL + " And UPPER(TRANSMITTAL_MST.TRANS_TYPE_CODE) =  N'" + oTools.CompileSQL(cboTransType.SelectedValue.ToString().Trim().ToUpper()) + "' ";
                        }
                        if (cboGenCat.SelectedValue != null && !(cboGenCat.SelectedValue.ToString().Trim() == ""))
                        {
                            // The category is compared as an unquoted number, as on SQL Server.
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.TRANS_CATEGORY = " + cboGenCat.SelectedValue.ToString().Trim() + "";
                            strSQL = strSQL + " And TRANSMITTAL_MST.TRANS_CATEGORY = " + cboGenCat.SelectedValue.ToString().Trim() + "";
                        }
                        // Maps the status label to its TransStatus number, as in the SQL Server
                        // branch.
                        if ((object)cbotransStatus.Text != null && !(cbotransStatus.Text.ToString().Trim() == ""))
                        {
                            if (cbotransStatus.Text == "Not Released") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eNotReleased;
                            else if (cbotransStatus.Text == "Released") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eReleased;
                            else if (cbotransStatus.Text == "Acknowledged") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eAcknowledged;
                            else if (cbotransStatus.Text == "Deleted") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eDeleted;
                            strSql[0] = strSql[0] + " And TRANSMITTAL_MST.TRANS_STATUS = " + intStatus + "";
                            strSQL = strSQL + " And TRANSMITTAL_MST.TRANS_STATUS = " + intStatus + "";
                        }

                        if (!txtProject.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And UPPER(ORDER_MASTER.ORDER_NO) like  N'" + oTools.CompileSQL(txtProject.Text.ToString().Trim().ToUpper()) + "%' ";
                            strSQL = strSQL + " And UPPER(ORDER_MASTER.ORDER_NO) like  N'" + oTools.CompileSQL(txtProject.Text.ToString().Trim().ToUpper()) + "%' ";
                        }
                        if (!txtTranNo.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And UPPER(TRANSMITTAL_MST.TRANS_REF_NO) like  N'" + oTools.CompileSQL(txtTranNo.Text.ToString().Trim().ToUpper()) + "%' ";
                            strSQL = strSQL + " And UPPER(TRANSMITTAL_MST.TRANS_REF_NO) like  N'" + oTools.CompileSQL(txtTranNo.Text.ToString().Trim().ToUpper()) + "%' ";
                        }
                        if (!txtTranDesc.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And UPPER(TRANSMITTAL_MST.TRANS_DESC) like  N'" + oTools.CompileSQL(txtTranDesc.Text.ToString().ToUpper()) + "%' ";
                            strSQL = strSQL + " And UPPER(TRANSMITTAL_MST.TRANS_DESC) like  N'" + oTools.CompileSQL(txtTranDesc.Text.ToString().ToUpper()) + "%' ";
                        }
                        if (!txtDocNo.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And UPPER(DOC_INFO.DOC_NO) like  N'" + oTools.CompileSQL(txtDocNo.Text.ToString().ToUpper()) + "%' ";
                            strSQL = strSQL + " And UPPER(DOC_INFO.DOC_NO) like  N'" + oTools.CompileSQL(txtDocNo.Text.ToString().ToUpper()) + "%' ";
                        }
                        if (!txtcreatedby.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  UPPER(TRANSMITTAL_MST.CREATED_BY) like  N'" + oTools.CompileSQL(txtcreatedby.Text.ToString().ToUpper()) + "%' ";
                            strSQL = strSQL + " And  UPPER(TRANSMITTAL_MST.CREATED_BY) like  N'" + oTools.CompileSQL(txtcreatedby.Text.ToString().ToUpper()) + "%' ";
                        }
                        if (!txtReleasedBy.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  TRANSMITTAL_MST.RELEASED_BY like  N'" + oTools.CompileSQL(txtReleasedBy.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And  TRANSMITTAL_MST.RELEASED_BY like  N'" + oTools.CompileSQL(txtReleasedBy.Text.ToString()) + "%' ";
                        }
                        if (!txtAckBy.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  TRANSMITTAL_MST.ACKNOWLEDGE_BY like  N'" + oTools.CompileSQL(txtAckBy.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And  TRANSMITTAL_MST.ACKNOWLEDGE_BY like  N'" + oTools.CompileSQL(txtAckBy.Text.ToString()) + "%' ";
                        }
                        
                        if (!txtDocDesc.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And  UPPER(DOC_INFO.DOC_DESCRIPTION) like  N'" + oTools.CompileSQL(txtDocDesc.Text.ToString().ToUpper()) + "%' ";
                            strSQL = strSQL + " And  UPPER(DOC_INFO.DOC_DESCRIPTION) like  N'" + oTools.CompileSQL(txtDocDesc.Text.ToString().ToUpper()) + "%' ";
                        }
                        if (!cmbLCSStatus.Text.ToString().Trim().Equals(""))
                        {
                            // In the verbatim string, the line break inside the CASE is just SQL
                            // whitespace.
                            strSql[0] = strSql[0] + @" And CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC 
                            ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END like  N'" + oTools.CompileSQL(cmbLCSStatus.Text.ToString()) + "%' ";
                            strSQL = strSQL + @" And CASE WHEN ORDER_LCS.STATUS_DESC IS NOT NULL THEN ORDER_LCS.STATUS_DESC 
                            ELSE LIFECYCLE_STATUS_MASTER.STATUS_DESC END like  N'" + oTools.CompileSQL(cmbLCSStatus.Text.ToString()) + "%' ";
                        }

                        // The date ranges follow the same whole-day rules as in the SQL Server
                        // branch.
                        if (dtpCreatedTo.Checked && dtpCreatedfrom.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (dtpReleasedTo.Checked && dtpReleasedfrom.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (dtpCreatedTo.Checked && !dtpCreatedfrom.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (!dtpCreatedTo.Checked && dtpCreatedfrom.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.CREATED_ON between  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpCreatedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (dtpReleasedfrom.Checked && !dtpReleasedTo.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedfrom.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }
                        if (!dtpReleasedfrom.Checked && dtpReleasedTo.Checked)
                        {
                            strSql[0] = strSql[0] + "And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                            strSQL = strSQL + "And TRANSMITTAL_MST.RELEASED_ON between  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00' And  N'" + dtpReleasedTo.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59' ";
                        }

                        if (!txtClientComments.Text.ToString().Trim().Equals(""))
                        {
                            strSql[0] = strSql[0] + " And UPPER(DOC_INFO.CLIENT_REF) like  N'" + oTools.CompileSQL(txtClientComments.Text.ToString()) + "%' ";
                            strSQL = strSQL + " And UPPER(DOC_INFO.CLIENT_REF) like  N'" + oTools.CompileSQL(txtClientComments.Text.ToString()) + "%' ";
                        }




                    }

                }
                else
                {
                    // Quick search. strSearchTitle selects the column to filter and which toolbar
                    // control supplies the value. Every condition is appended as "And …" after the
                    // WHERE text already built.
                    if (strSearchTitle.ToString().Trim().Equals("TRANSMITTAL_MST.TRANS_CATEGORY"))
                    {
                        if (!tscmbStatus.SelectedText.ToString().Trim().Equals(null))
                        {
                            // Compares UPPER of the category column, as a prefix, with the
                            // upper-cased text taken from tscmbStatus.
                            spSearchValue = tscmbStatus.Text.Substring(850, tscmbStatus.Text.Length - 850).Trim().ToUpper();
                            strSql[0] = strSql[0] + "And UPPER( " + strSearchTitle + " ) like  N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%' ";
                            strSQL = strSQL + "And UPPER( " + strSearchTitle + " ) like  N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%' ";
                        }
                    }
                    else if (strSearchTitle.ToString().Trim().Equals("TRANSMITTAL_MST.TRANS_TYPE_CODE"))
                    {

                        if (!tscmbStatus.SelectedText.ToString().Trim().Equals(null))
                        {
                            // The type code comes from the tscmbStatus text and is compared with
                            // UPPER of the column as a prefix match.
                            spSearchValue = tscmbStatus.Text;
                            strSql[0] = strSql[0] + "And UPPER( " + strSearchTitle + " ) like  N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%' ";
                            strSQL = strSQL + "And UPPER( " + strSearchTitle + " ) like  N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%' ";
                        }
                    }
                    else if (strSearchTitle.ToString().Trim().Equals("TRANSMITTAL_MST.TRANS_STATUS"))
                    {

                        if (!tscmbStatus.SelectedText.ToString().Trim().Equals(null))
                        {
                            // The label here is read from tlcmbstatus and turned into its
                            // TransStatus number for an equality test.
                            if (tlcmbstatus.Text == "Not Released") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eNotReleased;
                            else if (tlcmbstatus.Text == "Released") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eReleased;
                            else if (tlcmbstatus.Text == "Acknowledged") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eAcknowledged;
                            else if (tlcmbstatus.Text == "Deleted") intStatus = (int)Tools.Enumerators.ModuleEnum.TransStatus.eDeleted;
                            strSql[0] = strSql[0] + "And " + strSearchTitle + " = " + intStatus;
                            strSQL = strSQL + "And " + strSearchTitle + " = " + intStatus;
                        }
                    }
                    else if (strSearchTitle.ToString().Trim().Equals("STATUS_DESC"))
                    {
                        if (!tscmbStatus.SelectedText.ToString().Trim().Equals(null))
                        {
                            // This caption compares only the master LIFECYCLE_STATUS_MASTER
                            // description, not the project-specific one.
                            spSearchValue = tscmbStatus.Text;
                            strSql[0] = strSql[0] + "And UPPER(LIFECYCLE_STATUS_MASTER.STATUS_DESC) like  N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%' ";
                            strSQL = strSQL + "And UPPER(LIFECYCLE_STATUS_MASTER.STATUS_DESC) like  N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%' ";
                        }
                    }
                    else if (strSearchTitle.ToString().Trim().Equals("DOC_INFO.CLIENT_COMMENT_DOC_NO"))
                    {

                        // This caption searches DOC_INFO.CLIENT_REF with the look-for text. The
                        // same caption also forced the document path, so DOC_INFO is joined.
                        if (!tsbCmblookFor.Text.Equals(""))
                        {
                            spSearchValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            strSql[0] = strSql[0] + "And DOC_INFO.CLIENT_REF LIKE N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%'";
                            strSQL = strSQL + "And DOC_INFO.CLIENT_REF LIKE N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%'";
                        }
                    }
                    else if (tsbCmblookFor.Visible)
                    {
                        // Any other caption gets a generic prefix LIKE on its column expression,
                        // using the upper-cased look-for text. The look-for box is shown and the
                        // status combo is hidden.
                        if (!tsbCmblookFor.Text.Equals(""))
                        {
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;
                            spSearchValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            strSql[0] = strSql[0] + "And " + strSearchTitle + " like  N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%' ";
                            strSQL = strSQL + "And " + strSearchTitle + " like  N'" + oTools.CompileSQL(spSearchValue.ToString()) + "%' ";
                        }
                    }
                }
                // On SQL Server the row query becomes the derived table TABLEX. The outer select
                // lists unprefixed columns, adds TOP N only when a limit was entered, and orders
                // by TRANS_REF_NO. A limit of 25 gives "select DISTINCT TOP 25 …"; an empty box
                // gives no TOP.
                if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.SQLServer)
                {
                    // Keeps a copy of the unwrapped row query in strMsg1.
                    strMsg1 = strSql[0].ToString();
                    strSql[0] = "*,select DISTINCT " + (intMaxSearchRecCount > 0 ? " TOP " + intMaxSearchRecCount + " " : "") +
                        "  CHK,TRANS_REF_NO,TRANS_ID,ORDER_NO,ORDER_DESCRIPTION,PROJECT_ID,TRANS_DESC,REPORT_FILE_ID, TRANS_CATEGORY," +
                        "TRANS_TYPE_CODE,RELEASED_BY,RELEASED_ON,TRANS_STATUS,CREATED_BY, CREATED_ON,CREATED_ON_SYS,LCS_CODE,STATUS_DESC," +
                        "REV_SERIES_ID,STATUS_TYPE,PROJ_REV_SERIES_ID,USE_EXT_REV_SERIES " + 
                        (CustomCharFieldNames_WithoutTablePrefix.Length > 0 ? "," + CustomCharFieldNames_WithoutTablePrefix : "") +
                        " from ( " + strSql[0] + ") TABLEX ORDER BY TRANS_REF_NO";

                    // The count query has no TOP, so ICOUNT is the full number of distinct
                    // transmittal numbers that match. Both entries carry the same "*," prefix
                    // ahead of the SELECT when passed to GetData.
                    strSql[1] = "*,SELECT COUNT(*) AS ICOUNT FROM ( " + strSQL + ")TRAN_TBL";
                }
                else if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.ORACLE)
                {
                    // Oracle wrapping has no TOP; the limit comes from the ROWNUM condition
                    // already on the inner query.
                    strSql[0] = "*,select DISTINCT  CHK, TRANS_REF_NO,TRANS_ID,ORDER_NO,ORDER_DESCRIPTION,PROJECT_ID,TRANS_DESC,FILE_ID, TRANS_CATEGORY"
                        + ",TRANS_TYPE_CODE,RELEASED_BY,RELEASED_ON,TRANS_STATUS,CREATED_BY, CREATED_ON,CREATED_ON_SYS,LCS_CODE,STATUS_DESC,REV_SERIES_ID,STATUS_TYPE,TMPL_DESC" + 
                        ",PROJ_REV_SERIES_ID,USE_EXT_REV_SERIES " +
                        (CustomCharFieldNames_WithoutTablePrefix.Length > 0 ? "," + CustomCharFieldNames_WithoutTablePrefix : "") +
                        " from ( " + strSql[0] + ") TABLEX ORDER BY TRANS_REF_NO";
                }

                // Any result other than 1 shows strMsg and jumps to ExitNow. Grid binding, the
                // count message and the look-for save are then skipped.
                lResult = oTools.GetData(oTools.Native, strSql, ref oDs, ref strMsg);
                if (lResult != 1)
                {
                    MessageBox.Show(strMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    goto ExitNow;
                }
                // The grid is bound to the first table's DefaultView, or cleared when no rows came
                // back.
                if (oDs.Tables[0].Rows.Count > 0)
                {
                    grdTransSearch.DataSource = oDs.Tables[0].DefaultView;
                }
                else
                {
                    grdTransSearch.DataSource = null;
                }

                // ICOUNT is read from the second table when that table exists and has a row.
                if (oDs != null && oDs.Tables.Count > 0)
                {
                    if (oDs.Tables.Count > 1 && oDs.Tables[1].Rows.Count > 0)
                    {
                        intActCnt = Convert.ToInt32(oDs.Tables[1].Rows[0]["ICOUNT"].ToString());
                    }
                    // A partial message is shown only when the total exceeds both the rows shown
                    // and the limit. Example: limit 50, 50 rows, ICOUNT 120 gives "50
                    // Transmittal(s) out of 120 are retrieved". With no limit, 40 document rows
                    // and ICOUNT 30, the else branch shows "30 Transmittal(s) found".
                    if (oDs.Tables[0].Rows.Count > 0 && intActCnt > oDs.Tables[0].Rows.Count && intActCnt > intMaxSearchRecCount)
                    {
                        lblMessage.Text = oDs.Tables[0].Rows.Count.ToString() + " Transmittal(s) out of " + intActCnt.ToString() + " are retrieved";
                    }
                    else
                    {
                        if (oDs.Tables.Count > 1 && oDs.Tables[1].Rows.Count > 0)
                        {
                            lblMessage.Text = oDs.Tables[1].Rows[0][0].ToString() + " Transmittal(s) found";
                        }
                    }
                }

                // Reached only after a successful fetch. It passes the look-for combo to
                // CommomSearch.SaveSearchCombo under the Transmittal module.
                CommomSearch objCommSrh = new CommomSearch(ref oTools);
                objCommSrh.SaveSearchCombo(tsbCmblookFor, CommomSearch.SearhModule.Transmittal);
            }
            catch (Exception ex)
            {
                // Shows the exception text, including the invalid To/Cc login messages, then logs
                // it under "Search". A failure while logging is swallowed.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                { }
            }

        // Common exit for normal completion and for the goto jumps: oTools.Msg() is called and the
        // cursor returns to Default.
        ExitNow:
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }
        #endregion
    }
}
