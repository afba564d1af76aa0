using System;
using System.Data;
using System.Windows.Forms;

namespace LevelManager
{
    public partial class frmDefaultProperties : System.Windows.Forms.Form
    {
        #region Sub-dialogs

        /// <summary>
        /// The resource pool of the document level (or object); the dialog saves it itself.
        /// </summary>
        private void ShowResourcePool()
        {
            try
            {
                using (frmDefaultPropertiesResourcePool oPool = new frmDefaultPropertiesResourcePool(ref oTools))
                {
                    oPool.IsAdminUser = IsAdminUser;
                    oPool.ApplyToAll = chkApplyDefault.Checked;
                    oPool.ObjectID = ObjectID;
                    oPool.GenealogyID = GenealogyID;
                    oPool.eObject = eObject;
                    oPool.LevelCode = LevelCode;
                    oPool.ObjectName = ObjectName;
                    oPool.Genealogy = Genealogy;
                    oPool.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ShowResourcePool", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rihlResourePool_Click(object sender, EventArgs e)
        {
            ShowResourcePool();
        }

        /// <summary>
        /// The common check-out ("") or copy-out ("CopyOut") folders of the level. The dialog saves
        /// them itself, with the level's enable flag as it stands on this page.
        /// </summary>
        private void ShowPathConfiguration(string sPurpose, int iEnablePath)
        {
            try
            {
                using (frmCommonChkoutPathConfiguration oPaths = new frmCommonChkoutPathConfiguration(ref oTools))
                {
                    oPaths.GenealogyID = GenealogyID;
                    oPaths.sPurpose = sPurpose;
                    oPaths.iEnableCommonCheckout = iEnablePath;
                    oPaths.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ShowPathConfiguration", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rpiCommnChkoutPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ShowPathConfiguration(string.Empty, iEnable);
        }

        private void rpiCommnChkoutPath_Click(object sender, EventArgs e)
        {
            ShowPathConfiguration(string.Empty, iEnable);
        }

        private void rpiCommonCopyOutPath_Click(object sender, EventArgs e)
        {
            ShowPathConfiguration("CopyOut", iCopyOutEnable);
        }

        /// <summary>
        /// The level's default distribution list: the chosen list goes into the row (its code shown,
        /// its id in SELECTED_ID) and into iDistListId. Cancel leaves both as they were.
        /// </summary>
        private void rpiDisttrinutionList_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow oRow = PostFocusedRow();
                if (oRow == null)
                    return;
                using (frmSelectDistributionList oLists = new frmSelectDistributionList(ref oTools))
                {
                    oLists.ShowDialog(this);
                    if (oLists.SelectedData.Tables.Count == 0 || oLists.SelectedData.Tables[0].Rows.Count == 0)
                        return;
                    DataRow oList = oLists.SelectedData.Tables[0].Rows[0];
                    iDistListId = Convert.ToInt32(oList["DIST_LIST_ID"]);
                    oRow["SELECTED_ID"] = iDistListId.ToString();
                    oRow["COLUMN_VALUE"] = oList["DIST_LIST_CODE"].ToString();
                    gridControlDefaultProperties.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiDisttrinutionList_Click", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Restricts document access until the transmittal release. The restriction is the
        /// RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER row's value; the category is kept in this row's
        /// SELECTED_ID, shown as its value and saved with the sheet. Rows change only when the
        /// dialog changed a value.
        /// </summary>
        private void rpDocAccessOnTransmittalRelease_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                DataRow oRow = PostFocusedRow();
                if (oRow == null)
                    return;
                DataRow[] oRestrict = oDsDefaultProperties.Tables[0].Select("FIELD_NAME = 'RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER'");
                using (frmDocAccessUntilTransRelease oAccess = new frmDocAccessUntilTransRelease(ref oTools))
                {
                    oAccess.iGenoKey = GenealogyID;
                    oAccess.iRestrictDocAccessUntilTransRelease = oRestrict.Length > 0 ? oTools.ConvertToInt(oRestrict[0]["COLUMN_VALUE"].ToString()) : 0;
                    oAccess.iTransmittalType = oTools.ConvertToInt(oRow["SELECTED_ID"].ToString());
                    int iRestrict = oAccess.iRestrictDocAccessUntilTransRelease;
                    int iType = oAccess.iTransmittalType;
                    oAccess.ShowDialog(this);
                    if (oAccess.iRestrictDocAccessUntilTransRelease != iRestrict && oRestrict.Length > 0)
                        oRestrict[0]["COLUMN_VALUE"] = oAccess.iRestrictDocAccessUntilTransRelease.ToString();
                    if (oAccess.iTransmittalType != iType || oAccess.iRestrictDocAccessUntilTransRelease != iRestrict)
                    {
                        oRow["SELECTED_ID"] = oAccess.iTransmittalType.ToString();
                        oRow["COLUMN_VALUE"] = TransmittalAccessText(oAccess.iRestrictDocAccessUntilTransRelease, oAccess.iTransmittalType);
                    }
                    iRestrictDocAccessToTransRelVer = oAccess.iRestrictDocAccessUntilTransRelease;
                    gridControlDefaultProperties.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpDocAccessOnTransmittalRelease_ButtonClick", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The shown value of the transmittal access: the category (0 Any, 1 General, 2 Release,
        /// 3 Final Release) when access is restricted (iRestrict 1), else "Not restricted".
        /// </summary>
        private static string TransmittalAccessText(int iRestrict, int iType)
        {
            return iRestrict == 1 ? new string[] { "Any", "General", "Release", "Final Release" }[iType] : "Not restricted";
        }

        /// <summary>
        /// The file-name structure of the document level: the link opens the list of properties and
        /// separators, the editor's button the earlier property-and-separator grid. Both save it
        /// themselves.
        /// </summary>
        private void rpiFileStructOption_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                using (frmAdvanceFileNameStruct oStructure = new frmAdvanceFileNameStruct(ref oTools, GenealogyID))
                    oStructure.ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiFileStructOption_ButtonClick", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rpiFileStructOption_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmAdvanceFileNameStruct_ManualSelection oStructure = new frmAdvanceFileNameStruct_ManualSelection(ref oTools, GenealogyID))
                    oStructure.ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiFileStructOption_Click", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The property maps a task level passes on to its linked documents; the dialog saves them.
        /// </summary>
        private void rpiHyperUpdateTasklinkedProperties_Click(object sender, EventArgs e)
        {
            try
            {
                using (frmUpdateTaskLevelProperties oTaskProperties = new frmUpdateTaskLevelProperties(ref oTools, GenealogyID, (int)eObject))
                    oTaskProperties.ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiHyperUpdateTasklinkedProperties_Click", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The document types attached when resources are added to the first stage.
        /// </summary>
        private void ShowAttachmentTypes()
        {
            try
            {
                using (frmAttachmentTypes oTypes = new frmAttachmentTypes(ref oTools, GenealogyID))
                    oTypes.ShowDialog(this);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ShowAttachmentTypes", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion Sub-dialogs
    }
}
