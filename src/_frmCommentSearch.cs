/*
 * Implements a comment picker: it queries COMMENT_MSTR through the shared Tools object, shows the
 * COMMENT_ID and DESCR rows in a DevExpress tree list, and filters them by what is typed in the
 * Comment box. A search runs on load, from the toolbar Search button, when Enter is pressed in the
 * text box, and after Clear. A toolbar Select or a double-click on a cell copies the chosen row's
 * DESCR into sSearchResult and hides the form. Closing and cancelling also only hide the form, so
 * the caller can read the result from the same instance. Errors are shown in a message box and
 * passed to Tools.ErrorLog, and any failure while logging is ignored.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Microsoft.Win32;

namespace Search
{
	public class _frmCommentSearch : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared helper handed in by the caller; here it supplies localization, status text, the
        /// database type, query execution, CompileSQL for the typed text, and error logging.
        /// </summary>
        private Shared.Tools oTools;
        /// <summary>
        /// Set by MouseDown and read by MouseUp, so the double-click test in MouseUp depends on a
        /// MouseDown having arrived first.
        /// </summary>
        private System.Windows.Forms.MouseEventArgs oMEA;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox gboPartGroup;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblPartGroup;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnClear;

        /// <summary>
        /// Filled by GetData through its ref parameter; the tree list is bound to its first table.
        /// </summary>
        private System.Data.DataSet oDs = null;
        /// <summary>
        /// Holds the DESCR of the chosen row and is read by the caller after the form hides. It is
        /// set to "" when the selected node is null.
        /// </summary>
        public string sSearchResult = "";		//normal search results

        private ToolStrip TS_Comment;
        private ToolStripButton tsbtnSearch;
        private ToolStripButton tsbtnSelect;
        private ToolStripButton toolStripButton3;
        private ToolStripButton tsbtnClear;
        private ToolStripButton tsbtnCancel;
        private Panel pnlBasic;
        private Panel pnlCommentDetails;
        private DevExpress.XtraTreeList.TreeList xtlComment;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCommentId;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        //Constructor
        public _frmCommentSearch(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        /// <summary>
        /// Empties the filter and the list and disables btnSelect, then runs an unfiltered search
        /// so the list fills again; any exception here is discarded without a message.
        /// </summary>
        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                txtDesc.Text = "";
                xtlComment.Nodes.Clear();
                btnSelect.Enabled = false;
                SearchComment();
            }
            catch
            { }
        }

        private void frmCommentSearch_Load(object sender, System.EventArgs e)
        {
            // Localization runs before the first search so the labels are translated when the list
            // first appears.
            oTools.Localize(this, Shared.Enumerators.FormID.PARTSEARCH);


            btnSelect.Enabled = false;
            try
            {
                SearchComment();
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search"); }
                catch { }
            }
            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

        }

        private void tsbtnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                SearchComment();
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
        }

        //Searching of comments

        private void SearchComment()
        {
            int iCnt = -1;
            string sErrMsg = "";
            string[] saRawSQL = new string[1];
            // The status text and wait cursor are restored at the end of the method on both the
            // success and error paths, because the catch block does not rethrow.
            oTools.Msg("Searching...");
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Base query passed to GetData as a one-element array; the typed filter is appended to
            // this same string.
            saRawSQL[0] = "*, SELECT COMMENT_ID,DESCR  FROM COMMENT_MSTR Where DESCR <> '!@#$%^&'";

            // Whitespace-only text adds no filter, but the untrimmed text goes into the pattern,
            // so "  ab" keeps its leading spaces. Database types other than SQL Server and Oracle
            // get no filter.
            if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.SQL_SERVER)
            {
                // Prefix match: the text "Ab" becomes "like N'Ab%'" after it passes through
                // CompileSQL.
                if (!txtDesc.Text.ToString().Trim().Equals("")) { saRawSQL[0] = saRawSQL[0] + "And DESCR like " + " N'" + oTools.CompileSQL(txtDesc.Text.ToString()) + "%' "; }

            }
            else if (oTools.DB_Type == Shared.Enumerators.ControlData.DatabaseType.ORACLE)
            {
                // Both sides are upper-cased, so on Oracle "ab" becomes "UPPER(DESCR) like N'AB%'"
                // and the match ignores case.
                if (!txtDesc.Text.ToString().Trim().Equals("")) { saRawSQL[0] = saRawSQL[0] + "And UPPER(DESCR) like " + " N'"
                                                                                  + oTools.CompileSQL(txtDesc.Text.ToString().ToUpper()) + "%' "; }

            }

            try
            {

                iCnt = oTools.GetData(oTools.Native, saRawSQL, ref oDs, ref sErrMsg);
                // A return value of exactly 1 counts as success; any other value shows sErrMsg and
                // leaves the current list unchanged.
                if (iCnt != 1)
                {
                    System.Windows.Forms.MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The key field and the table's primary key are set before binding, so nodes
                    // are keyed by COMMENT_ID.
                    xtlComment.KeyFieldName = "COMMENT_Id";
                    oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["COMMENT_ID"] };
                    xtlComment.DataSource = oDs.Tables[0];
                    // The first row is selected so that Select works without a click; this also
                    // triggers AfterFocusNode, which enables btnSelect.
                    if (xtlComment.Nodes.Count > 0)
                    {
                        xtlComment.Nodes.FirstNode.Selected = true;
                    }
                }


            }
            catch (Exception exc)
            {

                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search"); }
                catch { }
            }

            oTools.Msg();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        private void tsbtnCancel_Click(object sender, EventArgs e)
        {
            // sSearchResult is left unchanged, so the caller still sees any earlier value.
            this.Hide();
        }

        private void xtlComment_MouseDown(object sender, MouseEventArgs e)
        {
            oMEA = e;
        }

        /// <summary>
        /// Detects a double-click by hit-testing the position saved by MouseDown and checking its
        /// Clicks count of 2; clicks on headers or empty space are ignored.
        /// </summary>
        private void xtlComment_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                Point po = new Point(oMEA.X, oMEA.Y);
                DevExpress.XtraTreeList.TreeListHitInfo hi = (DevExpress.XtraTreeList.TreeListHitInfo)xtlComment.CalcHitInfo(po);
                if (hi.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && oMEA.Clicks == 2)
                {
                    if (xtlComment.Selection.Count > 0)
                    {
                        try
                        {
                            if (xtlComment.Selection[0] != null)
                            {
                                sSearchResult = xtlComment.Selection[0].GetValue("DESCR").ToString();
                            }
                            else
                            {
                                sSearchResult = "";
                            }
                            this.Hide();
                        }
                        catch (Exception exc)
                        {
                            System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search"); }
                            catch { }
                            // The form stays visible after an error so the user can try again.
                            return;
                        }


                    }


                }


            }
            catch
            { }

        }

        private void frmCommentSearch_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Closing by the user is cancelled and the form only hides, so the instance can be shown
            // again and the caller can still read sSearchResult afterwards.
            if (e.CloseReason != CloseReason.UserClosing) return;
            // Other close reasons, such as the application or the owner closing, are not cancelled
            // and close the form for real.
            e.Cancel = true;
            this.Hide();

        }



        /// <summary>
        /// With no selection the method returns and the form stays open. If the list is empty but a
        /// selection exists, sSearchResult is left as it was and the form still hides.
        /// </summary>
        private void tsbtnSelect_Click(object sender, EventArgs e)
        {

            try
            {
                if (xtlComment.Selection.Count == 0) return;

                if (xtlComment.Nodes.Count > 0)
                {
                    if (xtlComment.Selection[0] != null)
                    {
                        sSearchResult = xtlComment.Selection[0].GetValue("DESCR").ToString();
                    }
                    else
                    {
                        sSearchResult = "";
                    }
                }
                this.Hide();
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search"); }
                catch { }
            }
        }

        private void xtlComment_DoubleClick(object sender, EventArgs e)
        {
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {

        }

        private void xtlComment_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // The SelectionChanged event is wired to the _1 handler, so this forwarding call is
            // the only route that enables btnSelect when a node gains focus.
            xtlComment_SelectionChanged(sender, e);
        }

        //Capturing Enter Key pressed at filter boxes

        private void Trap_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                // Enter in the Comment box reruns the search with the current text; other keys
                // pass through, and exceptions are discarded.
                if (e.KeyCode == Keys.Enter) { SearchComment(); }
            }
            catch
            { }

        }

        private void xtlComment_SelectionChanged_1(object sender, EventArgs e)
        {

            // Only repaints the list; enabling btnSelect happens in the handler reached through
            // AfterFocusNode.
            xtlComment.Refresh();
        }

        private void xtlComment_SelectionChanged(object sender, EventArgs e)
        {
            try
            {


                // Enables btnSelect when the list has any node or any selection. Nothing here
                // disables it again; only Load and Clear do.
                if ((xtlComment.Nodes.Count > 0) || (xtlComment.Selection.Count > 0)) { btnSelect.Enabled = true; }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "Search"); }
                catch { }
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposes the designer-created components when called from Dispose rather than
                // from finalization.
                if (components != null)
				{
                    components.Dispose();
				}
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmCommentSearch));
            this.btnSearch = new System.Windows.Forms.Button();
            this.gboPartGroup = new System.Windows.Forms.GroupBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblPartGroup = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.TS_Comment = new System.Windows.Forms.ToolStrip();
            this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.pnlBasic = new System.Windows.Forms.Panel();
            this.pnlCommentDetails = new System.Windows.Forms.Panel();
            this.xtlComment = new DevExpress.XtraTreeList.TreeList();
            this.tlcCommentId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gboPartGroup.SuspendLayout();
            this.TS_Comment.SuspendLayout();
            this.pnlBasic.SuspendLayout();
            this.pnlCommentDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlComment)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(30, 519);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(88, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.Visible = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gboPartGroup
            // 
            this.gboPartGroup.Controls.Add(this.txtDesc);
            this.gboPartGroup.Controls.Add(this.lblPartGroup);
            this.gboPartGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gboPartGroup.Location = new System.Drawing.Point(8, 8);
            this.gboPartGroup.Name = "gboPartGroup";
            this.gboPartGroup.Size = new System.Drawing.Size(378, 65);
            this.gboPartGroup.TabIndex = 0;
            this.gboPartGroup.TabStop = false;
            this.gboPartGroup.Text = "Search Criteria";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(83, 24);
            this.txtDesc.MaxLength = 64;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(261, 21);
            this.txtDesc.TabIndex = 0;
            this.txtDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
            // 
            // lblPartGroup
            // 
            this.lblPartGroup.Location = new System.Drawing.Point(16, 26);
            this.lblPartGroup.Name = "lblPartGroup";
            this.lblPartGroup.Size = new System.Drawing.Size(112, 16);
            this.lblPartGroup.TabIndex = 1;
            this.lblPartGroup.Text = "Comment:";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(301, 519);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cl&ose";
            this.btnCancel.Visible = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(120, 519);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(88, 23);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "Selec&t";
            this.btnSelect.Visible = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(210, 519);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(88, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "&Clear";
            this.btnClear.Visible = false;
            // 
            // TS_Comment
            // 
            this.TS_Comment.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnSearch,
            this.tsbtnClear,
            this.tsbtnSelect,
            this.toolStripButton3,
            this.tsbtnCancel});
            this.TS_Comment.Location = new System.Drawing.Point(0, 0);
            this.TS_Comment.Name = "TS_Comment";
            this.TS_Comment.Size = new System.Drawing.Size(394, 25);
            this.TS_Comment.TabIndex = 38;
            // 
            // tsbtnSearch
            // 
            this.tsbtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSearch.Image")));
            this.tsbtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSearch.Name = "tsbtnSearch";
            this.tsbtnSearch.Size = new System.Drawing.Size(60, 22);
            this.tsbtnSearch.Text = "Searc&h";
            this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
            // 
            // tsbtnClear
            // 
            this.tsbtnClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnClear.Image")));
            this.tsbtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnClear.Name = "tsbtnClear";
            this.tsbtnClear.Size = new System.Drawing.Size(52, 22);
            this.tsbtnClear.Text = "C&lear";
            this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
            // 
            // tsbtnSelect
            // 
            this.tsbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSelect.Image")));
            this.tsbtnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnSelect.Name = "tsbtnSelect";
            this.tsbtnSelect.Size = new System.Drawing.Size(56, 22);
            this.tsbtnSelect.Text = "Selec&t";
            this.tsbtnSelect.Click += new System.EventHandler(this.tsbtnSelect_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton3.Text = "toolStripButton3";
            this.toolStripButton3.Visible = false;
            // 
            // tsbtnCancel
            // 
            this.tsbtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCancel.Image")));
            this.tsbtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnCancel.Name = "tsbtnCancel";
            this.tsbtnCancel.Size = new System.Drawing.Size(59, 22);
            this.tsbtnCancel.Text = "&Cancel";
            this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
            // 
            // pnlBasic
            // 
            this.pnlBasic.Controls.Add(this.gboPartGroup);
            this.pnlBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBasic.Location = new System.Drawing.Point(0, 25);
            this.pnlBasic.Name = "pnlBasic";
            this.pnlBasic.Padding = new System.Windows.Forms.Padding(8, 8, 8, 4);
            this.pnlBasic.Size = new System.Drawing.Size(394, 77);
            this.pnlBasic.TabIndex = 42;
            // 
            // pnlCommentDetails
            // 
            this.pnlCommentDetails.Controls.Add(this.xtlComment);
            this.pnlCommentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCommentDetails.Location = new System.Drawing.Point(0, 102);
            this.pnlCommentDetails.Name = "pnlCommentDetails";
            this.pnlCommentDetails.Padding = new System.Windows.Forms.Padding(8, 4, 8, 16);
            this.pnlCommentDetails.Size = new System.Drawing.Size(394, 316);
            this.pnlCommentDetails.TabIndex = 44;
            // 
            // xtlComment
            // 
            this.xtlComment.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCommentId,
            this.tlcDescription});
            this.xtlComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtlComment.Location = new System.Drawing.Point(8, 4);
            this.xtlComment.Name = "xtlComment";
            this.xtlComment.OptionsBehavior.Editable = false;
            this.xtlComment.OptionsMenu.EnableColumnMenu = false;
            this.xtlComment.OptionsMenu.EnableFooterMenu = false;
            this.xtlComment.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlComment.OptionsView.ShowFocusedFrame = false;
            this.xtlComment.OptionsView.ShowRoot = false;
            this.xtlComment.Size = new System.Drawing.Size(378, 296);
            this.xtlComment.TabIndex = 2;
            this.xtlComment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlComment_MouseDown);
            this.xtlComment.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlComment_MouseUp);
            this.xtlComment.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlComment_AfterFocusNode);
            this.xtlComment.SelectionChanged += new System.EventHandler(this.xtlComment_SelectionChanged_1);
            this.xtlComment.DoubleClick += new System.EventHandler(this.xtlComment_DoubleClick);
            // 
            // tlcCommentId
            // 
            this.tlcCommentId.Caption = "Comment Id";
            this.tlcCommentId.FieldName = "COMMENT_ID";
            this.tlcCommentId.Name = "tlcCommentId";
            this.tlcCommentId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCommentId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            this.tlcDescription.Caption = "Comment";
            this.tlcDescription.FieldName = "DESCR";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcDescription.Visible = true;
            this.tlcDescription.VisibleIndex = 0;
            this.tlcDescription.Width = 179;
            // 
            // _frmCommentSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 418);
            this.Controls.Add(this.pnlCommentDetails);
            this.Controls.Add(this.pnlBasic);
            this.Controls.Add(this.TS_Comment);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSelect);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_frmCommentSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comment Search";
            this.Load += new System.EventHandler(this.frmCommentSearch_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommentSearch_FormClosing);
            this.gboPartGroup.ResumeLayout(false);
            this.gboPartGroup.PerformLayout();
            this.TS_Comment.ResumeLayout(false);
            this.TS_Comment.PerformLayout();
            this.pnlBasic.ResumeLayout(false);
            this.pnlCommentDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlComment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



    }
}
