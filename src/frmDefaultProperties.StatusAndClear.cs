/*
 * Turns the default-property rows held in oDsDefaultProperties into SQL literal text, lets the
 * user blank a selected property in the grid, and reacts when the grid's focused row moves.
 * GetStatus scans the first table for the row whose FIELD_NAME equals the requested column.
 * Depending on the current eObject kind, it returns the bare keyword NULL, a fallback number, the
 * raw COLUMN_VALUE or SELECTED_ID, or an N'...' Unicode string literal built through
 * oTools.CompileSQL. The clear button empties SELECTED_ID and COLUMN_VALUE on the selected row of
 * that same table, so a later GetStatus call for a field it handles takes that field's empty-value
 * branch. Clearing PROJECT_NUM_TMPL_ID also writes 0 into the CAN_CHANGE_NUM_LOGIC row and locks
 * related editors, and focusing two particular rows loads extra option data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Shared;
using WSecurity;
using DevExpress;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace LevelManager
{
    public partial class frmDefaultProperties : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the SQL literal text for one default property under the current eObject kind.
        /// The result is an empty string when no row has that FIELD_NAME, when eObject is none of
        /// Organization, Task, Parts, BOM or Project, or when the column has no branch under that
        /// kind. Matching uses string.Equals, so it is exact and case-sensitive with no trimming.
        /// Example: under Organization, ADD_AS_RELEASED with a DBNull COLUMN_VALUE gives NULL, and
        /// with COLUMN_VALUE 1 it gives 1.
        /// </summary>
        private string GetStatus(string ColumnName)
        {
            // Stays empty unless a matching row reaches a branch below, and that empty string is
            // what callers receive for fields this method does not know.
            string sStatus = string.Empty;

            // The loop does not stop at the first match, so if two rows share a FIELD_NAME the
            // later row's result overwrites the earlier one.
            foreach (DataRow oDrDefaultProperties in oDsDefaultProperties.Tables[0].Rows)
            {
                // A DBNull FIELD_NAME turns into an empty string here, so such rows never match a
                // non-empty column name.
                if (!oDrDefaultProperties["FIELD_NAME"].ToString().Equals(ColumnName)) continue;
                // eObject is checked once per matching row, and only the five kinds tested in this
                // chain ever assign sStatus.
                if (eObject == Enumerators.Objects.Organization)
                {
                    // In the Organization block, ADD_AS_RELEASED,
                    // RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER, IN_MAIL_ID and PASSWORD are standalone
                    // ifs. The rest sits in two else-if chains starting at GENO_CORRES and
                    // OUT_MAIL_ID. The names in those groups do not overlap, and ColumnName holds
                    // one name, so at most one branch assigns per row.
                    if (ColumnName.Equals("ADD_AS_RELEASED"))
                    {
                        // DBNull and empty text both become the bare keyword NULL, and any other
                        // value is returned unquoted exactly as stored.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    // Follows the same NULL-or-raw rule as ADD_AS_RELEASED.
                    if (ColumnName.Equals("RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER"))
                    {
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    // Opens the first else-if chain of this block. Besides producing the string
                    // result, it parses that result into iIsCorrespondanceUpdatedValue as a side
                    // effect.
                    if (ColumnName.Equals("GENO_CORRES"))
                    {
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();

                        // TryParse stores 0 when parsing fails, so the NULL case sets
                        // iIsCorrespondanceUpdatedValue to 0 while a stored 1 sets it to 1. The
                        // field is overwritten on every Organization call for GENO_CORRES.
                        Int32.TryParse(sStatus, out iIsCorrespondanceUpdatedValue);
                    }
                    else if (ColumnName.Equals("CORRESPONDENCE_TYPE"))
                    {
                        // CORRESPONDENCE_TYPE falls back to the number 0 rather than NULL when
                        // unset.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("INHERIT_CUSTOM_PROPERTY_ON_REPLY"))
                    {
                        // Unset gives NULL; otherwise the raw value is returned.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("CORR_SOURCE"))
                    {
                        // Maps text to a number: DBNull, empty or Archived give 0, and Wrench
                        // gives 1. Any other text assigns nothing, so the result is whatever
                        // sStatus already held, which is empty when this is the only matching row.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value ||
                            oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty) ||
                            oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals("Archived"))
                            sStatus = "0";
                        else
                            if (oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals("Wrench"))
                            sStatus = "1";
                    }
                    else if (ColumnName.Equals("ALLOW_ADD_DUMMY_DOC_NO"))
                    {
                        // Any non-empty value becomes 1 whatever its text, and only DBNull or
                        // empty gives 0; a stored True or 5 both return 1.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = "1";
                    }

                    // Mail IDs are text, so a set value goes through oTools.CompileSQL and is
                    // wrapped in N'...' to form a Unicode string literal. An unset value stays the
                    // unquoted keyword NULL.
                    if (ColumnName.Equals("IN_MAIL_ID"))
                    {
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["COLUMN_VALUE"].ToString()) + "'";
                    }
                    // Uses the same CompileSQL-and-quote rule as IN_MAIL_ID.
                    if (ColumnName.Equals("PASSWORD"))
                    {
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["COLUMN_VALUE"].ToString()) + "'";
                    }
                    // Starts the second else-if chain of this block, which runs down to
                    // RESTRICT_DOC_NO_DUPLICATION. OUT_MAIL_ID itself is quoted like IN_MAIL_ID.
                    if (ColumnName.Equals("OUT_MAIL_ID"))
                    {
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["COLUMN_VALUE"].ToString()) + "'";
                    }
                    else if (ColumnName.Equals("DELETE_MAILS"))
                    {
                        // Unquoted flag value, with NULL when unset.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("AUTO_FETCH_MAILS"))
                    {
                        // Same NULL-or-raw rule as DELETE_MAILS.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("CHAR_UPDATION_MODE") || ColumnName.Equals("SPECTER_DISPOSITION"))
                    {
                        // CHAR_UPDATION_MODE and SPECTER_DISPOSITION fall back to 0 when unset.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("CHAR_UPDATION_MODE") || ColumnName.Equals("STAMPS_TO_BE_PUT_ON"))
                    {
                        // CHAR_UPDATION_MODE is already taken by the branch above, so only
                        // STAMPS_TO_BE_PUT_ON reaches this one, and its unset value becomes 2.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "2";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("REVISION_SERIES_ID") || ColumnName.Equals("WORK_FLOW_TEAM_ID"))
                    {
                        // These ID lookups return SELECTED_ID, not the displayed COLUMN_VALUE, and
                        // return NULL when SELECTED_ID is DBNull or COLUMN_VALUE is empty. A
                        // WORK_FLOW_TEAM_ID row cleared by the button (SELECTED_ID 0, COLUMN_VALUE
                        // empty) therefore yields NULL, not 0.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["SELECTED_ID"] == string.Empty ||
                            oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["SELECTED_ID"].ToString();
                    }
                    else if (ColumnName.Equals("APR_REQ_CODE"))
                    {
                        // Codes are text, so SELECTED_ID is quoted as N'...' after CompileSQL,
                        // while the emptiness test still looks at COLUMN_VALUE.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["SELECTED_ID"].ToString()) + "'";
                    }
                    else if (ColumnName.Equals("DOC_ORIGIN_CODE"))
                    {
                        // Uses the same SELECTED_ID quoting as APR_REQ_CODE.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["SELECTED_ID"].ToString()) + "'";
                    }
                    else if (ColumnName.Equals("RECEIPT_DETAILS"))
                    {
                        // Unquoted raw value, with NULL when unset.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("SHEET_SIZE_ID"))
                    {
                        // The sheet size is quoted text from SELECTED_ID, unlike the bare numeric
                        // IDs handled earlier.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["SELECTED_ID"].ToString()) + "'";
                    }
                    else if (ColumnName.Equals("TRANSMITTAL_NEEDED"))
                    {
                        // Unquoted raw value, with NULL when unset.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("DOC_ENCRYPTION"))
                    {
                        // Falls back to 0 when unset.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("DOC_NUM_TMPL_ID"))
                    {
                        // Here the DBNull test is on COLUMN_VALUE and the empty test on
                        // SELECTED_ID. Either one gives NULL; otherwise SELECTED_ID is returned
                        // bare.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["SELECTED_ID"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["SELECTED_ID"].ToString();
                    }
                    else if (ColumnName.Equals("CAN_CHANGE_NUM_LOGIC"))
                    {
                        // There is no fallback: DBNull.ToString() is an empty string, so an unset
                        // value returns empty text rather than NULL or 0.
                        sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("ALLOW_USER_REVISION_OVERRIDEN"))
                    {
                        // From here through PROJ_MANDATORY every branch maps an unset value to
                        // NULL and returns a set value unchanged and unquoted.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("START_WORKFLOW"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("INITIATE_WF_AFTER_DOC_ADD"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("IS_MANDATORY_APP_S_CODE"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("SEC_GENO_WF_RES"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("ENABLE_FILE_EDIT"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("PROJ_MANDATORY"))
                    {
                        // Last of the NULL-fallback flags in this run.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("INC_REV_NO_ON_REPLACE"))
                    {
                        // Falls back to 0 rather than NULL.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("NUMBER_OF_VERSIONS"))
                    {
                        // A cleared version count yields NULL rather than 0, and a set count is
                        // returned unquoted.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("DEF_GENO_KEY_COMMENT"))
                    {
                        // The key is returned unquoted, with NULL when unset.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("ENABLE_COMMN_CHKOUT_PATH"))
                    {
                        // Falls back to 0. The same 0 default applies to FILENAME_STRUCT and to
                        // every branch after EXPLORER_DEFAULT_VIEW_FILE_ID through
                        // AUTO_UPDATE_LATEST_REF_DOC.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("FILENAME_STRUCT"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("EXPLORER_DEFAULT_VIEW_FILE_ID"))
                    {
                        // Uses -3 as its unset fallback, the only negative default in this method.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "-3";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("DOC_DESCRIPTION_EQUALS_TASK_NAME"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("ENABLE_COMMN_COPYOUT_PATH"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("USER_REV_HISTORY"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("ADD_AS_FIRST_STAGE_RES"))
                    {
                        // Falls back to 0; the Task block has its own branch for the same field
                        // name.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("RESTRICT_CORRES_TO_SAME_ORGIN"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("USE_GENO_EMAIL_ID_FOR_EXT_MAILS"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("CAN_INHERIT_REFDOC"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("AUTO_UPDATE_LATEST_REF_DOC"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("CAN_VIEW_AUTO_DRAFT_TO_ALL"))
                    {
                        // The remaining four Organization branches return to NULL as the unset
                        // fallback.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("FETCH_MAIL_AS_WORK_IN_PROGRESS"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("FILE_UPLOAD_MANDATORY_FOR_APPROVE"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("RESTRICT_DOC_NO_DUPLICATION"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                }
                else if (eObject == Enumerators.Objects.Task)
                {
                    // The first four Task branches test SELECTED_ID for DBNull and COLUMN_VALUE
                    // for empty. They return COLUMN_VALUE, with 0 when either test hits.
                    if (ColumnName.Equals("IS_DOCUMENT_TASK"))
                    {
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("WF_MANDATORY_FOR_LINKED_DOC"))
                    {
                        // 0 when unset, otherwise COLUMN_VALUE.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE"))
                    {
                        // 0 when unset, otherwise COLUMN_VALUE.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("AUTO_LINK_DOC"))
                    {
                        // 0 when unset, otherwise COLUMN_VALUE.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0"; 
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString(); 
                    }
                    else if (ColumnName.Equals("WORK_FLOW_TEAM_ID"))
                    {
                        // The Task team ID returns SELECTED_ID bare, or NULL when SELECTED_ID is
                        // DBNull or COLUMN_VALUE is empty.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["SELECTED_ID"].ToString();
                    }
                    else if (ColumnName.Equals("DEF_DOC_GENO_KEY"))
                    {
                        // Same SELECTED_ID rule as the Task team ID.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["SELECTED_ID"].ToString();
                    }
                    // A standalone if after the first Task chain, tested on COLUMN_VALUE alone,
                    // with 0 as fallback.
                    if (ColumnName.Equals("DOC_NO_REQ_SCHE"))
                    {
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    // Opens a second Task chain; both of its branches fall back to 0.
                    if (ColumnName.Equals("ADD_AS_FIRST_STAGE_RES"))
                    {
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("SKIP_FIRST_STAGE"))
                    {
                        // 0 when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                }
                else if (eObject == Enumerators.Objects.Parts)
                {
                    // Numeric Parts IDs, including PART_NUM_TMPL_ID, come back bare from
                    // SELECTED_ID, with NULL when it is DBNull or COLUMN_VALUE is empty.
                    if (ColumnName.Equals("REVISION_SERIES_ID") || ColumnName.Equals("WORK_FLOW_TEAM_ID") || ColumnName.Equals("PART_TYPE_ID") || ColumnName.Equals("PART_NUM_TMPL_ID"))
                    {
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["SELECTED_ID"] == string.Empty || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["SELECTED_ID"].ToString();
                    }
                    else if (ColumnName.Equals("IS_DESIGN_DRIVEN") || ColumnName.Equals("IS_CONFIGURABLE") || ColumnName.Equals("IS_APPROVAL_REQD") || ColumnName.Equals("IS_WF_REQD") || ColumnName.Equals("IS_CIR_REF_REQD") || ColumnName.Equals("IS_ASSEMBLY_DRIVEN"))
                    {
                        // Six yes/no Parts flags share the NULL-or-raw rule on COLUMN_VALUE.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("UOM_CODE"))
                    {
                        // The unit code is text, so SELECTED_ID is quoted after CompileSQL.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["SELECTED_ID"].ToString()) + "'";
                    }
                    else if (ColumnName.Equals("PART_LENGTH"))
                    {
                        // Tests SELECTED_ID for DBNull but returns COLUMN_VALUE unquoted.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("PART_NUM_TMPL_ID"))
                    {
                        // SELECTED_ID bare, or NULL when unset.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["SELECTED_ID"].ToString();
                    }
                    else if (ColumnName.Equals("CAN_CHANGE_NUM_LOGIC"))
                    {
                        // Unlike the Organization branch, Parts returns NULL for an unset
                        // CAN_CHANGE_NUM_LOGIC.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("PART_DESC"))
                    {
                        // Descriptions are free text, so COLUMN_VALUE is passed through CompileSQL
                        // and wrapped as N'...'.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["COLUMN_VALUE"].ToString()) + "'";
                    }
                    else if (ColumnName.Equals("PART_LONG_DESC"))
                    {
                        // Quoted the same way as PART_DESC.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["COLUMN_VALUE"].ToString()) + "'";
                    }
                    else if (ColumnName.Equals("DEFAULT_DOC_GENO_KEY"))
                    {
                        // Tests COLUMN_VALUE for emptiness but quotes SELECTED_ID as the value.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["SELECTED_ID"].ToString()) + "'";
                    }
                }
                else if (eObject == Enumerators.Objects.BOM)
                {
                    // BOM IDs come back bare from SELECTED_ID, with NULL when unset.
                    if (ColumnName.Equals("REVISION_SERIES_ID") || ColumnName.Equals("BOM_USAGE_ID"))
                    {
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["SELECTED_ID"] == string.Empty || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["SELECTED_ID"].ToString();
                    }
                    else if (ColumnName.Equals("BASE_QUANTITY") || ColumnName.Equals("ITEM_INCR_BY") || ColumnName.Equals("ITEM_START_BY") || ColumnName.Equals("DEF_ALT_NO_BOM_DIS"))
                    {
                        // Quantities and counters test SELECTED_ID for DBNull and return
                        // COLUMN_VALUE unquoted; a base quantity of 10 returns 10.
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("BOM_TYPE"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("BOM_TYPE_NO"))
                    {
                        // Falls back to 0.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "0";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                }
                else if (eObject == Enumerators.Objects.Project)
                {
                    // Project IDs and templates come back bare from SELECTED_ID, with NULL when
                    // unset. A cleared PROJECT_NUM_TMPL_ID therefore gives NULL.
                    if (ColumnName.Equals("REVISION_SERIES_ID") ||
                        ColumnName.Equals("PROJECT_TYPE_ID") ||
                        ColumnName.Equals("PROJECT_NUM_TMPL_ID") ||
                        ColumnName.Equals("PROJECT_REVISION_SERIES_ID"))
                    {
                        if (oDrDefaultProperties["SELECTED_ID"] == System.DBNull.Value || oDrDefaultProperties["SELECTED_ID"] == string.Empty || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["SELECTED_ID"].ToString();
                    }
                    else if (ColumnName.Equals("CAN_CHANGE_NUM_LOGIC"))
                    {
                        // After the clear button empties PROJECT_NUM_TMPL_ID it writes 0 into this
                        // row, so this branch then returns 0.
                        if(oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("USE_AUTO_NUM"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("IS_LINE_ITEM_MANDATORY"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("IS_RELEASE_MANDATORY"))
                    {
                        // NULL when unset, otherwise raw.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = oDrDefaultProperties["COLUMN_VALUE"].ToString();
                    }
                    else if (ColumnName.Equals("ORDER_NAME"))
                    {
                        // The order name is free text, quoted as N'...' after CompileSQL.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["COLUMN_VALUE"].ToString()) + "'";
                    }
                    else if (ColumnName.Equals("ORDER_DESC"))
                    {
                        // Quoted the same way as ORDER_NAME.
                        if (oDrDefaultProperties["COLUMN_VALUE"] == System.DBNull.Value || oDrDefaultProperties["COLUMN_VALUE"].ToString().Equals(string.Empty))
                            sStatus = "NULL";
                        else
                            sStatus = "N'" + oTools.CompileSQL(oDrDefaultProperties["COLUMN_VALUE"].ToString()) + "'";
                    }
                }
                
            }
            // Holds the result from the last matching row, or an empty string if nothing matched.
            return sStatus;
        }


        /// <summary>
        /// Exposes bChangedCorrSource without a setter, so outside code can read it but not change
        /// it.
        /// </summary>
        public bool ChangeCorrSource
        {
            get
            {
                return bChangedCorrSource;
            }
        }

        /// <summary>
        /// Empties the selected row's SELECTED_ID and COLUMN_VALUE directly in the DataTable for a
        /// fixed set of lookup and text fields, then refreshes the grid. Rows whose field is not
        /// listed in the switch are left untouched.
        /// </summary>
        private void btnClearSelctedItem_Click(object sender, EventArgs e)
        {
            try
            {
                GridView oGridView = gridViewDefaultProperties;
                // Only the first selected row is used. With no selection, GetSelectedRows returns
                // an empty array, indexing it throws, and the catch below reports the message.
                DataRow oFocusedRow = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);

                // GetDataRow gives null when the handle maps to no data row, and the handler then
                // does nothing.
                if (oFocusedRow == null) return;
                if (oFocusedRow != null)
                {
                    // Matches on the exact, untrimmed FIELD_NAME.
                    switch (oFocusedRow["FIELD_NAME"].ToString())
                    {
                        case "WORK_FLOW_TEAM_ID":
                            // Team fields get SELECTED_ID 0 instead of an empty string. Because
                            // COLUMN_VALUE is emptied as well, GetStatus still returns NULL for
                            // them.
                            oFocusedRow["SELECTED_ID"] = 0;
                            oFocusedRow["COLUMN_VALUE"] = string.Empty;
                            // The grid is redrawn from the DataTable so the edits made directly on
                            // the row become visible.
                            gridControlDefaultProperties.RefreshDataSource();
                            break;
                        case "WORK_FLOW_TEAM_ID_REVISION":
                            // The revision team field is cleared the same way as the team field.
                            oFocusedRow["SELECTED_ID"] = 0;
                            oFocusedRow["COLUMN_VALUE"] = string.Empty;
                            gridControlDefaultProperties.RefreshDataSource();
                            break;
                        // All of these labels share one path that sets SELECTED_ID to an empty
                        // string instead of 0.
                        case "APR_REQ_CODE":
                        case "REVISION_SERIES_ID":
                        case "DEF_GENO_KEY_CORRES":
                        case "DEF_GENO_KEY_REFERENCE":
                        case "DEF_GENO_KEY_SQUAD_CHECK_COMMENT":
                        case "DOC_ORIGIN_CODE":
                        case "SHEET_SIZE_ID":
                        case "DEF_DOC_GENO_KEY":
                        case "BOM_USAGE_ID":
                        case "PART_LENGTH":
                        case "BASE_QUANTITY":
                        case "UOM_CODE":
                        case "PART_TYPE_ID":
                        case "IN_MAIL_ID":
                        case "OUT_MAIL_ID":
                        case "DOC_NUM_TMPL_ID":
                        case "PART_NUM_TMPL_ID":
                        case "PART_DESC":
                        case "PROJECT_NUM_TMPL_ID":
                        case "ORDER_NAME":
                        case "PROJECT_TYPE_ID":
                        case "PART_LONG_DESC":
                        case "DEFAULT_DOC_GENO_KEY":
                        case "ITEM_INCR_BY":
                        case "BOM_TYPE_NO":
                        case "DEF_ALT_NO_BOM_DIS":
                        case "PROJECT_REVISION_SERIES_ID":
                        case "NUMBER_OF_VERSIONS":
                        case "DEF_GENO_KEY_COMMENT":
                        case "ITEM_START_BY":
                        case "CORR_MAIL_TEMPLATE_ID":
                        case "ORDER_RESOURCE_MAIL_TEMPLATE_ID":
                        case "CORRES_REPLY_GENO":
                            // Emptying COLUMN_VALUE is what sends GetStatus into its unset branch
                            // for these fields.
                            oFocusedRow["SELECTED_ID"] = string.Empty;
                            oFocusedRow["COLUMN_VALUE"] = string.Empty;

                            // Guards the Select calls against a missing dataset or an empty first
                            // table.
                            if (oDsDefaultProperties != null && oDsDefaultProperties.Tables.Count > 0 && oDsDefaultProperties.Tables[0].Rows.Count > 0)
                            {
                                // DataTable.Select returns the live rows of the table the grid
                                // edits, so writing to them changes the dataset itself.
                                DataRow[] odrCanChageNumLogic = oDsDefaultProperties.Tables[0].Select("FIELD_NAME = 'CAN_CHANGE_NUM_LOGIC'");
                                if (odrCanChageNumLogic != null && odrCanChageNumLogic.Length != 0)
                                {
                                    DataRow[] odrProjectNumTemplate = oDsDefaultProperties.Tables[0].Select("FIELD_NAME='PROJECT_NUM_TMPL_ID'");
                                    // The reset happens only when the cleared field is
                                    // PROJECT_NUM_TMPL_ID and both it and a CAN_CHANGE_NUM_LOGIC
                                    // row exist.
                                    if (odrProjectNumTemplate != null && odrProjectNumTemplate.Length != 0 && oFocusedRow["FIELD_NAME"].ToString() == "PROJECT_NUM_TMPL_ID")
                                    {
                                        // Only the first CAN_CHANGE_NUM_LOGIC row is changed. Both
                                        // richk editors are then made read-only, so the user
                                        // cannot switch that option in the grid.
                                        odrCanChageNumLogic[0]["COLUMN_VALUE"] = "0";
                                        richkChangePNT.ReadOnly = true;
                                        richkProjCanChangeNumLogic.ReadOnly = true;
                                    }
                                }
                            }
                            // Runs for every field cleared in this group, not only the numbering
                            // templates.
                            richkChangeDocNumtemplate.ReadOnly = true;

                            // Redraws the grid after the row and any CAN_CHANGE_NUM_LOGIC change.
                            gridControlDefaultProperties.RefreshDataSource();
                            break;

                    }
                }

            }
            catch (Exception ex)
            {
                // Logging sits in its own try with an empty catch, so a failure while logging
                // cannot stop the warning below.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }
                // Shows the exception message as a warning, with oTools.ApplicationName as the
                // caption.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs on every focus move in the default-properties grid. It updates the clear button
        /// first, then loads extra editor data for two specific fields.
        /// </summary>
        private void gridViewDefaultProperties_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                // Called before the row is read, so the button state is updated even if reading
                // the row throws afterwards.
                ClearbuttonStatusChange(e.FocusedRowHandle);
                // For a handle with no data row this is null; the FIELD_NAME access then throws
                // into the empty catch, and nothing else runs.
                DataRow dtRwItems = gridViewDefaultProperties.GetDataRow(e.FocusedRowHandle);

                // Unlike the clear handler, FIELD_NAME is trimmed before it is compared here.
                if (dtRwItems["FIELD_NAME"].ToString().Trim().Equals("AUTO_TSK_LINK_BASED_ON"))
                {
                    // Loads the task-link option list when its row gains focus.
                    FillTaskLinkOptions();
                }
                // Checked independently of the previous test, though a single FIELD_NAME can match
                // only one of the two.
                if (dtRwItems["FIELD_NAME"].ToString().Trim().Equals("FOOTER_PRINT_DOC_DETAILS"))
                {
                    // Loads character details for the footer-print row.
                    LoadCharDetails();
                }
            }
            catch
            {
            }
        }
    }
}
