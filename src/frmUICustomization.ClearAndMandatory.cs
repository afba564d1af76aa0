/*
 * Handles two actions on the properties grid: clearing the default value of the selected property
 * row, and keeping mandatory flags when the mandatory check box changes. Clearing empties the
 * three DEFAULT_VALUE columns for a fixed set of standard field names and for any custom row. For
 * document objects it first recomputes the revision series through AssignRevisionSeries from the
 * related ORDER_ID or LCS_STATUS_CODE row. The mandatory handler forces IS_MANDATORY back to 1
 * whenever the attribute, custom, project or mandatory-field data requires it, and
 * CheckProjectMandatory reads the project flag from the database.
 */
using Shared;
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace LevelManager
{
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Works only on the first selected row of gvProperties. It sets bEdited when something was
        /// cleared, so the form knows it has unsaved customisation.
        /// </summary>
        private void btnClearSelctedItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stays -1 when IS_CUSTOM does not parse, so the custom clearing below runs only
                // when IS_CUSTOM is exactly 1.
                int iTag = -1;
                DevExpress.XtraGrid.Views.Grid.GridView gView = this.gvProperties;
                if (gView.GetSelectedRows().Length == 0)
                {
                    return;
                }
                int[] rows = gView.GetSelectedRows();
                // A negative handle is a DevExpress group row, which has no DataRow behind it.
                if (rows[0] < 0)
                {
                    return;
                }
                System.Data.DataRow dr = gView.GetDataRow(gView.GetSelectedRows()[0]);
                System.Data.DataTable dtChild = new System.Data.DataTable();
                // The backing table of the grid row, used later to find the sibling AREA and
                // SYSTEM rows that depend on ORDER_ID.
                dtChild = dr.Table;
                if (dr == null)
                {
                    return;
                }

                // Only the field names listed here are cleared by this switch; any other name
                // falls to default and is handled only by the IS_CUSTOM check after the switch.
                switch (dr["FIELD_NAME"].ToString())
                {
                    case "DOC_NO":
                    case "DOC_DESCRIPTION":
                    case "NO_OF_SHEETS":
                    case "ORDER_ID":
                    case "INT_REV_NO":
                    case "SHEET_NO":
                    case "SHEET_SIZE":
                    case "END_OF_LIFE":
                    case "LCS_STATUS_CODE":
                    case "REV_NO_VALUE":
                    case "CLIENT_DOC_NO":
                    case "VENDOR_DOC_NO":
                    case "EXPECTED_REPLY_RECEIPT_DATE":
                    case "REPLY_RECEIVED_BY":
                    case "REPLAY_EXPECTED_FROM":
                    case "LETTER_DATE":
                    case "CORR_ISSUE_DATE":
                    case "CORRESPONDENCE_REF_NO":
                    case "REPLY_REQUIRED":
                    case "EXPECTED_REPLY_DATE":
                    case "TO_BE_REPLIED_BY":
                    case "CORR_RECEIPT_DATE":
                    case "EXT_AGENCY_TRN_NO":
                    case "EXT_AGENCY_TRN_RCPT_DATE":
                    case "PART_NO":
                    case "PART_DESC":
                    case "PART_LONG_DESC":
                    case "CLBTR_PART_NO":
                    case "EXTERNAL_REV_NO":
                    case "UOM":
                    case "SHAPE_CODE":
                    case "SOURCE_NAME":
                    case "PART_TYPE_CODE":
                    case "WEIGHT_UOM":
                    case "UNIT_WEIGHT":
                    case "COST":
                    case "VALID_FROM":
                    case "INT_APPR_STATUS_CODE":
                    case "MANUFACTURER_PART_NO":
                    case "DOC_ORIGIN":
                    case "BUDGETED_COST":
                    case "BUDGETED_DURATION":
                    case "CHECK_LIST_DESC":
                    case "CUST_WEIGHTAGE":
                    case "IS_CUST_SCH":
                    case "IS_MILESTONE":
                    case "ORDER_NO":
                    case "PART_GENEALOGY_STRING":
                    case "PERCENT_COMPLETED":
                    case "PRIORITY":
                    case "SLNO":
                    case "STATUS":
                    case "TASK_CODE":
                    case "TASK_GENEALOGY_STRING":
                    case "TASK_NAME":
                    case "TASK_REVNO":
                    case "APR_REQ_DESC":
                    case "DOC_GENEALOGY_STRING":
                    case "IS_DOCUMENTTASK":
                    case "DOC_ORG_DESC":
                    case "ORIGIN_NAME":
                    case "GROUP_CODE":
                    case "GROUP_DESC":
                    case "PART_DESCR":
                    case "QTY":
                    case "SI_NO":
                    case "SYS_PART_GENEALOGY_STRING":
                    case "AREA_CODE":
                    case "AREA_DESCRIPTION":
                    case "SYSTEM_CODE":
                    case "ORDER_SYSTEM_DESCRIPTION":
                    case "APP_STATUS_CODE":
                    case "CLIENT_CODE":
                    case "CLIENT_REF":
                    case "DESCRIPTION":
                    case "RECIVE_BACK_ON":
                    case "REV_REQ":
                    case "INT_STATUS_CODE":
                    case "REV_REQ_INTERNAL":
                    case "ALPHA_VALUE":
                    case "BETA_VALUE":
                    case "BETA_INTERVAL":
                    case "BETA_DISTRIBUTION_TYPE":
                    case "PROGRESS_VALUE_TYPE":
                    case "AS_BUILT_QUANTITY":
                    case "TRACK_MAIL":
                    case "CONFIDENTIAL_MAIL":
                        // Runs before the columns are cleared, because it tests this row's
                        // DEFAULT_VALUE_INTERNAL_ID. When a document's project is removed, the
                        // revision series is reassigned with no order (-1), keeping the LCS status
                        // default when one is set. For example, if LCS_STATUS_CODE holds "A", the
                        // call is AssignRevisionSeries(-1, iGenoKey, "A", ...).
                        if (dr["FIELD_NAME"].ToString() == "ORDER_ID" && dr["DEFAULT_VALUE_INTERNAL_ID"] != DBNull.Value && dr["DEFAULT_VALUE_INTERNAL_ID"].ToString() != "")
                        {
                            if (iObjType == (int)enumObjectType.DOCUMENT)
                            {
                                string sOutputSeries = string.Empty;

                                DataRow[] Row = null;
                                // ToTable gives a copy of the grid's view, so the Select below
                                // only reads values and changes nothing in the grid.
                                DataTable dt = ((System.Data.DataView)gView.DataSource).ToTable();
                                if (dt != null && dt.Rows.Count > 0)
                                    Row = dt.Select("FIELD_NAME = 'LCS_STATUS_CODE'");

                                if (Row != null && Row.Length > 0)
                                {
                                    string sLCSDefaultValue = string.Empty;
                                    if (Row[0]["DEFAULT_VALUE_INTERNAL"] != DBNull.Value)
                                        sLCSDefaultValue = Row[0]["DEFAULT_VALUE_INTERNAL"].ToString();
                                    if (sLCSDefaultValue != string.Empty && sLCSDefaultValue.Length > 0)
                                        this.AssignRevisionSeries(-1, iGenoKey, sLCSDefaultValue, ref sOutputSeries);
                                    else
                                        this.AssignRevisionSeries(-1, iGenoKey, "", ref sOutputSeries);
                                }
                                else
                                    this.AssignRevisionSeries(-1, iGenoKey, "", ref sOutputSeries);
                            }
                        }
                        // This is the reverse case: when a document's LCS status is cleared, the
                        // series is reassigned from the project still set on the ORDER_ID row,
                        // with no status passed.
                        if (dr["FIELD_NAME"].ToString() == "LCS_STATUS_CODE" && dr["DEFAULT_VALUE_INTERNAL"] != DBNull.Value && dr["DEFAULT_VALUE_INTERNAL"].ToString() != "")
                        {
                            if (iObjType == (int)enumObjectType.DOCUMENT)
                            {
                                string sOutputSeries = string.Empty;

                                DataRow[] Row = null;
                                DataTable dt = ((System.Data.DataView)gView.DataSource).ToTable();
                                if (dt != null && dt.Rows.Count > 0)
                                    Row = dt.Select("FIELD_NAME = 'ORDER_ID'");

                                if (Row != null && Row.Length > 0)
                                {
                                    // TryParse writes 0 on failure, so the -2 start value never
                                    // survives a parse attempt. The check below then picks the
                                    // order: "15" gives 15 and it is used, while "" or text gives
                                    // 0 and it falls back to -1.
                                    int iOrderId = -2;
                                    if (Row[0]["DEFAULT_VALUE_INTERNAL"] != DBNull.Value)
                                        int.TryParse(Row[0]["DEFAULT_VALUE_INTERNAL"].ToString(), out iOrderId);
                                    if (iOrderId > 0)
                                        this.AssignRevisionSeries(iOrderId, iGenoKey, "", ref sOutputSeries);
                                    else
                                        this.AssignRevisionSeries(-1, iGenoKey, "", ref sOutputSeries);
                                }
                                else
                                    this.AssignRevisionSeries(-1, iGenoKey, "", ref sOutputSeries);
                            }
                        }
                        // Clears the display value, the internal value and the internal ID
                        // together, so the row holds no stale half of a default.
                        dr["DEFAULT_VALUE"] = System.DBNull.Value;
                        dr["DEFAULT_VALUE_INTERNAL"] = System.DBNull.Value;
                        dr["DEFAULT_VALUE_INTERNAL_ID"] = System.DBNull.Value;
                        // Area and system defaults belong to the chosen project, so clearing
                        // ORDER_ID also clears those four sibling rows in the same table.
                        if (dr["FIELD_NAME"].ToString() == "ORDER_ID" && dtChild != null && dtChild.Rows.Count > 0)
                        {
                            System.Data.DataRow[] drArea = null;
                            drArea = dtChild.Select("FIELD_NAME='AREA_CODE'");
                            if (drArea != null && drArea.Length > 0)
                            {
                                drArea[0]["DEFAULT_VALUE"] = System.DBNull.Value;
                                drArea[0]["DEFAULT_VALUE_INTERNAL"] = System.DBNull.Value;
                                drArea[0]["DEFAULT_VALUE_INTERNAL_ID"] = System.DBNull.Value;
                            }
                            System.Data.DataRow[] drAreaDesc = null;
                            drAreaDesc = dtChild.Select("FIELD_NAME='AREA_DESCRIPTION'");
                            if (drAreaDesc != null && drAreaDesc.Length > 0)
                            {
                                drAreaDesc[0]["DEFAULT_VALUE"] = System.DBNull.Value;
                                drAreaDesc[0]["DEFAULT_VALUE_INTERNAL"] = System.DBNull.Value;
                                drAreaDesc[0]["DEFAULT_VALUE_INTERNAL_ID"] = System.DBNull.Value;
                            }
                            System.Data.DataRow[] drSystem = null;
                            drSystem = dtChild.Select("FIELD_NAME='SYSTEM_CODE'");
                            if (drSystem != null && drSystem.Length > 0)
                            {
                                drSystem[0]["DEFAULT_VALUE"] = System.DBNull.Value;
                                drSystem[0]["DEFAULT_VALUE_INTERNAL"] = System.DBNull.Value;
                                drSystem[0]["DEFAULT_VALUE_INTERNAL_ID"] = System.DBNull.Value;
                            }
                            System.Data.DataRow[] drSystemDesc = null;
                            drSystemDesc = dtChild.Select("FIELD_NAME='ORDER_SYSTEM_DESCRIPTION'");
                            if (drSystemDesc != null && drSystemDesc.Length > 0)
                            {
                                drSystemDesc[0]["DEFAULT_VALUE"] = System.DBNull.Value;
                                drSystemDesc[0]["DEFAULT_VALUE_INTERNAL"] = System.DBNull.Value;
                                drSystemDesc[0]["DEFAULT_VALUE_INTERNAL_ID"] = System.DBNull.Value;
                            }
                            // Commits the cleared values so the rows no longer show as modified in
                            // the table.
                            dtChild.AcceptChanges();
                        }
                        bEdited = true;
                        break;
                    default:
                        break;
                }
                // Custom rows are cleared whatever their field name. A custom row whose name also
                // appears in the switch is simply cleared twice, with the same result.
                int.TryParse(dr["IS_CUSTOM"].ToString(), out iTag);
                if (iTag == 1)
                {
                    dr["DEFAULT_VALUE"] = System.DBNull.Value;
                    dr["DEFAULT_VALUE_INTERNAL"] = System.DBNull.Value;
                    dr["DEFAULT_VALUE_INTERNAL_ID"] = System.DBNull.Value;
                    bEdited = true;
                }
            }
            catch (System.Exception ex)
            {
                // Logging has its own try so that a failure while logging cannot hide the message
                // box shown next.
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }
                System.Windows.Forms.MessageBox.Show(ex.Message, this.oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void gvProperties_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs whenever the mandatory check box toggles. Any source that requires a field puts
        /// IS_MANDATORY back to 1, so such a field cannot be unchecked.
        /// </summary>
        private void ripchkMadatory_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Stops FocusedRowChanged while rows are edited and changes are accepted. The finally
            // block hooks it up again even when an exception occurs.
            this.gvProperties.FocusedRowChanged -= this.gvProperties_FocusedRowChanged;
            
            try
            {
                // Pushes the check box state into the data row first, so IS_MANDATORY below reads
                // the value the user just set.
                this.gvProperties.PostEditor();
                DevExpress.XtraGrid.Views.Grid.GridView gView = this.gvProperties;
                // The selected row at index 0 is read before any check; a grid with no selection
                // raises an exception here, which the catch only logs.
                System.Data.DataRow dr = gView.GetDataRow(gView.GetSelectedRows()[0]);

                // ICHECK marks a row whose mandatory state was switched on, and bIsPropertyEdited
                // records that properties changed.
                if (dr != null && dr["IS_MANDATORY"].ToString() == "1")
                {
                    bIsPropertyEdited = true;
                    dr["ICHECK"] = 1;
                    this.oDsCommon.AcceptChanges();
                }
                // For part plant data, an attribute marked MANDATORY=1 in oDsAttribute keeps the
                // row mandatory.
                if (iObjType == (int)enumObjectType.PART && dr["GROUP_DESCRIPTION"].ToString() == "Plant Related Data")
                {
                    DataRow[] row = this.oDsAttribute.Tables[0].Select("MANDATORY=1 AND ATTRIBUTE_NAME='" + dr["FIELD_NAME"].ToString() + "'");
                    if (row.Length > 0)
                    {
                        dr["IS_MANDATORY"] = 1;
                        this.oDsCommon.AcceptChanges();
                    }
                }

                // Same rule for part custom details, checked against oDsCustom instead.
                if (iObjType == (int)enumObjectType.PART && dr["GROUP_DESCRIPTION"].ToString() == "Custom Details")
                {
                    DataRow[] row = this.oDsCustom.Tables[0].Select("IS_MANDATORY=1 AND FIELD_NAME='" + dr["FIELD_NAME"].ToString() + "'");
                    if (row.Length > 0)
                    {
                        dr["IS_MANDATORY"] = 1;
                        this.oDsCommon.AcceptChanges();
                    }
                }
                // ORDER_ID is forced mandatory only when the level's project flag is set.
                // EditValue is also written so the open editor shows the checked state and does
                // not post the old value back.
                if (dr != null && dr["FIELD_NAME"].ToString().Equals("ORDER_ID"))
                {
                    int Mandatory = -1;
                    Mandatory = CheckProjectMandatory();
                    if (Mandatory == 1)
                    {
                        dr["IS_MANDATORY"] = 1;
                        this.oDsCommon.Tables[0].AcceptChanges();
                        (this.grdProperties.MainView as DevExpress.XtraGrid.Views.Grid.GridView).ActiveEditor.EditValue = 1;
                    }
                }
                else if (dr != null && dr["IS_CUSTOM"].ToString().Equals("1") && dr["FIELD_NAME"].ToString().StartsWith("CHAR_"))
                {
                    // Custom CHAR_ fields take their mandatory state from oDsCustom; if that data
                    // set has no rows, the user's choice stands.
                    if (this.oDsCustom != null && this.oDsCustom.Tables.Count > 0 && this.oDsCustom.Tables[0].Rows.Count > 0)
                    {
                        DataRow[] myDatarow = this.oDsCustom.Tables[0].Select("IS_MANDATORY=1 AND FIELD_NAME='" + dr["FIELD_NAME"].ToString().Trim() + "'");
                        if (myDatarow.Length > 0)
                        {
                            dr["IS_MANDATORY"] = 1;
                            this.oDsCommon.Tables[0].AcceptChanges();
                            (this.grdProperties.MainView as DevExpress.XtraGrid.Views.Grid.GridView).ActiveEditor.EditValue = 1;
                        }
                    }
                }
                if (dr == null)
                {
                    return;
                }
                // Applies field rules that hold for this customisation object or for all objects
                // (CUSTOMIZE_OBJECT = -1). INT_REV_NO is left out, so it can be unchecked even
                // when a rule lists it.
                if (this.oDsMandatoryFields != null && this.oDsMandatoryFields.Tables.Count > 0 && this.oDsMandatoryFields.Tables[0].Rows.Count > 0)
                {
                    // Example filter with FIELD_NAME DOC_NO and iCustomizeObj 3: "IS_MANDATORY=1
                    // AND FIELD_NAME='DOC_NO' AND ( CUSTOMIZE_OBJECT=3 OR CUSTOMIZE_OBJECT=-1)".
                    DataRow[] dr1 = this.oDsMandatoryFields.Tables[0].Select("IS_MANDATORY=1 AND FIELD_NAME='" + dr["FIELD_NAME"].ToString() + "' AND ( CUSTOMIZE_OBJECT=" + iCustomizeObj + " OR CUSTOMIZE_OBJECT=-1)");
                    if (dr1.Length > 0 && dr1[0]["FIELD_NAME"].ToString() != "INT_REV_NO")
                    {
                        dr["IS_MANDATORY"] = 1;
                        this.oDsCommon.AcceptChanges();
                        (this.grdProperties.MainView as DevExpress.XtraGrid.Views.Grid.GridView).ActiveEditor.EditValue = 1;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors here are only logged and no message is shown, so a failed check leaves
                // the user's edit as it was.
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }
            }
            finally
            {
                this.gvProperties.FocusedRowChanged += this.gvProperties_FocusedRowChanged;
            }
        }
        /// <summary>
        /// Returns 1 only when the DP_LEVEL_DOC row for iGenoKey has PROJ_MANDATORY equal to "1"
        /// after trimming. No row, any other value or an exception all give -1.
        /// </summary>
        private int CheckProjectMandatory()
        {
            int Mandatory = -1;
            string[] sSql = null;
            DataSet dsMandatory = null;
            string sMessage = string.Empty;
            try
            {
                sSql = new string[1];
                // The level is selected by iGenoKey, which is put straight into the SQL text as a
                // number.
                sSql[0] = "*, SELECT PROJ_MANDATORY FROM DP_LEVEL_DOC WHERE GENO_KEY =" + iGenoKey;
                // GetData fills dsMandatory through the ref argument; when it stays null or empty,
                // the check below leaves the result at -1.
                oTools.GetData(oTools.Native, sSql, ref dsMandatory, ref sMessage);
                if (dsMandatory != null && dsMandatory.Tables.Count > 0 && dsMandatory.Tables[0].Rows.Count > 0)
                {
                    if (dsMandatory.Tables[0].Rows[0]["PROJ_MANDATORY"].ToString().Trim().Equals("1"))
                    {
                        Mandatory = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LEVEL MGR");
                }
                catch
                {
                }
            }
            finally
            {
                // The data set is disposed in finally, so it is freed even when the read throws.
                if (dsMandatory != null)
                    dsMandatory.Dispose();
                sSql = null;
            }
            return Mandatory;
        }
        
    }
}
