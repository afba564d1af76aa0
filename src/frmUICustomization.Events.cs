/*
 * Event handlers and state of the page that customises which properties an object's Add or Details
 * screen shows, with their groups, order and default values, and which view is used. On load, the
 * built-in view IDs and the genealogy string are read and permissions fetched, and
 * LoadCustomization fills the grid for the screen the radio buttons pick, keeping the loaded view
 * in iViewID and oViewChosen. Grid and list handlers edit the rows of oDsCommon in place and raise
 * bIsPropertyEdited, while a change of view raises bEdited. HasChanges combines these flags with
 * the project text and the genealogy check boxes, and ResetChanges marks the current state as
 * saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace LevelManager
{
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        #region Data Members
        /// <summary>
        /// CUSTOMIZE_OBJECT code of each screen: the Add and Details screens of documents, parts and
        /// tasks.
        /// </summary>
        public enum enumCustomizeObj
        {
            eObjAddAttribs = 0,
            eObjDetailsAttribs = 1,
            ePartAttribs = 2,
            ePartDetailAttribs = 3,
            eObjTaskAttribs = 4,
            eObjTaskDetailAttribs = 5
        }

        /// <summary>
        /// The module objects the screens belong to (the numbers of Enumerators.Objects).
        /// </summary>
        public enum enumObjectType
        {
            DOCUMENT = 0,
            TASK = 1,
            PART = 2
        }

        private Tools oTools = null;
        private int iGenoKey = -1;
        private int iObjType = 0;
        /// <summary>
        /// 0 for the level's property sheet; 1 to 6 for the personalisation of a screen's caller.
        /// </summary>
        private int iCalledFrom = 0;
        /// <summary>
        /// CUSTOMIZE_OBJECT code of the screen last loaded, set by LoadCustomization from the
        /// object type and the Details radio button.
        /// </summary>
        private int iCustomizeObj = 0;
        /// <summary>
        /// View last loaded into the grid; the view list handler compares against it to ignore a
        /// value the list reports again.
        /// </summary>
        private int iViewID = 0;
        private int iSourceValue = 0;
        private int iPartView = 0;
        private int iPartBasicID = 0;
        private int iPartPlantRelatedID = 0;
        private int iTaskBasicViewID = 0;
        private int iProjMandatory = 0;
        /// <summary>
        /// Revision series of the level's documents, written by AssignRevisionSeries; 0 when the
        /// level has none.
        /// </summary>
        private int iLCSRevSeriesID = 0;
        private bool bCalledForPersonalize = false;
        private bool bCanManageViews = false;
        private bool bProgressbarVisible = false;
        /// <summary>
        /// Set by any change the page has to save; bIsPropertyEdited only by changes to the fields of
        /// a view.
        /// </summary>
        internal bool bEdited = false;
        internal bool bIsPropertyEdited = false;
        public bool IsAdminUser = false;
        internal string sLevelCode = string.Empty;
        private string sGenoString = string.Empty;
        private string sLocale = string.Empty;
        private string sMessage = string.Empty;
        private string sUICErr = string.Empty;
        private string sbkgrdwrksErr = string.Empty;
        private string sExtRevNo = string.Empty;
        private string sNumDocNo = string.Empty;
        private string sNumClientDocNo = string.Empty;
        private string sNumVenderDocNo = string.Empty;
        /// <summary>
        /// Project text as last loaded or saved; HasChanges compares txtProject with it.
        /// </summary>
        private string sLoadedProjects = string.Empty;
        /// <summary>
        /// Last whole-number value of the view list, separator -1 included, which KeepView selects
        /// again when the list loses its selection; a load with no selection can leave it null.
        /// </summary>
        private object oViewChosen = null;
        private frmUIProgress ofrmUi = null;

        /// <summary>
        /// Data of the screen now shown: table 0 holds the properties (ICHECK, IS_MANDATORY,
        /// GROUP_ID, SL_NO, DEFAULT_VALUE and more), table 2 the groups, and table 4 has the
        /// default view that KeepView watches.
        /// </summary>
        private DataSet oDsCommon = null;
        /// <summary>
        /// Copy of the property rows that EditGroups uses to find a field's own group once the
        /// group it was in is deleted.
        /// </summary>
        private DataSet oDsCommonCopy = null;
        private DataSet oDsCommon_AddDoc = null;
        private DataSet oDsCommon_CustDoc = null;
        private DataSet oDsCommon_AddPart = null;
        private DataSet oDsCommon_PartDetails = null;
        private DataSet oDsCommon_TaskDummy = null;
        private DataSet oDsCommon_TaskDetails = null;
        private DataSet oDsCustom = null;
        private DataSet oDsCustomLov = null;
        private DataSet oDsAttribute = null;
        private DataSet oDsAttributeLOV = null;
        private DataSet oDsSelectedProjects = new DataSet();
        private DataSet oDsSheetSize = null;
        private DataSet oDsDocRevCopy = null;
        private DataSet oDsLcsRevCopy = null;
        private DataSet oDsIncomingBackUp = null;
        private DataSet oDsOutGoingBackUp = null;
        private DataSet oDsMandatoryFields = null;
        private DataSet oDsUpdateFlag = null;
        private DataSet oDsClientUpdateFlag = null;
        private DataSet oDsVenderUpdateFlag = null;
        #endregion

        /// <summary>
        /// The customisation of the screens of genealogy iGenealogyKey of object iObjectType (0
        /// document, 1 task, 2 part).
        /// </summary>
        public frmUICustomization(ref Tools roTools, int iGenealogyKey, int iObjectType)
        {
            InitializeComponent();
            oTools = roTools;
            iGenoKey = iGenealogyKey;
            iObjType = iObjectType;
            ofrmUi = new frmUIProgress();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's components before the base form releases its controls.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// True when the page holds something to save: a view chosen, a field changed, projects or
        /// an inherit, extend or apply-to-all choice.
        /// </summary>
        internal bool HasChanges()
        {
            // Ticked genealogy boxes count as changes on their own. A page loaded and left
            // untouched returns true as soon as Extend to child is ticked, and ResetChanges does
            // not untick the boxes.
            return bEdited || bIsPropertyEdited || txtProject.Text != sLoadedProjects || chkApplyDefault.Checked
                || chkExtendtochildDeflt.Checked || chkInheritParentDeflt.Checked;
        }

        /// <summary>
        /// Marks what the page shows as saved.
        /// </summary>
        internal void ResetChanges()
        {
            // Clearing both flags and recording the project text makes HasChanges false again
            // unless a genealogy box is still ticked.
            bEdited = false;
            bIsPropertyEdited = false;
            sLoadedProjects = txtProject.Text;
        }

        #region Form Events
        private void frmUICustomization_Load(object sender, EventArgs e)
        {
            string sErrMsg = string.Empty;
            DataSet oDs = null;
            try
            {
                // The built-in views of the part and task screens, the part attributes' group and the
                // genealogy string the views take as a default.
                if (oTools.GetData(oTools.Native, new string[] { "*, SELECT (SELECT VIEW_ID FROM OBJECT_GENO_VIEWS WHERE VIEW_NAME = @p0) AS PART_VIEW,"
                    + " (SELECT VIEW_ID FROM OBJECT_GENO_VIEWS WHERE VIEW_NAME = @p1) AS PART_BASIC_VIEW,"
                    + " (SELECT VIEW_ID FROM OBJECT_GENO_VIEWS WHERE VIEW_NAME = @p2) AS TASK_VIEW,"
                    + " (SELECT GROUP_ID FROM OBJECT_GENO_GROUP WHERE GROUP_DESCRIPTION = @p3 AND CUSTOMIZE_GROUP = 2) AS PLANT_GROUP,"
                    + " (SELECT GENEALOGY_STRING FROM GENEALOGY WHERE GENO_KEY = @p4) AS GENEALOGY_STRING" },
                    new object[] { "Part- Default", "Part- Basic", "Task- Default", "Plant Related Data", iGenoKey }, ref oDs, ref sErrMsg) != 1)
                    throw new Exception(sErrMsg);
                // All five values come from the one row of scalar subqueries, so a view or group
                // name that is not found yields a null column rather than no row.
                iPartView = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["PART_VIEW"].ToString());
                iPartBasicID = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["PART_BASIC_VIEW"].ToString());
                iTaskBasicViewID = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["TASK_VIEW"].ToString());
                iPartPlantRelatedID = oTools.ConvertToInt(oDs.Tables[0].Rows[0]["PLANT_GROUP"].ToString());
                sGenoString = oDs.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();

                // Permissions are fetched before the caption and the first load; the caption gets
                // the level code in quotes, so a caption X with level code A1 becomes X 'A1'.
                GenManagePermission(ref sErrMsg);
                chkApplyDefault.Text = chkApplyDefault.Text + " '" + sLevelCode + "'";
                LoadCustomization(0);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "frmUICustomization_Load", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads the screen the radio buttons choose with view iView; 0 loads the view the genealogy
        /// has selected for it.
        /// </summary>
        private void LoadCustomization(int iView)
        {
            // Example: a part with Details ticked gives 3, and a document on Add gives 0. Any
            // object type other than document or part is handled as a task, giving 4 or 5.
            if (iObjType == (int)enumObjectType.DOCUMENT)
                iCustomizeObj = (int)(rbdoc_details.Checked ? enumCustomizeObj.eObjDetailsAttribs : enumCustomizeObj.eObjAddAttribs);
            else if (iObjType == (int)enumObjectType.PART)
                iCustomizeObj = (int)(rbdoc_details.Checked ? enumCustomizeObj.ePartDetailAttribs : enumCustomizeObj.ePartAttribs);
            else
                iCustomizeObj = (int)(rbdoc_details.Checked ? enumCustomizeObj.eObjTaskDetailAttribs : enumCustomizeObj.eObjTaskAttribs);

            // Documents use one loader for both screens; parts and tasks have one loader per
            // screen.
            if (iObjType == (int)enumObjectType.DOCUMENT)
                ShowCustom_Doc_Details_(iGenoKey, iView);
            else if (iObjType == (int)enumObjectType.PART && rbdoc_details.Checked)
                showPartDetailsProperties(iGenoKey, iView);
            else if (iObjType == (int)enumObjectType.PART)
                showPartAddProperties(iGenoKey, iView);
            else if (rbdoc_details.Checked)
                showTaskDetailProperties(iGenoKey, iView);
            else
                showTaskAddProperties(iGenoKey, iView);
            // The freshly loaded fields and projects count as unchanged, but bEdited is left
            // alone, so a view picked in the list stays a pending change after it loads.
            bIsPropertyEdited = false;
            sLoadedProjects = txtProject.Text;
            // iViewID moves only to a whole-number value, so a load without a selected view keeps
            // the previous ID, while oViewChosen may become null.
            if (cboViews.SelectedValue is int)
                iViewID = (int)cboViews.SelectedValue;
            oViewChosen = cboViews.SelectedValue;
            // KeepView is attached only when the screen's data has at least five tables.
            if (oDsCommon != null && oDsCommon.Tables.Count > 4)
                oDsCommon.Tables[4].DefaultView.ListChanged += new System.ComponentModel.ListChangedEventHandler(KeepView);
        }

        /// <summary>
        /// The view list loses its selection when its data set accepts changes (as GetDBChanges
        /// does on Mono); the chosen view is selected again.
        /// </summary>
        private void KeepView(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // All three tests are needed: only a lost selection is restored, only once some view
            // was chosen, and only for events from the list's current source, not from a table
            // left over from an earlier screen.
            if (cboViews.SelectedIndex == -1 && oViewChosen != null && sender == cboViews.DataSource)
                cboViews.SelectedValue = oViewChosen;
        }

        /// <summary>
        /// The other screen (Add or Details) is loaded afresh with the view it has selected.
        /// </summary>
        private void SwitchScreen()
        {
            // Clearing oDsCommon makes the next loader build the screen's data anew. The list
            // handler is detached while the source is cleared, so emptying the list raises no view
            // change and no extra load.
            oDsCommon = null;
            cboViews.SelectedValueChanged -= new EventHandler(cboViews_SelectedValueChanged);
            cboViews.DataSource = null;
            cboViews.SelectedValueChanged += new EventHandler(cboViews_SelectedValueChanged);
            LoadCustomization(0);
        }

        private void rbdoc_Add_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons raise CheckedChanged on a switch; only the newly checked one
            // reloads, so the screen loads once.
            if (rbdoc_Add.Checked)
                SwitchScreen();
        }

        private void rbdoc_details_CheckedChanged(object sender, EventArgs e)
        {
            if (rbdoc_details.Checked)
                SwitchScreen();
        }

        private void cboViews_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The separator row (-1) is no view; saving with it selected is refused.
                // The list also reports its value again when it is refreshed, without a change of view.
                if (cboViews.SelectedValue is int)
                    oViewChosen = cboViews.SelectedValue;
                if (!(cboViews.SelectedValue is int) || (int)cboViews.SelectedValue == iViewID)
                    return;
                // Any real change of view, the separator included, becomes a pending change.
                // Example: with view 12 loaded, picking 15 loads view 15, while picking the
                // separator marks the page edited but keeps view 12's fields.
                bEdited = true;
                if ((int)cboViews.SelectedValue == -1)
                    return;
                LoadCustomization((int)cboViews.SelectedValue);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "cboViews_SelectedValueChanged", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {
        }
        #endregion

        #region Grid Events
        /// <summary>
        /// Gives the default value of the focused property the editor of its kind: custom
        /// characteristics and attributes by their definition, other fields by OBJECT_FIELD_MSTR.DATA_TYPE
        /// (0 text, 1 number, 2 date, 3 list, 4 lookup).
        /// </summary>
        private void gvProperties_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                // A handle with no data row behind it changes nothing.
                DataRow dr = gvProperties.GetDataRow(e.FocusedRowHandle);
                if (dr == null)
                    return;
                DevExpress.XtraGrid.Columns.GridColumn gcValue = gvProperties.Columns["DEFAULT_VALUE"];
                // The value column is first reset to an editable plain text editor with no length
                // limit (MaxLength 0), so the editor of the previously focused row does not carry
                // over.
                gcValue.ColumnEdit = ripTextEdit;
                ripTextEdit.MaxLength = 0;
                gcValue.OptionsColumn.ReadOnly = false;
                gcValue.OptionsColumn.AllowEdit = true;
                // IS_CUSTOM 1 marks a custom characteristic and 2 an attribute; other rows choose
                // by DATA_TYPE, and type 0 or an unknown type keeps the text editor.
                if (dr["IS_CUSTOM"].ToString() == "1")
                    ManageCustomEditer(dr);
                else if (dr["IS_CUSTOM"].ToString() == "2")
                    ManageAttributeEditer(dr);
                else
                {
                    switch (oTools.ConvertToInt(dr["DATA_TYPE"].ToString()))
                    {
                        case 1:
                            gcValue.ColumnEdit = ripSpinEdit;
                            break;
                        case 2:
                            ManageDateEditer(dr);
                            break;
                        case 3:
                            // The list items are cleared first, so a list never keeps the entries
                            // of another field.
                            rpiCDefaultvalue.Items.Clear();
                            ManageComboEditer(dr, ref sErr);
                            break;
                        case 4:
                            gcValue.ColumnEdit = ripButtonEdit;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged, without a message, so moving between rows never
                // brings up a dialog.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "gvProperties_FocusedRowChanged", this.Name, "LevelManager"); }
                catch { }
            }
        }

        private void gvProperties_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Any cell edit marks the fields as changed.
            bIsPropertyEdited = true;
        }

        /// <summary>
        /// Shows or hides the focused property; a mandatory property stays shown.
        /// </summary>
        private void rpiCheck_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // PostEditor writes the check box's value to the row before ICHECK is read.
                gvProperties.PostEditor();
                DataRow dr = gvProperties.GetDataRow(gvProperties.FocusedRowHandle);
                // A mandatory row that was just unticked is ticked again, in both the row and the
                // open editor.
                if (dr != null && dr["IS_MANDATORY"].ToString() == "1" && dr["ICHECK"].ToString() != "1")
                {
                    dr["ICHECK"] = 1;
                    ((DevExpress.XtraEditors.BaseEdit)sender).EditValue = 1;
                }
                bIsPropertyEdited = true;
                // The select-all handler is detached while its box is synced; otherwise setting
                // Checked would tick or untick every row. Example: with 9 of 10 rows ticked the
                // box ends unticked, and ticking the tenth row ticks it.
                chkSelectAll.CheckedChanged -= chkSelectAll_CheckedChanged;
                chkSelectAll.Checked = oDsCommon.Tables[0].Select("ICHECK=1").Length == oDsCommon.Tables[0].Rows.Count;
                chkSelectAll.CheckedChanged += new EventHandler(chkSelectAll_CheckedChanged);
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiCheck_CheckStateChanged", this.Name, "LevelManager"); }
                catch { }
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (oDsCommon == null || oDsCommon.Tables.Count == 0)
                    return;
                gvProperties.PostEditor();
                // Unticking all leaves mandatory rows ticked: with 3 mandatory rows out of 10,
                // those 3 stay at 1 and the other 7 become 0.
                foreach (DataRow dr in oDsCommon.Tables[0].Rows)
                    dr["ICHECK"] = chkSelectAll.Checked || dr["IS_MANDATORY"].ToString() == "1" ? 1 : 0;
                // Rows were changed directly in the table, so the grid is refreshed to show them.
                gvProperties.RefreshData();
                bIsPropertyEdited = true;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "chkSelectAll_CheckedChanged", this.Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// "------New Group------" opens the group editor; any other group is given to the focused
        /// property.
        /// </summary>
        private void rpiCGroups_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraEditors.BaseEdit oEditor = (DevExpress.XtraEditors.BaseEdit)sender;
                DataRow dr = gvProperties.GetDataRow(gvProperties.FocusedRowHandle);
                if (dr == null)
                    return;
                // Apostrophes are doubled for the DataTable filter, so a group named O'Neil is
                // still found.
                DataRow[] drGroup = oDsCommon.Tables[2].Select("GROUP_DESCRIPTION = '" + Convert.ToString(oEditor.EditValue).Replace("'", "''") + "'");
                // The entry with GROUP_ID 0 is the new-group item. The cell is put back to the
                // row's current group before the editor opens, so that item never becomes a
                // property's group. A description with no match changes nothing.
                if (drGroup.Length > 0 && drGroup[0]["GROUP_ID"].ToString() == "0")
                {
                    oEditor.EditValue = dr["GROUP_DESCRIPTION"];
                    EditGroups();
                }
                else if (drGroup.Length > 0)
                {
                    dr["GROUP_ID"] = drGroup[0]["GROUP_ID"];
                    bIsPropertyEdited = true;
                }
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiCGroups_SelectedValueChanged", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void rpiCGroups_EditValueChanged(object sender, EventArgs e)
        {
            bIsPropertyEdited = true;
        }

        /// <summary>
        /// Opens frmCustomizedGroup on the object's groups (table 2 of oDsCommon). Afterwards the
        /// group list is rebuilt, renamed groups show their new name and the properties of a deleted
        /// group go back to the group of their field (custom properties to Custom Details), as the
        /// editor moved the saved ones.
        /// </summary>
        private void EditGroups()
        {
            // The editor gets oDsCommon itself, so its changes to table 2 are seen here without
            // copying.
            frmCustomizedGroup oGroups = new frmCustomizedGroup(ref oTools);
            oGroups.ObjectType = iObjType;
            oGroups.oDsGroupDetails = oDsCommon;
            oGroups.ShowDialog();
            // Nothing is rebuilt unless the editor reports iGroupUpdated 1.
            if (oGroups.iGroupUpdated != 1)
                return;

            DataTable dtGroups = oDsCommon.Tables[2];
            rpiCGroups.Items.Clear();
            // A description found in several rows appears once in the list.
            foreach (DataRow drGroup in dtGroups.Rows)
                if (!rpiCGroups.Items.Contains(drGroup["GROUP_DESCRIPTION"]))
                    rpiCGroups.Items.Add(drGroup["GROUP_DESCRIPTION"]);

            // Commas around each ID make the test match whole IDs: renamed 3,12 and deleted 7 give
            // ,3,12,7, which matches a row in group 12 but not one in group 2.
            string sChanged = "," + oGroups.sRenamedGroups + "," + oGroups.sDeletedGroups + ",";
            foreach (DataRow dr in oDsCommon.Tables[0].Rows)
            {
                if (!sChanged.Contains("," + dr["GROUP_ID"] + ","))
                    continue;
                // A group that is still present was renamed, so the row takes its new description.
                DataRow[] drGroup = dtGroups.Select("GROUP_ID = " + oTools.ConvertToInt(dr["GROUP_ID"].ToString()));
                if (drGroup.Length == 0)
                {
                    // A deleted group sends the row to the group its field has in oDsCommonCopy,
                    // or to Custom Details when the field or its group is not found there.
                    DataRow[] drField = oDsCommonCopy.Tables[0].Select("FIELD_NAME = '" + dr["FIELD_NAME"].ToString().Replace("'", "''") + "'");
                    drGroup = drField.Length > 0 && drField[0]["GROUP_ID"] != DBNull.Value
                        ? dtGroups.Select("GROUP_ID = " + drField[0]["GROUP_ID"])
                        : dtGroups.Select("GROUP_DESCRIPTION = 'Custom Details'");
                }
                // When even that group is missing, the row keeps its old values.
                if (drGroup.Length > 0)
                {
                    dr["GROUP_ID"] = drGroup[0]["GROUP_ID"];
                    dr["GROUP_DESCRIPTION"] = drGroup[0]["GROUP_DESCRIPTION"];
                }
            }
            gvProperties.RefreshData();
        }

        /// <summary>
        /// Keeps the internal value of a default chosen from a list: the mail direction (0
        /// incoming, 1 outgoing), Yes/No as 1/0, and other lists as their text.
        /// </summary>
        private void rpiCDefaultvalue_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = gvProperties.GetDataRow(gvProperties.FocusedRowHandle);
                if (dr == null)
                    return;
                string sText = Convert.ToString(((DevExpress.XtraEditors.BaseEdit)sender).EditValue);
                // Example: for MAIL_DIRECTION, Outgoing or any text other than Incoming is stored
                // as 1.
                if (dr["FIELD_NAME"].ToString() == "MAIL_DIRECTION")
                    dr["DEFAULT_VALUE_INTERNAL"] = sText == "Incoming" ? "0" : "1";
                else if (sText == "Yes" || sText == "No")
                    dr["DEFAULT_VALUE_INTERNAL"] = sText == "Yes" ? "1" : "0";
                else
                    dr["DEFAULT_VALUE_INTERNAL"] = sText;
                bIsPropertyEdited = true;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "rpiCDefaultvalue_SelectedValueChanged", this.Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// Opens the lookup of the focused property's default value.
        /// </summary>
        private void ripButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            string sErr = string.Empty;
            try
            {
                DataRow dr = gvProperties.GetDataRow(gvProperties.FocusedRowHandle);
                if (dr == null)
                    return;
                switch (dr["FIELD_NAME"].ToString())
                {
                    case "DOC_NO": NumberGenerate(0, ref sErr, ref dr); break;
                    case "CLIENT_DOC_NO": NumberGenerate(1, ref sErr, ref dr); break;
                    case "VENDOR_DOC_NO": NumberGenerate(2, ref sErr, ref dr); break;
                    case "DOC_GENEALOGY_STRING": SelectDocGenealogy(ref dr); break;
                    case "PART_GENEALOGY_STRING": SelectPartGenealogy(ref dr); break;
                    case "UOM": SelectUOM(ref dr); break;
                    case "APR_REQ_DESC": SelectApprReqCode(ref dr); break;
                    case "DOC_ORG_DESC": SelectDocOrgin(ref dr); break;
                    case "ORIGIN_NAME": SelectOrginName(ref dr); break;
                    case "CHECK_LIST_DESC": SelectChecklist(); break;
                    // Other fields open a lookup only when they are custom characteristics; any
                    // other field gets none.
                    default:
                        if (dr["IS_CUSTOM"].ToString() == "1")
                            SelectCustomValue(dr);
                        break;
                }
                // The fields count as edited after any lookup button press, whether or not a value
                // was picked.
                bIsPropertyEdited = true;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "ripButtonEdit_ButtonClick", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The value list of a custom characteristic (oDsCustomLov).
        /// </summary>
        private void SelectCustomValue(DataRow oDataRow)
        {
            // The characteristic is found by field name; without it, or without value lists,
            // nothing is offered.
            DataRow[] drChar = oDsCustom.Tables[0].Select("FIELD_NAME = '" + oDataRow["FIELD_NAME"].ToString().Replace("'", "''") + "'");
            if (drChar.Length == 0 || oDsCustomLov == null || oDsCustomLov.Tables.Count == 0)
                return;
            // Only the values of that characteristic, sorted by LOV_VALUE, are passed to the pick
            // list.
            DataView dvValues = new DataView(oDsCustomLov.Tables[0], "CHAR_ID = " + oTools.ConvertToInt(drChar[0]["CHAR_ID"].ToString()), "LOV_VALUE", DataViewRowState.CurrentRows);
            using (Search.frmPickList oPick = new Search.frmPickList(ref oTools))
            {
                oPick.Text = drChar[0]["CHAR_NAME"].ToString();
                oPick.ShowList(dvValues.ToTable(), "LOV_VALUE:Value");
                if (oPick.ShowDialog() != DialogResult.OK)
                    return;
                // The first picked row supplies the default.
                oDataRow["DEFAULT_VALUE"] = oPick.SelectedRows.Tables[0].Rows[0]["LOV_VALUE"];
                // The open editor is updated too, so the cell shows the value while it is still
                // being edited.
                if (gvProperties.ActiveEditor != null)
                    gvProperties.ActiveEditor.Text = oDataRow["DEFAULT_VALUE"].ToString();
            }
        }

        private void btnMovUp_Click(object sender, EventArgs e)
        {
            MoveProperty(-1);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveProperty(1);
        }

        /// <summary>
        /// Swaps the order (SL_NO) of the focused property with the one above (-1) or below (1).
        /// </summary>
        private void MoveProperty(int iStep)
        {
            try
            {
                // PostEditor commits any pending edit before the rows are read.
                gvProperties.PostEditor();
                int iRow = gvProperties.FocusedRowHandle;
                // Moves past either end are ignored: with 5 rows, moving row 0 up (-1) or row 4
                // down (5 >= 5) does nothing.
                if (iRow < 0 || iRow + iStep < 0 || iRow + iStep >= gvProperties.RowCount)
                    return;
                DataRow drThis = gvProperties.GetDataRow(iRow);
                DataRow drOther = gvProperties.GetDataRow(iRow + iStep);
                // Only the SL_NO values are swapped, so 3 and 4 become 4 and 3; the rows keep all
                // their other fields.
                object oSlNo = drThis["SL_NO"];
                drThis["SL_NO"] = drOther["SL_NO"];
                drOther["SL_NO"] = oSlNo;
                gvProperties.FocusedRowHandle = iRow + iStep;
                bIsPropertyEdited = true;
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "MoveProperty", this.Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region Genealogy Options
        /// <summary>
        /// Inheriting the parent's view and extending this one to the children exclude each other.
        /// </summary>
        private void chkInheritParentDeflt_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking either box leaves the other as it is. Setting the other to false raises
            // its handler, which does nothing because that box is then unticked.
            if (chkInheritParentDeflt.Checked)
                chkExtendtochildDeflt.Checked = false;
        }

        private void chkExtendtochildDeflt_CheckedChanged(object sender, EventArgs e)
        {
            if (chkExtendtochildDeflt.Checked)
                chkInheritParentDeflt.Checked = false;
        }

        /// <summary>
        /// Checks that the view can go to the other genealogies with level code sLvlCode: those with
        /// another correspondence setting are listed, and the user chooses whether the rest get it.
        /// Returns 1 to go on, -2 when the user declines or the check fails.
        /// </summary>
        private int ApplyPropertiestoallsamenamelevelgenealogies(int iGnoKy, int iViewId, string sLvlCode, ref DataSet oDs, ref string sErr)
        {
            DataSet oDsGenoTypes = null;
            // A result of 1 from the validation means no genealogy conflicts, so the view goes on
            // without asking.
            if (ValidateApplySettingsToAll(iGnoKy, ref oDsGenoTypes, ref sErr) == 1)
                return 1;
            // Without a list of conflicting genealogies, the error text is shown and the apply
            // stops.
            if (oDsGenoTypes == null || oDsGenoTypes.Tables.Count == 0)
            {
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return -2;
            }
            string sGenealogies = string.Empty;
            // Each conflicting genealogy, taken from the first column, goes on its own line of the
            // message.
            foreach (DataRow dr in oDsGenoTypes.Tables[0].Rows)
                sGenealogies += "\r\n" + dr[0].ToString();
            // No is the default button, so pressing Enter declines.
            if (MessageBox.Show(this, "The view cannot be applied to these genealogies with level code '" + sLvlCode
                + "', whose correspondence setting differs:" + sGenealogies + "\r\nApply it to the others?", oTools.ApplicationName,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return -2;
            return 1;
        }

        /// <summary>
        /// Mandatory properties of the Add screen stay shown.
        /// </summary>
        private void keepChecked()
        {
            // The data set of each Add screen is covered, whichever screen is shown; a null or
            // empty one is skipped.
            foreach (DataSet oDs in new DataSet[] { oDsCommon, oDsCommon_AddDoc, oDsCommon_AddPart, oDsCommon_TaskDummy })
            {
                if (oDs == null || oDs.Tables.Count == 0)
                    continue;
                foreach (DataRow dr in oDs.Tables[0].Select("IS_MANDATORY = 1"))
                    dr["ICHECK"] = 1;
                // AcceptChanges commits every pending change of table 0, the forced ticks
                // included, so they no longer count as modified rows.
                oDs.Tables[0].AcceptChanges();
            }
        }

        /// <summary>
        /// The revision series the revision default is chosen from once the project (iOrderId, -1
        /// for none) or the life-cycle status changed: the series of the level's documents.
        /// </summary>
        private void AssignRevisionSeries(int iOrderId, int iGnoKy, string sLCSValue, ref string sOutputSeries)
        {
            string sErr = string.Empty;
            DataSet oDs = null;
            // Errors from the query are thrown to the caller.
            if (oTools.GetData(oTools.Native, new string[] { "*, SELECT REVISION_SERIES_ID FROM DP_LEVEL_DOC WHERE GENO_KEY = @p0" },
                new object[] { iGnoKy }, ref oDs, ref sErr) != 1)
                throw new Exception(sErr);
            // Without a row the series is 0, and with several rows the first one counts. Example:
            // series 4 sets iLCSRevSeriesID to 4 and sOutputSeries to "4".
            iLCSRevSeriesID = oDs.Tables[0].Rows.Count > 0 ? oTools.ConvertToInt(oDs.Tables[0].Rows[0]["REVISION_SERIES_ID"].ToString()) : 0;
            sOutputSeries = iLCSRevSeriesID.ToString();
        }
        #endregion
    }
}
