/*
 * Loads, edits and saves a module's default properties for a genealogy level or for one object,
 * held as rows of oDsDefaultProperties.Tables[0] with FIELD_NAME, SELECTED_ID, COLUMN_VALUE and
 * IS_LINK. EditorOf maps each FIELD_NAME to a shared repository editor. ShowingEditor writes the
 * row handle into the Tag of lookup buttons, and the button handlers read it back to find the row
 * they fill. Check boxes and lists post their editor at once, which marks the row Modified.
 * SaveDefaultProperties turns Modified rows into UPDATE statements, adds inherit, extend and
 * same-level-code statements when asked, then reloads the values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Shared;

namespace LevelManager
{
    public partial class frmDefaultProperties : System.Windows.Forms.Form
    {
        #region Load

        /// <summary>
        /// Lists the module's properties (those of a level, or of one object), locks the editors the
        /// user may not change and fills in the stored values.
        /// </summary>
        private void HandleLoad()
        {
            // Any step that throws skips the steps after it; the error is logged and shown, and
            // the page keeps whatever was loaded so far.
            try
            {
                // The second argument picks the object's property set (OBJ) or the level's (LVL),
                // according to whether ObjectID is an object level.
                AddProperties((int)eObject, LevelTools.IsObjectLevel(ObjectID) ? "OBJ" : "LVL");
                // The display settings lock the editors for non-administrators first; the stored
                // values then unlock what they allow (a numbering template, correspondence on).
                PopulateDisplaySettings();
                // A failed read of the stored document-level row throws out of LoadValues into the
                // catch below, so GetCorrespondence is then skipped.
                LoadValues();
                // Whether correspondence may change depends on the level's children; for a
                // non-administrator it stays locked anyway.
                if (IsAdminUser && eObject == Enumerators.Objects.Docs && !LevelTools.IsObjectLevel(ObjectID))
                    GetCorrespondence();
            }
            catch (Exception ex)
            {
                // The inner try keeps a failure of the log itself from hiding the message below.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "HandleLoad", this.Name, "LevelManager");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Reads the stored values into the property rows.
        /// </summary>
        private void LoadValues()
        {
            GetDefaultPropertyData();
            // A document level keeps its distribution list, shown by its code, and the transmittal
            // category of its access restriction.
            DataSet oDsStored = null;
            string sErrMsg = string.Empty;
            // The short-circuit runs the read only for a document level; elsewhere oDsStored stays
            // null and nothing is thrown. The left join keeps the DP_LEVEL_DOC row when no
            // distribution list matches, with DIST_LIST_CODE null.
            if (eObject == Enumerators.Objects.Docs && !LevelTools.IsObjectLevel(ObjectID) && oTools.GetData(oTools.Native, new string[] { "SELECT L.DIST_LIST_CODE," +
                " D.DOC_ACCESS_ON_TRANSMITTAL_RELEASE, D.RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER FROM DP_LEVEL_DOC D LEFT JOIN DISTRIBUTION_LIST_MSTR L" +
                " ON L.DIST_LIST_ID = D.DIST_LIST_ID WHERE D.GENO_KEY = @p0" }, new object[] { GenealogyID }, ref oDsStored, ref sErrMsg) != 1)
                throw new Exception(sErrMsg);
            // Null when nothing was read or the level has no DP_LEVEL_DOC row; the two field
            // branches below then leave their rows as loaded.
            DataRow oStored = oDsStored != null && oDsStored.Tables[0].Rows.Count > 0 ? oDsStored.Tables[0].Rows[0] : null;
            foreach (DataRow oRow in oDsDefaultProperties.Tables[0].Rows)
            {
                // GetStatus takes a value only from a row whose SELECTED_ID is set, lookups or not.
                if (oRow["SELECTED_ID"] == DBNull.Value)
                    oRow["SELECTED_ID"] = string.Empty;
                // A link shows a text to click; what it opens keeps its own data.
                if (oRow["IS_LINK"].ToString() == "1")
                    oRow["COLUMN_VALUE"] = "Click here";
                // The id shown comes from iDistListId and the code from the stored row;
                // SaveDefaultProperties also writes iDistListId for this field, so the two agree.
                if (oRow["FIELD_NAME"].ToString() == "DIST_LIST_ID" && oStored != null && oStored["DIST_LIST_CODE"] != DBNull.Value)
                {
                    oRow["SELECTED_ID"] = iDistListId.ToString();
                    oRow["COLUMN_VALUE"] = oStored["DIST_LIST_CODE"].ToString();
                }
                if (oRow["FIELD_NAME"].ToString() == "DOC_ACCESS_ON_TRANSMITTAL_RELEASE" && oStored != null && oStored["DOC_ACCESS_ON_TRANSMITTAL_RELEASE"] != DBNull.Value)
                {
                    // SELECTED_ID keeps the stored access value as text, which
                    // SaveDefaultProperties turns back into a number with ConvertToInt.
                    oRow["SELECTED_ID"] = oStored["DOC_ACCESS_ON_TRANSMITTAL_RELEASE"].ToString();
                    // The restriction flag goes through ConvertToInt because it may be null; the
                    // access value was tested for DBNull just above, so Convert.ToInt32 takes it
                    // directly.
                    oRow["COLUMN_VALUE"] = TransmittalAccessText(oTools.ConvertToInt(oStored["RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER"].ToString()),
                        Convert.ToInt32(oStored["DOC_ACCESS_ON_TRANSMITTAL_RELEASE"]));
                }
            }
        }

        /// <summary>
        /// The correspondence sources offered for CORR_SOURCE.
        /// </summary>
        private void AddItemsTorpiComboBox()
        {
            // The Count check keeps repeated calls from adding the names twice. The items are the
            // enum's names, so CORR_SOURCE's COLUMN_VALUE holds a name, which
            // rpiCorreSource_SelectedIndexChanged compares with Outlook's.
            if (rpiCorreSource.Items.Count == 0)
                rpiCorreSource.Items.AddRange(Enum.GetNames(typeof(Shared.NucleusEnumerators.Correspondence.CorrespondenceSource)));
        }

        /// <summary>
        /// The "based on" options of automatic task linking apply only while linking is on.
        /// </summary>
        private void FillTaskLinkOptions()
        {
            // The AUTO_TSK_LINK row is looked up by FIELD_NAME; with no such row the option stays
            // locked.
            DataRow[] oAutoLink = oDsDefaultProperties.Tables[0].Select("FIELD_NAME = 'AUTO_TSK_LINK'");
            // Editable only for an administrator whose auto-link value is set and not 0: e.g. "1"
            // unlocks, while "" or "0" locks. rpiIsAutoLinkTask_CheckStateChanged applies the same
            // test on a change, without the administrator check.
            rpiAutoTskLinkBasedOn.ReadOnly = !IsAdminUser || oAutoLink.Length == 0 || oAutoLink[0]["COLUMN_VALUE"].ToString() == string.Empty
                || oAutoLink[0]["COLUMN_VALUE"].ToString() == "0";
        }

        /// <summary>
        /// The choices of FOOTER_PRINT_DOC_DETAILS: whether the document details are printed in the
        /// footer.
        /// </summary>
        private void LoadCharDetails()
        {
            // The item values are the strings "0" and "1"; image index -1 shows no image.
            if (rpiFooterPrintDocDet.Items.Count == 0)
                rpiFooterPrintDocDet.Items.AddRange(new ImageComboBoxItem[] { new ImageComboBoxItem("No", "0", -1), new ImageComboBoxItem("Yes", "1", -1) });
        }

        #endregion Load

        #region Editors

        /// <summary>
        /// The editor of a property of this module.
        /// </summary>
        private RepositoryItem EditorOf(string sFieldName)
        {
            // A null result leaves the Value column's own editor in CustomRowCellEdit and sets no
            // button tags in ShowingEditor. Each returned editor is shared by every row mapped to
            // it, so setting ReadOnly on one, as the handlers below do, affects all of those rows.
            switch (sFieldName)
            {
                // The same field gets the revision-series picker of its module: part, BOM,
                // project, or the document one for every other module.
                case "REVISION_SERIES_ID":
                    if (eObject == Enumerators.Objects.Part)
                        return rpibtnPartRevSeries;
                    if (eObject == Enumerators.Objects.Bom)
                        return rpibtnBOMRevSeries;
                    return eObject == Enumerators.Objects.Project ? (RepositoryItem)ribtnProjDocRevSeries : ribtnRevisionSeries;
                // Parts have their own workflow-team editor; all other modules share
                // ribtnWorkflow.
                case "WORK_FLOW_TEAM_ID": return eObject == Enumerators.Objects.Part ? ribtnPartWorkflow : ribtnWorkflow;
                case "CAN_CHANGE_NUM_LOGIC":
                    if (eObject == Enumerators.Objects.Part)
                        return richkChangePNT;
                    return eObject == Enumerators.Objects.Project ? richkProjCanChangeNumLogic : richkChangeDocNumtemplate;
                // ritxtHandleVersion_KeyPress limits its key presses to digits.
                case "NUMBER_OF_VERSIONS": return ritxtHandleVersion;
                case "APR_REQ_CODE": return ribtnApprovalReqCode;
                case "DOC_ORIGIN_CODE": return ribtnDocOrgCode;
                // ribtnDocOrgCode_ButtonClick makes this read-only unless the chosen origin is 1.
                case "RECEIPT_DETAILS": return richkReceiptDetails;
                case "PROJ_MANDATORY": return richkdocProjMandatory;
                case "USER_REV_HISTORY": return richkUsrRevHistry;
                case "CHAR_UPDATION_MODE": return riicboCharacterUpdationMode;
                case "SPECTER_DISPOSITION": return riicboSpecterDisposition;
                case "DISTRIBUTION_OPTION": return riicboDistributionOption;
                case "RESTRICT_DOC_NO_DUPLICATION": return rpichkBlockDuplicateDocNum;
                case "SHEET_SIZE_ID": return ribtnDefSheetSize;
                case "DOC_NUM_TMPL_ID": return ribtnDefNumberingTemp;
                case "NUMBERING_OPTIONS": return rihlNumberingOptions;
                case "WORK_FLOW_TEAM_ID_REVISION": return ribtnWorkflowRevision;
                case "ADD_AS_RELEASED": return richkAddAsReleased;
                case "START_WORKFLOW": return ricStartWF;
                case "INITIATE_WF_AFTER_DOC_ADD": return ricInitiatesWF;
                case "ALLOW_USER_REVISION_OVERRIDEN": return ricInitiatesRevisionOverriden;
                case "SEC_GENO_WF_RES": return richkSecureGenealogy;
                case "IS_MANDATORY_APP_S_CODE": return richkAppCodeMandatory;
                case "FILE_UPLOAD_MANDATORY_FOR_APPROVE": return richkPhysicalFileMandatory;
                // Turning this on opens the choice of attachment types through
                // rpAddResFirstStage_CheckStateChanged.
                case "ADD_AS_FIRST_STAGE_RES": return rpAddResFirstStage;
                case "SKIP_FIRST_STAGE": return rpiSkipFirstStage;
                case "RESOURSE_POOL": return rihlResourePool;
                case "NOTIFICATION_RESOURSE_POOL": return rihlNotificationResourePool;
                case "APP_STATUS_CODE_MAP": return rihlAppStatusCodeMap;
                case "ENABLE_FILE_EDIT": return richkEnableFileEdit;
                case "FILE_EDITING_OPTIONS": return rpiEnableFileEditing;
                case "ENABLE_COMMN_CHKOUT_PATH": return rpiEnableCommnCkoutPath;
                case "COMMN_CHKOUT_PATH": return rpiCommnChkoutPath;
                case "ENABLE_COMMN_COPYOUT_PATH": return rpiEnableCommonCopyOutPath;
                case "COMMN_COPYOUT_PATH": return rpiCommonCopyOutPath;
                case "FILE_NAME_STRUCTURE": return rpiFileStructOption;
                case "FILENAME_STRUCT": return riicmbFileName_Struct;
                case "EXPLORER_DEFAULT_VIEW_FILE_ID": return rpiDefaultExplorerView;
                // rpiChkEnableDrive_EditValueChanging refuses to turn this on when no drive letter
                // is configured.
                case "ENABLE_WRENCH_DRIVE": return rpiChkEnableDrive;
                case "AGEING_DAYS": return rIHLEAgeingDaySettings;
                case "TRANSMITTAL_NEEDED": return richkTransmittalNeeded;
                case "FILE_MODIFY_MAIL_TO_REF_DOC_USERS": return richkNotifyRefDocChange;
                case "RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER": return rpiRestrictDocAccessToTransRelVersion;
                // Its SELECTED_ID is what SaveDefaultProperties saves, as a number.
                case "DOC_ACCESS_ON_TRANSMITTAL_RELEASE": return rpDocAccessOnTransmittalRelease;
                // Whatever this editor writes, the save takes this field's value from iDistListId.
                case "DIST_LIST_ID": return rpiDisttrinutionList;
                case "TRANSMITTAL_DISTRIBUTION_OPTION": return rpiTransmittalDistributionOption;
                // Its changes lock or unlock the mail account editors in
                // richCorrespondance_CheckStateChanged, and richCorrespondance_EditValueChanging
                // refuses them while it is read-only.
                case "GENO_CORRES": return richCorrespondance;
                case "CORRESPONDENCE_TYPE": return riicboCorrespondanceOption;
                // AddItemsTorpiComboBox fills it with CorrespondenceSource names.
                case "CORR_SOURCE": return rpiCorreSource;
                case "INHERIT_CUSTOM_PROPERTY_ON_REPLY": return ricInheritCustomOnReply;
                case "REPLY_WITH_ORG_FILE": return rpiIsReplyWithOrgFile;
                case "CORRES_REPLY_GENO": return rpiReplyCorresGenealogy;
                case "CORR_MAIL_TEMPLATE_ID": return rpiWrenchcorrMailTemplate;
                case "DEF_GENO_KEY_CORRES": return ribtnDefGenKeyCorres;
                case "DEF_GENO_KEY_COMMENT": return repiDefClientComntGeneology;
                case "DEF_GENO_KEY_SQUAD_CHECK_COMMENT": return ribtnDefGenKey;
                case "DEF_GENO_KEY_REFERENCE": return rihlDefaultRefDocGenelogy;
                case "DEFAULT_XREF_GENEALOGY": return rpibtnDefXrefGen;
                // IN_MAIL_ID and OUT_MAIL_ID are checked on save when changed, and are locked
                // while correspondence is off.
                case "IN_MAIL_ID": return ritxtIncomingMailID;
                case "OUT_MAIL_ID": return ritxtOutgoingMailID;
                case "PASSWORD": return ritxtPassword;
                case "DELETE_MAILS": return richkDeleteMails;
                case "AUTO_FETCH_MAILS": return richkAutoFetchMails;
                case "FETCH_MAIL_AS_WORK_IN_PROGRESS": return richkFetchMailAutomatically;
                case "RESTRICT_CORRES_TO_SAME_ORGIN": return rpiChkSendOnlyUsersInSameOrigin;
                case "USE_GENO_EMAIL_ID_FOR_EXT_MAILS": return rpiChkUseEmailIDForExternalMailSending;
                case "PRESERVE_ORIGINAL_MAIL": return richkPerserveOriginalMail;
                // AUTO_TSK_LINK's value locks or unlocks the DEF_TSK_GENO and
                // AUTO_TSK_LINK_BASED_ON editors.
                case "AUTO_TSK_LINK": return rpiAutoTskLink;
                case "AUTO_TSK_LINK_BASED_ON": return rpiAutoTskLinkBasedOn;
                case "DEF_TSK_GENO": return rpiDefTaskGeno;
                case "DOC_DESCRIPTION_EQUALS_TASK_NAME": return rpiChkTskNameEqlDocDesc;
                case "FAST_TRACK_REVISABLE": return riChkFasttrackRevise;
                case "CAN_INHERIT_REFDOC": return rpiCanInheritRefDoc;
                case "AUTO_UPDATE_LATEST_REF_DOC": return richkAuto_Attach_RefDoc_Latest_Rev;
                case "INHERIT_PARENT_OBJECT_CUSTOM_VALUES": return rpiIneritCPtoRefDoc;
                case "FOOTER_PRINT_DOC_DETAILS": return rpiFooterPrintDocDet;
                case "CAN_VIEW_AUTO_DRAFT_TO_ALL": return richkCanViewAutoDraftToAll;
                case "FORCE_CLOSE_CC_STAGE_EXIT": return rpiAutoCloseItems;
                case "AUTO_SPECTER_REQUIRED": return rpItemTurnoffSpecter;
                case "CAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS": return rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS;
                case "IS_DOCUMENT_TASK": return richkAddAsDocTask;
                case "AUTO_LINK_DOC": return rpiAutoLinkDoc;
                case "WF_MANDATORY_FOR_LINKED_DOC": return richkWfMandatoryForLnkDoc;
                case "VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE": return richkValidateCustomPropertyOnRuleClosure;
                case "DEF_DOC_GENO_KEY": return ribtnDefDocGenKey;
                case "DOC_NO_REQ_SCHE": return richkDocForScheduling;
                case "TASK_NOTIFICATION": return rihlTaskNotification;
                case "UPDATE_LINKED_DOC_PROPERTIES": return rpiHyperUpdateTasklinkeadProperties;
                case "PART_TYPE_ID": return ribtnPartType;
                case "UOM_CODE": return ribtnUOM;
                case "PART_DESC": return ritxtPartDesc;
                case "PART_LONG_DESC": return ritxtPartLongDesc;
                case "PART_LENGTH": return riPartLength;
                case "IS_DESIGN_DRIVEN": return richkDesinDriven;
                case "IS_ASSEMBLY_DRIVEN": return richkAssemblyDriven;
                case "IS_ASSEMBLY": return richkAssembly;
                case "IS_CONFIGURABLE": return richkConfigurable;
                case "IS_CIR_REF_REQD": return richkCirRefReqd;
                case "IS_APPROVAL_REQD": return richkApprovalReqd;
                case "IS_WF_REQD": return richkWFReqApp;
                case "PART_NUM_TMPL_ID": return rpiPartNumberTmpl;
                case "DEFAULT_DOC_GENO_KEY": return ribtnDocumentGenealogy;
                case "DOCUMENT_GENEALOGY": return rihlDocumentGenealogy;
                case "BOM_USAGE_ID": return rpibtnBOMUsage;
                case "BASE_QUANTITY": return riBaseQty;
                // ITEM_START_BY and ITEM_INCR_BY share riIncrementBy, so any setting of that
                // editor holds for both rows.
                case "ITEM_START_BY": return riIncrementBy;
                case "ITEM_INCR_BY": return riIncrementBy;
                case "DEF_ALT_NO_BOM_DIS": return riDefaultAltNo;
                case "BOM_TYPE": return ricboBomType;
                case "BOM_TYPE_NO": return riBomTypeNumber;
                case "PROJECT_TYPE_ID": return ribtnProjectType;
                case "ORDER_NAME": return ritxtProjectDesc;
                case "USE_AUTO_NUM": return richkProjUseAutoNum;
                case "PROJECT_NUM_TMPL_ID": return ribtnProjectNumTemplt;
                case "PROJECT_REVISION_SERIES_ID": return ribtnProjectRevSeries;
                case "IS_RELEASE_MANDATORY": return richkProjApprvlMandatory;
                case "IS_LINE_ITEM_MANDATORY": return richkLineItemMandatory;
                case "ORDER_RESOURCE_MAIL_TEMPLATE_ID": return ribtnOrderResMailTemplate;
                case "ADVANCED_FILE_MATCHING_OPTION": return rihlAdvancedFileMatchingOption;
                default: return null;
            }
        }

        /// <summary>
        /// Each property row of the Value column gets its own editor.
        /// </summary>
        private void CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Other columns keep their editors; only the Value column varies by property.
            if (e.Column != gridColumnValue)
                return;
            DataRow oRow = gridViewDefaultProperties.GetDataRow(e.RowHandle);
            // GetDataRow gives null for a handle that has no data row, such as a group row; that
            // row keeps the column's editor.
            RepositoryItem oEditor = oRow == null ? null : EditorOf(oRow["FIELD_NAME"].ToString());
            if (oEditor != null)
                e.RepositoryItem = oEditor;
        }

        private void gridViewDefaultProperties_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The decision is taken for the focused row, the one whose editor is about to open.
            DataRow oRow = gridViewDefaultProperties.GetDataRow(gridViewDefaultProperties.FocusedRowHandle);
            if (oRow == null)
                return;
            // A non-administrator changes no value of a level; the links still open, since their
            // dialogs show what the user may see.
            if (!IsAdminUser && !LevelTools.IsObjectLevel(ObjectID) && oRow["IS_LINK"].ToString() != "1")
            {
                e.Cancel = true;
                return;
            }
            // The lookups find the row they serve through the Tag of their buttons.
            RepositoryItemButtonEdit oEditor = EditorOf(oRow["FIELD_NAME"].ToString()) as RepositoryItemButtonEdit;
            // Only button editors get the tag. It is rewritten each time an editor opens, because
            // one repository item serves many rows and the tag must name the row being edited; the
            // handlers parse it back with int.Parse.
            if (oEditor != null)
                foreach (EditorButton oButton in oEditor.Buttons)
                    oButton.Tag = gridViewDefaultProperties.FocusedRowHandle.ToString();
        }

        /// <summary>
        /// Posts the open editor, so that the row holds the value just chosen, and returns the row.
        /// </summary>
        private DataRow PostFocusedRow()
        {
            GridView oView = (GridView)gridControlDefaultProperties.FocusedView;
            // PostEditor copies the value being edited into the data row. This marks the row
            // Modified for SaveDefaultProperties and lets the caller read COLUMN_VALUE at once.
            oView.PostEditor();
            oView.RefreshData();
            // The row of the first selected handle, or null when the view has no rows.
            return oView.RowCount > 0 ? oView.GetDataRow(oView.GetSelectedRows()[0]) : null;
        }

        /// <summary>
        /// Lets the user choose a genealogy of eGenealogy for the row oRowHandle (a button's Tag) when
        /// it is the property sFieldName.
        /// </summary>
        private void PickGenealogy(object oRowHandle, string sFieldName, Enumerators.Objects eGenealogy)
        {
            try
            {
                // oRowHandle is the handle as text, from a button Tag or the focused handle,
                // parsed back to an int.
                DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(oRowHandle.ToString()));
                // The FIELD_NAME check keeps a handler from filling a row that holds a different
                // property.
                if (!oRow["FIELD_NAME"].ToString().Equals(sFieldName))
                    return;
                int iGenoKey = 0;
                DataTable oDtGenealogy = new DataTable();
                string sErrMsg = string.Empty;
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // A negative result is an error, 1 is a choice and any other value is a cancel,
                // which changes nothing.
                int iResult = oSearch.Get_Genealogy(eGenealogy, ref iGenoKey, ref oDtGenealogy, ref sErrMsg, false);
                if (iResult < 0)
                    throw new Exception(sErrMsg);
                if (iResult != 1)
                    return;
                oRow["SELECTED_ID"] = iGenoKey;
                // The text is the GENEALOGY_STRING of the chosen key in the returned table; if
                // that key is missing, [0] throws and the catch below reports it.
                oRow["COLUMN_VALUE"] = oDtGenealogy.Select("GENO_KEY=" + iGenoKey)[0]["GENEALOGY_STRING"].ToString();
                // Writing the two columns marks the row Modified, which SaveDefaultProperties
                // needs in order to save it; the refresh shows the new text.
                gridControlDefaultProperties.RefreshDataSource();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "PickGenealogy", this.Name, "LevelManager");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Lets the user choose a row of a master for the row of the button when it is the property
        /// sFieldName: sIdColumn becomes its SELECTED_ID and sTextColumn its COLUMN_VALUE.
        /// </summary>
        private DataRow PickFromList(ButtonPressedEventArgs e, string sFieldName, string sCaption, string sSql, string sIdColumn, string sTextColumn)
        {
            try
            {
                // Tag holds the handle that ShowingEditor wrote; a null or non-numeric tag throws
                // into the catch below.
                DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));
                if (!oRow["FIELD_NAME"].ToString().Equals(sFieldName))
                    return null;
                DataSet oDs = null;
                string sErrMsg = string.Empty;
                // The current SELECTED_ID is passed as the starting choice, and "column:caption"
                // names the column shown, e.g. "DESCR:Document origin" for the origin list.
                int iResult = Search.frmPickList.Pick(ref oTools, sCaption, sSql, null, sIdColumn, oRow["SELECTED_ID"], ref oDs, ref sErrMsg, sTextColumn + ":" + sCaption);
                if (iResult < 0)
                    throw new Exception(sErrMsg);
                if (iResult != 1)
                    return null;
                // Both values are trimmed, so blanks around the master's values reach neither
                // SELECTED_ID nor the origin test in the caller.
                oRow["SELECTED_ID"] = oDs.Tables[0].Rows[0][sIdColumn].ToString().Trim();
                oRow["COLUMN_VALUE"] = oDs.Tables[0].Rows[0][sTextColumn].ToString().Trim();
                gridControlDefaultProperties.RefreshDataSource();
                // The row is returned so a caller can react to the choice; null stands for another
                // property, a cancel or an error.
                return oRow;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "PickFromList", this.Name, "LevelManager");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        private void ribtnDefGenKey_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Each genealogy handler names its own property and the kind of genealogy to search:
            // document genealogies for most, task genealogies for DEF_TSK_GENO.
            PickGenealogy(e.Button.Tag, "DEF_GENO_KEY_SQUAD_CHECK_COMMENT", Enumerators.Objects.Document);
        }

        private void ribtnDefGenKey_Click(object sender, EventArgs e)
        {
            // The genealogy is chosen with the button; a click in the read-only text does nothing.
        }

        private void rpiReplyCorresGenealogy_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            PickGenealogy(e.Button.Tag, "CORRES_REPLY_GENO", Enumerators.Objects.Document);
        }

        private void rpiReplyCorresGenealogy_Click(object sender, EventArgs e)
        {
            // The genealogy is chosen with the button; a click in the text does nothing.
        }

        private void rpiDefTaskGeno_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            PickGenealogy(e.Button.Tag, "DEF_TSK_GENO", Enumerators.Objects.Task);
        }

        private void repiDefClientComntGeneology_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            PickGenealogy(e.Button.Tag, "DEF_GENO_KEY_COMMENT", Enumerators.Objects.Document);
        }

        private void rpibtnDefXrefGen_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            PickGenealogy(e.Button.Tag, "DEFAULT_XREF_GENEALOGY", Enumerators.Objects.Document);
        }

        private void rpibtnDefXrefGen_Click(object sender, EventArgs e)
        {
            // The genealogy is chosen with the button; a click in the text does nothing.
        }

        private void rihlDefaultRefDocGenelogy_Click(object sender, EventArgs e)
        {
            // This click handler has no button to carry a tag, so it passes the focused row
            // handle.
            PickGenealogy(gridViewDefaultProperties.FocusedRowHandle, "DEF_GENO_KEY_REFERENCE", Enumerators.Objects.Document);
        }

        private void ribtnDocOrgCode_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // A cancel or error returns null and leaves richkReceiptDetails as it was; the test
            // compares the trimmed id as text, so only exactly "1" unlocks it.
            DataRow oRow = PickFromList(e, "DOC_ORIGIN_CODE", "Document origin", "*, SELECT ID, DESCR FROM DOC_ORG_MSTR ORDER BY ID", "ID", "DESCR");
            // Receipt details are kept only for received documents (origin 1).
            if (oRow != null)
                richkReceiptDetails.ReadOnly = oRow["SELECTED_ID"].ToString() != "1";
        }

        private void ribtnDefSheetSize_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            PickFromList(e, "SHEET_SIZE_ID", "Sheet size", "*, SELECT SHT_SIZE, SHT_DESC FROM DOC_SIZE_MSTR ORDER BY SHT_SIZE", "SHT_SIZE", "SHT_DESC");
        }

        private void rpiWrenchcorrMailTemplate_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            PickFromList(e, "CORR_MAIL_TEMPLATE_ID", "Mail template", "*, SELECT TRANS_MAIL_TMPL_ID, CODE FROM TRANS_MAIL_TMPL_MSTR ORDER BY CODE", "TRANS_MAIL_TMPL_ID", "CODE");
        }

        private void ribtnOrderResMailTemplate_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The same template list fills two properties; the FIELD_NAME argument decides which
            // row may take it.
            PickFromList(e, "ORDER_RESOURCE_MAIL_TEMPLATE_ID", "Mail template", "*, SELECT TRANS_MAIL_TMPL_ID, CODE FROM TRANS_MAIL_TMPL_MSTR ORDER BY CODE", "TRANS_MAIL_TMPL_ID", "CODE");
        }

        private void ribtnWorkflowRevision_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // Finds its row through the button tag, as PickFromList does, but searches
                // workflow teams in place of a pick list.
                DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));
                if (!oRow["FIELD_NAME"].ToString().Equals("WORK_FLOW_TEAM_ID_REVISION"))
                    return;
                DataSet oDs = new DataSet();
                bool bIsCorrespondence = false;
                string sErrMsg = string.Empty;
                Workflow.CommonSearch oWF = new Workflow.CommonSearch(ref oTools);
                // The current team id is the starting choice; a result below 1, cancel or error
                // alike, returns without a message.
                if (oWF.Get_WFTeam(ref oDs, ref bIsCorrespondence, ref sErrMsg, oTools.ConvertToInt(oRow["SELECTED_ID"].ToString())) < 1)
                    return;
                // As in PickFromList, the id and the name go to SELECTED_ID and COLUMN_VALUE, here
                // untrimmed.
                oRow["SELECTED_ID"] = oDs.Tables[0].Rows[0]["WF_TEAM_ID"].ToString();
                oRow["COLUMN_VALUE"] = oDs.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                gridControlDefaultProperties.RefreshDataSource();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ribtnWorkflowRevision_ButtonClick", this.Name, "LevelManager");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ritxtHandleVersion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The number of versions takes digits only.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;
        }

        private void frmDefaultProperties_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The form previews the keys, but they belong to the grid's editors.
        }

        #endregion Editors

        #region Check boxes and lists

        private void richkTransmittalNeeded_CheckStateChanged(object sender, EventArgs e)
        {
            // Posted at once, so the row holds the new check state and is marked Modified before
            // saving.
            PostFocusedRow();
        }

        private void richkNotifyRefDocChange_CheckStateChanged(object sender, EventArgs e)
        {
            PostFocusedRow();
        }

        private void rpiCorrsNoOnSend_CheckStateChanged(object sender, EventArgs e)
        {
            PostFocusedRow();
        }

        private void rpiIneritCPtoRefDoc_CheckStateChanged(object sender, EventArgs e)
        {
            PostFocusedRow();
        }

        private void richkPerserveOriginalMail_CheckStateChanged(object sender, EventArgs e)
        {
            PostFocusedRow();
        }

        /// <summary>
        /// Posts the focused row's editor and returns its value as a number, or iCurrent when no
        /// row is focused.
        /// </summary>
        private int PostedValue(int iCurrent)
        {
            DataRow oRow = PostFocusedRow();
            // For example, a checked box posting "1" gives 1; with no row, the caller's field
            // keeps its current value.
            return oRow == null ? iCurrent : oTools.ConvertToInt(oRow["COLUMN_VALUE"].ToString());
        }

        private void rpiAutoTskLinkBasedOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list choice is posted at once, like the check boxes.
            PostFocusedRow();
        }

        private void rpiAutoTskLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            PostFocusedRow();
        }

        private void rpiEnableCommnCkoutPath_CheckStateChanged(object sender, EventArgs e)
        {
            // iEnable mirrors the posted check state of ENABLE_COMMN_CHKOUT_PATH.
            iEnable = PostedValue(iEnable);
        }

        private void rpiEnableCommonCopyOutPath_CheckStateChanged(object sender, EventArgs e)
        {
            iCopyOutEnable = PostedValue(iCopyOutEnable);
        }

        private void rpAddResFirstStage_CheckStateChanged(object sender, EventArgs e)
        {
            DataRow oRow = PostFocusedRow();
            // iAddResFirstStage is updated only when a row was posted.
            if (oRow != null)
                iAddResFirstStage = oTools.ConvertToInt(oRow["COLUMN_VALUE"].ToString());
            // Resources added to the first stage get attachments of the document types chosen here.
            if (oRow != null && iAddResFirstStage == 1)
                ShowAttachmentTypes();
        }

        private void rpiSkipFirstStage_CheckStateChanged(object sender, EventArgs e)
        {
            // iSkipFirstStage mirrors SKIP_FIRST_STAGE; the PostedValue handlers below do the same
            // for their own fields.
            iSkipFirstStage = PostedValue(iSkipFirstStage);
        }

        private void rpiRestrictDocAccessToTransRelVersion_CheckStateChanged(object sender, EventArgs e)
        {
            iRestrictDocAccessToTransRelVer = PostedValue(iRestrictDocAccessToTransRelVer);
        }

        private void rpiDefaultExplorerView_SelectedValueChanged(object sender, EventArgs e)
        {
            // iNewGenViews takes the posted default explorer view as a number.
            iNewGenViews = PostedValue(iNewGenViews);
        }

        /// <summary>
        /// Correspondence on opens the mail account and the correspondence options, off locks them.
        /// </summary>
        private void richCorrespondance_CheckStateChanged(object sender, EventArgs e)
        {
            DataRow oRow = PostFocusedRow();
            // The posted value decides; with no row nothing changes.
            if (oRow == null)
                return;
            iIsCorrespondanceUpdatedValue = oTools.ConvertToInt(oRow["COLUMN_VALUE"].ToString());
            // Any value other than 1, such as 0 or an empty value, locks the five mail editors.
            bool bLocked = iIsCorrespondanceUpdatedValue != 1;
            ritxtIncomingMailID.ReadOnly = bLocked;
            ritxtOutgoingMailID.ReadOnly = bLocked;
            ritxtPassword.ReadOnly = bLocked;
            richkDeleteMails.ReadOnly = bLocked;
            richkAutoFetchMails.ReadOnly = bLocked;
            // GetCorrespondence runs on every change, after the editors are set.
            GetCorrespondence();
        }

        private void richCorrespondance_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // A level with values below it keeps its correspondence setting.
            e.Cancel = richCorrespondance.ReadOnly;
        }

        /// <summary>
        /// Only with Outlook as the source do the Outlook options apply.
        /// </summary>
        private void rpiCorreSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow oRow = PostFocusedRow();
            if (oRow == null)
                return;
            // Set on any change of the source, whatever the new value.
            bChangedCorrSource = true;
            // COLUMN_VALUE holds an enum name from AddItemsTorpiComboBox, compared as text with
            // Outlook's name.
            bool bOutlook = oRow["COLUMN_VALUE"].ToString() == Shared.NucleusEnumerators.Correspondence.CorrespondenceSource.Outlook.ToString();
            // Any other source locks the four Outlook options without clearing their values.
            rpiCorrsNoOnSend.ReadOnly = !bOutlook;
            rpiChkSendOnlyUsersInSameOrigin.ReadOnly = !bOutlook;
            rpiChkUseEmailIDForExternalMailSending.ReadOnly = !bOutlook;
            richkPerserveOriginalMail.ReadOnly = !bOutlook;
        }

        /// <summary>
        /// The default task genealogy and the "based on" option apply only while automatic task
        /// linking is on.
        /// </summary>
        private void rpiIsAutoLinkTask_CheckStateChanged(object sender, EventArgs e)
        {
            DataRow oRow = PostFocusedRow();
            if (oRow == null)
                return;
            // Off when the value is empty or 0: e.g. "1" unlocks the genealogy and the option,
            // while "0" locks them.
            bool bOff = oRow["COLUMN_VALUE"].ToString() == string.Empty || oRow["COLUMN_VALUE"].ToString() == "0";
            rpiDefTaskGeno.ReadOnly = bOff;
            // The button is disabled too, so the task genealogy picker cannot be opened while
            // linking is off.
            rpiDefTaskGeno.Buttons[0].Enabled = !bOff;
            rpiAutoTskLinkBasedOn.ReadOnly = bOff;
        }

        private void rpiAutoTskLink_SelectedValueChanged(object sender, EventArgs e)
        {
            // A new choice in the auto-link list applies the same locking as a change of the
            // check.
            rpiIsAutoLinkTask_CheckStateChanged(sender, e);
        }

        /// <summary>
        /// The drive can be enabled only where the server has a drive letter.
        /// </summary>
        private void rpiChkEnableDrive_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Only turning the drive on is checked; turning it off is always allowed.
            if (Convert.ToString(e.NewValue) == "1" && !IsDriveConfigured_InControlPanel)
            {
                MessageBox.Show("No drive letter is configured for the server.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Cancelling keeps the old value in the row.
                e.Cancel = true;
            }
        }

        #endregion Check boxes and lists

        #region Links

        private void rihlAppStatusCodeMap_Click(object sender, EventArgs e)
        {
            // These links only tell the user that the setting is made in the web; nothing is read
            // or written.
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void rpiTransmittalDistributionOption_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void rihlAdvancedFileMatchingOption_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void rpiEnableFileEditing_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The notifications are sent by the notification service, which is set up in the web.
        /// </summary>
        private void ShowNotificationPool()
        {
            // The button and the link of TASK_NOTIFICATION both end here.
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ribtnTaskNotification_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ShowNotificationPool();
        }

        private void rihlTaskNotification_Click(object sender, EventArgs e)
        {
            ShowNotificationPool();
        }

        private void rIHLEAgeingDaySettings_Click(object sender, EventArgs e)
        {
            // Shows the three ageing-day fields as they stand; the link changes none of them.
            MessageBox.Show("Ageing days: high " + iAgeingDays_High + ", medium " + iAgeingDays_Medium + ", low " + iAgeingDays_Low + ".",
                oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Lets the user choose the properties that Inherit from parent or Extend to children takes.
        /// </summary>
        private void lnkInheritExtendSelectively_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // SaveDefaultProperties uses the selection only with inherit or extend, so without
                // either box it would have nothing to act on.
                if (!chkInheritParentDeflt.Checked && !chkExtendtochildDeflt.Checked)
                {
                    MessageBox.Show("Check Inherit from parent or Extend to children first.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Link rows and hidden rows are left out, and the rest are sorted by section.
                // ToTable copies them, so the choice cannot touch the grid's rows, and it keeps
                // FIELD_NAME, by which SaveDefaultProperties matches the selection.
                DataTable oDtProperties = new DataView(oDsDefaultProperties.Tables[0], "IS_VISIBLE <> 0 AND IS_LINK <> 1", "SECTION", DataViewRowState.CurrentRows).ToTable();
                using (Search.frmPickList oPick = new Search.frmPickList(ref oTools))
                {
                    // When both boxes are ticked, the title and IsInheritSelected follow Inherit.
                    oPick.Text = chkInheritParentDeflt.Checked ? "Properties to inherit from the parent" : "Properties to extend to the children";
                    oPick.MultiSelect = true;
                    // The two arguments name the columns shown, as column:caption.
                    oPick.ShowList(oDtProperties, "SECTION:Section", "PROPERTY_NAME:Property");
                    // A cancel keeps any earlier selection.
                    if (oPick.ShowDialog() != DialogResult.OK)
                        return;
                    // Kept until a later selection replaces it or a successful save clears it.
                    SelectedPropsDataSet_To_InheritExtend = oPick.SelectedRows;
                    IsInheritSelected = chkInheritParentDeflt.Checked;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "lnkInheritExtendSelectively_LinkClicked", this.Name, "LevelManager");
                }
                catch
                {
                }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion Links

        #region Save

        /// <summary>
        /// Saves the properties the user changed, as GetStatus writes them, into the level's
        /// DP_LEVEL_* row (or the object's DP_OBJECT_* row). As the check boxes ask, the level first
        /// takes its parent's properties (inherit), the changes also go to every level of the module
        /// with this level code, and the levels below then take this level's properties (extend);
        /// selected properties only after Inherit/extend selectively. A user who is not an
        /// administrator changes no level, a root has no parent to inherit from and a mail ID must
        /// be well formed: these are refused with sErrMsg. Returns 1, or -1 with sErrMsg.
        /// </summary>
        public int SaveDefaultProperties(ref string sErrMsg)
        {
            try
            {
                // With no property rows loaded there is nothing to save, which counts as success.
                if (oDsDefaultProperties == null || oDsDefaultProperties.Tables.Count == 0)
                    return 1;
                // Posts an editor that is still open, so its value and Modified state reach the
                // row before the loop.
                gridViewDefaultProperties.PostEditor();
                // An object saves to the DP_OBJECT_* table by object ID and never inherits or
                // extends.
                bool bObject = LevelTools.IsObjectLevel(ObjectID);
                List<string> oColumns = new List<string>();
                List<string> oChanges = new List<string>();
                foreach (DataRow oRow in oDsDefaultProperties.Tables[0].Rows)
                {
                    string sField = oRow["FIELD_NAME"].ToString();
                    // The distribution list is saved from iDistListId and the transmittal access
                    // from its SELECTED_ID as a number; every other field comes from GetStatus.
                    // The status goes into the SET clause as it stands, so it has to be a valid
                    // SQL value.
                    string sStatus = sField == "DIST_LIST_ID" ? iDistListId.ToString() : sField == "DOC_ACCESS_ON_TRANSMITTAL_RELEASE"
                        ? oTools.ConvertToInt(oRow["SELECTED_ID"].ToString()).ToString() : GetStatus(sField);
                    // A field with no status is neither saved nor inherited or extended; a second
                    // row of the same field is skipped.
                    if (sStatus == string.Empty || oColumns.Contains(sField))
                        continue;
                    // oColumns gets every field with a status, changed or not, for inherit and
                    // extend; oChanges below gets only Modified rows. E.g. 12 fields with a
                    // status, 2 of them edited, give 12 columns and 2 changes.
                    oColumns.Add(sField);
                    // Unchanged rows still count for inherit and extend, which copy whole columns
                    // whether or not they were edited.
                    if (oRow.RowState != DataRowState.Modified)
                        continue;
                    // The mail IDs are checked only when changed. The first bad one stops the save
                    // before any statement runs, with sErrMsg as ValidateEmailID leaves it.
                    if ((sField == "IN_MAIL_ID" || sField == "OUT_MAIL_ID") && ValidateEmailID(oRow["COLUMN_VALUE"].ToString(), sField, ref sErrMsg) != (int)Constants.FunctionReturn.SUCCESS)
                        return -1;
                    oChanges.Add(sField + " = " + sStatus);
                }
                // After a selective choice, inherit and extend cover only the selected fields; the
                // direct changes in oChanges are saved all the same.
                if (SelectedPropsDataSet_To_InheritExtend != null && SelectedPropsDataSet_To_InheritExtend.Tables.Count > 0)
                    oColumns = oColumns.FindAll(s => SelectedPropsDataSet_To_InheritExtend.Tables[0].Select("FIELD_NAME = '" + s + "'").Length > 0);
                // Inherit and extend apply to a level only, and need at least one column.
                bool bInherit = !bObject && chkInheritParentDeflt.Checked && oColumns.Count > 0;
                bool bExtend = !bObject && chkExtendtochildDeflt.Checked && oColumns.Count > 0;
                // With nothing changed and nothing to inherit or extend, this returns success
                // before the administrator test.
                if (!bInherit && !bExtend && oChanges.Count == 0)
                    return 1;
                // Objects skip this test; only changes to a level need an administrator.
                if (!bObject && !IsAdminUser)
                {
                    sErrMsg = "You are not permitted to update level properties, Please contact your administrator";
                    return -1;
                }
                // The parent is checked before any statement is built, so a root refuses the whole
                // save, direct changes included.
                if (bInherit)
                {
                    DataSet oDsParent = null;
                    if (oTools.GetData(oTools.Native, new string[] { "SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY = @p0" }, new object[] { GenealogyID }, ref oDsParent, ref sErrMsg) != 1)
                        return -1;
                    // No row or a null PARENT_GENO_KEY means a root.
                    if (oDsParent.Tables[0].Rows.Count == 0 || oDsParent.Tables[0].Rows[0][0] == DBNull.Value)
                    {
                        sErrMsg = "The root of the list of values has no parent to inherit from.";
                        return -1;
                    }
                }

                // DefaultPropertiesTable throws for a module that has no table, which ends the
                // save in the catch.
                string sTable = DefaultPropertiesTable(bObject);
                // The key column: GENO_KEY for a level, PART_ID for a part object and IDOC_ID for
                // any other object.
                string sKey = !bObject ? "GENO_KEY" : eObject == Enumerators.Objects.Part ? "PART_ID" : "IDOC_ID";
                List<string> oSql = new List<string>();
                // Inherit runs first and sets each column to the parent's value, so the user's own
                // changes in the next statements override the inherited values of the fields they
                // touch.
                if (bInherit)
                    oSql.Add("UPDATE " + sTable + " SET " + string.Join(", ", oColumns.ConvertAll(s => s + " = (SELECT P." + s + " FROM " + sTable +
                        " P INNER JOIN GENEALOGY G ON G.PARENT_GENO_KEY = P.GENO_KEY WHERE G.GENO_KEY = @p0)")) + " WHERE GENO_KEY = @p0");
                if (oChanges.Count > 0)
                {
                    // An object may have no row yet; without this insert, the update below would
                    // change nothing.
                    if (bObject)
                        oSql.Add("INSERT INTO " + sTable + " (" + sKey + ") SELECT @p0 WHERE NOT EXISTS (SELECT 1 FROM " + sTable + " WHERE " + sKey + " = @p0)");
                    // E.g. two changes give "SET F1 = s1, F2 = s2" for this key only.
                    oSql.Add("UPDATE " + sTable + " SET " + string.Join(", ", oChanges) + " WHERE " + sKey + " = @p0");
                    // The join on OBJECT and LEVEL_CODE also takes in this level itself, whose row
                    // then gets the same values again.
                    if (!bObject && chkApplyDefault.Checked)
                        oSql.Add("UPDATE " + sTable + " SET " + string.Join(", ", oChanges) + " WHERE GENO_KEY IN (SELECT G.GENO_KEY FROM GENEALOGY G" +
                            " INNER JOIN GENEALOGY L ON L.OBJECT = G.OBJECT AND L.LEVEL_CODE = G.LEVEL_CODE WHERE L.GENO_KEY = @p0)");
                }
                // The recursive CTE BELOW gathers every descendant at any depth. Each column takes
                // this level's value, read after the updates above, so the children get what was
                // just saved.
                if (bExtend)
                    oSql.Add("WITH BELOW AS (SELECT GENO_KEY FROM GENEALOGY WHERE PARENT_GENO_KEY = @p0 UNION ALL SELECT G.GENO_KEY FROM GENEALOGY G" +
                        " INNER JOIN BELOW B ON G.PARENT_GENO_KEY = B.GENO_KEY) UPDATE " + sTable + " SET " +
                        string.Join(", ", oColumns.ConvertAll(s => s + " = (SELECT S." + s + " FROM " + sTable + " S WHERE S.GENO_KEY = @p0)")) +
                        " WHERE GENO_KEY IN (SELECT GENO_KEY FROM BELOW)");

                // Every statement takes one parameter, @p0: the object ID for an object, the
                // genealogy key for a level.
                object[][] oParameters = new object[oSql.Count][];
                for (int i = 0; i < oSql.Count; i++)
                    oParameters[i] = new object[] { bObject ? ObjectID : GenealogyID };
                // All statements go in one ExecuteSQL call; on failure sErrMsg is left as
                // ExecuteSQL sets it.
                if (oTools.ExecuteSQL(oTools.Native, oSql.ToArray(), oParameters, ref sErrMsg) != 1)
                    return -1;

                // The page now shows what is stored, inherited values included.
                LoadValues();
                // LoadValues itself writes into the rows, so AcceptChanges must follow it; the
                // rows are then Unchanged, and a second save with no edits writes nothing.
                oDsDefaultProperties.AcceptChanges();
                gridControlDefaultProperties.RefreshDataSource();
                // The boxes and the selection are cleared so that the next save does not repeat
                // the inherit or extend.
                chkInheritParentDeflt.Checked = false;
                chkExtendtochildDeflt.Checked = false;
                SelectedPropsDataSet_To_InheritExtend = null;
                IsPropertiesSaveSuccess = true;
                iReturn = 1;
                iMakeCacheDirty = 1;
                new LevelTools(ref oTools).MakeCacheDirty();
                return 1;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "SaveDefaultProperties", this.Name, "LevelManager");
                }
                catch
                {
                }
                // Any exception, from the grid, a conversion or DefaultPropertiesTable, ends in -1
                // with its message.
                sErrMsg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// The table that keeps the module's default properties of a level, or of one object.
        /// </summary>
        private string DefaultPropertiesTable(bool bObject)
        {
            // Only documents and parts keep object rows; Task, Bom and Project ignore bObject and
            // always give their level table.
            switch (eObject)
            {
                case Enumerators.Objects.Docs: return bObject ? "DP_OBJECT_DOC" : "DP_LEVEL_DOC";
                case Enumerators.Objects.Task: return "DP_LEVEL_TASK";
                case Enumerators.Objects.Part: return bObject ? "DP_OBJECT_PART" : "DP_LEVEL_PART";
                case Enumerators.Objects.Bom: return "DP_LEVEL_BOM";
                case Enumerators.Objects.Project: return "DP_LEVEL_PROJECT";
                // Any other module throws, which SaveDefaultProperties turns into -1.
                default: throw new Exception("No default properties are kept for " + eObject + ".");
            }
        }

        #endregion Save
    }
}
