/*
 * Builds and runs the change-request search for this form, turning either the advanced panel
 * fields or the single toolbar criterion into SQL filter fragments. Four fragment strings collect
 * the conditions, one for each family of tables a change request can point to: current documents,
 * document revisions, current parts and BOMs, and part and BOM revisions. These fragments are
 * spliced into a six-branch UNION row query and two count queries. All three are sent together to
 * oTools.GetData and come back as three tables in the same order. The first table is bound to the
 * xtlDCRSearch tree and the two counts fill lblMessage. The method reads shared form state such as
 * oTools, oDsCustomProperties, msSQLViewFieldNames and msSQLViewJoins, and replaces oDs and the
 * tree contents.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Globalization; 
using System.Drawing.Drawing2D;
using Shared;
using WSecurity;
using WMsg;
using CustomProperties;
using WBizLogics;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace Search
{
    public partial class frmSearchDCR : System.Windows.Forms.Form
    {
        #region "Search DCR Module"

        /// <summary>
        /// Tests whether a text can be spliced into SQL as a bare column reference. It passes only
        /// when it is non-empty and made of letters, digits, underscores and dots. For example
        /// "CR_MST.RAISED_BY" passes, while "X) OR (1" fails on the parenthesis and the spaces.
        /// SearchDCR calls it on the simple-search criterion, which goes into the query unquoted
        /// inside UPPER( ... ).
        /// </summary>
        private static bool IsColumnReference(string sColumn)
        {
            // Null and empty both return false, so an empty criterion never produces a condition
            // with no column name in it.
            if (string.IsNullOrEmpty(sColumn))
                return false;
            // Every character is checked, and the first one outside the allowed set ends the test
            // at once with false.
            foreach (char c in sColumn)
            {
                // char.IsLetterOrDigit also accepts non-ASCII letters and digits, so the allowed
                // set is wider than A-Z and 0-9. A dot is allowed so that a table-qualified name
                // such as "CR_REQUESTS.DESC_OF_CHANGE_NEEDED" still passes.
                if (!(char.IsLetterOrDigit(c) || c == '_' || c == '.'))
                    return false;
            }
            // Reached only when every character passed the test above.
            return true;
        }

        /// <summary>
        /// Runs in two stages, each inside its own try block. The first stage fills the filter
        /// fragments from the UI. The second stage builds the queries, runs them and binds the
        /// result. An exception in the first stage is shown and logged but does not stop the
        /// second, which then runs with whatever fragments were built before the failure. Only a
        /// failed custom-property validation or a failed GetData call leaves the method before the
        /// tree is rebound.
        /// </summary>
        private void SearchDCR()
        {
            // Holds the status codes from helper calls. ValidateCustomPropertiesForSearch and
            // GetData are treated as successful only when they return 1.
            int iRetval = -1;
            // Slot 0 receives the row query, slot 1 the object-count query and slot 2 the
            // change-request count query. GetData returns its tables in this order, and the code
            // below reads Tables[1] and Tables[2] by position, so the slots must not be reordered.
            string[] sSQLQueries = new string[3];
            string sError = string.Empty;
            // Holds the column criterion taken from tsSearchCryteria in simple mode. It is
            // compared against fixed names to choose which filter to build.
            string sFinalSQL = string.Empty;
            string sSearchCriteria = string.Empty;
            string sSearchValue = string.Empty;
            string sWhereStat = string.Empty;
            // The login name goes through CompileSQL once here and is then placed between quotes
            // in every pending-workflow query below.
            string sLoginName = oTools.CompileSQL(oTools.LoginName.ToString());
            // Scratch fragment: each shared condition is built here and then appended to all four
            // strings. After the first stage it is cleared and reused for the "my requests"
            // condition, which is inserted separately into each branch.
            string sFrom1 = string.Empty;
            // Conditions for the DOC_INFO branch. Like the other three fragments, each piece
            // starts with " And", because the branches append it after a WHERE clause that already
            // holds "CR_MST.CR_ID <> -999".
            string sWhereDoc = string.Empty;
            // Conditions for the DOC_INFO_REV branch. Object-number and revision filters here name
            // DOC_INFO_REV columns instead of DOC_INFO.
            string sWhereDocRev = string.Empty;
            // Shared by the BOM_HDR branch and the PART_MASTER branch. Both branches join
            // PART_MASTER, so a PART_MASTER.PART_NO condition filters BOMs by their parent part
            // number and parts by their own number.
            string sWherePart = string.Empty;
            // Used unchanged by the BOM_HDR_REV branches. The PART_MASTER_REV branches use it
            // after replacing "PART_MASTER." with "PART_MASTER_REV.", so it must name PART_MASTER
            // columns for that rename to work.
            string sWherePartRev = string.Empty;
            // Filled by Custom.GetSearchString. In every branch the joins are placed after the
            // CR_REQUESTS join and the where text after the other conditions.
            string sCustomJoins = string.Empty;
            string sCustomWhere = string.Empty;
            string sCustomFields = string.Empty;
            // Project-security subquery for the DOC_INFO branches. sWhereBB_2 below is the same
            // text with the table renamed for DOC_INFO_REV.
            string sWhereDB_2 = string.Empty;
            string sWhereBB_2 = string.Empty;
            // Condition on the outer TABLE0 wrapper. It is applied only when bImportFromCR is set
            // and the string is not empty.
            string sWhere1 = string.Empty;
            // Cleared before anything else runs, so a search that stops early leaves the tree
            // empty rather than showing the previous results.
            xtlDCRSearch.ClearNodes();
            try
            {
                // Runs RemoveCustumCharColumns and then ReadCustumChar, in that order, before the
                // common columns are added back. iRetval is overwritten by the second call and by
                // later calls.
                iRetval = RemoveCustumCharColumns(ref rsErr);
                iRetval = ReadCustumChar(ref rsErr);

                // grdlstcl holds the columns every search shows. They are copied to an array so
                // AddRange can add them to the tree in one call.
                TreeListColumn[] commonColumns = grdlstcl.ToArray();
                xtlDCRSearch.Columns.AddRange(commonColumns);
                // Advanced mode is chosen by the panel being visible. Otherwise the single toolbar
                // criterion and the look-for text drive the filter.
                if (pnlAdvanced.Visible)
                {//Advanced Search
                    // Reads the status combo of the advanced panel and turns its text into a
                    // CR_MST.STATUS condition.
                    if (!(cboDCRstatus.SelectedItem.ToString().Trim().Equals("<ALL>")) || !((cboDCRstatus.SelectedText.ToString().Trim()).Equals(null)))
                    {
                        sWhereStat = cboDCRstatus.SelectedItem.ToString().Trim();
                        // Maps the visible status text to the integer of the matching Status
                        // member. For example "Approved" yields " And CR_MST.STATUS =  " followed
                        // by (int)Status.Approved. Text that matches none of the six cases, such
                        // as "<ALL>", leaves sFrom1 at its empty starting value, so no status
                        // condition is added.
                        switch (sWhereStat)
                        {
                            case "Open":
                                sFrom1 = " And CR_MST.STATUS = " + ((int)Status.Open).ToString();
                                break;
                            case "Forwarded":
                                sFrom1 = sFrom1 + " And CR_MST.STATUS = " + ((int)Status.Forwarded).ToString();
                                break;
                            case "Approved":
                                sFrom1 = " And CR_MST.STATUS =  " + ((int)Status.Approved).ToString();
                                break;
                            case "Rejected":
                                sFrom1 = " And CR_MST.STATUS =" + ((int)Status.Rejected).ToString();
                                break;
                            case "Submitted":
                                sFrom1 = " And CR_MST.STATUS =" + ((int)Status.Submitted).ToString();
                                break;
                            case "Closed":
                                sFrom1 = " And CR_MST.STATUS =" + ((int)Status.Closed).ToString();
                                break;
                        }
                        // CR_MST is joined in every branch, so the same status condition goes into
                        // all four fragments.
                        sWhereDoc += sFrom1;
                        sWhereDocRev += sFrom1;
                        sWherePart += sFrom1;
                        sWherePartRev += sFrom1;
                    }

                    // SQL Server and Oracle get separate blocks. The SQL Server block compares
                    // text as typed, while the Oracle block wraps columns in UPPER and upper-cases
                    // the input so that matching ignores case there.
                    if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.SQL)
                    {
                        //if DCRNo not equals to Blank
                        if (!txtDCRrefNo.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Every text filter is a prefix match: the typed value followed by
                            // '%'. For example "DCR-01" matches "DCR-0105" but not "XDCR-01". The
                            // value passes through CompileSQL before it is placed between the
                            // N'...' quotes.
                            sFrom1 = " And CR_MST.CR_REF_NO like  N'" + oTools.CompileSQL(this.txtDCRrefNo.Text.ToString()) + "%' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        //if DocumentNo not equals to Blank
                        if (!txtDCRObjectNo.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // The object number maps to a different column per table family:
                            // DOC_NO for the two document tables and PART_NO for parts and BOM
                            // parent parts. The PART_MASTER_REV branch picks up the same condition
                            // through the later rename.
                            sWhereDoc = sWhereDoc + " And DOC_INFO.DOC_NO like  N'" + oTools.CompileSQL(txtDCRObjectNo.Text.ToString()) + "%' ";
                            sWhereDocRev = sWhereDocRev + " And DOC_INFO_REV.DOC_NO like  N'" + oTools.CompileSQL(txtDCRObjectNo.Text.ToString()) + "%' ";
                            sWherePart = sWherePart + " And PART_MASTER.PART_NO like  N'" + oTools.CompileSQL(txtDCRObjectNo.Text.ToString()) + "%' ";
                            sWherePartRev = sWherePartRev + " And PART_MASTER.PART_NO like  N'" + oTools.CompileSQL(txtDCRObjectNo.Text.ToString()) + "%' ";
                        }

                        //if DocumentRevNo not equals Blank
                        if (!txtDCRObjectcRevNo.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Documents carry their revision in REV_NO_VALUE, while parts and BOMs
                            // use the external number from REV_SERIES_DTL_MSTR, which every part
                            // and BOM branch joins.
                            sWhereDoc = sWhereDoc + " And DOC_INFO.REV_NO_VALUE like  N'" + oTools.CompileSQL(txtDCRObjectcRevNo.Text.ToString()) + "%' ";
                            sWhereDocRev = sWhereDocRev + " And DOC_INFO_REV.REV_NO_VALUE like  N'" + oTools.CompileSQL(txtDCRObjectcRevNo.Text.ToString()) + "%' ";
                            sWherePart = sWherePart + " And REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO like  N'" + oTools.CompileSQL(txtDCRObjectcRevNo.Text.ToString()) + "%' ";
                            sWherePartRev = sWherePartRev + " And REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO like  N'" + oTools.CompileSQL(txtDCRObjectcRevNo.Text.ToString()) + "%' ";
                        }

                        //if CNNo not equals Blank
                        if (!txtCNRefNo.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // DCN_MST is left-joined, so rows with no change notice have a NULL
                            // DCN_REF_NO. Such rows never satisfy this LIKE and drop out once a
                            // change-notice number is given.
                            sFrom1 = " And DCN_MST.DCN_REF_NO like  N'" + oTools.CompileSQL(txtCNRefNo.Text.ToString()) + "%' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        //if DCRraisedBy not Blank
                        if (!txtDCRraisedBy.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Prefix match on the raiser's name, applied to all four fragments.
                            sFrom1 = " And CR_MST.RAISED_BY like  N'" + oTools.CompileSQL(txtDCRraisedBy.Text.ToString()) + "%' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        // Both date pickers checked gives a closed range. Only one checked gives
                        // an open-ended bound. Neither checked adds no date condition. The else-if
                        // chain keeps these three cases exclusive, so at most one date condition
                        // is added.
                        if (dtpDCRraisedOn.Checked.Equals(true) && dtpDCRraisedOn2.Checked.Equals(true))
                        {
                            // The start date is extended to 00:00:00 and the end date to 23:59:59,
                            // so a range whose start and end fall on the same day covers that
                            // whole day. Formatting with the en-US culture fixes "/" as the date
                            // separator in the yyyy/MM/dd text.
                            sFrom1 = " And CR_MST.RAISED_ON  between  N'" + dtpDCRraisedOn.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00 ' and   N'" + dtpDCRraisedOn2.Value.ToString("yyyy/MM/dd") + " 23:59:59 ' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        //if RaisedOn = TRUE
                        else if (dtpDCRraisedOn.Checked.Equals(true))
                        {
                            // Only the lower bound: every request raised from the start of the
                            // chosen day onward.
                            sFrom1 = " And CR_MST.RAISED_ON  >=  N'" + dtpDCRraisedOn.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00 ' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        //if RaisedOn2 = TRUE
                        else if (dtpDCRraisedOn2.Checked.Equals(true))
                        {
                            // Only the upper bound: every request raised up to the end of the
                            // chosen day.
                            sFrom1 = " And CR_MST.RAISED_ON  <=   N'" + dtpDCRraisedOn2.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59 ' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        if (!txtChangeRequest.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Filters on the request description. CR_REQUESTS is left-joined, so a
                            // change request without a request row is excluded once this text is
                            // given.
                            sFrom1 = " And CR_REQUESTS.DESC_OF_CHANGE_NEEDED like  N'" + oTools.CompileSQL(txtChangeRequest.Text.ToString()) + "%'";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }
                    }
                    else if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.Oracle)
                    {
                        //if DCRNo not equals to Blank
                        if (!txtDCRrefNo.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Oracle form of the reference-number filter: both the column and the
                            // typed value are upper-cased, so "dcr-01" and "DCR-01" match the same
                            // rows.
                            sFrom1 = " And UPPER(CR_MST.CR_REF_NO) like  N'" + oTools.CompileSQL(txtDCRrefNo.Text.ToString().ToUpper()) + "%' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        //if DocumentNo not equals to Blank
                        if (!txtDCRObjectNo.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Same per-table column mapping as the SQL Server block, with UPPER on
                            // both sides.
                            sWhereDoc = sWhereDoc + " And UPPER(DOC_INFO.DOC_NO) like  N'" + oTools.CompileSQL(txtDCRObjectNo.Text.ToString().ToUpper()) + "%' ";
                            sWhereDocRev = sWhereDocRev + " And UPPER(DOC_INFO_REV.DOC_NO) like  N'" + oTools.CompileSQL(txtDCRObjectNo.Text.ToString().ToUpper()) + "%' ";
                            sWherePart = sWherePart + " And UPPER(PART_MASTER.PART_NO) like  N'" + oTools.CompileSQL(txtDCRObjectNo.Text.ToString().ToUpper()) + "%' ";
                            sWherePartRev = sWherePartRev + " And UPPER(PART_MASTER.PART_NO) like  N'" + oTools.CompileSQL(txtDCRObjectNo.Text.ToString().ToUpper()) + "%' ";
                        }

                        //if DocumentRevNo not equals Blank
                        if (!txtDCRObjectcRevNo.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Revision filter with the same document and part column split as the
                            // SQL Server block, compared without regard to case.
                            sWhereDoc = sWhereDoc + " And UPPER(DOC_INFO.REV_NO_VALUE) like  N'" + oTools.CompileSQL(txtDCRObjectcRevNo.Text.ToString().ToUpper()) + "%' ";
                            sWhereDocRev = sWhereDocRev + " And UPPER(DOC_INFO_REV.REV_NO_VALUE) like  N'" + oTools.CompileSQL(txtDCRObjectcRevNo.Text.ToString().ToUpper()) + "%' ";
                            sWherePart = sWherePart + " And UPPER(REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO) like  N'" + oTools.CompileSQL(txtDCRObjectcRevNo.Text.ToString().ToUpper()) + "%' ";
                            sWherePartRev = sWherePartRev + " And UPPER(REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO) like  N'" + oTools.CompileSQL(txtDCRObjectcRevNo.Text.ToString().ToUpper()) + "%' ";
                        }

                        //if CNNo not equals Blank
                        if (!txtCNRefNo.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Change-notice filter, compared without regard to case.
                            sFrom1 = " And UPPER(DCN_MST.DCN_REF_NO) like  N'" + oTools.CompileSQL(txtCNRefNo.Text.ToString().ToUpper()) + "%' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        if (!txtChangeRequest.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // The description filter comes before the raiser filter in this block.
                            // Each condition is a separate AND, so the order does not change the
                            // result.
                            sFrom1 = " And UPPER(CR_REQUESTS.DESC_OF_CHANGE_NEEDED) like  N'" + oTools.CompileSQL(txtChangeRequest.Text.ToString().ToUpper()) + "%'";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        //if DCRraisedBy not Blank
                        if (!txtDCRraisedBy.Text.ToString().Trim().Equals(String.Empty))
                        {
                            // Raiser filter, compared without regard to case.
                            sFrom1 = " And UPPER(CR_MST.RAISED_BY) like  N'" + oTools.CompileSQL(txtDCRraisedBy.Text.ToString().ToUpper()) + "%' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        // Same three-way date handling as the SQL Server block. Here both bounds
                        // are formatted with the en-US culture.
                        if (dtpDCRraisedOn.Checked.Equals(true) && dtpDCRraisedOn2.Checked.Equals(true))
                        {
                            sFrom1 = " And CR_MST.RAISED_ON  between  N'" + dtpDCRraisedOn.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00 ' and   N'" + dtpDCRraisedOn2.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59 ' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        //if RaisedOn = TRUE
                        else if (dtpDCRraisedOn.Checked.Equals(true))
                        {
                            sFrom1 = " And CR_MST.RAISED_ON  >=  N'" + dtpDCRraisedOn.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00 ' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }

                        //if RaisedOn2 = TRUE
                        else if (dtpDCRraisedOn2.Checked.Equals(true))
                        {
                            sFrom1 = " And CR_MST.RAISED_ON  <=   N'" + dtpDCRraisedOn2.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59 ' ";
                            sWhereDoc += sFrom1; sWhereDocRev += sFrom1; sWherePart += sFrom1; sWherePartRev += sFrom1;
                        }
                    }

                    // Custom-property filters are added only when oDsCustomProperties holds at
                    // least one row in its first table. Otherwise sCustomJoins and sCustomWhere
                    // stay empty and add nothing to the queries.
                    if (oDsCustomProperties != null && oDsCustomProperties.Tables.Count > 0 && oDsCustomProperties.Tables[0].Rows.Count > 0)
                    {
                        // Validation and search-string building each work on their own DataSet.
                        // odsCusA is a Copy and odsCusAB receives a Merge, so neither call works
                        // on oDsCustomProperties itself.
                        DataSet odsCusA = new DataSet();
                        DataSet odsCusAB = new DataSet();
                        odsCusAB.Merge(oDsCustomProperties);
                        odsCusA = oDsCustomProperties.Copy();
                        CustomProperties.Functions oCPFuncs = new CustomProperties.Functions(ref oTools);
                        // A result other than 1 means the entered custom values were rejected.
                        // sError carries the text shown to the user.
                        iRetval = oCPFuncs.ValidateCustomPropertiesForSearch(ref odsCusA, ref sError);
                        if (iRetval != 1)
                        {
                            // Stops the whole search before any query is built. The tree was
                            // already cleared above, so it stays empty.
                            MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            oTools.Msg();
                            Cursor.Current = Cursors.Default;
                            return;
                        }
                        CustomProperties.Custom objCustom = new CustomProperties.Custom(ref oTools);
                        // Produces the extra joins, the where text and the field list for the
                        // custom properties. The value 3 is passed as it stands.
                        iRetval = objCustom.GetSearchString(3, ref odsCusAB, ref sCustomJoins, ref sCustomWhere, ref sCustomFields, ref sError);
                        // On -1 both the joins and the where text are emptied, so the search still
                        // runs, just without custom-property filtering.
                        if (iRetval == -1)
                        {
                            sCustomJoins = "";
                            sCustomWhere = "";
                        }
                    }
                }
                else
                {//Simple Search Action
                    // Simple mode: the text of tsSearchCryteria from index 850 onward, trimmed, is
                    // the column criterion. If the text is shorter than 850 characters, Substring
                    // throws. The catch below then shows the message, and the second stage still
                    // runs without any criterion.
                    sFinalSQL = tsSearchCryteria.Text.Substring(850, tsSearchCryteria.Text.Length - 850).Trim();

                    // Builds a TABLE0.STATUS condition for the Released status. It sits in
                    // sWhere1, which only the import-mode wrapper uses.
                    if (iStatus == 2)
                    {
                        sFrom1 = " TABLE0.STATUS = " + ((int)Status.Released).ToString();
                        sWhere1 += sFrom1;
                    }

                    // Narrows the outer result to the object ids listed in sWhereQuery, compared
                    // upper-cased. It is added to sWhere1 together with the status condition
                    // above.
                    if (sWhereQuery != string.Empty)
                    {
                        sWhere1 += " And UPPER(TABLE0.OBJECT_ID) in (" + sWhereQuery + ") ";
                    }

                    // In import mode the toolbar controls are disabled, so the criterion, the
                    // status and the search cannot be changed from this form.
                    if (bImportFromCR)
                    {
                        tsbCmblookFor.Enabled = false;
                        tscmbStatus.Enabled = false;
                        tsSearchCryteria.Enabled = false;
                        tsbtnSearch.Enabled = false;
                        tsbtnClear.Enabled = false;
                        tsbNew.Enabled = false;
                        tsbtnAdvanced.Enabled = false;
                        tsbtnExport.Enabled = false;
                    }

                    // The criterion chooses the filter shape: the status combo for CR_MST.STATUS,
                    // per-table columns for OBJECT_NO and REV_NO_VALUE, and the criterion itself
                    // as a column for anything else.
                    if (sFinalSQL.ToString().Trim().Equals("CR_MST.STATUS"))
                    {
                        // Status in simple mode comes from tscmbStatus. "<ALL>" skips the
                        // condition entirely.
                        if (!(tscmbStatus.SelectedItem.ToString().Trim().Equals("<ALL>")) && !((tscmbStatus.SelectedText.ToString().Trim()).Equals(null)))
                        {
                            sWhereStat = tscmbStatus.SelectedItem.ToString().Trim();
                            // Same text-to-Status mapping as in advanced mode. Text outside the
                            // six cases leaves sFrom1 empty.
                            switch (sWhereStat)
                            {
                                case "Open":
                                    sFrom1 = " And CR_MST.STATUS = " + ((int)Status.Open).ToString();
                                    break;
                                case "Forwarded":
                                    sFrom1 = " And CR_MST.STATUS = " + ((int)Status.Forwarded).ToString();
                                    break;
                                case "Approved":
                                    sFrom1 = " And CR_MST.STATUS = " + ((int)Status.Approved).ToString();
                                    break;
                                case "Rejected":
                                    sFrom1 = " And CR_MST.STATUS = " + ((int)Status.Rejected).ToString();
                                    break;
                                case "Submitted":
                                    sFrom1 = " And CR_MST.STATUS = " + ((int)Status.Submitted).ToString();
                                    break;
                                case "Closed":
                                    sFrom1 = " And CR_MST.STATUS = " + ((int)Status.Closed).ToString();
                                    break;
                            }
                            // The status condition applies to every branch, as in advanced mode.
                            sWhereDoc += sFrom1;
                            sWhereDocRev += sFrom1;
                            sWherePart += sFrom1;
                            sWherePartRev += sFrom1;
                        }
                    }//Status
                    else if (sFinalSQL.ToString().Trim().Equals("OBJECT_NO"))
                    {
                        // An empty look-for text adds no object-number filter, so all objects
                        // pass.
                        if (!(tsbCmblookFor.Text.Equals(string.Empty)))
                        {
                            // Shows the text combo and hides the status combo, since this
                            // criterion is matched by text.
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;
                            sSearchCriteria = tsSearchCryteria.Text.Substring(850, tsSearchCryteria.Text.Length - 850).Trim();
                            // The value is trimmed and upper-cased once here. The columns below
                            // are wrapped in UPPER, so the match ignores case on both database
                            // types.
                            sSearchValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            // OBJECT_NO is not a real column of any one table, so it is expanded
                            // to the document and part number columns of each branch, as in
                            // advanced mode.
                            sWhereDoc = sWhereDoc + " And UPPER(DOC_INFO.DOC_NO) like  N'" + oTools.CompileSQL(sSearchValue.ToString().ToUpper()) + "%' ";
                            sWhereDocRev = sWhereDocRev + " And UPPER(DOC_INFO_REV.DOC_NO) like  N'" + oTools.CompileSQL(sSearchValue.ToString().ToUpper()) + "%' ";
                            sWherePart = sWherePart + " And UPPER(PART_MASTER.PART_NO) like  N'" + oTools.CompileSQL(sSearchValue.ToString().ToUpper()) + "%' ";
                            sWherePartRev = sWherePartRev + " And UPPER(PART_MASTER.PART_NO) like  N'" + oTools.CompileSQL(sSearchValue.ToString().ToUpper()) + "%' ";
                        }
                    }//ObjectNo
                    else if (sFinalSQL.ToString().Trim().Equals("REV_NO_VALUE"))
                    {
                        if (!(tsbCmblookFor.Text.Equals(string.Empty)))
                        {
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;
                            sSearchCriteria = tsSearchCryteria.Text.Substring(850, tsSearchCryteria.Text.Length - 850).Trim();
                            sSearchValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            // REV_NO_VALUE likewise expands to REV_NO_VALUE for documents and
                            // EXTERNAL_REV_NO for parts and BOMs.
                            sWhereDoc = sWhereDoc + " And UPPER(DOC_INFO.REV_NO_VALUE) like  N'" + oTools.CompileSQL(sSearchValue.ToString().ToUpper()) + "%' ";
                            sWhereDocRev = sWhereDocRev + " And UPPER(DOC_INFO_REV.REV_NO_VALUE) like  N'" + oTools.CompileSQL(sSearchValue.ToString().ToUpper()) + "%' ";
                            sWherePart = sWherePart + " And UPPER(REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO) like  N'" + oTools.CompileSQL(sSearchValue.ToString().ToUpper()) + "%' ";
                            sWherePartRev = sWherePartRev + " And UPPER(REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO) like  N'" + oTools.CompileSQL(sSearchValue.ToString().ToUpper()) + "%' ";
                        }
                    }//RevNo
                    else
                    {
                        //for common
                        if (!(tsbCmblookFor.Text.Equals(string.Empty)))
                        {
                            tsbCmblookFor.Visible = true;
                            tscmbStatus.Visible = false;
                            // For any other criterion, the criterion text itself is used as the
                            // column reference.
                            sSearchCriteria = tsSearchCryteria.Text.Substring(850, tsSearchCryteria.Text.Length - 850).Trim();
                            sSearchValue = tsbCmblookFor.Text.ToString().Trim().ToUpper();
                            // The criterion is placed unquoted inside UPPER( ... ), so it is used
                            // only when IsColumnReference accepts it. A criterion with spaces,
                            // quotes or brackets adds no condition, and every row passes.
                            if (!tsbCmblookFor.Text.ToString().Trim().Equals("") && IsColumnReference(sSearchCriteria))
                            {
                                // Both branches of this test build the same condition: the
                                // upper-cased column matched by prefix against the upper-cased
                                // value.
                                if (sSearchCriteria == "CR_REQUESTS.DESC_OF_CHANGE_NEEDED")
                                    sFrom1 = " And UPPER( " + sSearchCriteria + " ) like  N'" + oTools.CompileSQL(sSearchValue.ToString()) + "%' ";
                                else
                                    sFrom1 = " And UPPER( " + sSearchCriteria + " ) like  N'" + oTools.CompileSQL(sSearchValue.ToString()) + "%' ";
                                // The generic condition goes into all four fragments. The column
                                // it names must therefore be reachable in every branch, or the
                                // query fails.
                                sWhereDoc += sFrom1;
                                sWhereDocRev += sFrom1;
                                sWherePart += sFrom1;
                                sWherePartRev += sFrom1;
                            }
                        }
                    }
                }
            }
            catch (Exception eException)
            {
                // The message is shown and the error is logged under "Document". The method does
                // not return, so the query stage below still runs.
                MessageBox.Show(eException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    // The inner try keeps a failure while logging from escaping the handler.
                    oTools.ErrorLog(eException.ToString(), eException.Message, string.Empty, this.Name, "Document");
                }
                catch { }
            }

            try
            {
                // Cleared because it still holds the last filter built above. It is now reused for
                // the "my requests" condition, which every branch inserts separately; without the
                // reset, that last filter would be applied a second time.
                sFrom1 = string.Empty;
                if (chkDCRsContainMyReq.CheckState == CheckState.Checked)
                {
                    // Keeps only change requests that have a request row raised by the current
                    // login. CR_REQUESTS is left-joined, so requests with no such row are
                    // excluded.
                    sFrom1 = " AND CR_REQUESTS.REQUEST_BY =  N'" + oTools.CompileSQL(this.oTools.LoginName) + "' ";
                }

                // With project security on, the document branches are narrowed to change requests
                // whose document objects belong to an order that lists the current login in
                // ORDER_RESOURCES.
                if (oTools.ProjectSecurity == 1)
                {
                    sWhereDB_2 = " and CR_MST.CR_ID in (";
                    // When project-independent documents are shown, change requests on documents
                    // with ORDER_ID below 1 are added to the allowed set through a UNION inside
                    // the IN list.
                    if (oTools.ShowProjIndependentDocs == 1)
                        sWhereDB_2 += " select distinct CR_ID from CR_OBJECTS CO  inner join DOC_INFO DI on object_id=idoc_id and  object_type=0  and (   ORDER_ID <1 ) and CO.INT_REV_NO = Di.INT_REV_NO  union ";

                    // The order-based set matches the document's INT_REV_NO to the one held in
                    // CR_OBJECTS, so only the revision named in the change request counts.
                    sWhereDB_2 = sWhereDB_2 + " select distinct CR_ID from CR_OBJECTS CO  inner join DOC_INFO DI on object_id=idoc_id and  object_type=0 and ORDER_ID >0 " +
                        "and ORDER_ID in   (select ORDER_RESOURCES.order_id " +
                        "from ORDER_RESOURCES where  ORDER_RESOURCES.LOGIN_NAME= N'" + oTools.CompileSQL(this.oTools.LoginName) + "' )" +
                        " and  CO.INT_REV_NO = Di.INT_REV_NO )";

                    // The revision branch gets the same subquery with DOC_INFO renamed to
                    // DOC_INFO_REV. Only the two document branches receive these subqueries, so
                    // part and BOM branches are not narrowed by project.
                    sWhereBB_2 = sWhereDB_2.Replace("DOC_INFO", "DOC_INFO_REV");
                }
                else
                {
                    sWhereDB_2 = string.Empty;
                    sWhereBB_2 = string.Empty;
                }

                string sExtraFields = string.Empty;
                // When view fields are configured, every branch selects msSQLViewFieldNames and
                // applies msSQLViewJoins. A UNION needs the same column count in every branch, so
                // the extra fields appear in all six.
                if (msSQLViewFieldNames.Length > 0)
                {
                    // Six SELECT DISTINCT branches joined by UNION: current documents, document
                    // revisions, current BOMs, BOM revisions, current parts and part revisions.
                    // NewKeyField joins a type prefix to the id, for example 'DOC' and 123 give
                    // "DOC123", so a document and a part sharing a numeric id still get different
                    // keys. Column names come from the first branch, and UNION also drops rows
                    // that are equal across branches.
                    sSQLQueries[0] = " SELECT DISTINCT  " + sExtraFields + " 'DOC' + cast(DOC_INFO.IDOC_ID as nvarchar) as NewKeyField , CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  DOC_INFO.IDOC_ID  AS OBJECT_ID, DOC_INFO.DOC_NO AS OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, DOC_INFO.REV_NO_VALUE  ,'DOC' as OBJECT_TYPE ,DCN_MST.DCN_REF_NO , " +
                        msSQLViewFieldNames +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO " +
                        " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        msSQLViewJoins +
                        " WHERE  CR_MST.CR_ID <> -999 " +
                        sFrom1 + sWhereDoc + " " + sWhereDB_2 + " " + sCustomWhere +
                        "  UNION  SELECT DISTINCT  " + sExtraFields + " 'DOC' + cast(DOC_INFO_REV.IDOC_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  DOC_INFO_REV.IDOC_ID  AS OBJECT_ID, DOC_INFO_REV.DOC_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, DOC_INFO_REV.REV_NO_VALUE  ,'DOC' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO , " +
                        msSQLViewFieldNames +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO_REV ON CR_OBJECTS.OBJECT_ID = DOC_INFO_REV.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO_REV.INT_REV_NO " +
                        " LEFT OUTER JOIN   CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        msSQLViewJoins +
                        " WHERE CR_MST.CR_ID <> -999 " +
                        sFrom1 + sWhereDocRev + " " + sWhereBB_2 + " " + sCustomWhere +
                        " UNION  SELECT DISTINCT  " + sExtraFields + " 'BOM' + cast(BOM_HDR.BOM_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  BOM_HDR.BOM_ID OBJECT_ID, PART_MASTER.PART_NO as OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'BOM' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO , " +
                        msSQLViewFieldNames +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                        " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID AND  CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO " +
                        " INNER JOIN PART_MASTER ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                        " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        msSQLViewJoins +
                        " WHERE CR_MST.CR_ID <> -999 AND CR_OBJECTS.IS_GENERATED = 0 " +
                        sFrom1 + sWherePart + " " + sCustomWhere +
                        "  UNION  SELECT DISTINCT  " + sExtraFields + " 'BOM' + cast(BOM_HDR_REV.BOM_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  BOM_HDR_REV.BOM_ID AS OBJECT_ID, PART_MASTER.PART_NO as OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  , 'BOM' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO , " +
                        msSQLViewFieldNames +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                        " INNER JOIN BOM_HDR_REV ON CR_OBJECTS.OBJECT_ID = BOM_HDR_REV.BOM_ID AND  CR_OBJECTS.INT_REV_NO = BOM_HDR_REV.INT_REV_NO " +
                        " INNER JOIN PART_MASTER ON BOM_HDR_REV.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                        " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR_REV.INT_REV_NO_INDEX " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        msSQLViewJoins +
                        " WHERE CR_MST.CR_ID <> -999 AND CR_OBJECTS.IS_GENERATED = 0 " +
                        sFrom1 + sWherePartRev + " " + sCustomWhere +
                        "  UNION  SELECT DISTINCT  " + sExtraFields + " 'PART' + cast(PART_MASTER.PART_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  PART_MASTER.PART_ID OBJECT_ID, PART_MASTER.PART_NO as OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'PART' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO , " +
                        msSQLViewFieldNames +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID AND  CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                        " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO_INDEX " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        msSQLViewJoins +
                        " WHERE CR_MST.CR_ID <> -999 AND CR_OBJECTS.IS_GENERATED = 0  " +
                        sFrom1 + sWherePart + " " + sCustomWhere +
                        "  UNION  SELECT DISTINCT  " + sExtraFields + " 'PART' + cast(PART_MASTER_REV.PART_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  PART_MASTER_REV.PART_ID AS OBJECT_ID, PART_MASTER_REV.PART_NO as OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'PART' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO , " +
                        msSQLViewFieldNames +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER_REV ON CR_OBJECTS.OBJECT_ID = PART_MASTER_REV.PART_ID AND " +
                        " CR_OBJECTS.INT_REV_NO = PART_MASTER_REV.INT_REV_NO " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                        " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER_REV.INT_REV_NO_INDEX " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        msSQLViewJoins +
                        " WHERE CR_MST.CR_ID <> -999 " +
                        sFrom1 + sWherePartRev.Replace("PART_MASTER.", "PART_MASTER_REV.") + " " + sCustomWhere + " ";
                }
                else
                {
                    // Same six-branch query without the view fields. Each branch ends its select
                    // list at DCN_REF_NO, so the column count still matches across the UNION.
                    sSQLQueries[0] = " SELECT DISTINCT  " + sExtraFields + " 'DOC' + cast(DOC_INFO.IDOC_ID as nvarchar) as NewKeyField , CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  DOC_INFO.IDOC_ID  AS OBJECT_ID, DOC_INFO.DOC_NO AS OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, DOC_INFO.REV_NO_VALUE  ,'DOC' as OBJECT_TYPE ,DCN_MST.DCN_REF_NO  " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO " +
                        " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " WHERE  CR_MST.CR_ID <> -999 " +
                        sFrom1 + sWhereDoc + " " + sWhereDB_2 + " " + sCustomWhere +
                        "  UNION  SELECT DISTINCT  " + sExtraFields + " 'DOC' + cast(DOC_INFO_REV.IDOC_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  DOC_INFO_REV.IDOC_ID  AS OBJECT_ID, DOC_INFO_REV.DOC_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, DOC_INFO_REV.REV_NO_VALUE  ,'DOC' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO  " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO_REV ON CR_OBJECTS.OBJECT_ID = DOC_INFO_REV.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO_REV.INT_REV_NO " +
                        " LEFT OUTER JOIN   CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " WHERE CR_MST.CR_ID <> -999 " +
                        sFrom1 + sWhereDocRev + " " + sWhereBB_2 + " " + sCustomWhere +
                        " UNION  SELECT DISTINCT  " + sExtraFields + " 'BOM' + cast(BOM_HDR.BOM_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  BOM_HDR.BOM_ID OBJECT_ID, PART_MASTER.PART_NO as OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'BOM' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO  " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                        " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID AND  CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO " +
                        " INNER JOIN PART_MASTER ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                        " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        msSQLViewJoins +
                        " WHERE CR_MST.CR_ID <> -999 AND CR_OBJECTS.IS_GENERATED = 0 " +
                        sFrom1 + sWherePart + " " + sCustomWhere +
                        "  UNION  SELECT DISTINCT  " + sExtraFields + " 'BOM' + cast(BOM_HDR_REV.BOM_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  BOM_HDR_REV.BOM_ID AS OBJECT_ID, PART_MASTER.PART_NO as OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  , 'BOM' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO  " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                        " INNER JOIN BOM_HDR_REV ON CR_OBJECTS.OBJECT_ID = BOM_HDR_REV.BOM_ID AND  CR_OBJECTS.INT_REV_NO = BOM_HDR_REV.INT_REV_NO " +
                        " INNER JOIN PART_MASTER ON BOM_HDR_REV.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                        " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR_REV.INT_REV_NO_INDEX " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " WHERE CR_MST.CR_ID <> -999 AND CR_OBJECTS.IS_GENERATED = 0 " +
                        sFrom1 + sWherePartRev + " " + sCustomWhere +
                        "  UNION  SELECT DISTINCT  " + sExtraFields + " 'PART' + cast(PART_MASTER.PART_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  PART_MASTER.PART_ID OBJECT_ID, PART_MASTER.PART_NO as OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'PART' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO  " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID AND  CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                        " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO_INDEX " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " WHERE CR_MST.CR_ID <> -999 AND CR_OBJECTS.IS_GENERATED = 0  " +
                        sFrom1 + sWherePart + " " + sCustomWhere +
                        "  UNION  SELECT DISTINCT  " + sExtraFields + " 'PART' + cast(PART_MASTER_REV.PART_ID as nvarchar) as NewKeyField ,CR_MST.CR_ID, CR_MST.CR_REF_NO, CR_MST.STATUS,  PART_MASTER_REV.PART_ID AS OBJECT_ID, PART_MASTER_REV.PART_NO as OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'PART' as OBJECT_TYPE  ,DCN_MST.DCN_REF_NO " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER_REV ON CR_OBJECTS.OBJECT_ID = PART_MASTER_REV.PART_ID AND " +
                        " CR_OBJECTS.INT_REV_NO = PART_MASTER_REV.INT_REV_NO " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                        " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER_REV.INT_REV_NO_INDEX " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        sCustomJoins +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        msSQLViewJoins +
                        " WHERE CR_MST.CR_ID <> -999 " +
                        sFrom1 + sWherePartRev.Replace("PART_MASTER.", "PART_MASTER_REV.") + " " + sCustomWhere + " ";
                }

                // Object-count query: the same branches reduced to the bare object id, made
                // distinct by UNION and counted in the outer COUNT(*) as ICOUNT. It comes back as
                // Tables[1].
                sSQLQueries[1] = "*,SELECT  COUNT(*) AS ICOUNT FROM (SELECT DISTINCT  DOC_INFO.IDOC_ID" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                    " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO " +
                    " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE  CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWhereDoc + " " + sWhereDB_2 + " " + sCustomWhere +
                    "  UNION  SELECT DISTINCT  DOC_INFO_REV.IDOC_ID" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                    " INNER JOIN DOC_INFO_REV ON CR_OBJECTS.OBJECT_ID = DOC_INFO_REV.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO_REV.INT_REV_NO " +
                    " LEFT OUTER JOIN   CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWhereDocRev + " " + sWhereBB_2 + " " + sCustomWhere +
                    " UNION  SELECT DISTINCT  BOM_HDR.BOM_ID " +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                    " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID AND  CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO " +
                    " INNER JOIN PART_MASTER ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                    " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                    " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX " +
                    " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWherePart + " " + sCustomWhere +
                    "  UNION  SELECT DISTINCT  BOM_HDR_REV.BOM_ID" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                    " INNER JOIN BOM_HDR_REV ON CR_OBJECTS.OBJECT_ID = BOM_HDR_REV.BOM_ID AND  CR_OBJECTS.INT_REV_NO = BOM_HDR_REV.INT_REV_NO " +
                    " INNER JOIN PART_MASTER ON BOM_HDR_REV.PARENT_PART_ID = PART_MASTER.PART_ID " +
                    " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                    " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR_REV.INT_REV_NO_INDEX " +
                    " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWherePartRev + " " + sCustomWhere +
                    "  UNION  SELECT DISTINCT  PART_MASTER.PART_ID" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                    " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID AND  CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                    " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                    " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO " +
                    " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWherePart + " " + sCustomWhere +
                    "  UNION  SELECT DISTINCT PART_MASTER_REV.PART_ID" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                    " INNER JOIN PART_MASTER_REV ON CR_OBJECTS.OBJECT_ID = PART_MASTER_REV.PART_ID AND  CR_OBJECTS.INT_REV_NO = PART_MASTER_REV.INT_REV_NO " +
                    " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                    " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER_REV.INT_REV_NO_INDEX " +
                    " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWherePartRev.Replace("PART_MASTER.", "PART_MASTER_REV.") + " " + sCustomWhere + " )A";

                // Change-request count query: the same branches reduced to CR_REF_NO, so a change
                // request that touches several objects is counted once. It comes back as
                // Tables[2].
                sSQLQueries[2] = "*,SELECT  COUNT(*) AS ICOUNT FROM (SELECT DISTINCT  CR_MST.CR_REF_NO" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                    " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO " +
                    " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE  CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWhereDoc + " " + sWhereDB_2 + " " + sCustomWhere +
                    "  UNION  SELECT DISTINCT  CR_MST.CR_REF_NO" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                    " INNER JOIN DOC_INFO_REV ON CR_OBJECTS.OBJECT_ID = DOC_INFO_REV.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO_REV.INT_REV_NO " +
                    " LEFT OUTER JOIN   CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWhereDocRev + " " + sWhereBB_2 + " " + sCustomWhere +
                    " UNION  SELECT DISTINCT  CR_MST.CR_REF_NO " +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                    " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID AND  CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO " +
                    " INNER JOIN PART_MASTER ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                    " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                    " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX " +
                    " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWherePart + " " + sCustomWhere +
                    "  UNION  SELECT DISTINCT  CR_MST.CR_REF_NO" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                    " INNER JOIN BOM_HDR_REV ON CR_OBJECTS.OBJECT_ID = BOM_HDR_REV.BOM_ID AND  CR_OBJECTS.INT_REV_NO = BOM_HDR_REV.INT_REV_NO " +
                    " INNER JOIN PART_MASTER ON BOM_HDR_REV.PARENT_PART_ID = PART_MASTER.PART_ID " +
                    " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                    " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR_REV.INT_REV_NO_INDEX " +
                    " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWherePartRev + " " + sCustomWhere +
                    "  UNION  SELECT DISTINCT  CR_MST.CR_REF_NO" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                    " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID AND  CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                    " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                    " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO_INDEX " +
                    " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWherePart + " " + sCustomWhere +
                    "  UNION  SELECT DISTINCT CR_MST.CR_REF_NO" +
                    " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                    " INNER JOIN PART_MASTER_REV ON CR_OBJECTS.OBJECT_ID = PART_MASTER_REV.PART_ID AND  CR_OBJECTS.INT_REV_NO = PART_MASTER_REV.INT_REV_NO " +
                    " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND " +
                    " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER_REV.INT_REV_NO_INDEX " +
                    " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                    sCustomJoins +
                    " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                    " WHERE CR_MST.CR_ID <> -999 " +
                    sFrom1 + sWherePartRev.Replace("PART_MASTER.", "PART_MASTER_REV.") + " " + sCustomWhere + " )A";

                // With the pending option checked, the row query and both count queries are
                // replaced by versions limited to work waiting on the current login.
                if (chkDCRsPending.CheckState == CheckState.Checked)
                {
                    if (msSQLViewFieldNames.Length > 0)
                    {
                        // The filtered result becomes MAIN and is kept only where a WF_RUN of type
                        // 'DCR' for that CR_ID has a routing-history entry with STATUS 0 sent to
                        // this login. A UNION then adds change requests at status 4 that are
                        // forwarded to this login through CR_FORWARD_USERS. The forwarded branches
                        // cover current documents, parts and BOMs only, and use just the four
                        // object fragments.
                        sSQLQueries[0] = " SELECT MAIN.* FROM (" + sSQLQueries[0] + " ) MAIN " +
                            " INNER JOIN WF_RUN WR ON WR.OBJECT_TYPE='DCR' AND WR.OBJECT_ID=MAIN.CR_ID" +
                            " INNER JOIN WF_RUN_ROUTING_HISTORY WRH ON WRH.RUN_ID= WR.RUN_ID AND WRH.GUIDED_UNGUIDED IN(1,0)  " +
                            " AND WRH.STATUS = 0  AND WRH.SENT_TO =  N'" + sLoginName + "' " +
                            " LEFT OUTER JOIN CR_FORWARD_USERS ON MAIN.CR_ID=CR_FORWARD_USERS.CR_ID " +
                            " UNION (SELECT DISTINCT  'DOC' + cast(DOC_INFO.IDOC_ID as nvarchar) as NewKeyField , CR_MST.CR_ID, CR_MST.CR_REF_NO, " +
                            " CR_MST.STATUS,  DOC_INFO.IDOC_ID  AS OBJECT_ID, DOC_INFO.DOC_NO AS OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  " +
                            "CR_MST.RAISED_ON, DOC_INFO.REV_NO_VALUE  ,'DOC' as OBJECT_TYPE    ,DCN_MST.DCN_REF_NO ," + msSQLViewFieldNames +
                            " FROM CR_MST   INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE=" + ((int)(ObjectType.Doc)).ToString() +
                            " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO " +
                            " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                            " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                            " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID = CR_FORWARD_USERS.CR_ID " +
                            " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                            msSQLViewJoins +
                            " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWhereDoc + ") UNION (SELECT DISTINCT  'PART' + cast(PART_MASTER.PART_ID as nvarchar) as NewKeyField , CR_MST.CR_ID, CR_MST.CR_REF_NO, " +
                            " CR_MST.STATUS,  PART_MASTER.PART_ID AS OBJECT_ID, PART_MASTER.PART_NO AS OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY," +
                            " CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'PART' as OBJECT_TYPE   ,DCN_MST.DCN_REF_NO ," + msSQLViewFieldNames +
                            " FROM CR_MST   INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE" +
                            "=" + ((int)(ObjectType.Parts)).ToString() + " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID" +
                            " AND CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                            " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND" +
                            " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO_INDEX " +
                            " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                            " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID  " +
                            " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID=CR_FORWARD_USERS.CR_ID " +
                            " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                            msSQLViewJoins +
                            " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWherePart + ") UNION" +
                            " (SELECT DISTINCT  'BOM' + cast(BOM_HDR.BOM_ID as nvarchar) as NewKeyField , CR_MST.CR_ID," +
                            " CR_MST.CR_REF_NO,  CR_MST.STATUS,  BOM_HDR.BOM_ID AS OBJECT_ID, PART_MASTER.PART_NO AS OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY," +
                            " CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'BOM' as OBJECT_TYPE   ,DCN_MST.DCN_REF_NO ," + msSQLViewFieldNames + "  FROM CR_MST   INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE" +
                            "=" + ((int)(ObjectType.BOM)).ToString() + " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID" +
                            " AND CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO  INNER JOIN PART_MASTER ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                            " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND" +
                            " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX " +
                            " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                            " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID  " +
                            " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID=CR_FORWARD_USERS.CR_ID " +
                            " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                            msSQLViewJoins +
                            " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWherePart + ")";
                    }
                    else
                    {
                        // Same pending query for the case without view fields. The forwarded
                        // branches end at DCN_REF_NO so they line up with MAIN.*.
                        sSQLQueries[0] = " SELECT MAIN.* FROM (" + sSQLQueries[0] + " ) MAIN " +
                            " INNER JOIN WF_RUN WR ON WR.OBJECT_TYPE='DCR' AND WR.OBJECT_ID=MAIN.CR_ID" +
                            " INNER JOIN WF_RUN_ROUTING_HISTORY WRH ON WRH.RUN_ID= WR.RUN_ID AND WRH.GUIDED_UNGUIDED IN(1,0)  " +
                            " AND WRH.STATUS = 0  AND WRH.SENT_TO =  N'" + sLoginName + "' " +
                            " LEFT OUTER JOIN CR_FORWARD_USERS ON MAIN.CR_ID=CR_FORWARD_USERS.CR_ID " +
                            " UNION (SELECT DISTINCT  'DOC' + cast(DOC_INFO.IDOC_ID as nvarchar) as NewKeyField , CR_MST.CR_ID, CR_MST.CR_REF_NO, " +
                            " CR_MST.STATUS,  DOC_INFO.IDOC_ID  AS OBJECT_ID, DOC_INFO.DOC_NO AS OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY,  " +
                            "CR_MST.RAISED_ON, DOC_INFO.REV_NO_VALUE  ,'DOC' as OBJECT_TYPE    ,DCN_MST.DCN_REF_NO " +
                            " FROM CR_MST   INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE=" + ((int)(ObjectType.Doc)).ToString() +
                            " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO " +
                            " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                            " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                            " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID = CR_FORWARD_USERS.CR_ID " +
                            " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                            " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWhereDoc + ") UNION (SELECT DISTINCT  'PART' + cast(PART_MASTER.PART_ID as nvarchar) as NewKeyField , CR_MST.CR_ID, CR_MST.CR_REF_NO, " +
                            " CR_MST.STATUS,  PART_MASTER.PART_ID AS OBJECT_ID, PART_MASTER.PART_NO AS OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY," +
                            " CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'PART' as OBJECT_TYPE   ,DCN_MST.DCN_REF_NO " +
                            " FROM CR_MST   INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE" +
                            "=" + ((int)(ObjectType.Parts)).ToString() + " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID" +
                            " AND CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                            " INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND" +
                            " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO_INDEX " +
                            " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                            " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID  " +
                            " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID=CR_FORWARD_USERS.CR_ID " +
                            " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                            " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWherePart + ") UNION" +
                            " (SELECT DISTINCT  'BOM' + cast(BOM_HDR.BOM_ID as nvarchar) as NewKeyField , CR_MST.CR_ID," +
                            " CR_MST.CR_REF_NO,  CR_MST.STATUS,  BOM_HDR.BOM_ID AS OBJECT_ID, PART_MASTER.PART_NO AS OBJECT_NO,CR_OBJECTS.INT_REV_NO,CR_MST.RAISED_BY," +
                            " CR_MST.RAISED_ON, REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO AS USER_REV_NO  ,'BOM' as OBJECT_TYPE   ,DCN_MST.DCN_REF_NO   FROM CR_MST   INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE" +
                            "=" + ((int)(ObjectType.BOM)).ToString() + " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID" +
                            " AND CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO  INNER JOIN PART_MASTER ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                            " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND" +
                            " REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX " +
                            " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                            " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID  " +
                            " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID=CR_FORWARD_USERS.CR_ID " +
                            " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                            " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWherePart + ")";
                    }

                    // Pending object count: the workflow and forwarded sets are rebuilt with
                    // OBJECT_ID, CR_ID and CR_REF_NO and counted. The result still lands in
                    // Tables[1].
                    sSQLQueries[1] = "*, SELECT  COUNT(*) AS ICOUNT FROM( SELECT MAIN.* FROM " +
                        " ( SELECT DISTINCT   DOC_INFO.IDOC_ID AS OBJECT_ID,CR_MST.CR_ID,CR_MST.CR_REF_NO" +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO  " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER  JOIN CR_REQUESTS " +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE  CR_MST.CR_ID <> -999    " + sWhereDoc +
                        " UNION  SELECT DISTINCT  DOC_INFO_REV.IDOC_ID  as OBJECT_ID ,CR_MST.CR_ID, CR_MST.CR_REF_NO " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO_REV ON CR_OBJECTS.OBJECT_ID = DOC_INFO_REV.IDOC_ID " +
                        " AND  CR_OBJECTS.INT_REV_NO = DOC_INFO_REV.INT_REV_NO " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null  " +
                        " LEFT OUTER JOIN  CR_REQUESTS " +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE CR_MST.CR_ID <> -999    " + sWhereDocRev +
                        " UNION  SELECT DISTINCT BOM_HDR.BOM_ID as OBJECT_ID ,CR_MST.CR_ID, CR_MST.CR_REF_NO " +
                        " FROM CR_MST INNER JOIN CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID" +
                        " and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                        " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID" +
                        " AND  CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO " +
                        " INNER JOIN PART_MASTER ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID " +
                        " AND  REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null  " +
                        " LEFT OUTER JOIN CR_REQUESTS " +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE CR_MST.CR_ID <> -999   " + sWherePart +
                        " UNION  SELECT DISTINCT BOM_HDR_REV.BOM_ID  as OBJECT_ID,CR_MST.CR_ID,CR_MST.CR_REF_NO " +
                        " FROM CR_MST INNER JOIN CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " AND CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                        " INNER JOIN BOM_HDR_REV ON CR_OBJECTS.OBJECT_ID = BOM_HDR_REV.BOM_ID" +
                        " AND  CR_OBJECTS.INT_REV_NO = BOM_HDR_REV.INT_REV_NO " +
                        " INNER JOIN PART_MASTER ON BOM_HDR_REV.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID " +
                        " AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR_REV.INT_REV_NO_INDEX " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID" +
                        " WHERE CR_MST.CR_ID <> -999" + sWherePartRev +
                        " UNION  SELECT DISTINCT PART_MASTER.PART_ID  as OBJECT_ID,CR_MST.CR_ID, CR_MST.CR_REF_NO  " +
                        " FROM CR_MST INNER JOIN CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID " +
                        " AND  CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                        " INNER JOIN REV_SERIES_DTL_MSTR " +
                        " ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID " +
                        " AND  REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE CR_MST.CR_ID <> -999 " + sWherePart +
                        " UNION  SELECT PART_MASTER_REV.PART_ID as OBJECT_ID ,CR_MST.CR_ID,CR_MST.CR_REF_NO " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER_REV ON CR_OBJECTS.OBJECT_ID = PART_MASTER_REV.PART_ID " +
                        " AND  CR_OBJECTS.INT_REV_NO = PART_MASTER_REV.INT_REV_NO " +
                        "  INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID" +
                        " AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER_REV.INT_REV_NO_INDEX " +
                        "  LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE CR_MST.CR_ID <> -999 " + sWherePartRev.Replace("PART_MASTER.", "PART_MASTER_REV.") + " ) MAIN  " +
                        " INNER JOIN WF_RUN WR ON WR.OBJECT_TYPE='DCR' AND WR.OBJECT_ID=MAIN.CR_ID " +
                        " INNER JOIN WF_RUN_ROUTING_HISTORY WRH ON WRH.RUN_ID= WR.RUN_ID AND WRH.GUIDED_UNGUIDED IN(1,0)  " +
                        " AND WRH.STATUS = 0 AND WRH.SENT_TO =  N'" + sLoginName + "'" +
                        " LEFT OUTER JOIN CR_FORWARD_USERS " +
                        " ON MAIN.CR_ID=CR_FORWARD_USERS.CR_ID  " +
                        " UNION (SELECT DISTINCT DOC_INFO.IDOC_ID  as OBJECT_ID,CR_MST.CR_ID,CR_MST.CR_REF_NO " +
                        " FROM CR_MST INNER JOIN CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " AND CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID " +
                        " AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO  " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS " +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " RIGHT OUTER JOIN CR_FORWARD_USERS " +
                        " ON CR_MST.CR_ID = CR_FORWARD_USERS.CR_ID " +
                        " AND CR_FORWARD_USERS.LOGIN_NAME = N'" + sLoginName + "'" +
                        " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWhereDoc + ") " +
                        " UNION (SELECT DISTINCT PART_MASTER.PART_ID as OBJECT_ID , CR_MST.CR_ID, CR_MST.CR_REF_NO" +
                        " FROM CR_MST   INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE" + "=" + ((int)(ObjectType.Parts)).ToString() + " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID " +
                        " AND CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                        " INNER JOIN REV_SERIES_DTL_MSTR  ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID" +
                        " AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO_INDEX" +
                        " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID" +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID=CR_FORWARD_USERS.CR_ID" +
                        " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                        " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWherePart + ") UNION" +
                        " (SELECT DISTINCT  BOM_HDR.BOM_ID as OBJECT_ID ,  CR_MST.CR_ID, " +
                        "CR_MST.CR_REF_NO FROM CR_MST   INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE" + "=" + ((int)(ObjectType.BOM)).ToString() + " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID " +
                        " AND CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO  INNER JOIN PART_MASTER " +
                        " ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR " +
                        " ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID " +
                        " AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX  " +
                        " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID" +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null" +
                        " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID=CR_FORWARD_USERS.CR_ID " +
                        " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                        " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWherePart + ") )A";

                    // Pending change-request count: the same sets reduced to CR_ID and counted.
                    // The result lands in Tables[2].
                    sSQLQueries[2] = "*, SELECT  COUNT(*) AS ICOUNT FROM( SELECT MAIN.* FROM " +
                        " ( SELECT DISTINCT  CR_MST.CR_ID FROM CR_MST INNER JOIN  CR_OBJECTS" +
                        " ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO" +
                        " ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null" +
                        " LEFT OUTER  JOIN CR_REQUESTS " +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE  CR_MST.CR_ID <> -999    " + sWhereDoc +
                        " UNION  SELECT DISTINCT  CR_MST.CR_ID" +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS" +
                        " ON CR_OBJECTS.CR_ID = CR_MST.CR_ID" +
                        " and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO_REV" +
                        " ON CR_OBJECTS.OBJECT_ID = DOC_INFO_REV.IDOC_ID " +
                        " AND  CR_OBJECTS.INT_REV_NO = DOC_INFO_REV.INT_REV_NO " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null" +
                        " LEFT OUTER JOIN  CR_REQUESTS " +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE CR_MST.CR_ID <> -999    " + sWhereDocRev +
                        " UNION  SELECT DISTINCT CR_MST.CR_ID " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS" +
                        " ON CR_OBJECTS.CR_ID = CR_MST.CR_ID" +
                        " and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                        " INNER JOIN BOM_HDR" +
                        " ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID" +
                        " AND  CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO " +
                        " INNER JOIN PART_MASTER ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID " +
                        " AND  REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS " +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE CR_MST.CR_ID <> -999   " + sWherePart +
                        " UNION  SELECT DISTINCT CR_MST.CR_ID " +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS" +
                        " ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " AND CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.BOM)).ToString() +
                        " INNER JOIN BOM_HDR_REV" +
                        " ON CR_OBJECTS.OBJECT_ID = BOM_HDR_REV.BOM_ID" +
                        " AND  CR_OBJECTS.INT_REV_NO = BOM_HDR_REV.INT_REV_NO " +
                        " INNER JOIN PART_MASTER ON BOM_HDR_REV.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR ON BOM_HDR_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID " +
                        " AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR_REV.INT_REV_NO_INDEX " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS" +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID" +
                        " WHERE CR_MST.CR_ID <> -999" + sWherePartRev +
                        " UNION  SELECT DISTINCT CR_MST.CR_ID" +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS" +
                        " ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER" +
                        " ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID " +
                        " AND  CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                        " INNER JOIN REV_SERIES_DTL_MSTR " +
                        " ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID " +
                        " AND  REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS" +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE CR_MST.CR_ID <> -999 " + sWherePart +
                        " UNION  SELECT CR_MST.CR_ID" +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS" +
                        " ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE  =" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER_REV" +
                        " ON CR_OBJECTS.OBJECT_ID = PART_MASTER_REV.PART_ID " +
                        " AND  CR_OBJECTS.INT_REV_NO = PART_MASTER_REV.INT_REV_NO " +
                        "  INNER JOIN REV_SERIES_DTL_MSTR ON PART_MASTER_REV.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID" +
                        " AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER_REV.INT_REV_NO " +
                        "  LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS" +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID " +
                        " WHERE CR_MST.CR_ID <> -999 " + sWherePartRev.Replace("PART_MASTER.", "PART_MASTER_REV.") + ") MAIN  " +
                        " INNER JOIN WF_RUN WR ON WR.OBJECT_TYPE='DCR' AND WR.OBJECT_ID=MAIN.CR_ID " +
                        " INNER JOIN WF_RUN_ROUTING_HISTORY WRH ON WRH.RUN_ID= WR.RUN_ID AND WRH.GUIDED_UNGUIDED IN(1,0)  " +
                        " AND WRH.STATUS = 0  AND WRH.SENT_TO =  N'" + sLoginName + "'" +
                        " LEFT OUTER JOIN CR_FORWARD_USERS " +
                        " ON MAIN.CR_ID=CR_FORWARD_USERS.CR_ID  " +
                        " UNION (SELECT DISTINCT CR_MST.CR_ID" +
                        " FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " AND CR_OBJECTS.OBJECT_TYPE =" + ((int)(ObjectType.Doc)).ToString() +
                        " INNER JOIN DOC_INFO ON CR_OBJECTS.OBJECT_ID = DOC_INFO.IDOC_ID " +
                        " AND  CR_OBJECTS.INT_REV_NO = DOC_INFO.INT_REV_NO " +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS " +
                        " ON CR_MST.CR_ID = CR_REQUESTS.CR_ID" +
                        " RIGHT OUTER JOIN CR_FORWARD_USERS " +
                        " ON CR_MST.CR_ID = CR_FORWARD_USERS.CR_ID" +
                        " AND CR_FORWARD_USERS.LOGIN_NAME = N'" + sLoginName + "'" +
                        " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWhereDoc + ") " +
                        " UNION (SELECT DISTINCT CR_MST.CR_ID FROM CR_MST INNER JOIN CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE" + "=" + ((int)(ObjectType.Parts)).ToString() +
                        " INNER JOIN PART_MASTER ON CR_OBJECTS.OBJECT_ID = PART_MASTER.PART_ID " +
                        " AND CR_OBJECTS.INT_REV_NO = PART_MASTER.INT_REV_NO " +
                        " INNER JOIN REV_SERIES_DTL_MSTR  ON PART_MASTER.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID" +
                        " AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = PART_MASTER.INT_REV_NO_INDEX" +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " LEFT OUTER JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID" +
                        " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID=CR_FORWARD_USERS.CR_ID" +
                        " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                        " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWherePart + ") " +
                        " UNION (SELECT DISTINCT  CR_MST.CR_ID FROM CR_MST INNER JOIN  CR_OBJECTS ON CR_OBJECTS.CR_ID = CR_MST.CR_ID " +
                        " and CR_OBJECTS.OBJECT_TYPE" + "=" + ((int)(ObjectType.BOM)).ToString() + " INNER JOIN BOM_HDR ON CR_OBJECTS.OBJECT_ID = BOM_HDR.BOM_ID " +
                        " AND CR_OBJECTS.INT_REV_NO = BOM_HDR.INT_REV_NO " +
                        " INNER JOIN PART_MASTER  ON BOM_HDR.PARENT_PART_ID = PART_MASTER.PART_ID " +
                        " INNER JOIN REV_SERIES_DTL_MSTR  ON BOM_HDR.REV_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID " +
                        " AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = BOM_HDR.INT_REV_NO_INDEX  " +
                        " LEFT OUTER  JOIN CR_REQUESTS ON CR_MST.CR_ID = CR_REQUESTS.CR_ID" +
                        " LEFT JOIN DCN_MST ON DCN_MST.DCN_ID=CR_OBJECTS.DCN_ID and CR_OBJECTS.DCN_ID is not null " +
                        " RIGHT OUTER JOIN CR_FORWARD_USERS ON CR_MST.CR_ID=CR_FORWARD_USERS.CR_ID " +
                        " AND CR_FORWARD_USERS.LOGIN_NAME =  N'" + sLoginName + "'" +
                        " WHERE CR_MST.STATUS=4 AND CR_MST.CR_ID <> -999 " + sWherePart + "))A";
                }

                //Fixing for Export group by filters showing all the documents
                if (bImportFromCR && sWhere1 != string.Empty)
                {
                    // The row query is wrapped as TABLE0, limited to nudMaxRecords rows and
                    // ordered by CR_REF_NO. For example 500 gives "SELECT TOP 500 * FROM (...) AS
                    // TABLE0 ORDER BY CR_REF_NO". In import mode with a non-empty sWhere1, that
                    // condition filters the wrapped rows.
                    sSQLQueries[0] = "*, SELECT TOP " + nudMaxRecords.Value.ToString() + " * FROM (" + sSQLQueries[0] + ") AS TABLE0 where " + sWhere1 + " ORDER BY CR_REF_NO";
                }
                else
                {
                    // Outside import mode sWhere1 is ignored, so the Released-status and object-id
                    // conditions set in simple mode have no effect here.
                    sSQLQueries[0] = "*, SELECT TOP " + nudMaxRecords.Value.ToString() + " * FROM (" + sSQLQueries[0] + ") AS TABLE0 ORDER BY CR_REF_NO";
                }

                // All three queries run in one call on oTools.Native and replace oDs. A result
                // other than 1 shows sError, resets the cursor and leaves before the tree is
                // rebound.
                iRetval = oTools.GetData(oTools.Native, sSQLQueries, ref oDs, ref sError);
                if (iRetval != 1)
                {
                    MessageBox.Show(sError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    oTools.Msg();
                    Cursor.Current = Cursors.Default;
                    return;
                }
                // An empty result disables the select button.
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    tsbtnSelect.Enabled = false;
                    if (bImportFromCR)
                    {
                        // In import mode an empty result shows message M_3999 and closes the form.
                        // The method does not return here, so binding and counting still run on
                        // the empty table.
                        MessageBox.Show(MsgManager.GetMessage("M_3999"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        this.Close();
                    }
                }

                // Extra details are added to the first table before it is bound, so the tree shows
                // them on the first paint.
                GetExtraDocumentDetails(ref oDs, oDs.Tables[0].TableName.ToString());
                try
                {
                    // The focus handler is detached while the data source changes, so rebinding
                    // does not fire it for intermediate nodes. The finally block reattaches it
                    // even when binding throws.
                    xtlDCRSearch.AfterFocusNode -= xtlDCRSearch_AfterFocusNode;
                    xtlDCRSearch.RootValue = null;

                    // Rows are keyed by change request, object id, object type and internal
                    // revision, since one object can appear under several requests and revisions.
                    // If the rows break this key, setting it throws, the empty catch swallows the
                    // error, and the tree keeps no new data source.
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["CR_ID"], oDs.Tables[0].Columns["OBJECT_ID"], oDs.Tables[0].Columns["OBJECT_TYPE"], oDs.Tables[0].Columns["INT_REV_NO"] };
                    // Marks every row as unchanged, so a later check for changes sees only edits
                    // made after binding.
                    oDs.Tables[0].AcceptChanges();

                    xtlDCRSearch.DataSource = oDs.Tables[0];
                }
                catch { }
                finally
                { xtlDCRSearch.AfterFocusNode += xtlDCRSearch_AfterFocusNode; }

                // Selecting the first node gives the reattached focus handler a starting row once
                // results exist.
                if (xtlDCRSearch.Nodes.Count > 0)
                {
                    xtlDCRSearch.Nodes.FirstNode.Selected = true;
                }

                // Both counters stay at 0 when their count table has no row.
                int iCRCount = 0;
                int iObjectCount = 0;
                // These checks set the label to zero for a missing dataset or a dataset with no
                // tables.
                if (oDs == null)
                {
                    lblMessage.Text = "0 Objects(s) found";
                    return;
                }
                if (oDs.Tables.Count == 0)
                {
                    lblMessage.Text = "0 Object(s) found";
                    return;
                }
                if (oDs.Tables[0].Rows.Count == 0)
                {
                    lblMessage.Text = "0 Object(s) found";
                }
                // Tables[2] holds the change-request count from sSQLQueries[2].
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[2].Rows.Count > 0)
                    iCRCount = Convert.ToInt32(oDs.Tables[2].Rows[0]["ICOUNT"].ToString());
                // Tables[1] holds the object count from sSQLQueries[1].
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[1].Rows.Count > 0)
                    iObjectCount = Convert.ToInt32(oDs.Tables[1].Rows[0]["ICOUNT"].ToString());
                // Overwrites any earlier label text. For example, 3 requests over 7 objects show
                // "3 Change Request(s) in 7 objects".
                lblMessage.Text = iCRCount.ToString() + " Change Request(s) in " + iObjectCount.ToString() + " objects";
                lblMessage.Refresh();

                // The look-for combo is handed to SaveSearchCombo under the DCR module, and only
                // after a search has run and been bound.
                CommomSearch oCommomSearch = new CommomSearch(ref oTools);
                oCommomSearch.SaveSearchCombo(tsbCmblookFor, CommomSearch.SearhModule.DCR);
            }
            catch (Exception eException)
            {
                // Errors from query building, data access or binding are shown and logged under
                // "Search", and execution falls through to the cursor reset below.
                MessageBox.Show(eException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(eException.ToString(), eException.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
            // Runs after both a normal finish and a caught error. The early returns on validation
            // or GetData failure do the same two steps themselves.
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        #endregion "Search DCR Module"
    }
}
