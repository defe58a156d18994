/*
 * Shows the summary rows of one WBS as a parent-child tree, lets the user narrow them by a text
 * prefix on code or description, and copies the focused row into the public oDsWBS dataset before
 * closing. Load calls SearchWBSCode only when the id given to the second constructor is positive,
 * then binds the tree to oDs. Search, Look For typing and the Search In combo all rewrite the
 * RowFilter of oDs's first table, using the column name kept in sSrchIn. Keys typed in the tree
 * build up in sKeyValue until timer1 hands them to TypeSearching, which moves focus to the next
 * matching top-level node.
 */
namespace Search
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using Shared;
	using WBizLogics;
	using System.Data.SqlClient;
	using System.Collections;

	/// <summary>
	/// Form for searching and selecting a WBS level code.
	/// </summary>
	public class frmSearchWBSCode : System.Windows.Forms.Form
	{
		#region " Global Declaration "
		Tools oTools;
		DataSet oDs;
		/// <summary>
		/// Stays -1 with the parameterless constructor, so Load skips the query and the tree stays
		/// empty.
		/// </summary>
		int iWBS_id       = -1;
		/// <summary>
		/// Column name used in every RowFilter, either WBS_CODE, TASK_NAME or "None", set by
		/// tSCbSearchIn_SelectedIndexChanged.
		/// </summary>
		string sSrchIn = string.Empty;
		/// <summary>
		/// Last key value pressed in Look For other than Enter, checked when Enter arrives.
		/// </summary>
		int iKeyVal = 0;
		string sKeyValue = string.Empty;
		DataView odtView = new DataView();
		/// <summary>
		/// TypeSearching cycle state: iSearchCnt counts jumps made for the prefix in cStore, cChar
		/// is the prefix being searched, and sArray holds the node indexes already visited.
		/// </summary>
		int iSearchCnt = 0;
		string cStore = string.Empty;
		string cChar = string.Empty;
		ArrayList sArray = new ArrayList();

		/// <summary>
		/// tDiff, dTimeNow and dt time the gap since the last type-search; dt starts at
		/// DateTime.MinValue, so the first tick always searches.
		/// </summary>
		System.TimeSpan tDiff;
		string sTimeNow = string.Empty;
		DateTime dTimeNow = new DateTime();
		DateTime dt = new DateTime();
		#endregion

		#region " Windows Form Designer Declaration "
		/// <summary>
		/// Result read by the caller: after a successful select it holds oDs's schema plus the
		/// focused row.
		/// </summary>
		public System.Data.DataSet oDsWBS = new System.Data.DataSet();
	
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraTreeList.TreeList xtlWBS;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWBSCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcWBSname;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTasktId;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpicheck;
		private System.Windows.Forms.ToolStripButton tSbtnCancel;
		private System.Windows.Forms.ToolStripButton tSbtnClear;
		private System.Windows.Forms.ToolStripButton tSbtnSelect;
		private System.Windows.Forms.ToolStripButton tSbtnSearch;
		private System.Windows.Forms.ToolStripComboBox tSCbSearchIn;
		private System.Windows.Forms.ToolStripLabel tSlblSearchIn;
		private System.Windows.Forms.ToolStripComboBox tScbLookFor;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Timer timer1;

		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		public frmSearchWBSCode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public frmSearchWBSCode(ref Tools roTools, int IWbsId)
		{
			// Tools is stored before InitializeComponent so handlers fired during setup can use
			// it.
			oTools = roTools;
			iWBS_id = IWbsId;
			InitializeComponent();
		}
		#endregion

		#region Form Events Handling

		/// <summary>
		/// Form load event 
		/// load all form controls and data according to development functional specifications
		/// </summary>
		/// <param name="sender">this is object of the event sender</param>
		/// <param name="e">User object of the event sender</param>
		private void frmSearchWBSCode_Load(object sender, System.EventArgs e)
		{
			tSCbSearchIn.SelectedItem = "WBS Code";
			// Forces the SelectedIndexChanged handler to set sSrchIn to WBS_CODE before any
			// filtering.
			tSCbSearchIn.SelectedIndex = 0;
			CWEIManager oCWEI = null;
			object oCWEIObject = null;

			// Only has an effect when Load is rerun from Clear, since nodes exist only after
			// binding.
			if (xtlWBS.Nodes.Count > 0)
				xtlWBS.FocusedNode = xtlWBS.Nodes[0];
		
			try
			{
				// If WBS_ID is available then search and display
				// else do not search for WBS_ID
				// This form is also opened for task's WBS_ID selection
				if (iWBS_id > 0)
				{
					SearchWBSCode();
				}

				xtlWBS.OptionsView.ShowIndicator = false;
				xtlWBS.OptionsView.ShowRoot = true;
				// The tree builds its hierarchy from the flat rows by linking each PARENT_ID to a
				// TASK_ID.
				xtlWBS.KeyFieldName = "TASK_ID";
				xtlWBS.ParentFieldName = "PARENT_ID";
				// Without loaded data the tree is left unbound.
				if (oDs != null && oDs.Tables.Count > 0)
					xtlWBS.DataSource = oDs.Tables[0].DefaultView;

				// Set CWEI Control
				oCWEI = new CWEIManager(ref oTools);
				oCWEIObject = this;
			}
			catch (Exception oExp)
			{
				MessageBox.Show(oExp.Message, oTools != null ? oTools.ApplicationName : this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// method to get all list of WBS codes
		/// </summary>
		public void SearchWBSCode()
		{
			int iRetVal = -1;
			string sErrMsg = string.Empty;
			string[] sSql = new string[1];

			try
			{
				// SQl statement to get WBS Code details
				sSql[0] = "*,SELECT TASK_ID , TASK_NAME,PARENT_ID, WBS_CODE FROM WBS_DETAILS WHERE WBS_ID = " + iWBS_id.ToString()+" AND IS_SUMMARY = 1";

				// For getting records through transaction 
				iRetVal = oTools.GetData(oTools.Native,sSql, ref oDs, ref sErrMsg);

				// GetData must return 1 for success; any other value is turned into an exception
				// carrying its error text, which the catch shows.
				if(iRetVal!=1)
					throw(new Exception(sErrMsg));
			}
			catch(Exception oExp)
			{
				MessageBox.Show(oExp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		/// <summary>
		/// Method to display selected WBS code
		/// </summary>
		private void SelectWBSCode()
		{
			// The selection must be non-empty, but the row copied below comes from the focused
			// node.
			if (xtlWBS.Selection.Count == 0)
			{
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_2753"),oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				return;
			}
			else
			{
				// Clone copies only the tables and columns, so oDsWBS starts empty with matching
				// schema.
				oDsWBS = oDs.Clone();
				
				xtlWBS.PostEditor();
				
				if (oDs != null && oDs.Tables.Count > 0 
					&& oDs.Tables[0].Rows.Count > 0)
				{
					oDs.Tables[0].AcceptChanges();
					int iVal = 0;


					// A TASK_ID that does not parse leaves iVal at 0, e.g. focused TASK_ID 42
					// gives the filter "TASK_ID=42".
					int.TryParse(xtlWBS.FocusedNode["TASK_ID"].ToString(), out iVal);

					DataRow[] oDrArr = oDs.Tables[0].Select("TASK_ID=" + iVal.ToString());

					if (oDrArr.Length > 0)
					{
						// Matching rows are merged into the cloned table, so the caller gets them
						// under the same schema.
						DataTable oDt = oDrArr.CopyToDataTable();
						oDsWBS.Tables[0].Merge(oDt);
					}
				}


				// The form closes whether or not a row was found.
				Close();
			}
		}

		/// <summary>
		/// Method save the search key values 
		/// This method saves the combo box contents to XML
		/// </summary>
		private void SaveWBSCodeXML()
		{
			// Empty search text is never saved; errors from saving are ignored.
			if (tScbLookFor.Text != "")
			{
				try
				{
					CommomSearch oCommomSearch = new CommomSearch(ref oTools);
					oCommomSearch.SaveSearchCombo(tScbLookFor, CommomSearch.SearhModule.WBSTask);
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Walks the tree's top-level Nodes collection only and stops at the first unvisited node
		/// whose text starts with cChar, setting focus there.
		/// </summary>
		private void TypeSearching(ref DevExpress.XtraTreeList.TreeList xtlAvailableChecks, string sField)
		{
			string sData = string.Empty;
			DataTable oDt = oDs.Tables[0].Copy();
			
			odtView = oDt.DefaultView;
			int iLoc = 0;
			int iFld = 0;
			try
			{
				if (sField == "TASK_NAME")
				{
					// Node cell index follows the tree column order: WBS_CODE is column 0,
					// TASK_NAME column 1.
					iFld = 1;
				}
				else
					if (sField == "WBS_CODE")
				{
					iFld = 0;
				}

				foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oTreeNode in xtlAvailableChecks.Nodes)
				{
					sData = oTreeNode[iFld].ToString().ToUpper();

					// Filtering the copy counts how many rows start with the prefix; with none,
					// the walk stops.
					odtView.RowFilter = " " + sField+ " LIKE '" + oTools.CompileSQL(cChar) + "%' ";


					if (odtView.Count == 0) { break; }

					// Restarts the cycle once every match has been visited or the prefix changed.
					// Example: three rows start with "A"; after three jumps iSearchCnt is 3,
					// sArray is cleared and the next "A" goes back to the first match.
					if (iSearchCnt >= odtView.Count || cStore != cChar)
					{
						iSearchCnt = 0;
						sArray.Clear();
					}

					if (sData.StartsWith(cChar.ToUpper()))
					{

						// Skipping visited indexes makes repeated typing of the same prefix step
						// to the next match.
						if (sArray.Contains(xtlAvailableChecks.Nodes.IndexOf(oTreeNode)) == false)
						{
							iSearchCnt = iSearchCnt + 1;
							xtlAvailableChecks.SetFocusedNode(oTreeNode);
							iLoc = xtlAvailableChecks.Nodes.IndexOf(oTreeNode);

							sArray.Add(iLoc);
							
							cStore = cChar;
							break;
							
						}
					}

				}

				
			}
			catch (Exception soe)
			{
				// A failure while logging is swallowed.
				try
				{
					oTools.ErrorLog(soe.ToString(), soe.Message, String.Empty, this.Name, "Search");
				}
				catch
				{ }
			}

		}

		/// <summary>
		/// This method raises wher user clicks Select button
		/// </summary>
		/// <param name="sender">this is object of the event sender</param>
		/// <param name="e">User object of the event sender</param>
		private void tSbtnSelect_Click(object sender, System.EventArgs e)
		{
			SelectWBSCode();
		}

		private void xtlWBS_DoubleClick(object sender, EventArgs e)
		{
			SelectWBSCode();
		}
		/// <summary>
		/// This method raises when user clicks Search Button
		/// </summary>
		/// <param name="sender">this is object of the event sender</param>
		/// <param name="e">User object of the event sender</param>
		private void tSbtnSearch_Click(object sender, System.EventArgs e)
		{
			
			// To search the WBS Code and WBS code name
			try
			{
				if (tScbLookFor.Text != "")
				{
					// Prefix match on the chosen column; the text goes through
					// CAccessGateway.CompileSQL before being quoted into the filter.
					oDs.Tables[0].DefaultView.RowFilter  = " " + sSrchIn + " LIKE '" + CAccessGateway.CompileSQL(tScbLookFor.Text) + "%' ";
					// Search text is saved only after the filter was applied without error.
					SaveWBSCodeXML();
				}
			}
			catch(Exception oExp)
			{
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1884"), oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Information);
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, String.Empty, this.Name, "Search");
				}
				catch
				{}
			}
		}

		/// <summary>
		/// This method invokes when the serach text box text has been changed
		/// used for filtering the records
		/// </summary>
		/// <param name="sender">this is object of the event sender</param>
		/// <param name="e">User object of the event sender</param>
		private void tScbLookFor_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Applies the same prefix filter on every text change, so results narrow while
				// typing.
				oDs.Tables[0].DefaultView.RowFilter  = " " + sSrchIn + " LIKE '" + CAccessGateway.CompileSQL(tScbLookFor.Text) + "%' ";
			}
			catch (Exception oExp)
			{
				MessageBox.Show(WMsg.MsgManager.GetMessage("M_1884"), oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, String.Empty, this.Name, "Search");
				}
				catch
				{}
			}
		}



		private void tScbLookFor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// When user press enter then search will be called

			if (xtlWBS.Nodes.Count <= 0) { return; }

			// Enter itself is not stored, so iKeyVal holds the key pressed just before it.
			if (e.KeyValue != 13) { iKeyVal = e.KeyValue; }

			if (e.KeyCode == Keys.Return)
			{
				// With 219 as the previous key, a message is shown and nothing is selected.
				if (iKeyVal == 219)
				{
					MessageBox.Show(WMsg.MsgManager.GetMessage("M_2130"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				else
				{
					try
					{
						// Select runs before the search text is saved; both run on Enter.
						SelectWBSCode();
						SaveWBSCodeXML();

						return;
					}
					catch
					{ }
				}
			}
		}


		/// <summary>
		///This method invokes when combo box selected index changed 
		/// used for validating data on select change
		/// </summary>
		/// <param name="sender">this is object of the event sender</param>
		/// <param name="e">User object of the event sender</param>
		private void tSCbSearchIn_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Maps the displayed choice to a column name; any other text gives "None".
			sSrchIn = tSCbSearchIn.Text == "WBS Code" ? "WBS_CODE" : tSCbSearchIn.Text == "WBS Description" ? "TASK_NAME" : "None";
			if (xtlWBS.Nodes.Count > 0)
			{
				try
				{
					// Replaces any prefix filter with one that keeps every row whose value differs
					// from '-999'.
					oDs.Tables[0].DefaultView.RowFilter  = " " + sSrchIn + "<>'-999' ";
				}
				catch{}
			}
		}

		/// <summary>
		/// This method raises wher user clicks Clear button
		/// </summary>
		/// <param name="sender">this is object of the event sender</param>
		/// <param name="e">User object of the event sender</param>
		private void tSbtnClear_Click(object sender, System.EventArgs e)
		{
			// Clearing the text fires TextChanged first; rerunning Load then queries and binds
			// again.
			tScbLookFor.Text  = "";
			frmSearchWBSCode_Load(sender,e);
		}

		/// <summary>
		/// This method raises when user types a key in the tree list
		/// </summary>
		/// <param name="sender">this is object of the event sender</param>
		/// <param name="e">User object of the event sender</param>

		private void xtlWBS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (xtlWBS.Nodes.Count <= 0) { return; }

			// Keys are appended and the timer is restarted, so quick presses form one prefix.
			sKeyValue = sKeyValue + e.KeyChar.ToString();	
			timer1.Start();
		}

		#endregion

		/// <summary>
		/// Runs every timer interval while started, but searches only once at least one second has
		/// passed since dt.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			sTimeNow = DateTime.Now.TimeOfDay.ToString();
			// The time-of-day string parses as today's date at that time, so tDiff is measured
			// from the previous search.
			dTimeNow = Convert.ToDateTime(sTimeNow);
			tDiff = dTimeNow - dt;

			// Example: keys "1" and "2" typed within a second of the last search keep building up
			// until that second passes, then "12" is searched.
			if (tDiff.TotalSeconds >= 1)
			{
				timer1.Stop();
				cChar = sKeyValue;
				
				TypeSearching(ref xtlWBS, this.sSrchIn);
				
				sKeyValue = "";
				// Resetting dt starts the next one-second gap from this search.
				dt = DateTime.Now;
				dTimeNow = dt;
			}
		}

		private void xtlWBS_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Enter in the tree selects the focused node, like a double-click.
				if(e.KeyCode == Keys.Return)
				{
					SelectWBSCode();
				}
			}
			catch(Exception oExp)
			{
				try
				{
					oTools.ErrorLog(oExp.ToString(), oExp.Message, String.Empty, this.Name, "Search");
				}
				catch
				{}
			}
		}

		/// <summary>
		/// Closing here leaves oDsWBS untouched.
		/// </summary>
		private void tSbtnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		#region " Windows Form Designer generated code "

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: a docked tree with WBS Code and WBS Description columns, a toolstrip
		/// for Look For, Search In and buttons, and two hidden buttons.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchWBSCode));
            this.panel1 = new System.Windows.Forms.Panel();
            this.xtlWBS = new DevExpress.XtraTreeList.TreeList();
            this.tlcWBSCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcWBSname = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTasktId = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpicheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tSbtnCancel = new System.Windows.Forms.ToolStripButton();
            this.tSbtnClear = new System.Windows.Forms.ToolStripButton();
            this.tSbtnSelect = new System.Windows.Forms.ToolStripButton();
            this.tSbtnSearch = new System.Windows.Forms.ToolStripButton();
            this.tSCbSearchIn = new System.Windows.Forms.ToolStripComboBox();
            this.tSlblSearchIn = new System.Windows.Forms.ToolStripLabel();
            this.tScbLookFor = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlWBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpicheck)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.xtlWBS);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 425);
            this.panel1.TabIndex = 17;
            // 
            // xtlWBS
            // 
            this.xtlWBS.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcWBSCode,
            this.tlcWBSname,
            this.tlcTasktId});
            this.xtlWBS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtlWBS.Location = new System.Drawing.Point(0, 0);
            this.xtlWBS.Name = "xtlWBS";
            this.xtlWBS.OptionsMenu.EnableColumnMenu = false;
            this.xtlWBS.OptionsMenu.EnableFooterMenu = false;
            this.xtlWBS.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlWBS.OptionsView.ShowFocusedFrame = false;
            this.xtlWBS.OptionsView.ShowRoot = false;
            this.xtlWBS.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpicheck});
            this.xtlWBS.Size = new System.Drawing.Size(684, 425);
            this.xtlWBS.TabIndex = 7;
            this.xtlWBS.DoubleClick += new System.EventHandler(this.xtlWBS_DoubleClick);
            this.xtlWBS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.xtlWBS_KeyDown);
            this.xtlWBS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.xtlWBS_KeyPress);
            // 
            // tlcWBSCode
            // 
            this.tlcWBSCode.Caption = "WBS Code";
            this.tlcWBSCode.FieldName = "WBS_CODE";
            this.tlcWBSCode.Name = "tlcWBSCode";
            this.tlcWBSCode.OptionsColumn.AllowEdit = false;
            this.tlcWBSCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcWBSCode.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcWBSCode.Visible = true;
            this.tlcWBSCode.VisibleIndex = 0;
            this.tlcWBSCode.Width = 119;
            // 
            // tlcWBSname
            // 
            this.tlcWBSname.Caption = "WBS Description";
            this.tlcWBSname.FieldName = "TASK_NAME";
            this.tlcWBSname.Name = "tlcWBSname";
            this.tlcWBSname.OptionsColumn.AllowEdit = false;
            this.tlcWBSname.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcWBSname.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcWBSname.Visible = true;
            this.tlcWBSname.VisibleIndex = 1;
            this.tlcWBSname.Width = 234;
            // 
            // tlcTasktId
            // 
            this.tlcTasktId.Caption = "Task Id";
            this.tlcTasktId.FieldName = "TASK_ID";
            this.tlcTasktId.Name = "tlcTasktId";
            this.tlcTasktId.OptionsColumn.AllowEdit = false;
            this.tlcTasktId.OptionsColumn.AllowMove = false;
            this.tlcTasktId.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTasktId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpicheck
            // 
            this.rpicheck.AutoHeight = false;
            this.rpicheck.Name = "rpicheck";
            this.rpicheck.ValueChecked = 1;
            this.rpicheck.ValueUnchecked = 0;
            // 
            // tSbtnCancel
            // 
            this.tSbtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("tSbtnCancel.Image")));
            this.tSbtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSbtnCancel.Name = "tSbtnCancel";
            this.tSbtnCancel.Size = new System.Drawing.Size(56, 22);
            this.tSbtnCancel.Text = "&Close";
            this.tSbtnCancel.Click += new System.EventHandler(this.tSbtnCancel_Click);
            // 
            // tSbtnClear
            // 
            this.tSbtnClear.Image = ((System.Drawing.Image)(resources.GetObject("tSbtnClear.Image")));
            this.tSbtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSbtnClear.Name = "tSbtnClear";
            this.tSbtnClear.Size = new System.Drawing.Size(54, 22);
            this.tSbtnClear.Text = "C&lear";
            this.tSbtnClear.Click += new System.EventHandler(this.tSbtnClear_Click);
            // 
            // tSbtnSelect
            // 
            this.tSbtnSelect.Image = ((System.Drawing.Image)(resources.GetObject("tSbtnSelect.Image")));
            this.tSbtnSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSbtnSelect.Name = "tSbtnSelect";
            this.tSbtnSelect.Size = new System.Drawing.Size(58, 22);
            this.tSbtnSelect.Text = "Selec&t";
            this.tSbtnSelect.Click += new System.EventHandler(this.tSbtnSelect_Click);
            // 
            // tSbtnSearch
            // 
            this.tSbtnSearch.Image = ((System.Drawing.Image)(resources.GetObject("tSbtnSearch.Image")));
            this.tSbtnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSbtnSearch.Name = "tSbtnSearch";
            this.tSbtnSearch.Size = new System.Drawing.Size(62, 22);
            this.tSbtnSearch.Text = "&Search";
            this.tSbtnSearch.Click += new System.EventHandler(this.tSbtnSearch_Click);
            // 
            // tSCbSearchIn
            // 
            this.tSCbSearchIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tSCbSearchIn.Items.AddRange(new object[] {
            "WBS Code",
            "WBS Description"});
            this.tSCbSearchIn.Name = "tSCbSearchIn";
            this.tSCbSearchIn.Size = new System.Drawing.Size(110, 25);
            this.tSCbSearchIn.SelectedIndexChanged += new System.EventHandler(this.tSCbSearchIn_SelectedIndexChanged);
            // 
            // tSlblSearchIn
            // 
            this.tSlblSearchIn.Name = "tSlblSearchIn";
            this.tSlblSearchIn.Size = new System.Drawing.Size(55, 22);
            this.tSlblSearchIn.Text = "S&earch In";
            // 
            // tScbLookFor
            // 
            this.tScbLookFor.Name = "tScbLookFor";
            this.tScbLookFor.Size = new System.Drawing.Size(100, 25);
            this.tScbLookFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tScbLookFor_KeyDown);
            this.tScbLookFor.TextChanged += new System.EventHandler(this.tScbLookFor_TextChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(53, 22);
            this.toolStripLabel1.Text = "Look For";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tScbLookFor,
            this.tSlblSearchIn,
            this.tSCbSearchIn,
            this.tSbtnSearch,
            this.tSbtnSelect,
            this.tSbtnClear,
            this.tSbtnCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(684, 25);
            this.toolStrip1.TabIndex = 16;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSelect
            // 
            this.btnSelect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSelect.Location = new System.Drawing.Point(7, 352);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(50, 18);
            this.btnSelect.TabIndex = 14;
            this.btnSelect.Text = "Selec&t";
            this.btnSelect.Visible = false;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(63, 352);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(50, 18);
            this.btnExit.TabIndex = 15;
            this.btnExit.Text = "&Cancel";
            this.btnExit.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmSearchWBSCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchWBSCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Parent WBS Level Code";
            this.Load += new System.EventHandler(this.frmSearchWBSCode_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtlWBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpicheck)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
