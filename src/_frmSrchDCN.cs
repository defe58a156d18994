/*
 * Lets the user search change notes by status, reference number, document number, revision,
 * originator and raised-date range, then pick one or more of them. The search button calls
 * SearchDCN, which builds an SQL string from the filled-in criteria, loads the result into oDs,
 * adds a readable status column and binds the table to the tree list. The select button or a
 * double-click calls SelectDCN, which copies the chosen rows into coDs and hides the form. The
 * closing button sets coDs to null instead, so after the form is hidden coDs holds either the
 * selection or nothing.
 */
using Shared;
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Data;
using WSecurity;

namespace Search
{
    public partial class _frmSrchDCN : Form
    {
        /// <summary>
        /// Holds the last search result; SearchDCN fills it and SelectDCN reads from it.
        /// </summary>
        private DataSet oDs;
        /// <summary>
        /// Set by SelectDCN to the chosen rows and by btnExit_Click to null.
        /// </summary>
        public DataSet coDs;

        public _frmSrchDCN()
        {
            InitializeComponent();
        }
                
        /// <summary>
        /// Every handler and search method reads oTools for data access, messages and logging, so
        /// this constructor is the one that prepares the form for use.
        /// </summary>
        public _frmSrchDCN(ref Shared.Tools roTools)
        {
            this.InitializeComponent();
            oTools = roTools;
        }

        #region Private Member Function

        /// <summary>
        /// Both base queries already end with a WHERE condition, so each filter appended below can
        /// begin with "And". Text criteria become prefix matches; for example, a reference of
        /// "DCN-1" adds DCN_REF_NO like N'DCN-1%'.
        /// </summary>
        private void SearchDCN()
        {
            int lnRow = -1;
            string lcMessage = "";
            String[] lcSelSql = new string[1];
            String lcCboDCNttype = "";
            String lcLoginName;
            lcLoginName = this.oTools.LoginName.ToString();
                      
            //custom sql               
            if (chkDCNsContainMyReq.Checked == false)
            {
                lcSelSql[0] = "*, SELECT DISTINCT DCN_MST.DCN_ID, DCN_MST.DCN_REF_NO, DCN_MST.STATUS FROM DCN_MST INNER JOIN DOC_INFO ON DCN_MST.IDOC_ID = DOC_INFO.IDOC_ID WHERE DCN_MST.DCN_ID <> -999 ";

            }
            else
            {
                // With the checkbox ticked, the extra join on DCN_REQUEST_DET keeps only notes
                // that contain a request made by the current login.
                lcSelSql[0] = "*, SELECT DISTINCT DCN_MST.DCN_ID, DCN_MST.DCN_REF_NO, DCN_MST.STATUS FROM DCN_MST INNER JOIN DOC_INFO ON DCN_MST.IDOC_ID = DOC_INFO.IDOC_ID INNER JOIN DCN_REQUEST_DET ON DCN_MST.DCN_ID = DCN_REQUEST_DET.DCN_ID WHERE DCN_REQUEST_DET.REQUEST_BY =  N'" + oTools.CompileSQL(oTools.LoginName) + "' ";

            }

            if ((!((cboDCNstatus.SelectedItem.ToString().Trim()).Equals("<ALL>")) || (!((cboDCNstatus.SelectedText.ToString().Trim()).Equals(null)))))
            {
                // The item is trimmed, so the list entry "Approved " matches the "Approved" case.
                // "<ALL>" matches no case, so it adds no status clause.
                lcCboDCNttype = (cboDCNstatus.SelectedItem.ToString().Trim());
                switch (lcCboDCNttype)
                {
                    case "Open":
                        
                        lcSelSql[0] = lcSelSql[0] + "And DCN_MST.STATUS = " + (0).ToString() + " ";                      
                        break;
                        
                    case "Submitted":
                        lcSelSql[0] = lcSelSql[0] + "And DCN_MST.STATUS = " + (1).ToString() + " ";
                        break;
                        
                    case "Approved":
                        lcSelSql[0] = lcSelSql[0] + "And DCN_MST.STATUS = " + (2).ToString() + " ";
                        break;
                       
                    case "Rejected":
                        lcSelSql[0] = lcSelSql[0] + "And DCN_MST.STATUS = " + (3).ToString() + " ";
                        break;

                }
            }


            if (!((txtDCNrefNo.Text.ToString().Trim()).Equals("")))
            {
                lcSelSql[0] = lcSelSql[0] + "And DCN_MST.DCN_REF_NO like  N'" + oTools.CompileSQL(txtDCNrefNo.Text.ToString()) + "%' ";
            }
            if (!((txtDCNdocNo.Text.ToString().Trim()).Equals("")))
            {
                lcSelSql[0] = lcSelSql[0] + "And DOC_INFO.DOC_NO like  N'" + oTools.CompileSQL(txtDCNdocNo.Text.ToString()) + "%' ";
            }

            if (!((txtDCNdocRevNo.Text.ToString().Trim()).Equals("")))
            {
                lcSelSql[0] = lcSelSql[0] + "And DCN_MST.DOC_REV_NO like  N'" + oTools.CompileSQL(txtDCNdocRevNo.Text.ToString()) + "%' ";
            }

            if (!((txtDCNraisedBy.Text.ToString().Trim()).Equals("")))
            {
                lcSelSql[0] = lcSelSql[0] + "And DCN_MST.RAISED_BY like  N'" + oTools.CompileSQL(txtDCNraisedBy.Text.ToString()) + "%' ";
            }
            // The date filter needs both pickers ticked; with only one ticked, no date clause is
            // added. The range covers whole days, from 00:00:00 on the first date to 23:59:59 on
            // the second. The en-US culture keeps "/" as the date separator whatever the machine's
            // regional settings.
            if (dtpDCNraisedOn.Checked.Equals(true) && dtpDCNraisedOn2.Checked.Equals(true))
            {
                lcSelSql[0] = lcSelSql[0] + "And DCN_MST.RAISED_ON  between  N'" + dtpDCNraisedOn.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 00:00:00 ' and   N'" + dtpDCNraisedOn2.Value.ToString("yyyy/MM/dd", CultureInfo.CreateSpecificCulture("en-US")) + " 23:59:59 ' ";
            }

            try
            {
                // Only a return value of 1 counts as success; any other value shows the message
                // that GetData wrote into lcMessage.
                lnRow = oTools.GetData(oTools.Native, lcSelSql, ref oDs, ref lcMessage);
                if (lnRow != 1)
                {
                    MessageBox.Show(lcMessage, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    if (oDs.Tables[0].Rows.Count == 0)
                    {
                        btnSelect.Enabled = false;
                    }

                        // DESC holds the text that the visible status column shows. It has to be
                        // added after the data is loaded because the query does not return it.
                        oDs.Tables[0].Columns.Add(new DataColumn("DESC"));
                        foreach (DataRow drDCN in oDs.Tables[0].Rows)
                        {
                            switch (drDCN["STATUS"].ToString().Trim())
                            {
                                case "0":
                                    drDCN["DESC"] = "Open";
                                    break;
                                case "1":
                                    drDCN["DESC"] = "Submitted";
                                    break;
                                case "2":
                                    drDCN["DESC"] = "Approved";
                                    break;
                                case "3":
                                    drDCN["DESC"] = "Rejected";
                                    break;
                                // Any code other than 1, 2 or 3 (including 0) is shown as "Open".
                                default:
                                    drDCN["DESC"] = "Open";
                                    break;
                            }

                        }
                      
                    // SelectDCN needs this key so that Rows.Find can look up the rows the user
                    // picked.
                    oDs.Tables[0].PrimaryKey = new DataColumn[1] { oDs.Tables[0].Columns["DCN_ID"] };


                    xtlDCNSearch.DataSource = oDs.Tables[0].DefaultView;
                    xtlDCNSearch.KeyFieldName = "DCN_ID";


                }
            }
            catch (Exception oEx)
            {
                MessageBox.Show(oEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// The empty-selection check is repeated here, although btnSelect_Click also checks,
        /// because errors from either path end in the same warning and log entry.
        /// </summary>
        private void SelectDCN()
        {
            try
            {
                if (xtlDCNSearch.Selection.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3325"), 1500091, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                coDs = new DataSet();
                // Clone copies only the schema, including the DESC column and the DCN_ID key. The
                // loop then adds just the selected rows.
                coDs = oDs.Clone();
                 
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode row in xtlDCNSearch.Selection)
                {                  
                  // Each selected tree node is matched back to its source row through the DCN_ID
                  // key field. Nodes with no matching row are skipped.
                  DataRow searchedRow = oDs.Tables[0].Rows.Find(row["DCN_ID"].ToString());  
                   if (searchedRow != null) 
                   {
                       coDs.Tables[0].ImportRow(searchedRow);

                   }

                }
                
                 // Marks the imported rows as unchanged.
                 coDs.AcceptChanges();  
                 
                // Hiding the form instead of closing it keeps the instance alive, so coDs can
                // still be read afterwards.
                this.Hide();

            }
            catch (Exception oEx)
            {
                MessageBox.Show(oEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        #endregion

        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
                if (components != null)
                {
                    components.Dispose();
                }
            base.Dispose(disposing);
        }

             private void btnExit_Click(System.Object sender, System.EventArgs e)
        {
             // A null coDs tells whoever reads it that no selection was made.
             coDs = null;
             this.Hide();
        }

        private void frmSrchDCN_Load(object sender, EventArgs e)
        {
            // Index 1 starts the status filter on "Open". The pickers start at today's date but
            // unticked, so no date filter applies until the user ticks both.
            cboDCNstatus.SelectedIndex = 1;
            dtpDCNraisedOn.Value = System.DateTime.Now;
            dtpDCNraisedOn2.Value= System.DateTime.Now;
            dtpDCNraisedOn.Checked = false;
            dtpDCNraisedOn2.Checked = false;
            btnSelect.Enabled = false;
            oDs = new DataSet();
            // Resets any earlier choice, so coDs stays null unless SelectDCN runs.
            coDs = null;
            oTools.Msg();
            Cursor.Current = Cursors.Default;

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
             try
            {

                // Select is disabled while the search runs. Afterwards it is enabled only if the
                // tree list holds at least one node.
                btnSelect.Enabled=false;
                if (cboDCNstatus.SelectedText == null)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7722"), 1500092, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                SearchDCN();
                btnSelect.Enabled =(xtlDCNSearch.Nodes.Count>0)? true:false;

            }
            catch (Exception oEx)
            {
                MessageBox.Show(oEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
              try
            {
                if (xtlDCNSearch.Selection.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"), 1500093, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                SelectDCN();
            }
            catch (Exception oEx)
            {
                MessageBox.Show(oEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Index 2 sets the status to the "Approved " entry, not the "Open" entry used on load.
            cboDCNstatus.SelectedIndex = 2;
            txtDCNdocNo.Text = "";
            txtDCNdocRevNo.Text = "";
            txtDCNraisedBy.Text = "";
            txtDCNrefNo.Text = "";
            dtpDCNraisedOn.Checked = false;
            dtpDCNraisedOn2.Checked = false;
            chkDCNsContainMyReq.Checked = false;
            // Clears the shown nodes but leaves oDs in place until the next search replaces it.
            xtlDCNSearch.Nodes.Clear();
            btnSelect.Enabled = false;
            
        }

        private void frmSrchDCN_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void xtlDCNSearch_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // This only ever turns Select on. Turning it off is left to the search and clear
                // handlers.
                if (xtlDCNSearch.Nodes.Count > 0 || xtlDCNSearch.Selection.Count > 0)
                {
                    btnSelect.Enabled = true;
                }
               
            }
            catch (Exception oEx)
            {
                MessageBox.Show(oEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
             

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This handler opens a separate search dialog from WSecurity as a modal window and
            // passes it the shared oTools. The link starts out hidden.
            WSecurity.frmSearchDCN oDcnSrch = new WSecurity.frmSearchDCN(ref (this.oTools));
            oDcnSrch.ShowDialog();
        }

        private void xtlDCNSearch_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Goes through the button handler, so a double-click gets the same empty-selection
                // check and selection behaviour as the Select button. Any error that still reaches
                // this handler is logged without a message box.
                btnSelect_Click(sender, e);
            }
            catch (Exception oEx)
            {
                try
                {
                    oTools.ErrorLog(oEx.ToString(), oEx.Message, "",this.Name,"Search");
                }
                catch
                {
                }
            }
        }

    }
}
