using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;

// Namespace Declaration
namespace LevelManager
{
    /// <summary>
    /// Summary description for Level Manager
    /// </summary>
    /// 
    public partial class frmDefaultProperties : System.Windows.Forms.Form
    {
        #region Private Methods
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaultProperties));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lnkInheritExtendSelectively = new System.Windows.Forms.LinkLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkApplyDefault = new System.Windows.Forms.CheckBox();
            this.btnClearSelctedItem = new System.Windows.Forms.Button();
            this.chkExtendtochildDeflt = new System.Windows.Forms.CheckBox();
            this.chkInheritParentDeflt = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gridControlDefaultProperties = new DevExpress.XtraGrid.GridControl();
            this.gridViewDefaultProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnProperty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIsLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnSelectedID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rihlResourePool = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.richkAddAsReleased = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribtnApprovalReqCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribtnRevisionSeries = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribtnWorkflow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.riicboCharacterUpdationMode = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.riicboDistributionOption = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.riicboSpecterDisposition = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ribtnDefGenKey = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribtnDefGenKeyCorres = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribtnDocOrgCode = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rihlAppStatusCodeMap = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.ribtnDefSheetSize = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.richkTransmittalNeeded = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkNotifyRefDocChange = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richCorrespondance = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riicboCorrespondanceOption = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpibtnBOMRevSeries = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpibtnBOMUsage = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.riBaseQty = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.riIncrementBy = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.rpibtnPartRevSeries = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.richkDesinDriven = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkConfigurable = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkApprovalReqd = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkWFReqApp = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkCirRefReqd = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribtnUOM = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribtnPartWorkflow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribtnPartType = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.riPartLength = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.rihlNotificationResourePool = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rchkSecurity = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riDefaultAltNo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ritxtIncomingMailID = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritxtOutgoingMailID = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.richkChangeDocNumtemplate = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribtnDefNumberingTemp = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.richkDocForScheduling = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiPartNumberTmpl = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.richkChangePNT = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkAddAsDocTask = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribtnDefDocGenKey = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.richkDeleteMails = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ritxtPassword = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.richkAutoFetchMails = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ritxtPartDesc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ritxtPartLongDesc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ricStartWF = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkAppCodeMandatory = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkSecureGenealogy = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riBomTypeNumber = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ricboBomType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.richkAssembly = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribtnProjectType = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribtnProjDocRevSeries = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ribtnProjectNumTemplt = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.richkProjCanChangeNumLogic = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkAssemblyDriven = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ritxtProjectDesc = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rihlNumberingOptions = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.ribtnDocumentGenealogy = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rihlDocumentGenealogy = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.richkdocProjMandatory = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkReceiptDetails = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkEnableFileEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkIncrementRevNo = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkProjUseAutoNum = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riHandleVersion = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpiCommnChkoutPath = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rpiEnableCommnCkoutPath = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiReplyCorresGenealogy = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiIsReplyWithOrgFile = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiIsAutoLinkTask = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiDefTaskGeno = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiAutoTskLinkBasedOn = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.ribtnProjectRevSeries = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.richkLineItemMandatory = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkProjApprvlMandatory = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ritxtHandleVersion = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rIHLEAgeingDaySettings = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riicmbFileName_Struct = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiEnableCommonCopyOutPath = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiCommonCopyOutPath = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rpiChkInrevTypes = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.riChkFasttrackRevise = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiAutoTskLink = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiTransmittalDistributionOption = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rpiDefaultExplorerView = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiChkTskNameEqlDocDesc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repiDefClientComntGeneology = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiAutoLinkDoc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpibtnDefXrefGen = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.richkUsrRevHistry = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpAddResFirstStage = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiChkEnableDrive = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiDisttrinutionList = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rpiCorreSource = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiCorrsNoOnSend = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribtnTaskNotification = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpDocAccessOnTransmittalRelease = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rihlTaskNotification = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rihlAdvancedFileMatchingOption = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rpiRestrictDocAccessToTransRelVersion = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riicboStampToBePutOn = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiSkipFirstStage = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiIneritCPtoRefDoc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rihlDefaultRefDocGenelogy = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rpiFooterPrintDocDet = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.rpiWrenchcorrMailTemplate = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpiCanInheritRefDoc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiChkSendOnlyUsersInSameOrigin = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiChkUseEmailIDForExternalMailSending = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkCanViewAutoDraftToAll = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkFetchMailAutomatically = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkPhysicalFileMandatory = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiFileStructOption = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.ribtnWorkflowRevision = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.richkAutoCloseItemsFromWorkspace = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiEnableFileEditing = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rpiAutoCloseItems = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkPerserveOriginalMail = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribtnOrderResMailTemplate = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.rpichkBlockDuplicateDocNum = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkWfMandatoryForLnkDoc = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkValidateCustomPropertyOnRuleClosure = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.richkAuto_Attach_RefDoc_Latest_Rev = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpiHyperUpdateTasklinkeadProperties = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.rpItemTurnoffSpecter = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ricInitiatesWF = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ricInheritCustomOnReply = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tlcDefaultProperties = new DevExpress.Utils.ToolTipController(this.components);
            this.ricInitiatesRevisionOverriden = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDefaultProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDefaultProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlResourePool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAddAsReleased)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnApprovalReqCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnRevisionSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnWorkflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboCharacterUpdationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboDistributionOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboSpecterDisposition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefGenKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefGenKeyCorres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDocOrgCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAppStatusCodeMap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefSheetSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkTransmittalNeeded)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkNotifyRefDocChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richCorrespondance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboCorrespondanceOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpibtnBOMRevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpibtnBOMUsage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBaseQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riIncrementBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpibtnPartRevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkDesinDriven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkConfigurable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkApprovalReqd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkWFReqApp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkCirRefReqd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnUOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnPartWorkflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnPartType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPartLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlNotificationResourePool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkSecurity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDefaultAltNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtIncomingMailID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtOutgoingMailID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkChangeDocNumtemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefNumberingTemp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkDocForScheduling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPartNumberTmpl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkChangePNT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAddAsDocTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefDocGenKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkDeleteMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAutoFetchMails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtPartDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtPartLongDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricStartWF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAppCodeMandatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkSecureGenealogy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBomTypeNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricboBomType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAssembly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnProjectType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnProjDocRevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnProjectNumTemplt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkProjCanChangeNumLogic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAssemblyDriven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtProjectDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlNumberingOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDocumentGenealogy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlDocumentGenealogy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkdocProjMandatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkReceiptDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkEnableFileEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkIncrementRevNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkProjUseAutoNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riHandleVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCommnChkoutPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEnableCommnCkoutPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiReplyCorresGenealogy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsReplyWithOrgFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsAutoLinkTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDefTaskGeno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAutoTskLinkBasedOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnProjectRevSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkLineItemMandatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkProjApprvlMandatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtHandleVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rIHLEAgeingDaySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicmbFileName_Struct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEnableCommonCopyOutPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCommonCopyOutPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkInrevTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkFasttrackRevise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAutoTskLink)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTransmittalDistributionOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDefaultExplorerView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkTskNameEqlDocDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repiDefClientComntGeneology)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAutoLinkDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpibtnDefXrefGen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkUsrRevHistry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpAddResFirstStage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkEnableDrive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDisttrinutionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCorreSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCorrsNoOnSend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnTaskNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpDocAccessOnTransmittalRelease)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlTaskNotification)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAdvancedFileMatchingOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRestrictDocAccessToTransRelVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboStampToBePutOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSkipFirstStage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIneritCPtoRefDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlDefaultRefDocGenelogy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiFooterPrintDocDet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWrenchcorrMailTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCanInheritRefDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkSendOnlyUsersInSameOrigin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkUseEmailIDForExternalMailSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkCanViewAutoDraftToAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkFetchMailAutomatically)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkPhysicalFileMandatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiFileStructOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnWorkflowRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAutoCloseItemsFromWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEnableFileEditing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAutoCloseItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkPerserveOriginalMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnOrderResMailTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpichkBlockDuplicateDocNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkWfMandatoryForLnkDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkValidateCustomPropertyOnRuleClosure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAuto_Attach_RefDoc_Latest_Rev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiHyperUpdateTasklinkeadProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpItemTurnoffSpecter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricInitiatesWF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricInheritCustomOnReply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricInitiatesRevisionOverriden)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lnkInheritExtendSelectively);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lnkInheritExtendSelectively
            // 
            resources.ApplyResources(this.lnkInheritExtendSelectively, "lnkInheritExtendSelectively");
            this.lnkInheritExtendSelectively.Name = "lnkInheritExtendSelectively";
            this.lnkInheritExtendSelectively.TabStop = true;
            this.lnkInheritExtendSelectively.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkInheritExtendSelectively_LinkClicked);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.chkApplyDefault);
            this.panel3.Controls.Add(this.btnClearSelctedItem);
            this.panel3.Controls.Add(this.chkExtendtochildDeflt);
            this.panel3.Controls.Add(this.chkInheritParentDeflt);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // chkApplyDefault
            // 
            resources.ApplyResources(this.chkApplyDefault, "chkApplyDefault");
            this.chkApplyDefault.Name = "chkApplyDefault";
            this.chkApplyDefault.UseVisualStyleBackColor = true;
            // 
            // btnClearSelctedItem
            // 
            resources.ApplyResources(this.btnClearSelctedItem, "btnClearSelctedItem");
            this.btnClearSelctedItem.Name = "btnClearSelctedItem";
            this.btnClearSelctedItem.UseVisualStyleBackColor = true;
            this.btnClearSelctedItem.Click += new System.EventHandler(this.btnClearSelctedItem_Click);
            // 
            // chkExtendtochildDeflt
            // 
            resources.ApplyResources(this.chkExtendtochildDeflt, "chkExtendtochildDeflt");
            this.chkExtendtochildDeflt.Name = "chkExtendtochildDeflt";
            this.chkExtendtochildDeflt.UseVisualStyleBackColor = true;
            this.chkExtendtochildDeflt.CheckedChanged += new System.EventHandler(this.chkExtendtochildDeflt_CheckedChanged);
            // 
            // chkInheritParentDeflt
            // 
            resources.ApplyResources(this.chkInheritParentDeflt, "chkInheritParentDeflt");
            this.chkInheritParentDeflt.Name = "chkInheritParentDeflt";
            this.chkInheritParentDeflt.UseVisualStyleBackColor = true;
            this.chkInheritParentDeflt.CheckedChanged += new System.EventHandler(this.chkInheritParentDeflt_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gridControlDefaultProperties);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // gridControlDefaultProperties
            // 
            resources.ApplyResources(this.gridControlDefaultProperties, "gridControlDefaultProperties");
            this.gridControlDefaultProperties.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridControlDefaultProperties.EmbeddedNavigator.Margin")));
            gridLevelNode1.RelationName = "Level1";
            gridLevelNode2.RelationName = "Level2";
            this.gridControlDefaultProperties.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2});
            this.gridControlDefaultProperties.MainView = this.gridViewDefaultProperties;
            this.gridControlDefaultProperties.Name = "gridControlDefaultProperties";
            this.gridControlDefaultProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rihlResourePool,
            this.richkAddAsReleased,
            this.ribtnApprovalReqCode,
            this.ribtnRevisionSeries,
            this.ribtnWorkflow,
            this.riicboCharacterUpdationMode,
            this.riicboDistributionOption,
            this.riicboSpecterDisposition,
            this.ribtnDefGenKey,
            this.ribtnDefGenKeyCorres,
            this.ribtnDocOrgCode,
            this.rihlAppStatusCodeMap,
            this.ribtnDefSheetSize,
            this.richkTransmittalNeeded,
            this.richkNotifyRefDocChange,
            this.richCorrespondance,
            this.riicboCorrespondanceOption,
            this.rpibtnBOMRevSeries,
            this.rpibtnBOMUsage,
            this.riBaseQty,
            this.riIncrementBy,
            this.rpibtnPartRevSeries,
            this.richkDesinDriven,
            this.richkConfigurable,
            this.richkApprovalReqd,
            this.richkWFReqApp,
            this.richkCirRefReqd,
            this.ribtnUOM,
            this.ribtnPartWorkflow,
            this.ribtnPartType,
            this.riPartLength,
            this.rihlNotificationResourePool,
            this.rchkSecurity,
            this.riDefaultAltNo,
            this.ritxtIncomingMailID,
            this.ritxtOutgoingMailID,
            this.richkChangeDocNumtemplate,
            this.ribtnDefNumberingTemp,
            this.richkDocForScheduling,
            this.rpiPartNumberTmpl,
            this.repositoryItemTextEdit1,
            this.richkChangePNT,
            this.richkAddAsDocTask,
            this.ribtnDefDocGenKey,
            this.richkDeleteMails,
            this.ritxtPassword,
            this.richkAutoFetchMails,
            this.ritxtPartDesc,
            this.ritxtPartLongDesc,
            this.ricStartWF,
            this.richkAppCodeMandatory,
            this.richkSecureGenealogy,
            this.riBomTypeNumber,
            this.ricboBomType,
            this.richkAssembly,
            this.ribtnProjectType,
            this.ribtnProjDocRevSeries,
            this.ribtnProjectNumTemplt,
            this.richkProjCanChangeNumLogic,
            this.richkAssemblyDriven,
            this.ritxtProjectDesc,
            this.rihlNumberingOptions,
            this.ribtnDocumentGenealogy,
            this.rihlDocumentGenealogy,
            this.richkdocProjMandatory,
            this.richkReceiptDetails,
            this.richkEnableFileEdit,
            this.richkIncrementRevNo,
            this.richkProjUseAutoNum,
            this.riHandleVersion,
            this.repositoryItemTextEdit2,
            this.rpiCommnChkoutPath,
            this.rpiEnableCommnCkoutPath,
            this.rpiReplyCorresGenealogy,
            this.rpiIsReplyWithOrgFile,
            this.rpiIsAutoLinkTask,
            this.rpiDefTaskGeno,
            this.rpiAutoTskLinkBasedOn,
            this.ribtnProjectRevSeries,
            this.richkLineItemMandatory,
            this.richkProjApprvlMandatory,
            this.ritxtHandleVersion,
            this.rIHLEAgeingDaySettings,
            this.repositoryItemTextEdit3,
            this.riicmbFileName_Struct,
            this.rpiEnableCommonCopyOutPath,
            this.rpiCommonCopyOutPath,
            this.rpiChkInrevTypes,
            this.repositoryItemComboBox1,
            this.riChkFasttrackRevise,
            this.rpiAutoTskLink,
            this.rpiTransmittalDistributionOption,
            this.rpiDefaultExplorerView,
            this.rpiChkTskNameEqlDocDesc,
            this.repiDefClientComntGeneology,
            this.rpiAutoLinkDoc,
            this.rpibtnDefXrefGen,
            this.richkUsrRevHistry,
            this.repositoryItemTextEdit4,
            this.rpAddResFirstStage,
            this.rpiChkEnableDrive,
            this.rpiDisttrinutionList,
            this.rpiCorreSource,
            this.rpiCorrsNoOnSend,
            this.ribtnTaskNotification,
            this.rpDocAccessOnTransmittalRelease,
            this.rihlTaskNotification,
            this.rihlAdvancedFileMatchingOption,
            this.rpiRestrictDocAccessToTransRelVersion,
            this.riicboStampToBePutOn,
            this.rpiSkipFirstStage,
            this.rpiIneritCPtoRefDoc,
            this.rihlDefaultRefDocGenelogy,
            this.rpiFooterPrintDocDet,
            this.rpiWrenchcorrMailTemplate,
            this.rpiCanInheritRefDoc,
            this.rpiChkSendOnlyUsersInSameOrigin,
            this.rpiChkUseEmailIDForExternalMailSending,
            this.richkCanViewAutoDraftToAll,
            this.richkFetchMailAutomatically,
            this.richkPhysicalFileMandatory,
            this.rpiFileStructOption,
            this.ribtnWorkflowRevision,
            this.richkAutoCloseItemsFromWorkspace,
            this.rpiEnableFileEditing,
            this.rpiAutoCloseItems,
            this.richkPerserveOriginalMail,
            this.ribtnOrderResMailTemplate,
            this.rpichkBlockDuplicateDocNum,
            this.richkWfMandatoryForLnkDoc,
            this.richkValidateCustomPropertyOnRuleClosure,
            this.richkAuto_Attach_RefDoc_Latest_Rev,
            this.rpiHyperUpdateTasklinkeadProperties,
            this.rpItemTurnoffSpecter,
            this.rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS,
            this.ricInitiatesWF,
            this.ricInheritCustomOnReply,
            this.ricInitiatesRevisionOverriden});
            this.gridControlDefaultProperties.ToolTipController = this.tlcDefaultProperties;
            this.gridControlDefaultProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDefaultProperties});
            this.gridControlDefaultProperties.Click += new System.EventHandler(this.gridControlDefaultProperties_Click);
            // 
            // gridViewDefaultProperties
            // 
            this.gridViewDefaultProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSection,
            this.gridColumnProperty,
            this.gridColumnValue,
            this.gridColumnFieldName,
            this.gridColumnIsLink,
            this.gridColumnSelectedID});
            this.gridViewDefaultProperties.GridControl = this.gridControlDefaultProperties;
            this.gridViewDefaultProperties.GroupCount = 1;
            resources.ApplyResources(this.gridViewDefaultProperties, "gridViewDefaultProperties");
            this.gridViewDefaultProperties.Name = "gridViewDefaultProperties";
            this.gridViewDefaultProperties.OptionsFilter.AllowFilterEditor = false;
            this.gridViewDefaultProperties.OptionsMenu.EnableColumnMenu = false;
            this.gridViewDefaultProperties.OptionsMenu.EnableFooterMenu = false;
            this.gridViewDefaultProperties.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridViewDefaultProperties.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDefaultProperties.OptionsView.ShowGroupPanel = false;
            this.gridViewDefaultProperties.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gridViewDefaultProperties.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumnSection, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewDefaultProperties.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewDefaultProperties_ShowingEditor);
            this.gridViewDefaultProperties.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewDefaultProperties_FocusedRowChanged);
            this.gridViewDefaultProperties.LostFocus += new System.EventHandler(this.gridViewDefaultProperties_LostFocus);
            // 
            // gridColumnSection
            // 
            resources.ApplyResources(this.gridColumnSection, "gridColumnSection");
            this.gridColumnSection.FieldName = "SECTION";
            this.gridColumnSection.Name = "gridColumnSection";
            // 
            // gridColumnProperty
            // 
            resources.ApplyResources(this.gridColumnProperty, "gridColumnProperty");
            this.gridColumnProperty.FieldName = "PROPERTY_NAME";
            this.gridColumnProperty.Name = "gridColumnProperty";
            // 
            // gridColumnValue
            // 
            resources.ApplyResources(this.gridColumnValue, "gridColumnValue");
            this.gridColumnValue.FieldName = "COLUMN_VALUE";
            this.gridColumnValue.Name = "gridColumnValue";
            // 
            // gridColumnFieldName
            // 
            resources.ApplyResources(this.gridColumnFieldName, "gridColumnFieldName");
            this.gridColumnFieldName.FieldName = "FIELD_NAME";
            this.gridColumnFieldName.Name = "gridColumnFieldName";
            // 
            // gridColumnIsLink
            // 
            resources.ApplyResources(this.gridColumnIsLink, "gridColumnIsLink");
            this.gridColumnIsLink.FieldName = "IS_LINK";
            this.gridColumnIsLink.Name = "gridColumnIsLink";
            this.gridColumnIsLink.OptionsColumn.AllowEdit = false;
            this.gridColumnIsLink.OptionsColumn.AllowFocus = false;
            this.gridColumnIsLink.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnIsLink.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnIsLink.OptionsColumn.AllowSize = false;
            this.gridColumnIsLink.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnIsLink.OptionsColumn.ReadOnly = true;
            this.gridColumnIsLink.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumnIsLink.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnIsLink.OptionsFilter.AllowFilter = false;
            this.gridColumnIsLink.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // gridColumnSelectedID
            // 
            resources.ApplyResources(this.gridColumnSelectedID, "gridColumnSelectedID");
            this.gridColumnSelectedID.FieldName = "SELECTED_ID";
            this.gridColumnSelectedID.Name = "gridColumnSelectedID";
            this.gridColumnSelectedID.OptionsColumn.AllowEdit = false;
            this.gridColumnSelectedID.OptionsColumn.AllowFocus = false;
            this.gridColumnSelectedID.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnSelectedID.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnSelectedID.OptionsColumn.AllowSize = false;
            this.gridColumnSelectedID.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnSelectedID.OptionsColumn.ReadOnly = true;
            this.gridColumnSelectedID.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumnSelectedID.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnSelectedID.OptionsFilter.AllowFilter = false;
            this.gridColumnSelectedID.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // rihlResourePool
            // 
            resources.ApplyResources(this.rihlResourePool, "rihlResourePool");
            this.rihlResourePool.Name = "rihlResourePool";
            this.rihlResourePool.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rihlResourePool_ButtonClick);
            this.rihlResourePool.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rihlResourePool_ButtonPressed);
            this.rihlResourePool.Click += new System.EventHandler(this.rihlResourePool_Click);
            // 
            // richkAddAsReleased
            // 
            resources.ApplyResources(this.richkAddAsReleased, "richkAddAsReleased");
            this.richkAddAsReleased.Name = "richkAddAsReleased";
            this.richkAddAsReleased.ValueChecked = "1";
            this.richkAddAsReleased.ValueUnchecked = "0";
            this.richkAddAsReleased.CheckStateChanged += new System.EventHandler(this.richkAddAsReleased_CheckStateChanged);
            // 
            // ribtnApprovalReqCode
            // 
            resources.ApplyResources(this.ribtnApprovalReqCode, "ribtnApprovalReqCode");
            this.ribtnApprovalReqCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnApprovalReqCode.Name = "ribtnApprovalReqCode";
            this.ribtnApprovalReqCode.ReadOnly = true;
            this.ribtnApprovalReqCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnApprovalReqCode_ButtonClick);
            // 
            // ribtnRevisionSeries
            // 
            resources.ApplyResources(this.ribtnRevisionSeries, "ribtnRevisionSeries");
            this.ribtnRevisionSeries.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnRevisionSeries.Name = "ribtnRevisionSeries";
            this.ribtnRevisionSeries.ReadOnly = true;
            this.ribtnRevisionSeries.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnRevisionSeries_ButtonClick);
            // 
            // ribtnWorkflow
            // 
            resources.ApplyResources(this.ribtnWorkflow, "ribtnWorkflow");
            this.ribtnWorkflow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnWorkflow.Name = "ribtnWorkflow";
            this.ribtnWorkflow.ReadOnly = true;
            this.ribtnWorkflow.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnWorkflow_ButtonClick);
            // 
            // riicboCharacterUpdationMode
            // 
            resources.ApplyResources(this.riicboCharacterUpdationMode, "riicboCharacterUpdationMode");
            this.riicboCharacterUpdationMode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicboCharacterUpdationMode.Buttons"))))});
            this.riicboCharacterUpdationMode.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboCharacterUpdationMode.Items"), ((object)(resources.GetString("riicboCharacterUpdationMode.Items1"))), ((int)(resources.GetObject("riicboCharacterUpdationMode.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboCharacterUpdationMode.Items3"), ((object)(resources.GetString("riicboCharacterUpdationMode.Items4"))), ((int)(resources.GetObject("riicboCharacterUpdationMode.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboCharacterUpdationMode.Items6"), ((object)(resources.GetString("riicboCharacterUpdationMode.Items7"))), ((int)(resources.GetObject("riicboCharacterUpdationMode.Items8"))))});
            this.riicboCharacterUpdationMode.Name = "riicboCharacterUpdationMode";
            // 
            // riicboDistributionOption
            // 
            resources.ApplyResources(this.riicboDistributionOption, "riicboDistributionOption");
            this.riicboDistributionOption.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicboDistributionOption.Buttons"))))});
            this.riicboDistributionOption.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboDistributionOption.Items"), ((object)(resources.GetString("riicboDistributionOption.Items1"))), ((int)(resources.GetObject("riicboDistributionOption.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboDistributionOption.Items3"), ((object)(resources.GetString("riicboDistributionOption.Items4"))), ((int)(resources.GetObject("riicboDistributionOption.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboDistributionOption.Items6"), ((object)(resources.GetString("riicboDistributionOption.Items7"))), ((int)(resources.GetObject("riicboDistributionOption.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboDistributionOption.Items9"), ((object)(resources.GetString("riicboDistributionOption.Items10"))), ((int)(resources.GetObject("riicboDistributionOption.Items11"))))});
            this.riicboDistributionOption.Name = "riicboDistributionOption";
            // 
            // riicboSpecterDisposition
            // 
            resources.ApplyResources(this.riicboSpecterDisposition, "riicboSpecterDisposition");
            this.riicboSpecterDisposition.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicboSpecterDisposition.Buttons"))))});
            this.riicboSpecterDisposition.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboSpecterDisposition.Items"), ((object)(resources.GetString("riicboSpecterDisposition.Items1"))), ((int)(resources.GetObject("riicboSpecterDisposition.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboSpecterDisposition.Items3"), ((object)(resources.GetString("riicboSpecterDisposition.Items4"))), ((int)(resources.GetObject("riicboSpecterDisposition.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboSpecterDisposition.Items6"), ((object)(resources.GetString("riicboSpecterDisposition.Items7"))), ((int)(resources.GetObject("riicboSpecterDisposition.Items8"))))});
            this.riicboSpecterDisposition.Name = "riicboSpecterDisposition";
            // 
            // ribtnDefGenKey
            // 
            resources.ApplyResources(this.ribtnDefGenKey, "ribtnDefGenKey");
            this.ribtnDefGenKey.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ribtnDefGenKey.Buttons"))), resources.GetString("ribtnDefGenKey.Buttons1"), ((int)(resources.GetObject("ribtnDefGenKey.Buttons2"))), ((bool)(resources.GetObject("ribtnDefGenKey.Buttons3"))), ((bool)(resources.GetObject("ribtnDefGenKey.Buttons4"))), ((bool)(resources.GetObject("ribtnDefGenKey.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("ribtnDefGenKey.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("ribtnDefGenKey.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("ribtnDefGenKey.Buttons8"), resources.GetObject("ribtnDefGenKey.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("ribtnDefGenKey.Buttons10"))), ((bool)(resources.GetObject("ribtnDefGenKey.Buttons11"))))});
            this.ribtnDefGenKey.Name = "ribtnDefGenKey";
            this.ribtnDefGenKey.ReadOnly = true;
            this.ribtnDefGenKey.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnDefGenKey_ButtonClick);
            this.ribtnDefGenKey.Click += new System.EventHandler(this.ribtnDefGenKey_Click);
            // 
            // ribtnDefGenKeyCorres
            // 
            resources.ApplyResources(this.ribtnDefGenKeyCorres, "ribtnDefGenKeyCorres");
            this.ribtnDefGenKeyCorres.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnDefGenKeyCorres.Name = "ribtnDefGenKeyCorres";
            this.ribtnDefGenKeyCorres.ReadOnly = true;
            this.ribtnDefGenKeyCorres.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnDefGenKeyCorres_ButtonClick);
            // 
            // ribtnDocOrgCode
            // 
            resources.ApplyResources(this.ribtnDocOrgCode, "ribtnDocOrgCode");
            this.ribtnDocOrgCode.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnDocOrgCode.Name = "ribtnDocOrgCode";
            this.ribtnDocOrgCode.ReadOnly = true;
            this.ribtnDocOrgCode.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnDocOrgCode_ButtonClick);
            // 
            // rihlAppStatusCodeMap
            // 
            resources.ApplyResources(this.rihlAppStatusCodeMap, "rihlAppStatusCodeMap");
            this.rihlAppStatusCodeMap.Name = "rihlAppStatusCodeMap";
            this.rihlAppStatusCodeMap.Click += new System.EventHandler(this.rihlAppStatusCodeMap_Click);
            // 
            // ribtnDefSheetSize
            // 
            resources.ApplyResources(this.ribtnDefSheetSize, "ribtnDefSheetSize");
            this.ribtnDefSheetSize.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnDefSheetSize.Name = "ribtnDefSheetSize";
            this.ribtnDefSheetSize.ReadOnly = true;
            this.ribtnDefSheetSize.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnDefSheetSize_ButtonClick);
            // 
            // richkTransmittalNeeded
            // 
            resources.ApplyResources(this.richkTransmittalNeeded, "richkTransmittalNeeded");
            this.richkTransmittalNeeded.Name = "richkTransmittalNeeded";
            this.richkTransmittalNeeded.ValueChecked = "1";
            this.richkTransmittalNeeded.ValueUnchecked = "0";
            this.richkTransmittalNeeded.CheckStateChanged += new System.EventHandler(this.richkTransmittalNeeded_CheckStateChanged);
            // 
            // richkNotifyRefDocChange
            // 
            resources.ApplyResources(this.richkNotifyRefDocChange, "richkNotifyRefDocChange");
            this.richkNotifyRefDocChange.Name = "richkNotifyRefDocChange";
            this.richkNotifyRefDocChange.ValueChecked = "1";
            this.richkNotifyRefDocChange.ValueUnchecked = "0";
            this.richkNotifyRefDocChange.CheckStateChanged += new System.EventHandler(this.richkNotifyRefDocChange_CheckStateChanged);
            // 
            // richCorrespondance
            // 
            resources.ApplyResources(this.richCorrespondance, "richCorrespondance");
            this.richCorrespondance.Name = "richCorrespondance";
            this.richCorrespondance.ValueChecked = "1";
            this.richCorrespondance.ValueUnchecked = "0";
            this.richCorrespondance.CheckedChanged += new System.EventHandler(this.richCorrespondance_CheckedChanged);
            this.richCorrespondance.CheckStateChanged += new System.EventHandler(this.richCorrespondance_CheckStateChanged);
            this.richCorrespondance.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.richCorrespondance_EditValueChanging);
            // 
            // riicboCorrespondanceOption
            // 
            resources.ApplyResources(this.riicboCorrespondanceOption, "riicboCorrespondanceOption");
            this.riicboCorrespondanceOption.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicboCorrespondanceOption.Buttons"))))});
            this.riicboCorrespondanceOption.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboCorrespondanceOption.Items"), ((object)(resources.GetString("riicboCorrespondanceOption.Items1"))), ((int)(resources.GetObject("riicboCorrespondanceOption.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboCorrespondanceOption.Items3"), ((object)(resources.GetString("riicboCorrespondanceOption.Items4"))), ((int)(resources.GetObject("riicboCorrespondanceOption.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboCorrespondanceOption.Items6"), ((object)(resources.GetString("riicboCorrespondanceOption.Items7"))), ((int)(resources.GetObject("riicboCorrespondanceOption.Items8"))))});
            this.riicboCorrespondanceOption.Name = "riicboCorrespondanceOption";
            // 
            // rpibtnBOMRevSeries
            // 
            resources.ApplyResources(this.rpibtnBOMRevSeries, "rpibtnBOMRevSeries");
            this.rpibtnBOMRevSeries.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpibtnBOMRevSeries.Name = "rpibtnBOMRevSeries";
            this.rpibtnBOMRevSeries.ReadOnly = true;
            this.rpibtnBOMRevSeries.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpibtnBOMRevSeries_ButtonClick);
            // 
            // rpibtnBOMUsage
            // 
            resources.ApplyResources(this.rpibtnBOMUsage, "rpibtnBOMUsage");
            this.rpibtnBOMUsage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpibtnBOMUsage.Name = "rpibtnBOMUsage";
            this.rpibtnBOMUsage.ReadOnly = true;
            this.rpibtnBOMUsage.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpibtnBOMUsage_ButtonClick);
            // 
            // riBaseQty
            // 
            this.riBaseQty.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.riBaseQty, "riBaseQty");
            this.riBaseQty.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riBaseQty.IsFloatValue = false;
            this.riBaseQty.Mask.EditMask = resources.GetString("riBaseQty.Mask.EditMask");
            this.riBaseQty.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("riBaseQty.Mask.MaskType")));
            this.riBaseQty.MaxValue = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.riBaseQty.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.riBaseQty.Name = "riBaseQty";
            // 
            // riIncrementBy
            // 
            this.riIncrementBy.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            resources.ApplyResources(this.riIncrementBy, "riIncrementBy");
            this.riIncrementBy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riIncrementBy.IsFloatValue = false;
            this.riIncrementBy.Mask.EditMask = resources.GetString("riIncrementBy.Mask.EditMask");
            this.riIncrementBy.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("riIncrementBy.Mask.MaskType")));
            this.riIncrementBy.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.riIncrementBy.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.riIncrementBy.Name = "riIncrementBy";
            // 
            // rpibtnPartRevSeries
            // 
            resources.ApplyResources(this.rpibtnPartRevSeries, "rpibtnPartRevSeries");
            this.rpibtnPartRevSeries.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpibtnPartRevSeries.Name = "rpibtnPartRevSeries";
            this.rpibtnPartRevSeries.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpibtnPartRevSeries_ButtonClick);
            // 
            // richkDesinDriven
            // 
            resources.ApplyResources(this.richkDesinDriven, "richkDesinDriven");
            this.richkDesinDriven.Name = "richkDesinDriven";
            this.richkDesinDriven.ValueChecked = "1";
            this.richkDesinDriven.ValueUnchecked = "0";
            // 
            // richkConfigurable
            // 
            resources.ApplyResources(this.richkConfigurable, "richkConfigurable");
            this.richkConfigurable.Name = "richkConfigurable";
            this.richkConfigurable.ValueChecked = "1";
            this.richkConfigurable.ValueUnchecked = "0";
            this.richkConfigurable.CheckStateChanged += new System.EventHandler(this.richkConfigurable_CheckStateChanged);
            // 
            // richkApprovalReqd
            // 
            resources.ApplyResources(this.richkApprovalReqd, "richkApprovalReqd");
            this.richkApprovalReqd.Name = "richkApprovalReqd";
            this.richkApprovalReqd.ValueChecked = "1";
            this.richkApprovalReqd.ValueUnchecked = "0";
            this.richkApprovalReqd.CheckStateChanged += new System.EventHandler(this.richkApprovalReqd_CheckStateChanged);
            // 
            // richkWFReqApp
            // 
            resources.ApplyResources(this.richkWFReqApp, "richkWFReqApp");
            this.richkWFReqApp.Name = "richkWFReqApp";
            this.richkWFReqApp.ValueChecked = "1";
            this.richkWFReqApp.ValueUnchecked = "0";
            this.richkWFReqApp.CheckStateChanged += new System.EventHandler(this.richkWFReqApp_CheckStateChanged);
            // 
            // richkCirRefReqd
            // 
            resources.ApplyResources(this.richkCirRefReqd, "richkCirRefReqd");
            this.richkCirRefReqd.Name = "richkCirRefReqd";
            this.richkCirRefReqd.ValueChecked = "1";
            this.richkCirRefReqd.ValueUnchecked = "0";
            // 
            // ribtnUOM
            // 
            resources.ApplyResources(this.ribtnUOM, "ribtnUOM");
            this.ribtnUOM.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnUOM.Name = "ribtnUOM";
            this.ribtnUOM.ReadOnly = true;
            this.ribtnUOM.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnUOM_ButtonClick);
            // 
            // ribtnPartWorkflow
            // 
            resources.ApplyResources(this.ribtnPartWorkflow, "ribtnPartWorkflow");
            this.ribtnPartWorkflow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnPartWorkflow.Name = "ribtnPartWorkflow";
            this.ribtnPartWorkflow.ReadOnly = true;
            this.ribtnPartWorkflow.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnPartWorkflow_ButtonClick);
            // 
            // ribtnPartType
            // 
            resources.ApplyResources(this.ribtnPartType, "ribtnPartType");
            this.ribtnPartType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnPartType.Name = "ribtnPartType";
            this.ribtnPartType.ReadOnly = true;
            this.ribtnPartType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnPartType_ButtonClick);
            // 
            // riPartLength
            // 
            resources.ApplyResources(this.riPartLength, "riPartLength");
            this.riPartLength.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riPartLength.IsFloatValue = false;
            this.riPartLength.Mask.EditMask = resources.GetString("riPartLength.Mask.EditMask");
            this.riPartLength.MaxLength = 2;
            this.riPartLength.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.riPartLength.Name = "riPartLength";
            // 
            // rihlNotificationResourePool
            // 
            resources.ApplyResources(this.rihlNotificationResourePool, "rihlNotificationResourePool");
            this.rihlNotificationResourePool.Name = "rihlNotificationResourePool";
            this.rihlNotificationResourePool.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rihlNotificationResourePool_ButtonClick);
            this.rihlNotificationResourePool.Click += new System.EventHandler(this.rihlNotificationResourePool_Click);
            // 
            // rchkSecurity
            // 
            resources.ApplyResources(this.rchkSecurity, "rchkSecurity");
            this.rchkSecurity.Name = "rchkSecurity";
            this.rchkSecurity.ValueChecked = "1";
            this.rchkSecurity.ValueUnchecked = "0";
            this.rchkSecurity.CheckStateChanged += new System.EventHandler(this.rchkSecurity_CheckStateChanged);
            // 
            // riDefaultAltNo
            // 
            resources.ApplyResources(this.riDefaultAltNo, "riDefaultAltNo");
            this.riDefaultAltNo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riDefaultAltNo.Mask.EditMask = resources.GetString("riDefaultAltNo.Mask.EditMask");
            this.riDefaultAltNo.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("riDefaultAltNo.Mask.MaskType")));
            this.riDefaultAltNo.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.riDefaultAltNo.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.riDefaultAltNo.Name = "riDefaultAltNo";
            // 
            // ritxtIncomingMailID
            // 
            resources.ApplyResources(this.ritxtIncomingMailID, "ritxtIncomingMailID");
            this.ritxtIncomingMailID.Name = "ritxtIncomingMailID";
            // 
            // ritxtOutgoingMailID
            // 
            resources.ApplyResources(this.ritxtOutgoingMailID, "ritxtOutgoingMailID");
            this.ritxtOutgoingMailID.Name = "ritxtOutgoingMailID";
            // 
            // richkChangeDocNumtemplate
            // 
            resources.ApplyResources(this.richkChangeDocNumtemplate, "richkChangeDocNumtemplate");
            this.richkChangeDocNumtemplate.Name = "richkChangeDocNumtemplate";
            this.richkChangeDocNumtemplate.ReadOnly = true;
            this.richkChangeDocNumtemplate.ValueChecked = "1";
            this.richkChangeDocNumtemplate.ValueUnchecked = "0";
            this.richkChangeDocNumtemplate.Click += new System.EventHandler(this.richkChangeDocNumtemplate_Click);
            // 
            // ribtnDefNumberingTemp
            // 
            resources.ApplyResources(this.ribtnDefNumberingTemp, "ribtnDefNumberingTemp");
            this.ribtnDefNumberingTemp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnDefNumberingTemp.Name = "ribtnDefNumberingTemp";
            this.ribtnDefNumberingTemp.ReadOnly = true;
            this.ribtnDefNumberingTemp.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnDefNumberingTemp_ButtonClick);
            // 
            // richkDocForScheduling
            // 
            resources.ApplyResources(this.richkDocForScheduling, "richkDocForScheduling");
            this.richkDocForScheduling.Name = "richkDocForScheduling";
            this.richkDocForScheduling.ValueChecked = "1";
            this.richkDocForScheduling.ValueUnchecked = "0";
            // 
            // rpiPartNumberTmpl
            // 
            resources.ApplyResources(this.rpiPartNumberTmpl, "rpiPartNumberTmpl");
            this.rpiPartNumberTmpl.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiPartNumberTmpl.Name = "rpiPartNumberTmpl";
            this.rpiPartNumberTmpl.ReadOnly = true;
            this.rpiPartNumberTmpl.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiPartNumberTmpl_ButtonClick);
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // richkChangePNT
            // 
            resources.ApplyResources(this.richkChangePNT, "richkChangePNT");
            this.richkChangePNT.Name = "richkChangePNT";
            this.richkChangePNT.ValueChecked = "1";
            this.richkChangePNT.ValueUnchecked = "0";
            this.richkChangePNT.CheckStateChanged += new System.EventHandler(this.richkChangePNT_CheckStateChanged);
            // 
            // richkAddAsDocTask
            // 
            resources.ApplyResources(this.richkAddAsDocTask, "richkAddAsDocTask");
            this.richkAddAsDocTask.Name = "richkAddAsDocTask";
            this.richkAddAsDocTask.ValueChecked = "1";
            this.richkAddAsDocTask.ValueUnchecked = "0";
            // 
            // ribtnDefDocGenKey
            // 
            resources.ApplyResources(this.ribtnDefDocGenKey, "ribtnDefDocGenKey");
            this.ribtnDefDocGenKey.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnDefDocGenKey.Name = "ribtnDefDocGenKey";
            this.ribtnDefDocGenKey.ReadOnly = true;
            this.ribtnDefDocGenKey.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnDefDocGenKey_ButtonClick);
            // 
            // richkDeleteMails
            // 
            resources.ApplyResources(this.richkDeleteMails, "richkDeleteMails");
            this.richkDeleteMails.Name = "richkDeleteMails";
            this.richkDeleteMails.ValueChecked = "1";
            this.richkDeleteMails.ValueUnchecked = "0";
            // 
            // ritxtPassword
            // 
            resources.ApplyResources(this.ritxtPassword, "ritxtPassword");
            this.ritxtPassword.MaxLength = 50;
            this.ritxtPassword.Name = "ritxtPassword";
            this.ritxtPassword.PasswordChar = '*';
            // 
            // richkAutoFetchMails
            // 
            resources.ApplyResources(this.richkAutoFetchMails, "richkAutoFetchMails");
            this.richkAutoFetchMails.Name = "richkAutoFetchMails";
            this.richkAutoFetchMails.ValueChecked = "1";
            this.richkAutoFetchMails.ValueUnchecked = "0";
            // 
            // ritxtPartDesc
            // 
            resources.ApplyResources(this.ritxtPartDesc, "ritxtPartDesc");
            this.ritxtPartDesc.MaxLength = 250;
            this.ritxtPartDesc.Name = "ritxtPartDesc";
            // 
            // ritxtPartLongDesc
            // 
            resources.ApplyResources(this.ritxtPartLongDesc, "ritxtPartLongDesc");
            this.ritxtPartLongDesc.MaxLength = 1000;
            this.ritxtPartLongDesc.Name = "ritxtPartLongDesc";
            // 
            // ricStartWF
            // 
            resources.ApplyResources(this.ricStartWF, "ricStartWF");
            this.ricStartWF.Name = "ricStartWF";
            this.ricStartWF.ValueChecked = "1";
            this.ricStartWF.ValueUnchecked = "0";
            this.ricStartWF.CheckStateChanged += new System.EventHandler(this.ricStartWF_CheckStateChanged);
            // 
            // richkAppCodeMandatory
            // 
            resources.ApplyResources(this.richkAppCodeMandatory, "richkAppCodeMandatory");
            this.richkAppCodeMandatory.Name = "richkAppCodeMandatory";
            this.richkAppCodeMandatory.ValueChecked = "1";
            this.richkAppCodeMandatory.ValueUnchecked = "0";
            // 
            // richkSecureGenealogy
            // 
            resources.ApplyResources(this.richkSecureGenealogy, "richkSecureGenealogy");
            this.richkSecureGenealogy.Name = "richkSecureGenealogy";
            this.richkSecureGenealogy.ValueChecked = "1";
            this.richkSecureGenealogy.ValueUnchecked = "0";
            // 
            // riBomTypeNumber
            // 
            resources.ApplyResources(this.riBomTypeNumber, "riBomTypeNumber");
            this.riBomTypeNumber.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riBomTypeNumber.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.riBomTypeNumber.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.riBomTypeNumber.Name = "riBomTypeNumber";
            // 
            // ricboBomType
            // 
            resources.ApplyResources(this.ricboBomType, "ricboBomType");
            this.ricboBomType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ricboBomType.Buttons"))))});
            this.ricboBomType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricboBomType.Items"), ((object)(resources.GetString("ricboBomType.Items1"))), ((int)(resources.GetObject("ricboBomType.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("ricboBomType.Items3"), ((object)(resources.GetString("ricboBomType.Items4"))), ((int)(resources.GetObject("ricboBomType.Items5"))))});
            this.ricboBomType.Name = "ricboBomType";
            // 
            // richkAssembly
            // 
            resources.ApplyResources(this.richkAssembly, "richkAssembly");
            this.richkAssembly.Name = "richkAssembly";
            this.richkAssembly.ValueChecked = "1";
            this.richkAssembly.ValueUnchecked = "0";
            // 
            // ribtnProjectType
            // 
            resources.ApplyResources(this.ribtnProjectType, "ribtnProjectType");
            this.ribtnProjectType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnProjectType.Name = "ribtnProjectType";
            this.ribtnProjectType.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribtnProjectType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnProjectType_ButtonClick);
            // 
            // ribtnProjDocRevSeries
            // 
            resources.ApplyResources(this.ribtnProjDocRevSeries, "ribtnProjDocRevSeries");
            this.ribtnProjDocRevSeries.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnProjDocRevSeries.Name = "ribtnProjDocRevSeries";
            this.ribtnProjDocRevSeries.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribtnProjDocRevSeries.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnProjDocRevSeries_ButtonClick);
            // 
            // ribtnProjectNumTemplt
            // 
            resources.ApplyResources(this.ribtnProjectNumTemplt, "ribtnProjectNumTemplt");
            this.ribtnProjectNumTemplt.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnProjectNumTemplt.Name = "ribtnProjectNumTemplt";
            this.ribtnProjectNumTemplt.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribtnProjectNumTemplt.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnProjectNumTemplt_ButtonClick);
            // 
            // richkProjCanChangeNumLogic
            // 
            resources.ApplyResources(this.richkProjCanChangeNumLogic, "richkProjCanChangeNumLogic");
            this.richkProjCanChangeNumLogic.Name = "richkProjCanChangeNumLogic";
            this.richkProjCanChangeNumLogic.ReadOnly = true;
            this.richkProjCanChangeNumLogic.ValueChecked = "1";
            this.richkProjCanChangeNumLogic.ValueUnchecked = "0";
            this.richkProjCanChangeNumLogic.CheckStateChanged += new System.EventHandler(this.richkProjCanChangeNumLogic_CheckStateChanged);
            // 
            // richkAssemblyDriven
            // 
            resources.ApplyResources(this.richkAssemblyDriven, "richkAssemblyDriven");
            this.richkAssemblyDriven.Name = "richkAssemblyDriven";
            this.richkAssemblyDriven.ValueChecked = "1";
            this.richkAssemblyDriven.ValueUnchecked = "0";
            // 
            // ritxtProjectDesc
            // 
            resources.ApplyResources(this.ritxtProjectDesc, "ritxtProjectDesc");
            this.ritxtProjectDesc.MaxLength = 250;
            this.ritxtProjectDesc.Name = "ritxtProjectDesc";
            // 
            // rihlNumberingOptions
            // 
            resources.ApplyResources(this.rihlNumberingOptions, "rihlNumberingOptions");
            this.rihlNumberingOptions.Name = "rihlNumberingOptions";
            this.rihlNumberingOptions.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rihlNumberingOptions_ButtonClick);
            this.rihlNumberingOptions.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rihlNumberingOptions_ButtonPressed);
            this.rihlNumberingOptions.Click += new System.EventHandler(this.rihlNumberingOptions_Click);
            // 
            // ribtnDocumentGenealogy
            // 
            resources.ApplyResources(this.ribtnDocumentGenealogy, "ribtnDocumentGenealogy");
            this.ribtnDocumentGenealogy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnDocumentGenealogy.Name = "ribtnDocumentGenealogy";
            this.ribtnDocumentGenealogy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnDocumentGenealogy_ButtonClick);
            // 
            // rihlDocumentGenealogy
            // 
            resources.ApplyResources(this.rihlDocumentGenealogy, "rihlDocumentGenealogy");
            this.rihlDocumentGenealogy.Name = "rihlDocumentGenealogy";
            this.rihlDocumentGenealogy.Click += new System.EventHandler(this.rihlDocumentGenealogy_Click);
            // 
            // richkdocProjMandatory
            // 
            resources.ApplyResources(this.richkdocProjMandatory, "richkdocProjMandatory");
            this.richkdocProjMandatory.Name = "richkdocProjMandatory";
            this.richkdocProjMandatory.ValueChecked = "1";
            this.richkdocProjMandatory.ValueUnchecked = "0";
            // 
            // richkReceiptDetails
            // 
            resources.ApplyResources(this.richkReceiptDetails, "richkReceiptDetails");
            this.richkReceiptDetails.Name = "richkReceiptDetails";
            this.richkReceiptDetails.ValueChecked = "1";
            this.richkReceiptDetails.ValueUnchecked = "0";
            this.richkReceiptDetails.CheckStateChanged += new System.EventHandler(this.richkReceiptDetails_CheckStateChanged);
            // 
            // richkEnableFileEdit
            // 
            resources.ApplyResources(this.richkEnableFileEdit, "richkEnableFileEdit");
            this.richkEnableFileEdit.Name = "richkEnableFileEdit";
            this.richkEnableFileEdit.ValueChecked = "1";
            this.richkEnableFileEdit.ValueUnchecked = "0";
            this.richkEnableFileEdit.CheckStateChanged += new System.EventHandler(this.richkEnableFileEdit_CheckStateChanged);
            // 
            // richkIncrementRevNo
            // 
            resources.ApplyResources(this.richkIncrementRevNo, "richkIncrementRevNo");
            this.richkIncrementRevNo.Name = "richkIncrementRevNo";
            this.richkIncrementRevNo.ValueChecked = "1";
            this.richkIncrementRevNo.ValueUnchecked = "0";
            // 
            // richkProjUseAutoNum
            // 
            resources.ApplyResources(this.richkProjUseAutoNum, "richkProjUseAutoNum");
            this.richkProjUseAutoNum.Name = "richkProjUseAutoNum";
            this.richkProjUseAutoNum.ValueChecked = "1";
            this.richkProjUseAutoNum.ValueUnchecked = "0";
            this.richkProjUseAutoNum.CheckStateChanged += new System.EventHandler(this.richkProjUseAutoNum_CheckStateChanged);
            // 
            // riHandleVersion
            // 
            resources.ApplyResources(this.riHandleVersion, "riHandleVersion");
            this.riHandleVersion.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.riHandleVersion.IsFloatValue = false;
            this.riHandleVersion.Mask.EditMask = resources.GetString("riHandleVersion.Mask.EditMask");
            this.riHandleVersion.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.riHandleVersion.Name = "riHandleVersion";
            // 
            // repositoryItemTextEdit2
            // 
            resources.ApplyResources(this.repositoryItemTextEdit2, "repositoryItemTextEdit2");
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // rpiCommnChkoutPath
            // 
            resources.ApplyResources(this.rpiCommnChkoutPath, "rpiCommnChkoutPath");
            this.rpiCommnChkoutPath.Name = "rpiCommnChkoutPath";
            this.rpiCommnChkoutPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiCommnChkoutPath_ButtonClick);
            this.rpiCommnChkoutPath.Click += new System.EventHandler(this.rpiCommnChkoutPath_Click);
            // 
            // rpiEnableCommnCkoutPath
            // 
            resources.ApplyResources(this.rpiEnableCommnCkoutPath, "rpiEnableCommnCkoutPath");
            this.rpiEnableCommnCkoutPath.Name = "rpiEnableCommnCkoutPath";
            this.rpiEnableCommnCkoutPath.ValueChecked = "1";
            this.rpiEnableCommnCkoutPath.ValueUnchecked = "0";
            this.rpiEnableCommnCkoutPath.CheckStateChanged += new System.EventHandler(this.rpiEnableCommnCkoutPath_CheckStateChanged);
            // 
            // rpiReplyCorresGenealogy
            // 
            resources.ApplyResources(this.rpiReplyCorresGenealogy, "rpiReplyCorresGenealogy");
            this.rpiReplyCorresGenealogy.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiReplyCorresGenealogy.Name = "rpiReplyCorresGenealogy";
            this.rpiReplyCorresGenealogy.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiReplyCorresGenealogy_ButtonClick);
            this.rpiReplyCorresGenealogy.Click += new System.EventHandler(this.rpiReplyCorresGenealogy_Click);
            // 
            // rpiIsReplyWithOrgFile
            // 
            resources.ApplyResources(this.rpiIsReplyWithOrgFile, "rpiIsReplyWithOrgFile");
            this.rpiIsReplyWithOrgFile.Name = "rpiIsReplyWithOrgFile";
            this.rpiIsReplyWithOrgFile.ValueChecked = "1";
            this.rpiIsReplyWithOrgFile.ValueUnchecked = "0";
            // 
            // rpiIsAutoLinkTask
            // 
            resources.ApplyResources(this.rpiIsAutoLinkTask, "rpiIsAutoLinkTask");
            this.rpiIsAutoLinkTask.Name = "rpiIsAutoLinkTask";
            this.rpiIsAutoLinkTask.ValueChecked = "1";
            this.rpiIsAutoLinkTask.ValueUnchecked = "0";
            this.rpiIsAutoLinkTask.CheckStateChanged += new System.EventHandler(this.rpiIsAutoLinkTask_CheckStateChanged);
            // 
            // rpiDefTaskGeno
            // 
            resources.ApplyResources(this.rpiDefTaskGeno, "rpiDefTaskGeno");
            this.rpiDefTaskGeno.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiDefTaskGeno.Name = "rpiDefTaskGeno";
            this.rpiDefTaskGeno.ReadOnly = true;
            this.rpiDefTaskGeno.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiDefTaskGeno_ButtonClick);
            // 
            // rpiAutoTskLinkBasedOn
            // 
            resources.ApplyResources(this.rpiAutoTskLinkBasedOn, "rpiAutoTskLinkBasedOn");
            this.rpiAutoTskLinkBasedOn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiAutoTskLinkBasedOn.Buttons"))))});
            this.rpiAutoTskLinkBasedOn.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAutoTskLinkBasedOn.Items"), ((object)(resources.GetString("rpiAutoTskLinkBasedOn.Items1"))), ((int)(resources.GetObject("rpiAutoTskLinkBasedOn.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAutoTskLinkBasedOn.Items3"), ((object)(resources.GetString("rpiAutoTskLinkBasedOn.Items4"))), ((int)(resources.GetObject("rpiAutoTskLinkBasedOn.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAutoTskLinkBasedOn.Items6"), ((object)(resources.GetString("rpiAutoTskLinkBasedOn.Items7"))), ((int)(resources.GetObject("rpiAutoTskLinkBasedOn.Items8"))))});
            this.rpiAutoTskLinkBasedOn.Name = "rpiAutoTskLinkBasedOn";
            this.rpiAutoTskLinkBasedOn.SelectedIndexChanged += new System.EventHandler(this.rpiAutoTskLinkBasedOn_SelectedIndexChanged);
            // 
            // ribtnProjectRevSeries
            // 
            resources.ApplyResources(this.ribtnProjectRevSeries, "ribtnProjectRevSeries");
            this.ribtnProjectRevSeries.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnProjectRevSeries.Name = "ribtnProjectRevSeries";
            this.ribtnProjectRevSeries.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribtnProjectRevSeries.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnProjectRevSeries_ButtonClick);
            // 
            // richkLineItemMandatory
            // 
            resources.ApplyResources(this.richkLineItemMandatory, "richkLineItemMandatory");
            this.richkLineItemMandatory.Name = "richkLineItemMandatory";
            this.richkLineItemMandatory.ValueChecked = "1";
            this.richkLineItemMandatory.ValueUnchecked = "0";
            this.richkLineItemMandatory.CheckStateChanged += new System.EventHandler(this.richkLineItemMandatory_CheckStateChanged);
            // 
            // richkProjApprvlMandatory
            // 
            resources.ApplyResources(this.richkProjApprvlMandatory, "richkProjApprvlMandatory");
            this.richkProjApprvlMandatory.Name = "richkProjApprvlMandatory";
            this.richkProjApprvlMandatory.ValueChecked = "1";
            this.richkProjApprvlMandatory.ValueUnchecked = "0";
            this.richkProjApprvlMandatory.CheckStateChanged += new System.EventHandler(this.richkProjApprvlMandatory_CheckStateChanged);
            // 
            // ritxtHandleVersion
            // 
            resources.ApplyResources(this.ritxtHandleVersion, "ritxtHandleVersion");
            this.ritxtHandleVersion.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.ritxtHandleVersion.Name = "ritxtHandleVersion";
            this.ritxtHandleVersion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ritxtHandleVersion_KeyPress);
            // 
            // rIHLEAgeingDaySettings
            // 
            resources.ApplyResources(this.rIHLEAgeingDaySettings, "rIHLEAgeingDaySettings");
            this.rIHLEAgeingDaySettings.Name = "rIHLEAgeingDaySettings";
            this.rIHLEAgeingDaySettings.Click += new System.EventHandler(this.rIHLEAgeingDaySettings_Click);
            // 
            // repositoryItemTextEdit3
            // 
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // riicmbFileName_Struct
            // 
            resources.ApplyResources(this.riicmbFileName_Struct, "riicmbFileName_Struct");
            this.riicmbFileName_Struct.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicmbFileName_Struct.Buttons"))))});
            this.riicmbFileName_Struct.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicmbFileName_Struct.Items"), ((object)(resources.GetString("riicmbFileName_Struct.Items1"))), ((int)(resources.GetObject("riicmbFileName_Struct.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicmbFileName_Struct.Items3"), ((object)(resources.GetString("riicmbFileName_Struct.Items4"))), ((int)(resources.GetObject("riicmbFileName_Struct.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicmbFileName_Struct.Items6"), ((object)(resources.GetString("riicmbFileName_Struct.Items7"))), ((int)(resources.GetObject("riicmbFileName_Struct.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicmbFileName_Struct.Items9"), ((object)(resources.GetString("riicmbFileName_Struct.Items10"))), ((int)(resources.GetObject("riicmbFileName_Struct.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicmbFileName_Struct.Items12"), ((object)(resources.GetString("riicmbFileName_Struct.Items13"))), ((int)(resources.GetObject("riicmbFileName_Struct.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicmbFileName_Struct.Items15"), ((object)(resources.GetString("riicmbFileName_Struct.Items16"))), ((int)(resources.GetObject("riicmbFileName_Struct.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicmbFileName_Struct.Items18"), ((object)(resources.GetString("riicmbFileName_Struct.Items19"))), ((int)(resources.GetObject("riicmbFileName_Struct.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicmbFileName_Struct.Items21"), ((object)(resources.GetString("riicmbFileName_Struct.Items22"))), ((int)(resources.GetObject("riicmbFileName_Struct.Items23"))))});
            this.riicmbFileName_Struct.Name = "riicmbFileName_Struct";
            // 
            // rpiEnableCommonCopyOutPath
            // 
            resources.ApplyResources(this.rpiEnableCommonCopyOutPath, "rpiEnableCommonCopyOutPath");
            this.rpiEnableCommonCopyOutPath.Name = "rpiEnableCommonCopyOutPath";
            this.rpiEnableCommonCopyOutPath.ValueChecked = "1";
            this.rpiEnableCommonCopyOutPath.ValueUnchecked = "0";
            this.rpiEnableCommonCopyOutPath.CheckStateChanged += new System.EventHandler(this.rpiEnableCommonCopyOutPath_CheckStateChanged);
            // 
            // rpiCommonCopyOutPath
            // 
            resources.ApplyResources(this.rpiCommonCopyOutPath, "rpiCommonCopyOutPath");
            this.rpiCommonCopyOutPath.Name = "rpiCommonCopyOutPath";
            this.rpiCommonCopyOutPath.Click += new System.EventHandler(this.rpiCommonCopyOutPath_Click);
            // 
            // rpiChkInrevTypes
            // 
            resources.ApplyResources(this.rpiChkInrevTypes, "rpiChkInrevTypes");
            this.rpiChkInrevTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiChkInrevTypes.Buttons"))))});
            this.rpiChkInrevTypes.Name = "rpiChkInrevTypes";
            // 
            // repositoryItemComboBox1
            // 
            resources.ApplyResources(this.repositoryItemComboBox1, "repositoryItemComboBox1");
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox1.Buttons"))))});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // riChkFasttrackRevise
            // 
            resources.ApplyResources(this.riChkFasttrackRevise, "riChkFasttrackRevise");
            this.riChkFasttrackRevise.Name = "riChkFasttrackRevise";
            this.riChkFasttrackRevise.ValueChecked = "1";
            this.riChkFasttrackRevise.ValueUnchecked = "0";
            // 
            // rpiAutoTskLink
            // 
            resources.ApplyResources(this.rpiAutoTskLink, "rpiAutoTskLink");
            this.rpiAutoTskLink.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiAutoTskLink.Buttons"))))});
            this.rpiAutoTskLink.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAutoTskLink.Items"), ((object)(resources.GetString("rpiAutoTskLink.Items1"))), ((int)(resources.GetObject("rpiAutoTskLink.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAutoTskLink.Items3"), ((object)(resources.GetString("rpiAutoTskLink.Items4"))), ((int)(resources.GetObject("rpiAutoTskLink.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiAutoTskLink.Items6"), ((object)(resources.GetString("rpiAutoTskLink.Items7"))), ((int)(resources.GetObject("rpiAutoTskLink.Items8"))))});
            this.rpiAutoTskLink.Name = "rpiAutoTskLink";
            this.rpiAutoTskLink.SelectedIndexChanged += new System.EventHandler(this.rpiAutoTskLink_SelectedIndexChanged);
            this.rpiAutoTskLink.SelectedValueChanged += new System.EventHandler(this.rpiAutoTskLink_SelectedValueChanged);
            // 
            // rpiTransmittalDistributionOption
            // 
            resources.ApplyResources(this.rpiTransmittalDistributionOption, "rpiTransmittalDistributionOption");
            this.rpiTransmittalDistributionOption.Name = "rpiTransmittalDistributionOption";
            this.rpiTransmittalDistributionOption.Click += new System.EventHandler(this.rpiTransmittalDistributionOption_Click);
            // 
            // rpiDefaultExplorerView
            // 
            resources.ApplyResources(this.rpiDefaultExplorerView, "rpiDefaultExplorerView");
            this.rpiDefaultExplorerView.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiDefaultExplorerView.Buttons"))))});
            this.rpiDefaultExplorerView.Name = "rpiDefaultExplorerView";
            this.rpiDefaultExplorerView.SelectedValueChanged += new System.EventHandler(this.rpiDefaultExplorerView_SelectedValueChanged);
            // 
            // rpiChkTskNameEqlDocDesc
            // 
            resources.ApplyResources(this.rpiChkTskNameEqlDocDesc, "rpiChkTskNameEqlDocDesc");
            this.rpiChkTskNameEqlDocDesc.Name = "rpiChkTskNameEqlDocDesc";
            this.rpiChkTskNameEqlDocDesc.ValueChecked = "1";
            this.rpiChkTskNameEqlDocDesc.ValueUnchecked = "0";
            // 
            // repiDefClientComntGeneology
            // 
            resources.ApplyResources(this.repiDefClientComntGeneology, "repiDefClientComntGeneology");
            this.repiDefClientComntGeneology.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repiDefClientComntGeneology.Name = "repiDefClientComntGeneology";
            this.repiDefClientComntGeneology.ReadOnly = true;
            this.repiDefClientComntGeneology.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repiDefClientComntGeneology_ButtonClick);
            // 
            // rpiAutoLinkDoc
            // 
            resources.ApplyResources(this.rpiAutoLinkDoc, "rpiAutoLinkDoc");
            this.rpiAutoLinkDoc.Name = "rpiAutoLinkDoc";
            this.rpiAutoLinkDoc.ValueChecked = "1";
            this.rpiAutoLinkDoc.ValueUnchecked = "0";
            // 
            // rpibtnDefXrefGen
            // 
            resources.ApplyResources(this.rpibtnDefXrefGen, "rpibtnDefXrefGen");
            this.rpibtnDefXrefGen.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpibtnDefXrefGen.Name = "rpibtnDefXrefGen";
            this.rpibtnDefXrefGen.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpibtnDefXrefGen_ButtonClick);
            this.rpibtnDefXrefGen.Click += new System.EventHandler(this.rpibtnDefXrefGen_Click);
            // 
            // richkUsrRevHistry
            // 
            resources.ApplyResources(this.richkUsrRevHistry, "richkUsrRevHistry");
            this.richkUsrRevHistry.Name = "richkUsrRevHistry";
            this.richkUsrRevHistry.ValueChecked = "1";
            this.richkUsrRevHistry.ValueUnchecked = "0";
            // 
            // repositoryItemTextEdit4
            // 
            resources.ApplyResources(this.repositoryItemTextEdit4, "repositoryItemTextEdit4");
            this.repositoryItemTextEdit4.Name = "repositoryItemTextEdit4";
            // 
            // rpAddResFirstStage
            // 
            resources.ApplyResources(this.rpAddResFirstStage, "rpAddResFirstStage");
            this.rpAddResFirstStage.Name = "rpAddResFirstStage";
            this.rpAddResFirstStage.ValueChecked = "1";
            this.rpAddResFirstStage.ValueUnchecked = "0";
            this.rpAddResFirstStage.CheckStateChanged += new System.EventHandler(this.rpAddResFirstStage_CheckStateChanged);
            // 
            // rpiChkEnableDrive
            // 
            resources.ApplyResources(this.rpiChkEnableDrive, "rpiChkEnableDrive");
            this.rpiChkEnableDrive.Name = "rpiChkEnableDrive";
            this.rpiChkEnableDrive.ValueChecked = "1";
            this.rpiChkEnableDrive.ValueUnchecked = "0";
            this.rpiChkEnableDrive.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rpiChkEnableDrive_EditValueChanging);
            // 
            // rpiDisttrinutionList
            // 
            resources.ApplyResources(this.rpiDisttrinutionList, "rpiDisttrinutionList");
            this.rpiDisttrinutionList.Name = "rpiDisttrinutionList";
            this.rpiDisttrinutionList.Click += new System.EventHandler(this.rpiDisttrinutionList_Click);
            // 
            // rpiCorreSource
            // 
            resources.ApplyResources(this.rpiCorreSource, "rpiCorreSource");
            this.rpiCorreSource.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiCorreSource.Buttons"))))});
            this.rpiCorreSource.Name = "rpiCorreSource";
            this.rpiCorreSource.SelectedIndexChanged += new System.EventHandler(this.rpiCorreSource_SelectedIndexChanged);
            // 
            // rpiCorrsNoOnSend
            // 
            resources.ApplyResources(this.rpiCorrsNoOnSend, "rpiCorrsNoOnSend");
            this.rpiCorrsNoOnSend.Name = "rpiCorrsNoOnSend";
            this.rpiCorrsNoOnSend.ValueChecked = "1";
            this.rpiCorrsNoOnSend.ValueUnchecked = "0";
            this.rpiCorrsNoOnSend.CheckStateChanged += new System.EventHandler(this.rpiCorrsNoOnSend_CheckStateChanged);
            // 
            // ribtnTaskNotification
            // 
            resources.ApplyResources(this.ribtnTaskNotification, "ribtnTaskNotification");
            this.ribtnTaskNotification.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnTaskNotification.Name = "ribtnTaskNotification";
            this.ribtnTaskNotification.ReadOnly = true;
            this.ribtnTaskNotification.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnTaskNotification_ButtonClick);
            // 
            // rpDocAccessOnTransmittalRelease
            // 
            resources.ApplyResources(this.rpDocAccessOnTransmittalRelease, "rpDocAccessOnTransmittalRelease");
            this.rpDocAccessOnTransmittalRelease.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpDocAccessOnTransmittalRelease.Name = "rpDocAccessOnTransmittalRelease";
            this.rpDocAccessOnTransmittalRelease.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpDocAccessOnTransmittalRelease_ButtonClick);
            // 
            // rihlTaskNotification
            // 
            resources.ApplyResources(this.rihlTaskNotification, "rihlTaskNotification");
            this.rihlTaskNotification.Name = "rihlTaskNotification";
            this.rihlTaskNotification.Click += new System.EventHandler(this.rihlTaskNotification_Click);
            // 
            // rihlAdvancedFileMatchingOption
            // 
            resources.ApplyResources(this.rihlAdvancedFileMatchingOption, "rihlAdvancedFileMatchingOption");
            this.rihlAdvancedFileMatchingOption.Name = "rihlAdvancedFileMatchingOption";
            this.rihlAdvancedFileMatchingOption.Click += new System.EventHandler(this.rihlAdvancedFileMatchingOption_Click);
            // 
            // rpiRestrictDocAccessToTransRelVersion
            // 
            resources.ApplyResources(this.rpiRestrictDocAccessToTransRelVersion, "rpiRestrictDocAccessToTransRelVersion");
            this.rpiRestrictDocAccessToTransRelVersion.Name = "rpiRestrictDocAccessToTransRelVersion";
            this.rpiRestrictDocAccessToTransRelVersion.ValueChecked = "1";
            this.rpiRestrictDocAccessToTransRelVersion.ValueUnchecked = "0";
            this.rpiRestrictDocAccessToTransRelVersion.CheckStateChanged += new System.EventHandler(this.rpiRestrictDocAccessToTransRelVersion_CheckStateChanged);
            // 
            // riicboStampToBePutOn
            // 
            resources.ApplyResources(this.riicboStampToBePutOn, "riicboStampToBePutOn");
            this.riicboStampToBePutOn.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicboStampToBePutOn.Buttons"))))});
            this.riicboStampToBePutOn.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboStampToBePutOn.Items"), ((object)(resources.GetString("riicboStampToBePutOn.Items1"))), ((int)(resources.GetObject("riicboStampToBePutOn.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboStampToBePutOn.Items3"), ((object)(resources.GetString("riicboStampToBePutOn.Items4"))), ((int)(resources.GetObject("riicboStampToBePutOn.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("riicboStampToBePutOn.Items6"), ((object)(resources.GetString("riicboStampToBePutOn.Items7"))), ((int)(resources.GetObject("riicboStampToBePutOn.Items8"))))});
            this.riicboStampToBePutOn.Name = "riicboStampToBePutOn";
            // 
            // rpiSkipFirstStage
            // 
            resources.ApplyResources(this.rpiSkipFirstStage, "rpiSkipFirstStage");
            this.rpiSkipFirstStage.Name = "rpiSkipFirstStage";
            this.rpiSkipFirstStage.ValueChecked = "1";
            this.rpiSkipFirstStage.ValueUnchecked = "0";
            this.rpiSkipFirstStage.CheckStateChanged += new System.EventHandler(this.rpiSkipFirstStage_CheckStateChanged);
            // 
            // rpiIneritCPtoRefDoc
            // 
            resources.ApplyResources(this.rpiIneritCPtoRefDoc, "rpiIneritCPtoRefDoc");
            this.rpiIneritCPtoRefDoc.Name = "rpiIneritCPtoRefDoc";
            this.rpiIneritCPtoRefDoc.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.rpiIneritCPtoRefDoc.ReadOnly = true;
            this.rpiIneritCPtoRefDoc.ValueChecked = "1";
            this.rpiIneritCPtoRefDoc.ValueUnchecked = "0";
            this.rpiIneritCPtoRefDoc.CheckStateChanged += new System.EventHandler(this.rpiIneritCPtoRefDoc_CheckStateChanged);
            // 
            // rihlDefaultRefDocGenelogy
            // 
            resources.ApplyResources(this.rihlDefaultRefDocGenelogy, "rihlDefaultRefDocGenelogy");
            this.rihlDefaultRefDocGenelogy.Name = "rihlDefaultRefDocGenelogy";
            this.rihlDefaultRefDocGenelogy.Click += new System.EventHandler(this.rihlDefaultRefDocGenelogy_Click);
            // 
            // rpiFooterPrintDocDet
            // 
            resources.ApplyResources(this.rpiFooterPrintDocDet, "rpiFooterPrintDocDet");
            this.rpiFooterPrintDocDet.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiFooterPrintDocDet.Buttons"))))});
            this.rpiFooterPrintDocDet.Name = "rpiFooterPrintDocDet";
            // 
            // rpiWrenchcorrMailTemplate
            // 
            resources.ApplyResources(this.rpiWrenchcorrMailTemplate, "rpiWrenchcorrMailTemplate");
            this.rpiWrenchcorrMailTemplate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.rpiWrenchcorrMailTemplate.Name = "rpiWrenchcorrMailTemplate";
            this.rpiWrenchcorrMailTemplate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiWrenchcorrMailTemplate_ButtonClick);
            // 
            // rpiCanInheritRefDoc
            // 
            resources.ApplyResources(this.rpiCanInheritRefDoc, "rpiCanInheritRefDoc");
            this.rpiCanInheritRefDoc.Name = "rpiCanInheritRefDoc";
            this.rpiCanInheritRefDoc.ValueChecked = "1";
            this.rpiCanInheritRefDoc.ValueUnchecked = "0";
            // 
            // rpiChkSendOnlyUsersInSameOrigin
            // 
            resources.ApplyResources(this.rpiChkSendOnlyUsersInSameOrigin, "rpiChkSendOnlyUsersInSameOrigin");
            this.rpiChkSendOnlyUsersInSameOrigin.Name = "rpiChkSendOnlyUsersInSameOrigin";
            this.rpiChkSendOnlyUsersInSameOrigin.ValueChecked = "1";
            this.rpiChkSendOnlyUsersInSameOrigin.ValueUnchecked = "0";
            // 
            // rpiChkUseEmailIDForExternalMailSending
            // 
            resources.ApplyResources(this.rpiChkUseEmailIDForExternalMailSending, "rpiChkUseEmailIDForExternalMailSending");
            this.rpiChkUseEmailIDForExternalMailSending.Name = "rpiChkUseEmailIDForExternalMailSending";
            this.rpiChkUseEmailIDForExternalMailSending.ValueChecked = "1";
            this.rpiChkUseEmailIDForExternalMailSending.ValueUnchecked = "0";
            // 
            // richkCanViewAutoDraftToAll
            // 
            resources.ApplyResources(this.richkCanViewAutoDraftToAll, "richkCanViewAutoDraftToAll");
            this.richkCanViewAutoDraftToAll.Name = "richkCanViewAutoDraftToAll";
            this.richkCanViewAutoDraftToAll.ValueChecked = "1";
            this.richkCanViewAutoDraftToAll.ValueUnchecked = "0";
            // 
            // richkFetchMailAutomatically
            // 
            resources.ApplyResources(this.richkFetchMailAutomatically, "richkFetchMailAutomatically");
            this.richkFetchMailAutomatically.Name = "richkFetchMailAutomatically";
            this.richkFetchMailAutomatically.ValueChecked = "1";
            this.richkFetchMailAutomatically.ValueUnchecked = "0";
            // 
            // richkPhysicalFileMandatory
            // 
            resources.ApplyResources(this.richkPhysicalFileMandatory, "richkPhysicalFileMandatory");
            this.richkPhysicalFileMandatory.Name = "richkPhysicalFileMandatory";
            this.richkPhysicalFileMandatory.ValueChecked = "1";
            this.richkPhysicalFileMandatory.ValueUnchecked = "0";
            // 
            // rpiFileStructOption
            // 
            resources.ApplyResources(this.rpiFileStructOption, "rpiFileStructOption");
            this.rpiFileStructOption.Name = "rpiFileStructOption";
            this.rpiFileStructOption.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiFileStructOption_ButtonClick);
            this.rpiFileStructOption.Click += new System.EventHandler(this.rpiFileStructOption_Click);
            // 
            // ribtnWorkflowRevision
            // 
            resources.ApplyResources(this.ribtnWorkflowRevision, "ribtnWorkflowRevision");
            this.ribtnWorkflowRevision.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnWorkflowRevision.Name = "ribtnWorkflowRevision";
            this.ribtnWorkflowRevision.ReadOnly = true;
            this.ribtnWorkflowRevision.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnWorkflowRevision_ButtonClick);
            // 
            // richkAutoCloseItemsFromWorkspace
            // 
            resources.ApplyResources(this.richkAutoCloseItemsFromWorkspace, "richkAutoCloseItemsFromWorkspace");
            this.richkAutoCloseItemsFromWorkspace.Name = "richkAutoCloseItemsFromWorkspace";
            this.richkAutoCloseItemsFromWorkspace.ValueChecked = "1";
            this.richkAutoCloseItemsFromWorkspace.ValueUnchecked = "0";
            // 
            // rpiEnableFileEditing
            // 
            resources.ApplyResources(this.rpiEnableFileEditing, "rpiEnableFileEditing");
            this.rpiEnableFileEditing.Name = "rpiEnableFileEditing";
            this.rpiEnableFileEditing.Click += new System.EventHandler(this.rpiEnableFileEditing_Click);
            // 
            // rpiAutoCloseItems
            // 
            resources.ApplyResources(this.rpiAutoCloseItems, "rpiAutoCloseItems");
            this.rpiAutoCloseItems.Name = "rpiAutoCloseItems";
            this.rpiAutoCloseItems.ValueChecked = "1";
            this.rpiAutoCloseItems.ValueUnchecked = "0";
            // 
            // richkPerserveOriginalMail
            // 
            resources.ApplyResources(this.richkPerserveOriginalMail, "richkPerserveOriginalMail");
            this.richkPerserveOriginalMail.Name = "richkPerserveOriginalMail";
            this.richkPerserveOriginalMail.ValueChecked = "1";
            this.richkPerserveOriginalMail.ValueUnchecked = "0";
            this.richkPerserveOriginalMail.CheckStateChanged += new System.EventHandler(this.richkPerserveOriginalMail_CheckStateChanged);
            // 
            // ribtnOrderResMailTemplate
            // 
            resources.ApplyResources(this.ribtnOrderResMailTemplate, "ribtnOrderResMailTemplate");
            this.ribtnOrderResMailTemplate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ribtnOrderResMailTemplate.Name = "ribtnOrderResMailTemplate";
            this.ribtnOrderResMailTemplate.ReadOnly = true;
            this.ribtnOrderResMailTemplate.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribtnOrderResMailTemplate.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ribtnOrderResMailTemplate_ButtonClick);
            // 
            // rpichkBlockDuplicateDocNum
            // 
            this.rpichkBlockDuplicateDocNum.AllowGrayed = true;
            resources.ApplyResources(this.rpichkBlockDuplicateDocNum, "rpichkBlockDuplicateDocNum");
            this.rpichkBlockDuplicateDocNum.Name = "rpichkBlockDuplicateDocNum";
            this.rpichkBlockDuplicateDocNum.ValueChecked = "1";
            this.rpichkBlockDuplicateDocNum.ValueGrayed = "2";
            this.rpichkBlockDuplicateDocNum.ValueUnchecked = "0";
            // 
            // richkWfMandatoryForLnkDoc
            // 
            resources.ApplyResources(this.richkWfMandatoryForLnkDoc, "richkWfMandatoryForLnkDoc");
            this.richkWfMandatoryForLnkDoc.Name = "richkWfMandatoryForLnkDoc";
            this.richkWfMandatoryForLnkDoc.ValueChecked = "1";
            this.richkWfMandatoryForLnkDoc.ValueUnchecked = "0";
            // 
            // richkValidateCustomPropertyOnRuleClosure
            // 
            resources.ApplyResources(this.richkValidateCustomPropertyOnRuleClosure, "richkValidateCustomPropertyOnRuleClosure");
            this.richkValidateCustomPropertyOnRuleClosure.Name = "richkValidateCustomPropertyOnRuleClosure";
            this.richkValidateCustomPropertyOnRuleClosure.ValueChecked = "1";
            this.richkValidateCustomPropertyOnRuleClosure.ValueUnchecked = "0";
            // 
            // richkAuto_Attach_RefDoc_Latest_Rev
            // 
            resources.ApplyResources(this.richkAuto_Attach_RefDoc_Latest_Rev, "richkAuto_Attach_RefDoc_Latest_Rev");
            this.richkAuto_Attach_RefDoc_Latest_Rev.Name = "richkAuto_Attach_RefDoc_Latest_Rev";
            this.richkAuto_Attach_RefDoc_Latest_Rev.ValueChecked = "1";
            this.richkAuto_Attach_RefDoc_Latest_Rev.ValueUnchecked = "0";
            // 
            // rpiHyperUpdateTasklinkeadProperties
            // 
            resources.ApplyResources(this.rpiHyperUpdateTasklinkeadProperties, "rpiHyperUpdateTasklinkeadProperties");
            this.rpiHyperUpdateTasklinkeadProperties.Name = "rpiHyperUpdateTasklinkeadProperties";
            this.rpiHyperUpdateTasklinkeadProperties.Click += new System.EventHandler(this.rpiHyperUpdateTasklinkedProperties_Click);
            // 
            // rpItemTurnoffSpecter
            // 
            resources.ApplyResources(this.rpItemTurnoffSpecter, "rpItemTurnoffSpecter");
            this.rpItemTurnoffSpecter.Name = "rpItemTurnoffSpecter";
            this.rpItemTurnoffSpecter.ValueChecked = "1";
            this.rpItemTurnoffSpecter.ValueUnchecked = "0";
            // 
            // rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS
            // 
            resources.ApplyResources(this.rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS, "rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS");
            this.rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS.Name = "rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS";
            this.rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS.ValueChecked = "1";
            this.rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS.ValueUnchecked = "0";
            // 
            // ricInitiatesWF
            // 
            resources.ApplyResources(this.ricInitiatesWF, "ricInitiatesWF");
            this.ricInitiatesWF.Name = "ricInitiatesWF";
            this.ricInitiatesWF.ValueChecked = "1";
            this.ricInitiatesWF.ValueUnchecked = "0";
            this.ricInitiatesWF.CheckStateChanged += new System.EventHandler(this.ricInitiatesWF_CheckStateChanged);
            // 
            // ricInheritCustomOnReply
            // 
            resources.ApplyResources(this.ricInheritCustomOnReply, "ricInheritCustomOnReply");
            this.ricInheritCustomOnReply.Name = "ricInheritCustomOnReply";
            this.ricInheritCustomOnReply.ValueChecked = "1";
            this.ricInheritCustomOnReply.ValueUnchecked = "0";
            this.ricInheritCustomOnReply.CheckStateChanged += new System.EventHandler(this.ricInheritCustomOnReply_CheckStateChanged);
            // 
            // tlcDefaultProperties
            // 
            this.tlcDefaultProperties.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.tlcDefaultProperties_GetActiveObjectInfo);
            // 
            // ricInitiatesRevisionOverriden
            // 
            resources.ApplyResources(this.ricInitiatesRevisionOverriden, "ricInitiatesRevisionOverriden");
            this.ricInitiatesRevisionOverriden.Name = "ricInitiatesRevisionOverriden";
            this.ricInitiatesRevisionOverriden.ValueChecked = "1";
            this.ricInitiatesRevisionOverriden.ValueUnchecked = "0";
            this.ricInitiatesRevisionOverriden.CheckStateChanged += new System.EventHandler(this.ricInitiatesRevisionOverriden_CheckStateChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.Name = "frmDefaultProperties";
            this.Load += new System.EventHandler(this.frmDefaultProperties_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmDefaultProperties_KeyPress);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDefaultProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDefaultProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlResourePool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAddAsReleased)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnApprovalReqCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnRevisionSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnWorkflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboCharacterUpdationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboDistributionOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboSpecterDisposition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefGenKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefGenKeyCorres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDocOrgCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAppStatusCodeMap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefSheetSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkTransmittalNeeded)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkNotifyRefDocChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richCorrespondance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboCorrespondanceOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpibtnBOMRevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpibtnBOMUsage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBaseQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riIncrementBy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpibtnPartRevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkDesinDriven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkConfigurable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkApprovalReqd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkWFReqApp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkCirRefReqd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnUOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnPartWorkflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnPartType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riPartLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlNotificationResourePool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rchkSecurity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riDefaultAltNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtIncomingMailID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtOutgoingMailID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkChangeDocNumtemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefNumberingTemp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkDocForScheduling)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPartNumberTmpl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkChangePNT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAddAsDocTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDefDocGenKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkDeleteMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAutoFetchMails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtPartDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtPartLongDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricStartWF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAppCodeMandatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkSecureGenealogy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riBomTypeNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricboBomType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAssembly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnProjectType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnProjDocRevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnProjectNumTemplt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkProjCanChangeNumLogic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAssemblyDriven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtProjectDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlNumberingOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnDocumentGenealogy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlDocumentGenealogy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkdocProjMandatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkReceiptDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkEnableFileEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkIncrementRevNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkProjUseAutoNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riHandleVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCommnChkoutPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEnableCommnCkoutPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiReplyCorresGenealogy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsReplyWithOrgFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsAutoLinkTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDefTaskGeno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAutoTskLinkBasedOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnProjectRevSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkLineItemMandatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkProjApprvlMandatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ritxtHandleVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rIHLEAgeingDaySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicmbFileName_Struct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEnableCommonCopyOutPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCommonCopyOutPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkInrevTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riChkFasttrackRevise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAutoTskLink)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiTransmittalDistributionOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDefaultExplorerView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkTskNameEqlDocDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repiDefClientComntGeneology)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAutoLinkDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpibtnDefXrefGen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkUsrRevHistry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpAddResFirstStage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkEnableDrive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDisttrinutionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCorreSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCorrsNoOnSend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnTaskNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpDocAccessOnTransmittalRelease)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlTaskNotification)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlAdvancedFileMatchingOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiRestrictDocAccessToTransRelVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicboStampToBePutOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSkipFirstStage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIneritCPtoRefDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rihlDefaultRefDocGenelogy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiFooterPrintDocDet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiWrenchcorrMailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCanInheritRefDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkSendOnlyUsersInSameOrigin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChkUseEmailIDForExternalMailSending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkCanViewAutoDraftToAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkFetchMailAutomatically)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkPhysicalFileMandatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiFileStructOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnWorkflowRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAutoCloseItemsFromWorkspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiEnableFileEditing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiAutoCloseItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkPerserveOriginalMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribtnOrderResMailTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpichkBlockDuplicateDocNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkWfMandatoryForLnkDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkValidateCustomPropertyOnRuleClosure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkAuto_Attach_RefDoc_Latest_Rev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiHyperUpdateTasklinkeadProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpItemTurnoffSpecter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricInitiatesWF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricInheritCustomOnReply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ricInitiatesRevisionOverriden)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
