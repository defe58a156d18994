/*
 * Backs a transmittal search form whose advanced filters are fed by lookup queries for lifecycle
 * statuses, transmittal types and servers, all run through the shared Shared.Tools instance.
 * Toolbar search labels are turned into SQL column names, the "max results" toolbar box is checked
 * before it is used, and the filters can be prefilled for a given creator and order. The lookup
 * methods share one result convention: -1 when the query or call fails, 0 when binding the result
 * to a control fails, and 1 on success. Every data method goes through oTools, so the form must be
 * built with one of the constructors that take a Tools reference.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace Search
{
	/// <summary>
	/// Summary description for frmSearchTransmittal.
	/// </summary>
	public partial class frmSearchTransmittal : System.Windows.Forms.Form
	{
        #region DataMembers
        private System.Windows.Forms.ToolStrip TS_Transmittal;
        private System.Windows.Forms.ToolStripButton tsbtnSearch;
        private System.Windows.Forms.ToolStripButton tsbtnSelect;
        private System.Windows.Forms.ToolStripButton tsbtnAdvanced;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton tsbtnClear;
        private System.Windows.Forms.ToolStripButton tsbtnCancel;
        private System.Windows.Forms.Label lblTransNo;
        private System.Windows.Forms.TextBox txtTranNo;
        private System.Windows.Forms.Label lblTransTyp;
        private System.Windows.Forms.ComboBox cboTransType;
        
        private System.Windows.Forms.Panel pnlAdvanced;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtProject;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.Label lblTransCat;
        private System.Windows.Forms.Label lblDocDesc;
        private System.Windows.Forms.Label lblDocNo;
        private System.Windows.Forms.ComboBox cboGenCat;
        private System.Windows.Forms.TextBox txtDocDesc;
        private System.Windows.Forms.TextBox txtDocNo;
        private System.Windows.Forms.TextBox txtTranDesc;
        private System.Windows.Forms.Label lblTransDesc;
        private System.Windows.Forms.Panel pnlTransmittalDetails;
        private System.Windows.Forms.ToolStripLabel tsNo;
        private System.Windows.Forms.ToolStripTextBox tstxtNo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripLabel tslLookFor;
        private System.Windows.Forms.ToolStripComboBox tsbCmblookFor;
        private System.Windows.Forms.ToolStripComboBox tscmbStatus;
        private System.Windows.Forms.ToolStripComboBox tsSearchCryteria;
        private System.Windows.Forms.Label lbltransstatus;
        private System.Windows.Forms.ComboBox cbotransStatus;
        private System.Windows.Forms.ToolStripComboBox tlcmbstatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtcreatedby;
        private System.Windows.Forms.ToolStripButton tsbExport2XL;
        private DevExpress.XtraGrid.GridControl grdTransSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcTransREFNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcTansType;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcProjNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcProjDesc;
        private DevExpress.XtraGrid.Columns.GridColumn gcReleasedon;
        private DevExpress.XtraGrid.Columns.GridColumn gcReleasedBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreatedON;
        private DevExpress.XtraGrid.Columns.GridColumn gcCreatedBy;
        private DevExpress.XtraGrid.Columns.GridColumn gcLifeCycleStatus;
        private DevExpress.XtraGrid.Columns.GridColumn gcCategory;
        private DevExpress.XtraGrid.Columns.GridColumn gcDescription;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricStatus;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricDesc;
        private System.Windows.Forms.ComboBox cmbLCSStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpReleasedTo;
        private System.Windows.Forms.DateTimePicker dtpReleasedfrom;
        private System.Windows.Forms.DateTimePicker dtpCreatedTo;
        private System.Windows.Forms.DateTimePicker dtpCreatedfrom;
        private System.Windows.Forms.TextBox txtReleasedBy;
        private System.Windows.Forms.Label lblReleasedBy;
        private System.Windows.Forms.Button btnReleasdby;
        private System.Windows.Forms.Button btnCreatedBy;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripButton tsbRestore;
        private System.Windows.Forms.ToolStripButton tsbMinimise;
        private Label lblMessage;
        private Panel panel1;
        private TextBox txtClientComments;
        private Label lblClientComments;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        private DevExpress.XtraGrid.Columns.GridColumn grdClientDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn grdVendorDocNO;
        private TextBox txtVendorDocNo;
        private TextBox txtClientDocNo;
        private Label lblVendorDocNo;
        private Label lblClientDocumentNo;
        private ContextMenuStrip cmsSearch;
        private ToolStripMenuItem cmenuCreateCopy;
        private Label label7;
        private Label lblackFrom;
        private DateTimePicker dtpAckTo;
        private DateTimePicker dtpAckFrom;
        private Button btnAckBy;
        private TextBox txtAckBy;
        private Label label8;
        private ToolStripMenuItem cmenuaddtonoti;
        private Button btnTo;
        private Label label9;
        private CustomizedControls.WRichTextBox txtTo;
        private Button btnCC;
        private Label label10;
        private CustomizedControls.WRichTextBox txtCC;
        private CheckBox chkSelectAll;
        private DevExpress.XtraGrid.Columns.GridColumn gcCHK;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChk;
        private Panel panel2;
        /// <summary>
        /// Form-level DataSet. SearchTransmittalForOrderGiven declares a local of the same name,
        /// and the loop in FillTransTypeComboinToolbar names its DataRow ods, so both of them hide
        /// this field.
        /// </summary>
        private DataSet ods = new DataSet();
        private int irfromnoti;        
        #endregion

        #region User defined variables

        //Used to store to users data from user name search LI
        private DataSet oDSUsers, oDSUsersCC;
		
		//Used to store active users data 
		private DataSet oDsActUsers = new DataSet();
		
		//Used to store active users data 
		private DataSet oDsActiveGroupUsers = new DataSet();
			
		/// <summary>
		/// Tools instance handed in by the caller. It runs the queries, formats messages, writes
		/// the error log and supplies the application name for dialog captions.
		/// </summary>
		private Shared.Tools oTools;
		public bool bForMultySelect=false;
		private System.Windows.Forms.MouseEventArgs oMEA;
		public string sSelectedTransIDs=string.Empty;
		private DataSet oDs = null;

		//Used to store the Transmittal Types
		private DataSet oDsTranscombo = null;

	
		//Used to store the Servers
		private DataSet oDsSrvcombo = null;

		//string to store the CreatedBy from outside form
		private string sGveCreatedBy = string.Empty;

		//int to store the Order id from outside form
		private int igveOrderid = 0;

		//int to store the Order id
		private int iOrderId = 0;

		//int  to store the filterCategory from outside form
		private int igveTrnCat = 0;

		//bool variable to chk if the combo selection has been changed or not
		private bool bSelChnge = false;
	
		//bool to store the Transmittal Status from outside form
		private bool bgveTrnStatus = false;

		//Used to store the number of search results
		private int iNumberofSearchResults = 0;

		//Used to store the dynamic custom charaterestics columns fiels ids with padding 
		private string CustomCharFieldNames = string.Empty;

		//Used to store the dynamic custom charaterestics columns fiels ids with padding 
		private string CustomCharFieldNames_WithoutTablePrefix = string.Empty;
		
		//Used to store the dynamic custom charaterestics joins
		private string CustomCharJoins = string.Empty;	

		//Used to store the dynamic custom charaterestics grid columns - Dynamically created here
		private System.Collections.Generic.List<DevExpress.XtraGrid.Columns.GridColumn> CustomCharGridColumns_Dynamic = null;
		
     	private DataSet oDsSearch=new DataSet();
		public DataSet coDs = null;
		public int iShowtransmittal = 0;
		public bool blCreateCopy = false;
        #endregion

        #region Constructors
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Leaves oTools unset, so none of the data or message methods below can run on a form
		/// built this way.
		/// </summary>
		public frmSearchTransmittal()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The ref parameter only copies the caller's reference into oTools. This constructor never
		/// reassigns the caller's variable.
		/// </summary>
		public frmSearchTransmittal(ref Shared.Tools roTools) 
		{
			InitializeComponent();
			oTools = roTools;
		}

		public frmSearchTransmittal(ref Shared.Tools roTools,string sCreateBy,int iDefOrderid,int iTrnCategory,bool bTrnStatus)
		{
			InitializeComponent();
			oTools = roTools;
			// All four prefill values are kept only when a creator name is given and the order id
			// is nonzero. Otherwise they stay at their defaults ("" / 0 / 0 / false), even if a
			// category or status was passed.
			if(sCreateBy != "" && iDefOrderid != 0)
			{
				sGveCreatedBy =  sCreateBy.ToString();
				igveOrderid = iDefOrderid;
				igveTrnCat = iTrnCategory; 
				bgveTrnStatus = bTrnStatus;
			}
		}

        /// <summary>
        /// Removes markup and then empty lines. For example, "&lt;b&gt;Hi&lt;/b&gt;\n\n" becomes
        /// "Hi\n\n" after the first pattern and "Hi\n" after the second.
        /// </summary>
        private string StripHtml(string source)
        {
            string output;

            //get rid of HTML tags
            output = Regex.Replace(source, "<[^>]*>", string.Empty);

            //get rid of multiple blank lines
            output = Regex.Replace(output, @"^\s*$\n", string.Empty, RegexOptions.Multiline);

            return output;
        }
        #endregion 
        #region "Methods"

        /// <summary>
        /// Adds to the items that are already there, so calling this a second time lists every
        /// label twice. Each label must match a string in FillValueforSearch character for
        /// character, including the trailing spaces in "Released By " and "Description ".
        /// </summary>
        private void FillSearchCriteria()
		{
			string sSQLQuery = string.Empty;

			tsSearchCryteria.Items.Add("Transmittal Reference Number");
			tsSearchCryteria.Items.Add("Transmittal Type");
			tsSearchCryteria.Items.Add("Status");
			tsSearchCryteria.Items.Add("Project Number"); 
			tsSearchCryteria.Items.Add("Project Description");
			tsSearchCryteria.Items.Add("Document Number");
			tsSearchCryteria.Items.Add("Document Description");
			tsSearchCryteria.Items.Add("Released By ");  
			tsSearchCryteria.Items.Add("Created By");
			tsSearchCryteria.Items.Add("Life Cycle Status");
			tsSearchCryteria.Items.Add("Transmittal Category");
			tsSearchCryteria.Items.Add("Description "); 
			tsSearchCryteria.Items.Add("Client Reference Number");

			// The reference-number criterion starts selected, with an empty, editable look-for
			// box.
			tsSearchCryteria.Text = "Transmittal Reference Number";
			tsbCmblookFor.Text = "";
			tsbCmblookFor.Enabled = true;
		}
		
		/// <summary>
		/// Turns a search label into the column it filters on. For example, "Transmittal Type"
		/// becomes "TRANSMITTAL_MST.TRANS_TYPE_CODE" and "Project Number" becomes the unqualified
		/// "ORDER_NO". A label with no match, such as "Released By" without its trailing space,
		/// comes back unchanged.
		/// </summary>
		private string FillValueforSearch(string sField)
		{
			if(sField == "Transmittal Reference Number") 
				sField = "TRANSMITTAL_MST.TRANS_REF_NO";
			else if(sField == "Transmittal Type") 
				sField = "TRANSMITTAL_MST.TRANS_TYPE_CODE";
			else if(sField == "Status") 
				sField = "TRANSMITTAL_MST.TRANS_STATUS";
			else if(sField == "Project Number") 
				sField = "ORDER_NO";
			else if(sField == "Project Description") 
				sField = "ORDER_DESCRIPTION";
			else if(sField == "Released By ") 
				sField = "TRANSMITTAL_MST.RELEASED_BY";
			else if(sField == "Created By") 
				sField = "TRANSMITTAL_MST.CREATED_BY";
			else if(sField == "Life Cycle Status") 
				sField = "STATUS_DESC";
			else if(sField == "Transmittal Category") 
				sField = "TRANSMITTAL_MST.TRANS_CATEGORY";
			else if(sField == "Description ") 
				sField = "TRANSMITTAL_MST.TRANS_DESC";
			
			// These tests run after the else-if chain. None of the values that chain produces
			// equals one of these labels, so running them in sequence cannot remap a value twice.
			if(sField == "Document Number")
				sField = "DOC_INFO.DOC_NO";
			if(sField == "Document Description")
				sField = "DOC_INFO.DOC_DESCRIPTION";
			if(sField == "Client Reference Number")
				sField = "DOC_INFO.CLIENT_COMMENT_DOC_NO";

			return sField;
		}
		
		/// <summary>
		/// Fills rdsLCS with the status codes and descriptions from the lifecycle master, sorted by
		/// description, and returns GetData's result code. Any exception is swallowed. If it is
		/// thrown before GetData returns, the method returns -1, and rsErr holds only what GetData
		/// may already have written.
		/// </summary>
		private int GetLCSList(ref DataSet rdsLCS, ref string rsErr)
		{
			string[] sSQLs=new string[1];
			int iRetValue=-1;

			try
			{
				sSQLs[0]="*, SELECT STATUS_CODE, STATUS_DESC FROM LIFECYCLE_STATUS_MASTER order by STATUS_DESC";
				iRetValue=	oTools.GetData(oTools.Native,sSQLs,ref rdsLCS,ref rsErr);
				if(iRetValue==-1)
				{
					return iRetValue;
				}
			}
			catch(System.Exception)
			{		
			}
			return iRetValue;
		}

		/// <summary>
		/// Checks the "max results" toolbar box and sets bCancel to true when the entry cannot be
		/// used. bCancel is never set back to false, so the caller has to start it at false. An
		/// empty box is accepted without change.
		/// </summary>
		private void ChkValues(ref bool bCancel)
		{
			int lngNo=0;
			string s="";
	
			//check for Max number of results to be retrived
			s=tstxtNo.Text.ToString().Trim();

			if(s!="")
			{
				try
				{
					// Text that is not numeric is cleared and focused, and message 1500045 is
					// shown before the method returns.
					if(!Shared.Tools.IsNumeric(s))
					{
						bCancel = true;
						tstxtNo.Text="";
						tstxtNo.Focus();
						System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_935"),1500045,true), oTools.ApplicationName	, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
						return;	
				
					}
					else
					{
						// The value goes through double, and Convert.ToInt32 rounds half to even.
						// So "3.7" becomes 4, "2.5" becomes 2, and "0.4" becomes 0, which the next
						// check rejects. A value outside the Int32 range throws OverflowException,
						// which lands in the catch below.
						lngNo= Convert.ToInt32(Convert.ToDouble(s));
				
						if(lngNo<1)
						{
							bCancel = true;
							tstxtNo.Text="";
							tstxtNo.Focus();
							System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_935"),1500046,true), oTools.ApplicationName	, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							return;
						
						}					
						// The rounded value is written back, so an entry like "3.7" is shown as
						// "4" afterwards.
						tstxtNo.Text=lngNo.ToString();
					}
				}
				catch
				{
					// Any conversion failure clears the box and shows message 1500047. Unlike the
					// other two error paths, it sets bCancel after the dialog closes.
					tstxtNo.Text="";
					tstxtNo.Focus();
					System.Windows.Forms.MessageBox.Show(oTools.GetMessage(WMsg.MsgManager.GetMessage("M_935"),1500047,true),oTools.ApplicationName	, MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					bCancel = true;
					return;
				}
			}
		}
			
		/// <summary>
		/// Loads the transmittal types into the oDsTranscombo field and binds the given combo to
		/// them. The same field is refilled by FillTransTypeComboinToolbar, so whichever method ran
		/// last owns its contents. sErrFillCbo is written only when GetData itself returns -1.
		/// </summary>
		private int FillTransTypeCombo(ref System.Windows.Forms.ComboBox oCbo,ref string sErrFillCbo)
		{
			string[] sSQLs=new string[1];
			string sErr="";
			int iRetValue=-1;
			
			try
			{
				sSQLs[0]="*,SELECT TRANS_CODE,TRANS_DESC FROM TRANSMITTAL_TYPE_MSTR";

				iRetValue = oTools.GetData(oTools.Native,sSQLs,ref oDsTranscombo,ref sErr);
				if (iRetValue == -1)
				{
					sErrFillCbo	= sErr;
					return iRetValue;
				}
			}
			catch (System.Exception e)
			{
				try
				{
					// Logging is wrapped in its own try, so a failure inside ErrorLog cannot hide
					// the -1 result.
					oTools.ErrorLog(e.ToString() , e.Message , "" ,this.Name , "Search" );
				}
				catch  
				{
				}
				return -1;
			}
			try
			{			
				// Binding to DefaultView rather than the table lets the combo follow any sort or
				// filter later set on that view. Both the shown text and the value are TRANS_CODE.
				oCbo.DataSource = oDsTranscombo.Tables[0].DefaultView;
				oCbo.DisplayMember = "TRANS_CODE";
				oCbo.ValueMember = "TRANS_CODE";
			}
			catch (System.Exception e)
			{
				iRetValue = 0;
				try
				{
					oTools.ErrorLog(e.ToString() , e.Message , "" ,this.Name , "Search" );
				}
				catch {}
				return iRetValue;
			}
			
			iRetValue = 1;
			
			return iRetValue;
		}

		/// <summary>
		/// Same query and result codes as FillTransTypeCombo. Here, though, the type codes are
		/// copied as plain items into the toolbar combo tscmbStatus instead of being bound, so each
		/// call appends another full set of codes.
		/// </summary>
		private int FillTransTypeComboinToolbar(ref	string	sErrFillCbo)
		{
			string[] sSQLs=new string[1];
			string sErr="";
			int iRetValue=-1;
			
			try
			{
				sSQLs[0]="*,SELECT TRANS_CODE,TRANS_DESC FROM TRANSMITTAL_TYPE_MSTR";
				iRetValue = oTools.GetData(oTools.Native,sSQLs,ref oDsTranscombo,ref sErr);
				if (iRetValue == -1)
				{
					sErrFillCbo	= sErr;
					return iRetValue;
				}
			}
			catch (System.Exception e)
			{
				try
				{
					oTools.ErrorLog(e.ToString() , e.Message , "" ,this.Name , "Search" );
				}
				catch  
				{
				}
				return -1;
			}
			try
			{			
				// Inside this loop the DataRow variable ods hides the form's ods DataSet field.
				foreach (DataRow  ods in oDsTranscombo.Tables[0].Rows)
				{
					tscmbStatus.Items.Add(ods["TRANS_CODE"]);
				}
			}
			catch (System.Exception e)
			{
				iRetValue = 0;
				try
				{
					oTools.ErrorLog(e.ToString() , e.Message , "" ,this.Name , "Search" );
				}
				catch {}
				return iRetValue;
			}
			
			iRetValue = 1;
			
			return iRetValue;
		}

		/// <summary>
		/// Loads the servers into oDsSrvcombo and binds the combo straight to the table: it shows
		/// SERVER_DESC and uses SERVER_ID as the value. The result codes are the same as for the
		/// transmittal type loaders.
		/// </summary>
		private int FillServerCombo(ref System.Windows.Forms.ComboBox oCbo,ref string sErrFillCbo)
		{
			string[] sSQLs=new string[1];
			string sErr="";
			int iRetValue=-1;
			
			try
			{
				sSQLs[0]="*,SELECT SERVER_ID,SERVER_DESC FROM  SERVER_MST";

				iRetValue = oTools.GetData(oTools.Native,sSQLs,ref oDsSrvcombo,ref sErr);
				if (iRetValue == -1)
				{
					sErrFillCbo	= sErr;
					return iRetValue;
				}
			}
			catch (System.Exception e)
			{
				try
				{
					oTools.ErrorLog(e.ToString() , e.Message , "" ,this.Name , "Search" );
				}
				catch  
				{
				}
				return -1;
			}
			try
			{			
				oCbo.DataSource = oDsSrvcombo.Tables[0];
				oCbo.DisplayMember = "SERVER_DESC";
				oCbo.ValueMember = "SERVER_ID";
			}
			catch (System.Exception e)
			{
				iRetValue = 0;
				try
				{
					oTools.ErrorLog(e.ToString() , e.Message , "" ,this.Name , "Search" );
				}
				catch {}
				return iRetValue;
			}
			
			iRetValue = 1;
			
			return iRetValue;
		}
		
		/// <summary>
		/// Prefills the search filters for one order. It validates the max-results box, looks up
		/// the order by id, and puts its ORDER_NO in both the toolbar look-for box and the project
		/// box. It then sets the creator, status and category filters. The validation failures only
		/// set serr and return, without showing a dialog.
		/// </summary>
		private void SearchTransmittalForOrderGiven(string sCrBy,int iOdrId,int iTrCat,bool bTrStat)
		{
			
			int iRetValue = -1;
			string sSQLQuery = string.Empty;
			string sSQLQueryStr = string.Empty;
			DataSet ods = new DataSet();
			string   sMaxResults="";
			string serr="";
			int iMaxResults=0;
			int	iTiledView = 0;

			string[] sSQLs=new string[2];
			string[] sSQLss=new string[1];

			sMaxResults= tstxtNo.Text.ToString().Trim();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			try
			{
				sMaxResults= tstxtNo.Text.ToString().Trim();
				
				if(sMaxResults!="")
				{
					// Follows the same rules as ChkValues. Non-numeric text is cleared, and a
					// value that rounds below 1 is cleared and focused.
					if(!Shared.Tools.IsNumeric(sMaxResults))
					{
						tstxtNo.Text="";
						serr = oTools.GetMessage("Enter only integer for 'Max. No. of results to be retrieved'",1500048,true);
						iRetValue =-1;
						return;
					}
					else
					{
						iMaxResults= Convert.ToInt32(Convert.ToDouble(sMaxResults));
				
						if(iMaxResults<1)
						{
							tstxtNo.Text="";
							tstxtNo.Focus();
							serr = oTools.GetMessage("Enter only integer for 'Max. No. of results to be retrieved'",1500049,true);
							iRetValue =-1;
							return;
						}					
						sMaxResults=iMaxResults.ToString();
					}
				}
	           			 
				// The id is an int, so the concatenated SQL can only ever contain digits at this
				// point.
				sSQLss[0]="*,SELECT  ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, ORDER_SHORT_DESCRIPTION FROM  ORDER_MASTER  WHERE ORDER_ID =" + iOdrId.ToString();
			
				iRetValue = oTools.GetData(oTools.Native,sSQLss,ref ods,ref serr);

				// The creator, status and category are set only when the order query succeeds.
				// With zero rows, the project boxes keep their old text but the other filters are
				// still applied.
				if(iRetValue ==1)
				{
					if(ods.Tables[0].Rows.Count >0)
					{
						tsbCmblookFor.Text = ods.Tables[0].Rows[0]["ORDER_NO"].ToString();
						txtProject.Text = ods.Tables[0].Rows[0]["ORDER_NO"].ToString();
					}
				
					txtcreatedby.Text=sCrBy.ToString();
				
					if(bTrStat == false)
					{
						// A status flag of false selects index 1 and true selects index 0. This
						// assumes the status combo already holds at least two items. Otherwise
						// setting SelectedIndex throws, and the catch below shows the error.
						cbotransStatus.SelectedIndex =1;
					}
					else if(bTrStat == true)
					{
						cbotransStatus.SelectedIndex =0;
					}

					if(iTrCat.Equals(0))
					{
						// Category 0 selects index 2 and category 1 selects index 1. Any other
						// value leaves the current selection as it is. Index 2 needs at least
						// three items in cboGenCat.
						cboGenCat.SelectedIndex =2;
					}
					else if (iTrCat == 1)
					{
						cboGenCat.SelectedIndex =1;
					}
				}
			}
			catch (Exception ex)
			{
				// An exception is shown to the user first and then logged. A failure during
				// logging is ignored.
				System.Windows.Forms.MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				try
				{
					oTools.ErrorLog(ex.ToString() , ex.Message , "" ,this.Name , "Search" );
				}
				catch  
				{
				}
			}
			finally
			{
				// The finally block also runs on the early validation returns, so oTools.Msg is
				// called and the wait cursor is always reset to the default.
				oTools.Msg();
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}
		#endregion
	}
}
