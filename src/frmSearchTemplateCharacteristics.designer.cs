using System;
using System.Windows.Forms;

namespace Search
{
    public class frmSearchTemplateCharacteristics : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchTemplateCharacteristics));
            this.xtlTemplates = new DevExpress.XtraTreeList.TreeList();
            this.tlcTemplateName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTemplateType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGenealogyString = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcOriginalFileName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcTemplateID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcFileID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcGenoKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcExtFileID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.cboSearchFor = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cboLookFor = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnPrieviewSelTemplate = new System.Windows.Forms.Button();
            this.btnRemoveSelTemplate = new System.Windows.Forms.Button();
            this.txtSelTemplateFile = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnBrowseTemplate = new System.Windows.Forms.Button();
            this.ofdSD = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.xtlTemplates)).BeginInit();
            this.SuspendLayout();
            // 
            // xtlTemplates
            // 
            this.xtlTemplates.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcTemplateName,
            this.tlcTemplateType,
            this.tlcGenealogyString,
            this.tlcOriginalFileName,
            this.tlcTemplateID,
            this.tlcFileID,
            this.tlcGenoKey,
            this.tlcExtFileID});
            resources.ApplyResources(this.xtlTemplates, "xtlTemplates");
            this.xtlTemplates.Name = "xtlTemplates";
            this.xtlTemplates.OptionsBehavior.Editable = false;
            this.xtlTemplates.OptionsMenu.EnableColumnMenu = false;
            this.xtlTemplates.OptionsMenu.EnableFooterMenu = false;
            this.xtlTemplates.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlTemplates.OptionsView.AutoWidth = false;
            this.xtlTemplates.OptionsView.ShowFocusedFrame = false;
            this.xtlTemplates.OptionsView.ShowRoot = false;
            this.xtlTemplates.DoubleClick += new System.EventHandler(this.xtlTemplates_DoubleClick);
            this.xtlTemplates.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.xtlTemplates_MouseDoubleClick);
            // 
            // tlcTemplateName
            // 
            resources.ApplyResources(this.tlcTemplateName, "tlcTemplateName");
            this.tlcTemplateName.FieldName = "TEMPLATE_NAME";
            this.tlcTemplateName.Name = "tlcTemplateName";
            this.tlcTemplateName.OptionsColumn.AllowEdit = false;
            this.tlcTemplateName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTemplateName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcTemplateType
            // 
            resources.ApplyResources(this.tlcTemplateType, "tlcTemplateType");
            this.tlcTemplateType.FieldName = "TEMPLATE_TYPE";
            this.tlcTemplateType.Name = "tlcTemplateType";
            this.tlcTemplateType.OptionsColumn.AllowEdit = false;
            this.tlcTemplateType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTemplateType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcGenealogyString
            // 
            resources.ApplyResources(this.tlcGenealogyString, "tlcGenealogyString");
            this.tlcGenealogyString.FieldName = "GENEALOGY_STRING";
            this.tlcGenealogyString.Name = "tlcGenealogyString";
            this.tlcGenealogyString.OptionsColumn.AllowEdit = false;
            this.tlcGenealogyString.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcGenealogyString.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcOriginalFileName
            // 
            resources.ApplyResources(this.tlcOriginalFileName, "tlcOriginalFileName");
            this.tlcOriginalFileName.FieldName = "ORIGINAL_F_NAME";
            this.tlcOriginalFileName.Name = "tlcOriginalFileName";
            this.tlcOriginalFileName.OptionsColumn.AllowEdit = false;
            this.tlcOriginalFileName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcOriginalFileName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcTemplateID
            // 
            resources.ApplyResources(this.tlcTemplateID, "tlcTemplateID");
            this.tlcTemplateID.FieldName = "TEMPLATE_ID";
            this.tlcTemplateID.Name = "tlcTemplateID";
            this.tlcTemplateID.OptionsColumn.AllowEdit = false;
            this.tlcTemplateID.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcTemplateID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcFileID
            // 
            resources.ApplyResources(this.tlcFileID, "tlcFileID");
            this.tlcFileID.FieldName = "FILE_ID";
            this.tlcFileID.Name = "tlcFileID";
            // 
            // tlcGenoKey
            // 
            resources.ApplyResources(this.tlcGenoKey, "tlcGenoKey");
            this.tlcGenoKey.FieldName = "GENO_KEY";
            this.tlcGenoKey.Name = "tlcGenoKey";
            // 
            // tlcExtFileID
            // 
            resources.ApplyResources(this.tlcExtFileID, "tlcExtFileID");
            this.tlcExtFileID.FieldName = "EXT_FILE_ID";
            this.tlcExtFileID.Name = "tlcExtFileID";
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
            // cboSearchFor
            // 
            this.cboSearchFor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cboSearchFor.FormattingEnabled = true;
            this.cboSearchFor.Items.AddRange(new object[] {
            resources.GetString("cboSearchFor.Items")});
            resources.ApplyResources(this.cboSearchFor, "cboSearchFor");
            this.cboSearchFor.Name = "cboSearchFor";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // cboLookFor
            // 
            this.cboLookFor.FormattingEnabled = true;
            resources.ApplyResources(this.cboLookFor, "cboLookFor");
            this.cboLookFor.Name = "cboLookFor";
            this.cboLookFor.TextChanged += new System.EventHandler(this.cboLookFor_TextChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // btnPrieviewSelTemplate
            // 
            resources.ApplyResources(this.btnPrieviewSelTemplate, "btnPrieviewSelTemplate");
            this.btnPrieviewSelTemplate.Name = "btnPrieviewSelTemplate";
            this.btnPrieviewSelTemplate.Click += new System.EventHandler(this.btnPrieviewSelTemplate_Click);
            // 
            // btnRemoveSelTemplate
            // 
            resources.ApplyResources(this.btnRemoveSelTemplate, "btnRemoveSelTemplate");
            this.btnRemoveSelTemplate.Name = "btnRemoveSelTemplate";
            this.btnRemoveSelTemplate.Click += new System.EventHandler(this.btnRemoveSelTemplate_Click);
            // 
            // txtSelTemplateFile
            // 
            this.txtSelTemplateFile.AllowDrop = true;
            resources.ApplyResources(this.txtSelTemplateFile, "txtSelTemplateFile");
            this.txtSelTemplateFile.Name = "txtSelTemplateFile";
            this.txtSelTemplateFile.ReadOnly = true;
            this.txtSelTemplateFile.TabStop = false;
            // 
            // label12
            // 
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // btnBrowseTemplate
            // 
            resources.ApplyResources(this.btnBrowseTemplate, "btnBrowseTemplate");
            this.btnBrowseTemplate.Name = "btnBrowseTemplate";
            this.btnBrowseTemplate.Click += new System.EventHandler(this.btnBrowseTemplate_Click);
            // 
            // ofdSD
            // 
            this.ofdSD.RestoreDirectory = true;
            // 
            // frmSearchTemplateCharacteristics
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnPrieviewSelTemplate);
            this.Controls.Add(this.btnRemoveSelTemplate);
            this.Controls.Add(this.txtSelTemplateFile);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnBrowseTemplate);
            this.Controls.Add(this.cboSearchFor);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cboLookFor);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.xtlTemplates);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSelect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchTemplateCharacteristics";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmSearchTemplateCharacteristics_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtlTemplates)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region "Variables"
        private Shared.Tools oTools;
        
        private DevExpress.XtraTreeList.TreeList xtlTemplates;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSelect;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTemplateName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTemplateType;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGenealogyString;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcOriginalFileName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcTemplateID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcFileID;
        
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGenoKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcExtFileID;
        
        private int iOrderId=-1;
        private System.Windows.Forms.ComboBox cboSearchFor;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cboLookFor;
        private System.Windows.Forms.Label label5;
        private string sFileType = string.Empty;
        private System.Windows.Forms.Button btnPrieviewSelTemplate;
        private System.Windows.Forms.Button btnRemoveSelTemplate;
        private System.Windows.Forms.TextBox txtSelTemplateFile;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnBrowseTemplate;
        private System.Windows.Forms.OpenFileDialog ofdSD;
        System.Data.DataSet oDsTemplate = new System.Data.DataSet();

        public string sTemplateFilefromDsk = string.Empty;

        public int iTemplateId = -1;
        public string sTempalteName = string.Empty;
        public int iFileID = -1;
        public string sOrgFileName = string.Empty;


        private int iEnableBrowse = -1;
        private int iContinue = -1;

        #endregion
        #region "Events"
        public frmSearchTemplateCharacteristics()
        {
            InitializeComponent();
        }
        public frmSearchTemplateCharacteristics(int viOrderId, string vsFileType, ref string rsTemplateFilefromDsk, ref Shared.Tools roTools)
        {
            InitializeComponent();
            iOrderId = viOrderId;
            oTools = roTools;
            sFileType = vsFileType;
        }

        public frmSearchTemplateCharacteristics(int viOrderId, string vsFileType, ref Shared.Tools roTools)
        {
            InitializeComponent();
            iOrderId = viOrderId;
            oTools = roTools;
            sFileType = vsFileType;
        }

        public int EnableBrowse
        {
            get { return iEnableBrowse; }
            set { iEnableBrowse = value; }
        }

        public int Continue
        {
            get { return iContinue; }
            set { iContinue = value; }
        }


        private void ShowTemplates()
        {
            int iRetVal = -1, iAvailableRecords = -1;
            string[] sParam = new string[2];
            string sRetMsg = string.Empty;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            string sConditions = string.Empty;
            sParam[0] = "*, SELECT TEMPLATE_HDR.TEMPLATE_ID, TEMPLATE_HDR.TEMPLATE_NAME, TEMPLATE_HDR.TEMPLATE_TYPE, TEMPLATE_HDR.FILE_ID, TEMPLATE_HDR.GENO_KEY,GENEALOGY.GENEALOGY_STRING, FILE_INDEX.ORIGINAL_F_NAME, FILE_INDEX.FILE_ID FROM TEMPLATE_HDR LEFT OUTER JOIN GENEALOGY ON GENEALOGY.GENO_KEY=TEMPLATE_HDR.GENO_KEY LEFT OUTER JOIN FILE_INDEX ON TEMPLATE_HDR.FILE_ID = FILE_INDEX.FILE_ID ";
            if (iOrderId > 0)
            {
                sConditions = " INNER JOIN ORDER_DOC_TEMPLATES ON TEMPLATE_HDR.TEMPLATE_ID=ORDER_DOC_TEMPLATES.TEMPLATE_ID AND ORDER_DOC_TEMPLATES.ORDER_ID = " + iOrderId.ToString();
            }
            if (sFileType != string.Empty)
            {
                sConditions += " WHERE TEMPLATE_HDR.TEMPLATE_TYPE =  N'" + sFileType.ToUpper().Replace("'", "''") + "'";
                if (sFileType.ToUpper() == ".DWG")
                {
                    sConditions += " AND TEMPLATE_HDR.TEMPLALATE_TO_INSERT = 1";
                }
            }
            if (sConditions != string.Empty)
                sParam[0] = sParam[0] + sConditions;
            iRetVal = oTools.GetData(oTools.Native, sParam, ref oDsTemplate, ref sRetMsg);

              if (iRetVal != -1)
            {
                if (oDsTemplate != null && oDsTemplate.Tables.Count > 0)
                {
                    oDsTemplate.Tables[0].PrimaryKey = new System.Data.DataColumn[] { oDsTemplate.Tables[0].Columns["TEMPLATE_ID"] };
                }
            }

            xtlTemplates.KeyFieldName = "TEMPLATE_Id";

            xtlTemplates.DataSource = oDsTemplate.Tables[0].DefaultView;
        }

        /// <summary>
        /// This event is fired when the form is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSearchTemplateCharacteristics_Load(object sender, EventArgs e)
        {
            try
            {
             
                this.btnBrowseTemplate.Enabled = false;
                cboSearchFor.SelectedIndex = 0;
                cboSearchFor.DropDownStyle = ComboBoxStyle.DropDownList;

                cboLookFor.Items.Add(string.Empty);
                new CommomSearch(ref oTools).FillSearchCombo(this.cboLookFor, CommomSearch.SearhModule.Template_AddDoc);

                ShowTemplates();
                if (cboLookFor.Text.Trim() != string.Empty)
                    DynamicSearchTemplate();
                if (this.sFileType == ".DWG" && this.iEnableBrowse ==1)
                {
                    this.btnBrowseTemplate.Enabled = true;
                }

                Shared.CWEIManager oCWEIManager = null;
                object oInnerForm = null;
                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oInnerForm = this;
                string sLogMessage = string.Empty;

                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oInnerForm, ref sLogMessage) != 1)
                {
                 
                    return;

                }
                
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }
        /// <summary>
        /// This event is fired when the Exit button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            sTemplateFilefromDsk = string.Empty;
            this.Hide();
        }
        /// <summary>
        /// This event is fired when the OK button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectTemplate();
        }

        private void xtlTemplates_DoubleClick(object sender, EventArgs e)
        {
            
        }

        private void SelectTemplate()
        {
            try
            {
                if (this.xtlTemplates.Selection.Count > 0)
                {

                    iTemplateId = Convert.ToInt32((xtlTemplates.Selection[0].GetValue("TEMPLATE_ID")).ToString());

                    sTempalteName = (xtlTemplates.Selection[0].GetValue("TEMPLATE_NAME")).ToString();

                    if ((xtlTemplates.Selection[0].GetValue("FILE_ID")).ToString() != string.Empty)
                        iFileID = Convert.ToInt32((xtlTemplates.Selection[0].GetValue("FILE_ID")).ToString());
                    sOrgFileName = (xtlTemplates.Selection[0].GetValue("ORIGINAL_F_NAME")).ToString();
                    this.iContinue = 1;
                    this.Hide();

         
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2787"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch { }
            }
        }

        private void xtlTemplates_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                SelectTemplate();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Search");
                }
                catch
                {
                }
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            sTemplateFilefromDsk = string.Empty;
            System.Windows.Forms.OpenFileDialog oFileDialog = new System.Windows.Forms.OpenFileDialog();
            if (oFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (oFileDialog.FileName.Length > 0)
                {
                    sTemplateFilefromDsk = oFileDialog.FileName;
                    this.Hide();
                }

            }
        }
        private void DynamicSearchTemplate()
        {
            try
            {
                if (oDsTemplate == null || oDsTemplate.Tables.Count == 0 || oDsTemplate.Tables[0].Rows.Count == 0)
                    return;
                oDsTemplate.Tables[0].DefaultView.RowFilter = "TEMPLATE_ID<>-999";
                oDsTemplate.Tables[0].AcceptChanges();
                try
                {
                        oDsTemplate.Tables[0].DefaultView.RowFilter = "TEMPLATE_NAME LIKE '" + cboLookFor.Text.Trim() + "%'";


                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_2418"), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
                oDsTemplate.Tables[0].AcceptChanges();
                if (cboLookFor.Text.Trim() != "")
                {
                    CommomSearch oCommonSearch = new CommomSearch(ref oTools);
                    oCommonSearch.SaveSearchCombo(this.cboLookFor, CommomSearch.SearhModule.Template_AddDoc);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Document");
                }
                catch { }
            }
        }

        private void cboLookFor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                DynamicSearchTemplate();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "txtSelTemplateFile_DragDrop", this.Name, "Document");
                }
                catch { }
            }
        }

        private void SelectFileFromLocalforTemplate()
        {
            try
            {
                ofdSD.RestoreDirectory = true;
                ofdSD.CheckFileExists = true;
                ofdSD.CheckPathExists = true;
                ofdSD.Multiselect = false;


                if (ofdSD.ShowDialog() == DialogResult.OK)
                {
                    txtSelTemplateFile.Text = ofdSD.FileName.ToString();
                    btnRemoveSelTemplate.Enabled = true;
                    btnPrieviewSelTemplate.Enabled = true;
                    sTemplateFilefromDsk = ofdSD.FileName.ToString();
                }
            }
            catch
            {
            }
        }

        private void btnBrowseTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                SelectFileFromLocalforTemplate();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, string.Empty, this.Name, "Document");
                }
                catch { }
            }
        }



        private void btnRemoveSelTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                txtSelTemplateFile.Text = "";
                sTemplateFilefromDsk = string.Empty;
                btnRemoveSelTemplate.Enabled = false;
                btnPrieviewSelTemplate.Enabled = false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnRemoveSelTemplate_Click", this.Name, "Document");
                }
                catch { }
            }
        }

        private void btnPrieviewSelTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                PreviewMappedTemplateFile();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnPrieviewSelTemplate_Click", this.Name, "Document");
                }
                catch { }
            }
        }

        private void PreviewMappedTemplateFile()
        {
            string vsFileName = string.Empty;
            try
            {
                if (txtSelTemplateFile.Text.ToString().Trim().Equals(string.Empty))
                {
                    btnBrowseTemplate.Focus();
                    throw (new Exception(oTools.GetMessage("No file is selected to preview", 702052, true)));
                }

                if (System.IO.File.Exists(txtSelTemplateFile.Text.ToString().Trim()) == false)
                {
                    btnBrowseTemplate.Focus();
                    throw (new Exception(oTools.GetMessage("Selected file does not exist.", 702053, true)));
                }

                System.Diagnostics.Process.Start(txtSelTemplateFile.Text.ToString().Trim());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "PreviewMappedTemplateFile", this.Name, "Document");
                }
                catch { }
            }
        }

        #endregion
    }
}
