/*
 * Configures the default-properties grid and the controls around it. One column loop first locks
 * every column, then selected columns are reopened. Each value editor is made editable only for
 * admin users. The apply-default checkbox gets the level code appended to its caption, and the
 * inherit link is enabled according to the user's rights. Any exception is shown to the user as a
 * warning rather than thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using Utilities;
using WSecurity;
using WBizLogics;
using Search;
using Shared;
using RevisionManagement;
using NumberGenerator;
using FileManager;
using Workflow;
using System.Data.SqlClient;
using WMsg;

namespace LevelManager
{
    public partial class frmDefaultProperties : System.Windows.Forms.Form
    {
        #region Populate Display Settings

        private void PopulateDisplaySettings()
        {
            try
            {
                // Setting the display properties of the columns for Default properties view
                foreach (GridColumn gridCol in gridViewDefaultProperties.Columns)
                {
                    gridCol.OptionsColumn.AllowEdit = false;
                    gridCol.OptionsColumn.AllowFocus = false;
                    gridCol.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;

                    gridCol.OptionsColumn.AllowIncrementalSearch = false;
                    gridCol.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
                    gridCol.OptionsColumn.AllowMove = false;
                    gridCol.OptionsColumn.AllowSize = true;
                    gridCol.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
                    gridCol.OptionsColumn.FixedWidth = false;
                    gridCol.OptionsColumn.ReadOnly = true;
                    gridCol.OptionsColumn.ShowInCustomizationForm = false;
                    gridCol.OptionsFilter.AllowAutoFilter = false;
                    gridCol.OptionsFilter.AllowFilter = false;
                    gridCol.OptionsFilter.ImmediateUpdateAutoFilter = false;
                }

                #region Property Field Properties
                // Only the Property column gets the auto-filter row and filtering back, with the
                // filter applied as the user types.
                gridColumnProperty.OptionsFilter.AllowAutoFilter = true;
                gridColumnProperty.OptionsFilter.AllowFilter = true;
                gridColumnProperty.OptionsFilter.ImmediateUpdateAutoFilter = true;
                #endregion

                #region Value Field Properties
                // The Value column is the one column the user can focus and edit; all other
                // columns stay locked by the loop above.
                gridColumnValue.OptionsColumn.AllowEdit = true;
                gridColumnValue.OptionsColumn.AllowFocus = true;
                gridColumnValue.OptionsColumn.ReadOnly = false;
                gridColumnValue.OptionsColumn.ShowInCustomizationForm = false;

                #endregion

                #region FieldName Field Properties
                // A VisibleIndex of -1 hides the column from the grid while it stays in the view's
                // column collection, so its data is still bound to each row.
                gridColumnFieldName.VisibleIndex = -1;
                #endregion

                gridColumnSelectedID.VisibleIndex = -1;

                // At levels that are not object levels, each repository editor's lock depends on
                // admin rights. Button editors have their first button enabled by IsAdminUser, and
                // other editors get ReadOnly set to its negation, so non-admins can view values
                // but not change them.
                if (!LevelTools.IsObjectLevel(ObjectID))
                {
                    ribtnApprovalReqCode.Buttons[0].Enabled = IsAdminUser;
                    ribtnRevisionSeries.Buttons[0].Enabled = IsAdminUser;
                    ribtnWorkflow.Buttons[0].Enabled = IsAdminUser;
                    ribtnTaskNotification.Buttons[0].Enabled = IsAdminUser;

                    richkAddAsReleased.ReadOnly = !IsAdminUser;
                    rpiRestrictDocAccessToTransRelVersion.ReadOnly = !IsAdminUser;
                    riicboCharacterUpdationMode.ReadOnly = !IsAdminUser;
                    riicboDistributionOption.ReadOnly = !IsAdminUser;
                    riicboSpecterDisposition.ReadOnly = !IsAdminUser;
                    richkAddAsDocTask.ReadOnly = !IsAdminUser;
                    richkWfMandatoryForLnkDoc.ReadOnly = !IsAdminUser;
                    ribtnDefDocGenKey.Buttons[0].Enabled = IsAdminUser;
                    ribtnDefSheetSize.Buttons[0].Enabled = IsAdminUser;
                    ribtnDefGenKey.Buttons[0].Enabled = IsAdminUser;
                    ribtnDocOrgCode.Buttons[0].Enabled = IsAdminUser;

                    richCorrespondance.ReadOnly = !IsAdminUser;
                    riicboCorrespondanceOption.ReadOnly = !IsAdminUser;
                    rpiReplyCorresGenealogy.ReadOnly = !IsAdminUser;
                    rpiReplyCorresGenealogy.Buttons[0].Enabled = IsAdminUser;
                    rpiIsReplyWithOrgFile.ReadOnly = !IsAdminUser;
                    rpiWrenchcorrMailTemplate.ReadOnly = !IsAdminUser;
                    rpiWrenchcorrMailTemplate.Buttons[0].Enabled = IsAdminUser;
                    rpiDefTaskGeno.ReadOnly = !IsAdminUser;
                    rpiDefTaskGeno.Buttons[0].Enabled = IsAdminUser;
                    rpiAutoTskLink.ReadOnly = !IsAdminUser;
                    rpiAutoTskLinkBasedOn.ReadOnly = !IsAdminUser;

                    ribtnUOM.Buttons[0].Enabled = IsAdminUser;

                    richkApprovalReqd.ReadOnly = !IsAdminUser;
                    richkDesinDriven.ReadOnly = !IsAdminUser;
                    richkConfigurable.ReadOnly = !IsAdminUser;
                    rpibtnPartRevSeries.Buttons[0].Enabled = IsAdminUser;

                    ribtnPartType.Buttons[0].Enabled = IsAdminUser;

                    rpDocAccessOnTransmittalRelease.Buttons[0].Enabled = IsAdminUser;

                    ribtnPartWorkflow.Buttons[0].Enabled = IsAdminUser;
                    rpiPartNumberTmpl.Buttons[0].Enabled = IsAdminUser;
                    richkChangePNT.ReadOnly = !IsAdminUser;

                    rpibtnBOMUsage.Buttons[0].Enabled = IsAdminUser;
                    rpibtnBOMRevSeries.Buttons[0].Enabled = IsAdminUser;
                    riBaseQty.ReadOnly = !IsAdminUser;
                    riIncrementBy.ReadOnly = !IsAdminUser;

                    riDefaultAltNo.ReadOnly = !IsAdminUser;
                    // This checkbox editor is read-only for every user, admin or not.
                    richkChangeDocNumtemplate.ReadOnly = true;
                    ribtnDefNumberingTemp.Buttons[0].Enabled = IsAdminUser;
                    richkDocForScheduling.ReadOnly = !IsAdminUser;
                    ricStartWF.ReadOnly = !IsAdminUser;
                    ricInitiatesWF.ReadOnly = !IsAdminUser;
                    ricInheritCustomOnReply.ReadOnly = !IsAdminUser;
                    ricInitiatesRevisionOverriden.ReadOnly = !IsAdminUser;

                    riBomTypeNumber.ReadOnly = !IsAdminUser;
                    ricboBomType.ReadOnly = !IsAdminUser;

                    ribtnProjectType.Buttons[0].Enabled = IsAdminUser;
                    ribtnProjDocRevSeries.Buttons[0].Enabled = IsAdminUser;
                    ribtnProjectRevSeries.Buttons[0].Enabled = IsAdminUser;
                    ribtnProjectNumTemplt.Buttons[0].Enabled = IsAdminUser;
                    ribtnOrderResMailTemplate.Buttons[0].Enabled = IsAdminUser;
                    richkProjCanChangeNumLogic.ReadOnly = IsAdminUser;
                    richkReceiptDetails.ReadOnly = !IsAdminUser;
                    richkEnableFileEdit.ReadOnly = !IsAdminUser;
                    richkIncrementRevNo.ReadOnly = !IsAdminUser;

                    ritxtHandleVersion.ReadOnly = !IsAdminUser;

                    rpiCommnChkoutPath.ReadOnly = !IsAdminUser;
                    richkProjApprvlMandatory.ReadOnly = !IsAdminUser;
                    // Like the document-number-template checkbox, this editor is read-only
                    // whatever IsAdminUser holds.
                    richkLineItemMandatory.ReadOnly = true;
                    rpiEnableCommnCkoutPath.ReadOnly = !IsAdminUser;
                    rpiEnableCommonCopyOutPath.ReadOnly = !IsAdminUser;
                    rpiCommonCopyOutPath.ReadOnly = !IsAdminUser;
                    riChkFasttrackRevise.ReadOnly = !IsAdminUser;
                    rpiChkTskNameEqlDocDesc.ReadOnly = !IsAdminUser;
                    rpiChkEnableDrive.ReadOnly = !IsAdminUser;
                    // This runs after the first button of the same editor was enabled above, so
                    // the editor ends up read-only for every user while that button's state still
                    // follows IsAdminUser.
                    rpDocAccessOnTransmittalRelease.ReadOnly = true;
                    rpiIneritCPtoRefDoc.ReadOnly = !IsAdminUser;
                    rpiFooterPrintDocDet.ReadOnly = !IsAdminUser;
                    richkCanViewAutoDraftToAll.ReadOnly = !IsAdminUser;
                    richkFetchMailAutomatically.ReadOnly = !IsAdminUser;
                    richkPhysicalFileMandatory.ReadOnly = !IsAdminUser;
                    richkPerserveOriginalMail.ReadOnly = !IsAdminUser;
                    rpItemTurnoffSpecter.ReadOnly = !IsAdminUser;
                    rpItemchkCAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS.ReadOnly = !IsAdminUser;
                }
                else
                {
                    // At object levels the inherit/extend link is hidden; its Enabled state is
                    // still set below.
                    lnkInheritExtendSelectively.Visible = false;
                }

                // Hooks the view's per-cell editor choice, so each row's Value cell can use its
                // own repository editor instead of one editor for the whole column.
                gridViewDefaultProperties.CustomRowCellEdit += new CustomRowCellEditEventHandler(CustomRowCellEdit);

                // The apply-default checkbox is used only when no entity is selected or the object
                // is a job; for any other object it is hidden.
                if (eObject == Shared.Enumerators.Objects.NoEntitySelected || eObject == Shared.Enumerators.Objects.Job)
                {
                    // AutoSize lets the checkbox widen to fit the level code appended to its
                    // caption.
                    chkApplyDefault.AutoSize = true;
                    chkApplyDefault.Visible = !LevelTools.IsObjectLevel(ObjectID);
                    // This guard checks whether the caption already ends with the quoted level
                    // code or with a truncated "...'" tail, so the code is not appended twice when
                    // this method runs again.
                    if (!(chkApplyDefault.Text.EndsWith(LevelCode + "'") || chkApplyDefault.Text.EndsWith("...'")))
                    {
                        String sCheckBoxText = chkApplyDefault.Text;
                        sCheckBoxText += (" '" + LevelCode + "'");
                        // Worked example: a 30-character caption plus a 50-character level code
                        // gives 30 + 2 + 50 + 1 = 83 characters, which exceeds 74. The code is
                        // then cut to its first 36 characters followed by "...'", giving 30 + 2 +
                        // 36 + 4 = 72 characters.
                        if (sCheckBoxText.Length > 74)//Max size upto 74 Chars
                        {
                            // Math.Min keeps Substring in range when the level code is shorter
                            // than 36 characters.
                            sCheckBoxText = chkApplyDefault.Text + " '" + LevelCode.Substring(0, Math.Min(36, LevelCode.Length)) + "...'";
                        }
                        chkApplyDefault.Text = sCheckBoxText;
                    }
                }
                else
                {
                    chkApplyDefault.Visible = false;
                }
                // Admins can always use the inherit/extend link. The next check widens access only
                // when no entity is selected, where the object's creator may use it too.
                lnkInheritExtendSelectively.Enabled = IsAdminUser;
                if (eObject == Shared.Enumerators.Objects.NoEntitySelected && !IsAdminUser)
                    lnkInheritExtendSelectively.Enabled = IsObjectCreator;

            }
            catch (Exception ex)
            {
                // Settings applied before the failure stay in place; the caller gets no exception
                // and no return value showing the error.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion Populate Display Settings
    }
}
