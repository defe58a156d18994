/*
 * Loads part types from PART_TYPE_MASTER into a tree list, lets the user narrow them by code and
 * description, and hands the chosen rows back through the public coDs. On load, Search and Clear,
 * SearchPartType builds a SQL string for the current database type, runs it through oTools.GetData
 * into oDs and binds that table's DefaultView. Typing in either text box does not query again;
 * DynamicSearch sets a RowFilter on the rows already in oDs. Select, or a double-click on a cell,
 * copies the selected rows into a clone of oDs and hides the form so the caller can read coDs.
 * Almost every path dereferences oTools, so the form has to be built with a constructor that takes
 * Tools.
 */
namespace Search
{
	using System;
	using Shared;
	using WMsg;
	using System.Data;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	/// <summary>
	/// Modal picker form; the caller reads coDs after the form hides itself.
	/// </summary>
	public class frmSearchPartType : System.Windows.Forms.Form
	{
		//Declaring variables
		Shared.Tools oTools;
		/// <summary>
		/// Result of the last database query; the row filter, the primary-key lookups and the clone
		/// into coDs all work on its first table.
		/// </summary>
		private DataSet oDs;
		/// <summary>
		/// Mouse arguments kept by MouseDown so that MouseUp can test the pressed position and
		/// click count.
		/// </summary>
		private MouseEventArgs oMEA;

		/// <summary>
		/// Set only by the four-argument constructor, together with oSearchId and oSearchSelection.
		/// </summary>
		private string sAdditionalWrenchCriteria;			// To get the additional search criteria of Wrench Time.
		private Enumerators.SearchIds oSearchId;
		private Enumerators.SearchSelection oSearchSelection;

		// Public variables
		public DataSet coDs;

		// Controls
		private System.Windows.Forms.ToolStrip TS_Source;
		private System.Windows.Forms.ToolStripButton tsbtnSearch;
		private System.Windows.Forms.ToolStripButton tsbtnClear;
		private System.Windows.Forms.ToolStripButton tsbtnSelect;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripButton tsbtnCancel;
		private System.Windows.Forms.GroupBox gbSrchDCR;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private DevExpress.XtraTreeList.TreeList xtlPartTypeSearch;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPartTypeCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPartTypeDesc;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcIsAssembly;

		/// <summary>
		/// When this is 1, SearchPartType adds IS_ASSEMBLY = 1 to the query; any other value adds
		/// nothing. Set it before the form loads, because Load runs the first query.
		/// </summary>
		public int IsConfigurable
		{
			get
			{
				return iIsConfigurable;
			}
			set
			{
				iIsConfigurable = value;
			}
		}
		/// <summary>
		/// 0 means part types are not restricted to assemblies.
		/// </summary>
		private int iIsConfigurable = 0;

		private System.ComponentModel.IContainer components = null;

		#region Constructors

		public frmSearchPartType()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The Tools instance supplies the database type, the data access, message text and error
		/// logging used throughout the form.
		/// </summary>
		public frmSearchPartType(ref Tools roTools)
		{
			InitializeComponent();
			oTools = roTools;
		}

		/// <summary>
		/// Modified Constructor to get the Additional Search Criteria(eg:WrenchTime Search wil include ManHours Searching as additional)
		/// </summary>
		/// <param name="roTools"></param>
		/// <param name="roSearchId"></param>
		/// <param name="roSearchSelection"></param>
		/// <param name="rsAdditionalWrenchCriteria"></param>
		public frmSearchPartType(ref Tools roTools, Enumerators.SearchIds roSearchId, Enumerators.SearchSelection roSearchSelection, string rsAdditionalWrenchCriteria)
		{
			InitializeComponent();
			oTools = roTools;
			oSearchId = roSearchId;
			oSearchSelection = roSearchSelection;
			sAdditionalWrenchCriteria = rsAdditionalWrenchCriteria;
		}

		#endregion Constructors

		#region Dispose

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose

		#region Windows Form Designer generated code

		/// <summary>
		/// The FieldName of each column must match an alias in the SELECT built by SearchPartType,
		/// or that column binds empty.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchPartType));
			this.TS_Source = new System.Windows.Forms.ToolStrip();
			this.tsbtnSearch = new System.Windows.Forms.ToolStripButton();
			this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
			this.tsbtnSelect = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.tsbtnCancel = new System.Windows.Forms.ToolStripButton();
			this.gbSrchDCR = new System.Windows.Forms.GroupBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.xtlPartTypeSearch = new DevExpress.XtraTreeList.TreeList();
			this.tlcPartTypeCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcPartTypeDesc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcIsAssembly = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.TS_Source.SuspendLayout();
			this.gbSrchDCR.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlPartTypeSearch)).BeginInit();
			this.SuspendLayout();
			// 
			// TS_Source
			// 
			this.TS_Source.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbtnSearch,
			this.tsbtnClear,
			this.tsbtnSelect,
			this.toolStripButton3,
			this.tsbtnCancel});
			resources.ApplyResources(this.TS_Source, "TS_Source");
			this.TS_Source.Name = "TS_Source";
			this.TS_Source.TabStop = true;
			// 
			// tsbtnSearch
			// 
			resources.ApplyResources(this.tsbtnSearch, "tsbtnSearch");
			this.tsbtnSearch.Name = "tsbtnSearch";
			this.tsbtnSearch.Click += new System.EventHandler(this.tsbtnSearch_Click);
			// 
			// tsbtnClear
			// 
			resources.ApplyResources(this.tsbtnClear, "tsbtnClear");
			this.tsbtnClear.Name = "tsbtnClear";
			this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
			// 
			// tsbtnSelect
			// 
			resources.ApplyResources(this.tsbtnSelect, "tsbtnSelect");
			this.tsbtnSelect.Name = "tsbtnSelect";
			this.tsbtnSelect.Click += new System.EventHandler(this.tsbtnSelect_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
			this.toolStripButton3.Name = "toolStripButton3";
			// 
			// tsbtnCancel
			// 
			resources.ApplyResources(this.tsbtnCancel, "tsbtnCancel");
			this.tsbtnCancel.Name = "tsbtnCancel";
			this.tsbtnCancel.Click += new System.EventHandler(this.tsbtnCancel_Click);
			// 
			// gbSrchDCR
			// 
			this.gbSrchDCR.Controls.Add(this.txtName);
			this.gbSrchDCR.Controls.Add(this.txtCode);
			this.gbSrchDCR.Controls.Add(this.label5);
			this.gbSrchDCR.Controls.Add(this.label6);
			resources.ApplyResources(this.gbSrchDCR, "gbSrchDCR");
			this.gbSrchDCR.Name = "gbSrchDCR";
			this.gbSrchDCR.TabStop = false;
			// 
			// txtName
			// 
			resources.ApplyResources(this.txtName, "txtName");
			this.txtName.Name = "txtName";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// txtCode
			// 
			resources.ApplyResources(this.txtCode, "txtCode");
			this.txtCode.Name = "txtCode";
			this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// xtlPartTypeSearch
			// 
			this.xtlPartTypeSearch.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.tlcPartTypeCode,
			this.tlcPartTypeDesc,
			this.tlcIsAssembly});
			resources.ApplyResources(this.xtlPartTypeSearch, "xtlPartTypeSearch");
			this.xtlPartTypeSearch.Name = "xtlPartTypeSearch";
			this.xtlPartTypeSearch.OptionsBehavior.Editable = false;
			this.xtlPartTypeSearch.OptionsMenu.EnableColumnMenu = false;
			this.xtlPartTypeSearch.OptionsMenu.EnableFooterMenu = false;
			this.xtlPartTypeSearch.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlPartTypeSearch.OptionsView.AutoWidth = false;
			this.xtlPartTypeSearch.OptionsView.ShowRoot = false;
			this.xtlPartTypeSearch.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlSourceSearch_AfterFocusNode);
			this.xtlPartTypeSearch.SelectionChanged += new System.EventHandler(this.xtlSourceSearch_SelectionChanged);
			this.xtlPartTypeSearch.Click += new System.EventHandler(this.xtlSourceSearch_Click);
			this.xtlPartTypeSearch.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlSourceSearch_MouseDoubleClick);
			this.xtlPartTypeSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.xtlSourceSearch_MouseDown);
			this.xtlPartTypeSearch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.xtlSourceSearch_MouseUp);
			// 
			// tlcPartTypeCode
			// 
			resources.ApplyResources(this.tlcPartTypeCode, "tlcPartTypeCode");
			this.tlcPartTypeCode.FieldName = "PART_TYPE_CODE";
			this.tlcPartTypeCode.Name = "tlcPartTypeCode";
			this.tlcPartTypeCode.OptionsColumn.AllowMove = false;
			this.tlcPartTypeCode.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcPartTypeCode.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcPartTypeDesc
			// 
			resources.ApplyResources(this.tlcPartTypeDesc, "tlcPartTypeDesc");
			this.tlcPartTypeDesc.FieldName = "PART_TYPE_DESC";
			this.tlcPartTypeDesc.Name = "tlcPartTypeDesc";
			this.tlcPartTypeDesc.OptionsColumn.AllowMove = false;
			this.tlcPartTypeDesc.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcPartTypeDesc.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// tlcIsAssembly
			// 
			resources.ApplyResources(this.tlcIsAssembly, "tlcIsAssembly");
			this.tlcIsAssembly.FieldName = "IS_ASSEMBLY";
			this.tlcIsAssembly.Name = "tlcIsAssembly";
			this.tlcIsAssembly.OptionsColumn.AllowMove = false;
			this.tlcIsAssembly.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcIsAssembly.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// frmSearchPartType
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtlPartTypeSearch);
			this.Controls.Add(this.gbSrchDCR);
			this.Controls.Add(this.TS_Source);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSearchPartType";
			this.Load += new System.EventHandler(this.frmSearchPartType_Load);
			this.TS_Source.ResumeLayout(false);
			this.TS_Source.PerformLayout();
			this.gbSrchDCR.ResumeLayout(false);
			this.gbSrchDCR.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlPartTypeSearch)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region SearchPartType

		/// <summary>
		/// This procedure is called on form load. This procedure is the routine for
		/// doing the database transaction of retreiving the list of selected items.
		/// </summary>
		private void SearchPartType()
		{
			// Stays -1 unless GetData returns; only a return value of 1 is treated as success.
			int liRetVal = -1;
			string lsErrMsg = "";
			string[] arrStr = new string[1];
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// The CASE turns a stored IS_ASSEMBLY of 1 into 'YES' and any other value into 'NO'.
			// The WHERE clause still tests the stored column, not this text alias.
			arrStr[0] = " *,SELECT " +
						"  PART_TYPE_ID" +
						",PART_TYPE_CODE" +
						",PART_TYPE_DESC" +
						", CASE WHEN IS_ASSEMBLY=1 THEN 'YES'" +
						"  ELSE 'NO' END IS_ASSEMBLY" +
						"  FROM PART_TYPE_MASTER WHERE PART_TYPE_ID <> -999 ";

			// Each appended piece ends in a space, so the pieces joined after it stay separate
			// tokens.
			if (iIsConfigurable == 1)
			{
				arrStr[0] = arrStr[0] + " AND IS_ASSEMBLY = 1 ";
			}
			// On MSSQL the typed text is matched as entered. On Oracle both sides are uppercased,
			// so "ab" becomes UPPER(PART_TYPE_CODE) like N'AB%'. A box that is blank after
			// trimming adds no condition, but non-blank text goes into the pattern untrimmed,
			// leading spaces included.
			if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.MSSQL)
			{
				if(!txtCode.Text.ToString().Trim().Equals(""))
				{
					arrStr[0] = arrStr[0] + "AND PART_TYPE_CODE like  N'" + oTools.CompileSQL(txtCode.Text.ToString()) + "%' ";
				}
				if(!txtName.Text.ToString().Trim().Equals(""))
				{
					arrStr[0] = arrStr[0] + "AND PART_TYPE_DESC like  N'" + oTools.CompileSQL(txtName.Text.ToString()) + "%' ";
				}
			}
			else if (oTools.DB_Type == Enumerators.ControlData.DatabaseType.ORACLE)
			{
				if(!txtCode.Text.ToString().Trim().Equals(""))
				{
					arrStr[0] = arrStr[0] + "And UPPER(PART_TYPE_CODE) like  N'" + oTools.CompileSQL(txtCode.Text.ToString().ToUpper()) + "%' ";
				}
				if(!txtName.Text.ToString().Trim().Equals(""))
				{
					arrStr[0] = arrStr[0] + "And UPPER(PART_TYPE_DESC) like  N'" + oTools.CompileSQL(txtName.Text.ToString().ToUpper()) + "%' ";
				}
			}
			// ORDER BY has to come last, after every optional condition.
			arrStr[0] = arrStr[0] + "ORDER BY PART_TYPE_CODE";
			try
			{
				// GetData fills oDs by reference and puts its error text in lsErrMsg when it does
				// not return 1.
				liRetVal = oTools.GetData(oTools.Native, arrStr, ref oDs, ref lsErrMsg);
				if (liRetVal == 1)
				{
					// An empty result disables Select. On the first load, frmSearchPartType_Load
					// turns it back on right after this call, and SelectionChanged turns it on
					// again later.
					if (oDs.Tables[0].Rows.Count == 0)
					{
						tsbtnSelect.Enabled = false;
					}
					
					xtlPartTypeSearch.KeyFieldName = "PART_TYPE_CODe";
					// The primary key on PART_TYPE_CODE is what lets Rows.Find locate the selected
					// rows. If two rows share a code, setting the key throws and the catch below
					// reports it.
					oDs.Tables[0].PrimaryKey = new DataColumn[] { oDs.Tables[0].Columns["PART_TYPE_CODE"] };
					// Binding DefaultView means the RowFilter set by DynamicSearch applies to this
					// same list without another query.
					xtlPartTypeSearch.DataSource = oDs.Tables[0].DefaultView;
					if(xtlPartTypeSearch.Nodes.Count>0)
					{
						// The first node is preselected so Select works without a click.
						xtlPartTypeSearch.Nodes.FirstNode.Selected = true;
					}
				}
				else
				{
					MessageBox.Show(lsErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			catch(Exception orExp)
			{
				// Logging has its own try, so a failing log call cannot replace the error already
				// shown.
				MessageBox.Show(orExp.Message,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try  
				{
					oTools.ErrorLog(orExp.ToString(), orExp.Message, "", this.Name, "Search");
				}
				catch{}
			}
			// Runs whether the query succeeded or failed, then the wait cursor is restored.
			oTools.Msg();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		#endregion SearchPartType

		#region SelectSource

		/// <summary>
		/// This Function returns to the calling form the dataset of the selected 
		/// items in the component list.
		/// </summary>
		/// <returns>None</returns>
		private void SelectSource()
		{
			try
			{
				// Checks if the any row is selected in the datagrid.
				if(xtlPartTypeSearch.Selection.Count == 0)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_3325"), 1500029, true) ,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
				// Clone copies the tables, columns and primary key of oDs but no rows. ImportRow
				// then adds one copy of each selected row.
				coDs = oDs.Clone();
				
				foreach(TreeListNode loTln in xtlPartTypeSearch.Selection)
				{
					// Each selected node is matched back to its data row by code. A node whose
					// code is not found is skipped and does not abort the copy.
					DataRow dr = oDs.Tables[0].Rows.Find(loTln["PART_TYPE_CODE"].ToString()) ;
					if(dr == null )  continue;  
					coDs.Tables[0].ImportRow(dr);
				}
				// Marks the imported rows unchanged, so the caller sees no pending edits in coDs.
				coDs.AcceptChanges();
				// Hide keeps the form object alive, so the caller can still read coDs.
				this.Hide();
			}
			catch(Exception orExp)
			{
				MessageBox.Show(orExp.Message,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try                  {                       oTools.ErrorLog(orExp.ToString(), orExp.Message, "", this.Name, "Search");                  }
				catch               {}     
			}
		}
		#endregion SelectSource

		#region Controls

		#region SearchButtonClick
		// The list of items are retreived based on the matching text in the 
		// code and item textbox.
		private void tsbtnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Clears the old nodes before SearchPartType replaces oDs and rebinds.
				xtlPartTypeSearch.Nodes.Clear();
				SearchPartType();
			}
			catch(Exception orExp)
			{
				MessageBox.Show(orExp.Message,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try                  {                       oTools.ErrorLog(orExp.ToString(), orExp.Message, "", this.Name, "Search");                  }
				catch                {} 
			}
		}
		// Obsoleted and moved to a toolstrip button press
		private void btnSearch_Click(object sender, System.EventArgs e)
		{
		}
		#endregion SearchButtonClick

		#region TrapKeyDown
		/// <summary>
		/// Default button click for serach done on key down event.
		/// </summary>
		/// <param name="sender"></param> Any object calling this event
		/// <param name="e"></param> KeyDown
		private void Trap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// When the Return key is pressed inside the code and item text box, the
				// SearchPartType() procedure is called.
				if(e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					// Runs the full database query, not the in-memory filter; any exception is
					// swallowed.
					SearchPartType();
				}
			}
			catch
			{
				// Ignoring errors is OK
			}
		}
		#endregion TrapKeyDown

		#region SelectButtonClick
		// This sub procedure is capturing the selection of items selected to be 
		// returned to the calling function.
		// The selected dataset will be stored to the public dataset coDs.
		private void tsbtnSelect_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Because of this check, SelectSource's own empty-selection message is never
				// reached from this button, and this one shows a different message.
				if(xtlPartTypeSearch.Selection.Count == 0)
				{
					MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_7717"), 1500030, false) ,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				SelectSource();
			}
			catch(Exception orExp)
			{
				MessageBox.Show(orExp.Message,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);

			}
		}

		// Obsoleted and moved to a toolstrip button press
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
		}
		#endregion SelectButtonClick

		private void frmSearchPartType_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The first query runs before the culture strings are loaded. Select is then
				// enabled even when the query returned no rows.
				oTools.Msg();

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;          
				SearchPartType();
				tsbtnSelect.Enabled = true;
				
				//For loading Culture Specific Strings 
				CWEIManager oCWEIManager = null;
				object oRefObject= null;
                oCWEIManager = new CWEIManager(ref oTools);
                oRefObject = this;
                string sErrorMsg = string.Empty;
				
                // Passes the module name, the form name and the form itself to CWEIManager. A
                // result other than 1 leads to no action.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oRefObject, ref sErrorMsg) != 1)
				{
				}
			}
			catch
			{}
		}

		/// <summary>
		/// Called when the item for the clicked is cancelled.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbtnCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves coDs as it was, so it stays null unless an earlier selection set it.
			this.Hide();
		}

		/// <summary>
		/// Procedure blanks out the input search parameters, deselects any
		/// previously selected item in the datagrid, deletes all the itesm 
		/// currently displayed in the datagrid and reloads all the data in the 
		/// dataset.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tsbtnClear_Click(object sender, System.EventArgs e)
		{
			try
			{
				// blank out the input textboxes
				txtCode.Text = "";
				txtName.Text = "";
				// Setting both boxes to empty has already fired TextChanged, which cleared the
				// RowFilter. The query that follows then runs with no code or name condition.
				xtlPartTypeSearch.Nodes.Clear();
				SearchPartType();
			}
			catch
			{
				// Ignoring errors is OK
			}
		}
		// Obsoleted and moved to a toolstrip button press
		private void btnClear_Click(object sender, System.EventArgs e)
		{
		}

		#endregion Controls

		/// <summary>
		/// AfterFocusNode and Click route here as well, so any focus or click on the list
		/// re-enables Select.
		/// </summary>
		private void xtlSourceSearch_SelectionChanged(object sender, System.EventArgs e)
		{
			xtlPartTypeSearch.Refresh();
			tsbtnSelect.Enabled = true;
		}

		

		private void xtlSourceSearch_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{				
				// The hit test uses the saved MouseDown arguments rather than e. Only a two-click
				// press on a cell counts, so double-clicking a header or empty space does nothing.
				Point p = new Point(oMEA.X, oMEA.Y);				
				TreeListHitInfo hit = xtlPartTypeSearch.CalcHitInfo(p);
				if (hit.HitInfoType == HitInfoType.Cell && oMEA.Clicks == 2)
				{
					if(xtlPartTypeSearch.Selection.Count > 0)
					{
						try
						{
							// Same copy as SelectSource: clone the schema, import the rows found
							// by code, accept the changes, then hide.
							coDs = oDs.Clone();
							foreach(TreeListNode loTln in xtlPartTypeSearch.Selection)
							{
								DataRow dr = oDs.Tables[0].Rows.Find(loTln["PART_TYPE_CODE"].ToString()) ;
								if(dr == null )  continue;  
								coDs.Tables[0].ImportRow(dr);
							}
							coDs.AcceptChanges();
							this.Hide();
						}
						catch(Exception orExp)
						{           
							MessageBox.Show(orExp.Message,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Information);
							try
							{
								oTools.ErrorLog(orExp.ToString(), orExp.Message, "", this.Name, "Search");
							}
							catch
							{}	
						}
					}
				}
			}
			catch
			{
				
			}
		}

		private void xtlSourceSearch_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Read back by MouseUp to check where the press happened and how many clicks it had.
			oMEA  = e;
		}

		private void xtlSourceSearch_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			xtlSourceSearch_SelectionChanged( sender,  e);
		}

		private void xtlSourceSearch_Click(object sender, System.EventArgs e)
		{
			xtlSourceSearch_SelectionChanged( sender,  e);
		}

		// For doing Dynamic search while typing
		private void txtCode_TextChanged(object sender, System.EventArgs e)
		{
			string sSearch1 = string.Empty;
			string sSearch2 = string.Empty;
			try
			{
				// Both boxes are read in either handler, so the filter always combines the current
				// code and name. Both values are trimmed and uppercased.
				sSearch1 = txtCode.Text.ToString().Trim().ToUpper();
				sSearch2 = txtName.Text.ToString().Trim().ToUpper();
				DynamicSearch(sSearch1,sSearch2);
			}
			catch(Exception orExp)
			{
				MessageBox.Show(orExp.Message,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		// For doing Dynamic search while typing
		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			string sSearch1 = string.Empty;
			string sSearch2 = string.Empty;
			try
			{
				sSearch1 = txtCode.Text.ToString().Trim().ToUpper();
				sSearch2 = txtName.Text.ToString().Trim().ToUpper();
				DynamicSearch(sSearch1,sSearch2);
			}
			catch(Exception orExp)
			{
				MessageBox.Show(orExp.Message,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}


		// Dynamic search with passed search Text to avoid Multiple query hitting
		private void DynamicSearch(string sSearch1, string sSearch2)
		{
			// Filters only the rows loaded by the last SearchPartType. For example, code "AB" with
			// an empty name gives PART_TYPE_CODE like 'AB%'. Adding name "X" appends AND
			// PART_TYPE_DESC like 'X%'. When both are empty, the filter is cleared and every
			// loaded row shows again.
			string sRowFilter = string.Empty;
			try
			{
				//// Building the Part Type Code search criteria
				if (sSearch1 != string.Empty)
				{
					sRowFilter = "PART_TYPE_CODE like '" + oTools.CompileSQL(sSearch1) +"%'";
				}
				//In case, Part Type Code filter is not there
				if (sSearch2 != string.Empty)
				{
					if (sRowFilter == string.Empty)
					{
						sRowFilter = "PART_TYPE_DESC like '" + oTools.CompileSQL(sSearch2) +"%'";
					}
					else
					{
						sRowFilter = sRowFilter + " AND PART_TYPE_DESC like '" + oTools.CompileSQL(sSearch2) +"%'";
					}
				}
				if (sRowFilter != string.Empty)
				{
					try
					{
						// Set the DefaultView properties of the DataSet for dynamic search while Typing
						oDs.Tables[0].DefaultView.RowFilter = sRowFilter;
						xtlPartTypeSearch.DataSource = oDs.Tables[0].DefaultView;
					}
					catch
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_1884"),oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
				}
				else
				{
					//When no filter is present
					oDs.Tables[0].DefaultView.RowFilter = "";
					xtlPartTypeSearch.DataSource = oDs.Tables[0].DefaultView;
				}
			}
			catch(Exception orExp)
			{
				MessageBox.Show(orExp.Message,oTools.ApplicationName, MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		private void xtlSourceSearch_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Forwards to btnSelect_Click. An exception here is only logged, with no message
				// box; the double-click selection itself is handled in MouseUp.
				btnSelect_Click(sender,e);
			}
			catch(Exception orExp)
			{
				try                  {                       oTools.ErrorLog(orExp.ToString(), orExp.Message, "", this.Name, "Search");                  }
				catch               {}     
			}
		}
	}
}
