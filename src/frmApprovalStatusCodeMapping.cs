/*
 * Shows approval status codes in an editable tree list and writes the edited mapping to the
 * database, either for a customer or for a level identified by a genealogy key. A caller builds
 * the form with a DataSet, which is copied into oDsSearch, plus a customer code and origin or a
 * genealogy key and an updatable flag. After the form closes, the caller reads bClickOk and
 * oDsSearch. Load binds the tree to the first table, and the link label and Assign button reload
 * that table through CommomSearch. The first-anticipated check handlers keep a single row flagged,
 * and OK checks the rows, then calls UpdateDataBase or UpdateDataBaseForGenealogy depending on
 * whether iGenoKey is still -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using WSecurity;
using WMsg;
using WBizLogics;
using System.Linq; 

namespace Search
{
	/// <summary>
	/// Fixed-size dialog with no minimize or maximize box. Its state lives in the fields below, and
	/// every handler reads and changes that state.
	/// </summary>
	public class frmApprovalStatusCodeMapping : System.Windows.Forms.Form
	{
		/// <summary>
		/// OK sets this to true just before the database write, and Cancel sets it to false.
		/// Callers read it after the form closes.
		/// </summary>
		public bool bClickOk=false;
		Shared.Tools oTools;
		/// <summary>
		/// Working copy of the mapping rows that the tree is bound to. Handlers edit it and reload
		/// it, and the SQL is built from its first table.
		/// </summary>
		public DataSet oDsSearch=new DataSet();
		/// <summary>
		/// When false, Load disables Assign and OK, so the mapping can be viewed but not saved.
		/// </summary>
		bool isUpdatable = true; 

		/// <summary>
		/// True when the caller's DataSet already had rows. It makes both update methods delete the
		/// stored mapping before inserting every row again; when false they only insert.
		/// </summary>
		bool bCheck=false;
		/// <summary>
		/// Customer code written into every CUSTOMER_APPR_MAP insert and matched by its delete. It
		/// stays empty unless the third constructor receives a non-empty code.
		/// </summary>
		string sCcode=string.Empty;
		string sCustomOriginId = string.Empty; 
		/// <summary>
		/// A value of -1 selects the customer mapping. A key given to the fourth constructor routes
		/// OK to UpdateDataBaseForGenealogy instead.
		/// </summary>
		int iGenoKey = -1;
		private DevExpress.XtraTreeList.TreeList xtlAM;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcApprovalCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDescription;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcPercentage;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFirstAnticipated;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcCustomerApprovalCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRevisionRequired;
		private System.Windows.Forms.LinkLabel alblSelAppStatCode;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricCheck;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteText;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiRevi;
		DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riSe;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Button btnAssign;
		private System.ComponentModel.IContainer components = null; 

		/// <summary>
		/// oTools is not assigned in this constructor, so it is null and the SQL Server branch
		/// below is skipped.
		/// </summary>
		public frmApprovalStatusCodeMapping()
		{
			InitializeComponent();

			if(oTools!=null && oTools.DB_Type==Shared.Enumerators.ControlData.DatabaseType.SQLSERVER)
			{
				ricCheck.ValueChecked=1;
				ricCheck.ValueUnchecked=0;
				rpiRevi.ValueChecked=1;
				rpiRevi.ValueUnchecked=0;
			}

			
		}

		public frmApprovalStatusCodeMapping(ref Shared.Tools roTools)
			:base()
		{
			InitializeComponent();
			this.oTools=roTools;

			// On SQL Server, both check editors store int 1 and 0 instead of the decimal 1 and 0
			// set in InitializeComponent. The FAC and REQ cells then hold ints.
			if(oTools.DB_Type==Shared.Enumerators.ControlData.DatabaseType.SQLSERVER)
			{
				ricCheck.ValueChecked=1;
				ricCheck.ValueUnchecked=0;
				rpiRevi.ValueChecked=1;
				rpiRevi.ValueUnchecked=0;
			}
		}


		/// <summary>
		/// Customer variant. The ref parameters are only read and never assigned back to the
		/// caller.
		/// </summary>
		public frmApprovalStatusCodeMapping(ref Shared.Tools roTools,ref DataSet oDs,ref string sCode,ref string sCustomer_OrginId)
			:base()
		{
			InitializeComponent();
			this.oTools=roTools;

			if(oTools.DB_Type==Shared.Enumerators.ControlData.DatabaseType.SQLSERVER)
			{
				ricCheck.ValueChecked=1;
				ricCheck.ValueUnchecked=0;
				rpiRevi.ValueChecked=1;
				rpiRevi.ValueUnchecked=0;
			}

			// An empty code or origin leaves the matching field at string.Empty, and that value
			// then goes into the SQL.
			if(sCode!="")
			{
				sCcode=sCode;
			}

			if(sCustomer_OrginId != "")
			{
				sCustomOriginId = sCustomer_OrginId;
			}

			if(oDs!=null)
			{
				// Copy takes both structure and data, so edits in the form do not reach the
				// caller's DataSet. The result is read back through oDsSearch. oDs must have at
				// least one table, or Tables[0] throws here.
				oDsSearch= oDs.Copy(); 

				// Existing rows mean a mapping was already saved, so the later update deletes
				// before it inserts.
				if(oDs.Tables[0].Rows.Count>0)
				{
					bCheck=true;
				}
			}
			
		}

		/// <summary>
		/// Genealogy variant. No customer code or origin is kept; the key and the updatable flag
		/// are stored for Load and OK.
		/// </summary>
		public frmApprovalStatusCodeMapping(ref Shared.Tools roTools,ref DataSet oDs,int  ivGenoKey,  bool blUpdatable)
			:base()
		{
			InitializeComponent();
			this.oTools=roTools;

			if(oTools.DB_Type==Shared.Enumerators.ControlData.DatabaseType.SQLSERVER)
			{
				ricCheck.ValueChecked=1;
				ricCheck.ValueUnchecked=0;
				rpiRevi.ValueChecked=1;
				rpiRevi.ValueUnchecked=0;
			}

			iGenoKey = ivGenoKey;
			isUpdatable = blUpdatable; 


			if(oDs!=null)
			{
				oDsSearch= oDs.Copy(); 

				if(oDs.Tables[0].Rows.Count>0)
				{
					bCheck=true;
				}
			}
			
		}

		/// <summary>
		/// Only clears the flag and closes; nothing is written. The button also carries
		/// DialogResult.Cancel and is the form's CancelButton, so Esc reaches this handler.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			bClickOk=false;
			this.Close();
		}

		/// <summary>
		/// Sets the button state before binding, so a read-only form stays read-only even when
		/// binding throws and the catch ends Load early.
		/// </summary>
		private void frmApprovalStatusCodeMapping_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(!isUpdatable)
				{
					btnAssign.Enabled = false; 
					btnOk.Enabled = false; 
				}
				else
				{
					btnAssign.Enabled = true; 
					btnOk.Enabled = true; 
				}

				oTools.Localize(this, Shared.Enumerators.FormID.ApprovalStatusCodeMapping);
				xtlAM.ClearNodes();
				// Binding goes through DefaultView, so the tree shows the rows of oDsSearch's
				// first table. When no DataSet was passed in, oDsSearch has no tables, Tables[0]
				// throws, and the tree stays empty.
				xtlAM.DataSource=oDsSearch.Tables[0].DefaultView;
				xtlAM.KeyFieldName="APP_STAT_CODe";
				// Setting the primary key throws if APP_STAT_CODE holds duplicate or null values.
				// The outer catch then skips the CWEIManager call.
				oDsSearch.Tables[0].PrimaryKey=new DataColumn[] {oDsSearch.Tables[0].Columns["APP_STAT_CODE"]};  
				CWEIManager oCWEIManager = null;
				object aoForm = null;
				string srName = string.Empty;
				int ivRet = 0;

				oCWEIManager = new CWEIManager(ref oTools);
				aoForm = this;
				// Passes the module name, the form name and the form itself to
				// CWEIManager.Initialise. Neither outcome of its return value changes the form.
				ivRet = oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name
					, this.Name, ref aoForm, ref srName);

				if(ivRet != 1 )
				{
				}
			}
			catch(Exception ex)
			{

			}
		}

		private void frmApprovalStatusCodeMapping_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Validates the first-anticipated flags and description uniqueness, then writes the whole
		/// table and closes. On a declined prompt, duplicates or a failed write it returns and
		/// leaves the dialog open.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{

			int ivRet = -1; 
			string srErrUpdate = "";
			int ivoptional=0;

			try
			{
				if(oDsSearch != null)
				{
					if(oDsSearch.Tables.Count > 0)
					{
						if(oDsSearch.Tables[0].Rows.Count > 0)
						{
							// Counts rows with FAC 0 until a row with FAC 1 resets the count and
							// stops the loop. For rows with FAC 0, 0, 1 the count goes 1, 2, then
							// 0, so no prompt appears. For FAC 0, 0 it ends at 2 and the prompt
							// shows.
							foreach(DataRow dr in oDsSearch.Tables[0].Rows)
							{
								if(  Convert.ToInt32(dr["FAC"].ToString()) == 0 )
									ivoptional++;

								if( Convert.ToInt32(dr["FAC"].ToString()) == 1 )
								{
									ivoptional=0;
									break;
								}
							}
						}
					}
					if(ivoptional>0)
					{
						// The default button is No, so pressing Enter on the prompt keeps the
						// dialog open.
						DialogResult res=MessageBox.Show(this,oTools.GetMessage("First anticipated is not checked, do you want to add the client details?" , 1100050, false), oTools.ApplicationName,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

						// No commits the pending row changes and returns, leaving the user on the
						// form to set a flag. Yes carries on to the save.
						if(res == DialogResult.No)
						{
							xtlAM.OptionsBehavior.Editable=true;
							oDsSearch.AcceptChanges();
							return;
						}
						else
						{
							xtlAM.OptionsBehavior.Editable=true;
						}

					}
				}

				// Groups rows by DESCRIPTION value. For example, two rows both described
				// "Approved" form one group of count 2, so message M_17697 shows and nothing is
				// saved.
				var duplicateGroups =
					from r in oDsSearch.Tables[0].AsEnumerable()
					group r by r["DESCRIPTION"] into gr
					where gr.Count() > 1
					select gr;

				if (duplicateGroups.Any())
				{
					MessageBox.Show(this, MsgManager.GetMessage("M_17697"));
					return;
				}

				bClickOk=true;
				// The SQL is built from the current column values, not from row states. Accepting
				// changes here therefore does not affect which rows are written: every row is
				// sent.
				oDsSearch.AcceptChanges();
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

				if(iGenoKey == -1)
					ivRet = UpdateDataBase(ref srErrUpdate);
				else
					ivRet = UpdateDataBaseForGenealogy(ref srErrUpdate);
				
				System.Windows.Forms.Cursor.Current = Cursors.Default;

				// Only -1 counts as failure. The error shows and the form stays open, with
				// bClickOk already set to true above.
				if(ivRet == -1)
				{
					MessageBox.Show(srErrUpdate, oTools.ApplicationName,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
                this.Close();
			}
			catch 
			{
			}
		}

		/// <summary>
		/// Keeps at most one row flagged as first anticipated. It clears FAC in every row, then
		/// sets 1 on the first selected node. Because multi-select is on, only Selection[0] gets
		/// the flag.
		/// </summary>
		private void ricCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				foreach(DataRow dr in oDsSearch.Tables[0].Rows)
				{ 
					dr["FAC"] = 0;
				}

				// With no selection this index throws, the catch swallows it, and every row is
				// left with FAC 0.
				xtlAM.Selection[0].SetValue("FAC",1); 

				// Committing the values means the cleared and set FAC values no longer show as
				// pending changes.
				oDsSearch.AcceptChanges();
			}
			catch(Exception ex)
			{

			}
		}

		/// <summary>
		/// Does the same work as ricCheck_CheckedChanged. Both events are wired, so a single toggle
		/// runs the clear-and-set twice, with the same end state.
		/// </summary>
		private void ricCheck_CheckStateChanged(object sender, System.EventArgs e)
		{
			try
			{
				foreach(DataRow dr in oDsSearch.Tables[0].Rows)
				{ 
					dr["FAC"] = 0;
				}

				xtlAM.Selection[0].SetValue("FAC",1); 

				oDsSearch.AcceptChanges();
			}
			catch(Exception ex)
			{

			}
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{

				int ivRetVal=-1;
				string srErrMsg="";

				CommomSearch oCommomSearch =new CommomSearch(ref this.oTools);

				if(xtlAM.Nodes.Count.Equals(0))
				{
					// Get_ApprovalStatus gets oDsSearch by ref and may replace the DataSet. The
					// checks and rebinding below read the field again after this call. Both
					// branches make the same call.
					ivRetVal=oCommomSearch.Get_ApprovalStatus(ref this.oDsSearch, ref srErrMsg);
				}

				else
				{
					ivRetVal=oCommomSearch.Get_ApprovalStatus(ref this.oDsSearch, ref srErrMsg);
				}

				// Any result other than 1 is treated as failure and shows the returned message.
				if( ivRetVal !=1 )
				{
					MessageBox.Show(srErrMsg, oTools.ApplicationName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if(oDsSearch==null)
				{
					return;
				}

				if(oDsSearch.Tables.Count==0)
				{
					return;
				}

				// An empty result clears the tree. The binding from before is left in place.
				if(oDsSearch.Tables[0].Rows.Count==0)
				{
					xtlAM.ClearNodes();
					return;
				}

				try
				{
					oDsSearch.AcceptChanges();
					xtlAM.ClearNodes();
					// The tree is bound again because oDsSearch may now be a different DataSet
					// from the one bound in Load.
					xtlAM.DataSource=oDsSearch.Tables[0].DefaultView;
					xtlAM.KeyFieldName="APP_STAT_CODe";
					oDsSearch.Tables[0].PrimaryKey=new DataColumn[] {oDsSearch.Tables[0].Columns["APP_STAT_CODE"]};  
				}
				catch
				{
					ivRetVal=0;
					return;
				}

			}
			catch
			{
			}
		}

		/// <summary>
		/// Same reload as the link label: it fetches approval statuses into oDsSearch and binds the
		/// tree to them again.
		/// </summary>
		private void btnAssign_Click(object sender, System.EventArgs e)
		{
			try
			{

				int ivRetVal=-1;
				string srErrMsg="";

				CommomSearch oCommomSearch =new CommomSearch(ref this.oTools);

				if(xtlAM.Nodes.Count.Equals(0))
				{
					ivRetVal=oCommomSearch.Get_ApprovalStatus(ref this.oDsSearch, ref srErrMsg);
				}

				else
				{
					ivRetVal=oCommomSearch.Get_ApprovalStatus(ref this.oDsSearch, ref srErrMsg);
				}

				if( ivRetVal !=1 )
				{
					MessageBox.Show(srErrMsg, oTools.ApplicationName,
						MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if(oDsSearch==null)
				{
					return;
				}

				if(oDsSearch.Tables.Count==0)
				{
					return;
				}

				if(oDsSearch.Tables[0].Rows.Count==0)
				{
					xtlAM.ClearNodes();
					return;
				}

				try
				{
					oDsSearch.AcceptChanges();
					xtlAM.ClearNodes();
					xtlAM.DataSource=oDsSearch.Tables[0].DefaultView;
					xtlAM.KeyFieldName="APP_STAT_CODe";
					oDsSearch.Tables[0].PrimaryKey=new DataColumn[] {oDsSearch.Tables[0].Columns["APP_STAT_CODE"]};  
				}
				catch
				{
					ivRetVal=0;
					return;
				}

			}
			catch
			{
			}
		}

		#region Functions
		/// <summary>
		/// Rewrites the customer mapping in one ExecuteSQL batch. It returns 1 on success and -1 on
		/// a failed batch or an exception. The date comes from oTools.GetDate and fills
		/// LAST_EDITED_ON.
		/// </summary>
		private int UpdateDataBase(ref string srErrUpdate)
		{
			string[] aSQL = new string[1];
			string[] aVarType = new string[1];
			string sSQLTemp = string.Empty;
			string srErrMsg = string.Empty;
			string srDate = string.Empty;
			string srTime = string.Empty;
			int ivRetVal = 0; 
			string SYSDATE = string.Empty;
			int iRecCounter = 0;
			int ivRows=0;
			int iKey = 0;  
			int ivRet = -1;

			try
			{
				// If GetDate throws, ivRetVal still holds 0, so the method returns 0 with an empty
				// srErrUpdate. btnOk_Click only treats -1 as failure.
				ivRetVal = this.oTools.GetDate(out srDate, out srTime);
			}
			catch(Exception ex)
			{
				srErrUpdate=srErrMsg;
				ivRet=ivRetVal;

				try
				{

					oTools.ErrorLog(ex.ToString(),ex.Message,"", this.Name, "Search");
				}
					
				catch
				{
				}
				return ivRet;

			}

			if(oDsSearch!=null)
			{
				if(oDsSearch.Tables.Count >0  && oDsSearch.Tables[0].Rows.Count >0 )
				{
					ivRows = oDsSearch.Tables[0].Rows.Count;
				}
			}

			// Insert statements start at index 1, so slot 0 is left for the delete and the last
			// slot stays null. With 4 rows the array has length 7, and indexes 1 to 4 hold inserts.
			aSQL= new string[ivRows+3];
			// ExecuteSQL assigns aVarType through its out parameter, so this allocation is
			// replaced before it is read.
			aVarType=new string[iRecCounter+3];

			try
            {
				// Without a saved mapping, slot 0 stays null and only the inserts are sent.
				if(!bCheck)
				{
					if(oDsSearch !=null)
					{
						if(oDsSearch.Tables.Count >0)
						{
							if(oDsSearch.Tables[0].Rows.Count >0)
							{
                                
                                foreach(DataRow oDr in oDsSearch.Tables[0].Rows)
								{
									// Grid fields map to table columns as CAC to CLIENT_CODE, FAC
									// to FIRST_ANTICIPATED and REQ to REVISION_REQUIRED. Each
									// value passes through CompileSQL and is written as an N'...'
									// literal. The customer code and origin come from the form
									// fields, not from the row.
									sSQLTemp="INSERT INTO CUSTOMER_APPR_MAP(CUSTOMER_CODE,ORIGIN_ID_CUSTOMER,APP_STAT_ID, APP_STAT_CODE, DESCRIPTION,CLIENT_CODE, RESPONSE_VALUE, FIRST_ANTICIPATED,REVISION_REQUIRED,LAST_EDITED_BY,LAST_EDITED_ON)" +
										"VALUES( " + 
										"N'" + oTools.CompileSQL(this.sCcode.ToString().Trim()) + "', "+
										"N'" + oTools.CompileSQL(this.sCustomOriginId.ToString().Trim()) + "', "+
										"N'" + oTools.CompileSQL(oDr["APP_STAT_ID"].ToString())+ "', "+
										"N'" + oTools.CompileSQL(oDr["APP_STAT_CODE"].ToString())+ "', "+
										"N'" + oTools.CompileSQL( oDr["DESCRIPTION"].ToString()) + "', "+
										"N'" + oTools.CompileSQL( oDr["CAC"].ToString()) + "', "+
										"N'" + oTools.CompileSQL( oDr["RESPONSE_VALUE"].ToString()) +"', " +
										"N'" + oTools.CompileSQL(oDr["FAC"].ToString())+"', " + 
										"N'" + oTools.CompileSQL(oDr["REQ"].ToString())+"', N'" 
										+ oTools.CompileSQL(oTools.LoginName) + "', N'" 
										+ srDate + "')";

									// The counter starts at 0, so the first row fills slot 1 and
									// slot 0 is kept for the delete.
									aSQL[iRecCounter + 1]=(string) sSQLTemp;
									iRecCounter++;
								}
                         
							}
						}
					}
				}

				else if(bCheck)
				{
					// The delete matches on CUSTOMER_CODE alone, not on ORIGIN_ID_CUSTOMER. It
					// runs first in the same ExecuteSQL batch as the inserts.
					aSQL[0]="DELETE FROM CUSTOMER_APPR_MAP WHERE CUSTOMER_CODE= N'" + oTools.CompileSQL(this.sCcode.ToString().Trim()) + "'";
			

					if(oDsSearch !=null)
					{
						if(oDsSearch.Tables.Count >0)
						{
							if(oDsSearch.Tables[0].Rows.Count >0)
							{

								foreach(DataRow oDr in oDsSearch.Tables[0].Rows)
								{
									sSQLTemp="INSERT INTO CUSTOMER_APPR_MAP(CUSTOMER_CODE,ORIGIN_ID_CUSTOMER,APP_STAT_ID, APP_STAT_CODE, DESCRIPTION,CLIENT_CODE, RESPONSE_VALUE, FIRST_ANTICIPATED,REVISION_REQUIRED,LAST_EDITED_BY,LAST_EDITED_ON)" +
										"VALUES( " + 
										"N'" + oTools.CompileSQL(this.sCcode.ToString().Trim()) + "', "+
										"N'" + oTools.CompileSQL(this.sCustomOriginId.ToString().Trim()) + "', "+
										"N'" + oTools.CompileSQL(oDr["APP_STAT_ID"].ToString())+ "', "+
										"N'" + oTools.CompileSQL(oDr["APP_STAT_CODE"].ToString())+ "', "+
										"N'" + oTools.CompileSQL( oDr["DESCRIPTION"].ToString()) + "', "+
										"N'" + oTools.CompileSQL( oDr["CAC"].ToString()) + "', "+
										"N'" + oTools.CompileSQL( oDr["RESPONSE_VALUE"].ToString()) +"', " +
										"N'" + oTools.CompileSQL(oDr["FAC"].ToString())+"', " +
										"N'" + oTools.CompileSQL(oDr["REQ"].ToString())+"', N'" 
										+ oTools.CompileSQL(oTools.LoginName) + "', N'" 
										+ srDate + "')";

									aSQL[iRecCounter + 1]=(string) sSQLTemp;
									iRecCounter++;
								}
							}
						}
					}

				}


				// The whole array is passed, including the null slot 0 when bCheck is false and
				// the null slots after the last insert.
				ivRetVal=oTools.ExecuteSQL(oTools.Native,  aSQL, out aVarType, out srErrMsg);

				if( ivRetVal == -1 )
				{
					srErrUpdate=srErrMsg;
					ivRet=ivRetVal;

					return ivRet;
				}
			}	

			catch(Exception ex)
			{
				srErrUpdate=srErrMsg;
				ivRet=-1;

				try
				{
					//Store all the details to the ErrorLog file. 
					oTools.ErrorLog(ex.ToString(), ex.Message,
						"", this.Name, "Search");
				}
					
				catch
				{
				}
				return ivRet;

			}

			ivRet=1;
			return ivRet;
		}
        #endregion

        #region Functions
        /// <summary>
        /// Same batch layout as UpdateDataBase, but for DP_LEVEL_DOC_APPR_MAP keyed by iGenoKey. No
        /// customer code or origin is written.
        /// </summary>
        private int UpdateDataBaseForGenealogy(ref string srErrUpdate)
        {
            string[] aSQL = new string[1];
            string[] aVarType = new string[1];
            string sSQLTemp = string.Empty;
            string srErrMsg = string.Empty;
            string srDate = string.Empty;
            string srTime = string.Empty;
            int ivRetVal = 0;
            string SYSDATE = string.Empty;
            int iRecCounter = 0;
            int ivRows = 0;
            int iKey = 0;
            int ivRet = -1;

            try
            {
                ivRetVal = this.oTools.GetDate(out srDate, out srTime);
            }
            catch (Exception ex)
            {
                srErrUpdate = srErrMsg;
                ivRet = ivRetVal;

                try
                {

                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }

                catch
                {
                }
                return ivRet;

            }

            if (oDsSearch != null)
            {
                if (oDsSearch.Tables.Count > 0 && oDsSearch.Tables[0].Rows.Count > 0)
                {
                    ivRows = oDsSearch.Tables[0].Rows.Count;
                }
            }

            // Slot 0 holds the delete, slots 1 to n hold the inserts, and the rest stay null. With
            // 2 rows the array has length 5, and indexes 1 and 2 hold inserts.
            aSQL = new string[ivRows + 3];
            aVarType = new string[iRecCounter + 3];

            try
            {
                if (!bCheck)
                {
                    if (oDsSearch != null)
                    {
                        if (oDsSearch.Tables.Count > 0)
                        {
                            if (oDsSearch.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow oDr in oDsSearch.Tables[0].Rows)
                                {
                                    // GENO_KEY is written as a bare number from
                                    // iGenoKey.ToString(), while every other value is an N'...'
                                    // literal passed through CompileSQL.
                                    sSQLTemp = "INSERT INTO DP_LEVEL_DOC_APPR_MAP(GENO_KEY, APP_STAT_CODE, DESCRIPTION,CLIENT_CODE, RESPONSE_VALUE, FIRST_ANTICIPATED,REVISION_REQUIRED,LAST_EDITED_BY,LAST_EDITED_ON)" +
                                        "VALUES(" + this.iGenoKey.ToString() + ", " +
                                        "N'" + oTools.CompileSQL(oDr["APP_STAT_CODE"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["DESCRIPTION"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["CAC"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["RESPONSE_VALUE"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["FAC"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["REQ"].ToString()) + "', N'"
                                        + oTools.CompileSQL(oTools.LoginName) + "', N'"
                                        + srDate + "')";

                                    aSQL[iRecCounter + 1] = (string)sSQLTemp;
                                    iRecCounter++;
                                }
                            }
                        }
                    }
                }

                else if (bCheck)
                {
                    // Removes every mapping for this level, first in the same ExecuteSQL batch as
                    // the rows inserted again.
                    aSQL[0] = "DELETE FROM DP_LEVEL_DOC_APPR_MAP WHERE GENO_KEY=" + this.iGenoKey.ToString();


                    if (oDsSearch != null)
                    {
                        if (oDsSearch.Tables.Count > 0)
                        {
                            if (oDsSearch.Tables[0].Rows.Count > 0)
                            {

                                foreach (DataRow oDr in oDsSearch.Tables[0].Rows)
                                {
                                    sSQLTemp = "INSERT INTO DP_LEVEL_DOC_APPR_MAP(GENO_KEY, APP_STAT_CODE, DESCRIPTION,CLIENT_CODE, RESPONSE_VALUE, FIRST_ANTICIPATED,REVISION_REQUIRED,LAST_EDITED_BY,LAST_EDITED_ON)" +
                                        "VALUES(" + this.iGenoKey.ToString() + ", " +
                                        "N'" + oTools.CompileSQL(oDr["APP_STAT_CODE"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["DESCRIPTION"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["CAC"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["RESPONSE_VALUE"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["FAC"].ToString()) + "', " +
                                        "N'" + oTools.CompileSQL(oDr["REQ"].ToString()) + "', N'"
                                        + oTools.CompileSQL(oTools.LoginName) + "', N'"
                                        + srDate + "')";

                                    aSQL[iRecCounter + 1] = (string)sSQLTemp;
                                    iRecCounter++;
                                }
                            }
                        }
                    }

                }


                ivRetVal = oTools.ExecuteSQL(oTools.Native, aSQL, out aVarType, out srErrMsg);

                if (ivRetVal == -1)
                {
                    srErrUpdate = srErrMsg;
                    ivRet = ivRetVal;

                    return ivRet;
                }
            }

            catch (Exception ex)
            {
                srErrUpdate = srErrMsg;
                ivRet = -1;

                try
                {
                    //Store all the details to the ErrorLog file. 
                    oTools.ErrorLog(ex.ToString(), ex.Message,
                        "", this.Name, "Search");
                }

                catch
                {
                }
                return ivRet;

            }

            ivRet = 1;
            return ivRet;
        }
        #endregion

        /// <summary>
        /// Releases the designer's component container when disposing, then lets the base Form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tree and its editors. Only RESPONSE_VALUE, FAC, CAC and REQ are editable: the
        /// spin editor caps RESPONSE_VALUE at 100, and the text editor limits CAC to 16 characters.
        /// It wires the FAC check events, the buttons, and the Load and FormClosing handlers. btnOk
        /// is the AcceptButton, so Enter runs the OK validation and save.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmApprovalStatusCodeMapping));
            this.xtlAM = new DevExpress.XtraTreeList.TreeList();
            this.tlcCustomerCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcApprovalCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcPercentage = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riSe = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tlcFirstAnticipated = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ricCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcCustomerApprovalCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.riteText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.tlcRevisionRequired = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiRevi = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.alblSelAppStatCode = new System.Windows.Forms.LinkLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAssign = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.xtlAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRevi)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtlAM
            // 
            this.xtlAM.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcCustomerCode,
            this.tlcApprovalCode,
            this.tlcDescription,
            this.tlcPercentage,
            this.tlcFirstAnticipated,
            this.tlcCustomerApprovalCode,
            this.tlcRevisionRequired});
            resources.ApplyResources(this.xtlAM, "xtlAM");
            this.xtlAM.Name = "xtlAM";
            this.xtlAM.OptionsMenu.EnableColumnMenu = false;
            this.xtlAM.OptionsMenu.EnableFooterMenu = false;
            this.xtlAM.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlAM.OptionsSelection.MultiSelect = true;
            this.xtlAM.OptionsView.ShowFocusedFrame = false;
            this.xtlAM.OptionsView.ShowRoot = false;
            this.xtlAM.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ricCheck,
            this.riteText,
            this.rpiRevi,
            this.riSe});
            // 
            // tlcCustomerCode
            // 
            resources.ApplyResources(this.tlcCustomerCode, "tlcCustomerCode");
            this.tlcCustomerCode.FieldName = "CUSTOMER_CODE";
            this.tlcCustomerCode.Name = "tlcCustomerCode";
            this.tlcCustomerCode.OptionsColumn.AllowEdit = false;
            this.tlcCustomerCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcApprovalCode
            // 
            resources.ApplyResources(this.tlcApprovalCode, "tlcApprovalCode");
            this.tlcApprovalCode.FieldName = "APP_STAT_CODE";
            this.tlcApprovalCode.Name = "tlcApprovalCode";
            this.tlcApprovalCode.OptionsColumn.AllowEdit = false;
            this.tlcApprovalCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDescription
            // 
            resources.ApplyResources(this.tlcDescription, "tlcDescription");
            this.tlcDescription.FieldName = "DESCRIPTION";
            this.tlcDescription.Name = "tlcDescription";
            this.tlcDescription.OptionsColumn.AllowEdit = false;
            this.tlcDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcPercentage
            // 
            resources.ApplyResources(this.tlcPercentage, "tlcPercentage");
            this.tlcPercentage.ColumnEdit = this.riSe;
            this.tlcPercentage.FieldName = "RESPONSE_VALUE";
            this.tlcPercentage.Name = "tlcPercentage";
            this.tlcPercentage.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcPercentage.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcPercentage.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Integer;
            // 
            // riSe
            // 
            resources.ApplyResources(this.riSe, "riSe");
            this.riSe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riSe.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.riSe.Name = "riSe";
            // 
            // tlcFirstAnticipated
            // 
            resources.ApplyResources(this.tlcFirstAnticipated, "tlcFirstAnticipated");
            this.tlcFirstAnticipated.ColumnEdit = this.ricCheck;
            this.tlcFirstAnticipated.FieldName = "FAC";
            this.tlcFirstAnticipated.Name = "tlcFirstAnticipated";
            this.tlcFirstAnticipated.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcFirstAnticipated.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // ricCheck
            // 
            resources.ApplyResources(this.ricCheck, "ricCheck");
            this.ricCheck.Name = "ricCheck";
            this.ricCheck.ValueChecked = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ricCheck.ValueUnchecked = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ricCheck.CheckedChanged += new System.EventHandler(this.ricCheck_CheckedChanged);
            this.ricCheck.CheckStateChanged += new System.EventHandler(this.ricCheck_CheckStateChanged);
            // 
            // tlcCustomerApprovalCode
            // 
            resources.ApplyResources(this.tlcCustomerApprovalCode, "tlcCustomerApprovalCode");
            this.tlcCustomerApprovalCode.ColumnEdit = this.riteText;
            this.tlcCustomerApprovalCode.FieldName = "CAC";
            this.tlcCustomerApprovalCode.Name = "tlcCustomerApprovalCode";
            this.tlcCustomerApprovalCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcCustomerApprovalCode.OptionsColumn.ShowInCustomizationForm = false;
            this.tlcCustomerApprovalCode.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;
            // 
            // riteText
            // 
            resources.ApplyResources(this.riteText, "riteText");
            this.riteText.MaxLength = 16;
            this.riteText.Name = "riteText";
            // 
            // tlcRevisionRequired
            // 
            resources.ApplyResources(this.tlcRevisionRequired, "tlcRevisionRequired");
            this.tlcRevisionRequired.ColumnEdit = this.rpiRevi;
            this.tlcRevisionRequired.FieldName = "REQ";
            this.tlcRevisionRequired.Name = "tlcRevisionRequired";
            this.tlcRevisionRequired.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcRevisionRequired.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiRevi
            // 
            resources.ApplyResources(this.rpiRevi, "rpiRevi");
            this.rpiRevi.Name = "rpiRevi";
            this.rpiRevi.ValueChecked = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rpiRevi.ValueUnchecked = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.alblSelAppStatCode, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnAssign, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // alblSelAppStatCode
            // 
            resources.ApplyResources(this.alblSelAppStatCode, "alblSelAppStatCode");
            this.alblSelAppStatCode.Name = "alblSelAppStatCode";
            this.alblSelAppStatCode.TabStop = true;
            this.alblSelAppStatCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAssign
            // 
            resources.ApplyResources(this.btnAssign, "btnAssign");
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.UseVisualStyleBackColor = true;
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.xtlAM);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // frmApprovalStatusCodeMapping
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmApprovalStatusCodeMapping";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmApprovalStatusCodeMapping_FormClosing);
            this.Load += new System.EventHandler(this.frmApprovalStatusCodeMapping_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riSe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRevi)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
