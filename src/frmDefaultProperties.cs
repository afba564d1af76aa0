/*
 * Shows a level's default properties in a DevExpress grid and lets the user edit them; each bound
 * row carries FIELD_NAME, COLUMN_VALUE (display text) and SELECTED_ID (stored id). The caller
 * builds the form with a shared Tools instance and sets the public fields (object type, ids,
 * flags) before showing it. On load the form runs HandleLoad, fills combo items, initialises a
 * CWEIManager against itself, and finally accepts all dataset changes. Lookup buttons in the grid
 * find their row from the handle in the button's Tag, open a search, and write the chosen id and
 * text back into that row. Errors are logged through Tools and, in the button handlers, also shown
 * in a warning box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Data.SqlClient;


using DevExpress.Utils;

namespace LevelManager
{
    public partial class frmDefaultProperties : System.Windows.Forms.Form
    {
        #region Variables
        /// <summary>
        /// Determines whether the User is Admin User or not
        /// </summary>
        public bool IsAdminUser = false;

        /// <summary>
        ///  Determines whether the current user is creator of the Object or not
        /// </summary>
        public bool IsObjectCreator = false;

        /// <summary>
        /// Get or set the Object Code for which the Default Properties will be loaded
        /// </summary>
        public object ObjectID = null;

        /// <summary>
        /// Get or set the Genealogy ID for which the Default Properties will be loaded
        /// </summary>
        public int GenealogyID;

        /// <summary>
        ///  Determines the Object Type,
        ///  <br/> 0 == WORKGROUP
        ///  <br/> 1 == PROJECT
        ///  <br/> 2 == SERIES
        /// </summary>
        public Shared.Enumerators.Objects eObject;

        /// <summary>
        /// Level Code
        /// </summary>
        public string LevelCode;

        /// <summary>
        /// Level Name
        /// </summary>
        public string ObjectName;

        /// <summary>
        /// Genealogy String
        /// </summary>
        public string Genealogy;

        /// <summary>
        /// Instance of our common utilities class
        /// </summary>
        Shared.Tools oTools = null;

        /// <summary>
        /// This dataset will hold a copy of the Default Properties 
        /// which has been modified to display the details in grid control
        /// </summary>
        System.Data.DataSet oDsDefaultProperties = null;

        /// <summary>
        /// This dataset will hold a copy of the numbering options 
        /// which has been modified to display the details in grid control
        /// </summary>
        public DataSet ODsNumberingOptions;

        /// <summary>
        /// This dataset will hold Default Properties 
        /// </summary>
        public DataSet oDsDefProperty;

        /// <summary>
        /// store existing def doc genokey from parent or entered
        /// </summary>
        private string sDefDocGenokeyOnLoad = string.Empty;

        /// <summary>
        /// doc genokey selected from default properties form
        /// </summary>
        public string sDocGenokey = string.Empty;

        /// <summary>
        /// variable to notify if deff doc genokeys are modified
        /// </summary>
        public bool bDefDocGenokeysModified = false;

        /// <summary>
        /// Holds the document levels of the selected document genealogy
        /// </summary>
        string sDocLevels = string.Empty;

        /// <summary>
        /// Holds the genealogy key views of Geno type from the supplied genealogy
        /// </summary>
        public int iOldGenEalogyViews = 0;

        /// <summary>
        /// Holds the new genealogy key views of Geno type
        /// </summary>
        public int iNewGenViews = 0;

        /// <summary>
        /// Holds the Corresspondance Status
        /// </summary>
        public int? iActualSource = null;

        /// <summary>
        /// 0 = Document, 1 = Correspondance, -1 = Neutral (Not a Document Nor a Correspondance)
        /// </summary>
        public int iObjectCategory = -1;

        /// <summary>
        /// //0 Not Mandatory,1 Mandatory; Used to determine Document/Project Link Type is Mandatory or Not.
        /// </summary>
        int iProjtMadatoryLoad = 0;

        /// <summary>
        /// Holds the Users Permission at the Time we loaded the Form
        /// </summary>
        int iGenoCorress = 0;

        /// <summary>
        /// Actual Corresspondance or Not
        /// <br/>-1 == Corresspondance</br> <br/ >1 == False</br>
        /// </summary>
        public int iIsCorrespondace = -1;

        /// <summary>
        /// Holds the Updated Corresspondance Value.
        /// </summary>
        public int iIsCorrespondanceUpdatedValue = -1;

        /// <summary>
        /// Holds the Corresspondance Send On value
        /// </summary>
        public int iTransmittalNotReq = -1;

        /// <summary>
        /// Flag to check whether changes to the default properties is saved or not
        /// </summary>
        public int iReturn = 0;

        /// <summary>
        /// Flag indicating whether there is any changed in the document genealogy
        /// </summary>
        bool bChangedGenoType = false;

        /// <summary>
        ///  Flag to deterine whether Wrench is installed
        /// </summary>
        bool bIsWrench = false;
                
        /// <summary>
        /// Flag to indicate whether the drive is enabled
        /// </summary>
        int iEnable = 0;

        /// <summary>
        /// Flag to indicate whether documents can be automatically added to the Local FlowAudit window
        /// </summary>
        int iAddResFirstStage = 0;

        int iSkipFirstStage = 0;

        /// <summary>
        /// Flag to indicate whether the files can be stored on Common Check out path
        /// </summary>
        int iCopyOutEnable = 0;

        /// <summary>
        /// Holds the Default Calendar ID
        /// </summary>
        int iCalendar_Id = -1;

        /// <summary>
        /// Holds the Default Cutoff days for High priority
        /// </summary>
        int iAgeingDays_High = -1;

        /// <summary>
        /// Holds the Default Cutoff Days for Medium priority
        /// </summary>
        int iAgeingDays_Medium = -1;

        /// <summary>
        /// Holds the Default Cutoff Days for Low priority
        /// </summary>
        int iAgeingDays_Low = -1;

        /// <summary>
        /// Default Distribution List ID
        /// </summary>
        int iDistListId = -1;

        /// <summary>
        /// Holds the Default Task Notification value of the Level
        /// </summary>
        public DataSet oDsTskLinkOptions = new DataSet();
        DataSet oDsExplorerViews = new DataSet();

        public int iMakeCacheDirty = 0;

        /// <summary>
        /// Workflow team name
        /// </summary>
        public string sWfTeamName = string.Empty;


        /// <summary>
        /// Default task genealogy
        /// </summary>
        public string sDefTaskGenealogy = string.Empty;

        public int iRevSeriesIdOld = -1;

        DataSet SelectedPropsDataSet_To_InheritExtend = null;

        bool IsInheritSelected = false;

        bool IsDriveEnabled = false;

        bool IsDriveConfigured_InControlPanel = false;

        public bool IsPropertiesSaveSuccess = false;

        bool bChangedCorrSource = false;

        int iRestrictDocAccessToTransRelVer = 0;

        int iTransReleaseCategory = 0;

        private System.ComponentModel.IContainer components = null;
        #endregion Variables

        #region Controls
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClearSelctedItem;
        private System.Windows.Forms.CheckBox chkApplyDefault;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Grid that displays the default property rows; every lookup handler calls
        /// RefreshDataSource on it after writing a new id and text into a row, so the grid redraws
        /// the change.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlDefaultProperties;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlResourePool;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkAddAsReleased;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnApprovalReqCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnRevisionSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnWorkflow;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicboCharacterUpdationMode;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicboSpecterDisposition;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnDefGenKey;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnDefGenKeyCorres;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnDocOrgCode;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlAppStatusCodeMap;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnDefSheetSize;
        /// <summary>
        /// Main view of the grid; the lookup handlers pass it the row handle kept in an editor
        /// button's Tag, and GetDataRow returns the bound DataRow whose FIELD_NAME, SELECTED_ID and
        /// COLUMN_VALUE they read and write.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewDefaultProperties;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsLink;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSelectedID;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkTransmittalNeeded;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkNotifyRefDocChange;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richCorrespondance;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicboCorrespondanceOption;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpibtnBOMRevSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpibtnBOMUsage;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riBaseQty;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riIncrementBy;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpibtnPartRevSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkDesinDriven;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkConfigurable;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkApprovalReqd;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkWFReqApp;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkCirRefReqd;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnUOM;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnPartWorkflow;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnPartType;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riPartLength;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlNotificationResourePool;
        private System.Windows.Forms.CheckBox chkExtendtochildDeflt;
        private System.Windows.Forms.CheckBox chkInheritParentDeflt;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rchkSecurity;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riDefaultAltNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritxtIncomingMailID;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritxtOutgoingMailID;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkChangeDocNumtemplate;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnDefNumberingTemp;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkDocForScheduling;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiPartNumberTmpl;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkChangePNT;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkAddAsDocTask;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnDefDocGenKey;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkDeleteMails;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritxtPassword;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkAutoFetchMails;
        private DevExpress.Utils.ToolTipController tlcDefaultProperties;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritxtPartDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritxtPartLongDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricStartWF;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkAppCodeMandatory;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkSecureGenealogy;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riBomTypeNumber;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox ricboBomType;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkAssembly;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnProjectType;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnProjDocRevSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnProjectNumTemplt;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkProjCanChangeNumLogic;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkAssemblyDriven;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritxtProjectDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlNumberingOptions;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnDocumentGenealogy;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlDocumentGenealogy;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkdocProjMandatory;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkReceiptDetails;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkEnableFileEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkIncrementRevNo;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkProjUseAutoNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit riHandleVersion;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rpiCommnChkoutPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiEnableCommnCkoutPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiReplyCorresGenealogy;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiIsReplyWithOrgFile;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiIsAutoLinkTask;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiDefTaskGeno;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiAutoTskLinkBasedOn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnProjectRevSeries;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkLineItemMandatory;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkProjApprvlMandatory;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ritxtHandleVersion;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rIHLEAgeingDaySettings;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicboDistributionOption;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicmbFileName_Struct;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiEnableCommonCopyOutPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rpiCommonCopyOutPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiChkInrevTypes;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit riChkFasttrackRevise;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiAutoTskLink;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rpiTransmittalDistributionOption;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiDefaultExplorerView;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkTskNameEqlDocDesc;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repiDefClientComntGeneology;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.LinkLabel lnkInheritExtendSelectively;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiAutoLinkDoc;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpibtnDefXrefGen;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkUsrRevHistry;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpAddResFirstStage;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkEnableDrive;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rpiDisttrinutionList;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiCorreSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCorrsNoOnSend;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnTaskNotification;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpDocAccessOnTransmittalRelease;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlTaskNotification;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlAdvancedFileMatchingOption;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiRestrictDocAccessToTransRelVersion;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicboStampToBePutOn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiSkipFirstStage;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiIneritCPtoRefDoc;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rihlDefaultRefDocGenelogy;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiFooterPrintDocDet;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiWrenchcorrMailTemplate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCanInheritRefDoc;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkSendOnlyUsersInSameOrigin;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChkUseEmailIDForExternalMailSending;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkCanViewAutoDraftToAll;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkFetchMailAutomatically;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkPhysicalFileMandatory;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rpiFileStructOption;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnWorkflowRevision;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkAutoCloseItemsFromWorkspace;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rpiEnableFileEditing;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiAutoCloseItems;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkPerserveOriginalMail;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribtnOrderResMailTemplate;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpichkBlockDuplicateDocNum;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkWfMandatoryForLnkDoc;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkValidateCustomPropertyOnRuleClosure;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkAuto_Attach_RefDoc_Latest_Rev;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit rpiHyperUpdateTasklinkeadProperties;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpItemTurnoffSpecter;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricInitiatesWF;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricInheritCustomOnReply;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ricInitiatesRevisionOverriden;
        #endregion Controls

        #region Properties
        /// <summary>
        /// Indicates whether the document genealogy has been changed
        /// </summary>
        public bool ChangeGenoType
        {
            // Read-only to callers: there is no setter, so only the form itself can change
            // bChangedGenoType, and code holding the form can only check whether the document
            // genealogy changed.
            get
            {
                return bChangedGenoType;
            }
        }
        #endregion Properties

        #region Initialize

        /// <summary>
        /// Takes the caller's Tools by ref and keeps it in oTools, so the form works with the same
        /// Tools object as the caller. roTools must not be null: every handler's catch block reads
        /// oTools.ApplicationName for its warning box outside any inner try.
        /// </summary>
        public frmDefaultProperties(ref Shared.Tools roTools)
        {
            // Creates the grid, repository items and panels; it must run before any handler or
            // load step touches a control.
            InitializeComponent();
            oTools = roTools;
        }

        #endregion Initialize

        #region Form Events
        
        /// <summary>
        /// Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDefaultProperties_Load(object sender, EventArgs e)
        {
            // Any exception in the load steps is logged but no message is shown, so the form still
            // opens with whatever the steps managed to fill in.
            try
            {
                // Runs first, before the combo box items are added and before the CWEI manager is
                // set up.
                HandleLoad();
                AddItemsTorpiComboBox();
                Shared.CWEIManager oCWEIManager = null;
                object oReferer = null;
                // The manager gets the same Tools instance as the form, so it logs and reads
                // settings through the shared object.
                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oReferer = this;
                string sErrMsg = string.Empty;
                // Initialise receives the executing assembly's module name, the form's Name and
                // the form itself as referer; a result other than 1 falls into an empty block, so
                // loading carries on regardless of the outcome.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,
                        this.Name, ref oReferer, ref sErrMsg) != 1)
                {

                }

            }
            catch (Exception ex)
            {
                // Logging is wrapped in its own try so that a failure while writing the error log
                // cannot escape the load handler.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }
            }
            finally
            {
                // The finally block runs whether the load succeeded or threw, so the dataset is
                // always settled before the user sees the grid.
                try
                {
                    if (oDsDefaultProperties != null)
                    {
                        // AcceptChanges marks every loaded row Unchanged, so any later check of
                        // RowState or GetChanges on this dataset reflects only edits the user
                        // makes after loading, not the rows added while the form was being filled.
                        oDsDefaultProperties.AcceptChanges();
                    }
                }
                catch
                {
                }
            }
        }
        #endregion Form Events


        #region REPOSITORY ITEM EVENTS

        #region ribtnApprovalReqCode_ButtonClick
        /// <summary>
        /// Lets the user pick an approval request code for the APR_REQ_CODE row: the code goes into
        /// SELECTED_ID and its description into COLUMN_VALUE.
        /// </summary>
        private void ribtnApprovalReqCode_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Only a workgroup may set this default; for a project or series the button press
                // returns without opening the search.
                if (eObject != Shared.Enumerators.Objects.Workgroup)
                    return;

                string sMessage = string.Empty;
                DataSet oDataSet = new DataSet();
                // Only the editor's first button (index 0) opens the lookup; presses on any other
                // button of the same editor do nothing.
                if (e.Button.Index == 0)
                {
                    // The button's Tag holds the grid row handle as text; a missing or non-numeric
                    // Tag makes int.Parse or ToString throw, which the catch below logs and shows
                    // as a warning.
                    System.Data.DataRow oDataRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));
                    // Writes only when the row under the button is the approval request row, so a
                    // press on any other row leaves the data unchanged.
                    if (oDataRow["FIELD_NAME"].ToString().Equals("APR_REQ_CODE"))
                    {
                        Search.CommomSearch oCommonSearch = new Search.CommomSearch(ref oTools);
                        // The search must return exactly 1 to count as success; any other result
                        // is turned into an exception carrying the search's message, so the user
                        // sees it in the warning box.
                        if (oCommonSearch.Get_ApprovalRequest(ref oDataSet, ref sMessage) == 1)
                        {
                            // Only the first row of the search result is used; an empty result
                            // leaves the grid row unchanged without any message.
                            if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0)
                            {
                                // The code is stored as the selected id while the description
                                // becomes the visible value, so saving uses SELECTED_ID and the
                                // grid shows COLUMN_VALUE.
                                oDataRow["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["APR_REQ_CODE"].ToString().Trim();
                                oDataRow["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["APR_REQ_DESC"].ToString().Trim();

                                // The in-place editor may still be open on this cell with its old
                                // text; setting ActiveEditor.Text makes it show the new
                                // description at once instead of writing the stale text back when
                                // it closes.
                                DevExpress.XtraGrid.Views.Grid.GridView oView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                                if (oView != null)
                                    oView.ActiveEditor.Text = oDataRow["COLUMN_VALUE"].ToString();
                                // Redraws the grid from the updated DataRow.
                                gridControlDefaultProperties.RefreshDataSource();
                            }
                        }
                        else
                        {
                            throw new Exception(sMessage);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }

                // The message box shows only ex.Message; the full exception text goes to the error
                // log above.
                MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion ribtnApprovalReqCode_ButtonClick

        #region ribtnRevisionSeries_ButtonClick
        /// <summary>
        /// Lets a workgroup pick its default revision series for the REVISION_SERIES_ID row, in the
        /// same way as the approval code lookup.
        /// </summary>
        private void ribtnRevisionSeries_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // As with the approval code, only a workgroup can change this default; other
                // object types return at once.
                if (eObject != Shared.Enumerators.Objects.Workgroup)
                    return;

                string sMessage = string.Empty;
                DataSet oDataSet = new DataSet();
                if (e.Button.Index == 0)
                {
                    // Row handle comes from the button's Tag; a bad Tag throws and is reported by
                    // the catch below.
                    System.Data.DataRow oDataRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));
                    if (oDataRow["FIELD_NAME"].ToString().Equals("REVISION_SERIES_ID"))
                    {
                        RevisionManagement.RevisionManagement oRevision = new RevisionManagement.RevisionManagement(ref oTools);
                        // Unlike the approval lookup, any result of 1 or more counts as success; a
                        // result below 1 simply ends the handler with no message.
                        if (oRevision.Get_RevisionSeries(ref oDataSet, ref sMessage) >= 1)
                        {
                            if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0)
                            {
                                // REV_SERIES_ID becomes the stored id and DESCR the visible text;
                                // only the first returned series is used.
                                oDataRow["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["REV_SERIES_ID"].ToString().Trim();
                                oDataRow["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DESCR"].ToString().Trim();

                                // Pushes the new text into the open in-place editor so its old
                                // content is not written back over the row.
                                DevExpress.XtraGrid.Views.Grid.GridView oView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                                if (oView != null)
                                    oView.ActiveEditor.Text = oDataRow["COLUMN_VALUE"].ToString();
                                gridControlDefaultProperties.RefreshDataSource();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }

                MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion ribtnRevisionSeries_ButtonClick

        #region ribtnWorkflow_ButtonClick
        /// <summary>
        /// Lets a workgroup or project choose its default workflow team for the WORK_FLOW_TEAM_ID
        /// row, passing the current correspondence setting and any team already chosen to the
        /// search.
        /// </summary>
        private void ribtnWorkflow_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // Workgroups and projects may pick a team; any other object type returns before
                // any row is read.
                if (eObject != Shared.Enumerators.Objects.Workgroup && eObject != Shared.Enumerators.Objects.Project)
                    return;

                string sMessage = string.Empty;
                DataSet oDataSet = new DataSet();
                DataRow oDataRow;
                DataSet dsTemp = new DataSet();
                DataTable dtTemp = new DataTable();

                int iWFTeamId = -1;
                bool bIsCorrespondanceEnabled=false;

                if (e.Button.Index == 0)
                {
                    // The row handle is parsed from the button's Tag text, as in the other lookup
                    // handlers.
                    oDataRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));
                    if (oDataRow["FIELD_NAME"].ToString().Equals("WORK_FLOW_TEAM_ID"))
                    {

                        Workflow.CommonSearch oWF = new Workflow.CommonSearch(ref oTools);

                        if (oWF != null)
                        {
                            // Tells the workflow search which object type opened it: a workgroup
                            // sends 0 and a project sends 1.
                            switch (eObject)
                            {
                                case Shared.Enumerators.Objects.Workgroup:
                                    oWF.ICalledFrom = 0;
                                    break;
                                case Shared.Enumerators.Objects.Project:
                                    oWF.ICalledFrom = 1;
                                    break;
                                case Shared.Enumerators.Objects.Series:
                                    oWF.ICalledFrom = 2;
                                    break;
                            }
                        }

                        // Works on a copy of the grid's dataset, so the row filter set next
                        // applies to the copy's default view and does not filter the rows the grid
                        // is showing.
                        dsTemp = oDsDefaultProperties.Copy();
                        // Picks out the GENO_CORRES property row to read whether correspondence is
                        // enabled for this level.
                        dsTemp.Tables[0].DefaultView.RowFilter = "FIELD_NAME='GENO_CORRES'";
                        dtTemp = dsTemp.Tables[0].DefaultView.ToTable();
                        if (dtTemp.Rows.Count > 0)
                        {
                            // Correspondence counts as enabled only when the value is "1"; for
                            // example "1" gives true, while "0" or an empty value leave it false.
                            // Text that is not a number makes Convert.ToInt32 throw, and the catch
                            // reports it.
                            if (dtTemp.Rows[0]["COLUMN_VALUE"].ToString() != string.Empty && Convert.ToInt32(dtTemp.Rows[0]["COLUMN_VALUE"].ToString()) == 1)
                                bIsCorrespondanceEnabled = true;
                        }
                        // When a team is already selected, its id is passed to the search as an
                        // extra argument; a blank or DBNull id uses the call without it. Either
                        // call returning below 1 ends the handler with the row unchanged.
                        if (oDataRow["SELECTED_ID"] !=DBNull.Value && (!oDataRow["SELECTED_ID"].ToString().Trim().Equals(string.Empty)))
                        {

                            if (oWF.Get_WFTeam(ref oDataSet, ref bIsCorrespondanceEnabled, ref sMessage, Convert.ToInt32(oDataRow["SELECTED_ID"].ToString())) < 1)
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (oWF.Get_WFTeam(ref oDataSet, ref bIsCorrespondanceEnabled, ref sMessage) < 1)
                            {
                                return;
                            }
                        }


                        if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Keeps the first returned team: WF_TEAM_ID becomes the stored id and
                            // WF_TEAM_NAME the visible text.
                            oDataRow["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["WF_TEAM_ID"].ToString().Trim();
                            oDataRow["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString().Trim();

                            // The team name is also kept in the public sWfTeamName, so code
                            // holding the form can read the chosen name.
                            sWfTeamName = oDataSet.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString().Trim();


                            // Updates the open in-place editor with the team name so the old text
                            // does not overwrite the row.
                            DevExpress.XtraGrid.Views.Grid.GridView oView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                            if (oView != null)
                                oView.ActiveEditor.Text = oDataRow["COLUMN_VALUE"].ToString();
                            gridControlDefaultProperties.RefreshDataSource();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }

                MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion ribtnWorkflow_ButtonClick

        #region rihlResourcePool_ButtonClick
        /// <summary>
        /// Opens the resource pool through ShowResourcePool; no row, button index or object type
        /// check is made here.
        /// </summary>
        private void rihlResourePool_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowResourcePool();
        }
        #endregion rihlResourcePool_ButtonClick

        #region ribtnDefGenKeyCorres_ButtonClick
        /// <summary>
        /// Lets the user pick the default correspondence genealogy for the DEF_GENO_KEY_CORRES row:
        /// the genealogy key is stored and its genealogy string shown.
        /// </summary>
        private void ribtnDefGenKeyCorres_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                int iGenKey = 0;
                DataTable dtGeno = new DataTable();
                string strMessage = string.Empty;
                string strSelectedErrMandatoryName = string.Empty;

                // This handler checks neither object type nor button index, so any button of this
                // editor on any object type reaches the row lookup.
                DataRow oDataRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                if (oDataRow["FIELD_NAME"].ToString().Equals("DEF_GENO_KEY_CORRES"))
                {

                    Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                    // The genealogy search is always run for the workgroup object type, whatever
                    // eObject holds; a result other than 1 leaves the row unchanged without a
                    // message.
                    if (oSearch.Get_Genealogy(Shared.Enumerators.Objects.Workgroup, ref iGenKey, ref dtGeno, ref strMessage, false) == 1)
                    {
                        // The key is stored as a number in SELECTED_ID, while COLUMN_VALUE gets
                        // the matching genealogy string.
                        oDataRow["SELECTED_ID"] = iGenKey;
                        // Finds the returned table's row for the chosen key: for key 42 the filter
                        // is "GENO_KEY=42". If no row matches, indexing [0] throws and the catch
                        // below shows the error.
                        oDataRow["COLUMN_VALUE"] = dtGeno.Select("GENO_KEY=" + iGenKey)[0]["GENEALOGY_STRING"].ToString();
                        // Redraws the grid; unlike the other lookups, the in-place editor's text
                        // is not set here.
                        gridControlDefaultProperties.RefreshDataSource();
                    }

                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }

                // Shows the error message as a warning after it has been logged.
                MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion ribtnDefGenKeyCorres_ButtonClick

        #endregion REPOSITORY ITEM EVENTS
    }
}
