/*
 * Searches check list items by description through the shared Tools data layer and lists the
 * matches in a multi-select tree, then returns the chosen rows to the caller in the public coDs
 * data set. Loading the form creates both data sets and runs a first search. The Search button,
 * Enter in the description box and Clear all run SearchCheckList again, which binds oDs to the
 * tree each time. Select, or a double click on a cell, copies the selected rows of oDs into a
 * fresh clone held in coDs and hides the form, so the caller can still read coDs. Pass the Tools
 * instance through the ref constructor before showing the form, because Load and every search call
 * it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Shared;
using WMsg;

namespace Search
{
	/// <summary>
	/// Search form for check list items.
	/// </summary>
	/// 
	public class _frmCheckListSearch : System.Windows.Forms.Form
	{
		//Local variable declaration
		private Tools oTools;
		/// <summary>
		/// Holds the arguments of the last MouseDown, so the MouseUp handler can hit-test that
		/// point and read its click count.
		/// </summary>
		MouseEventArgs oMEA;
		/// <summary>
		/// Holds the result of the latest search; its first table is bound to the tree, and
		/// selected rows are looked up in it by ID.
		/// </summary>
		DataSet oDs;
		/// <summary>
		/// Returned to the caller: a clone of oDs that holds only the rows the user picked.
		/// </summary>
		public DataSet coDs;

		private DevExpress.XtraTreeList.TreeList xtlCheckListItems;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCheckList;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCHKL_ID;
		private System.Windows.Forms.GroupBox gbxDetails;
		private System.Windows.Forms.TextBox txtItemDescr;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStrip TS_CheckList;
		private System.Windows.Forms.ToolStripButton tsbtnSearch;
		private System.Windows.Forms.ToolStripButton tsbtnSelect;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton tsbtnClear;
		private System.Windows.Forms.ToolStripButton tsbtnCancel;
		private System.Windows.Forms.Panel pnlBasic;
		private System.Windows.Forms.Panel pnlChangeReasonDetails;
		#region Private Mehtods

		/// <summary>
		/// Method		: SearchCheckList
		/// Purpose		: Populate the check list tree with matching items.
		/// Arguments	: None
		/// Note(s)		: None
		/// </summary>
		private void SearchCheckList()
		{
			int nRetVal = -1;
			string sErrMsg = "";
			string[] sQuery = new string[1];
			oTools.Msg("Searching...");
			Cursor.Current = Cursors.WaitCursor;

			// If the description box is not empty, a prefix filter is appended to the query, so
			// typing "Fire" matches descriptions that start with "Fire". The input goes through
			// CompileSQL before it is placed in the string.
			sQuery[0] = "*, SELECT ID, DESCR FROM CHKL_ITEMS Where DESCR <> '!@#$%^&'";
			// Only SQL Server and Oracle add the filter; for any other DB_Type the base query runs
			// unfiltered.
			if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.SQL_Server)
			{
				if (!this.txtItemDescr.Text.ToString().Trim().Equals(""))
					sQuery[0] += "And DESCR like  N'" + oTools.CompileSQL(this.txtItemDescr.Text.ToString()) + "%' ";  
			}	
			else if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.ORACLE)
			{
				// Oracle upper-cases both the column and the input, so the match ignores case.
				if (!this.txtItemDescr.Text.ToString().Trim().Equals(""))
					sQuery[0] += "And UPPER(DESCR) like  N'" + oTools.CompileSQL(this.txtItemDescr.Text.ToString().ToUpper()) + "%' ";
			}
			try
			{
				//Get the data using the query
				nRetVal = oTools.GetData(oTools.Native,sQuery, ref oDs, ref sErrMsg);
				// Only a return of 1 from GetData counts as success; any other value shows sErrMsg
				// in a warning.
				if (nRetVal == 1)
				{
					// An empty result disables Select. A non-empty result does not re-enable it
					// here; that is left to the selection-changed handler.
					if (oDs.Tables[0].Rows.Count == 0)
					{
						this.tsbtnSelect.Enabled = false;
					}

				
					// The ID primary key is what lets the selection code find rows with Rows.Find.
					oDs.Tables[0].PrimaryKey = new DataColumn[] {oDs.Tables[0].Columns["ID"] };

					this.xtlCheckListItems.KeyFieldName = "Id";
					this.xtlCheckListItems.DataSource = oDs.Tables[0];

					// Selecting the first node gives the user a default choice after each search.
					if (this.xtlCheckListItems.Nodes.Count > 0)
					{
						this.xtlCheckListItems.Nodes.FirstNode.Selected = true;
					} 
				}
				else
				{
					MessageBox.Show(sErrMsg,oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				try
				{
					oTools.ErrorLog(err.ToString(),err.Message,"",this.Name,"Search");
				} 
				catch{}
			}

			// The status message and cursor are reset whether the search succeeded or failed.
			oTools.Msg();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Copies the row behind each selected node from oDs into coDs and then hides the form. A
		/// node whose ID has no matching row is skipped.
		/// </summary>
		private void SelectCheckList()
		{
			
			object[] oCol = new object[1];

			try
			{
				if (xtlCheckListItems.Selection.Count == 0) return;
				
				// Clone copies only the schema, so coDs starts empty and rows from an earlier
				// selection are dropped.
				coDs = oDs.Clone();

				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oNode in xtlCheckListItems.Selection)
				{
					oCol[0] = oNode["ID"].ToString();
					DataRow oRow = oDs.Tables[0].Rows.Find(oCol);
					if(oRow == null) continue;

					if (coDs.Tables[0] != null)
						coDs.Tables[0].ImportRow(oRow);
				}
				
				// AcceptChanges marks the imported rows as unchanged before the caller reads them.
				coDs.AcceptChanges();
				
				// Hiding instead of closing keeps the form and coDs available to the owner.
				this.Hide();	
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				try
				{
					oTools.ErrorLog(err.ToString(),err.Message,"",this.Name,"Search");
				} 
				catch{}
			}
		}//End Selcct
		private void tsbtnSearch_Click_1(object sender, EventArgs e)
		{
			try
			{
				SearchCheckList();	
				
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try 
				{
					oTools.ErrorLog(err.ToString(),err.Message,"",this.Name,"Search");
				}
				catch{}
			}
		}

		#endregion

		private System.ComponentModel.IContainer components = null;

		public _frmCheckListSearch()
		{
			InitializeComponent();
		}
		/// <summary>
		/// This constructor is the one that sets oTools; Load and the search depend on it.
		/// </summary>
		public _frmCheckListSearch(ref Tools roTools) 
		{
			InitializeComponent();
			oTools = roTools;
		}

		/// <summary>
		/// Mehtod		: Trap_KeyDown
		/// Purpose		: Catch when enter key is pressed.
		/// Arguments	: sender, KeyEventArgs e
		/// </summary>
		/// <param name="sender">sender name </param>
		/// <param name="e">Key Event</param>
		private void Trap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{
			try
			{
				// Pressing Enter in the description box runs the search, and any error is
				// swallowed.
				if(e.KeyCode == Keys.Return)
				{
					SearchCheckList();
				}
			}
			catch{}
		}

		private void frmCheckListSearch_Load(object sender, EventArgs e)
		{
			oTools.Localize(this, Enumerators.FormID.SearchCheckList);

			oDs = new DataSet();
			coDs = new DataSet();

			// Select stays disabled until the tree reports a selection or focus change.
			this.tsbtnSelect.Enabled = false;

			try
			{
				SearchCheckList();
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try 
				{
					oTools.ErrorLog(err.ToString(),err.Message,"",this.Name,"Search");
				}
				catch{}
			}
			oTools.Msg();
			Cursor.Current = Cursors.Default;
		}
		private void tsbtnSelect_Click_1(object sender, EventArgs e)
		{
			try
			{
				// With no nodes selected, a localized message is shown instead of selecting.
				if (xtlCheckListItems.Selection.Count == 0)
				{
					MessageBox.Show(oTools.GetMessage(MsgManager.GetMessage("M_7717"), 1500004, false),oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}

				SelectCheckList();
				
				
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try 
				{
					oTools.ErrorLog(err.ToString(),err.Message,"",this.Name,"Search");
				}
				catch{}
			}
		}

		private void xtlCheckListItems_Click_1(object sender, EventArgs e)
		{
			xtlCheckListItems_SelectionChanged(sender, e);
		}
		private void tsbtnCancel_Click_1(object sender, EventArgs e)
		{
			Close();
		}
		private void frmCheckListSearch_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing by the user is cancelled and the form only hidden, so it is not disposed this
			// way; the owner must dispose it.
			if (e.CloseReason != CloseReason.UserClosing) return;
			e.Cancel = true; 
			this.Hide();
		}
		private void tsbtnClear_Click_1(object sender, EventArgs e)
		{
			try
			{
				// Clearing the text before searching makes the new search list every item.
				this.txtItemDescr.Text = "";
				this.xtlCheckListItems.Nodes.Clear(); 
				SearchCheckList();	
			}
			catch
			{
			}
		}

		private void xtlCheckListItems_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			xtlCheckListItems_SelectionChanged(sender, e);
		}

		private void xtlCheckListItems_SelectionChanged(object sender, EventArgs e)
		{
			try
			{
				// Select is enabled whenever the tree has any node or any selection; it is
				// disabled only on load and after an empty search.
				if (xtlCheckListItems.Nodes.Count > 0 || xtlCheckListItems.Selection.Count > 0) 
					{
						xtlCheckListItems.Refresh();
						tsbtnSelect.Enabled = true; 
					}

			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				try 
				{
					oTools.ErrorLog(err.ToString(),err.Message,"",this.Name,"Search");
				}
				catch{}
			}
		}

		private void xtlCheckListItems_MouseUp(object sender, MouseEventArgs e)
		{
			try
			{
				// Uses the position and click count saved by MouseDown, not this event's own
				// arguments.
				Point pt=new Point(oMEA.X, oMEA.Y);
				DevExpress.XtraTreeList.TreeListHitInfo hit =xtlCheckListItems.CalcHitInfo(pt);

				// Only a second click landing on a data cell selects; it does the same copy into
				// coDs and hide as SelectCheckList.
				if (hit.HitInfoType == DevExpress.XtraTreeList.HitInfoType.Cell && oMEA.Clicks == 2) 
				{
					if (xtlCheckListItems.Selection.Count > 0)
					{
						try
						{		
													
							coDs = oDs.Clone();
							foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oNode in xtlCheckListItems.Selection)
							{
								DataRow oRow = oDs.Tables[0].Rows.Find((oNode["ID"]).ToString());
								if(oRow == null) continue;

								coDs.Tables[0].ImportRow(oRow);
							}
							
							coDs.AcceptChanges();
							
							this.Hide();	
						}
						catch(Exception err)
						{
							MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
							try 
							{
								oTools.ErrorLog(err.ToString(),err.Message,"",this.Name,"Search");
							}
							catch{}
							return;
						}

						
					}
				}
			}
			catch{}
		}

		private void xtlCheckListItems_MouseDown(object sender, MouseEventArgs e)
		{
			oMEA = e;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_frmCheckListSearch));
			this.xtlCheckListItems = new DevExpress.XtraTreeList.TreeList();
			this.tlcCheckList = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcCHKL_ID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.gbxDetails = new System.Windows.Forms.GroupBox();
			this.txtItemDescr = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.TS_CheckList = new System.Windows.Forms.ToolStrip();
			this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
			this.pnlBasic = new System.Windows.Forms.Panel();
			this.pnlChangeReasonDetails = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.xtlCheckListItems)).BeginInit();
			this.gbxDetails.SuspendLayout();
			this.TS_CheckList.SuspendLayout();
			this.pnlBasic.SuspendLayout();
			this.pnlChangeReasonDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// xtlCheckListItems
			// 
			this.xtlCheckListItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.tlcCheckList,
			this.tlcCHKL_ID});
			this.xtlCheckListItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtlCheckListItems.Location = new System.Drawing.Point(8, 4);
			this.xtlCheckListItems.Name = "xtlCheckListItems";
			this.xtlCheckListItems.OptionsBehavior.Editable = false;
			this.xtlCheckListItems.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlCheckListItems.OptionsSelection.MultiSelect = true;
			this.xtlCheckListItems.OptionsView.ShowFocusedFrame = false;
			this.xtlCheckListItems.OptionsView.ShowRoot = false;
			this.xtlCheckListItems.Size = new System.Drawing.Size(378, 303);
			this.xtlCheckListItems.TabIndex = 2;
			this.xtlCheckListItems.SelectionChanged += new System.EventHandler(this.xtlCheckListItems_SelectionChanged);
			this.xtlCheckListItems.Click += new System.EventHandler(this.xtlCheckListItems_Click_1);
			this.xtlCheckListItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlCheckListItems_MouseUp);
			this.xtlCheckListItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlCheckListItems_MouseDown);
			this.xtlCheckListItems.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlCheckListItems_AfterFocusNode);
			// 
			// tlcCheckList
			// 
			this.tlcCheckList.Caption = "Checks";
			this.tlcCheckList.FieldName = "DESCR";
			this.tlcCheckList.Name = "tlcCheckList";
			this.tlcCheckList.OptionsColumn.AllowEdit = false;
			this.tlcCheckList.OptionsColumn.ReadOnly = true;
			this.tlcCheckList.VisibleIndex = 0;
			// 
			// tlcCHKL_ID
			// 
			this.tlcCHKL_ID.Caption = "treeListColumn1";
			this.tlcCHKL_ID.FieldName = "CHK_ID";
			this.tlcCHKL_ID.Name = "tlcCHKL_ID";
			// 
			// gbxDetails
			// 
			this.gbxDetails.Controls.Add(this.txtItemDescr);
			this.gbxDetails.Controls.Add(this.label1);
			this.gbxDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbxDetails.Location = new System.Drawing.Point(8, 8);
			this.gbxDetails.Name = "gbxDetails";
			this.gbxDetails.Size = new System.Drawing.Size(378, 58);
			this.gbxDetails.TabIndex = 24;
			this.gbxDetails.TabStop = false;
			// 
			// txtItemDescr
			// 
			this.txtItemDescr.Location = new System.Drawing.Point(116, 19);
			this.txtItemDescr.MaxLength = 64;
			this.txtItemDescr.Name = "txtItemDescr";
			this.txtItemDescr.Size = new System.Drawing.Size(242, 21);
			this.txtItemDescr.TabIndex = 1;
			this.txtItemDescr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trap_KeyDown);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Item Description :";
			// 
			// TS_CheckList
			// 
			this.TS_CheckList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbtnSearch,
			this.tsbtnClear,
			this.tsbtnSelect,
			this.toolStripButton3,
			this.tsbtnCancel});
			this.TS_CheckList.Location = new System.Drawing.Point(0, 0);
			this.TS_CheckList.Name = "TS_CheckList";
			this.TS_CheckList.Size = new System.Drawing.Size(394, 25);
			this.TS_CheckList.TabIndex = 0;
			this.TS_CheckList.TabStop = true;
			// 
			// tsbtnSearch
			// 
			this.tsbtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSearch.Image")));
			this.tsbtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnSearch.Name = "tsbtnSearch";
			this.tsbtnSearch.Size = new System.Drawing.Size(60, 22);
			this.tsbtnSearch.Text = "Searc&h";
			this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click_1);
			// 
			// tsbtnSelect
			// 
			this.tsbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSelect.Image")));
			this.tsbtnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnSelect.Name = "tsbtnSelect";
			this.tsbtnSelect.Size = new System.Drawing.Size(56, 22);
			this.tsbtnSelect.Text = "Selec&t";
			this.tsbtnSelect.Click += new System.EventHandler(this.tsbtnSelect_Click_1);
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
			// tsbtnClear
			// 
			this.tsbtnClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnClear.Image")));
			this.tsbtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnClear.Name = "tsbtnClear";
			this.tsbtnClear.Size = new System.Drawing.Size(52, 22);
			this.tsbtnClear.Text = "C&lear";
			this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click_1);
			// 
			// tsbtnCancel
			// 
			this.tsbtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnCancel.Image")));
			this.tsbtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnCancel.Name = "tsbtnCancel";
			this.tsbtnCancel.Size = new System.Drawing.Size(59, 22);
			this.tsbtnCancel.Text = "&Cancel";
			this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click_1);
			// 
			// pnlBasic
			// 
			this.pnlBasic.Controls.Add(this.gbxDetails);
			this.pnlBasic.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBasic.Location = new System.Drawing.Point(0, 25);
			this.pnlBasic.Name = "pnlBasic";
			this.pnlBasic.Padding = new System.Windows.Forms.Padding(8, 8, 8, 4);
			this.pnlBasic.Size = new System.Drawing.Size(394, 70);
			this.pnlBasic.TabIndex = 55;
			// 
			// pnlChangeReasonDetails
			// 
			this.pnlChangeReasonDetails.Controls.Add(this.xtlCheckListItems);
			this.pnlChangeReasonDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlChangeReasonDetails.Location = new System.Drawing.Point(0, 95);
			this.pnlChangeReasonDetails.Name = "pnlChangeReasonDetails";
			this.pnlChangeReasonDetails.Padding = new System.Windows.Forms.Padding(8, 4, 8, 16);
			this.pnlChangeReasonDetails.Size = new System.Drawing.Size(394, 323);
			this.pnlChangeReasonDetails.TabIndex = 56;
			// 
			// frmCheckListSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(394, 418);
			this.Controls.Add(this.pnlChangeReasonDetails);
			this.Controls.Add(this.pnlBasic);
			this.Controls.Add(this.TS_CheckList);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCheckListSearch";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Check List  Item Search";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCheckListSearch_FormClosing);
			this.Load += new System.EventHandler(this.frmCheckListSearch_Load);
			((System.ComponentModel.ISupportInitialize)(this.xtlCheckListItems)).EndInit();
			this.gbxDetails.ResumeLayout(false);
			this.gbxDetails.PerformLayout();
			this.TS_CheckList.ResumeLayout(false);
			this.TS_CheckList.PerformLayout();
			this.pnlBasic.ResumeLayout(false);
			this.pnlChangeReasonDetails.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
