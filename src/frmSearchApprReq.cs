/*
 * A lookup form for approval request codes. On load it fills the DataSet oDs through
 * oTools.GetData and binds the table to a tree list. The caller reads the chosen rows from the
 * public coDs once the form hides; it hides rather than closes, so one instance can be shown
 * again. Callers set bCallFromDocSearch, bCallForMultiSel and sSelectedValues before the form
 * loads, because those flags decide the layout and the selection mode. In multi-select mode each
 * row's CHK value (1 or 0) drives the selection, and the chkSelect box is kept in step with those
 * values both ways.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
namespace Search
{
	/// <summary>
	/// Lookup form for approval request codes.
	/// </summary>
	public class frmSearchApprReq : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnExit;
		private DevExpress.XtraTreeList.TreeList xtlApprovReqst;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcApprovCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcApprovDesc;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tcChk;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChk;
		private System.Windows.Forms.CheckBox chkSelect;
		/// <summary>
		/// Assigned only by the constructor taking Shared.Tools; loading, searching, messages and
		/// error logging all call through it.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Loaded table with APR_REQ_CODE as primary key and an integer CHK column that the check
		/// editor writes 1 or 0 into.
		/// </summary>
		private DataSet oDs;
		/// <summary>
		/// MouseEventArgs from the last MouseDown on the tree; MouseUp reads its position and click
		/// count instead of its own arguments.
		/// </summary>
		private MouseEventArgs oMEA;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool bForMultySearch = true;
		private bool bFromSelectClick = true;
		/// <summary>
		/// Result for the caller: rebuilt as an empty schema copy of oDs on each selection, then
		/// filled with the chosen rows.
		/// </summary>
		public DataSet coDs;
		public bool bCallFromDocSearch = false;
		public bool bCallForMultiSel = false;
		/// <summary>
		/// Codes to pre-check, separated by "#ENT#", e.g. "A1#ENT#B2"; only used when both call
		/// flags are true.
		/// </summary>
		public string sSelectedValues = string.Empty;

		#region [Constructors]

		/// <summary>
		/// Constructors frmSearchApprReq
		/// </summary>
		public frmSearchApprReq()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The Tools instance passed here is needed by every other method of the form.
		/// </summary>
		public frmSearchApprReq(ref Shared.Tools roTools)
		{

			InitializeComponent();
			oTools = roTools;
		}
		#endregion

		#region [Dispose]

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch
			{ }
		}
		#endregion

		#region [Windows Form Designer generated code]
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchApprReq));
			this.btnExit = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
			this.xtlApprovReqst = new DevExpress.XtraTreeList.TreeList();
			this.tcChk = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rpiChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.tlcApprovCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcApprovDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.chkSelect = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.xtlApprovReqst)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiChk)).BeginInit();
			this.SuspendLayout();
			// 
			// btnExit
			// 
			resources.ApplyResources(this.btnExit, "btnExit");
			this.btnExit.Name = "btnExit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnSelect
			// 
			resources.ApplyResources(this.btnSelect, "btnSelect");
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// xtlApprovReqst
			// 
			this.xtlApprovReqst.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tcChk,
            this.tlcApprovCode,
            this.tlcApprovDesc});
			resources.ApplyResources(this.xtlApprovReqst, "xtlApprovReqst");
			this.xtlApprovReqst.Name = "xtlApprovReqst";
			this.xtlApprovReqst.OptionsMenu.EnableColumnMenu = false;
			this.xtlApprovReqst.OptionsMenu.EnableFooterMenu = false;
			this.xtlApprovReqst.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlApprovReqst.OptionsView.AutoWidth = false;
			this.xtlApprovReqst.OptionsView.ShowFocusedFrame = false;
			this.xtlApprovReqst.OptionsView.ShowRoot = false;
			this.xtlApprovReqst.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChk});
			this.xtlApprovReqst.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlApprovReqst_MouseDoubleClick);
			this.xtlApprovReqst.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlApprovReqst_MouseDown);
			this.xtlApprovReqst.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlApprovReqst_MouseUp);
			// 
			// tcChk
			// 
			resources.ApplyResources(this.tcChk, "tcChk");
			this.tcChk.ColumnEdit = this.rpiChk;
			this.tcChk.FieldName = "CHK";
			this.tcChk.Name = "tcChk";
			this.tcChk.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tcChk.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// rpiChk
			// 
			resources.ApplyResources(this.rpiChk, "rpiChk");
			this.rpiChk.Name = "rpiChk";
			this.rpiChk.ValueChecked = 1;
			this.rpiChk.ValueUnchecked = 0;
			this.rpiChk.EditValueChanged += new System.EventHandler(this.rpiChk_EditValueChanged);
			// 
			// tlcApprovCode
			// 
			resources.ApplyResources(this.tlcApprovCode, "tlcApprovCode");
			this.tlcApprovCode.FieldName = "APR_REQ_CODE";
			this.tlcApprovCode.Name = "tlcApprovCode";
			this.tlcApprovCode.OptionsColumn.AllowEdit = false;
			this.tlcApprovCode.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcApprovCode.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcApprovDesc
			// 
			resources.ApplyResources(this.tlcApprovDesc, "tlcApprovDesc");
			this.tlcApprovDesc.FieldName = "APR_REQ_DESC";
			this.tlcApprovDesc.Name = "tlcApprovDesc";
			this.tlcApprovDesc.OptionsColumn.AllowEdit = false;
			this.tlcApprovDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcApprovDesc.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// chkSelect
			// 
			resources.ApplyResources(this.chkSelect, "chkSelect");
			this.chkSelect.Name = "chkSelect";
			this.chkSelect.UseVisualStyleBackColor = true;
			this.chkSelect.CheckedChanged += new System.EventHandler(this.chkSelect_CheckedChanged);
			this.chkSelect.CheckStateChanged += new System.EventHandler(this.chkSelect_CheckStateChanged);
			// 
			// frmSearchApprReq
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.chkSelect);
			this.Controls.Add(this.xtlApprovReqst);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnSelect);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSearchApprReq";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSearchApprReq_FormClosing);
			this.Load += new System.EventHandler(this.frmSearchApprReq_Load);
			((System.ComponentModel.ISupportInitialize)(this.xtlApprovReqst)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiChk)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region [User defined functions]

		#region [SearchApprReqst]
		/// <summary>
		/// Search and Retrieve Approval Request codes
		/// </summary>
		private void SearchApprReqst()
		{
			int iReturn = -1;
			string sMsg = "";
			string[] saData = new string[1];
			oTools.Msg("Searching...");
			Cursor.Current = Cursors.WaitCursor;
			xtlApprovReqst.Nodes.Clear();

			// CHK is selected as a constant 0 so every checkbox starts unchecked and the column
			// exists for later filtering; rows come ordered by code.
			saData[0] = "*,SELECT 0 AS CHK, APR_REQ_CODE,APR_REQ_DESC FROM DOC_APR_REQ_CODES_MSTR ORDER BY APR_REQ_CODE ";

			try
			{
				// A return of 1 means success; anything else shows sMsg and leaves the tree empty,
				// since its nodes were cleared above.
				iReturn = oTools.GetData(oTools.Native, saData, ref oDs, ref sMsg);
				if (iReturn != 1)
				{
					MessageBox.Show(sMsg, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				}
				// The primary key lets SelectedApprreqst look rows up with Rows.Find.
				oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["APR_REQ_CODE"] };
                // The check column and the select-all box are shown only when both the
                // document-search and multi-select flags are set.
                if (bCallFromDocSearch && bCallForMultiSel)
                {
                    xtlApprovReqst.OptionsView.AutoWidth = false;
                    tcChk.VisibleIndex = 0;
                    tcChk.Width = 25;
                    tlcApprovCode.Width = 150;
                    tlcApprovDesc.Width = 250;
                    chkSelect.Visible = true;
                    if (sSelectedValues.Length > 0 && oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        // Wrapping allows an exact token match: "A1#ENT#B2" becomes
                        // "#ENT#A1#ENT#B2#ENT#", so row A1 matches "#ENT#A1#ENT#" but a code "A"
                        // finds no "#ENT#A#ENT#" and stays unchecked. The field keeps the wrapped
                        // value afterwards.
                        sSelectedValues = "#ENT#" + sSelectedValues + "#ENT#";
                        for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                        {
                            if (sSelectedValues.Contains("#ENT#" + oDs.Tables[0].Rows[i]["APR_REQ_CODE"].ToString() + "#ENT#"))
                            {
                                oDs.Tables[0].Rows[i]["CHK"] = 1;
                            }
                        }
                        // Accepting makes the pre-checked values part of the unmodified baseline.
                        oDs.Tables[0].AcceptChanges();
                    }
                }
				xtlApprovReqst.DataSource = oDs.Tables[0];
				xtlApprovReqst.KeyFieldName = "APR_REQ_CODe";
				if(xtlApprovReqst.Nodes.Count > 0)
 				{
					// Nothing is highlighted after loading, so Select warns until the user picks a
					// row.
					xtlApprovReqst.Selection.Clear();
				}
				
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
				}
				catch
				{ }
			}
			finally
			{
				oTools.Msg();
				Cursor.Current = Cursors.Default;
			}
		}
		#endregion

		#region [SelectedApprreqst]
		/// <summary>
		/// Copies the selected approval requests into the result data set and hides the form
		/// </summary>
		private void SelectedApprreqst()
		{
			// Single-value key array for Rows.Find on the APR_REQ_CODE primary key.
			object[] oRow = new object[1];
			try
			{
				coDs = new DataSet();
				// Clone copies the columns and key but no rows, so coDs starts empty.
				coDs = oDs.Clone();

			
				// Three modes: document search with single select takes the highlighted row only
				// when exactly one is highlighted, document search with multi-select takes all
				// rows with CHK=1, and any other caller takes every highlighted node.
				if (bCallFromDocSearch && !bCallForMultiSel)
				{
					if (xtlApprovReqst.Selection.Count == 1)
					{
						// The code value passes through oTools.CompileSQL before it goes into the
						// DataTable filter expression.
						DataRow[] drSel = oDs.Tables[0].Select("APR_REQ_CODE = '" + oTools.CompileSQL(xtlApprovReqst.Selection[0]["APR_REQ_CODE"].ToString()) + "'");

						if (drSel.Length != 0)
						{
							coDs.Tables[0].Merge(drSel.CopyToDataTable());
						}
					}
				}
                else if (bCallFromDocSearch)
                {
                    // PostEditor pushes a checkbox that is still being edited into the table, so
                    // the CHK=1 filter sees the latest click.
                    xtlApprovReqst.PostEditor();
                    oDs.Tables[0].AcceptChanges();
                    DataRow[] drSel = oDs.Tables[0].Select("CHK=1");
                    if (drSel.Length != 0)
                    {
                        coDs.Tables[0].Merge(drSel.CopyToDataTable());
                    }
                    else if(!bFromSelectClick)
                    {
                    }
                }
				else
				{
					// With nothing highlighted it returns without hiding, so the form stays open
					// and coDs stays empty.
					if (xtlApprovReqst.Selection.Count == 0)
					{

						return;
					}

					foreach (TreeListNode tlnSelectedNode in xtlApprovReqst.Selection)
					{
						oRow[0] = tlnSelectedNode["APR_REQ_CODE"].ToString();
						// Nodes whose code isn't found in oDs are skipped; the others are copied
						// with ImportRow.
						DataRow eachrow = oDs.Tables[0].Rows.Find(oRow);
                        if (eachrow == null)
						{
						}
						else
							coDs.Tables[0].ImportRow(eachrow);
					}
				}
					
				coDs.AcceptChanges();
				// Hiding hands control back to the caller, who reads coDs.
				this.Hide();
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
				}
				catch
				{ }
			}
		}
		#endregion
		#endregion

		#region [Event Handling]

		#region [frmSearchApprReq_Load]
		private void frmSearchApprReq_Load(object sender, System.EventArgs e)
		{
			try
			{
				oTools.Msg();
				Cursor.Current = Cursors.Default;
				// Localization runs before the search so the form's texts are set before data
				// loads.
				oTools.Localize(this, Shared.Enumerators.FormID.SEARCH_APPR_REQ_FRM);
				this.SearchApprReqst();
				Shared.CWEIManager oCWEIManager = null;
				object oParent = null;
				oCWEIManager = new Shared.CWEIManager(ref oTools);
				oParent = this;
				string sKey = String.Empty;
				int iRes;
				// Initialise receives the running assembly's module name, this form's name and the
				// form itself as parent.
				iRes = oCWEIManager.Initialise((System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name), (this.Name), ref oParent, ref sKey);
			}
			catch
			{ }
		}
		#endregion

		#region [btnSelect_Click]
		/// <summary>
		/// on click Selects the approval requests and hides the form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			try
			{
				// At least one highlighted row is required even in multi-check mode; the warning
				// text comes from message M_2753.
				if (xtlApprovReqst.Selection.Count == 0)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_2753"), 1500014, false), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
					return;
				}
				SelectedApprreqst();
			}
			catch (Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, "", this.Name, "Search");
				}
				catch
				{ }
			}
		}
		#endregion

		#region [xtlApprovReqst_MouseUp]
		/// <summary>
		/// Selects the record and hides the form when double-clicked on the record
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void xtlApprovReqst_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// The click count of 2 comes from the saved MouseDown arguments, so a double-click
				// only counts when it lands on a cell.
				Point pt = new Point(oMEA.X, oMEA.Y);
				TreeListHitInfo hi = xtlApprovReqst.CalcHitInfo(pt);
				if (hi.HitInfoType == HitInfoType.Cell && oMEA.Clicks == 2)
				{
				
					if (xtlApprovReqst.Selection.Count > 0)
					{
						try
						{
							coDs = oDs.Clone();
							// Checked rows win; when none are checked, the highlighted row is
							// used. The form hides only if coDs received at least one row,
							// otherwise it stays open.
							if (bForMultySearch)
							{
								DataRow[] drMulti = oDs.Tables[0].Select("CHK=1");
								if (drMulti != null && drMulti.Length != 0)
								{
									coDs.Tables[0].Merge(drMulti.CopyToDataTable());
								}
								else
								{
									drMulti = oDs.Tables[0].Select("APR_REQ_CODE='" + oTools.CompileSQL(xtlApprovReqst.Selection[0]["APR_REQ_CODE"].ToString()) + "'");
									if (drMulti != null && drMulti.Length != 0)
									{
										coDs.Tables[0].Merge(drMulti.CopyToDataTable());
									}
								}
								if (coDs != null && coDs.Tables.Count > 0 && coDs.Tables[0].Rows.Count > 0)
								{
									coDs.AcceptChanges();
									this.Hide();
								}
								return;
							}
							// Single-row path: copies just the first highlighted row, then hides
							// even if no match was found.
							DataRow[] drSel = oDs.Tables[0].Select("APR_REQ_CODE='" + oTools.CompileSQL(xtlApprovReqst.Selection[0]["APR_REQ_CODE"].ToString()) + "'");
							if (drSel != null && drSel.Length != 0)
							{
								coDs.Tables[0].Merge(drSel.CopyToDataTable());
							}
							coDs.AcceptChanges();
							this.Hide();
						}

						catch (Exception err1)
						{
							MessageBox.Show(err1.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
							try
							{
								oTools.ErrorLog(err1.ToString(), err1.Message, "", this.Name, "Search");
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
		#endregion

		#region [xtlApprovReqst_MouseDown]
		/// <summary>
		/// Gets the mouse down co-ordinates in a private variable
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void xtlApprovReqst_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// save the mouse event args in a private variable
			oMEA = e;
		}
		#endregion

		#region [btnExit_Click]
		/// <summary>
		/// On click Closes the form without selecting any approval request
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// Close raises FormClosing, which turns it into a hide and keeps coDs as it was.
			this.Close();
		}
		#endregion

		#region [frmSearchApprReq_FormClosing]
		/// <summary>
		/// Hides the form instead of closing it
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmSearchApprReq_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing by the user is cancelled and the form is hidden, so the instance, its loaded
			// data and coDs survive for the caller to reuse. This also applies to the Exit button,
			// which calls Close. Application exit and system shutdown are let through.
			if (e.CloseReason == CloseReason.UserClosing || e.CloseReason == CloseReason.None)
			{
				// Cancelling keeps the instance alive; Hide gives the caller control back.
				e.Cancel = true;
				this.Hide();
			}
		}
		#endregion
        #endregion

        private void chkSelect_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkSelect_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // 1 and 0 match the ValueChecked and ValueUnchecked values of rpiChk, so every
                // row's CHK is set to the box's state.
                int iCtl = 0;
                if (chkSelect.CheckState == CheckState.Checked)
                    iCtl = 1;

                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    // Without a CHK column there is nothing to toggle.
                    if (!oDs.Tables[0].Columns.Contains("CHK"))
                        return;
                    for (int i = 0; i < oDs.Tables[0].Rows.Count; i++)
                    {
                        oDs.Tables[0].Rows[i]["CHK"] = iCtl;
                    }
                    // The changes are accepted at once, the same as after a single checkbox edit.
                    oDs.Tables[0].AcceptChanges();
                }
            }
            catch (Exception err)
            {
            }
        }

        private void rpiChk_EditValueChanged(object sender, EventArgs e)
        {
            // The handler is detached so setting chkSelect below doesn't push that state back onto
            // every row; unchecking one row must clear only the box, not the other rows. The
            // finally block attaches it again.
            chkSelect.CheckStateChanged -= chkSelect_CheckStateChanged;
            try
            {
                try
                {
                    xtlApprovReqst.PostEditor();
                    oDs.Tables[0].AcceptChanges();
                    if (oDs.Tables[0].Rows.Count > 0)
                    {
                        // The box shows checked only when no row has CHK=0, e.g. three rows all at
                        // 1; one row at 0 clears it.
                        if (oDs.Tables[0].Select("CHK=0").Length > 0)
                        {
                            chkSelect.CheckState = CheckState.Unchecked;
                        }
                        else
                        {
                            chkSelect.CheckState = CheckState.Checked;
                        }
                    }
                }
                catch (Exception err)
                {
                }
            }
            finally
            {
                chkSelect.CheckStateChanged += new System.EventHandler(chkSelect_CheckStateChanged);
            }
        }

        private void xtlApprovReqst_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }
	}
}
