#region Imports
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
#endregion

namespace Search
{
    public partial class frmChangeRequestNarration : System.Windows.Forms.Form
    {
    #region Form Variables
        Tools oTools;
        private System.Windows.Forms.MouseEventArgs oMEA;  // To store mouse position when a mouse button is pressed
        private DataSet oDs;                    // To store data return from Stage manager component
        public DataSet coDs;                   // To store selected data to parent control
    #endregion   
        
        /// <summary>
        /// Reloads the list from the database, filtered by the start of the narration, and selects
        /// the first row.
        /// </summary>
        private void SearchChangeRequest()
        {
            int lResult = -1;                               // To check the data exists

            string lsErrorString = "";                      // To receive message from BizLogic

            String[] lsSQL = new String[1];     // SQLs to pass to BizLogic to receive data from database

            oTools.Msg("Searching...");
            Cursor.Current = Cursors.WaitCursor;

            // The base query always ends in a WHERE condition, so each filter is appended with
            // And.
            lsSQL[0] = "*, SELECT REQ_ID, REQ_NARRATION FROM CHG_REQ_NARR_MSTR Where REQ_NARRATION <> " + "'!@#$%^&'";

            if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.MsSQL)
            {
                if (!txtChangeNarration.Text.ToString().Trim().Equals(""))
                {
                    // The typed text is used untrimmed with % appended, so it is a prefix match.
                    // Trim only decides whether to filter. Example: "fix " matches "fix login" but
                    // not "fixed".
                    lsSQL[0] = lsSQL[0] + "And REQ_NARRATION like " + " N'" + oTools.CompileSQL(txtChangeNarration.Text.ToString()) + "%' ";
                }
            }
            else if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.Oracle)
            {
                // Both sides are uppercased so the Oracle match ignores case. With any other
                // database type no filter is added and all rows are listed.
                if (!txtChangeNarration.Text.ToString().Trim().Equals(""))
                    lsSQL[0] = lsSQL[0] + "And UPPER(REQ_NARRATION) like " + " N'" + oTools.CompileSQL(txtChangeNarration.Text.ToString().ToUpper()) + "%' ";
            }

            try
            {
                //Get the data from data base
                lResult = oTools.GetData(oTools.Native, lsSQL, ref oDs, ref lsErrorString);
                // GetData returns 1 on success. Any other result shows its message and leaves the
                // list as it was.
                if(lResult != 1)
                {
                    MessageBox.Show(lsErrorString, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // Select stays disabled on an empty result. Only the selection handlers enable
                    // it again.
                    if (oDs.Tables[0].Rows.Count == 0)
                        tsbtnSelect.Enabled = false;

                    // Rows.Find in SelectChangeRequest and the double-click handler needs this
                    // key; without it Find throws instead of returning a row.
                    oDs.Tables[0].PrimaryKey = new DataColumn[1] { oDs.Tables[0].Columns["REQ_ID"] };

                    //Bind the data to tree list
                    xtlCRNM.KeyFieldName = "REQ_Id";
                    xtlCRNM.DataSource = this.oDs.Tables[0];
                    if (xtlCRNM.Nodes.Count > 0)
                    {
                        xtlCRNM.Nodes.FirstNode.Selected = true;
                    }
                }
            }
            catch (Exception oException)
            {
                // Show error.
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Save error for later reference.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Search");
                }
                catch
                { }
            }

            // This runs after the catch as well, so the status text and cursor reset after a
            // failed search.
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copies the selected rows into coDs and hides the form so the caller can read them.
        /// </summary>
        private void SelectChangeRequest()
        {
            // Find takes one value per key column. This one-element array is reused for every
            // node.
            object[] laPrimaryKey = new object[1];

            try
            {
                if (xtlCRNM.Selection.Count == 0)
                    return;

                //Get the selected rows from data
                coDs = this.oDs.Clone();

                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode lSelectedNode in xtlCRNM.Selection)
                {
                    laPrimaryKey[0] = lSelectedNode["REQ_ID"].ToString();
                    //Find the selected data from dataset based on request Id
                    DataRow lSelectedDataRow = this.oDs.Tables[0].Rows.Find(laPrimaryKey);

                    //find option condition with id, then skip the work below
                    if (lSelectedDataRow == null)
                        continue;

                    coDs.Tables[0].ImportRow(lSelectedDataRow);
                }

                // The imported rows are marked Unchanged, so coDs carries no pending changes.
                coDs.AcceptChanges();  // Mark mapping complete

                this.Hide();
            }
            catch (Exception oException)
            {
                // Show error.
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                // Save error for later reference.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Search");
                }
                catch
                { }
            }
        }

        #region Form Events

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SearchChangeRequest();
            }
            catch (Exception oException)
            {
                // Show error.
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Save error for later reference.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Search");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Enter in the text box runs the search. Errors here are dropped without a message.
        /// </summary>
        private void Trap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SearchChangeRequest();
                }
            }
            catch
            {
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Leaves oTools unset, but Load and every handler use it.
        /// </summary>
        public frmChangeRequestNarration()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form keeps the caller's Tools for database access, messages and logging.
        /// </summary>
        public frmChangeRequestNarration(ref Tools roTools)
        {
            this.InitializeComponent();
            //To receive Tools from parent
            this.oTools = roTools;
        }

        private void frmChangeRequestNarration_Load(object sender, EventArgs e)
        {
            // Get lables from Resource.
            oTools.Localize(this, Enumerators.FormID.ChangeReason);
            // Both data sets are created before the first search fills oDs.
            oDs = new DataSet();
            coDs = new DataSet();

            // Select stays disabled until a row is selected.
            tsbtnSelect.Enabled = false;
            try
            {
                SearchChangeRequest();

                CWEIManager moWeiManager = default(CWEIManager);
                object oParent = null;
                moWeiManager = new CWEIManager(ref oTools);
                oParent = this;
                string lsParam = string.Empty;

                moWeiManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oParent, ref lsParam);
            }
            catch (Exception oException)
            {
                // Show error.
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Save error for later reference.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Search");
                }
                catch
                { }
            }

            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        private void tsbtnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Gives the user a message here, where SelectChangeRequest would just return.
                if (xtlCRNM.Selection.Count == 0)
                {
                    MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"),
                            1500003, false), oTools.ApplicationName,
                         MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                SelectChangeRequest();
            }
            catch (Exception oException)
            {
                // Show error.
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Save error for later reference.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Search");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// A click and a focus change both run the selection handler so Select is enabled.
        /// </summary>
        private void xtlCRNM_Click(object sender, EventArgs e)
        {
            xtlCRNM_SelectionChanged_1(sender, e);
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing by the user is cancelled and the form only hidden, so the instance and coDs stay alive for
        /// the caller to read. Cancel goes through Close and lands here too, leaving coDs as it
        /// was.
        /// </summary>
        private void frmChangeRequestNarration_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }

        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                // The text is cleared first so the new search is unfiltered.
                txtChangeNarration.Text = "";
                xtlCRNM.Nodes.Clear();
                SearchChangeRequest();
            }
            catch
            {
            }
        }

        private void xtlCRNM_AfterFocusNode_1(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            xtlCRNM_SelectionChanged_1(sender, e);
        }

        private void xtlCRNM_SelectionChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Whenever the list has rows, Select is enabled; the first node is marked
                // selected only when no node is selected.
                if (this.xtlCRNM.Nodes.Count > 0)
                {
                    if (this.xtlCRNM.Selection.Count == 0)
                        this.xtlCRNM.Nodes.FirstNode.Selected = true;
                    this.tsbtnSelect.Enabled = true;
                }
            }
            catch (Exception oException)
            {
                // Show error.
                MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Save error for later reference.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Search");
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Double-clicking a cell picks the selected rows, as Select does. The position and click
        /// count come from the MouseDown args saved in oMEA.
        /// </summary>
        private void xtlCRNM_MouseUp_1(object sender, MouseEventArgs e)
        {
            try
            {
                Point lMousePosition = new Point(oMEA.X, oMEA.Y);
                DevExpress.XtraTreeList.TreeListHitInfo lRowPosition = xtlCRNM.CalcHitInfo(lMousePosition);
                if (lRowPosition.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && oMEA.Clicks == 2)
                {
                    if (xtlCRNM.Selection.Count > 0)
                    {
                        try
                        {
                            //Get the selected rows from data
                            coDs = this.oDs.Clone();

                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode lSelectedNode in xtlCRNM.Selection)
                            {
                                //Find the selected data from dataset based on request Id
                                DataRow lSelectedDataRow = this.oDs.Tables[0].Rows.Find(lSelectedNode["REQ_ID"].ToString());

                                //find option condition with id, then skip the work below
                                if (lSelectedDataRow == null)
                                    continue;

                                coDs.Tables[0].ImportRow(lSelectedDataRow);
                            }

                            coDs.AcceptChanges();  // Mark mapping complete  
                            this.Hide();
                        }
                        catch (Exception oException)
                        {
                            // Show error.
                            MessageBox.Show(oException.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // Save error for later reference.
                            try
                            {
                                oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "Search");
                            }
                            catch
                            { }
                            return;
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// MouseUp reads the click count and position from these args.
        /// </summary>
        private void xtlCRNM_MouseDown_1(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //To store mouse position when a mouse button is pressed
            oMEA = e;
        }

        #endregion
    }
}
