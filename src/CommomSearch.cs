#region NameSpaces..
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;

using Shared;
using Nucleus_GateWay;
using WBizLogics;
using WSecurity;
using DevExpress.XtraGrid;


#endregion

namespace Search
{
    /// <summary>
    /// Provides common search operations in IMDMS.
    /// </summary>
   
    public class CommomSearch
    {
        #region ENUM

        /// <summary>
        /// These numeric values are stored as SEARCH_MODULE in the local cache file. Changing a
        /// value orphans rows already cached under the old number.
        /// </summary>
        public enum SearhModule
        {
            Project = 0,
            DCN = 1,
            DCR = 2,
            Transmittal = 3,
            Systems = 4,
            WBS = 5,
            WBSMaster = 6,
            WBSTask = 7,
            MOM = 8,
            USER = 9,
            CUSTOMER = 10,
            LifeCycleStatusMaster = 11,
            RevisionSeries = 12,
            SystemMaster = 13,
            ChangeReqNarration = 14,
            CauseCodeMaster = 15,
            ReasonForChange = 16,
            Checklist = 17,
            CheckListPoints = 18,
            ProjectType = 19,
            PrintPurpose = 20,
            Comment = 21,
            TransmittalType = 22,
            TypeOfAction = 23,
            BoardMaster = 24,
            BlockMaster = 25,
            TemplateMaster = 26,
            ExplorerView = 27,
            ActionPoints = 28,
            DisciplineMaster = 29,
            ProjectPositionMaster = 30,
            ApprovalStatusCode = 31,
            InternalStatusCode = 32,
            OtherUnitMaster = 33,
            VendorMaster = 34,
            ApprovalReqMaster = 35,
            UOMMaster = 36,
            CustCharacteristics = 37,
            CustClass = 38,
            CustomerMaster = 39,
            Explorer = 40,
            TransmittalTemplate = 41,
            AssocPurpose = 42,
            Workspace = 43,
            Activity = 44,
            Workspace_Task = 45,
            Workspace_Documents = 46,
            Workspace_Cr = 47,
            Workspace_Cn = 48,
            Workspace_Mom = 49,
            Workspace_MyDocuments = 50,
            Workspace_Mail = 51,
            Workspace_Part = 52,
            Workspace_BOM = 53,
            MappingTemplate = 54,
            File_Type_Master = 55,
            PartMaster = 56,
            ShapeMaster = 57,
            ConversionType = 58,
            SourceMaster = 59,
            PartTypeMaster = 60,
            BOM = 61,
            BOMUsageMaster = 62,
            BOMGroupMaster = 63,
            CRCategoryMaster = 64,
            TransmittalQueue = 65,
            Project_PE = 66,
            Project_Discipline = 67,
            Project_Board = 68,
            Project_Area = 69,
            Project_Position = 70,
            Project_TransType = 71,
            Project_Structure = 72,
            Task_OriginType = 73,
            ActivityMaster = 74,
            Reports = 75,
            CBSItemClassMaster = 76,
            CRMSItemCharList = 77,
            TemplateMasterList = 78,
            Template_AddDoc = 79,
            BlogDiscussionGroups = 80,
            BlogRatingCriteria = 81,
            BlogRatingCriteriaGroup = 82,
            Workspace_SentItems = 83,
            ExplorerViewProject = 84,
            ExplorerViewWBS = 85,
            ExplorerViewDocuments = 86,
            ExplorerViewPart = 87,
            ExplorerViewProductStructurer = 88,
            ExplorerViewCR = 89,
            ExplorerViewCN = 90,
            Genealogy = 91,
            ExplorerGenealogy = 92,
            CalendarMaster = 93,
            PlantAttribute = 94,
            PlantAttributeCategory = 95,
            SubmittalDocumentType = 96,
            UnguidedWFStages = 97
        }
        #endregion

        #region Class Variables..

        /// <summary>
        /// Every dialog and database call in this class goes through this Tools instance, except
        /// the overloads that take their own Tools argument.
        /// </summary>
        private Shared.Tools oTools;
        private string sFilterQuery = string.Empty;
        private string sJoinEditWbs = string.Empty;

        /// <summary>
        /// eObjType: To Identify the Object type.
        /// </summary>
        private Shared.Enumerators.Objects eObjType;
        #region Properties
        // View File Id to be set for Save Search
        private int iViewFileID = 0;
        public bool bTimeSheetAppoversOnly;

        /// <summary>
        /// Dialog result of the last search form shown.
        /// </summary>
        public DialogResult DialogResult;
        #endregion
        #region Private variables

        /// <summary>
        /// To Identify the include in bom weight.
        /// </summary>
        private int iIncludeinBomWeight = 0;

        private int iUserOrigin = 0;
        private bool bCalledFromBulkDocTempCreate = false;
        private bool bProjectSelected = false;
        private bool bFrmExplorer = false;
        private bool bFrmSubmittal = false;
        private int iOrderId = 0;
        private string sSystemCode = string.Empty;
        private int iTaskGenoKey = 0;
        private bool bCalledFromTimeSheet = false;
        private bool bShowAllTypesOfCorrGeno = false;
        public bool bCalledForReplyGeno = false;
        private DataSet oDsTransLCS = new DataSet();
        private int iFromProjectTrans = 0;
        public bool bFromUserAssignPjt = false;
        public int iTransCategory = -1;
        public string sTransCode = string.Empty;
        public bool bFromTransLCSLinking = false;
        public bool bCalledFromLCSSelectionForUpdation = false;
        public bool bFromRelTransDocAdd = false;
        public int iRelTransOrderId = -1;
        public bool bFromCorr = false;
        public int iCorrOrderId = -1;
        private int flag = 0;
        #endregion
        #region Transaction Information..
        public bool bFromTaskDefault = false;
        public DataSet oDsCRcategory = new DataSet();

        #endregion
        #region Public class Variables

        /// <summary>
        /// To identify the called form is Search or Not.
        /// </summary>
        private int isFromSearch = 0;

        /// <summary>
        /// To identify whether the UI needs to be shown or not
        /// </summary>
        public bool bShowIntermediateUI = true;
        
        public bool bIsShowAllCorres = false;
        public bool bIsWrench = false;
        public int iGenoCorr = -1;
        public bool bShowAllGen = false;
        public int iSave_Open_Staus = 0;
        public DataSet odsProjectdelete = new DataSet();
        public bool bHasSameProjectId = false;
        public int iOrderIds = -1;
        public bool bDisableProjectSelection = false;

        /// <summary>
        /// Flag to become true if the user selected item from Project search form.
        /// </summary>
        public bool bOKButton = false;
        /// <summary>
        /// To identify whether the Search is for Multiselct or not.
        /// </summary>
        public bool bForMultySearch = false;

        /// <summary>
        /// To identify the selected code in search(used only for multiselect).
        /// </summary>
        public string sSelectedCodes = string.Empty;

        /// <summary>
        /// To identify the selected code's id in search(used only for multiselect).
        /// </summary>
        public string sSelectedCodesIDs = string.Empty;

        /// <summary>
        /// Description for the selected Code in search(used only for multiselect)
        /// </summary>
        public string sSelDesc = string.Empty;
        /// <summary>
        /// Used to identify whether the Search is called from Document search(CR search form)
        /// </summary>
        public int iCalledFromDocSearch = 0;
        /// <summary>
        /// Category of a transaction(used in DCN, DCR, CR, Transmittal) ( 0 - INWARD, 1 - OUTWARD, 2 - INTERNAL)
        /// </summary>
        private int iCategory = -1;

        /// <summary>
        /// Order id of the transmittal passed to the transmittal type selection.
        /// </summary>
        public int iTransOrder = -2;

        public bool bFromGenealogyUICustomization = false;
        public int iEnableOriginAdministration = -1;
        public bool bFromPersonalFolder = false;

        /// <summary>
        /// External resources selected in the user list.
        /// </summary>
        public DataSet oDsExternalRes = new DataSet();

        /// <summary>
        /// To identify that the transmittal type search creation form is called from the Transmittal form
        /// </summary>
        public bool CalledFromTransmittal
        {
            get; set;
        }
        public DataSet oDsTransmittalLCS
        {
            get { return oDsTransLCS; }
            set { oDsTransLCS = value; }
        }
        public int iFromProjectTransmittal
        {
            get { return iFromProjectTrans; }
            set { iFromProjectTrans = value; }
        }
        /// <summary>
        /// To check from Transmittal - Project - Click, Transmittal - Desktop or not
        /// </summary>
        public bool CalledFromTransmittal_Project_click { get; set; }

        /// <summary>
        /// To check from Transmittal - Desktop
        /// </summary>
        public bool CalledFromTransmittal_WS_CRTRNS { get; set; }

        #region Property : Category Of a Transaction using Search
        /// <summary>
        /// Category of a transaction(used in DCN, DCR, CR, Transmittal) ( 0 - INWARD, 1 - OUTWARD, 2 - INTERNAL)
        /// </summary>
        public int Category
        {
            get
            {
                return iCategory;
            }
            set
            {
                iCategory = value;
            }
        }
        #endregion
        /// <summary>
        /// EObjType: To identify that the user list box is called from where - Packing, DCN, DCR, CR, Transmittal, DocSecurity, ProjectSecurity or Project
        /// </summary>
        public Shared.Enumerators.Objects EObjType
        {
            get
            {
                return eObjType;
            }
            set
            {
                eObjType = value;
            }
        }
        /// <summary>
        /// isFromSearch: To idencate Called Form is Search Form(Used in Genology search).
        /// </summary>
        public int IsFromSearch
        {
            get
            {
                return isFromSearch;
            }
            set
            {
                isFromSearch = value;
            }
        }


        /// <summary>
        /// IUserOrigin: User origin passed to the user list.
        /// </summary>
        public int IUserOrigin
        {
            get { return iUserOrigin; }
            set { iUserOrigin = value; }
        }

        /// <summary>
        /// To identify that from Project
        /// </summary>
        public bool CalledFromProject
        {
            get;
            set;
        }

        public bool HasDocument
        {
            get;
            set;
        }
        /// <summary>
        /// ProjectSelected:To check the project selection,Is Project selection happended or nor
        /// </summary>
        public bool bIsProjectSelected
        {
            get { return bProjectSelected; }
        }

        /// <summary>
        /// ViewFileID: To get and set the View File Id
        /// </summary>
        public int IViewFileID
        {
            get
            {
                return iViewFileID;
            }
            set
            {
                iViewFileID = value;
            }
        }

        /// <summary>
        /// CalledFromBulkDocTempCreate: Called from bulk document template creation
        /// </summary>
        public bool CalledFromBulkDocTempCreate
        {
            get
            {
                return bCalledFromBulkDocTempCreate;
            }
            set
            {
                bCalledFromBulkDocTempCreate = value;
            }
        }
        /// <summary>
        /// IncludeBomWeight
        /// </summary>
        public int IncludeBomWeight
        {
            get { return iIncludeinBomWeight; }
            set { iIncludeinBomWeight = value; }
        }
        public string sJoinEditWbsPermission
        {
            get { return sJoinEditWbs; }
            set { sJoinEditWbs = value; }
        }
        /// <summary>
        /// Called From Default Properties Form for Wrench Genealogy Value
        /// </summary>
        public bool CalledFromDefaultProperties_WRENCH
        {
            get { return bIsWrench; }
            set { bIsWrench = value; }
        }
        
        /// <summary>
        /// Called From explorer form
        /// </summary>
        public bool CalledFromExplorer
        {
            get { return bFrmExplorer; }
            set { bFrmExplorer = value; }
        }
        /// <summary>
        /// Called From submittal form
        /// </summary>
        public bool CalledFromSubmittal
        {
            get { return bFrmSubmittal; }
            set { bFrmSubmittal = value; }
        }

        /// <summary>
        /// Called From  TimeSheet form
        /// </summary>
        public int OrderIdFromTimeSheet
        {
            get { return iOrderId; }
            set { iOrderId = value; }
        }
        /// <summary>
        /// Called and set value from  TimeSheet form
        /// </summary>
        public string SystemFromTimeSheet
        {
            get { return sSystemCode; }
            set { sSystemCode = value; }
        }
        /// <summary>
        /// Called and set value  TimeSheet form
        /// </summary>
        public int TaskGenoKeyFromTimeSheet
        {
            get { return iTaskGenoKey; }
            set { iTaskGenoKey = value; }
        }
        /// <summary>
        /// Called From  TimeSheet form
        /// </summary>
        public bool CalledFromTimeSheet
        {
            get { return bCalledFromTimeSheet; }
            set { bCalledFromTimeSheet = value; }
        }

        public bool ShowAllTypesOfCorrGeno
        {
            get { return bShowAllTypesOfCorrGeno; }
            set { bShowAllTypesOfCorrGeno = value; }
        }
        #endregion
        #endregion
        /// <summary>
        /// CommonSearch: To Initialise UI.
        /// </summary>
        public CommomSearch(ref Shared.Tools roTools)
        {
            oTools = roTools;
        }

        public CommomSearch(ref Shared.Tools roTools, string sFilter)
        {
            // sFilter is kept for the user selection in Get_GroupUsers.
            oTools = roTools;
            sFilterQuery = sFilter;
        }
        #region Transmittal - Related  Codes
        private DataSet oDsAll = new DataSet();
        #endregion


        #region General UI's
        /// <summary>
        /// Get_CRCategory: To Get CRCategory.
        /// </summary>
        /// <param name="riCategoryId">CR Category Id.</param>
        /// <param name="rsCategoryDescr">CR Category Description.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_CRCategory(ref int riCategoryId, ref string rsCategoryDescr, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectCRCategory frm = new frmSelectCRCategory(ref oTools);
                frm.AllowMultiple = bForMultySearch;
                frm.sSelectedCodesIDs = sSelectedCodesIDs;
                frm.ShowDialog();
                this.DialogResult = frm.DialogResult;
                riCategoryId = frm.iCategoryId;
                rsCategoryDescr = frm.sCategoryDescr;
                // The selected categories are exposed through oDsCRcategory.
                oDsCRcategory = frm.oDsRef;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_ProjectPosition(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectProjectPosition frm = new frmSelectProjectPosition(ref oTools, ref roDs);
                frm.ShowDialog();
                roDs = frm.oDSSelPosition;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Enquiry: To Get Enquiry.
        /// </summary>
        /// <param name="oDs">Selected enquiry dataset in address.</param>
        /// <param name="bFetchLineItem">Whether line items are fetched.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_Enquiry(ref DataSet oDs, bool bFetchLineItem, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                // The form's flag is the inverse of bFetchLineItem.
                frmEnquirySearch frm = new frmEnquirySearch(ref oTools, !bFetchLineItem);
                frm.ShowDialog();
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_Enquiry(ref DataSet oDs, ref string sProjectTypeID, ref bool bisSelectAlProj, ref string sErr, bool bFromReport)
        {
            int iReturn = -1;
            try
            {
                bool isClose = true;
                // The error argument doubles as an input. The exact text #Don't allow edit# makes
                // the form open with isClose false, and the text is then cleared.
                if (sErr == "#Don't allow edit#")
                {
                    isClose = false;
                    sErr = "";
                }
                frmEnquirySearch frm = new frmEnquirySearch(ref oTools, ref sProjectTypeID, ref bisSelectAlProj, ref bFromReport, isClose);
                frm.ShowDialog();
                // IS_SELECT_ALL is added when missing and set on every row from the form's
                // select-all flag. bisSelectAlProj is only assigned inside the loops, so with no
                // rows it keeps the caller's value. The form result must contain at least one
                // table.
                if (frm.oDsSearchResult != null)
                {
                    if (!frm.oDsSearchResult.Tables[0].Columns.Contains("IS_SELECT_ALL"))
                    {
                        frm.oDsSearchResult.Tables[0].Columns.Add("IS_SELECT_ALL", typeof(int));
                    }
                    if (frm.bIsSelectAll)
                    {
                        foreach (DataRow oDr in frm.oDsSearchResult.Tables[0].Rows)
                        {
                            oDr["IS_SELECT_ALL"] = 1;
                            bisSelectAlProj = true;
                        }
                    }
                    else
                    {
                        foreach (DataRow oDr in frm.oDsSearchResult.Tables[0].Rows)
                        {
                            oDr["IS_SELECT_ALL"] = 0;
                            bisSelectAlProj = false;
                        }
                    }
                }
                else
                {
                    bisSelectAlProj = false;
                }
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_ProjectDiscipline: To Get ProjectDiscipline.
        /// </summary>
        /// <param name="sLoginName">Login name of the user.</param>
        /// <param name="iProj">Project order id.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_ProjectDiscipline(string sLoginName, int iProj,  ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectProjectDiscipline frm = new frmSelectProjectDiscipline(ref oTools,sLoginName,iProj);
                frm.ShowDialog();
                iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                iReturn = -1;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }

            }
            return iReturn;
        }

        public int Get_ProjectArea(int iOrderId, ref DataSet roDs, ref string rsErr, ref Shared.Tools oTools)
        {
            int iReturn = -1;
            try
            {
                frmSearchAreaCode frm;
                // The EDIT_PROJECT check runs only for a positive order id. Only an Error result
                // that comes with a message stops here; any other result opens the form. This
                // overload uses the Tools instance passed in, not the field.
                if (iOrderId > 0)
                {
                    rsErr = string.Empty;
                    cSecurity oSec = new cSecurity(ref oTools);
                    Shared.NucleusEnumerators.ReturnCode_Nucleus eReturn = Shared.NucleusEnumerators.ReturnCode_Nucleus.NotSet;
                    Shared.NucleusEnumerators.SecurityAccess eAccess = Shared.NucleusEnumerators.SecurityAccess.NoAccess;
                    eReturn = oSec.CheckSecurity<Shared.NucleusEnumerators.Project.Security>(iOrderId, Shared.NucleusEnumerators.Nucleus_Objects.PROJECT, Shared.NucleusEnumerators.Project.Security.EDIT_PROJECT, oTools.LoginName, ref eAccess, ref rsErr);
                    if (eReturn == Shared.NucleusEnumerators.ReturnCode_Nucleus.Error && rsErr.Length > 0)
                    {
                        return iReturn;
                    }
                }
                frm = new frmSearchAreaCode(ref oTools, iOrderId, ref roDs);
                frm.ShowDialog();
                roDs = frm.oDsArea;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_ProjectArea: To Get ProjectArea.
        /// </summary>
        /// <param name="sOrderNo">Project Number.</param>
        /// <param name="roDs">Selected project area in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_ProjectArea(string sOrderNo, ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchAreaCode frm = new frmSearchAreaCode(ref oTools, sOrderNo, ref roDs);
                frm.bMultiSearch = bForMultySearch;
                frm.sSelectedCodes = sSelectedCodes;
                frm.sSelectedCodesIDs = sSelectedCodesIDs;
                frm.ShowDialog();
                roDs = frm.oDsArea;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_ProjectArea: To Get ProjectArea.
        /// </summary>
        /// <param name="roDs">Selected project area in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_ProjectArea(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchAreaCode frm = new frmSearchAreaCode(ref oTools, ref roDs);
                frm.bMultiSearch = bForMultySearch;
                frm.sSelectedCodes = sSelectedCodes;
                frm.sSelectedCodesIDs = sSelectedCodesIDs;
                frm.ShowDialog();
                this.DialogResult = frm.DialogResult;
                roDs = frm.oDsArea;
                frm.Dispose();
            }
            catch (Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_NonMappedTemplates: To Get NonMappedTemplates.
        /// </summary>
        /// <param name="roDs">Selected template in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_NonMappedTemplates(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchBlankfile frm = new frmSearchBlankfile(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_ActionPoint(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmActionPointsSearch frm = new frmActionPointsSearch(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_MOM: To Get MOM.
        /// </summary>
        /// <param name="roDs">Selected MOM in address.</param>
        /// <param name="bMom">Delete permission.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_MOM(ref DataSet roDs, bool bMom, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectMOM frm = new frmSelectMOM(ref roDs, bMom, ref oTools);
                frm.ShowDialog();
                return 1;
            }
            catch (Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                return -1;
            }
        }

        /// <summary>
        /// Get_ApprovalStatus: To Get ApprovalStatus.
        /// </summary>
        /// <param name="roDs">Selected Approval Status dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_ApprovalStatus(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectApprovalCode frm = new frmSelectApprovalCode(ref oTools, ref roDs);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_InternalStatus: To Get InternalStatus.
        /// </summary>
        /// <param name="roDs">Selected Internal Status dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_InternalStatus(ref DataSet roDs, ref string rsErr, int iOrderId)
        {
            int iReturn = -1;
            try
            {
                frmSelectInternalStatusCode frm = new frmSelectInternalStatusCode(ref oTools);
                frm.iOrderId = iOrderId;
                frm.bCallForMultiSel = bForMultySearch;
                frm.sSelCodes = sSelectedCodes;
                frm.sSelDescs = sSelDesc;
                if (iCalledFromDocSearch == 1) frm.bCallFromDocSearch = true;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_SystemIdentifier: To Get SystemIdentifier.
        /// </summary>
        /// <param name="iOrderId">Project order id.</param>
        /// <param name="rsSysIdentifier">Selected system identifier in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_SystemIdentifier(int iOrderId, ref string rsSysIdentifier, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSystemIdentifierRpt frm = new frmSystemIdentifierRpt(ref oTools, iOrderId);
                frm.ShowDialog();
                // rsSysIdentifier changes only when the user made a selection.
                if (frm.bselect)
                {
                    rsSysIdentifier = frm.sSystemIdfr;
                    frm.Dispose();
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_GroupUsers: To Get GroupUsers.
        /// </summary>
        /// <param name="roDs">To identifythe selected user.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_GroupUsers(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                // sFilterQuery comes from the two-argument constructor.
                frmSelectUser frm = new frmSelectUser(ref oTools, sFilterQuery);
                if (bTimeSheetAppoversOnly)
                {
                    frm.bTimeSheetApproverOnly = true;
                    frm.iOrderIds = iOrderIds;
                }
                frm.bEnableMultiSelect = bForMultySearch;
                frm.bFromPersonalFolder = bFromPersonalFolder;
                frm.ShowDialog();
                roDs = frm.coDs;
                // DialogResult is raised to OK here but never reset. A cancel therefore leaves
                // whatever value an earlier call stored.
                if (frm.DialogResult == DialogResult.OK)
                {
                    this.DialogResult = DialogResult.OK;
                }
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_GroupUsers(ref DataSet roDs, ref DataSet oDsSelected, ref string rsErr, string sSelLogins)
        {
            int iReturn = -1;
            try
            {
                frmSelectUser frm = new frmSelectUser(ref oTools, sFilterQuery);
                if (bTimeSheetAppoversOnly)
                {
                    frm.bTimeSheetApproverOnly = true;
                    frm.iOrderIds = iOrderIds;
                }
                // This overload always allows multiple selection and preselects the logins in
                // sSelLogins.
                frm.bEnableMultiSelect = true;
                frm.bFromPersonalFolder  = bFromPersonalFolder;
                frm.sSelLogins = sSelLogins;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Discipline: To Get Discipline.
        /// </summary>
        /// <param name="roDs">To identifythe selected discipline.</param>
        /// <param name="iDept">To identifythe department.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Discipline(ref DataSet roDs, int iDept, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectDiscipline frm = new frmSelectDiscipline(ref oTools);
                if (iDept == 1)
                {
                    frm.iFlag = 1;
                }
                frm.iEnableOriginAdministration = iEnableOriginAdministration;
                frm.ShowDialog();
                frm.Hide();
                roDs = frm.coDs;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_Discipline(ref DataSet roDs, int iDept,bool bIsFrom, string sDisCode, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectDiscipline frm = new frmSelectDiscipline(ref oTools, bIsFrom,sDisCode);
                if (iDept == 1)
                {
                    frm.iFlag = 1;
                }
                frm.ShowDialog();
                frm.Hide();
                roDs = frm.coDs;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Servers: To Get Servers
        /// </summary>
        /// <param name="roDs">To identifythe selected servers.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Servers(ref DataSet roDs, System.Windows.Forms.Form oOwnerForm, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchServer frm = new frmSearchServer(ref oTools);
                // CenterParent together with ShowDialog(oOwnerForm) centres the dialog on that
                // form.
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                frm.ShowDialog(oOwnerForm);
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }


        public int Get_Servers(ref DataSet roDs, System.Windows.Forms.Form oOwnerForm, int SelectedServerID, ref string rsErr)
        {
            try
            {
                frmSearchServer frm = new frmSearchServer(ref oTools);
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                frm.SelectedServerID = SelectedServerID;
                frm.ShowDialog(oOwnerForm);
                roDs = frm.coDs;
                frm.Dispose();
                return 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                return -1;
            }
        }

        /// <summary>
        /// Get_SelectUsers: To Get SelectUsers.
        /// </summary>
        /// <param name="roDs">List of users as input and function will return the changed List of users.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_SelectUsers(ref DataSet roDs, ref string rsErr,bool IsFromReport, bool blnUserNameFocus = false)
        {
            int iReturn = -1;
            try
            {
                // The form works on a copy that always has one table with ROW_STATUS, LOGIN_NAME
                // and USER_NAME, so the caller's dataset is not edited while the dialog is open. A
                // dataset with no tables is given an empty one.
                DataSet ods = new DataSet();
                if (roDs != null)
                {
                    ods = roDs.Copy();
                    if (ods.Tables.Count < 1)
                    {
                        ods.Tables.Add("New Table");
                    }
                    if (!ods.Tables[0].Columns.Contains("ROW_STATUS"))
                    {
                        ods.Tables[0].Columns.Add("ROW_STATUS");
                        // Existing rows are marked O only when the column had to be added. Rows
                        // that already carry a status keep it.
                        foreach (DataRow oDr in ods.Tables[0].Rows)
                        {
                            oDr["ROW_STATUS"] = "O";
                        }
                    }
                    if (!ods.Tables[0].Columns.Contains("LOGIN_NAME"))
                    {
                        ods.Tables[0].Columns.Add("LOGIN_NAME");
                    }
                    if (!ods.Tables[0].Columns.Contains("USER_NAME"))
                    {
                        ods.Tables[0].Columns.Add("USER_NAME");
                    }
                }
                else
                {
                    ods = new DataSet();
                    ods.Tables.Add("New Table");
                    ods.Tables[0].Columns.Add("ROW_STATUS");
                    ods.Tables[0].Columns.Add("LOGIN_NAME");
                    ods.Tables[0].Columns.Add("USER_NAME");
                }
                // All rows become Unchanged, so only edits made in the form appear as added,
                // modified or deleted rows.
                ods.AcceptChanges();

                frmUserList frm = new frmUserList(ref oTools, ref ods, IsFromReport);
                frm.blnUserNameFocus = blnUserNameFocus;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
                // On OK the result is the edited working copy. Otherwise it is whatever coDs
                // holds.
                if (frm.bOKClick)
                {
                    roDs = ods.Copy();
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_SelectUsers: To Get SelectUsers.
        /// </summary>
        /// <param name="roDs">List of users as input and function will return the changed List of users.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_SelectUsers(ref DataSet roDs, ref string rsErr,bool bForOrderExternal = false, DataSet oDsExt=null)
        {
            int iReturn = -1;
            try
            {
                // This builds the same normalised working copy as the other Get_SelectUsers
                // overloads.
                DataSet ods = new DataSet();
                if (roDs != null)
                {
                    ods = roDs.Copy();
                    if (ods.Tables.Count < 1)
                    {
                        ods.Tables.Add("New Table");
                    }
                    if (!ods.Tables[0].Columns.Contains("ROW_STATUS"))
                    {
                        ods.Tables[0].Columns.Add("ROW_STATUS");
                        foreach (DataRow oDr in ods.Tables[0].Rows)
                        {
                            oDr["ROW_STATUS"] = "O";
                        }
                    }
                    if (!ods.Tables[0].Columns.Contains("LOGIN_NAME"))
                    {
                        ods.Tables[0].Columns.Add("LOGIN_NAME");
                    }
                    if (!ods.Tables[0].Columns.Contains("USER_NAME"))
                    {
                        ods.Tables[0].Columns.Add("USER_NAME");
                    }
                }
                else
                {
                    ods = new DataSet();
                    ods.Tables.Add("New Table");
                    ods.Tables[0].Columns.Add("ROW_STATUS");
                    ods.Tables[0].Columns.Add("LOGIN_NAME");
                    ods.Tables[0].Columns.Add("USER_NAME");
                }
                ods.AcceptChanges();

                frmUserList frm = null;
                if (EObjType == Shared.Enumerators.Objects.SecurityDCR)
                {
                    if (roDs != null)
                    {
                        // For SecurityDCR the caller's own dataset, not the normalised copy, goes
                        // to the form. Its edits therefore land directly in the caller's dataset,
                        // and the column set-up above does not apply to it.
                        ods = roDs;
                        frm = new frmUserList(ref oTools, ref ods);
                    }
                    else
                    {
                        frm = new frmUserList(ref oTools, ref ods);
                    }
                    frm.EObjType = Shared.Enumerators.Objects.SecurityDCR;
                }
                else
                {
                    frm = new frmUserList(ref oTools, ref ods);
                }
                if (bTimeSheetAppoversOnly)
                {
                    frm.bTimeSheetApproverOnly = true;
                    frm.iOrderIds = iOrderIds;
                }
                // Only origins 0 and 1 are forwarded. Any other value leaves the form's default.
                if (iUserOrigin == 1)
                {
                    frm.IUserOrigin = 1;
                }
                if (iUserOrigin == 0)
                {
                    frm.IUserOrigin = 0;
                }
                if (iOrderIds != -1) frm.sOrderID = iOrderIds.ToString();
                if (bForOrderExternal)
                {
                    frm.bForExternalResource = true;
                    // The external-resource order is taken from iOrderId, the field behind
                    // OrderIdFromTimeSheet, not from iOrderIds.
                    frm.iExtResOrderId = iOrderId;
                    if (oDsExt != null && oDsExt.Tables.Count > 0 && oDsExt.Tables[0].Rows.Count > 0)
                    {
                        frm.oDsExtResource = new DataSet();
                        frm.oDsExtResource.Tables.Add(oDsExt.Tables[0].Copy());
                    }

                }
                // A non-positive iCorrOrderId switches bFromCorr off for this call and for later
                // ones, so the external resources below are not collected.
                if (bFromCorr)
                {
                    if (iCorrOrderId > 0) frm.bForExternalResource = true;
                    else bFromCorr = false;
                    frm.iExtResOrderId = iCorrOrderId;
                }
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
                if (bForOrderExternal || bFromCorr)
                {
                    if (frm.bOKClick)
                    {
                        if (frm.oDsExtResource != null && frm.oDsExtResource.Tables.Count > 0)
                        {
                            // Merge copies the chosen external resources into a table owned by
                            // oDsExternalRes. They are collected only when OK was clicked.
                            oDsExternalRes = new DataSet();
                            oDsExternalRes.Tables.Add();
                            oDsExternalRes.Tables[0].Merge(frm.oDsExtResource.Tables[0]);
                        }
                    }
                }

                if (frm.bOKClick)
                {
                    roDs = ods.Copy();
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_SelectUsers: To Get SelectUsers.
        /// </summary>
        /// <param name="roDs">List of users as input and function will return the changed List of users.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_SelectUsers(ref DataSet roDs, int iReportType, int iTypeOfReport, string sProjectID, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                // This builds the same normalised working copy as the other Get_SelectUsers
                // overloads.
                DataSet ods = new DataSet();
                if (roDs != null)
                {
                    ods = roDs.Copy();
                    if (ods.Tables.Count < 1)
                    {
                        ods.Tables.Add("New Table");
                    }
                    if (!ods.Tables[0].Columns.Contains("ROW_STATUS"))
                    {
                        ods.Tables[0].Columns.Add("ROW_STATUS");
                        foreach (DataRow oDr in ods.Tables[0].Rows)
                        {
                            oDr["ROW_STATUS"] = "O";
                        }
                    }
                    if (!ods.Tables[0].Columns.Contains("LOGIN_NAME"))
                    {
                        ods.Tables[0].Columns.Add("LOGIN_NAME");
                    }
                    if (!ods.Tables[0].Columns.Contains("USER_NAME"))
                    {
                        ods.Tables[0].Columns.Add("USER_NAME");
                    }
                }
                else
                {
                    ods = new DataSet();
                    ods.Tables.Add("New Table");
                    ods.Tables[0].Columns.Add("ROW_STATUS");
                    ods.Tables[0].Columns.Add("LOGIN_NAME");
                    ods.Tables[0].Columns.Add("USER_NAME");
                }
                ods.AcceptChanges();

                frmUserList frm = new frmUserList(ref oTools, ref ods, iReportType, iTypeOfReport, sProjectID);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
                if (frm.bOKClick)
                {
                    roDs = ods.Copy();
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }


        public int Get_SelectUsers(ref DataSet roDs, ref string rsErr, ref int iMultiProjectUser)
        {
            int iReturn = -1;
            try
            {
                // This builds the same normalised working copy as the other Get_SelectUsers
                // overloads.
                DataSet ods = new DataSet();
                if (roDs != null)
                {
                    ods = roDs.Copy();
                    if (ods.Tables.Count < 1)
                    {
                        ods.Tables.Add("New Table");
                    }
                    if (!ods.Tables[0].Columns.Contains("ROW_STATUS"))
                    {
                        ods.Tables[0].Columns.Add("ROW_STATUS");
                        foreach (DataRow oDr in ods.Tables[0].Rows)
                        {
                            oDr["ROW_STATUS"] = "O";
                        }
                    }
                    if (!ods.Tables[0].Columns.Contains("LOGIN_NAME"))
                    {
                        ods.Tables[0].Columns.Add("LOGIN_NAME");
                    }
                    if (!ods.Tables[0].Columns.Contains("USER_NAME"))
                    {
                        ods.Tables[0].Columns.Add("USER_NAME");
                    }
                }
                else
                {
                    ods = new DataSet();
                    ods.Tables.Add("New Table");
                    ods.Tables[0].Columns.Add("ROW_STATUS");
                    ods.Tables[0].Columns.Add("LOGIN_NAME");
                    ods.Tables[0].Columns.Add("USER_NAME");
                }
                ods.AcceptChanges();

                frmUserList frm = new frmUserList(ref oTools, ref ods, ref iMultiProjectUser);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
                if (frm.bOKClick)
                {
                    roDs = ods.Copy();
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_SelectUsers(object oObjectId, int iOrderId, Shared.Enumerators.ObjectType eObjectType, bool isFromReport, ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                // This builds the same normalised working copy as the other Get_SelectUsers
                // overloads.
                DataSet ods = new DataSet();
                if (roDs != null)
                {
                    ods = roDs.Copy();
                    if (ods.Tables.Count < 1)
                    {
                        ods.Tables.Add("New Table");
                    }
                    if (!ods.Tables[0].Columns.Contains("ROW_STATUS"))
                    {
                        ods.Tables[0].Columns.Add("ROW_STATUS");
                        foreach (DataRow oDr in ods.Tables[0].Rows)
                        {
                            oDr["ROW_STATUS"] = "O";
                        }
                    }
                    if (!ods.Tables[0].Columns.Contains("LOGIN_NAME"))
                    {
                        ods.Tables[0].Columns.Add("LOGIN_NAME");
                    }
                    if (!ods.Tables[0].Columns.Contains("USER_NAME"))
                    {
                        ods.Tables[0].Columns.Add("USER_NAME");
                    }
                }
                else
                {
                    ods = new DataSet();
                    ods.Tables.Add("New Table");
                    ods.Tables[0].Columns.Add("ROW_STATUS");
                    ods.Tables[0].Columns.Add("LOGIN_NAME");
                    ods.Tables[0].Columns.Add("USER_NAME");
                }
                ods.AcceptChanges();

                frmUserList frm = new frmUserList(eObjectType, oObjectId, iOrderId, isFromReport, ref oTools, ref ods);
                if (iUserOrigin == 1)
                {
                    frm.IUserOrigin = 1;
                }
                if (iUserOrigin == 0)
                {
                    frm.IUserOrigin = 0;
                }
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
                // Only OK returns 1. Closing the dialog any other way returns -1 with rsErr left
                // unchanged.
                if (frm.bOKClick)
                {
                    roDs = ods.Copy();
                    iReturn = 1;
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Get_SelectProjectTeam: To Get the project team.
        /// </summary>
        /// <param name="vsOrderID">Order id of the project.</param>
        /// <param name="roDs">List of users as input and function will return the changed List of users.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_SelectProjectTeam(string vsOrderID, ref DataSet roDs, ref string rsErr, bool bForExtRes = false)
        {
            int iReturn = -1;
            int OrderID=-2;

            try
            {
                // The caller's dataset is handed to the form directly, not copied as in
                // Get_SelectUsers.
                frmUserList frm = new frmUserList(ref oTools, ref roDs);
                if (iUserOrigin == 1)
                {
                    frm.IUserOrigin = 1;
                }
                if (iUserOrigin == 0)
                {
                    frm.IUserOrigin = 0;
                }
                // A non-numeric order id parses to 0, so no order is set and external resources
                // stay off.
                int.TryParse(vsOrderID, out OrderID);

                    if (OrderID > 0) frm.sOrderID = vsOrderID;
                if (bForExtRes)
                {
                    if (OrderID > 0)
                    {
                        frm.iExtResOrderId = OrderID;
                         frm.bForExternalResource = true;
                    }
                }

                frm.ShowDialog();
                // External resources are collected only when OK was clicked.
                if (bForExtRes)
                {
                    if (frm.bOKClick)
                    {
                        if (frm.oDsExtResource != null && frm.oDsExtResource.Tables.Count > 0)
                        {
                            oDsExternalRes = new DataSet();
                            oDsExternalRes.Tables.Add();
                            oDsExternalRes.Tables[0].Merge(frm.oDsExtResource.Tables[0]);
                        }
                    }
                }
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_ApprovalRequest: To Get ApprovalRequest.
        /// </summary>
        /// <param name="roDs">Selected Approval Request in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_ApprovalRequest(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchApprReq frm = new frmSearchApprReq(ref oTools);
                frm.bCallForMultiSel = bForMultySearch;
                if (iCalledFromDocSearch == 1) frm.bCallFromDocSearch = true;
                frm.sSelectedValues = sSelectedCodes;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_OtherUnit: To Get OtherUnit.
        /// </summary>
        /// <param name="roDs">Selected OtherUnit in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_OtherUnit(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmOtherunit frm = new frmOtherunit(ref oTools);
                frm.iEnableOriginAdministration = iEnableOriginAdministration;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_OriginType: To Get OriginType.
        /// </summary>
        /// <param name="roDs">Selected OriginType in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_OriginType(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchOrginType frm = new frmSearchOrginType(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }


        /// <summary>
        /// Get_SelectGroups: To Get SelectGroups.
        /// </summary>
        /// <param name="roDs">List of Groups and function will return the changed List of Groups.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_SelectGroups(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectUserGroup frm = new frmSelectUserGroup(ref oTools, ref roDs);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_SelectCheckLists: To Get SelectCheckLists.
        /// </summary>
        /// <param name="roDs">List of CheckLists in address and function will return the changed List of CheckLists.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_SelectCheckLists(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectCheckList frm = new frmSelectCheckList(ref oTools, ref roDs);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        /// <summary>
        /// Get_BoardCode: To Get BoardCode.
        /// </summary>
        /// <param name="roDs">Selected Board Code in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_BoardCode(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchBoard frm = new frmSearchBoard(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_TransType: To Get TransType.
        /// </summary>
        /// <param name="roDs">Selected TransType in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_TransType(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                // With bShowIntermediateUI off nothing is shown, roDs is left as passed, and 1 is
                // returned.
                if (bShowIntermediateUI)
                {
                    if (CalledFromTransmittal)
                    {
                        frmSelectProjectBasedTransmittalType frm = new frmSelectProjectBasedTransmittalType(ref oTools);
                        // Transmittal callers always get category 0 here, whatever Category holds.
                        frm.iCategory = 0;
                        frm.HasDocument = HasDocument;
                        frm.TransOrderID = iTransOrder;
                        frm.iTransCategory = iTransCategory;
                        frm.sTransCode = sTransCode;
                        frm.bCalledFromLCSForUpdation = bCalledFromLCSSelectionForUpdation;
                        frm.ShowDialog();
                        roDs = frm.SelectedData;
                    }
                    else
                    {
                        frmSelectTransmittalType frm = new frmSelectTransmittalType(ref oTools);
                        // A negative Category (the default is -1) leaves the form's own category
                        // in place.
                        if (iCategory >= 0)
                            frm.iCategory = iCategory;
                        frm.ShowDialog();
                        this.DialogResult = frm.DialogResult;
                        roDs = frm.coDs;
                        frm.Dispose();
                    }
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_TransType: To Get TransType.
        /// </summary>
        /// <param name="roDs">Selected TransType in address.</param>
        /// <param name="sTransTypeID">The selected Transtype ID would be included as "|1|2|3...". </param>
        /// <param name="rsErr">Error Message.</param>
        /// <param name="IsFromReport">IsFromReport is set to True/False.</param>
        public int Get_TransType(ref DataSet roDs, ref string sTransTypeID, ref string rsErr, bool IsFromReport, string sProjectID)
        {
            int iReturn = -1;
            try
            {
                frmSelectTransmittalType frm = new frmSelectTransmittalType(ref oTools, ref sTransTypeID, ref IsFromReport, sProjectID);
                frm.bFromPersonalFolder = bFromPersonalFolder;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Loads the project's transmittal types with their lifecycle statuses and narrows them,
        /// through the default view's row filter, to the rows that fit iTransCategory. The result
        /// is a new dataset holding only the visible rows. Failures are reported only through sErr
        /// and are not logged.
        /// </summary>
        private void GetTransTypeForAutoFetch(string sOrderNumber, ref DataSet oDsTransType, ref string sErr)
        {
            try
            {
                cProject oGTProject = new cProject(ref oTools);
                Shared.NucleusEnumerators.ReturnCode_Nucleus eReturn = Shared.NucleusEnumerators.ReturnCode_Nucleus.NotSet;
                DataSet oDsTrans = new DataSet();
                string sSql = string.Empty;
                sErr = string.Empty;
                string sMsg = string.Empty;
                int iOrderId = -1;
                int iApprovalProcess = 0;
                DataSet oDs = new DataSet();
                int.TryParse(sOrderNumber.ToString(), out iOrderId);
                eReturn = oGTProject.GetGroupWiseTransmittalTypeLCSForProject(iOrderId, oTools.LoginName, ref oDsTrans, ref sErr);
                // A message is shown only when the call leaves the return code at NotSet.
                // Processing continues either way.
                if (eReturn == Shared.NucleusEnumerators.ReturnCode_Nucleus.NotSet)
                {
                    MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Reads the ALLOW_STATUS_INDPNDNT_LCS setting. isnull turns a null setting into 0,
                // and a failed read also leaves iApprovalProcess at 0.
                string[] sSQLs = new string[] { string.Format("*,select isnull(ALLOW_STATUS_INDPNDNT_LCS,0) ALLOW_STATUS_INDPNDNT_LCS from  CONFIG_DOC") };
                oTools.GetData(oTools.Native, sSQLs, ref oDs, ref sMsg);
                if (oDsTrans != null && oDsTrans.Tables.Count > 0 && oDsTrans.Tables[0].Rows.Count > 0)
                {
                    if (oDsTrans.Tables[0].Columns.Contains("TRANS_TYPE_CODE") && !oDsTrans.Tables[0].Columns.Contains("TRANS_CODE"))
                    {
                        // The column is renamed so callers can read TRANS_CODE. The rename is
                        // skipped when TRANS_CODE already exists, because two columns cannot share
                        // a name.
                        oDsTrans.Tables[0].Columns["TRANS_TYPE_CODE"].ColumnName = "TRANS_CODE";
                    }
                    if (!oDsTrans.Tables[0].Columns.Contains("IS_PROJECT_RESOURCE"))
                    {
                        // The column is added when missing so the filters below can reference it.
                        // A column added here holds only nulls, so no row matches
                        // IS_PROJECT_RESOURCE = 1 and the plain CATEGORY = 0 filter applies.
                        oDsTrans.Tables[0].Columns.Add("IS_PROJECT_RESOURCE", typeof(int));
                    }
                }
               
                // When the order id is not positive, no filter is set and every row is returned.
                // This includes a non-numeric order number, which TryParse turns into 0.
                if (iOrderId > 0)
                {
                    string sColumnName = string.Empty;
                    DataRow[] oDrArr = null;
                    int iStatus = 0;
                    // Maps iTransCategory to a STATUS_TYPE: 1 to 0, 2 to 1, 3 to 2. The explicit
                    // branches give the same result as the subtraction, and the subtraction also
                    // covers other values (0 gives -1).
                    iStatus =  iTransCategory - 1;
                    if (iTransCategory == 1)
                    {
                        iStatus = 0;
                    }
                    else if (iTransCategory == 2)
                    {
                        iStatus = 1;
                    }
                    else if (iTransCategory == 3)
                    {
                        iStatus = 2;
                    }
                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        int.TryParse(oDs.Tables[0].Rows[0][0].ToString(), out iApprovalProcess);
                    }
                    // The status-based filters apply only when at least one row is both existing
                    // and a project resource. Otherwise only CATEGORY = 0 is kept.
                    oDrArr = oDsTrans.Tables[0].Select(" IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1");
                    if (oDrArr != null && oDrArr.Length != 0)
                        sColumnName = " AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1";
                    if (sColumnName.Length > 0)
                    {
                        DataRow[] oDrArray;
                        DataRow[] oDrArr1;
                        oDrArray = oDsTrans.Tables[0].Select("CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 AND IS_LCS_MANDATORY=1");
                        oDrArr1 = oDsTrans.Tables[0].Select("CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 and STATUS_TYPE IS NULL ");
                        // This branch covers category 1 with the setting at 0 when mandatory rows
                        // exist. Rows without a status type are shown when there are some and no
                        // mandatory row has STATUS_TYPE 0. Otherwise the mandatory rows with
                        // STATUS_TYPE 0 are shown.
                        if (iTransCategory == 1 && iApprovalProcess == 0 && (oDrArray != null && oDrArray.Length != 0))
                        {
                            if((oDrArr1 !=null && oDrArr1.Length>=1) && (oDsTrans.Tables[0].Select("CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1  AND IS_LCS_MANDATORY=1 AND STATUS_TYPE=0").Length==0))oDsTrans.Tables[0].DefaultView.RowFilter = "CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 and STATUS_TYPE IS NULL ";
                            else
                            oDsTrans.Tables[0].DefaultView.RowFilter = "CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1  AND IS_LCS_MANDATORY=1 AND STATUS_TYPE=0 ";
                        }
                        else if (iTransCategory == 1 && iApprovalProcess == 1 && (oDrArray != null && oDrArray.Length != 0))
                        {
                            // With the setting at 1, category 1 shows the rows with STATUS_TYPE 0
                            // when any exist. Otherwise it shows every existing project-resource
                            // row.
                            if(oDsTrans.Tables[0].Select("CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 AND STATUS_TYPE=0").Length >=1)
                            { 
                                oDsTrans.Tables[0].DefaultView.RowFilter = "CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 AND STATUS_TYPE=0";
                            }
                            else
                                oDsTrans.Tables[0].DefaultView.RowFilter = "CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 ";
                        }
                        else
                        {
                            // All other cases filter on the mapped status type. They fall back to
                            // rows without a status type only when such rows exist and none match
                            // the mapped type.
                            if (oDrArr1 != null && oDrArr1.Length >= 1 && oDsTrans.Tables[0].Select("CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 AND STATUS_TYPE=" + iStatus.ToString()).Length == 0) oDsTrans.Tables[0].DefaultView.RowFilter = "CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 and STATUS_TYPE IS NULL ";
                            else
                            {
                                oDsTrans.Tables[0].DefaultView.RowFilter = "CATEGORY = 0 AND IS_EXISTS = 1 AND IS_PROJECT_RESOURCE = 1 AND STATUS_TYPE=" + iStatus.ToString();
                            }
                        }
                    }
                    else
                    {
                        oDsTrans.Tables[0].DefaultView.RowFilter = "CATEGORY = 0";
                    }
                    oDsTrans.AcceptChanges();
                }
                DataTable oDtView;
                oDtView = new DataTable();
                // ToTable copies only the rows visible through the row filter. The AcceptChanges
                // call above does not clear the filter.
                oDtView = oDsTrans.Tables[0].DefaultView.ToTable();
                oDsTransType = new DataSet();
                oDsTransType.Merge(oDtView);
            }
            catch (Exception err)
            {
                sErr = err.Message;
            }
        }
        /// <summary>
        /// Get_TransType: To Get TransType.
        /// </summary>
        /// <param name="roDs">Selected TransType in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_TransType(string vsOrderNumber, ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            // iMappedTrans decides whether the selection form opens. 0 opens it, 1 means a single
            // type was settled automatically, and -1 (project click) never opens it.
            int iMappedTrans = 0;
            try
            {
                if (CalledFromTransmittal || CalledFromProject)
                {
                    if (CalledFromTransmittal_Project_click || CalledFromTransmittal_WS_CRTRNS)
                    {
                        //Transmittal Type defined
                        if (CalledFromTransmittal)
                            iCategory = 0;

                        // Transmittal callers have iCategory forced to 0 just above. Because it is
                        // a field, the value carries over into later calls.
                        if (CalledFromTransmittal_Project_click)
                            iMappedTrans = -1;

                        // The types are fetched automatically first. When there is exactly one
                        // distinct TRANS_CODE, the type may be taken without showing the form.
                        GetTransTypeForAutoFetch(vsOrderNumber, ref roDs, ref rsErr);
                        if (roDs != null && roDs.Tables.Count > 0 && roDs.Tables[0].Rows.Count > 0)
                        {
                            // This local hides the public sTransCode field. The form further down
                            // is given the field, not this value.
                            string sTransCode = string.Empty;
                            int iFlagINTRANSLCS = 0;
                            int iIsLCSMandotary = 0;
                            DataSet oDs = new DataSet();
                            int iTransCount = 0;
                            string sLCSCode = string.Empty;
                            DataTable dtTable = roDs.Tables[0];
                            DataSet ds = new DataSet();
                            DataView oDv = new DataView(dtTable);
                            DataTable dtUnique = oDv.ToTable(true, "TRANS_CODE");
                            if (dtUnique.Rows.Count == 1)
                            {
                                sTransCode = Convert.ToString(roDs.Tables[0].Rows[0]["TRANS_CODE"]);
                                int.TryParse(roDs.Tables[0].Rows[0]["IS_EXISTS"].ToString(), out iFlagINTRANSLCS);
                                int.TryParse(roDs.Tables[0].Rows[0]["IS_LCS_MANDATORY"].ToString(), out iIsLCSMandotary);
                                DataRow[] oDr = roDs.Tables[0].Select("STATUS_CODE <>''");
                                string[] sSQLs = new string[1];
                                iReturn = 1;
                                if (oDr != null && oDr.Length != 0)
                                {
                                    // iTransCount is the number of rows with a non-empty
                                    // STATUS_CODE for that single type.
                                    iTransCount = oDr.Length;

                                }
                                // The single type is taken as is when it is mandatory with exactly
                                // one status, mandatory with none, or optional with none. Any
                                // other combination empties the rows. For example, a mandatory
                                // type with 2 statuses yields an empty table.
                                if (iReturn == 1 && ((iIsLCSMandotary == 1 && iTransCount == 1) || (iIsLCSMandotary == 0 && iTransCount == 0)))
                                {
                                    iMappedTrans = 1;
                                }
                                else if (iReturn == 1 && (iIsLCSMandotary == 1 && iTransCount == 0))
                                {
                                    iMappedTrans = 1;
                                }

                                else if (iIsLCSMandotary == 1 && iTransCount > 1)
                                {
                                    roDs.Tables[0].Rows.Clear();
                                }
                                else
                                {
                                    roDs.Tables[0].Rows.Clear();

                                }
                                // From the workspace, an emptied list falls back to the selection
                                // form instead of returning nothing.
                                if (roDs.Tables[0].Rows.Count == 0 && CalledFromTransmittal_WS_CRTRNS)
                                {
                                    iMappedTrans = 0;
                                }
                            }
                            else
                            {
                                // When a project click finds several types, the rows are cleared.
                                // iMappedTrans is still -1, so no form opens and the caller gets
                                // an empty table.
                                if (iMappedTrans == -1)
                                {
                                    roDs.Tables[0].Rows.Clear();
                                }
                            }
                        }
                    }

                    // With bShowIntermediateUI off no form is shown, and roDs keeps whatever the
                    // automatic fetch left in it.
                    if (bShowIntermediateUI)
                    {
                        if (iMappedTrans == 0)
                        {
                            frmSelectProjectBasedTransmittalType frm = new frmSelectProjectBasedTransmittalType(ref oTools);
                            frm.OrderNumber = vsOrderNumber;
                            frm.iCategory = iCategory;
                            frm.iTransCategory = iTransCategory;
                            frm.sTransCode = sTransCode;
                            // The form starts from the rows gathered above. When no automatic
                            // fetch ran, it starts from the caller's roDs.
                            frm.ProjectTRTypeData = roDs;
                            if (CalledFromProject)
                                frm.StartPosition = FormStartPosition.CenterScreen;
                            frm.bCalledFromLCSForUpdation = bCalledFromLCSSelectionForUpdation;
                            frm.ShowDialog();
                            roDs = frm.SelectedData;
                        }
                    }
                }
                else
                {
                    frmSelectTransmittalType frm = new frmSelectTransmittalType(ref oTools);
                    frm.sOrderNumber = vsOrderNumber;
                    if (iCategory >= 0)
                        frm.iCategory = iCategory;
                    frm.ShowDialog();
                    roDs = frm.coDs;
                    frm.Dispose();
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        #endregion

        #region TaskMaster
        public int Get_TaskCategoryvalue(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmTaskCategory frm = new frmTaskCategory(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;

        }

        public int Get_TaskType(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmTaskType frm = new frmTaskType(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;

        }
        #endregion

        #region Task Details..

        /// <summary>
        /// Get_CauseCode: To Get CauseCode.
        /// </summary>
        /// <param name="roDs">Selected CauseCode in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_CauseCode(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmCauseCodeSearch frm = new frmCauseCodeSearch(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_ChangeReason: To Get ChangeReason.
        /// </summary>
        /// <param name="roDs">Selected ChangeReason in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_ChangeReason(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmChangeReasonSearch frm = new frmChangeReasonSearch(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_ChangeRequestNarration: To Get ChangeRequestNarration.
        /// </summary>
        /// <param name="roDs">Selected ChangeRequestNarration in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_ChangeRequestNarration(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmChangeRequestNarration frm = new frmChangeRequestNarration(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        #endregion

        #region WBS
        /// <summary>
        /// Get_PartGroup: To Get PartGroup.
        /// </summary>
        /// <param name="roDs">Selected Part Group in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_PartGroup(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchPartGroup frm = new frmSearchPartGroup(ref oTools);
                frm.ShowDialog();
                roDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_WBS(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmWBSSearch frm = new frmWBSSearch(ref oTools);
                if (sJoinEditWbs.Length > 0)
                    frm.sJoinEditWbsPermission = sJoinEditWbs;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();                
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        /// <summary>
        /// Get_WBS: To Get WBS.
        /// </summary>
        /// <param name="roDs">Selected WBS in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_WBS(ref DataSet roDs,bool bMulitSelect, ref string sWbsIds, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmWBSSearch frm = new frmWBSSearch(ref oTools,true);
                frm.sWBSIDS = sWbsIds;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();                
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        /// <summary>
        /// Get_WBS_UnAttached: To Get unattached WBS.
        /// </summary>
        /// <param name="roDs">Selected WBS in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_WBS_UnAttached(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmWBSSearch frm = new frmWBSSearch(ref oTools);
                frm.iWBSUnattached = 1;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_WBS: To Get WBS.
        /// </summary>
        /// <param name="vsWBSId">id of WBS.</param>
        /// <param name="vsWBSName">name of WBS.</param>
        /// <param name="roDs">Selected WBS in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_WBS(int vsWBSId, string vsWBSName, ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;

            try
            {
                frmWBSSearch frm = new frmWBSSearch(ref oTools);
                if (sJoinEditWbs.Length > 0)
                    frm.sJoinEditWbsPermission = sJoinEditWbs;
                frm.WBSId = vsWBSId;
                frm.WBSName = vsWBSName;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_WBS: To Get WBS.
        /// </summary>
        /// <param name="vsOrderId">Order id of WBS.</param>
        /// <param name="roDs">Selected WBS in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_WBS(int vsOrderId, ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            int iWBSId = -1;
            string sWBSName = string.Empty;
            try
            {
                // The order's WBS header preselects its WBS. Without a positive order id or a
                // header row, the plain WBS search opens.
                if (vsOrderId > 0)
                {
                    string[] sSQLs = new string[1];
                    sSQLs[0] = "*, select * from  WBS_HEADER where ORDER_ID = " + vsOrderId.ToString();
                    // A failed read that comes with a message is rethrown, logged, and returns -1.
                    if ((oTools.GetData(oTools.Native, sSQLs, ref roDs, ref rsErr) < 0) && rsErr.Length > 0)
                    {
                        throw new Exception(rsErr);
                    }
                    if (roDs != null && roDs.Tables.Count > 0 && roDs.Tables[0].Rows.Count > 0)
                    {
                        int.TryParse(roDs.Tables[0].Rows[0]["WBS_ID"].ToString(), out iWBSId);
                        sWBSName = roDs.Tables[0].Rows[0]["WBS_NAME"].ToString();
                        // The header rows are cleared so roDs carries only what the form returns.
                        // When an order has several headers, only the first one is used.
                        roDs.Clear();
                        rsErr = string.Empty;
                    }

                }
                if (iWBSId > 0)
                    iReturn = Get_WBS(iWBSId, sWBSName, ref roDs, ref rsErr);
                else
                    iReturn = Get_WBS(ref roDs, ref rsErr);
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }
        #endregion
        /// <summary>
        /// Get_OrderStructure: To Get OrderStructure.
        /// </summary>
        /// <param name="iorderid">The order number.</param>
        /// <param name="roDs">Selected Order Structure Dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_OrderStructure(ref int iorderid, ref DataSet roDs, ref string rsErr, ref Shared.Tools oTools)
        {
            int iReturn = -1;
            try
            {
                frmOrderStructure frm;
                // The EDIT_PROJECT check runs only for a positive order id. Only an Error result
                // that comes with a message stops here; any other result opens the form. This
                // overload uses the Tools instance passed in, not the field.
                if (iorderid > 0)
                {
                    rsErr = string.Empty;
                    cSecurity oSec = new cSecurity(ref oTools);
                    Shared.NucleusEnumerators.ReturnCode_Nucleus eReturn = Shared.NucleusEnumerators.ReturnCode_Nucleus.NotSet;
                    Shared.NucleusEnumerators.SecurityAccess eAccess = Shared.NucleusEnumerators.SecurityAccess.NoAccess;
                    eReturn = oSec.CheckSecurity<Shared.NucleusEnumerators.Project.Security>(iorderid, Shared.NucleusEnumerators.Nucleus_Objects.PROJECT, Shared.NucleusEnumerators.Project.Security.EDIT_PROJECT, oTools.LoginName, ref eAccess, ref rsErr);
                    if (eReturn == Shared.NucleusEnumerators.ReturnCode_Nucleus.Error && rsErr.Length > 0)
                    {
                        return iReturn;
                    }
                }
                frm = new frmOrderStructure(ref oTools, ref iorderid);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "Get_OrderStructure", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_OrderStructure: To Get OrderStructure.
        /// </summary>
        /// <param name="sOrderNo">The order number.</param>
        /// <param name="roDs">Selected Order Structure Dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_OrderStructure(ref string sOrderNo, ref DataSet roDs, ref string rsErr, ref Shared.Tools oTools)
        {
            int iReturn = -1;
            try
            {
                rsErr = string.Empty;
                frmOrderStructure frm;
                if (sOrderNo.Length > 0)
                {
                    int iorderid = 0;

                    // The project number is resolved to ORDER_ID. A number that does not resolve
                    // to a positive id returns -1 with "Invalid project ID". An empty number skips
                    // both the lookup and the security check.
                    string strSql = "SELECT ORDER_ID FROM ORDER_MASTER WHERE ORDER_NO= N'" + oTools.CompileSQL(sOrderNo) + "'";
                    string strReturnValue = string.Empty;
                    oTools.GetFieldValue(strSql, ref strReturnValue, ref rsErr);
                    iorderid = oTools.ConvertToInt(strReturnValue);
                    if (!(iorderid > 0))
                    {
                        rsErr = "Invalid project ID";
                        return iReturn;
                    }
                    cSecurity oSec = new cSecurity(ref oTools);
                    Shared.NucleusEnumerators.ReturnCode_Nucleus eReturn = Shared.NucleusEnumerators.ReturnCode_Nucleus.NotSet;
                    Shared.NucleusEnumerators.SecurityAccess eAccess = Shared.NucleusEnumerators.SecurityAccess.NoAccess;
                    eReturn = oSec.CheckSecurity<Shared.NucleusEnumerators.Project.Security>(iorderid, Shared.NucleusEnumerators.Nucleus_Objects.PROJECT, Shared.NucleusEnumerators.Project.Security.EDIT_PROJECT, oTools.LoginName, ref eAccess, ref rsErr);
                    if (eReturn == Shared.NucleusEnumerators.ReturnCode_Nucleus.Error && rsErr.Length > 0)
                    {
                        return iReturn;
                    }
                }
                frm = new frmOrderStructure(ref oTools, ref sOrderNo);
                frm.bForMultySearch = bForMultySearch;
                frm.sSelectedCodes = sSelectedCodes;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "Get_OrderStructure", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        /// <summary>
        /// Get_WBSTask: To Get WBSTask.
        /// </summary>
        /// <param name="roDs">Selected WBSTask in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_WBSTask(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmWBSTaskSearch frm = new frmWBSTaskSearch(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        #region DCRDCN
        /// <summary>
        /// Get_DCN: To Get DCN.
        /// </summary>
        /// <param name="roDs">Selected DCN Dataset in address.</param>
        /// <param name="bMultiple">Boolean value to indicate Multiple Select option.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_DCN(ref DataSet roDs, bool bMultiple, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchDCN frm = new frmSearchDCN(ref oTools, bMultiple);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_DCR(ref DataSet roDs, int iForNewDCR, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchDCR frm = new frmSearchDCR(ref oTools, iForNewDCR);
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.ShowDialog();
                // The form's own error text replaces rsErr, even when the method returns 1.
                rsErr = frm.rsErr;
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_DCR: To Get DCR.
        /// </summary>
        /// <param name="roDs">Selected DCN Dataset in address.</param>
        /// <param name="oFrmMdiParent">Parent form to be set in case of being placed inside the MDI Parent.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_DCR(ref DataSet roDs, Form oFrmMdiParent, int iForNewDCR, ref string rsErr)
        {
            int iReturn = -1;
            int iFound = -1;
            int iIndex = -1;
            UIOperations oUI = new UIOperations();
            try
            {
                bool isLoaded = true;
                frmSearchDCR frm = new frmSearchDCR(ref oTools, iForNewDCR);
                // Without a parent the search is modal and roDs gets the pick. With a parent it
                // opens as a non-modal MDI child, and the method returns before anything is
                // chosen, so roDs is not set here.
                if (oFrmMdiParent == null)
                {
                    frm.CalledFromExplorer = true;
                    frm.ShowDialog();
                    rsErr = frm.rsErr;
                    roDs = frm.coDs;
                    frm.Dispose();
                }
                else
                {
                    // Added for Shortcut key issue (When the DCR search form is currenly opened) 
                    if (oUI.ShowExistingForm("Search Change Request (CR)") < 1)
                    {
                        Shared.UIOperations.Load(frm.Text, frm, ref isLoaded);
                        frm.CalledFromExplorer = bFrmExplorer;
                        frm.WindowState = System.Windows.Forms.FormWindowState.Normal;

                        frm.MdiParent = oFrmMdiParent;
                        frm.TopMost = true;
                        frm.Show();
                        frm.BringToFront();
                    }
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        #endregion

        #region Transmittal
        /// <summary>
        /// Get_Transmittal: To Get Transmittal.
        /// </summary>
        /// <param name="roDs">Selected Transmittal Dataset in address.</param>
        /// <param name="oFrmMdiParent">Parent form to be set in case of being placed inside the MDI Parent.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Transmittal(ref DataSet roDs, Form oFrmMdiParent, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                bool isLoaded = true;
                frmSearchTransmittal frm = new frmSearchTransmittal(ref oTools);
                // Only the modal path (no parent) returns a selection in roDs. The MDI child is
                // non-modal.
                if (oFrmMdiParent == null)
                {
                    frm.iShowtransmittal = 1;
                    frm.ShowDialog();
                    roDs = frm.coDs;
                    frm.Dispose();
                }
                else
                {
                    Shared.UIOperations.Load(frm.Text, frm, ref isLoaded);
                    frm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    frm.MdiParent = oFrmMdiParent;
                    frm.TopMost = true;
                    frm.Show();
                    frm.BringToFront();
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_Transmittal(ref DataSet roDs, ref string rsErr, int iFromnotification)
        {
            int iReturn = -1;
            int i = iFromnotification;
            DataSet ods = roDs;

            try
            {
                bool isLoaded = true;
                frmSearchTransmittal frm = new frmSearchTransmittal(ref oTools);
                frm.iShowtransmittal = 1;
                frm.BringToFront();
                frm.ShowDialog();
                roDs = frm.coDs;

            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Transmittal: To Get Transmittal.
        /// </summary>
        /// <param name="roDs">Selected Transmittal Dataset in address.</param>
        /// <param name="oFrmMdiParent">Parent form to be set in case of being placed inside the MDI Parent.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Transmittal(ref DataSet roDs, Form oFrmMdiParent, int iOrderId, string sLoginName, int iTransCat, bool btransStat, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                bool isLoaded = true;
                frmSearchTransmittal frm = new frmSearchTransmittal(ref oTools, sLoginName, iOrderId, iTransCat, btransStat);
                // Always opened as a non-modal MDI child, so roDs is not set.
                Shared.UIOperations.Load(frm.Text, frm, ref isLoaded);

                frm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                frm.MdiParent = oFrmMdiParent;
                frm.TopMost = true;
                frm.Show();
                frm.BringToFront();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Transmittal_Info: Get Transmittal Information.
        /// </summary>
        /// <param name="roDs">Selected Transmittal Dataset in address.</param>
        /// <param name="iShowtransmittal">Transmittal display mode passed to the search form.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Transmittal_Info(ref DataSet roDs, int iShowtransmittal, ref string rsErr)
        {
            int iReturn = -1;
            frmSearchTransmittal frm = null;
            try
            {
                frm = new frmSearchTransmittal(ref oTools);
                frm.iShowtransmittal = iShowtransmittal;
                frm.bForMultySelect = bForMultySearch;
                frm.sSelectedTransIDs = sSelectedCodes;
                frm.ShowDialog();
                roDs = frm.coDs;
                iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "Get_Transmittal_Info", "CommomSearch", "Search");
                }
                catch { }
                iReturn = -1;
            }
            finally { frm = null; }
            return iReturn;
        }
        #endregion

        #region General UI's
        /// <summary>
        /// Get_OrderType: To Get OrderType.
        /// </summary>
        /// <param name="roDs">Selected OrderType Dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_OrderType(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectOrderType frm = new frmSelectOrderType(ref oTools);
                frm.BringToFront();
                frm.ShowDialog();
                this.DialogResult = frm.DialogResult;
                roDs = frm.coDs;
                frm.Dispose();

            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_OrderType(ref DataSet roDs, ref string sSelectedID, ref string rsErr, bool bForMultySearch)
        {
            int iReturn = -1;
            try
            {               
                frmSelectOrderType frm = new frmSelectOrderType(ref oTools, ref sSelectedID, ref bForMultySearch);
                frm.BringToFront();
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    bOKButton = true;
                    this.DialogResult = frm.DialogResult;
                }
                else
                {
                    bOKButton = false;
                }
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_OrderType: To Get OrderType.
        /// </summary>
        /// <param name="roDs">Selected OrderType Dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_OrderType(ref DataSet roDs, int iForWBSMaster, ref string rsErr)
        {
            int iReturn = -1;
            try
            {                
                frmSelectOrderType frm = new frmSelectOrderType(ref oTools);
                frm.iForWBSMaster = iForWBSMaster;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_PE(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectPE frm = new frmSelectPE(ref oTools);
                frm.BringToFront();
                frm.AllowMultiple = bForMultySearch;
                frm.sSelected = sSelectedCodesIDs;
                frm.ShowDialog();
                this.DialogResult = frm.DialogResult;
                roDs = frm.coDs;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Vendor: To Get Vendor.
        /// </summary>
        /// <param name="roDs">Selected Vendor Dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Vendor(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchVendor frm = new frmSearchVendor(ref oTools);
                frm.iEnableOriginAdministration = iEnableOriginAdministration;
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
                if (roDs != null)
                    iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_DocOrigin: To Get DocOrigin.
        /// </summary>
        /// <param name="roDs">Selected document origin Dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_DocOrigin(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmdocOrigin frm = new frmdocOrigin(ref oTools);
                frm.ShowDialog();
                roDs = frm.coDs;
                frm.Dispose();
                iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Get_Customer: To Get Customer.
        /// </summary>
        /// <param name="roDs">Selected Customer Dataset in address.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Customer(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchCustomer frm = new frmSearchCustomer(ref oTools);
                frm.iEnableOriginAdministration = iEnableOriginAdministration;
                frm.bForMultySearch = bForMultySearch;
                frm.sSelectedCodes = sSelectedCodes;
                frm.sSelectedCodesIDs = sSelectedCodesIDs;
                frm.BringToFront();
                frm.ShowDialog();
                this.DialogResult = frm.DialogResult;
                roDs = frm.coDs;
                frm.Dispose();
                if (roDs != null)
                    iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Order: To Get Order.
        /// </summary>
        /// <param name="bEnquiry">Set boolean value to true if only enquiry projects to be listed.</param>
        /// <param name="oDs">Dataset with the preselected values filled before hand.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_Order(ref DataSet oDs, bool bEnquiry, ref string sErr, string sSelProjects = "",bool bMultySearch = false)
        {
            int iReturn = -1;
            try
            {
                frmOrderSearch frm = new frmOrderSearch(ref oTools);
                if (sJoinEditWbs.Length > 0)
                    frm.sJoinEditWbsPermission = sJoinEditWbs;
                // Timesheet values are forwarded only when set, so otherwise the form keeps its
                // own defaults.
                if (SystemFromTimeSheet.Length > 0)
                    frm.SystemFromTimeSheet = sSystemCode;
                if (TaskGenoKeyFromTimeSheet > 0)
                    frm.TaskGenoKeyFromTimeSheet = iTaskGenoKey;
                if (CalledFromTimeSheet)
                    frm.CalledFromTimeSheet = true;
                if (sSelProjects.Trim().Length > 0)
                    frm.sProjectID = sSelProjects;
                frm.IsMultySearch = bMultySearch;
                frm.Enquiry = bEnquiry;
                frm.bFromRelTransDocAdd = bFromRelTransDocAdd;
                frm.iTransOrderId = iRelTransOrderId;
                frm.ShowDialog();
                // Any result other than Cancel counts as a selection. Cancel yields an empty
                // dataset instead of null.
                if (frm.DialogResult != DialogResult.Cancel)
                {
                    oDs = frm.oDsSearchResult;
                    this.DialogResult = DialogResult.OK;
                }
                else
                    oDs = new DataSet();
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_Order(ref DataSet oDs, ref string sProjectTypeID, ref string sErr, bool bFromReport)
        {
            int iReturn = -1;
            try
            {
                bool isClose = true;
                // The error argument doubles as an input. The exact text #Don't allow edit# makes
                // the form open with isClose false, and the text is then cleared.
                if (sErr == "#Don't allow edit#")
                {
                    isClose = false;
                    sErr = "";
                }
                frmOrderSearch frm = new frmOrderSearch(ref oTools, ref sProjectTypeID, ref bFromReport, isClose);
                frm.bFromGenealogyUICustomization = bFromGenealogyUICustomization;
                frm.ShowDialog();
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_Order(ref DataSet oDs, ref string sProjectTypeID, ref bool bisSelectAlProj, ref string sErr, bool bFromReport, bool checkProjectEditRight)
        {
            int iReturn = -1;
            try
            {
                // The error argument doubles as an input. The exact text #Don't allow edit# makes
                // the form open with isClose false, and the text is then cleared.
                bool isClose = true;
                if (sErr == "#Don't allow edit#")
                {
                    isClose = false;
                    sErr = "";
                }
                frmOrderSearch frm = new frmOrderSearch(ref oTools, ref sProjectTypeID, ref bisSelectAlProj, ref bFromReport, isClose);
                frm.bFromReport = bFromReport;
                frm.checkProjectEditRight = checkProjectEditRight;
                frm.bFromUserAssignPjt = bFromUserAssignPjt;
                frm.ShowDialog();
                // Deleted projects are copied before the cancel check, so they reach the caller
                // even when the dialog is cancelled.
                odsProjectdelete = frm.OdsProjectDeleted.Copy();
                // Cancel or No returns 1 with oDs untouched. bProjectSelected is only ever set to
                // true here and is never cleared.
                if (frm.DialogResult == DialogResult.Cancel || frm.DialogResult == DialogResult.No)
                    return 1;
                else
                    bProjectSelected = true;
                // The IS_SELECT_ALL marking works as in Get_Enquiry: with no rows, bisSelectAlProj
                // keeps the caller's value.
                if (frm.oDsSearchResult != null)
                {
                    if (!frm.oDsSearchResult.Tables[0].Columns.Contains("IS_SELECT_ALL"))
                    {
                        frm.oDsSearchResult.Tables[0].Columns.Add("IS_SELECT_ALL", typeof(int));
                    }
                    if (frm.bIsSelectAll)
                    {
                        foreach (DataRow oDr in frm.oDsSearchResult.Tables[0].Rows)
                        {
                            oDr["IS_SELECT_ALL"] = 1;
                            bisSelectAlProj = true;
                        }
                    }
                    else
                    {
                        foreach (DataRow oDr in frm.oDsSearchResult.Tables[0].Rows)
                        {
                            oDr["IS_SELECT_ALL"] = 0;
                            bisSelectAlProj = false;
                        }
                    }
                }
                else
                {
                    bisSelectAlProj = false;
                }
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_Order(ref DataSet oDs, ref string sProjectTypeID, ref bool bisSelectAlProj, ref string sErr, bool bFromReport, int remove)
        {
            int iReturn = -1;
            int i = remove;
            try
            {
             
                // The error argument doubles as an input. The exact text #Don't allow edit# makes
                // the form open with isClose false, and the text is then cleared.
                bool isClose = true;
                if (sErr == "#Don't allow edit#")
                {
                    isClose = false;
                    sErr = "";
                }
                // Only remove equal to 1 opens the form. Any other value returns 1 with nothing
                // changed.
                if (i == 1)
                {
                    frmOrderSearch frm = new frmOrderSearch(ref oTools, ref sProjectTypeID, ref bisSelectAlProj, ref bFromReport, isClose, remove);
                    frm.ShowDialog();
                    if (frm.oDsSearchResult != null)
                    {
                        if (!frm.oDsSearchResult.Tables[0].Columns.Contains("IS_SELECT_ALL"))
                        {
                            frm.oDsSearchResult.Tables[0].Columns.Add("IS_SELECT_ALL", typeof(int));
                        }
                        if (frm.bIsSelectAll)
                        {
                            foreach (DataRow oDr in frm.oDsSearchResult.Tables[0].Rows)
                            {
                                oDr["IS_SELECT_ALL"] = 1;
                                bisSelectAlProj = true;
                            }
                        }
                        else
                        {
                            foreach (DataRow oDr in frm.oDsSearchResult.Tables[0].Rows)
                            {
                                oDr["IS_SELECT_ALL"] = 0;
                                bisSelectAlProj = false;
                            }
                        }
                    }
                    else
                    {
                        bisSelectAlProj = false;
                    }
                    oDs = frm.oDsSearchResult;
                    frm.Dispose();
                }

            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_Order(ref DataSet oDs, ref string sProjectTypeID, ref bool bisSelectAlProj, ref string sErr, bool bFromReport, ref int flag)
        {
            int iReturn = -1;
            try
            {
                // The error argument doubles as an input. The exact text #Don't allow edit# makes
                // the form open with isClose false, and the text is then cleared.
                bool isClose = true;
                if (sErr == "#Don't allow edit#")
                {
                    isClose = false;
                    sErr = "";
                }
                frmOrderSearch frm = new frmOrderSearch(ref oTools, ref sProjectTypeID, ref bisSelectAlProj, ref bFromReport, isClose, ref flag);
                frm.ShowDialog();
                if (frm.oDsSearchResult != null)
                {
                    if (!frm.oDsSearchResult.Tables[0].Columns.Contains("IS_SELECT_ALL"))
                    {
                        frm.oDsSearchResult.Tables[0].Columns.Add("IS_SELECT_ALL", typeof(int));
                    }
                    if (frm.bIsSelectAll)
                    {
                        foreach (DataRow oDr in frm.oDsSearchResult.Tables[0].Rows)
                        {
                            oDr["IS_SELECT_ALL"] = 1;
                            bisSelectAlProj = true;
                        }
                    }
                    else
                    {
                        foreach (DataRow oDr in frm.oDsSearchResult.Tables[0].Rows)
                        {
                            oDr["IS_SELECT_ALL"] = 0;
                            bisSelectAlProj = false;
                        }
                    }
                }
                else
                {
                    bisSelectAlProj = false;
                }
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        /// <summary>
        /// Get_Order_UnAttached: To Get Order.
        /// </summary>
        /// <param name="oDs">Dataset with the preselected values filled before hand.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_Order_UnAttached(ref DataSet oDs, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                frmOrderSearch frm = new frmOrderSearch(ref oTools);
                frm.isWBSUnAttached = 1;
                frm.ShowDialog();
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_EnquiryUnAttached: To Get Order.
        /// </summary>
        /// <param name="oDs">Dataset with the preselected values filled before hand.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_Enquiry_UnAttached(ref DataSet oDs, bool bFetchLineItem, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                // The form's flag is the inverse of bFetchLineItem.
                frmEnquirySearch frm = new frmEnquirySearch(ref oTools, !bFetchLineItem);
                frm.isWBSUnAttached = 1;
                frm.ShowDialog();
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        #endregion

        /// <summary>
        /// Get_Order_Attached: To Get Order.
        /// </summary>
        /// <param name="oDsOrderType">whether Opened/Closed/Both has to be displayed.</param>
        /// <param name="viOrderId">Order Id of the project.</param>
        /// <param name="oDs">Dataset with the preselected values filled before hand.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_Order_Attached(DataSet oDsOrderType, ref DataSet oDs, int viOrderId, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                frmOrderSearch frm = new frmOrderSearch(oDsOrderType, ref oTools);
                frm.isWbsAttached = 1;
                frm.iOrderId = viOrderId;
                frm.bFromReport = true;
                frm.ShowDialog();
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Part_Group: To Get Part Group.
        /// </summary>
        /// <param name="oDs">Dataset filled with the part group search results.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_Part_Group(ref DataSet oDs, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchPartGroup frm = new frmSearchPartGroup(ref oTools);
                frm.ShowDialog();
                this.DialogResult = frm.DialogResult;
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        #region General

        /// <summary>
        /// Get_UOM: To Get UOM.
        /// </summary>
        /// <param name="oDs">Dataset filled with the UOM search results.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_UOM(ref DataSet oDs, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchUOM frm = new frmSearchUOM(ref oTools);
                if (iIncludeinBomWeight == 1)
                    frm.IncludeBomWeight = 1;
                frm.ShowDialog();
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Task: To Get TASK.
        /// </summary>
        /// <param name="roDs">To get the task list.</param>
        /// <param name="iMultSelect">To Enable/disable Multi selection of the Task.</param>
        /// <param name="iTaskID">Selected Task Id.</param>
        /// <param name="rsErr">Error Message.</param>
        /// <param name="proid">Ordre Id.</param>
        /// <param name="iWbsId">WBS Id.</param>
        public int Get_Task(ref DataSet roDs, int iMultSelect, int iTaskID, ref string rsErr, ref string proid, int iWbsId)
        {
            int iReturn = -1;
            try
            {
                string strGetProNo = proid;
                // A non-empty project number takes precedence, and iWbsId is ignored.
                if (strGetProNo != string.Empty)
                {
                    frmSearchTask frm = new frmSearchTask(ref oTools, ref strGetProNo);
                    frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    frm.iMultiSelect = iMultSelect;
                    frm.iTaskId = iTaskID;
                    frm.ShowDialog();
                    roDs = frm.roDsTasks;
                    frm.Dispose();
                    iReturn = 1;
                }
                else
                {
                    // Without a project number, iWbsId 0 opens the general task search and a
                    // positive value opens that WBS's tasks. A negative value shows nothing and
                    // returns -1.
                    if (iWbsId == 0)
                    {
                        frmSearchTask frm = new frmSearchTask(ref oTools);
                        frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        frm.iMultiSelect = iMultSelect;
                        frm.iTaskId = iTaskID;
                        frm.bDisableProjectSelection = bDisableProjectSelection;
                        frm.ShowDialog();
                        roDs = frm.roDsTasks;
                        frm.Dispose();
                        iReturn = 1;
                    }
                    else if (iWbsId > 0)
                    {
                        frmSearchTask frm = new frmSearchTask(ref oTools, iWbsId);
                        frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                        frm.iMultiSelect = iMultSelect;
                        frm.bDisableProjectSelection = bDisableProjectSelection;
                        frm.ShowDialog();
                        roDs = frm.roDsTasks;
                        frm.Dispose();
                        iReturn = 1;
                    }
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Get_Comment: To Get Comment.
        /// </summary>
        /// <param name="sComment">Comment searched.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_Comment(ref string sComment, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                _frmCommentSearch frm = new _frmCommentSearch(ref oTools);
                frm.ShowDialog();
                sComment = frm.sSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Get_Save_Search_Dataset: To Get SaveSearch Dataset.
        /// </summary>
        /// <param name="oDsBasicDetails">Basic dataset with properties.</param>	
        /// <param name="oDsCustomDetails">Has the custom properties.</param>
        /// <param name="sErr">Error Message.</param>
        public int Get_Save_Search_Dataset(ref DataSet oDsBasicDetails, ref DataSet oDsCustomDetails, ref string sErr)
        {
            // Adds BASIC_TABLE and CUSTOM_TABLE with the column names Save_Search reads. Calling
            // it twice on the same datasets fails on the duplicate table name and returns -1.
            int iReturn = -1;
            DataTable oBasicDetails = new DataTable("BASIC_TABLE");
            DataTable oCustomDetails = new DataTable("CUSTOM_TABLE");

            DataColumn oCntrlName = new DataColumn("CONTROL_NAME");		//To store Contorl Name
            DataColumn oCntrlValue = new DataColumn("CONTROL_VALUE");	//To store Contorl Value

            DataColumn oRepValue = new DataColumn("INTERNAL_VALUE");	//To store replaE Value
            DataColumn oRepOperator = new DataColumn("OPERATOR_ORG");	//To store Repla Operator
            DataColumn oCntrlMultyValue = new DataColumn("MULTY_VALUE");	//To store Contorl multyvalue status

            DataColumn oMaster_Data = new DataColumn("IS_MASTER_DATA");		//To store IS_MASTER_DATA S

            DataColumn oCustomCharId = new DataColumn("CHAR_ID");
            DataColumn oCustomClassId = new DataColumn("CLASS_ID");
            DataColumn oCustomCharValue = new DataColumn("CHAR_VALUE");

            DataColumn oCustomCharName = new DataColumn("CHAR_NAME");		//To store Contorl Name
            DataColumn oCustomCharRepValue = new DataColumn("INTERNAL_VALUE");	//To store Contorl Value
            DataColumn oCustomRepOperator = new DataColumn("OPERATOR_ORG");	//To store Repla Operator
            DataColumn oCustomMaster_Data = new DataColumn("IS_MASTER_DATA");	//To store IS_MASTER_DATA S
            try
            {
                oDsBasicDetails.Tables.Add(oBasicDetails);
                oDsBasicDetails.Tables["BASIC_TABLE"].Columns.Add(oCntrlName);
                oDsBasicDetails.Tables["BASIC_TABLE"].Columns.Add(oCntrlValue);
                oDsBasicDetails.Tables["BASIC_TABLE"].Columns.Add(oRepValue);
                oDsBasicDetails.Tables["BASIC_TABLE"].Columns.Add(oRepOperator);
                oDsBasicDetails.Tables["BASIC_TABLE"].Columns.Add(oCntrlMultyValue);
                oDsBasicDetails.Tables["BASIC_TABLE"].Columns.Add(oMaster_Data);


                oDsCustomDetails.Tables.Add(oCustomDetails);
                oDsCustomDetails.Tables["CUSTOM_TABLE"].Columns.Add(oCustomCharId);
                oDsCustomDetails.Tables["CUSTOM_TABLE"].Columns.Add(oCustomClassId);
                oDsCustomDetails.Tables["CUSTOM_TABLE"].Columns.Add(oCustomCharValue);
                oDsCustomDetails.Tables["CUSTOM_TABLE"].Columns.Add(oCustomCharName);
                oDsCustomDetails.Tables["CUSTOM_TABLE"].Columns.Add(oCustomCharRepValue);
                oDsCustomDetails.Tables["CUSTOM_TABLE"].Columns.Add(oCustomRepOperator);
                oDsCustomDetails.Tables["CUSTOM_TABLE"].Columns.Add(oCustomMaster_Data);
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                iReturn = -1;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Save_Search: This has to save a custom made search infromation in DB..
        /// </summary>
        /// <param name="sSaveName">Is of type String.Name provided by the user to be saved.</param>	
        /// <param name="oDsBasic">Include only Basic dataset with properties.</param>
        /// <param name="oDsCustom">Include both BasicDetails dataset and Custom dataset.</param>
        /// <param name="iSearchType">Is the module name.</param>
        /// <param name="iPrivatePublic">Gives info on Public or Private.</param>
        /// <param name="sErr">Error Message.</param>
        public int Save_Search(string sSaveName, ref DataSet oDsBasic, ref DataSet oDsCustom, int iSearchType, int iPrivatePublic, ref string sErr, int iAdvanceSearch = 0)
        {
            int iReturn = -1;
            int iIndex = 0;
            string[] sSQLs = null;
            string[] sWSQL = null;
            string sSql = "";
            string sCharCode = "";
            string sCreatedOn = string.Empty;
            string WCriteria = string.Empty;
            ArrayList arSQL = new ArrayList(0);
            try
            {
                if (oDsBasic != null && oDsBasic.Tables.Count > 0)
                {
                    // When these columns are missing they are added to the caller's own table, so
                    // the row reads below cannot fail. The caller keeps the added columns
                    // afterwards.
                    if (!oDsBasic.Tables[0].Columns.Contains("INTERNAL_VALUE")) oDsBasic.Tables[0].Columns.Add("INTERNAL_VALUE", typeof(string));
                    if (!oDsBasic.Tables[0].Columns.Contains("OPERATOR_ORG")) oDsBasic.Tables[0].Columns.Add("OPERATOR_ORG", typeof(string));
                    if (!oDsBasic.Tables[0].Columns.Contains("MULTY_VALUE")) oDsBasic.Tables[0].Columns.Add("MULTY_VALUE", typeof(int));
                    if (!oDsBasic.Tables[0].Columns.Contains("IS_MASTER_DATA")) oDsBasic.Tables[0].Columns.Add("IS_MASTER_DATA", typeof(int));
                }

                // Recent (MRU) searches are kept per login as numbered sets. All rows saved
                // together share one SL_NO, and only the five newest sets are kept. The statements
                // below run as one ExecuteSQL batch, and their order matters.
                if (iPrivatePublic == (int)Shared.Enumerators.Search.MRU)
                {
                    // The caller's name is stored as the criteria text (WCRITERIA).
                    // Open_SaveSearch looks up a recent search by this value, not by its name.
                    WCriteria = sSaveName;

                    // The timestamp comes from GetDate. If that call does not return 1, the local
                    // clock is used instead. Either way it is rewritten as yyyy/MM/dd HH:mm:ss.
                    iReturn = oTools.GetDate(out sCreatedOn, out sErr);
                    if (!(iReturn == 1))
                    {
                        sCreatedOn = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    }

                    sCreatedOn = Convert.ToDateTime(sCreatedOn).ToString("yyyy/MM/dd HH:mm:ss");

                    // The stored name becomes the login plus the timestamp, so every recent entry
                    // gets its own SEARCH_NAME even when the criteria repeat.
                    sSaveName = oTools.LoginName + "_" + sCreatedOn;

                    if (oDsBasic != null)
                    {
                        if (oDsBasic.Tables.Count > 0)
                        {
                            // Rows whose SL_NO is still 0 or null were never numbered. They are
                            // deleted first so that the numbering step further down only touches
                            // rows inserted by this batch.
                            sSql = "DELETE FROM SAVE_SEARCH WHERE (SL_NO IS NULL OR SL_NO=0)" +  " AND LOGIN_NAME = N'" + oTools.CompileSQL(oTools.LoginName) + "' AND IS_PUBLIC=" + (int)Shared.Enumerators.Search.MRU + "";
                            arSQL.Capacity = arSQL.Capacity + 1;
                            arSQL.Add(sSql);
                            foreach (DataRow oDr in oDsBasic.Tables[0].Rows)
                            {
                                // Blank flags are written back as 0 into the caller's rows, and
                                // the caller sees this through the ref dataset.
                                if (oDr["MULTY_VALUE"].ToString().Trim().Length == 0) oDr["MULTY_VALUE"] = 0;
                                if (oDr["IS_MASTER_DATA"].ToString().Trim().Length == 0) oDr["IS_MASTER_DATA"] = 0;
                              

                                // When a matching recent row already exists, it is updated in
                                // place (name, file, criteria and timestamp) and keeps its old
                                // SL_NO. Otherwise a row is inserted with SL_NO 0. This means only
                                // newly inserted rows receive the new set number.
                                sSql = "IF NOT EXISTS(SELECT * FROM SAVE_SEARCH WHERE LOGIN_NAME = N'" + oTools.CompileSQL(oTools.LoginName) + "' AND IS_PUBLIC=" + (int)Shared.Enumerators.Search.MRU + " AND SEARCH_LOCATION=  N'" + oTools.CompileSQL(oDr["CONTROL_NAME"].ToString()) + "' AND SEARCH_VALUE = N'" + oTools.CompileSQL(oDr["CONTROL_VALUE"].ToString()) + "' AND INTERNAL_VALUE =  N'" + oTools.CompileSQL(oDr["INTERNAL_VALUE"].ToString()) + "' AND  WCRITERIA= N'" + oTools.CompileSQL(WCriteria) + "' AND OPERATOR_ORG =  N'" + oTools.CompileSQL(oDr["OPERATOR_ORG"].ToString()) + "')" + " INSERT INTO SAVE_SEARCH (SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE,INTERNAL_VALUE,OPERATOR_ORG,MULTY_VALUE,IS_MASTER_DATA,IS_ADVANCE_SEARCH, LOGIN_NAME, FILE_ID, WCRITERIA, CREATED_ON,SL_NO)  VALUES( N'" + oTools.CompileSQL(sSaveName) + "'," + (int)iPrivatePublic + "," + (int)iSearchType + "," + (int)Shared.Enumerators.SearchSave.BasicSearch + ", N'" + oTools.CompileSQL(oDr["CONTROL_NAME"].ToString()) + "', N'" + oTools.CompileSQL(oDr["CONTROL_VALUE"].ToString()) + "', N'" + oTools.CompileSQL(oDr["INTERNAL_VALUE"].ToString()) + "', N'" + oTools.CompileSQL(oDr["OPERATOR_ORG"].ToString()) + "'," + oTools.ConvertToInt(oDr["MULTY_VALUE"].ToString()).ToString() + "," + oTools.ConvertToInt(oDr["IS_MASTER_DATA"].ToString()).ToString() + "," + iAdvanceSearch.ToString() + ", N'" + oTools.CompileSQL(oTools.LoginName) + "'," + (int)this.IViewFileID + ", N'" + oTools.CompileSQL(WCriteria) + "', N'" + sCreatedOn + "',0) " +
                            " ELSE UPDATE SAVE_SEARCH SET SEARCH_NAME= N'" + oTools.CompileSQL(sSaveName) + "',IS_PUBLIC= " + (int)iPrivatePublic + ",SEARCH_TYPE=" + (int)iSearchType + ",LOCATION_TYPE=" + (int)Shared.Enumerators.SearchSave.BasicSearch + ",SEARCH_LOCATION= N'" + oTools.CompileSQL(oDr["CONTROL_NAME"].ToString()) + "',SEARCH_VALUE= N'" + oTools.CompileSQL(oDr["CONTROL_VALUE"].ToString()) + "',LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "',FILE_ID=" + this.IViewFileID + ",WCRITERIA= N'" + oTools.CompileSQL(WCriteria) + "',CREATED_ON= N'" + sCreatedOn + "' "+
                            " WHERE LOGIN_NAME = N'" + oTools.CompileSQL(oTools.LoginName) + "' AND IS_PUBLIC=" + (int)Shared.Enumerators.Search.MRU + " AND SEARCH_LOCATION=  N'" + oTools.CompileSQL(oDr["CONTROL_NAME"].ToString()) + "' AND SEARCH_VALUE = N'" + oTools.CompileSQL(oDr["CONTROL_VALUE"].ToString()) + "' AND  WCRITERIA= N'" + oTools.CompileSQL(WCriteria) + "'";

                                arSQL.Capacity = arSQL.Capacity + 1;
                                arSQL.Add(sSql);



                            }
                        }
                    }
                    if (oDsCustom != null)
                    {
                        if (oDsCustom.Tables.Count > 0)
                        {
                            foreach (DataRow oDr in oDsCustom.Tables[0].Rows)
                            {
                                // In recent saves, SEARCH_LOCATION for a custom row is
                                // CHAR_ID-CLASS_ID plus a running index. For example, CHAR_ID 12
                                // with CLASS_ID 3 as the first custom row gives 12-3_0. This keeps
                                // two rows for the same characteristic apart.
                                sCharCode = oTools.CompileSQL(oDr["CHAR_ID"].ToString() + "-" + oDr["CLASS_ID"].ToString() + "_" + iIndex++);
                                sSql = "IF NOT EXISTS(SELECT * FROM SAVE_SEARCH WHERE LOGIN_NAME = N'" + oTools.CompileSQL(oTools.LoginName) + "' AND IS_PUBLIC=" + (int)Shared.Enumerators.Search.MRU + " AND SEARCH_LOCATION=  N'" + sCharCode + "' AND SEARCH_VALUE = N'" + oTools.CompileSQL(oDr["CHAR_VALUE"].ToString()) + "' AND  WCRITERIA= N'" + oTools.CompileSQL(WCriteria) + "')" + " INSERT INTO SAVE_SEARCH (SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE, LOGIN_NAME,FILE_ID, WCRITERIA, CREATED_ON,SL_NO)  VALUES( N'" + oTools.CompileSQL(sSaveName) + "'," + (int)iPrivatePublic + "," + (int)iSearchType + "," + (int)Shared.Enumerators.SearchSave.CustomSearch + ", N'" + sCharCode + "', N'" + oTools.CompileSQL(oDr["CHAR_VALUE"].ToString()) + "', N'" + oTools.CompileSQL(oTools.LoginName) + "'," + (int)this.IViewFileID + ", N'" + oTools.CompileSQL(WCriteria) + "', N'" + sCreatedOn + "',0 )" +
                            " ELSE UPDATE SAVE_SEARCH SET SEARCH_NAME= N'" + oTools.CompileSQL(sSaveName) + "',IS_PUBLIC= " + (int)iPrivatePublic + ",SEARCH_TYPE=" + (int)iSearchType + ",LOCATION_TYPE=" + (int)Shared.Enumerators.SearchSave.CustomSearch + ",SEARCH_LOCATION= N'" + sCharCode + "',SEARCH_VALUE= N'" + oTools.CompileSQL(oDr["CHAR_VALUE"].ToString()) + "',LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "',FILE_ID=" + this.IViewFileID + ",WCRITERIA= N'" + oTools.CompileSQL(WCriteria) + "',CREATED_ON= N'" + sCreatedOn + "' " +
                            " WHERE LOGIN_NAME = N'" + oTools.CompileSQL(oTools.LoginName) + "' AND IS_PUBLIC=" + (int)Shared.Enumerators.Search.MRU + " AND SEARCH_LOCATION=  N'" + sCharCode + "' AND SEARCH_VALUE = N'" + oTools.CompileSQL(oDr["CHAR_VALUE"].ToString()) + "' AND  WCRITERIA= N'" + oTools.CompileSQL(WCriteria) + "'";

                                arSQL.Capacity = arSQL.Capacity + 1;
                                arSQL.Add(sSql);





                            }
                        }
                    }
                    // Every row inserted in this batch (SL_NO 0) gets the same new set number: one
                    // above the highest SL_NO this login already has among recent rows.
                    sSql = string.Format(@"UPDATE SAVE_SEARCH SET SL_NO=(SELECT ISNULL(MAX(SL_NO),0) FROM 
                        SAVE_SEARCH WHERE  LOGIN_NAME=N'{0}' AND IS_PUBLIC={1} )+1 
                        WHERE  LOGIN_NAME=N'{0}' AND IS_PUBLIC={1} AND SL_NO=0",oTools.CompileSQL(oTools.LoginName), (int)Shared.Enumerators.Search.MRU  );

                    arSQL.Capacity = arSQL.Capacity + 1;
                    arSQL.Add(sSql);
                    //-----------------     Reorder the SL_NO
                    sSql = string.Format(@"UPDATE SS SET SS.SL_NO=C_SL_NO FROM SAVE_SEARCH SS 
                         INNER JOIN  
                         (
		                     SELECT SL_NO , ROW_NUMBER() OVER (ORDER BY SL_NO) C_SL_NO 
		                     FROM
		                      (
			                     SELECT DISTINCT SL_NO FROM SAVE_SEARCH 
			                     WHERE LOGIN_NAME=N'{0}' AND IS_PUBLIC={1} 
		                      )A 
	                      )B ON B.SL_NO=SS.SL_NO
	                       WHERE SS.LOGIN_NAME=N'{0}' AND IS_PUBLIC={1}", oTools.CompileSQL(oTools.LoginName), (int)Shared.Enumerators.Search.MRU);
                    // The statement above renumbers the distinct SL_NO values densely from 1 in
                    // ascending order. For example, sets 2, 5 and 9 become 1, 2 and 3. The trim
                    // that follows relies on this because it counts back from the maximum.
                    arSQL.Capacity = arSQL.Capacity + 1;
                    arSQL.Add(sSql);

                    //----------------  Keep only last five recent 
                    sSql = string.Format(@"DELETE FROM SAVE_SEARCH WHERE IS_PUBLIC={1} AND LOGIN_NAME=N'{0}' AND SL_NO<=
                                    (SELECT MAX(SL_NO)-5 MAX1  FROM SAVE_SEARCH WHERE IS_PUBLIC={1} AND LOGIN_NAME=N'{0}')  ", oTools.CompileSQL(oTools.LoginName), (int)Shared.Enumerators.Search.MRU);
                    // The delete above keeps only the five highest set numbers. Example: existing
                    // sets 1..5 plus the new set 6 give MAX-5 = 1, so set 1 is removed. With five
                    // or fewer sets nothing is deleted.
                    arSQL.Capacity = arSQL.Capacity + 1;
                    arSQL.Add(sSql);
                    //-----------------     Reorder the SL_NO
                    sSql = string.Format(@"UPDATE SS SET SS.SL_NO=C_SL_NO FROM SAVE_SEARCH SS 
                         INNER JOIN  
                         (
		                     SELECT SL_NO , ROW_NUMBER() OVER (ORDER BY SL_NO) C_SL_NO 
		                     FROM
		                      (
			                     SELECT DISTINCT SL_NO FROM SAVE_SEARCH 
			                     WHERE LOGIN_NAME=N'{0}' AND IS_PUBLIC={1} 
		                      )A 
	                      )B ON B.SL_NO=SS.SL_NO
	                       WHERE SS.LOGIN_NAME=N'{0}' AND IS_PUBLIC={1}", oTools.CompileSQL(oTools.LoginName), (int)Shared.Enumerators.Search.MRU);
                    // The sets are renumbered again so the survivors run 1..5 before the next
                    // save.
                    arSQL.Capacity = arSQL.Capacity + 1;
                    arSQL.Add(sSql);
                }
                else
                {


                    if (oDsBasic != null)
                    {
                        if (oDsBasic.Tables.Count > 0)
                        {

                            foreach (DataRow oDr in oDsBasic.Tables[0].Rows)
                            {
                                if (oDr["MULTY_VALUE"].ToString().Trim().Length == 0) oDr["MULTY_VALUE"] = 0;
                                if (oDr["IS_MASTER_DATA"].ToString().Trim().Length == 0) oDr["IS_MASTER_DATA"] = 0;
                               
                                // Named saves are plain inserts. Saving under an existing name
                                // adds more rows rather than replacing the old ones.
                                sSql = "INSERT INTO SAVE_SEARCH (SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE,INTERNAL_VALUE,OPERATOR_ORG,MULTY_VALUE,IS_MASTER_DATA,IS_ADVANCE_SEARCH, LOGIN_NAME, FILE_ID, WCRITERIA, CREATED_ON)  VALUES( N'" + oTools.CompileSQL(sSaveName) + "'," + (int)iPrivatePublic + "," + (int)iSearchType + "," + (int)Shared.Enumerators.SearchSave.BasicSearch + ", N'" + oTools.CompileSQL(oDr["CONTROL_NAME"].ToString()) + "', N'" + oTools.CompileSQL(oDr["CONTROL_VALUE"].ToString()) + "', N'" + oTools.CompileSQL(oDr["INTERNAL_VALUE"].ToString()) + "', N'" + oTools.CompileSQL(oDr["OPERATOR_ORG"].ToString()) + "'," + oTools.ConvertToInt(oDr["MULTY_VALUE"].ToString()).ToString() + "," + oTools.ConvertToInt(oDr["IS_MASTER_DATA"].ToString()).ToString() + "," + iAdvanceSearch.ToString() + ", N'" + oTools.CompileSQL(oTools.LoginName) + "'," + (int)this.IViewFileID + ", N'" + oTools.CompileSQL(WCriteria) + "', N'" + sCreatedOn + "') ";
                                arSQL.Capacity = arSQL.Capacity + 1;
                                arSQL.Add(sSql);

                            }
                        }
                    }
                    if (oDsCustom != null)
                    {
                        if (oDsCustom.Tables.Count > 0)
                        {
                            foreach (DataRow oDr in oDsCustom.Tables[0].Rows)
                            {
                                // Named saves append no index, so CHAR_ID 12 with CLASS_ID 3 is
                                // stored as 12-3.
                                sCharCode = oTools.CompileSQL(oDr["CHAR_ID"].ToString() + "-" + oDr["CLASS_ID"].ToString());
                                sSql = "INSERT INTO SAVE_SEARCH (SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE, LOGIN_NAME,FILE_ID, WCRITERIA, CREATED_ON)  VALUES( N'" + oTools.CompileSQL(sSaveName) + "'," + (int)iPrivatePublic + "," + (int)iSearchType + "," + (int)Shared.Enumerators.SearchSave.CustomSearch + ", N'" + sCharCode + "', N'" + oTools.CompileSQL(oDr["CHAR_VALUE"].ToString()) + "', N'" + oTools.CompileSQL(oTools.LoginName) + "'," + (int)this.IViewFileID + ", N'" + oTools.CompileSQL(WCriteria) + "', N'" + sCreatedOn + "' )";
                                arSQL.Capacity = arSQL.Capacity + 1;
                                arSQL.Add(sSql);

                            }
                        }
                    }
                }

                sSQLs = new string[arSQL.Count];
                sWSQL = new string[arSQL.Count];
                arSQL.CopyTo(sSQLs);
                // Nothing is executed when no statements were built. A named save with no rows
                // returns -1 at this point.
                if (sSQLs.Length == 0) goto OnReturn;
                iReturn = oTools.ExecuteSQL(oTools.Native, sSQLs, out sWSQL, out sErr);
                if (iReturn == -1) goto OnReturn;

            }
            catch
            {
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Open_SaveSearch : To open saved search list. This is a common function for all modules
        /// </summary>
        /// <param name="iType">Type of Search can be provided.</param>
        /// <param name="oDsBasic">Basic dataset with properties.</param>
        /// <param name="oDsCustom">Has the custom properties.</param>
        /// <param name="sErr">Error Message.</param>
        public int Open_SaveSearch(int iType, ref DataSet oDsBasic, ref DataSet oDsCustom, ref string sErr, int iIsAdvanceSearch = 0)
        {
            int iReturn = -1;
            try
            {
                frmSaveSearch frm = new frmSaveSearch(iSave_Open_Staus, iType, ref oDsBasic, ref oDsCustom, ref oTools, iIsAdvanceSearch);

                frm.IViewFileID = this.IViewFileID;

                frm.ShowDialog();
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }


        /// <summary>
        /// Get_Saved_Searches: To get saved searches corresponding to a module.
        /// </summary>
        /// <param name="viSearchType">Module type of the saved searches.</param>
        /// <param name="roDsSearches">Returns saved searches in params</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Saved_Searches(int viSearchType, ref DataSet roDsSearches, ref string rsErr)
        {
            int iReturn = -1;
            int iStatus = -1;
            string[] sSQLs = new string[2];
            try
            {
                //To get the private saved searches
                sSQLs[0] = "*, " + "SELECT  DISTINCT SEARCH_NAME,FILE_ID,LOGIN_NAME FROM SAVE_SEARCH " + " WHERE SEARCH_TYPE = " + viSearchType.ToString() + " AND IS_PUBLIC = " + ((int)Shared.Enumerators.Search.Private).ToString() + " AND LOGIN_NAME =  N'" + oTools.CompileSQL(oTools.LoginName) + "' " + "ORDER BY SEARCH_NAME";

                //To get the public saved searches
                sSQLs[1] = "*, " + "SELECT DISTINCT SEARCH_NAME,FILE_ID,LOGIN_NAME FROM SAVE_SEARCH " + " WHERE SEARCH_TYPE = " + viSearchType.ToString() + " AND IS_PUBLIC = " + ((int)Shared.Enumerators.Search.Public).ToString() + " " + " ORDER BY SEARCH_NAME";

                // The result holds two tables: first the current user's private searches, then the
                // public searches of all users. Each is distinct by name, file and login.
                iStatus = oTools.GetData(oTools.Native, sSQLs, ref roDsSearches, ref rsErr);
                if ((iStatus != 1))
                {
                    // Problem retrieving records from the DB
                    goto OnReturn;
                }
            }
            catch (Exception)
            {
                // Exceptions here are not logged; the caller only receives -1.
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        /// <summary>
        /// Open_SaveSearch : To open saved search from the dropdown list
        /// </summary>
        /// <param name="sSearchName">Serach Name</param>
        /// <param name="viIsPublic">Whether the search is Public/Private to User.</param>
        /// <param name="viType">Type of Search can be provided.</param>
        /// <param name="oDsBasic">Returns basic search details in params</param>
        /// <param name="oDsCustom">Returns custom search details in params</param>        
        /// <param name="sErr">Error Message.</param>
        public int Open_SaveSearch(string sSearchName, int viIsPublic, int viType, ref DataSet oDsBasic, ref DataSet oDsCustom, ref string sErr)
        {
            int iReturn = -1;
            int iStatus = -1;
            string[] sSQLs = new string[2];
            DataSet oDs = new DataSet();
            DataTable oBasic = new DataTable();
            DataTable oCustom = new DataTable();
            try
            {
                //Get the saved search details
                if (viIsPublic == (int)Shared.Enumerators.Search.Public)
                {
                    //public saved searches
                    sSQLs[0] = "*, " + "SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE,INTERNAL_VALUE,MULTY_VALUE,IS_MASTER_DATA,OPERATOR_ORG,IS_ADVANCE_SEARCH, LOGIN_NAME,FILE_ID " + " FROM " + "   SAVE_SEARCH  WHERE (SEARCH_NAME =  N'" + oTools.CompileSQL(sSearchName) + "') AND " + " SEARCH_TYPE = " + (int)viType + " AND " + " IS_PUBLIC = " + (int)viIsPublic + " AND " + " (LOCATION_TYPE = " + (int)Shared.Enumerators.SearchSave.BasicSearch + ")";
                    sSQLs[1] = "*, " + "SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE,INTERNAL_VALUE,MULTY_VALUE,IS_MASTER_DATA,OPERATOR_ORG,IS_ADVANCE_SEARCH, LOGIN_NAME,FILE_ID " + " FROM " + "SAVE_SEARCH  WHERE (SEARCH_NAME =  N'" + oTools.CompileSQL(sSearchName) + "') AND " + " SEARCH_TYPE = " + (int)viType + " AND " + " IS_PUBLIC = " + (int)viIsPublic + " AND " + " (LOCATION_TYPE = " + (int)Shared.Enumerators.SearchSave.CustomSearch + ")";
                }
                else if (viIsPublic == (int)Shared.Enumerators.Search.MRU)
                {
                    sSQLs[0] = "*, " + "SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE,INTERNAL_VALUE,MULTY_VALUE,IS_MASTER_DATA,OPERATOR_ORG,IS_ADVANCE_SEARCH, LOGIN_NAME,FILE_ID ,WCRITERIA" + " FROM " + "   SAVE_SEARCH  WHERE (WCRITERIA =  N'" + oTools.CompileSQL(sSearchName) + "') AND " + " SEARCH_TYPE = " + (int)viType + " AND " + " IS_PUBLIC = " + (int)viIsPublic + " AND " + " LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND " + " (LOCATION_TYPE = " + (int)Shared.Enumerators.SearchSave.BasicSearch + ")";
                    sSQLs[1] = "*, " + "SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE,INTERNAL_VALUE,MULTY_VALUE,IS_MASTER_DATA,OPERATOR_ORG,IS_ADVANCE_SEARCH, LOGIN_NAME,FILE_ID,WCRITERIA " + " FROM " + "SAVE_SEARCH  WHERE (WCRITERIA =  N'" + oTools.CompileSQL(sSearchName) + "') AND " + " SEARCH_TYPE = " + (int)viType + " AND " + " IS_PUBLIC = " + (int)viIsPublic + " AND " + " LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND " + " (LOCATION_TYPE = " + (int)Shared.Enumerators.SearchSave.CustomSearch + ")";
                }
                else
                {
                    //Private saved searches					
                    sSQLs[0] = "*, " + "SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE,INTERNAL_VALUE,MULTY_VALUE,IS_MASTER_DATA,OPERATOR_ORG,IS_ADVANCE_SEARCH, LOGIN_NAME,FILE_ID " + " FROM " + "   SAVE_SEARCH  WHERE (SEARCH_NAME =  N'" + oTools.CompileSQL(sSearchName) + "') AND " + " SEARCH_TYPE = " + (int)viType + " AND " + " IS_PUBLIC = " + (int)viIsPublic + " AND " + " LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND " + " (LOCATION_TYPE = " + (int)Shared.Enumerators.SearchSave.BasicSearch + ")";
                    sSQLs[1] = "*, " + "SELECT DISTINCT SEARCH_NAME, IS_PUBLIC, SEARCH_TYPE, LOCATION_TYPE, SEARCH_LOCATION, SEARCH_VALUE,INTERNAL_VALUE,MULTY_VALUE,IS_MASTER_DATA,OPERATOR_ORG,IS_ADVANCE_SEARCH, LOGIN_NAME,FILE_ID " + " FROM " + "SAVE_SEARCH  WHERE (SEARCH_NAME =  N'" + oTools.CompileSQL(sSearchName) + "') AND " + " SEARCH_TYPE = " + (int)viType + " AND " + " IS_PUBLIC = " + (int)viIsPublic + " AND " + " LOGIN_NAME= N'" + oTools.CompileSQL(oTools.LoginName) + "' AND " + " (LOCATION_TYPE = " + (int)Shared.Enumerators.SearchSave.CustomSearch + ")";
                }
                iStatus = oTools.GetData(oTools.Native, sSQLs, ref oDs, ref sErr);
                // Table 0 holds the basic rows and table 1 the custom rows. Each replaces whatever
                // tables the caller's datasets held. Both datasets must be non-null, because
                // tables are added to them unconditionally.
                if (iStatus > 0)
                {
                    oBasic = oDs.Tables[0].Copy();
                    oCustom = oDs.Tables[1].Copy();
                    if (oDsBasic != null && oDsBasic.Tables.Count > 0)
                    {
                        oDsBasic.Tables.Clear();
                    }
                    oDsBasic.Tables.Add(oBasic);
                    if (oDsCustom != null && oDsCustom.Tables.Count > 0)
                    {
                        oDsCustom.Tables.Clear();
                    }
                    oCustom = oDs.Tables[1].Copy();
                    oDsCustom.Tables.Add(oCustom);
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "Open_SaveSearch", "", "Search"); }
                catch { }

                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        public int Get_LifeCycleStatus(int iCate, int iAccess, int iProj, ref DataSet roDsSearch, ref string rsErr, bool bMultiSelect = false)
        {
            int iReturn = -1;
            try
            {
                frmLifecycleStatusSearch frm = new frmLifecycleStatusSearch(iCate, iAccess, iProj, ref oTools);
                frm.bMultiSelect = bForMultySearch;
                frm.sSelectedCodes = sSelectedCodes;
                frm.iCalledFromDocSearch = iCalledFromDocSearch;
                frm.iFromProjectTransmittal = iFromProjectTrans;
                frm.bFromTransLCSLink = bFromTransLCSLinking;
                frm.oDsTransLCS = oDsTransLCS;
                // The argument can only switch multi-select on. bForMultySearch has already set it
                // above.
                if (bMultiSelect)
                    frm.bMultiSelect = true;
                frm.ShowDialog();
                DialogResult = frm.DialogResult;
                roDsSearch = frm.coDs;
                frm.Dispose();
                iReturn = 1;
                return iReturn;
            }
            catch (Exception err)
            {
                rsErr = err.Message;
                iReturn = -1;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                return iReturn;
            }
            finally
            {

            }
        }
        #endregion
        #region Genealogy
        public int Get_Genealogy(Shared.Enumerators.Objects eObject, ref int SelectedGenealogyID, ref DataTable oDtGenalogy, ref string ErrorOnFailure, bool bCalledForReplyGeno = false)
        {
            try
            {
                frmGenealogySearch frm = new frmGenealogySearch(ref oTools);
                frm.bCalledForReplyGeno = bCalledForReplyGeno;

                frm.eObject = eObject;
                // iSource is -1 with bShowAllGen. Otherwise it is 1 for wrench callers and 0 for
                // everyone else.
                if (!bShowAllGen)
                {
                    if (bIsWrench)
                        frm.iSource = 1;
                    if (!bIsWrench)
                        frm.iSource = 0;
                }
                else
                    frm.iSource = -1;
                if (bFromTaskDefault) frm.bFromTaskDefault = true;
                else bFromTaskDefault = false;
                frm.iGenoCorr = iGenoCorr;
                frm.oDtGenalogy = oDtGenalogy;
                frm.TopMost = false;
                frm.SelectedGenealogyID = SelectedGenealogyID;
                frm.ShowDialog();
                // When no action was taken, this overload returns 0 (the other overloads return
                // -1) and leaves the ref arguments unchanged.
                if (!frm.IsActionTaken) return 0;
                SelectedGenealogyID = frm.SelectedGenealogyID;
                oDtGenalogy = frm.oDtGenalogy;
                return 1;
            }
            catch (System.Exception err)
            {
                ErrorOnFailure = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                return -1;
            }
        }
        /// <summary>
        /// Get_Genealogy: To Get Genealogy
        /// </summary>
        /// <param name="eObject">Filtered Gentype.</param>
        /// <param name="SelectedGenealogyID">Selected Gen Id.</param>
        /// <param name="rsSelectedGenoString">Selectet Gen String.</param>
        /// <param name="oDtGenalogy">Selected Gen Dataset.</param>
        /// <param name="ErrorOnFailure">Error Message.</param>
        public int Get_Genealogy(Shared.Enumerators.Objects eObject, bool sSelectLeafLevelOnly, ref int SelectedGenealogyID, ref string rsSelectedGenoString, ref DataTable oDtGenalogy, ref string ErrorOnFailure)
        {

            try
            {
                frmGenealogySearch frm = new frmGenealogySearch(sSelectLeafLevelOnly, ref oTools);

                frm.eObject = eObject;
                // With bShowAllGen or ShowAllTypesOfCorrGeno set, iSource keeps the form's own
                // default.
                if (!bShowAllGen)
                {
                    if (!ShowAllTypesOfCorrGeno)
                    {
                        if (bIsWrench)
                            frm.iSource = 1;
                        else
                            frm.iSource = 0;
                    }
                }
                if (bFromTaskDefault) frm.bFromTaskDefault = true;
                else frm.bFromTaskDefault = false;
                frm.iGenoCorr = iGenoCorr;
                frm.oDtGenalogy = oDtGenalogy;
                frm.ShowAllTypesOfCorrGeno = ShowAllTypesOfCorrGeno;
                frm.SelectedGenealogyID = SelectedGenealogyID;
                if (bCalledFromTimeSheet)
                    frm.CalledFromTimeSheet = true;
                if (bCalledFromBulkDocTempCreate)
                    frm.CalledFromBulkDocTempCreate = true;
                // iOrderId is the value set through OrderIdFromTimeSheet.
                if (iOrderId > 0)
                    frm.OrderIdFromTimeSheet = iOrderId;
                frm.ShowDialog();
                if (!frm.IsActionTaken) return -1;
                SelectedGenealogyID = frm.SelectedGenealogyID;
                rsSelectedGenoString = frm.sSelectedGenoString.ToString();
                oDtGenalogy = frm.oDtGenalogy;
                DialogResult = DialogResult.OK;
                return 1;
            }
            catch (System.Exception err)
            {
                ErrorOnFailure = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                return -1;
            }

        }

        public int Get_Genealogy(Shared.Enumerators.Objects eObject, bool sSelectLeafLevelOnly, DataSet oDsPartInfo, ref int SelectedGenealogyID, ref string rsSelectedGenoString, ref DataTable oDtGenalogy, ref string ErrorOnFailure)
        {

            try
            {
                frmGenealogySearch frm = new frmGenealogySearch(sSelectLeafLevelOnly, ref oTools);
                frm.eObject = eObject;
                frm.oDtGenalogy = oDtGenalogy;
                frm.oDsPartInfo = oDsPartInfo;
                frm.IsFromSearch = this.IsFromSearch;
                // This overload always uses source 0, regardless of bIsWrench and bShowAllGen.
                frm.iSource = 0;
                frm.ShowDialog();
                if (!frm.IsActionTaken) return -1;
                SelectedGenealogyID = frm.SelectedGenealogyID;
                rsSelectedGenoString = frm.sSelectedGenoString.ToString();
                oDtGenalogy = frm.oDtGenalogy;
                return 1;
            }
            catch (System.Exception err)
            {
                ErrorOnFailure = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                return -1;
            }

        }


        #endregion
        #region SheetSize
        public int Get_SheetSize(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchSheetSize frm = new frmSearchSheetSize(ref oTools);
                frm.ShowDialog();
                roDs = frm.oDsShtSize;
                frm.Dispose();
                if (roDs != null)
                    iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        #endregion
        #region AssocPurpose
        public int Get_AssocPurpose(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectAssocPurpose frm = new frmSelectAssocPurpose(ref oTools);
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frm.CalledFromSubmittal = bFrmSubmittal;
                frm.AllowMultiple = bForMultySearch;
                frm.sSelectedCodesIDs = sSelectedCodesIDs;
                frm.ShowDialog();
                roDs = frm.oDsPurpose;
                frm.Dispose();
                if (roDs != null)
                    iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        // SubmittalDocType
        public int Get_SubmittalDocType(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSelectSubmittalDocType frm = new frmSelectSubmittalDocType(ref oTools);
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

                frm.ShowDialog();
                roDs = frm.oDsDocType;
                frm.Dispose();
                if (roDs != null)
                    iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }

        #endregion

        #region UOM
        public int Get_Shape(ref DataSet roDs, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchAdvanced Shapeform = new frmSearchAdvanced(ref oTools, Shared.Enumerators.SearchIds.ShapeId, Shared.Enumerators.SearchSelection.Single, "", "");
                Shapeform.ShowDialog();
                roDs = (DataSet)Shapeform.PropDsSearchResult;
                Shapeform.Dispose();
                iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }
        #endregion
        #region CharacteristicTemplates
        public int Get_CharacteristicTempaltes(ref int iContinue, int iEnableBrowse, ref int riTemplateId, ref string rsTemplateName, ref string sFileFromDisk, int iOrderId, string sFileType, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchTemplateCharacteristics frm = new frmSearchTemplateCharacteristics(iOrderId, sFileType, ref sFileFromDisk, ref oTools);
                frm.EnableBrowse = iEnableBrowse;
                frm.ShowDialog();


                // When a template is already chosen and the user picks a different one with
                // Continue 1, the change must be confirmed before the outputs change. With no
                // earlier template the form's result is taken directly. In every other case the
                // outputs stay as they were.
                if (riTemplateId > 0 && riTemplateId != frm.iTemplateId && frm.Continue == 1)
                {
                    if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_4194"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        riTemplateId = frm.iTemplateId;
                        rsTemplateName = frm.sTempalteName;
                        sFileFromDisk = frm.sTemplateFilefromDsk;
                        iContinue = frm.Continue;
                    }
                }
                else if (riTemplateId < 1)
                {
                    riTemplateId = frm.iTemplateId;
                    rsTemplateName = frm.sTempalteName;
                    sFileFromDisk = frm.sTemplateFilefromDsk;
                    iContinue = frm.Continue;
                }
                frm.Dispose();
                iReturn = 1;
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Get_CharacteristicTempaltes: To Get CharacteristicTempaltes.
        /// <param name="riTemplateId">To select the Template ID.</param>		
        /// <param name="rsTemplateName">To select the Template Name.</param>
        /// <param name="iOrderId">To set the Order ID.</param>
        /// <param name="sFileType">To Set the FileType.</param>
        /// <param name="sErr">Error Message.</param>
        /// </summary>
        public int Get_CharacteristicTempaltes(ref int riTemplateId, ref string rsTemplateName, int iOrderId, string sFileType, ref string rsFileFromDisk, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                string sFilefromDsk = string.Empty;
                frmSearchTemplateCharacteristics frm = new frmSearchTemplateCharacteristics(iOrderId, sFileType, ref oTools);
                frm.sTemplateFilefromDsk = rsFileFromDisk;
                frm.ShowDialog();
                riTemplateId = frm.iTemplateId;
                rsTemplateName = frm.sTempalteName;
                rsFileFromDisk = frm.sTemplateFilefromDsk;
                frm.Dispose();
                iReturn = 1;
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }
        #endregion
        #region Task
        public int Get_Task(ref DataSet roDs, int iMultSelect, int iTaskID, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                frmSearchTask frm = new frmSearchTask(ref oTools);
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frm.iMultiSelect = iMultSelect;
                frm.iTaskId = iTaskID;
                frm.ShowDialog();
                roDs = frm.roDsTasks;
                frm.Dispose();
                iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }
        /// <summary>
        /// Get_Task: To Get TASK.
        /// </summary>
        /// <param name="roDs">To get the task list.</param>
        /// <param name="iMultSelect">To Enable/disable Multi selection of the Task.</param>
        /// <param name="iTaskID">Selected Task Id.</param>
        /// <param name="rsErr">Error Message.</param>
        public int Get_Task(ref DataSet roDs, int iMultSelect, int iTaskID, ref string rsErr, ref DataSet oDsParams)
        {
            int iReturn = -1;
            try
            {
                oDsAll = oDsParams;
                frmSearchTask frm = new frmSearchTask(ref oTools, ref oDsAll);
                frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                frm.iMultiSelect = iMultSelect;
                frm.iTaskId = iTaskID;
                frm.ShowDialog();
                roDs = frm.roDsTasks;
                frm.Dispose();
                iReturn = 1;
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }
        public int Get_Task(ref DataSet roDs, int iMultSelect, int iTaskID, ref string rsErr, ref string proid)
        {
            int iReturn = -1;
            try
            {
                string strGetProNo = proid;
                if (strGetProNo != string.Empty)
                {
                    frmSearchTask frm = new frmSearchTask(ref oTools, ref strGetProNo);
                    frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    frm.iMultiSelect = iMultSelect;
                    frm.iTaskId = iTaskID;
                    frm.ShowDialog();
                    roDs = frm.roDsTasks;
                    frm.Dispose();
                    iReturn = 1;
                }
                else
                {
                    frmSearchTask frm = new frmSearchTask(ref oTools);
                    frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    frm.iMultiSelect = iMultSelect;
                    frm.iTaskId = iTaskID;
                    frm.ShowDialog();
                    roDs = frm.roDsTasks;
                    frm.Dispose();
                    iReturn = 1;
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
            return iReturn;
        }

        /// <summary>
        /// GetPartType: To Get Part Type.
        /// </summary>
        /// <param name="roDs">Selected part type in address.</param>
        public void GetPartType(ref DataSet roDs)
        {
            frmSearchPartType frmPartType = new frmSearchPartType(ref oTools, Shared.Enumerators.SearchIds.PartTypeId, Shared.Enumerators.SearchSelection.Single, "");
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                frmPartType.Text = "Search Part Type";
                frmPartType.BringToFront();
                frmPartType.ShowDialog();
                roDs = frmPartType.coDs;
            }
            catch (System.Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
            }
        }
        #endregion

        #region Save also last search into cache

        public void Save_ExplrSearchValueToCache(string sValue, SearhModule eSearchModule)
        {
            try
            {
                DataSet dsCacheData = null;
                // One file per local user profile holds cached values for every module and login
                // on that profile. Rows are told apart by LOGIN_NAME and SEARCH_MODULE.
                string sCahePath = oTools.LocalUserAppDataPath + "\\Cache\\CurrentSearchValues.XML";

                if (!Directory.Exists(Path.GetDirectoryName(sCahePath))) Directory.CreateDirectory(Path.GetDirectoryName(sCahePath));
                if (!File.Exists(sCahePath))
                {
                    dsCacheData = new DataSet();
                    dsCacheData.Tables.Add();
                    dsCacheData.Tables[0].Columns.Add("SEARCH_VALUE", typeof(string));
                    dsCacheData.Tables[0].Columns.Add("LOGIN_NAME", typeof(string));
                    dsCacheData.Tables[0].Columns.Add("SEARCH_MODULE", typeof(int));

                    // The three-column primary key is written with the schema. ReadXml restores
                    // it, so the same value cannot be stored twice for one login and module.
                    dsCacheData.Tables[0].PrimaryKey = new DataColumn[] { dsCacheData.Tables[0].Columns["SEARCH_VALUE"], dsCacheData.Tables[0].Columns["LOGIN_NAME"], dsCacheData.Tables[0].Columns["SEARCH_MODULE"] };
                    dsCacheData.AcceptChanges();
                    dsCacheData.WriteXml(sCahePath, XmlWriteMode.WriteSchema);
                }

                dsCacheData = null;
                dsCacheData = new DataSet();
                dsCacheData.ReadXml(sCahePath, XmlReadMode.ReadSchema);
                // Single quotes are doubled because the login is embedded in a DataTable filter
                // expression.
                string sFilter = "LOGIN_NAME =  '" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "' AND SEARCH_MODULE = " + ((int)eSearchModule).ToString();

                // The explorer cache keeps one value per login and module. An existing row is
                // overwritten with the latest value.
                DataRow[] oDrRows = dsCacheData.Tables[0].Select(sFilter);
                if (oDrRows.Length != 0)
                {
                    foreach (DataRow oDr in oDrRows)
                    {
                        oDr["SEARCH_VALUE"] = sValue;
                        oDr["LOGIN_NAME"] = oTools.LoginName;
                        oDr["SEARCH_MODULE"] = (int)eSearchModule;
                        dsCacheData.AcceptChanges();
                        dsCacheData.WriteXml(sCahePath, XmlWriteMode.WriteSchema);
                    }
                }
                else
                {
                    DataRow oDr = dsCacheData.Tables[0].NewRow();
                    oDr["SEARCH_VALUE"] = sValue;
                    oDr["LOGIN_NAME"] = oTools.LoginName;
                    oDr["SEARCH_MODULE"] = (int)eSearchModule;
                    dsCacheData.Tables[0].Rows.Add(oDr);
                    dsCacheData.AcceptChanges();
                    dsCacheData.WriteXml(sCahePath, XmlWriteMode.WriteSchema);
                }
            }
            catch { }
        }

        public void Save_SearchValueToCache(string sValue, SearhModule eSearchModule)
        {
            try
            {
                DataSet dsCacheData = null;
                string sCahePath = oTools.LocalUserAppDataPath + "\\Cache\\CurrentSearchValues.XML";

                if (!Directory.Exists(Path.GetDirectoryName(sCahePath))) Directory.CreateDirectory(Path.GetDirectoryName(sCahePath));
                if (!File.Exists(sCahePath))
                {
                    dsCacheData = new DataSet();
                    dsCacheData.Tables.Add();
                    dsCacheData.Tables[0].Columns.Add("SEARCH_VALUE", typeof(string));
                    dsCacheData.Tables[0].Columns.Add("LOGIN_NAME", typeof(string));
                    dsCacheData.Tables[0].Columns.Add("SEARCH_MODULE", typeof(int));

                    dsCacheData.Tables[0].PrimaryKey = new DataColumn[] { dsCacheData.Tables[0].Columns["SEARCH_VALUE"], dsCacheData.Tables[0].Columns["LOGIN_NAME"], dsCacheData.Tables[0].Columns["SEARCH_MODULE"] };
                    dsCacheData.AcceptChanges();
                    dsCacheData.WriteXml(sCahePath, XmlWriteMode.WriteSchema);
                }

                dsCacheData = null;
                dsCacheData = new DataSet();
                dsCacheData.ReadXml(sCahePath, XmlReadMode.ReadSchema);

                // Only the Workspace module keeps a single overwritten value. Every other module
                // adds one row per value.
                if (eSearchModule == SearhModule.Workspace)
                {
                    string sFilter = "LOGIN_NAME = '" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "' AND SEARCH_MODULE = " + ((int)eSearchModule).ToString();
                    DataRow[] oDrRows = dsCacheData.Tables[0].Select(sFilter);
                    if (oDrRows.Length != 0)
                    {
                        foreach (DataRow oDr in oDrRows)
                        {
                            oDr["SEARCH_VALUE"] = sValue;
                            oDr["LOGIN_NAME"] = oTools.LoginName;
                            oDr["SEARCH_MODULE"] = (int)eSearchModule;
                            dsCacheData.AcceptChanges();
                            dsCacheData.WriteXml(sCahePath, XmlWriteMode.WriteSchema);
                        }
                    }
                    else
                    {
                        DataRow oDr = dsCacheData.Tables[0].NewRow();
                        oDr["SEARCH_VALUE"] = sValue;
                        oDr["LOGIN_NAME"] = oTools.LoginName;
                        oDr["SEARCH_MODULE"] = (int)eSearchModule;
                        dsCacheData.Tables[0].Rows.Add(oDr);
                        dsCacheData.AcceptChanges();
                        dsCacheData.WriteXml(sCahePath, XmlWriteMode.WriteSchema);
                    }
                }
                else
                {
                    // A value already stored for this login and module violates the primary key.
                    // The exception is swallowed and the file is left unchanged.
                    DataRow oDr = dsCacheData.Tables[0].NewRow();
                    oDr["SEARCH_VALUE"] = sValue;
                    oDr["LOGIN_NAME"] = oTools.LoginName;
                    oDr["SEARCH_MODULE"] = (int)eSearchModule;
                    dsCacheData.Tables[0].Rows.Add(oDr);
                    dsCacheData.AcceptChanges();
                    dsCacheData.WriteXml(sCahePath, XmlWriteMode.WriteSchema);
                }
            }
            catch { }
        }
        #endregion
        #region Order_CBS
        public int Get_Order_ForCBS(ref DataSet oDs, int iOrderFilterType, ref string sErr)
        {
            int iReturn = -1;
            try
            {
                frmOrderSearch frm = new frmOrderSearch(ref oTools);
                frm.iOrderFilterType = iOrderFilterType;
                frm.sCallingFrom = "CBS";
                frm.ShowDialog();
                oDs = frm.oDsSearchResult;
                frm.Dispose();
            }
            catch (System.Exception err)
            {
                sErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
        #endregion
        #region Save also last search into cache And Show Last Search
        /// <summary>
        /// Get Search Values From a cached XML file
        /// </summary>
        /// <param name="eSearchModule">Module whose cached values are read.</param>
        public System.Collections.ArrayList Get_SearchValueFromCache(SearhModule eSearchModule)
        {
            System.Collections.ArrayList arList = new ArrayList(0);
            try
            {
                string sCahePath = oTools.LocalUserAppDataPath + "\\Cache\\CurrentSearchValues.XML";
                // A missing file ends in the empty catch, so the caller gets an empty list rather
                // than an error.
                if (!File.Exists(sCahePath))
                    throw (new Exception(oTools.GetMessage("Cash file does not exist.", (int)Shared.Enumerators.Product.Nucleus, true)));

                DataSet dsCacheData = new DataSet();
                dsCacheData.ReadXml(sCahePath, XmlReadMode.ReadSchema);
                string sFilter = "LOGIN_NAME = '" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "' AND SEARCH_MODULE = " + ((int)eSearchModule).ToString();

                DataRow[] dRows = dsCacheData.Tables[0].Select(sFilter);
                for (int i = 0; i < dRows.Length; i++)
                {
                    arList.Add(dRows[i]["SEARCH_VALUE"].ToString());
                }
            }
            catch { }
            return arList;
        }
        /// <summary>
        /// Get Search Values From a cached XML file into a Dataset
        /// </summary>
        /// <param name="eSearchModule">Module whose cached values are read.</param>
        public DataSet Get_SearchValueFromCacheintoDataSet(SearhModule eSearchModule)
        {
            DataSet dt = new DataSet();
            try
            {
                string sCahePath = oTools.LocalUserAppDataPath + "\\Cache\\CurrentSearchValues.XML";
                if (!File.Exists(sCahePath))
                    throw (new Exception(oTools.GetMessage("Cash file does not exist.", (int)Shared.Enumerators.Product.Nucleus, true)));

                DataSet dsCacheData = new DataSet();
                dsCacheData.ReadXml(sCahePath, XmlReadMode.ReadSchema);
                string sFilter = "LOGIN_NAME = '" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "' AND SEARCH_MODULE = " + ((int)eSearchModule).ToString();

                DataRow[] dRows = dsCacheData.Tables[0].Select(sFilter);
                // Merge copies the matching rows and their schema into the new dataset. The
                // dataset stays empty when the file is missing.
                dt.Merge(dRows);
            }
            catch { }
            return dt;
        }
        /// <summary>
        /// This function will store the Search/Filter value into a Combobox
        /// </summary>
        /// <param name="SourceComboBox">Source ComboBox</param>
        /// <param name="ModuleName">Module name need to stored in Cache.</param>
        public void SaveSearchCombo_Explorer(ToolStripComboBox SourceComboBox, SearhModule ModuleName)
        {
            try
            {
                // Only text that is not already in the list is cached. The cache receives the
                // trimmed text, while the list receives the text as typed.
                if (!(SourceComboBox.Items.Contains(SourceComboBox.Text)))
                {
                    Save_ExplrSearchValueToCache(SourceComboBox.Text.Trim().ToString(), ModuleName);
                    SourceComboBox.Items.Add(SourceComboBox.Text);

                }
            }
            catch { }
        }

        public void SaveSearchCombo(ToolStripComboBox SourceComboBox, SearhModule ModuleName)
        {
            try
            {
                if (!(SourceComboBox.Items.Contains(SourceComboBox.Text)))
                {
                    Save_SearchValueToCache(SourceComboBox.Text.Trim().ToString(), ModuleName);
                    SourceComboBox.Items.Add(SourceComboBox.Text);

                }
            }
            catch { }
        }

        public void SaveSearchCombo(ComboBox SourceComboBox, SearhModule ModuleName)
        {
            try
            {
                if (!(SourceComboBox.Items.Contains(SourceComboBox.Text)))
                {
                    Save_SearchValueToCache(SourceComboBox.Text.Trim().ToString(), ModuleName);
                    SourceComboBox.Items.Add(SourceComboBox.Text);

                }
            }
            catch { }
        }

        public void SaveSearchCombo(string SourceNavItem, SearhModule ModuleName)
        {
            // The list is new on each call, so every value is passed to the cache, which rejects
            // duplicates through its key.
            List<string> lstSearch = new List<string>();
            try
            {

                if (!(lstSearch.Contains(SourceNavItem.ToString())))
                {
                    Save_SearchValueToCache(SourceNavItem.Trim().ToString(), ModuleName);
                    lstSearch.Add(SourceNavItem.ToString());

                }
            }
            catch { }
            finally
            {
                lstSearch = null;
            }
        }


        /// <summary>
        /// Get Search Values From a cached XML file into an ArrayList
        /// </summary>
        /// <param name="ModuleName">Module whose cached values are read.</param>        
        public void FillSearch(SearhModule ModuleName,ref System.Collections.ArrayList oArryList)
        {
            try
            {
                oArryList = Get_SearchValueFromCache(ModuleName);
            }
            catch { }            
        }

        /// <summary>
        /// Get Search Values From a cached XML file into a Combo box
        /// </summary>
        /// <param name="ComboBoxToFill">Combo box to fill.</param>
        /// <param name="ModuleName">Module whose cached values are read.</param>        
        public void FillSearchCombo(ToolStripComboBox ComboBoxToFill, SearhModule ModuleName)
        {
            try
            {
                // The combo is cleared first, so an empty or missing cache leaves it empty.
                ComboBoxToFill.Items.Clear();
                ArrayList arlSearchKeys = Get_SearchValueFromCache(ModuleName);
                if (arlSearchKeys.Count == 0)
                    return;

                for (int i = 0; i < arlSearchKeys.Count; i++)
                    ComboBoxToFill.Items.Add(arlSearchKeys[i].ToString());
            }
            catch { }
        }

        /// <summary>
        /// Get Search Values From a cached XML file into a Combo box
        /// </summary>
        /// <param name="ComboBoxToFill">Combo box to fill.</param>
        /// <param name="ModuleName">Module whose cached values are read.</param>        
        public void FillSearchCombo(ComboBox ComboBoxToFill, SearhModule ModuleName)
        {
            try
            {
                ComboBoxToFill.Items.Clear();
                ArrayList arlSearchKeys = Get_SearchValueFromCache(ModuleName);
                if (arlSearchKeys.Count == 0)
                    return;

                for (int i = 0; i < arlSearchKeys.Count; i++)
                    ComboBoxToFill.Items.Add(arlSearchKeys[i].ToString());
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// Returns one row per distinct combination of FieldNames, keeping only those columns. For
        /// example, (A,1),(B,2),(A,1) gives (A,1),(B,2). A null or empty field list throws.
        /// </summary>
        public DataTable SelectDistinct(DataTable SourceTable, params string[] FieldNames)
        {
            if (FieldNames == null || FieldNames.Length == 0)
                throw new ArgumentNullException("FieldNames");

            object[] lastValues;
            DataTable newTable;
            lastValues = new object[FieldNames.Length];
            newTable = new DataTable();
            foreach (string fieldName in FieldNames)
            {
                if (fieldName != null)
                {
                    newTable.Columns.Add(fieldName, SourceTable.Columns[fieldName].DataType);
                }
            }
            // Sorting by every field puts equal combinations next to each other. That is what lets
            // a comparison with only the previous row remove duplicates.
            DataRow[] orderedRows = SourceTable.Select("", string.Join(", ", FieldNames));
            foreach (DataRow row in orderedRows)
            {
                if (!fieldValuesAreEqual(lastValues, row, FieldNames))
                {
                    newTable.Rows.Add(createRowClone(row, newTable.NewRow(), FieldNames));
                    setLastValues(lastValues, row, FieldNames);
                }
            }
            return newTable;
        }

        public System.Data.DataRow createRowClone(System.Data.DataRow sourceRow, System.Data.DataRow newRow, string[] fieldNames)
        {
            foreach (string field in fieldNames)
                newRow[field] = sourceRow[field];
            return newRow;
        }

        public bool fieldValuesAreEqual(object[] lastValues, System.Data.DataRow currentRow, string[] fieldNames)
        {
            bool areEqual = true;
            for (int i = 0; i < fieldNames.Length; i++)
            {
                // A null slot counts as different, so the first row always counts as new. The
                // comparison uses object.Equals, so values of different types never match.
                if (lastValues[i] == null || !(lastValues[i].Equals(currentRow[fieldNames[i]])))
                {
                    areEqual = false;
                    break;
                }
            }
            return areEqual;
        }

        public void setLastValues(
          object[] lastValues, DataRow sourceRow, string[] fieldNames)
        {
            for (int i = 0; i < fieldNames.Length; i++)
                lastValues[i] = sourceRow[fieldNames[i]];
        }

        public int Get_Submittal(ref DataSet roDs, Form oFrmMdiParent, ref string rsErr)
        {
            int iReturn = -1;
            try
            {
                bool isLoaded = true;
                frmSubmittalSearch frm = new frmSubmittalSearch(ref oTools);
                // roDs is never set. The parent only decides between a modal and a non-modal
                // window.
                if (oFrmMdiParent == null)
                {
                    frm.bCallforCommonSearch = true;
                    frm.ShowDialog();
                    frm.Dispose();
                }
                else
                {
                    frm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    frm.bCallforCommonSearch = true;
                    frm.Show();
                }
            }
            catch (System.Exception err)
            {
                rsErr = err.Message;
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, "", "CommomSearch", "Search");
                }
                catch
                {
                }
                goto OnReturn;
            }
            iReturn = 1;
        OnReturn:
            return iReturn;
        }
    }
}
