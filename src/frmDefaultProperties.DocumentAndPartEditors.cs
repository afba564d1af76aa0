/*
 * Event handlers for a grid of default properties, where each row has FIELD_NAME, SELECTED_ID and
 * COLUMN_VALUE. Lookup button handlers share one flow: check the form's eObject kind, get the grid
 * row whose handle is stored in the button's Tag, check that row's FIELD_NAME, run a search, and
 * copy the first result into SELECTED_ID and COLUMN_VALUE. Check-box handlers first post the cell
 * editor so its value reaches the row. They then change dependent rows in
 * oDsDefaultProperties.Tables[0] so that related flags stay consistent. Exceptions are passed to
 * oTools.ErrorLog, and a failure while logging is swallowed; some handlers also show the message
 * to the user.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using NucleusEnumerators = Shared.NucleusEnumerators;
using Shared;

namespace LevelManager
{
    public partial class frmDefaultProperties : Form
    {
        /// <summary>
        /// Enables or disables the clear button according to the field of the given row
        /// </summary>
        /// <param name="iRowHandle">RowHandle</param>
        private void ClearbuttonStatusChange(int iRowHandle)
        {
            // A handle of -1 means no row is focused, so there is nothing to clear and the button
            // is turned off without touching the data.
            if (iRowHandle == -1)
            {
                this.btnClearSelctedItem.Enabled = false;
            }
            else
            {
                // Field names are trimmed before the switch, so stored values with padding still
                // match a case label.
                DataRow oRow = this.gridViewDefaultProperties.GetDataRow(iRowHandle);

                switch (oRow["FIELD_NAME"].ToString().Trim())
                {
                    // Fields in this group are flags or settings with no lookup selection to
                    // reset, so clearing them is not offered.
                    case "ADD_AS_RELEASED":
                    case "RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER":
                    case "SPECTER_DISPOSITION":
                    case "RESOURSE_POOL":
                    case "NOTIFICATION_RESOURSE_POOL":
                    case "APP_STATUS_CODE_MAP":
                    case "CHAR_UPDATION_MODE":
                    case "CAN_CHANGE_NUM_LOGIC":
                    case "DOC_NO_REQ_SCHE":
                    case "START_WORKFLOW":
                    case "INITIATE_WF_AFTER_DOC_ADD":
                    case "INHERIT_CUSTOM_PROPERTY_ON_REPLY":
                    case "ALLOW_USER_REVISION_OVERRIDEN":
                    case "IS_MANDATORY_APP_S_CODE":
                    case "RECEIPT_DETAILS":
                    case "ENABLE_FILE_EDIT":
                    case "ENABLE_COMMN_CHKOUT_PATH":
                    case "SEC_GENO_WF_RES":
                    case "TRANSMITTAL_NEEDED":
                    case "GENO_CORRES":
                    case "DELETE_MAILS":
                    case "AUTO_FETCH_MAILS":
                    case "PROJ_MANDATORY":
                    case "INC_REV_NO_ON_REPLACE":
                    case "IS_DOCUMENT_TASK":
                    case "WF_MANDATORY_FOR_LINKED_DOC":
                    case "VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE":
                    case "AUTO_LINK_DOC":
                    case "DOC_ORIGIN_CODE":
                    case "USE_AUTO_NUM":
                    case "USER_REV_HISTORY":
                    case "ADD_AS_FIRST_STAGE_RES":
                    case "STAMPS_TO_BE_PUT_ON":
                    case "SKIP_FIRST_STAGE":
                    case "RESTRICT_CORRES_TO_SAME_ORGIN":
                    case "USE_GENO_EMAIL_ID_FOR_EXT_MAILS":
                    case "CAN_VIEW_AUTO_DRAFT_TO_ALL":
                    case "FETCH_MAIL_AS_WORK_IN_PROGRESS":
                    case "FILE_UPLOAD_MANDATORY_FOR_APPROVE":
                    case "FORCE_CLOSE_CC_STAGE_EXIT":
                    case "RESTRICT_DOC_NO_DUPLICATION":
                        this.btnClearSelctedItem.Enabled = false;
                        break;
                    // Fields in this group hold a value picked from a lookup or entered as text,
                    // so the clear button is enabled for them.
                    case "APR_REQ_CODE":
                    case "REVISION_SERIES_ID":
                    case "WORK_FLOW_TEAM_ID":
                    case "DEF_GENO_KEY_CORRES":
                    case "SHEET_SIZE_ID":
                    case "DEF_DOC_GENO_KEY":
                    case "UOM_CODE":
                    case "PART_TYPE_ID":
                    case "IN_MAIL_ID":
                    case "OUT_MAIL_ID":
                    case "PART_NUM_TMPL_ID":
                    case "DOC_NUM_TMPL_ID":
                    case "PART_DESC":
                    case "PART_LONG_DESC":
                    case "ORDER_NAME":
                    case "PROJECT_TYPE_ID":
                    case "PROJECT_NUM_TMPL_ID":
                    case "DEFAULT_DOC_GENO_KEY":
                    case "DEF_GENO_KEY_SQUAD_CHECK_COMMENT":
                    case "DEF_GENO_KEY_REFERENCE":
                    case "DEF_GENO_KEY_COMMENT":
                    case "CORR_MAIL_TEMPLATE_ID":
                    case "AUTO_UPDATE_LATEST_REF_DOC":
                    case "CAN_INHERIT_REFDOC":
                        this.btnClearSelctedItem.Enabled = true;
                        break;
                    // Any other field leaves the button as it was. For example, moving from
                    // UOM_CODE (enabled) to a field in neither list keeps the button enabled.
                    default:
                        break;
                }
            }
        }
        private void rihlResourePool_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

        }

        private void gridControlDefaultProperties_Click(object sender, EventArgs e)
        {

        }

        private void richCorrespondance_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rpibtnBOMRevSeries_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The same grid serves several object kinds, so this revision series lookup does
                // nothing unless the form edits a Booking. The Part variant below uses the Part
                // series instead.
                if(eObject != Enumerators.Objects.Booking)
                    return;

                string sErrDescription = string.Empty;
                DataSet oSearchDs = new DataSet();

                // Only the first button of the editor starts the lookup; other button indexes are
                // ignored.
                if (e.Button.Index == 0)
                {
                    // The button's Tag holds the grid row handle as text. A null or non-numeric
                    // Tag throws here, and the catch block below logs it and shows it to the user.
                    DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                    // The repository button may be attached to more than one field, so the row's
                    // field name decides whether this lookup applies.
                    if (oRow["FIELD_NAME"].ToString().Equals("REVISION_SERIES_ID"))
                    {
                        RevisionManagement.RevisionManagement oRevisionManagement = new RevisionManagement.RevisionManagement(ref this.oTools);
                        // A result below 1 ends the handler quietly. sErrDescription is not shown,
                        // and the row keeps its old value.
                        if (oRevisionManagement.Get_RevisionSeries(WBizLogics.CEnum.RevisionSeries.Assembly_Revision_Series, ref oSearchDs, ref sErrDescription) < 1)
                        {
                            return;
                        }
                        // Only the first row of the search result is used. An empty or missing
                        // table leaves the grid row unchanged.
                        if (oSearchDs != null && oSearchDs.Tables.Count != 0 && oSearchDs.Tables[0].Rows.Count != 0)
                        {
                            // SELECTED_ID stores the key and COLUMN_VALUE stores the text shown to
                            // the user; both are updated together.
                            oRow["SELECTED_ID"] = oSearchDs.Tables[0].Rows[0]["REV_SERIES_ID"].ToString().Trim();
                            oRow["COLUMN_VALUE"] = oSearchDs.Tables[0].Rows[0]["DESCR"].ToString().Trim();

                            DevExpress.XtraGrid.Views.Grid.GridView gridViewTmp = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                            // If a cell editor is still open, its text is replaced as well, so the
                            // editor does not show the previous value over the updated row.
                            if (gridViewTmp != null && gridViewTmp.ActiveEditor != null)
                            {
                                gridViewTmp.ActiveEditor.Text = oRow["COLUMN_VALUE"].ToString();
                            }
                            // RefreshDataSource reloads the grid from the changed DataRow so the
                            // new description appears at once.
                            this.gridControlDefaultProperties.RefreshDataSource();
                        }
                    }                
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }

                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rpibtnBOMUsage_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // This BOM usage lookup applies only while the form edits a Booking.
                if (eObject != Enumerators.Objects.Booking)
                    return;

                string sErrDescription = string.Empty;
                DataSet oSearchDs = new DataSet();

                if (e.Button.Index == 0)
                {
                    DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                    if (oRow["FIELD_NAME"].ToString().Equals("BOM_USAGE_ID"))
                    {
                        // The return value of the search is not checked; the outcome depends only
                        // on whether the DataSet comes back with rows.
                        this.oTools.ShowBOMUsageSearch(ref oSearchDs, ref sErrDescription);
                        
                        if (oSearchDs != null && oSearchDs.Tables.Count != 0 && oSearchDs.Tables[0].Rows.Count != 0)
                        {
                            // BOM_USAGE_ID becomes the key and BOM_USAGE becomes the displayed
                            // text, taken from the first selected row.
                            oRow["SELECTED_ID"] = oSearchDs.Tables[0].Rows[0]["BOM_USAGE_ID"].ToString().Trim();
                            oRow["COLUMN_VALUE"] = oSearchDs.Tables[0].Rows[0]["BOM_USAGE"].ToString().Trim();

                            DevExpress.XtraGrid.Views.Grid.GridView gridViewTmp = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                            if (gridViewTmp != null && gridViewTmp.ActiveEditor != null)
                            {
                                gridViewTmp.ActiveEditor.Text = oRow["COLUMN_VALUE"].ToString();
                            }
                            this.gridControlDefaultProperties.RefreshDataSource();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }

                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ribtnPartType_ButtonClick (object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The part type lookup applies only while the form edits a Part.
                if(eObject != Enumerators.Objects.Part)
                    return;

                string sErrDescription = string.Empty;
                DataSet oSearchDs = new DataSet();

                if (e.Button.Index == 0)
                {
                    DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                    if (oRow["FIELD_NAME"].ToString().Equals("PART_TYPE_ID"))
                    {
                        // The search form is modal, so its coDs result is read only after the user
                        // closes the dialog.
                        Cursor.Current = Cursors.WaitCursor;
                        Search.frmSearchPartType frmSrch = new Search.frmSearchPartType(ref this.oTools, Shared.Enumerators.SearchIds.PART_TYPE_SEARCH, Shared.Enumerators.SearchSelection.Single, "");
                        frmSrch.Text = "Search Part Type";
                        frmSrch.BringToFront();
                        frmSrch.ShowDialog();
                        oSearchDs = new DataSet();
                        oSearchDs = frmSrch.coDs;

                        // If the dialog is closed with no selection, coDs is null or empty and the
                        // row stays unchanged.
                        if (oSearchDs != null && oSearchDs.Tables.Count > 0 && oSearchDs.Tables[0].Rows.Count > 0)
                        {
                            // PART_TYPE_ID becomes the key and PART_TYPE_CODE becomes the text
                            // shown in the grid.
                            oRow["SELECTED_ID"] = oSearchDs.Tables[0].Rows[0]["PART_TYPE_ID"].ToString().Trim();
                            oRow["COLUMN_VALUE"] = oSearchDs.Tables[0].Rows[0]["PART_TYPE_CODE"].ToString().Trim();

                            DevExpress.XtraGrid.Views.Grid.GridView gridViewTmp = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                            if (gridViewTmp != null && gridViewTmp.ActiveEditor != null)
                            {
                                gridViewTmp.ActiveEditor.Text = oRow["COLUMN_VALUE"].ToString();
                            }
                            this.gridControlDefaultProperties.RefreshDataSource();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }

                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void richkWFReqApp_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView).PostEditor();
                // The editor was posted first, so the focused row's COLUMN_VALUE already holds the
                // new check state of the workflow-required box.
                string sErrDescription = string.Empty;
                DataRow drCurrent = null;
                DevExpress.XtraGrid.Views.Grid.GridView dvResults = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                if (dvResults != null && dvResults.RowCount > 0)
                {
                    // The first selected row is taken as the row being edited. If no row is
                    // selected, the index lookup throws; this handler then only logs the error and
                    // shows no message.
                    drCurrent = dvResults.GetDataRow(dvResults.GetSelectedRows()[0]);
                    // Checked ("1") enables the workflow team lookup button and sets
                    // IS_APPROVAL_REQD to "1", so workflow always implies approval.
                    if (drCurrent["COLUMN_VALUE"].ToString() == "1")
                    {
                        this.ribtnPartWorkflow.Buttons[0].Enabled = true;
                        foreach (DataRow drRow in this.oDsDefaultProperties.Tables[0].Rows)
                        {
                            if (drRow["FIELD_NAME"].ToString() == "IS_APPROVAL_REQD")
                            {
                                if (drRow["COLUMN_VALUE"].ToString() == "0")
                                {
                                    drRow["COLUMN_VALUE"] = "1";
                                }
                            }
                        }
                    }
                    else
                    {
                        // Unchecked disables the workflow team lookup and blanks the
                        // WORK_FLOW_TEAM_ID display value, since a team has no meaning without
                        // workflow.
                        this.ribtnPartWorkflow.Buttons[0].Enabled = false;
                        foreach (DataRow drRow in this.oDsDefaultProperties.Tables[0].Rows)
                        {
                            if (drRow["FIELD_NAME"].ToString() == "WORK_FLOW_TEAM_ID")
                            {
                                drRow["COLUMN_VALUE"] = string.Empty;
                            }
                        }
                    }
                }
                // Refreshing the focused view shows the changes made to other rows, which were
                // edited directly in the DataSet.
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }
            }
        }

        private void richkApprovalReqd_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView).PostEditor();
                string sErrDescription = string.Empty;
                DataRow drCurrent = null;
                DevExpress.XtraGrid.Views.Grid.GridView dvResults = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                if (dvResults != null && dvResults.RowCount > 0)
                {
                    drCurrent = dvResults.GetDataRow(dvResults.GetSelectedRows()[0]);
                    // Unchecking approval ("0") pushes the rule back the other way: IS_WF_REQD is
                    // set to "0", the workflow team lookup is disabled and the team text is
                    // cleared. Checking approval changes nothing else.
                    if (drCurrent["COLUMN_VALUE"].ToString() == "0")
                    {
                        foreach (DataRow drRow in this.oDsDefaultProperties.Tables[0].Rows)
                        {
                            if (drRow["FIELD_NAME"].ToString() == "IS_WF_REQD")
                            {
                                if (drRow["COLUMN_VALUE"].ToString() == "1")
                                {
                                    // Only a value of "1" is flipped; other values in IS_WF_REQD
                                    // are left as they are.
                                    drRow["COLUMN_VALUE"] = "0";
                                }
                            }
                        ribtnPartWorkflow.Buttons[0].Enabled = false;
                        // The team row is matched in the same pass as IS_WF_REQD, so one scan of
                        // the table handles both dependent rows.
                        if (drRow["FIELD_NAME"].ToString() == "WORK_FLOW_TEAM_ID")
                            {
                                drRow["COLUMN_VALUE"] = string.Empty;
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }
            }
        }

        private void richkAssembly_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView).PostEditor();
                string sErrDescription = string.Empty;
                DataRow drCurrent = null;
                DevExpress.XtraGrid.Views.Grid.GridView dvResults = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                if (dvResults != null && dvResults.RowCount > 0)
                {
                    drCurrent = dvResults.GetDataRow(dvResults.GetSelectedRows()[0]);
                    // Unchecking the assembly flag ("0") sets IS_CONFIGURABLE to "0", so a
                    // configurable setting cannot stay on without assembly. Checking it leaves
                    // IS_CONFIGURABLE alone.
                    if (drCurrent["COLUMN_VALUE"].ToString() == "0")
                    {
                        foreach (DataRow drRow in this.oDsDefaultProperties.Tables[0].Rows)
                        {
                            if (drRow["FIELD_NAME"].ToString() == "IS_CONFIGURABLE")
                            {
                                if (drRow["COLUMN_VALUE"].ToString() == "1")
                                {
                                    drRow["COLUMN_VALUE"] = "0";
                                }
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }
            }
        }

        private void richkConfigurable_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }
            }
        }

        private void rpibtnPartRevSeries_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The revision series lookup for parts uses the Part series and applies only while
                // the form edits a Part.
                if (eObject != Enumerators.Objects.Part)
                    return;

                string sErrDescription = string.Empty;
                DataSet oSearchDs = new DataSet();

                if (e.Button.Index == 0)
                {
                    DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                    if (oRow["FIELD_NAME"].ToString().Equals("REVISION_SERIES_ID"))
                    {
                        RevisionManagement.RevisionManagement oRevisionManagement = new RevisionManagement.RevisionManagement(ref this.oTools);
                        // A result below 1 returns without a message, the same as the Booking
                        // variant.
                        if (oRevisionManagement.Get_RevisionSeries(WBizLogics.CEnum.RevisionSeries.Part_Revision_Series, ref oSearchDs, ref sErrDescription) < 1)
                        {
                            return;
                        }

                        if (oSearchDs != null && oSearchDs.Tables.Count != 0 && oSearchDs.Tables[0].Rows.Count != 0)
                        {
                            oRow["SELECTED_ID"] = oSearchDs.Tables[0].Rows[0]["REV_SERIES_ID"].ToString().Trim();
                            oRow["COLUMN_VALUE"] = oSearchDs.Tables[0].Rows[0]["DESCR"].ToString().Trim();

                            DevExpress.XtraGrid.Views.Grid.GridView gridViewTmp = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                            if (gridViewTmp != null && gridViewTmp.ActiveEditor != null)
                            {
                                gridViewTmp.ActiveEditor.Text = oRow["COLUMN_VALUE"].ToString();
                            }
                            this.gridControlDefaultProperties.RefreshDataSource();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }

                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ribtnUOM_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The unit of measure lookup applies only while the form edits a Part.
                if (eObject != Enumerators.Objects.Part)
                    return;

                string sErrDescription = string.Empty;
                DataSet oSearchDs = new DataSet();

                if (e.Button.Index == 0)
                {
                    DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                    if (oRow["FIELD_NAME"].ToString().Equals("UOM_CODE"))
                    {
                        Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);

                        // Unlike the revision lookups, a failed search here is raised as an
                        // exception. Its sErrDescription is then logged and shown as a warning.
                        if (oSearch.Get_UOM(ref oSearchDs, ref sErrDescription) != (int)Constants.FunctionReturn.SUCCESS)
                            throw (new Exception(sErrDescription));
                        if (oSearchDs != null && oSearchDs.Tables.Count != 0 && oSearchDs.Tables[0].Rows.Count != 0)
                        {
                            // UOM_CODE is stored as the key and UOM as the displayed name.
                            oRow["SELECTED_ID"] = oSearchDs.Tables[0].Rows[0]["UOM_CODE"].ToString().Trim();
                            oRow["COLUMN_VALUE"] = oSearchDs.Tables[0].Rows[0]["UOM"].ToString().Trim();

                            DevExpress.XtraGrid.Views.Grid.GridView gridViewTmp = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                            if (gridViewTmp != null && gridViewTmp.ActiveEditor != null)
                            {
                                gridViewTmp.ActiveEditor.Text = oRow["COLUMN_VALUE"].ToString();
                            }
                            this.gridControlDefaultProperties.RefreshDataSource();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }

                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void ribtnPartWorkflow_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The workflow team lookup applies only while the form edits a Part.
                if(eObject != Enumerators.Objects.Part)
                    return;

                string sErrDescription = string.Empty;
                DataSet oSearchDs = new DataSet();
                DataRow dr;
                // blnIsCommonSearch is passed by reference to Get_WFTeam, which may change it;
                // this handler does not read it afterwards.
                bool blnIsCommonSearch = true;
                if (e.Button.Index == 0)
                {
                    dr = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                    if (dr["FIELD_NAME"].ToString().Equals("WORK_FLOW_TEAM_ID"))
                    {
                        Workflow.CommonSearch oSearch = new Workflow.CommonSearch(ref oTools);
                        if (oSearch != null)
                        {
                            // ICalledFrom tells the shared workflow search which screen opened it.
                            oSearch.ICalledFrom = (int)Constants.CalledFrom.ProjectAndDisciplinePartEdit;
                        }
                        // If a team is already selected, its id is passed so the search can start
                        // from it. A non-numeric SELECTED_ID throws in Convert.ToInt32 and is
                        // reported by the catch block.
                        if (dr["SELECTED_ID"] != System.DBNull.Value && !dr["SELECTED_ID"].ToString().Trim().Equals(string.Empty))
                        {
                            if (oSearch.Get_WFTeam(ref oSearchDs, ref blnIsCommonSearch, ref sErrDescription, Convert.ToInt32(dr["SELECTED_ID"].ToString())) < 1)
                            {
                                return;
                            } 
                        }
                        else
                        {
                            // With no current team, the search starts with no preselection.
                            if (oSearch.Get_WFTeam(ref oSearchDs, ref blnIsCommonSearch, ref sErrDescription) < 1)
                            {
                                return;
                            }
                        }
                        if (oSearchDs != null && oSearchDs.Tables.Count != 0 && oSearchDs.Tables[0].Rows.Count != 0)
                        {
                            // WF_TEAM_ID becomes the key and WF_TEAM_NAME becomes the text shown
                            // in the grid.
                            dr["SELECTED_ID"] = oSearchDs.Tables[0].Rows[0]["WF_TEAM_ID"].ToString().Trim();
                            dr["COLUMN_VALUE"] = oSearchDs.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString().Trim();

                            DevExpress.XtraGrid.Views.Grid.GridView gridViewTmp = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                            if (gridViewTmp != null && gridViewTmp.ActiveEditor != null)
                            {
                                gridViewTmp.ActiveEditor.Text = dr["COLUMN_VALUE"].ToString();
                            }
                            this.gridControlDefaultProperties.RefreshDataSource();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }

                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void rihlNotificationResourePool_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The button press and the plain click both open the notification resource pool, so
            // either action on the editor gets the same result.
            ShowNotificationPool();
        }

        private void rihlNotificationResourePool_Click(object sender, EventArgs e)
        {
            ShowNotificationPool();
        }

        #region Inherit and Superscede functions

        /// <summary>
        /// Inheriting from the parent and extending to children are mutually exclusive. Checking
        /// one clears the other.
        /// </summary>
        private void chkInheritParentDeflt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkInheritParentDeflt.Checked)
                {
                    // Setting the other box to false raises its CheckedChanged, but that handler
                    // acts only when its own box is checked, so the two handlers do not loop.
                    chkExtendtochildDeflt.Checked = false;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }
            }
        }

        private void chkExtendtochildDeflt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkExtendtochildDeflt.Checked)
                {
                    chkInheritParentDeflt.Checked = false;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }
            }
        }

        #endregion

        private void rchkSecurity_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                ((DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView).PostEditor();
                string sErrDescription = string.Empty;
                DataRow drCurrent = null;


                DevExpress.XtraGrid.Views.Grid.GridView dvResults = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridControlDefaultProperties.FocusedView;
                if (dvResults != null && dvResults.RowCount > 0)
                {
                    drCurrent = dvResults.GetDataRow(dvResults.GetSelectedRows()[0]);
                    // Turning security on ("1") also sets DOC_ENCRYPTION to "1". Turning it off
                    // leaves encryption as it is.
                    if (drCurrent["COLUMN_VALUE"].ToString() == "1")
                    {
                        foreach (DataRow drRow in this.oDsDefaultProperties.Tables[0].Rows)
                        {
                            if (drRow["FIELD_NAME"].ToString() == "DOC_ENCRYPTION")
                            {
                                if (drRow["COLUMN_VALUE"].ToString() == "0")
                                {
                                    drRow["COLUMN_VALUE"] = "1";
                                }
                            }
                        }

                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }

                // Unlike the other check-box handlers, this one also shows the error to the user.
                MessageBox.Show(ex.Message, this.oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns SUCCESS or FAILURE as an int and reports the reason through rsErr. corrtype
        /// picks the message: IN_MAIL_ID and OUT_MAIL_ID each have their own text.
        /// </summary>
        private int ValidateEmailID(string vsEmailID, string corrtype, ref string rsErr)
        {
            int iReturn = (int)Constants.FunctionReturn.SUCCESS;
            // The pattern needs word characters, an @, a domain with at least one dot, and
            // optional -, + or . separated parts.
            System.Text.RegularExpressions.Regex oRegEx = new System.Text.RegularExpressions.Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            System.Text.RegularExpressions.Match oMatch = oRegEx.Match(vsEmailID);

            if (!oMatch.Success && !oMatch.Value.Equals(vsEmailID.Trim()))
            {
                // For a corrtype other than the two mail ids, rsErr keeps its incoming value even
                // though FAILURE is returned.
                if (corrtype == "IN_MAIL_ID")
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6641");
                }
                if (corrtype == "OUT_MAIL_ID")
                {
                    rsErr = WMsg.MsgManager.GetMessage("M_6642");
                }
                iReturn = (int)Constants.FunctionReturn.FAILURE;
            }

            return iReturn;
        }

        private void gridViewDefaultProperties_LostFocus(object sender, EventArgs e)
        {
            // When the grid loses focus, focus is moved to the clear button.
            this.btnClearSelctedItem.Focus();
        }
        
        private void ribtnDefNumberingTemp_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            try
            {
                // The document numbering template lookup applies only while the form edits a
                // Document.
                if (eObject != Enumerators.Objects.Document)
                    return;

                string sErrDescription = string.Empty;
                DataSet oSearchDs = new DataSet();
                if (e.Button.Index == 0)
                {
                    DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                    if (oRow["FIELD_NAME"].ToString().Equals("DOC_NUM_TMPL_ID"))
                    {

                        int iCounter = -1;
                        int iTemplateId = 0;
                        string strTemplate = string.Empty;
                        string sErrMsg = string.Empty;
                        int iObjectid = -1;

                        NumberGenerator.NumberGen ongTmp = new NumberGenerator.NumberGen(ref this.oTools);

                        // The template's object kind depends on the data. If any row has
                        // PROPERTY_NAME 'Correspondence genealogy' with COLUMN_VALUE '1',
                        // correspondence templates are used; otherwise document templates are
                        // used. If the table is empty, iObjectid stays -1.
                        if (this.oDsDefaultProperties != null && this.oDsDefaultProperties.Tables.Count > 0 && this.oDsDefaultProperties.Tables[0].Rows.Count > 0)
                        {
                            if (this.oDsDefaultProperties.Tables[0].Select("PROPERTY_NAME = 'Correspondence genealogy' AND COLUMN_VALUE='1'").Length > 0)
                                iObjectid = Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.CORRESPONDENCE);
                            else
                                iObjectid = Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.DOCUMENT);
                        }

                        // Get_Template fills the template id and text by reference; those values,
                        // not the returned counter, decide what happens next.
                        iCounter = ongTmp.Get_Template(iObjectid, ref iTemplateId, ref strTemplate, ref sErrMsg);

                        // The handler stops only when the id is negative and the text is also
                        // empty. For example, id 0 with an empty string is still written to the
                        // row.
                        if (iTemplateId < 0 && strTemplate == "")
                        {
                            return;
                        }

                        oRow["SELECTED_ID"] = iTemplateId;
                        oRow["COLUMN_VALUE"] = strTemplate;
                        
                        this.gridControlDefaultProperties.RefreshDataSource();

                        // Once a template has been chosen, the check box for changing the document
                        // numbering template becomes editable.
                        richkChangeDocNumtemplate.ReadOnly = false;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }
            }
        }

        private void richkChangeDocNumtemplate_Click(object sender, EventArgs e)
        {
            // Posting on click writes the check box state to the row at once, instead of waiting
            // for the cell editor to close.
            this.gridViewDefaultProperties.PostEditor();
        }

        private void rpiPartNumberTmpl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The part numbering template lookup applies only while the form edits a Part, and
                // it always asks for part templates.
                if (eObject != Enumerators.Objects.Part)
                    return;

                string sErrDescription = string.Empty;
                DataSet oSearchDs = new DataSet();

                if (e.Button.Index == 0)
                {
                    DataRow oRow = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                    if (oRow["FIELD_NAME"].ToString().Equals("PART_NUM_TMPL_ID"))
                    {

                        int iCounter = -1;
                        int iTemplateId = 0;
                        string strTemplate = string.Empty;
                        string sErrMsg = string.Empty;
                        int iObjectid = -1;
                        NumberGenerator.NumberGen ongTmp = new NumberGenerator.NumberGen(ref this.oTools);
                        iObjectid = Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.PART);


                        iCounter = ongTmp.Get_Template(iObjectid, ref iTemplateId, ref strTemplate, ref sErrMsg);

                        // The same rule applies as for document templates: the row is left
                        // unchanged only when the id is negative and the template text is empty.
                        if (iTemplateId < 0 && strTemplate == "")
                        {
                            return;
                        }

                        oRow["SELECTED_ID"] = iTemplateId;
                        oRow["COLUMN_VALUE"] = strTemplate;

                        this.gridControlDefaultProperties.RefreshDataSource();

                        // After a part template is chosen, the check box for changing the part
                        // numbering template becomes editable.
                        richkChangePNT.ReadOnly = false;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch { }
            }
        }
    }
}
