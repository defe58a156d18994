/*
 * Loads CODE and DESCR rows from DOC_ORG_MSTR through the shared tools object into a flat tree
 * list, and lets the user pick rows from it. On load the form localizes itself, runs the query,
 * binds the first table and makes CODE its primary key. Picking rows with the Select button or a
 * double click on a cell copies them into coDs, which has the same structure as the query result,
 * then hides the form so the caller can read coDs. Cancel hides the form and leaves coDs
 * unchanged. Errors are shown in a message box and sent to the tools error log, and any failure of
 * the log itself is ignored.
 */
#region "Import References"

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using WMsg;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

#endregion

#region "Namespace Region"

namespace Search
{
    #region "Class Region"

    public class frmdocOrigin : System.Windows.Forms.Form
    {

        #region "Instance Variables"

        /// <summary>
        /// Shared helper used for data access, messages, localization and error logging. Only the
        /// constructor that takes it as an argument sets it.
        /// </summary>
        private Shared.Tools oTools;
        private System.Data.DataSet oDs;
        /// <summary>
        /// Holds the arguments of the latest MouseDown on the tree. MouseUp reads the click count
        /// and position from here, not from its own arguments.
        /// </summary>
        private MouseEventArgs oMEA;

        private DevExpress.XtraTreeList.TreeList xtlDocOrg;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDesc;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region "Public Variables"

        /// <summary>
        /// Holds the rows the user picked. Only the selection code assigns it, so it stays null
        /// until something is picked.
        /// </summary>
        public System.Data.DataSet coDs;

        #endregion
        #region "Constructor"

        /// <summary>
        /// Sets up the controls only. oTools stays null, but every handler below calls it.
        /// </summary>
        public frmdocOrigin()
        {
            //Required by the Windows Form Designer
            InitializeComponent();
        }

        #endregion
        #region "Public Methods"

        /// <summary>
        /// Keeps the caller's tools instance for all later queries, messages and logging.
        /// </summary>
        public frmdocOrigin(ref Shared.Tools roTools)
        {
            //Required by the Windows Form Designer
            InitializeComponent();
            oTools = roTools;
        }

        #endregion
        #region "Private Methods"

        /// <summary>
        /// Runs the query and binds its first table to the tree. A GetData result of 1 counts as
        /// success, and any other value shows the message GetData put in lsMsg. A null DataSet, or
        /// one with no tables, gets a stock warning and nothing is bound.
        /// </summary>
        private void SearchOrigin()
        {
            int lRetVal = -1;
            string lsMsg = "";
            string[] lasSqlStmt = new string[1];
            Cursor.Current = Cursors.WaitCursor;

            // Leaves out rows whose CODE is '-999' and orders the list by description.
            lasSqlStmt[0] = "*, SELECT  CODE,DESCR FROM   DOC_ORG_MSTR  WHERE CODE <> '-999' ORDER BY DESCR";

            try
            {
                lRetVal = oTools.GetData(oTools.Native, lasSqlStmt, ref oDs, ref lsMsg);

                if (lRetVal != 1)
                {
                    MessageBox.Show(lsMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else if (oDs == null || oDs.Tables.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage((MsgManager.GetMessage("M_4083")), 1500005, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // An empty result is still bound, but Select stays disabled.
                    if (oDs.Tables[0].Rows.Count == 0)
                    {
                        btnSelect.Enabled = false;
                    }

                    this.xtlDocOrg.KeyFieldName = "CODe";
                    this.xtlDocOrg.DataSource = oDs.Tables[0].DefaultView;

                    // Rows.Find in the selection code needs this primary key. Without it, the
                    // lookup throws MissingPrimaryKeyException.
                    oDs.Tables[0].PrimaryKey = new System.Data.DataColumn[] { oDs.Tables[0].Columns["CODE"] };

                    if (xtlDocOrg.Nodes.Count > 0)
                    {
                        xtlDocOrg.FocusedNode = xtlDocOrg.Nodes.FirstNode;
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", Name, "Search");
                }
                catch { }
            }

            // Runs after both success and caught errors, and restores the cursor that was set at
            // the start.
            oTools.Msg();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Rebuilds coDs from the current selection. Clone copies the table structure without its
        /// rows. Each selected node's CODE is then looked up by key in oDs and imported. Nodes
        /// whose code isn't found are skipped, so selecting three nodes where one lookup fails
        /// gives two rows.
        /// </summary>
        private void SelectOrigin()
        {
            try
            {
                #region " Validation "

                if (xtlDocOrg.Selection.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage((MsgManager.GetMessage("M_3325")), 1500006, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                #endregion

                coDs = oDs.Clone();

                foreach (TreeListNode lNode in xtlDocOrg.Selection)
                {
                    System.Data.DataRow oDr = oDs.Tables[0].Rows.Find(lNode["CODE"].ToString());

                    if (oDr == null)
                        continue;

                    coDs.Tables[0].ImportRow(oDr);

                }
                // ImportRow keeps each source row's state, so AcceptChanges is what marks every
                // copied row as Unchanged before the caller reads it.
                coDs.AcceptChanges();
                // Hide, not Close, so the form object and coDs stay available to the caller.
                this.Hide();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", Name, "Search");
                }
                catch { }
            }
        }

        #endregion
        #region "Event Method"

        #endregion
        #region "Event Handlers"



        /// <summary>
        /// The steps run in order: localization first, then the query that binds the tree, then
        /// CWEIManager setup with this form as its target. If Initialise returns anything other
        /// than 1, the handler ends silently. The empty catch swallows any exception raised here
        /// outside SearchOrigin's own handling, so such a failure shows nothing.
        /// </summary>
        private void frmdocOrigin_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                oTools.Localize(this, Shared.Enumerators.FormID.fcdocorigin);
                oTools.Msg();
                Cursor.Current = Cursors.Default;
                SearchOrigin();

                Shared.CWEIManager objWEI = null;
                object objci = null;
                objWEI = new Shared.CWEIManager(ref oTools);
                objci = this;
                string lsError = string.Empty;
                if (objWEI.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, Name, ref objci, ref lsError) != 1)
                {

                    return;
                }
            }
            catch
            { }

        }

        /// <summary>
        /// An empty selection is caught here first, with its own message. Otherwise SelectOrigin
        /// does the copy and hides the form.
        /// </summary>
        private void btnSelect_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (xtlDocOrg.Selection.Count.Equals(0))
                {
                    MessageBox.Show(oTools.GetMessage((MsgManager.GetMessage("M_7717")), 1500007, false), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                SelectOrigin();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", Name, "Search");
                }
                catch { }
            }
        }

        /// <summary>
        /// Turns Select back on when the list has any node or any selection. For an empty result
        /// both counts are zero, so the button stays disabled.
        /// </summary>
        private void xtlDocOrg_SelectionChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (xtlDocOrg.Nodes.Count > 0 || xtlDocOrg.Selection.Count > 0)
                {
                    xtlDocOrg.Refresh();
                    btnSelect.Enabled = true;

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", Name, "Search");
                }
                catch { }
            }
        }

        private void xtlDocOrg_DoubleClick(object sender, System.EventArgs e)
        {
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Treats a mouse-up over a cell, whose stored MouseDown reported two clicks, as a pick. It
        /// runs the same copy-and-hide steps as SelectOrigin but shows no message when nothing is
        /// selected. The outer empty catch absorbs anything raised before the copy, including a
        /// null oMEA when no MouseDown was recorded.
        /// </summary>
        private void xtlDocOrg_MouseUp(object sender, MouseEventArgs e)
        {

            try
            {
                Point lopoint = new Point(oMEA.X, oMEA.Y);
                TreeListHitInfo lhit = xtlDocOrg.CalcHitInfo(lopoint);
                if (lhit.HitInfoType == HitInfoType.Cell && oMEA.Clicks == 2)
                {
                    //getting count of the contents in the selection object. 
                    if (xtlDocOrg.Selection.Count > 0)
                    {
                        try
                        {
                            coDs = oDs.Clone();

                            foreach (TreeListNode lNode in xtlDocOrg.Selection)
                            {
                                System.Data.DataRow oDr = oDs.Tables[0].Rows.Find(lNode["CODE"].ToString());

                                if (oDr == null)
                                    continue;

                                coDs.Tables[0].ImportRow(oDr);

                            }
                            coDs.AcceptChanges();
                            this.Hide();

                        }
                        catch (Exception exc)
                        {
                            MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            try
                            {
                                oTools.ErrorLog(exc.ToString(), exc.Message, "", Name, "Search");
                            }
                            catch { }
                            // Leaves the form open after a failed copy; coDs may then hold only
                            // the rows imported before the failure.
                            return;
                        }

                    }
                }
            }
            catch
            { }
        }
        private void xtlDocOrg_MouseDown(object sender, MouseEventArgs e)
        {
            oMEA = e;
        }

        /// <summary>
        /// Uses the same enabling rule as SelectionChanged, so a click on a populated list turns
        /// Select on.
        /// </summary>
        private void xtlDocOrg_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtlDocOrg.Nodes.Count > 0 || xtlDocOrg.Selection.Count > 0)
                {
                    btnSelect.Enabled = true;

                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(exc.ToString(), exc.Message, "", Name, "Search");
                }
                catch { }
            }
        }

        #endregion
        #region "Windows Form Designer generated code"

        /// <summary>
        /// Disposes the designer components only when called with disposing true, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree with two read-only columns bound to the query's CODE and DESCR fields.
        /// It hides the root line so rows show as a flat list, and wires the mouse, click,
        /// selection and load handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmdocOrigin));
            this.xtlDocOrg = new DevExpress.XtraTreeList.TreeList();
            this.tlcCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.xtlDocOrg)).BeginInit();
            this.SuspendLayout();
            // 
            // xtlDocOrg
            // 
            this.xtlDocOrg.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCode,
            this.tlcDesc});
            resources.ApplyResources(this.xtlDocOrg, "xtlDocOrg");
            this.xtlDocOrg.Name = "xtlDocOrg";
            this.xtlDocOrg.OptionsBehavior.Editable = false;
            this.xtlDocOrg.OptionsMenu.EnableColumnMenu = false;
            this.xtlDocOrg.OptionsMenu.EnableFooterMenu = false;
            this.xtlDocOrg.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlDocOrg.OptionsView.ShowRoot = false;
            this.xtlDocOrg.SelectionChanged += new System.EventHandler(this.xtlDocOrg_SelectionChanged);
            this.xtlDocOrg.Click += new System.EventHandler(this.xtlDocOrg_Click);
            this.xtlDocOrg.DoubleClick += new System.EventHandler(this.xtlDocOrg_DoubleClick);
            this.xtlDocOrg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlDocOrg_MouseDown);
            this.xtlDocOrg.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlDocOrg_MouseUp);
            // 
            // tlcCode
            // 
            resources.ApplyResources(this.tlcCode, "tlcCode");
            this.tlcCode.FieldName = "CODE";
            this.tlcCode.Name = "tlcCode";
            this.tlcCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDesc
            // 
            resources.ApplyResources(this.tlcDesc, "tlcDesc");
            this.tlcDesc.FieldName = "DESCR";
            this.tlcDesc.Name = "tlcDesc";
            this.tlcDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDesc.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmdocOrigin
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.xtlDocOrg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmdocOrigin";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmdocOrigin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlDocOrg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    #endregion

}

#endregion
