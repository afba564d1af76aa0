/*
 * Loads the stored default properties of the selected object type into the rows that back the
 * property grid, and sets the editor locks and form fields that depend on them.
 * GetDefaultPropertyData builds one property query per object type, choosing a level table or an
 * object table with LevelTools.IsObjectLevel(ObjectID). It adds a SERVER_MST query, runs both
 * through oTools.GetData, decrypts the mail password in the result, and then walks
 * oDsDefaultProperties, matching each row's FIELD_NAME to a column of result row 0. Along the way
 * it writes COLUMN_VALUE and SELECTED_ID, assigns form fields such as iRevSeriesIdOld,
 * iCalendar_Id and iActualSource, and sets ReadOnly on repository editors. eObject, ObjectID,
 * GenealogyID, oTools and oDsDefaultProperties must be set before the call, and every failure ends
 * up in a single warning box.
 */
using System;
using System.ComponentModel;
using System.Data;
using Nucleus_GateWay;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using RevisionManagement;
using System.Linq;
using System.Text.RegularExpressions;

namespace LevelManager
{
    public partial class frmDefaultProperties : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills oDsDefaultProperties in place and returns nothing, so callers see the result only
        /// through that table, the form fields it assigns and the ReadOnly state of the editors.
        /// GenealogyID keys the level queries and ObjectID keys the object queries, and both are
        /// concatenated into the SQL text as they stand. An exception from a query, a missing
        /// column or a failed conversion stops the loop at the row being processed. Rows handled
        /// before that keep their new values, and later rows keep whatever they held before.
        /// </summary>
        private void GetDefaultPropertyData()
        {
            // The whole method, SQL building included, sits inside this try, so no exception
            // leaves the method. The one catch at the end turns every failure into a message box.
            try 
            {
                // strMessage is passed by reference to GetData and to Decrypt_String. After a
                // failed GetData it carries the text of the exception thrown below.
                string strMessage = string.Empty;
                // Slot 0 holds the object-specific property query and slot 1 the SERVER_MST query.
                // For combinations that build no query below (Task, Bom or Project at object
                // level, or an eObject value not handled here), slot 0 stays null and is passed to
                // GetData unchanged.
                string[] strSQL = new string[2];
                // GetData fills oDataSet by reference. The code below treats table 0 as the
                // property result and table 1 as the SERVER_MST result.
                DataSet oDataSet = new DataSet();
                // displayPassword holds the stored form of the mail password as read from the row,
                // before decryption.
                string displayPassword = string.Empty;
                // decrpt receives the decrypted password by reference. If Decrypt_String leaves it
                // untouched, this empty starting value is what gets written back into the PASSWORD
                // column.
                string decrpt = string.Empty;

                // The outer chain picks the query by object type, and inside each branch
                // IsObjectLevel(ObjectID) picks between the level table keyed by GenealogyID and
                // the object table keyed by ObjectID. Docs and Part build both forms. Task, Bom
                // and Project build only the level form.
                if (eObject == Shared.Enumerators.Objects.Docs)
                {
                    // When ObjectID is not at object level, the defaults come from the
                    // DP_LEVEL_DOC row of genealogy node GenealogyID.
                    if (!LevelTools.IsObjectLevel(ObjectID))
                    {
                        // Every lookup here is a LEFT OUTER JOIN, so a missing master row leaves
                        // its description NULL instead of dropping the property row. SYS_CONFIG is
                        // listed in FROM with no join condition, so the row repeats once per
                        // SYS_CONFIG row, and only row 0 is read later. The OUTER APPLY adds the
                        // revision workflow team name for the same GenealogyID. Aliases such as
                        // DEF_GENO_STRING_COMMENT, REPLY_GENEALOGY_STRING, TMPL_DESC and CODE are
                        // the names the FIELD_NAME branches index by, so renaming one means
                        // changing both places.
                        strSQL[0] = "*, SELECT DP_LEVEL_DOC.GENO_KEY," +
                                                        "DP_LEVEL_DOC.NUMBER_OF_VERSIONS," +
                                                        "DP_LEVEL_DOC.REVISION_SERIES_ID," +
                                                        "GENO.GENEALOGY_STRING AS DEF_GENO_STRING_COMMENT, " +
                                                        "GENO.GENO_KEY AS DEF_GENO_KEY_COMMENT, " +
                                                        "REV_SERIES_HDR_MST.DESCR," +
                                                        "DP_LEVEL_DOC.ADD_AS_RELEASED," +
                                                         "ISNULL(DP_LEVEL_DOC.FORCE_CLOSE_CC_STAGE_EXIT,0) AS FORCE_CLOSE_CC_STAGE_EXIT,"+
                                                        "DP_LEVEL_DOC.TRANSMITTAL_NEEDED," +
                                                        "DP_LEVEL_DOC.FILE_MODIFY_MAIL_TO_REF_DOC_USERS," +
                                                        "DP_LEVEL_DOC.WORK_FLOW_TEAM_ID," +
                                                        "WF_TEAM_MST.WF_TEAM_NAME,WT.WORK_FLOW_TEAM_ID_REVISION , WT.WF_TEAM_NAME WF_TEAM_NAME_REVISION," +
                                                        "TRANS_MAIL_TMPL_MSTR.CODE ," +
                                                        "DP_LEVEL_DOC.CORR_MAIL_TEMPLATE_ID," +
                                                        "DP_LEVEL_DOC.APR_REQ_CODE," +
                                                        "DOC_APR_REQ_CODES_MSTR.APR_REQ_DESC," +
                                                        "DP_LEVEL_DOC.SPECTER_DISPOSITION," +
                                                        "DP_LEVEL_DOC.DISTRIBUTION_OPTION," +
                                                        "DP_LEVEL_DOC.CHAR_UPDATION_MODE," +
                                                        "DP_LEVEL_DOC.GENO_CORRES," +
                                                        "DP_LEVEL_DOC.ALLOW_ADD_DUMMY_DOC_NO," +
                                                        "DP_LEVEL_DOC.CORRESPONDENCE_TYPE," +
                                                        "DP_LEVEL_DOC.PROJ_MANDATORY," +
                                                        "DOC_ORIGIN_CODE," +
                                                        "DP_LEVEL_DOC.RECEIPT_DETAILS," +
                                                        "CASE WHEN DP_LEVEL_DOC.INC_REV_NO_ON_REPLACE IS NULL THEN 0 ELSE DP_LEVEL_DOC.INC_REV_NO_ON_REPLACE END AS INC_REV_NO_ON_REPLACE ," +
                                                        "DP_LEVEL_DOC.USER_REV_HISTORY," +
                                                        "DOC_ORG_MSTR.DESCR AS DOC_ORG_DESCR," +
                                                        "DP_LEVEL_DOC.SHEET_SIZE_ID," +
                                                        "DOC_SIZE_MSTR.SHT_DESC AS SHEET_SIZE," +
                                                        "DP_LEVEL_DOC.DOC_ENCRYPTION ," +
                                                        "DP_LEVEL_DOC.IN_MAIL_ID," +
                                                        "DP_LEVEL_DOC.PASSWORD," +
                                                        "DP_LEVEL_DOC.DELETE_MAILS," +
                                                        "DP_LEVEL_DOC.AUTO_FETCH_MAILS," +
                                                        "DP_LEVEL_DOC.OUT_MAIL_ID," +
                                                        "ISNULL(DP_LEVEL_DOC.DOC_NUM_TMPL_ID,0) AS DOC_NUM_TMPL_ID ,"+
                                                        "ISNULL(DP_LEVEL_DOC.CAN_CHANGE_NUM_LOGIC,0) AS CAN_CHANGE_NUM_LOGIC,"+
                                                        "NGEN_TEMPLATE_MASTER.TEMPLATE_DESC AS TMPL_DESC," +
                                                        "DP_LEVEL_DOC.START_WORKFLOW,"+
                                                        "DP_LEVEL_DOC.INITIATE_WF_AFTER_DOC_ADD,"+
                                                         "DP_LEVEL_DOC.INHERIT_CUSTOM_PROPERTY_ON_REPLY,"+
                                                        "DP_LEVEL_DOC.ALLOW_USER_REVISION_OVERRIDEN  , DP_LEVEL_DOC.IS_MANDATORY_APP_S_CODE,DP_LEVEL_DOC.SEC_GENO_WF_RES,ISNULL(DP_LEVEL_DOC.ENABLE_FILE_EDIT,0) AS ENABLE_FILE_EDIT,ISNULL(DP_LEVEL_DOC.USE_FILE_PROJECT,0) AS USE_FILE_PROJECT,ISNULL(DP_LEVEL_DOC.USE_FILE,0) AS USE_FILE,ISNULL(DP_LEVEL_DOC.CHARACTERS_FILE_PROJECT,'ALL') AS CHARACTERS_FILE_PROJECT,ISNULL(DP_LEVEL_DOC.CHARACTERS_FILE,'ALL') AS CHARACTERS_FILE " +
                                                        ",ISNULL(DP_LEVEL_DOC.SELECT_DOCUMENT_TEMPLATE,0)AS SELECT_DOCUMENT_TEMPLATE " +
                                                        ", DP_LEVEL_DOC.ENABLE_COMMN_CHKOUT_PATH " +
                                                        ",DP_LEVEL_DOC.REPLY_WITH_ORG_FILE,DP_LEVEL_DOC.CORRES_REPLY_GENO " +
                                                        ",REPLY_GENO.GENEALOGY_STRING as REPLY_GENEALOGY_STRING " +
                                                        ",DP_LEVEL_DOC.DEF_GENO_KEY_REFERENCE,DP_LEVEL_DOC.DEF_GENO_KEY_SQUAD_CHECK_COMMENT,DP_LEVEL_DOC.DEF_TSK_GENO,DP_LEVEL_DOC.AUTO_TSK_LINK, DP_LEVEL_DOC.AUTO_TSK_LINK_BASED_ON" +
                                                        ",REF_GENO.GENEALOGY_STRING as REF_GENEALOGY_STRING" +
                                                        ",SQC_GENO.GENEALOGY_STRING as SQC_GENEALOGY_STRING" +
                                                        ",TASK_GENO.GENEALOGY_STRING as TSK_GENEALOGY_STRING " +
                                                        ", SYS_CONFIG.CALENDAR_ID" +
                                                        ", DP_LEVEL_DOC.AGEING_DAYS_HIGH, DP_LEVEL_DOC.AGEING_DAYS_MEDIUM, DP_LEVEL_DOC.AGEING_DAYS_LOW" +
                                                        ",DP_LEVEL_DOC.FILENAME_STRUCT " +
                                                        ", DP_LEVEL_DOC.ENABLE_COMMN_COPYOUT_PATH" +
                                                        ", DP_LEVEL_DOC.ADD_AS_FIRST_STAGE_RES" +
                                                        ", DP_LEVEL_DOC.FAST_TRACK_REVISABLE " +
                                                        ", DP_LEVEL_DOC.EXPLORER_DEFAULT_VIEW_FILE_ID" +
                                                        ",DOC_DESCRIPTION_EQUALS_TASK_NAME"+
                                                        ", DP_LEVEL_DOC.DIST_LIST_ID" +
                                                        ", DP_LEVEL_DOC.DEFAULT_XREF_GENEALOGY" +
                                                        ",XREF_GENEALOGY.GENEALOGY_STRING as DEFAULT_XREF_GENEALOGY_STRING " +
                                                        ", DP_LEVEL_DOC.ENABLE_WRENCH_DRIVE,DP_LEVEL_DOC.CORR_SOURCE,DP_LEVEL_DOC.RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER" +
                                                        ",DP_LEVEL_DOC.STAMPS_TO_BE_PUT_ON " +
                                                        ",DP_LEVEL_DOC.INHERIT_PARENT_OBJECT_CUSTOM_VALUES " +
                                                        ",DP_LEVEL_DOC.FOOTER_PRINT_DOC_DETAILS, DP_LEVEL_DOC.CAN_VIEW_AUTO_DRAFT_TO_ALL, DP_LEVEL_DOC.FETCH_MAIL_AS_WORK_IN_PROGRESS,DP_LEVEL_DOC.FILE_UPLOAD_MANDATORY_FOR_APPROVE " +
                                                        " ,DP_LEVEL_DOC.CAN_INHERIT_REFDOC " +
                                                        ", DP_LEVEL_DOC.AUTO_UPDATE_LATEST_REF_DOC" +
                                                        ",DP_LEVEL_DOC.RESTRICT_CORRES_TO_SAME_ORGIN" +
                                                        ",DP_LEVEL_DOC.USE_GENO_EMAIL_ID_FOR_EXT_MAILS" +
                                                        ",DP_LEVEL_DOC.PRESERVE_ORIGINAL_MAIL" +
                                                        ",DP_LEVEL_DOC.RESTRICT_DOC_NO_DUPLICATION " +
                                                        ",DP_LEVEL_DOC.AUTO_SPECTER_REQUIRED" +
                                                        ",DP_LEVEL_DOC.CAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS " +
                                                        " FROM SYS_CONFIG,DP_LEVEL_DOC " +
                                                        "LEFT OUTER JOIN DOC_APR_REQ_CODES_MSTR " +
                                                        "ON DP_LEVEL_DOC.APR_REQ_CODE = DOC_APR_REQ_CODES_MSTR.APR_REQ_CODE " +
                                                        "LEFT OUTER JOIN WF_TEAM_MST " +
                                                        "ON DP_LEVEL_DOC.WORK_FLOW_TEAM_ID = WF_TEAM_MST.WF_TEAM_ID " +
                                                        "OUTER APPLY(SELECT DP_LEVEL_DOC.WORK_FLOW_TEAM_ID_REVISION,WF_TEAM_MST.WF_TEAM_NAME " +
                                                        "FROM DP_LEVEL_DOC " +
                                                        "INNER JOIN WF_TEAM_MST " +
                                                        "ON DP_LEVEL_DOC.WORK_FLOW_TEAM_ID_REVISION = WF_TEAM_MST.WF_TEAM_ID " +
                                                        "AND DP_LEVEL_DOC.GENO_KEY = " + GenealogyID + ")WT " +
                                                        "LEFT OUTER JOIN REV_SERIES_HDR_MST  " +
                                                        "ON DP_LEVEL_DOC.REVISION_SERIES_ID = REV_SERIES_HDR_MST.REV_SERIES_ID " +
                                                        "LEFT OUTER JOIN DOC_ORG_MSTR  " +
                                                        "ON DP_LEVEL_DOC.DOC_ORIGIN_CODE=DOC_ORG_MSTR.ID " +
                                                        "LEFT OUTER JOIN GENEALOGY  " +
                                                        "ON DP_LEVEL_DOC.DEF_GENO_KEY_CORRES=GENEALOGY.GENO_KEY "+
                                                        "LEFT OUTER JOIN GENEALOGY AS REF_GENO " +
                                                        "ON DP_LEVEL_DOC.DEF_GENO_KEY_REFERENCE=REF_GENO.GENO_KEY "+
                                                        "LEFT OUTER JOIN GENEALOGY AS SQC_GENO " +
                                                        "ON DP_LEVEL_DOC.DEF_GENO_KEY_SQUAD_CHECK_COMMENT=SQC_GENO.GENO_KEY "+
                                                        "LEFT OUTER JOIN GENEALOGY AS REPLY_GENO " +
                                                        "ON REPLY_GENO.GENO_KEY =DP_LEVEL_DOC.CORRES_REPLY_GENO " +
                                                        " LEFT OUTER JOIN GENEALOGY GENO " +
                                                        "ON GENO.GENO_KEY =  DP_LEVEL_DOC.DEF_GENO_KEY_COMMENT " +
                                                        "LEFT OUTER JOIN GENEALOGY AS TASK_GENO " +
                                                        "ON TASK_GENO.GENO_KEY =DP_LEVEL_DOC.DEF_TSK_GENO "+
                                                        "LEFT OUTER JOIN DOC_SIZE_MSTR " +
                                                        "ON DP_LEVEL_DOC.SHEET_SIZE_ID=DOC_SIZE_MSTR.SHT_SIZE "+
                                                        "LEFT OUTER JOIN NGEN_TEMPLATE_MASTER " +
                                                        "ON DP_LEVEL_DOC.DOC_NUM_TMPL_ID=NGEN_TEMPLATE_MASTER.TEMPLATE_ID "+
                                                        "LEFT OUTER JOIN GENEALOGY AS XREF_GENEALOGY " +
                                                        "ON XREF_GENEALOGY.GENO_KEY =DP_LEVEL_DOC.DEFAULT_XREF_GENEALOGY " +
                                                        " LEFT OUTER JOIN TRANS_MAIL_TMPL_MSTR" +
                                                        " ON TRANS_MAIL_TMPL_MSTR.TRANS_MAIL_TMPL_ID = DP_LEVEL_DOC.CORR_MAIL_TEMPLATE_ID  " +
                                                        "WHERE DP_LEVEL_DOC.GENO_KEY = " + GenealogyID;
                    }
                    else
                    {
                        // At object level the document query reads DP_OBJECT_DOC for document
                        // ObjectID and reaches its level row through DOC_INFO.GENO_KEY. That is
                        // how settings such as IS_MANDATORY_APP_S_CODE, FOOTER_PRINT_DOC_DETAILS
                        // and RESTRICT_DOC_NO_DUPLICATION still come from the level. It selects
                        // far fewer columns than the level query. A FIELD_NAME branch that indexes
                        // a column missing here throws, and the catch stops the load at that row.
                        strSQL[0] = "*, SELECT DP_OBJECT_DOC.IDOC_ID," +
                                                        "DP_OBJECT_DOC.NUMBER_OF_VERSIONS," +
                                                        "DP_OBJECT_DOC.REVISION_SERIES_ID," +
                                                        "REV_SERIES_HDR_MST.DESCR," +
                                                        "DP_OBJECT_DOC.ADD_AS_RELEASED," +
                                                        "DP_OBJECT_DOC.WORK_FLOW_TEAM_ID," +
                                                        "WF_TEAM_MST.WF_TEAM_NAME," +
                                                        "DP_OBJECT_DOC.APR_REQ_CODE," +
                                                        "DOC_APR_REQ_CODES_MSTR.APR_REQ_DESC," +
                                                        "DP_OBJECT_DOC.SPECTER_DISPOSITION," +
                                                        "DP_OBJECT_DOC.DISTRIBUTION_OPTION," +
                                                        "DP_OBJECT_DOC.CHAR_UPDATION_MODE," +
                                                        "DP_OBJECT_DOC.DOC_NUM_TMPL_ID ," +
                                                        "DP_OBJECT_DOC.CAN_CHANGE_NUM_LOGIC," +
                                                        "NGEN_TEMPLATE_MASTER.TEMPLATE_DESC AS TMPL_DESC," +
                                                        "DP_OBJECT_DOC.START_WORKFLOW,"+
                                                        "DP_OBJECT_DOC.SKIP_FIRST_STAGE " +
                                                        " , DP_LEVEL_DOC.IS_MANDATORY_APP_S_CODE,DP_LEVEL_DOC.SEC_GENO_WF_RES " +
                                                        " ,DP_LEVEL_DOC.FOOTER_PRINT_DOC_DETAILS, DP_LEVEL_DOC.CAN_VIEW_AUTO_DRAFT_TO_ALL, DP_LEVEL_DOC.FETCH_MAIL_AS_WORK_IN_PROGRESS, DP_LEVEL_DOC.FILE_UPLOAD_MANDATORY_FOR_APPROVE  " +
                                                        ", DP_LEVEL_DOC.RESTRICT_DOC_NO_DUPLICATION, DP_LEVEL_DOC.AUTO_SPECTER_REQUIRED " +
                                                        ",DP_LEVEL_DOC.CAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS " +
                                                        " FROM DP_OBJECT_DOC " +
                                                        "INNER JOIN DOC_INFO ON DOC_INFO.IDOC_ID = DP_OBJECT_DOC.IDOC_ID LEFT OUTER JOIN DP_LEVEL_DOC ON DP_LEVEL_DOC.GENO_KEY = DOC_INFO.GENO_KEY " +
                                                        "LEFT OUTER JOIN DOC_APR_REQ_CODES_MSTR " +
                                                        "ON DP_OBJECT_DOC.APR_REQ_CODE = DOC_APR_REQ_CODES_MSTR.APR_REQ_CODE " +
                                                        "LEFT OUTER JOIN WF_TEAM_MST " +
                                                        "ON DP_OBJECT_DOC.WORK_FLOW_TEAM_ID = WF_TEAM_MST.WF_TEAM_ID " +
                                                        "LEFT OUTER JOIN REV_SERIES_HDR_MST  " +
                                                        "ON DP_OBJECT_DOC.REVISION_SERIES_ID = REV_SERIES_HDR_MST.REV_SERIES_ID " +
                                                        "LEFT OUTER JOIN NGEN_TEMPLATE_MASTER " +
                                                        "ON DP_OBJECT_DOC.DOC_NUM_TMPL_ID=NGEN_TEMPLATE_MASTER.TEMPLATE_ID " +
                                                        "WHERE DP_OBJECT_DOC.IDOC_ID = " + ObjectID;
                    }
            }
            else if (eObject == Shared.Enumerators.Objects.Task)
            {
                // Tasks have only a level query. At object level slot 0 is never assigned.
                if (!LevelTools.IsObjectLevel(ObjectID))
                {
                    // DP_LEVEL_TASK is aliased DLT. WF_TEAM_MST is joined so that
                    // WORK_FLOW_TEAM_ID can show the team name while its id goes to SELECTED_ID.
                    // FORCE_CLOSE_CC_STAGE_EXIT is selected here without ISNULL, unlike the
                    // document level query.
                    strSQL[0] = "*, " +
                                        "SELECT DLT.GENO_KEY," +
                                        "DLT.IS_DOCUMENT_TASK," +
                                        "AUTO_LINK_DOC," +
                                        "DLT.WORK_FLOW_TEAM_ID," +
                                        "WF_TEAM_MST.WF_TEAM_NAME," +
                                        "DLT.WF_MANDATORY_FOR_LINKED_DOC," +
                                        "DLT.DEF_DOC_GENO_KEY," +
                                        "DLT.VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE," +
                                        "DLT.ADD_AS_FIRST_STAGE_RES," +
                                        " DLT.FORCE_CLOSE_CC_STAGE_EXIT,DLT.DOC_NO_REQ_SCHE " +
                                        "FROM DP_LEVEL_TASK DLT " +
                                        "LEFT OUTER JOIN WF_TEAM_MST " +
                                        "ON DLT.WORK_FLOW_TEAM_ID = WF_TEAM_MST.WF_TEAM_ID " +
                                        "WHERE DLT.GENO_KEY = " + GenealogyID;
                }
            }
            else if (eObject == Shared.Enumerators.Objects.Part)
            {
                // Parts have a level query keyed by GenealogyID and an object query keyed by
                // ObjectID.
                if (!LevelTools.IsObjectLevel(ObjectID))
                    {
                        // The workflow team, revision series, unit of measure, part type and
                        // numbering template are all LEFT joins, so the WHERE on GENO_KEY is the
                        // only filter. Each lookup field can then show its text (WF_TEAM_NAME,
                        // DESCR, UOM, PART_TYPE_CODE, TMPL_DESC) next to its id.
                        strSQL[0] = "*, " +
                                        "SELECT DP_LEVEL_PART.GENO_KEY," +
                                        "DP_LEVEL_PART.REVISION_SERIES_ID," +
                                        "REV_SERIES_HDR_MST.DESCR," +
                                        "DP_LEVEL_PART.IS_DESIGN_DRIVEN," +
                                        "DP_LEVEL_PART.IS_ASSEMBLY_DRIVEN," +
                                        "DP_LEVEL_PART.WORK_FLOW_TEAM_ID," +
                                        "WF_TEAM_MST.WF_TEAM_NAME," +
                                        "DP_LEVEL_PART.IS_CONFIGURABLE," +
                                        "DP_LEVEL_PART.IS_APPROVAL_REQD," +
                                        "DP_LEVEL_PART.UOM_CODE," +
                                        "UOM_MSTR.UOM ," +
                                        "DP_LEVEL_PART.IS_CIR_REF_REQD," +
                                        "DP_LEVEL_PART.PART_LENGTH," +
                                        "DP_LEVEL_PART.IS_WF_REQD," +
                                        "DP_LEVEL_PART.PART_TYPE_ID ," +
                                        "PART_TYPE_MASTER.PART_TYPE_CODE," +
                                        "DP_LEVEL_PART.PART_NUM_TMPL_ID," +
                                        "NGEN_TEMPLATE_MASTER.TEMPLATE_DESC AS TMPL_DESC," +
                                        "DP_LEVEL_PART.CAN_CHANGE_NUM_LOGIC,DP_LEVEL_PART.PART_DESC,DP_LEVEL_PART.PART_LONG_DESC " +
                                        " FROM DP_LEVEL_PART " +
                                        "LEFT OUTER JOIN WF_TEAM_MST " +
                                        "ON DP_LEVEL_PART.WORK_FLOW_TEAM_ID = WF_TEAM_MST.WF_TEAM_ID " +
                                        "LEFT OUTER JOIN REV_SERIES_HDR_MST  " +
                                        "ON DP_LEVEL_PART.REVISION_SERIES_ID = REV_SERIES_HDR_MST.REV_SERIES_ID "+
                                        "LEFT OUTER JOIN UOM_MSTR " +
                                        "ON DP_LEVEL_PART.UOM_CODE=UOM_MSTR.UOM_CODE "+
                                        "LEFT OUTER JOIN PART_TYPE_MASTER " +
                                        "ON DP_LEVEL_PART.PART_TYPE_ID=PART_TYPE_MASTER.PART_TYPE_ID "+
                                        "LEFT JOIN NGEN_TEMPLATE_MASTER "+
                                        "ON DP_LEVEL_PART.PART_NUM_TMPL_ID = NGEN_TEMPLATE_MASTER.TEMPLATE_ID " +
                                        "WHERE DP_LEVEL_PART.GENO_KEY = " + GenealogyID;
                    }
                    else
                    {
                        // At object level only PART_ID and REVISION_SERIES_ID come from
                        // DP_OBJECT_PART. Every other column comes from the level row reached
                        // through PART_MASTER.GENO_KEY. REV_SERIES_HDR_MST is joined on
                        // DP_LEVEL_PART.REVISION_SERIES_ID. PART_NUM_TMPL_ID, TMPL_DESC and
                        // CAN_CHANGE_NUM_LOGIC appear only in the level part query.
                        strSQL[0] = "*, " +
                                        "SELECT DP_OBJECT_PART.PART_ID," +
                                        "DP_OBJECT_PART.REVISION_SERIES_ID," +
                                        "REV_SERIES_HDR_MST.DESCR," +
                                        "DP_LEVEL_PART.IS_DESIGN_DRIVEN," +
                                        "DP_LEVEL_PART.IS_ASSEMBLY_DRIVEN," +
                                        "DP_LEVEL_PART.WORK_FLOW_TEAM_ID," +
                                        "WF_TEAM_MST.WF_TEAM_NAME," +
                                        "DP_LEVEL_PART.IS_CONFIGURABLE," +
                                         "DP_LEVEL_PART.IS_APPROVAL_REQD," +

                                        "DP_LEVEL_PART.UOM_CODE," +
                                        "UOM_MSTR.UOM ," +
                                        "DP_LEVEL_PART.IS_CIR_REF_REQD," +
                                        "DP_LEVEL_PART.PART_LENGTH," +
                                        "DP_LEVEL_PART.IS_WF_REQD," +
                                        "DP_LEVEL_PART.PART_TYPE_ID ," +
                                        "PART_TYPE_MASTER.PART_TYPE_CODE," +
                                        "DP_LEVEL_PART.PART_DESC,DP_LEVEL_PART.PART_LONG_DESC" +
                                        " FROM DP_OBJECT_PART INNER JOIN PART_MASTER ON PART_MASTER.PART_ID = DP_OBJECT_PART.PART_ID LEFT OUTER JOIN DP_LEVEL_PART ON DP_LEVEL_PART.GENO_KEY = PART_MASTER.GENO_KEY " +
                                        "LEFT OUTER JOIN WF_TEAM_MST " +
                                        "ON DP_LEVEL_PART.WORK_FLOW_TEAM_ID = WF_TEAM_MST.WF_TEAM_ID " +
                                        "LEFT OUTER JOIN REV_SERIES_HDR_MST  " +
                                        "ON DP_LEVEL_PART.REVISION_SERIES_ID = REV_SERIES_HDR_MST.REV_SERIES_ID " +
                                        "LEFT OUTER JOIN UOM_MSTR " +
                                        "ON DP_LEVEL_PART.UOM_CODE=UOM_MSTR.UOM_CODE " +
                                        "LEFT OUTER JOIN PART_TYPE_MASTER " +
                                        "ON DP_LEVEL_PART.PART_TYPE_ID=PART_TYPE_MASTER.PART_TYPE_ID " +
                                        "WHERE DP_OBJECT_PART.PART_ID = " + ObjectID;
                    }
                }
                else if (eObject == Shared.Enumerators.Objects.Bom)
                {
                    // BOM defaults are read only at level.
                    if (!LevelTools.IsObjectLevel(ObjectID))
                    {
                        // BOM_USAGE_MASTER is aliased BUM and supplies BOM_USAGE for the
                        // BOM_USAGE_ID field. Columns such as BASE_QUANTITY, ITEM_INCR_BY and
                        // ITEM_START_BY are written without a table prefix, while BOM_TYPE and
                        // BOM_TYPE_NO are qualified with DP_LEVEL_BOM.
                        strSQL[0] = "*," +
                                            "SELECT DP_LEVEL_BOM.GENO_KEY," +
                                            "DP_LEVEL_BOM.BOM_USAGE_ID," +
                                            "DP_LEVEL_BOM.REVISION_SERIES_ID," +
                                            "IS_MODIFIED, " +
                                            "BOM_USAGE," +
                                            "REV_SERIES_HDR_MST.DESCR," +
                                            "BASE_QUANTITY," +
                                            "ITEM_INCR_BY," +
                                            "ITEM_START_BY," +
                                            "DEF_ALT_NO_BOM_DIS," +
                                            "DP_LEVEL_BOM.BOM_TYPE," +
                                            "DP_LEVEL_BOM.BOM_TYPE_NO " +
                                            "FROM DP_LEVEL_BOM  " +
                                            "LEFT OUTER JOIN BOM_USAGE_MASTER BUM " +
                                            "ON DP_LEVEL_BOM.BOM_USAGE_ID = BUM.BOM_USAGE_ID  " +
                                            "LEFT OUTER JOIN REV_SERIES_HDR_MST " +
                                            "ON DP_LEVEL_BOM.REVISION_SERIES_ID = " +
                                            "REV_SERIES_HDR_MST.REV_SERIES_ID  " +
                                            "WHERE DP_LEVEL_BOM.GENO_KEY =" + GenealogyID;
                    }
                }
                else if (eObject == Shared.Enumerators.Objects.Project)
                {
                    // Project defaults are read only at level.
                    if (!LevelTools.IsObjectLevel(ObjectID))
                    {
                        // REV_SERIES_HDR_MST is joined twice, as RSHM and RSHM1, because a project
                        // carries two series. REVISION_SERIES_ID is described by DESCR and
                        // PROJECT_REVISION_SERIES_ID by the alias PROJECT_REVISION_ID_DESC.
                        // TRANS_MAIL_TMPL_MSTR.CODE is aliased ORDER_RESOURCE_MAIL_TEMPLATE_CODE,
                        // the name the Project branch reads for the mail template field.
                        strSQL[0] = "*," +
                                            "SELECT DP_LEVEL_PROJECT.GENO_KEY," +
                                            "DP_LEVEL_PROJECT.REVISION_SERIES_ID," +
                                            "RSHM.DESCR,DP_LEVEL_PROJECT.PROJECT_TYPE_ID,"+
                                            "ORDER_TYPE_MSTR.ORDER_TYPE_DESC, " +
                                            " DP_LEVEL_PROJECT.ORDER_NAME," +
                                            "DP_LEVEL_PROJECT.PROJECT_REVISION_SERIES_ID,"+
                                            "RSHM1.DESCR AS PROJECT_REVISION_ID_DESC,"+
                                            "DP_LEVEL_PROJECT.PROJECT_NUM_TMPL_ID,"+
                                            "NGEN_TEMPLATE_MASTER.TEMPLATE_DESC  AS  TMPL_DESC ,"+
                                            "ISNULL(DP_LEVEL_PROJECT.CAN_CHANGE_NUM_LOGIC,0)AS CAN_CHANGE_NUM_LOGIC,"+
                                            "ISNULL(DP_LEVEL_PROJECT.IS_RELEASE_MANDATORY,0)AS IS_RELEASE_MANDATORY,"+
                                            "ISNULL(DP_LEVEL_PROJECT.IS_LINE_ITEM_MANDATORY,0)AS IS_LINE_ITEM_MANDATORY,"+
                                            "ISNULL(DP_LEVEL_PROJECT.USE_AUTO_NUM,0)AS USE_AUTO_NUM,"+
		                                    "DP_LEVEL_PROJECT.IS_MODIFIED," +
		                                    "DP_LEVEL_PROJECT.ORDER_RESOURCE_MAIL_TEMPLATE_ID," +
		                                    "TRANS_MAIL_TMPL_MSTR.CODE AS ORDER_RESOURCE_MAIL_TEMPLATE_CODE " +
                                            " FROM DP_LEVEL_PROJECT " +
                                            " LEFT OUTER JOIN GENEALOGY"+
                                            " ON GENEALOGY.GENO_KEY = DP_LEVEL_PROJECT.GENO_KEY " +
                                            " LEFT OUTER JOIN REV_SERIES_HDR_MST RSHM "+
                                            " ON DP_LEVEL_PROJECT.REVISION_SERIES_ID = RSHM.REV_SERIES_ID " +
                                            " LEFT OUTER JOIN REV_SERIES_HDR_MST RSHM1 " +
                                            " ON DP_LEVEL_PROJECT.PROJECT_REVISION_SERIES_ID = RSHM1.REV_SERIES_ID " +
                                            " LEFT JOIN NGEN_TEMPLATE_MASTER "+
                                            " ON DP_LEVEL_PROJECT.PROJECT_NUM_TMPL_ID = NGEN_TEMPLATE_MASTER.TEMPLATE_ID "+
                                            " LEFT OUTER JOIN  ORDER_TYPE_MSTR " +
                                            " ON DP_LEVEL_PROJECT.PROJECT_TYPE_ID=ORDER_TYPE_MSTR.ORDER_TYPE_ID "+
                                            " LEFT OUTER JOIN  TRANS_MAIL_TMPL_MSTR " +
                                            " ON DP_LEVEL_PROJECT.ORDER_RESOURCE_MAIL_TEMPLATE_ID=TRANS_MAIL_TMPL_MSTR.TRANS_MAIL_TMPL_ID "+
                                            "WHERE DP_LEVEL_PROJECT.GENO_KEY =" + GenealogyID;
                    }
                }
                // The SERVER_MST query is built for every object type and has no WHERE, so all
                // server rows come back. Only the first row's WRENCH_DRIVE_LETTER is used, at the
                // end of the method.
                strSQL[1] = "*, select WRENCH_DRIVE_LETTER from SERVER_MST";

                // GetData runs both queries into one DataSet, so table 0 holds the property row
                // and table 1 holds the SERVER_MST rows. A result below 1 is treated as failure,
                // and strMessage becomes the exception text.
                if (oTools.GetData(oTools.Native, strSQL, ref oDataSet, ref strMessage) < 1)
                    throw new Exception(strMessage);

                // The && operators short-circuit left to right, so the row indexers run only after
                // the table, the column and at least one row are known to exist. A NULL or empty
                // stored password skips decryption and leaves the column as it is.
                if (oDataSet != null && 
                    oDataSet.Tables.Count > 0 && 
                    oDataSet.Tables[0].Columns.Contains("PASSWORD") &&
                    oDataSet.Tables[0].Rows.Count > 0 &&
                    oDataSet.Tables[0].Rows[0]["PASSWORD"] != DBNull.Value &&
                    oDataSet.Tables[0].Rows[0]["PASSWORD"].ToString().Length > 0)
                {
                    // Only the document-level query selects PASSWORD. The Columns.Contains check
                    // keeps this block from running for other object types and for object-level
                    // documents.
                    displayPassword = oDataSet.Tables[0].Rows[0]["PASSWORD"].ToString();
                    // The return code is not checked. If decryption produces nothing, decrpt stays
                    // empty and the row's PASSWORD becomes an empty string.
                    int ret = Shared.Cryptography.Decrypt_String(displayPassword, ref decrpt, ref strMessage);
                    // Strips NUL characters left in the decrypted buffer, so the grid and the
                    // PASSWORD field further down get a plain string.
                    decrpt = Regex.Replace(decrpt, "\0", "");
                    // The decrypted text replaces the stored value in the row. Everything read
                    // from this row afterwards, including ODsNumberingOptions, sees the decrypted
                    // form.
                    oDataSet.Tables[0].Rows[0]["PASSWORD"] = decrpt;
                    // AcceptChanges marks the overwritten password as unchanged, so the row does
                    // not look like a user edit.
                    oDataSet.AcceptChanges();
                }
                // The copy is taken before the empty-result checks and before a placeholder row is
                // added below. For an object-level document with no row, ODsNumberingOptions
                // therefore stays without a row.
                if (eObject == Shared.Enumerators.Objects.Docs)
                    ODsNumberingOptions = oDataSet.Copy();
                // ODsNumberingOptions is written only for Docs and Project. For any other object
                // type it keeps whatever it held before this call.
                if (eObject == Shared.Enumerators.Objects.Project)
                    ODsNumberingOptions = oDataSet.Copy();

                // This check comes after oDataSet has already been dereferenced above. It still
                // guards the Tables[0] accesses that follow.
                if (oDataSet == null || oDataSet.Tables.Count == 0)
                    throw new Exception("Failed to read default properties");

                //While creating new object
                if (!LevelTools.IsObjectLevel(ObjectID))
                {
                    // A level must already have its default-properties row. Without it there is
                    // nothing to fill the grid from, so loading stops here.
                    if (oDataSet.Tables[0].Rows.Count == 0)
                        throw new Exception("Default properties are missing");
                }
                else
                {
                    // This is reached only at object level. The level branch above throws instead
                    // of adding a row.
                    if (oDataSet.Tables[0].Rows.Count == 0)
                    {
                        // At object level a missing row is replaced by a blank one carrying only
                        // the id in column 0. Every other column is DBNull, so the branches below
                        // fall back to their defaults: "0", "1", "Ask user", "-3" or empty.
                        DataRow oDataRow = oDataSet.Tables[0].NewRow();
                        // Column 0 is the first selected column, IDOC_ID for the document query
                        // and PART_ID for the part query, so the id lands in the key column. For a
                        // document with ObjectID 57, the new row holds 57 in IDOC_ID and DBNull
                        // everywhere else.
                        oDataRow[0] = ObjectID;
                        // Adding the row before the loop is what lets every Rows[0] read below
                        // succeed instead of failing on an empty table.
                        oDataSet.Tables[0].Rows.Add(oDataRow);
                        // AcceptChanges keeps the synthetic row from counting as an added row if
                        // this table is later scanned for changes.
                        oDataSet.AcceptChanges();
                    }
                }
                // oLevelTools is created once per load. Only the Task branch uses it, to turn
                // DEF_DOC_GENO_KEY into a full genealogy path.
                LevelTools oLevelTools = new LevelTools(ref oTools);
                // Each row of oDsDefaultProperties describes one grid property, keyed by
                // FIELD_NAME. COLUMN_VALUE holds the display text and SELECTED_ID holds the stored
                // key for lookup fields. Every property reads row 0 of the query result.
                foreach (DataRow oDr in oDsDefaultProperties.Tables[0].Rows)
                {
                    // Visibility is reset to 1 on every load. Only the fields below that set
                    // IS_VISIBLE to 0 stay hidden.
                    oDr["IS_VISIBLE"] = 1;
                    // The object-type branches are mutually exclusive for each grid row. Inside
                    // the Docs branch, several separate if chains run one after another, so one
                    // FIELD_NAME is tested by more than one chain.
                    if (eObject == Shared.Enumerators.Objects.Docs)
                    {
                        // ADD_AS_RELEASED stands in an if of its own, before the long else-if
                        // chain.
                        if (oDr["FIELD_NAME"].Equals("ADD_AS_RELEASED"))
                        {
                            // DBNull is shown as "0". Any stored value is copied as text, so a
                            // stored 1 shows as "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["ADD_AS_RELEASED"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["ADD_AS_RELEASED"].ToString()));
                        }
                        
                        // This starts a new if/else chain, separate from the ADD_AS_RELEASED test
                        // above. The two tests do not exclude each other, so both are always
                        // evaluated.
                        if (oDr["FIELD_NAME"].Equals("FORCE_CLOSE_CC_STAGE_EXIT"))
                        {
                            // The document-level query already wraps this column in ISNULL(...,0).
                            // The DBNull test matters only for the object-level query, which does
                            // not select the column. A missing column throws here, and the outer
                            // catch ends the load.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["FORCE_CLOSE_CC_STAGE_EXIT"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["FORCE_CLOSE_CC_STAGE_EXIT"].ToString()));                         
                        }
                        else  if (oDr["FIELD_NAME"].Equals("PROJ_MANDATORY"))
                        {
                            // For PROJ_MANDATORY and similar fields, ToString() of DBNull is an
                            // empty string. An empty check therefore works like a DBNull check and
                            // maps both to "0".
                            oDr["COLUMN_VALUE"] =(oDataSet.Tables[0].Rows[0]["PROJ_MANDATORY"].ToString()==string.Empty?"0":(oDataSet.Tables[0].Rows[0]["PROJ_MANDATORY"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("USER_REV_HISTORY"))
                        {
                            // This uses the same empty-to-"0" rule as PROJ_MANDATORY. A stored 1
                            // shows "1", and NULL shows "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["USER_REV_HISTORY"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["USER_REV_HISTORY"].ToString()));
                        } //IW-3785-Wrench Drive variable
                        else if (oDr["FIELD_NAME"].Equals("ENABLE_WRENCH_DRIVE"))
                        {
                            // COLUMN_VALUE defaults to "0" while the read-only decision below
                            // reads the raw column. ConvertToInt's result for empty text decides
                            // the null case.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["ENABLE_WRENCH_DRIVE"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["ENABLE_WRENCH_DRIVE"].ToString()));
                            // Only a converted result of exactly 1 sets the flag and the lock.
                            // Nothing in this method sets IsDriveEnabled back to false or clears
                            // the checkbox's ReadOnly.
                            if (oTools.ConvertToInt(oDataSet.Tables[0].Rows[0]["ENABLE_WRENCH_DRIVE"].ToString()) == 1)
                           {
                                // IsDriveEnabled records that the stored setting was on when the
                                // form loaded.
                                IsDriveEnabled = true;
                                // Once the drive is enabled in stored data, the checkbox is locked
                                // read-only. This form offers no way back from enabled to
                                // disabled.
                                rpiChkEnableDrive.ReadOnly = true;
                            }
                        }
                        else if (oDr["FIELD_NAME"].Equals("GENO_CORRES"))
                        {
                            // DBNull is shown as "0". The lock test just below reads the raw
                            // column, not this COLUMN_VALUE.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["GENO_CORRES"]==DBNull.Value?"0":(oDataSet.Tables[0].Rows[0]["GENO_CORRES"].ToString()));
                            // NULL and 0 both mean correspondence is off. All mail and
                            // correspondence editors are then locked, and the two correspondence
                            // flags start at 0, so any later change can be detected against the
                            // loaded value.
                            if (oDataSet.Tables[0].Rows[0]["GENO_CORRES"]==DBNull.Value||oDataSet.Tables[0].Rows[0]["GENO_CORRES"].ToString() == "0")
                            {
                                // Each mail editor is locked one by one. Adding a new
                                // correspondence editor means adding it here and to the else
                                // branch, so both states stay matched.
                                ritxtIncomingMailID.ReadOnly = true;
                                ritxtOutgoingMailID.ReadOnly = true;
                                ritxtPassword.ReadOnly = true;
                                richkDeleteMails.ReadOnly = true;
                                richkAutoFetchMails.ReadOnly = true;
                                riicboCorrespondanceOption.ReadOnly = true;
                                rpiReplyCorresGenealogy.ReadOnly = true;
                                // ReadOnly alone does not stop the ellipsis button from opening
                                // its picker, so the button is disabled separately.
                                rpiReplyCorresGenealogy.Buttons[0].Enabled = false;
                                // The correspondence mail template picker is locked like the reply
                                // genealogy picker, through ReadOnly plus its first button.
                                rpiWrenchcorrMailTemplate.ReadOnly = true;
                                rpiWrenchcorrMailTemplate.Buttons[0].Enabled = false;
                                // The correspondence source combo is locked too, though the
                                // CORR_SOURCE branch further down decides the value it shows.
                                rpiCorreSource.ReadOnly = true;
                                // iIsCorrespondace and iIsCorrespondanceUpdatedValue are set to
                                // the same value at load. They differ only after the user toggles
                                // the option.
                                iIsCorrespondace = 0;
                                iIsCorrespondanceUpdatedValue = 0;
                                // These two checkboxes are also set by the CORR_SOURCE branch
                                // below. Whichever of the two fields comes later in
                                // oDsDefaultProperties decides their final ReadOnly state.
                                rpiChkSendOnlyUsersInSameOrigin.ReadOnly = true;
                                // richkPerserveOriginalMail is locked here while correspondence is
                                // off, whatever CORR_SOURCE holds.
                                richkPerserveOriginalMail.ReadOnly = true;
                            }
                            else
                            {
                                // This is the mirror of the locked branch. Each editor locked
                                // above is unlocked here, so a reload always leaves them matching
                                // GENO_CORRES.
                                rpiCorreSource.ReadOnly = false;
                                // The incoming mail, outgoing mail and password editors become
                                // editable together, matching how they were locked as a group.
                                ritxtIncomingMailID.ReadOnly = false;
                                ritxtOutgoingMailID.ReadOnly = false;
                                ritxtPassword.ReadOnly = false;
                                richkDeleteMails.ReadOnly = false;
                                richkAutoFetchMails.ReadOnly = false;
                                riicboCorrespondanceOption.ReadOnly = false;
                                rpiReplyCorresGenealogy.ReadOnly = false;
                                // Re-enabling the button matters when this method runs again after
                                // a load that had disabled it.
                                rpiReplyCorresGenealogy.Buttons[0].Enabled = true;
                                rpiWrenchcorrMailTemplate.ReadOnly = false;
                                // The template picker's button is restored along with its ReadOnly
                                // flag.
                                rpiWrenchcorrMailTemplate.Buttons[0].Enabled = true;
                                 richkPerserveOriginalMail.ReadOnly = false;
                                // A value of 1 in both fields means correspondence was on at load.
                                iIsCorrespondace = 1;
                                iIsCorrespondanceUpdatedValue = 1;
                                // This unlock can later be undone by the CORR_SOURCE branch if the
                                // source is NMail and that field's row comes after this one.
                                rpiChkSendOnlyUsersInSameOrigin.ReadOnly = false;
                            }
                            
                        }
                        else  if (oDr["FIELD_NAME"].Equals("CORRESPONDENCE_TYPE"))
                        {
                            // DBNull is shown as "0". Other stored values are copied as text.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["CORRESPONDENCE_TYPE"] == DBNull.Value ? "0":(oDataSet.Tables[0].Rows[0]["CORRESPONDENCE_TYPE"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("INHERIT_CUSTOM_PROPERTY_ON_REPLY"))
                        {
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["INHERIT_CUSTOM_PROPERTY_ON_REPLY"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["INHERIT_CUSTOM_PROPERTY_ON_REPLY"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("REPLY_WITH_ORG_FILE"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["REPLY_WITH_ORG_FILE"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["REPLY_WITH_ORG_FILE"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("CORRES_REPLY_GENO"))
                        {
                            // Lookup fields show the joined display text in COLUMN_VALUE and keep
                            // the key in SELECTED_ID. A key with no matching GENEALOGY row shows
                            // an empty string but keeps the key.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["REPLY_GENEALOGY_STRING"].ToString();
                            // A NULL key leaves SELECTED_ID as an empty string, and the display
                            // text is empty too.
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["CORRES_REPLY_GENO"].ToString();                           
                        }
                        else if (oDr["FIELD_NAME"].Equals("DEF_TSK_GENO"))
                        {
                            // TSK_GENEALOGY_STRING comes from the TASK_GENO join on DEF_TSK_GENO.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["TSK_GENEALOGY_STRING"].ToString();
                            // The key is kept as text. DBNull becomes an empty string.
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["DEF_TSK_GENO"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DEF_GENO_KEY_REFERENCE"))
                        {
                            // REF_GENEALOGY_STRING comes from the REF_GENO join on
                            // DEF_GENO_KEY_REFERENCE.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["REF_GENEALOGY_STRING"].ToString();
                            // An empty SELECTED_ID means no reference genealogy is stored.
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["DEF_GENO_KEY_REFERENCE"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DEF_GENO_KEY_SQUAD_CHECK_COMMENT"))
                        {
                            // SQC_GENEALOGY_STRING comes from the SQC_GENO join on
                            // DEF_GENO_KEY_SQUAD_CHECK_COMMENT.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["SQC_GENEALOGY_STRING"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["DEF_GENO_KEY_SQUAD_CHECK_COMMENT"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DEFAULT_XREF_GENEALOGY"))
                        {
                            // DEFAULT_XREF_GENEALOGY_STRING comes from the XREF_GENEALOGY join.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DEFAULT_XREF_GENEALOGY_STRING"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["DEFAULT_XREF_GENEALOGY"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("AUTO_TSK_LINK"))
                        {
                            // Unlike most flags, this one has no "0" fallback, so DBNull shows as
                            // an empty string. The lock test just below still treats DBNull as
                            // off.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["AUTO_TSK_LINK"].ToString();
                            // The default task genealogy and the "based on" option only apply when
                            // automatic task linking is on. NULL or 0 locks both.
                            if (oDataSet.Tables[0].Rows[0]["AUTO_TSK_LINK"] == DBNull.Value|| oDataSet.Tables[0].Rows[0]["AUTO_TSK_LINK"].ToString()=="0")
                            {
                                rpiDefTaskGeno.ReadOnly = true;
                                // The picker's button is disabled along with ReadOnly, so the
                                // default task genealogy cannot be chosen while linking is off.
                                rpiDefTaskGeno.Buttons[0].Enabled = false;
                                rpiAutoTskLinkBasedOn.ReadOnly = true;
                             }
                            else
                            { 
                             // This is the unlocked mirror of the branch above. It restores
                             // ReadOnly and the button, so a reload leaves them matching
                             // AUTO_TSK_LINK.
                             rpiDefTaskGeno.ReadOnly = false;
                             rpiDefTaskGeno.Buttons[0].Enabled = true;
                             rpiAutoTskLinkBasedOn.ReadOnly = false; 
                            }
                        }
                        else if (oDr["FIELD_NAME"].Equals("AUTO_TSK_LINK_BASED_ON"))
                        {
                            // DBNull is shown as "0". This field is not locked here. Its editor's
                            // ReadOnly is set in the AUTO_TSK_LINK branch.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["AUTO_TSK_LINK_BASED_ON"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["AUTO_TSK_LINK_BASED_ON"].ToString();
                        }
                        else if(oDr["FIELD_NAME"].Equals("IN_MAIL_ID"))
                        {
                            // The mail fields copy text as is. DBNull becomes an empty string.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["IN_MAIL_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("PASSWORD"))
                        {
                            // This shows the decrypted password set above, not the stored form.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["PASSWORD"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("OUT_MAIL_ID"))
                        {
                            // Like IN_MAIL_ID, the outgoing address is copied as text with no
                            // default.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["OUT_MAIL_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DELETE_MAILS"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["DELETE_MAILS"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["DELETE_MAILS"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("AUTO_FETCH_MAILS"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["AUTO_FETCH_MAILS"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["AUTO_FETCH_MAILS"].ToString()));
                        }

                        else if (oDr["FIELD_NAME"].Equals("APR_REQ_CODE"))
                        {
                            // The description comes from DOC_APR_REQ_CODES_MSTR. A code with no
                            // master row shows empty text but keeps the code in SELECTED_ID.
                            oDr["COLUMN_VALUE"] =  oDataSet.Tables[0].Rows[0]["APR_REQ_DESC"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["APR_REQ_CODE"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("CHAR_UPDATION_MODE"))
                        {
                            // DBNull is shown as "0". Other stored values are copied as text.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["CHAR_UPDATION_MODE"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["CHAR_UPDATION_MODE"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("REVISION_SERIES_ID"))
                        {
                            // DESCR is the revision series description from REV_SERIES_HDR_MST. It
                            // is empty when no series is set or when the series has no master row.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DESCR"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["REVISION_SERIES_ID"].ToString();
                            // The revision series loaded here is kept in iRevSeriesIdOld, so a
                            // later change of series can be detected. An empty value goes through
                            // ConvertToInt.
                            iRevSeriesIdOld = oTools.ConvertToInt(oDataSet.Tables[0].Rows[0]["REVISION_SERIES_ID"].ToString());
                        }
                        else  if (oDr["FIELD_NAME"].Equals("FILE_MODIFY_MAIL_TO_REF_DOC_USERS"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["FILE_MODIFY_MAIL_TO_REF_DOC_USERS"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["FILE_MODIFY_MAIL_TO_REF_DOC_USERS"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("TRANSMITTAL_NEEDED"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["TRANSMITTAL_NEEDED"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["TRANSMITTAL_NEEDED"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("SPECTER_DISPOSITION"))
                        {
                            // DBNull is shown as "0". Other stored values are copied as text.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["SPECTER_DISPOSITION"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["SPECTER_DISPOSITION"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("STAMPS_TO_BE_PUT_ON"))
                        {
                            // A missing stamp setting is shown as the text "Ask user" rather than
                            // a numeric code.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["STAMPS_TO_BE_PUT_ON"] == DBNull.Value ? "Ask user" : (oDataSet.Tables[0].Rows[0]["STAMPS_TO_BE_PUT_ON"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("CORR_MAIL_TEMPLATE_ID"))
                        {
                            // CODE is the template code from TRANS_MAIL_TMPL_MSTR, joined on
                            // CORR_MAIL_TEMPLATE_ID. An id with no template row shows empty text.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["CODE"].ToString();
                            // The template id is kept as text. DBNull becomes an empty string.
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["CORR_MAIL_TEMPLATE_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("WORK_FLOW_TEAM_ID"))
                        {
                            // The team name comes from the WF_TEAM_MST join. An id with no team
                            // row shows empty text.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["WORK_FLOW_TEAM_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("WORK_FLOW_TEAM_ID_REVISION"))
                        {
                            // WF_TEAM_NAME_REVISION and WORK_FLOW_TEAM_ID_REVISION come from the
                            // OUTER APPLY aliased WT, which only the level document query has.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["WF_TEAM_NAME_REVISION"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["WORK_FLOW_TEAM_ID_REVISION"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("SEC_GENO_WF_RES"))
                        {
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["SEC_GENO_WF_RES"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["SEC_GENO_WF_RES"].ToString());
                        }


                        else  if (oDr["FIELD_NAME"].Equals("ENABLE_FILE_EDIT"))
                        {
                            // The level query already maps NULL to 0 here, so the empty test
                            // matters only for the blank row added at object level.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["ENABLE_FILE_EDIT"].ToString()==string.Empty?"0":(oDataSet.Tables[0].Rows[0]["ENABLE_FILE_EDIT"].ToString());
                        }
                        
                        else if (oDr["FIELD_NAME"].Equals("DOC_ORIGIN_CODE"))
                        {
                            // DOC_ORG_DESCR comes from DOC_ORG_MSTR. The origin code itself goes
                            // to SELECTED_ID.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DOC_ORG_DESCR"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["DOC_ORIGIN_CODE"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("RECEIPT_DETAILS"))
                        {
                            // An empty result, which includes DBNull, is shown as "0". The lock
                            // below reads DOC_ORIGIN_CODE, not this value.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["RECEIPT_DETAILS"].ToString()==string.Empty?"0":(oDataSet.Tables[0].Rows[0]["RECEIPT_DETAILS"].ToString()));
                            // Receipt details can be edited only when the document origin code is
                            // 1. Equals on the boxed value is true only if the column holds an
                            // Int32 1. DBNull or another numeric type locks the checkbox.
                            if (!oDataSet.Tables[0].Rows[0]["DOC_ORIGIN_CODE"].Equals(1))
                            {
                                // Locked for any origin other than an Int32 1, including DBNull.
                                richkReceiptDetails.ReadOnly = true;
                            }
                            else
                            {
                                // Unlocked only for origin code 1, so a reload after the origin
                                // changes brings the checkbox back to match.
                                richkReceiptDetails.ReadOnly = false;
                            }
                        }
                        else if (oDr["FIELD_NAME"].Equals("SHEET_SIZE_ID"))
                        {
                            // The sheet size is still loaded into COLUMN_VALUE and SELECTED_ID but
                            // hidden from the grid.
                            oDr["IS_VISIBLE"] = 0;
                            // SHEET_SIZE is the SHT_DESC of DOC_SIZE_MSTR, joined on
                            // SHEET_SIZE_ID.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["SHEET_SIZE"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["SHEET_SIZE_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DOC_ENCRYPTION"))
                        {
                            // Copied as text with no default, so DBNull shows as an empty string.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DOC_ENCRYPTION"].ToString();
                        }

                        else if (oDr["FIELD_NAME"].Equals("DOC_NUM_TMPL_ID"))
                        {
                            // At level the query maps NULL to 0, so when no template is stored,
                            // SELECTED_ID and the test just below see "0" rather than an empty
                            // string.
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["DOC_NUM_TMPL_ID"].ToString();
                            // TMPL_DESC comes from NGEN_TEMPLATE_MASTER. An id of 0 with no
                            // template row shows empty text.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["TMPL_DESC"].ToString();
                            // Only an admin gets the change-template checkbox unlocked, and only
                            // when a template id is present. Nothing here sets it back to
                            // read-only.
                            if (oDataSet.Tables[0].Rows[0]["DOC_NUM_TMPL_ID"].ToString() != string.Empty && IsAdminUser)
                            {
                                // Unlocked here for an admin with a template id. The checkbox's
                                // locked state is set outside this method.
                                richkChangeDocNumtemplate.ReadOnly = false;
                            }
                        }
                        else if (oDr["FIELD_NAME"].Equals("CAN_CHANGE_NUM_LOGIC"))
                        {
                            // The default for CAN_CHANGE_NUM_LOGIC is "1" when empty, unlike most
                            // flags here, which default to "0". The document-level query already
                            // maps NULL to 0 with ISNULL.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString() == string.Empty ? "1" : (oDataSet.Tables[0].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("ALLOW_USER_REVISION_OVERRIDEN"))
                        {
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["ALLOW_USER_REVISION_OVERRIDEN"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["ALLOW_USER_REVISION_OVERRIDEN"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("START_WORKFLOW"))	
                        {
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["START_WORKFLOW"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["START_WORKFLOW"].ToString()));
                        }	
                         else if (oDr["FIELD_NAME"].Equals("INITIATE_WF_AFTER_DOC_ADD"))		
                        {	
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["INITIATE_WF_AFTER_DOC_ADD"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["INITIATE_WF_AFTER_DOC_ADD"].ToString()));
                        }	
                        else if (oDr["FIELD_NAME"].Equals("INHERIT_PARENT_OBJECT_CUSTOM_VALUES"))		
                        {	
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["INHERIT_PARENT_OBJECT_CUSTOM_VALUES"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["INHERIT_PARENT_OBJECT_CUSTOM_VALUES"].ToString()));
                        }	
                         else if (oDr["FIELD_NAME"].Equals("FOOTER_PRINT_DOC_DETAILS"))		
                        {	
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["FOOTER_PRINT_DOC_DETAILS"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["FOOTER_PRINT_DOC_DETAILS"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("IS_MANDATORY_APP_S_CODE"))
                        {
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_MANDATORY_APP_S_CODE"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["IS_MANDATORY_APP_S_CODE"].ToString()));
                        }


                        else if (oDr["FIELD_NAME"].Equals("INC_REV_NO_ON_REPLACE"))
                        {
                            // Only empty, 0, 1 and 2 are mapped. 1 and 2 both show "Prompt". Any
                            // other value leaves COLUMN_VALUE as it was before this load.
                            if (oDataSet.Tables[0].Rows[0]["INC_REV_NO_ON_REPLACE"].ToString() == string.Empty)
                            {
                                // Reached only on empty text. At level the CASE in the query turns
                                // NULL into 0, so this branch serves the blank object-level row.
                                oDr["COLUMN_VALUE"] = "No";
                            }
                            else if (oDataSet.Tables[0].Rows[0]["INC_REV_NO_ON_REPLACE"].ToString() == 0.ToString())
                            {
                                // The comparisons are on text, so a stored 0 matches "0" here and
                                // shows "No".
                                oDr["COLUMN_VALUE"] = "No";
                            }
                            else if (oDataSet.Tables[0].Rows[0]["INC_REV_NO_ON_REPLACE"].ToString() == 1.ToString())
                            {
                                // A stored 1 shows "Prompt".
                                oDr["COLUMN_VALUE"] = "Prompt";
                            }
                            else if (oDataSet.Tables[0].Rows[0]["INC_REV_NO_ON_REPLACE"].ToString() == 2.ToString())
                            {
                                // A stored 2 also shows "Prompt", so the grid text alone does not
                                // tell 1 from 2.
                                oDr["COLUMN_VALUE"] = "Prompt";
                            }
                        }
                        else if (oDr["FIELD_NAME"].Equals("NUMBER_OF_VERSIONS"))
                        {
                            // NUMBER_OF_VERSIONS and the comment genealogy store null rather than
                            // an empty string when there is no value.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["NUMBER_OF_VERSIONS"].ToString() ==string.Empty? null : oDataSet.Tables[0].Rows[0]["NUMBER_OF_VERSIONS"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DEF_GENO_KEY_COMMENT"))
                        {
                            // An empty genealogy string becomes null rather than "". The key below
                            // follows the same rule, so both stay empty together when no comment
                            // genealogy is stored.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DEF_GENO_STRING_COMMENT"].ToString() == string.Empty ? null:oDataSet.Tables[0].Rows[0]["DEF_GENO_STRING_COMMENT"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["DEF_GENO_KEY_COMMENT"].ToString() == string.Empty ? null : oDataSet.Tables[0].Rows[0]["DEF_GENO_KEY_COMMENT"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("ENABLE_COMMN_CHKOUT_PATH"))
                        {
                           // DBNull is shown as "0". A stored 1 shows "1" and sets iEnable to 1 on
                           // the next line.
                           oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["ENABLE_COMMN_CHKOUT_PATH"] == DBNull.Value ? "0" : ((oDataSet.Tables[0].Rows[0]["ENABLE_COMMN_CHKOUT_PATH"].ToString()));
                            // TryParse leaves iEnable at 0 for DBNull or non-numeric text. This
                            // matches the "0" shown in the grid.
                            int.TryParse(oDataSet.Tables[0].Rows[0]["ENABLE_COMMN_CHKOUT_PATH"].ToString(), out iEnable);
                        }

                        else if (oDr["FIELD_NAME"].Equals("CALENDAR_ID"))
                        {
                            // The calendar id comes from SYS_CONFIG, which is cross-joined into
                            // the query. It is kept in iCalendar_Id and hidden from the grid. A
                            // failed parse gives 0.
                            int.TryParse(oDataSet.Tables[0].Rows[0]["CALENDAR_ID"].ToString(), out iCalendar_Id);
                            oDr["IS_VISIBLE"] = 0;
                            // The int iCalendar_Id is written, not the raw text. A CALENDAR_ID of
                            // NULL shows as 0.
                            oDr["COLUMN_VALUE"] = iCalendar_Id;
                        }
                        else if (oDr["FIELD_NAME"].Equals("AGEING_DAYS_HIGH"))
                        {
                            // The three ageing thresholds are hidden, stored in their own fields,
                            // and written back as ints. Missing or non-numeric values become 0.
                            int.TryParse(oDataSet.Tables[0].Rows[0]["AGEING_DAYS_HIGH"].ToString(), out iAgeingDays_High);
                            oDr["IS_VISIBLE"] = 0;
                            // For example, a stored 30 gives iAgeingDays_High = 30, and NULL gives
                            // 0, which is what the grid row holds.
                            oDr["COLUMN_VALUE"] = iAgeingDays_High;
                        }
                        else if (oDr["FIELD_NAME"].Equals("AGEING_DAYS_MEDIUM"))
                        {
                            int.TryParse(oDataSet.Tables[0].Rows[0]["AGEING_DAYS_MEDIUM"].ToString(), out iAgeingDays_Medium);
                            oDr["IS_VISIBLE"] = 0;
                            // The same parse rule as the high threshold applies. A stored 15 gives
                            // 15.
                            oDr["COLUMN_VALUE"] = iAgeingDays_Medium;
                        }
                        else if (oDr["FIELD_NAME"].Equals("AGEING_DAYS_LOW"))
                        {
                            int.TryParse(oDataSet.Tables[0].Rows[0]["AGEING_DAYS_LOW"].ToString(), out iAgeingDays_Low);
                            oDr["IS_VISIBLE"] = 0;
                            // The same parse rule applies. A stored 7 gives 7, and NULL gives 0.
                            oDr["COLUMN_VALUE"] = iAgeingDays_Low;
                        }
                        else if (oDr["FIELD_NAME"].Equals("FILENAME_STRUCT"))
                        {
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] =  (oDataSet.Tables[0].Rows[0]["FILENAME_STRUCT"].ToString() == string.Empty ?"0":(oDataSet.Tables[0].Rows[0]["FILENAME_STRUCT"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("EXPLORER_DEFAULT_VIEW_FILE_ID"))
                        {
                            // With no stored view, "-3" is used. It is parsed into
                            // iOldGenEalogyViews, so a change can be compared against the loaded
                            // value.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["EXPLORER_DEFAULT_VIEW_FILE_ID"].ToString() == string.Empty ? "-3" : (oDataSet.Tables[0].Rows[0]["EXPLORER_DEFAULT_VIEW_FILE_ID"].ToString()));
                            // This parses COLUMN_VALUE, not the raw column, so NULL gives -3 and a
                            // stored 12 gives 12.
                            int.TryParse(oDr["COLUMN_VALUE"].ToString(), out iOldGenEalogyViews);
                        }
                        else if (oDr["FIELD_NAME"].Equals("ENABLE_COMMN_COPYOUT_PATH"))
                        {
                            oDr["COLUMN_VALUE"] =(oDataSet.Tables[0].Rows[0]["ENABLE_COMMN_COPYOUT_PATH"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["ENABLE_COMMN_COPYOUT_PATH"].ToString())) ;
                            // iCopyOutEnable is 0 for DBNull or non-numeric text. A stored 1 gives
                            // 1, matching the "1" shown.
                            int.TryParse(oDataSet.Tables[0].Rows[0]["ENABLE_COMMN_COPYOUT_PATH"].ToString(), out iCopyOutEnable);
                        }
                        else if (oDr["FIELD_NAME"].Equals("FAST_TRACK_REVISABLE"))
                        {
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["FAST_TRACK_REVISABLE"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["FAST_TRACK_REVISABLE"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("DOC_DESCRIPTION_EQUALS_TASK_NAME"))
                        {
                            // An empty result, which includes DBNull, is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["DOC_DESCRIPTION_EQUALS_TASK_NAME"].ToString() == string.Empty ? "0" : (oDataSet.Tables[0].Rows[0]["DOC_DESCRIPTION_EQUALS_TASK_NAME"].ToString()));
                        }
                          else if (oDr["FIELD_NAME"].Equals("ADD_AS_FIRST_STAGE_RES"))
                        {
                              // The int copy is parsed before COLUMN_VALUE is set. Both give 0 for
                              // DBNull.
                              int.TryParse(oDataSet.Tables[0].Rows[0]["ADD_AS_FIRST_STAGE_RES"].ToString(), out iAddResFirstStage);
                            // DBNull is shown as "0". A stored 1 shows "1" and has already set
                            // iAddResFirstStage to 1.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["ADD_AS_FIRST_STAGE_RES"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["ADD_AS_FIRST_STAGE_RES"].ToString());

                        }
                          else if (oDr["FIELD_NAME"].Equals("SKIP_FIRST_STAGE"))
                          {
                              // SKIP_FIRST_STAGE is selected only by the object-level document
                              // query. At level, indexing it throws, and the outer catch ends the
                              // load.
                              int.TryParse(oDataSet.Tables[0].Rows[0]["SKIP_FIRST_STAGE"].ToString(), out iSkipFirstStage);
                              // DBNull is shown as "0", and iSkipFirstStage is 0 in the same case.
                              oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["SKIP_FIRST_STAGE"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["SKIP_FIRST_STAGE"].ToString());

                          }
                        else if (oDr["FIELD_NAME"].Equals("DIST_LIST_ID"))
                            {
                                // A missing distribution list shows as 0, because the parsed int
                                // is written instead of the raw value.
                                int.TryParse(oDataSet.Tables[0].Rows[0]["DIST_LIST_ID"].ToString(), out iDistListId);
                                // The int is written, so a stored 5 shows 5 and NULL shows 0.
                                oDr["COLUMN_VALUE"] = iDistListId;

                            }
                            else if (oDr["FIELD_NAME"].Equals("CORR_SOURCE"))
                            {
                                // An empty value and 0 are both shown as NMail with SELECTED_ID 0.
                                // iActualSource still tells them apart: null for empty, 0 for a
                                // stored 0. Non-numeric text makes Convert.ToInt32 throw.
                                if (oDataSet.Tables[0].Rows[0]["CORR_SOURCE"].ToString() == string.Empty || Convert.ToInt32(oDataSet.Tables[0].Rows[0]["CORR_SOURCE"].ToString()) == 0)
                                {
                                    if (oDataSet.Tables[0].Rows[0]["CORR_SOURCE"].ToString() == string.Empty)
                                        iActualSource = null;
                                    else
                                        iActualSource = 0;
                                    // The enum member is stored as the display value, while
                                    // SELECTED_ID holds its number.
                                    oDr["COLUMN_VALUE"] = Shared.NucleusEnumerators.Correspondence.CorrespondenceSource.NMail;
                                    oDr["SELECTED_ID"] = 0;
                                    // The Outlook-only options are locked whenever the source is
                                    // NMail.
                                    rpiCorrsNoOnSend.ReadOnly = true;
                                    // This lock repeats what the GENO_CORRES branch may already
                                    // have done. The field processed last wins.
                                    rpiChkSendOnlyUsersInSameOrigin.ReadOnly = true;
                                    rpiChkUseEmailIDForExternalMailSending.ReadOnly = true;
                                    richkPerserveOriginalMail.ReadOnly = true;
                                    
                                    
                                }
                                else if (Convert.ToInt32(oDataSet.Tables[0].Rows[0]["CORR_SOURCE"].ToString()) == 1)
                                {
                                    // A stored 1 shows Outlook with SELECTED_ID 1 and unlocks the
                                    // Outlook options. A value such as 2 matches neither branch
                                    // and leaves COLUMN_VALUE, SELECTED_ID, iActualSource and the
                                    // editors as they were.
                                    oDr["COLUMN_VALUE"] = Shared.NucleusEnumerators.Correspondence.CorrespondenceSource.Outlook;
                                    oDr["SELECTED_ID"] = 1;
                                    iActualSource = 1;
                                    rpiCorrsNoOnSend.ReadOnly = false;
                                    rpiChkSendOnlyUsersInSameOrigin.ReadOnly = false;
                                    rpiChkUseEmailIDForExternalMailSending.ReadOnly = false;
                                    // Unlocked here even when GENO_CORRES locked it earlier in the
                                    // loop, if this field's row comes later.
                                    richkPerserveOriginalMail.ReadOnly = false;
                                }

                            }
                            // From here on each test is a plain if, not else-if. These fields are
                            // checked for every row, whatever matched above.
                            if (oDr["FIELD_NAME"].Equals("ALLOW_ADD_DUMMY_DOC_NO"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["ALLOW_ADD_DUMMY_DOC_NO"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["ALLOW_ADD_DUMMY_DOC_NO"].ToString());
                           }
                            // This plain if is evaluated for every Docs row, whichever branch
                            // matched above.
                            if (oDr["FIELD_NAME"].Equals("RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["RESTRICT_DOC_ACCESS_TO_TRANS_REL_VER"].ToString());
                           }
                            // CAN_INHERIT_REFDOC and AUTO_UPDATE_LATEST_REF_DOC form a short
                            // else-if pair of their own.
                            if (oDr["FIELD_NAME"].Equals("CAN_INHERIT_REFDOC"))
                            {
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["CAN_INHERIT_REFDOC"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["CAN_INHERIT_REFDOC"].ToString());
                            }
                            else if (oDr["FIELD_NAME"].Equals("AUTO_UPDATE_LATEST_REF_DOC"))
                            {
                                // DBNull is shown as "0". A stored 1 shows "1".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["AUTO_UPDATE_LATEST_REF_DOC"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["AUTO_UPDATE_LATEST_REF_DOC"].ToString());
                            }
                            if (oDr["FIELD_NAME"].Equals("RESTRICT_CORRES_TO_SAME_ORGIN"))
                            {
                                // DBNull is shown as "0". A stored 1 shows "1".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["RESTRICT_CORRES_TO_SAME_ORGIN"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["RESTRICT_CORRES_TO_SAME_ORGIN"].ToString());
                            }
                            if (oDr["FIELD_NAME"].Equals("USE_GENO_EMAIL_ID_FOR_EXT_MAILS"))
                             {
                                // DBNull is shown as "0". A stored 1 shows "1".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["USE_GENO_EMAIL_ID_FOR_EXT_MAILS"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["USE_GENO_EMAIL_ID_FOR_EXT_MAILS"].ToString());
                              }
                            if (oDr["FIELD_NAME"].Equals("CAN_VIEW_AUTO_DRAFT_TO_ALL"))
                            {
                                // DBNull is shown as "0". A stored 1 shows "1".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["CAN_VIEW_AUTO_DRAFT_TO_ALL"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["CAN_VIEW_AUTO_DRAFT_TO_ALL"].ToString());
                            }
                            if (oDr["FIELD_NAME"].Equals("FETCH_MAIL_AS_WORK_IN_PROGRESS"))
                            {
                                // DBNull is shown as "0". A stored 1 shows "1".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["FETCH_MAIL_AS_WORK_IN_PROGRESS"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["FETCH_MAIL_AS_WORK_IN_PROGRESS"].ToString());
                            }
                            if (oDr["FIELD_NAME"].Equals("FILE_UPLOAD_MANDATORY_FOR_APPROVE"))
                            {
                                // DBNull is shown as "0". A stored 1 shows "1".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["FILE_UPLOAD_MANDATORY_FOR_APPROVE"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["FILE_UPLOAD_MANDATORY_FOR_APPROVE"].ToString());
                            }
                            if (oDr["FIELD_NAME"].Equals("PRESERVE_ORIGINAL_MAIL"))
                            {
                                // TryParse sets outlook to 0 on failure, so the -1 start value is
                                // never what gets compared.
                                int outlook = -1;
                                // CORR_SOURCE is read again here, apart from the CORR_SOURCE field
                                // row. For example, source 1 with PRESERVE_ORIGINAL_MAIL NULL
                                // shows "0", while source 0 with PRESERVE_ORIGINAL_MAIL 1 shows
                                // the int 0.
                                int.TryParse(oDataSet.Tables[0].Rows[0]["CORR_SOURCE"].ToString(),out outlook);
                                // The preserve-mail flag is shown from the database only when the
                                // correspondence source is 1. Otherwise 0 is shown, whatever is
                                // stored.
                                if(outlook==1)
                                    oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["PRESERVE_ORIGINAL_MAIL"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["PRESERVE_ORIGINAL_MAIL"].ToString());
                                else
                                    oDr["COLUMN_VALUE"] = 0;
                            }
                            if (oDr["FIELD_NAME"].Equals("RESTRICT_DOC_NO_DUPLICATION"))
                            {
                                // A missing duplication setting defaults to "2", not "0".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["RESTRICT_DOC_NO_DUPLICATION"]==DBNull.Value ? "2" : oDataSet.Tables[0].Rows[0]["RESTRICT_DOC_NO_DUPLICATION"].ToString());
                            }
                            if (oDr["FIELD_NAME"].Equals("AUTO_SPECTER_REQUIRED"))
                            {
                                // DBNull is shown as "0". A stored 1 shows "1".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["AUTO_SPECTER_REQUIRED"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["AUTO_SPECTER_REQUIRED"].ToString());
                            }
                            if (oDr["FIELD_NAME"].Equals("CAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS"))
                            {
                                // DBNull is shown as "0". A stored 1 shows "1".
                                oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["CAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["CAN_UPDATE_ASC_WITHOUT_RELEASE_TRANS"].ToString());
                           }
                    }
                    else if (eObject == Shared.Enumerators.Objects.Task)
                    {
                        // At object level no task query is built, so strSQL[0] stays null. What
                        // GetData returns then decides whether these reads happen.
                        if (oDr["FIELD_NAME"].Equals("IS_DOCUMENT_TASK"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_DOCUMENT_TASK"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["IS_DOCUMENT_TASK"].ToString());
                        }
                        else if (oDr["FIELD_NAME"].Equals("WF_MANDATORY_FOR_LINKED_DOC"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["WF_MANDATORY_FOR_LINKED_DOC"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["WF_MANDATORY_FOR_LINKED_DOC"].ToString());
                        }
                        else if (oDr["FIELD_NAME"].Equals("VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["VALIDATE_CUST_PROPERTY_ONLY_ON_RULE_CLOSURE"].ToString());
                        }
                        else if (oDr["FIELD_NAME"].Equals("AUTO_LINK_DOC"))
                        {
                            // AUTO_LINK_DOC is selected without a table prefix in the task query.
                            // DBNull is shown as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["AUTO_LINK_DOC"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["AUTO_LINK_DOC"].ToString());
                        }
                        else if (oDr["FIELD_NAME"].Equals("WORK_FLOW_TEAM_ID"))
                        {
                            // The task team name comes from the WF_TEAM_MST join in the task
                            // query.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["WORK_FLOW_TEAM_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DEF_DOC_GENO_KEY"))
                        {
                            // A missing default document genealogy becomes "0". It is then
                            // converted to int and resolved to a full path through its parents.
                            oDr["SELECTED_ID"] = (oDataSet.Tables[0].Rows[0]["DEF_DOC_GENO_KEY"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["DEF_DOC_GENO_KEY"].ToString());
                            // strXMLNodeName is filled by Get_Genealogy_String but not used
                            // afterwards in this method.
                            string strXMLNodeName = string.Empty;
                            string strObjectFullPath = string.Empty;
                            // Convert.ToInt32 reads SELECTED_ID back as text, so "0" becomes 0 and
                            // non-numeric text throws. The path is built in the Parents direction
                            // of the Docs tree.
                            oLevelTools.Get_Genealogy_String(Shared.Enumerators.Objects.Docs, LevelTools.Direction.Parents, Convert.ToInt32(oDr["SELECTED_ID"].ToString()), ref strObjectFullPath, ref strXMLNodeName);
                            // Whatever string Get_Genealogy_String leaves in strObjectFullPath is
                            // shown, empty if it sets nothing.
                            oDr["COLUMN_VALUE"] = strObjectFullPath;
                        }
                        else if (oDr["FIELD_NAME"].Equals("DOC_NO_REQ_SCHE"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["DOC_NO_REQ_SCHE"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["DOC_NO_REQ_SCHE"].ToString());
                        }
                        else if (oDr["FIELD_NAME"].Equals("ADD_AS_FIRST_STAGE_RES"))
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["ADD_AS_FIRST_STAGE_RES"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["ADD_AS_FIRST_STAGE_RES"].ToString());
                        else if (oDr["FIELD_NAME"].Equals("TASK_NOTIFICATION"))
                        {
                            // These task flags are always shown as 0. The query does not select
                            // them.
                            oDr["COLUMN_VALUE"] = 0;
                        }
                        else if (oDr["FIELD_NAME"].Equals("UPDATE_LINKED_DOC_PROPERTIES"))
                        {
                            // Like TASK_NOTIFICATION, this is set to the int 0 on every load.
                            oDr["COLUMN_VALUE"] = 0;
                        }
                        else if (oDr["FIELD_NAME"].Equals("FORCE_CLOSE_CC_STAGE_EXIT"))
                        {
                            // The task query selects this column without ISNULL, so the DBNull
                            // test is what turns NULL into "0" here.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["FORCE_CLOSE_CC_STAGE_EXIT"] == DBNull.Value ? "0" : (oDataSet.Tables[0].Rows[0]["FORCE_CLOSE_CC_STAGE_EXIT"].ToString()));  
                        }
                    }
                    else if (eObject == Shared.Enumerators.Objects.Part)
                    {
                        if (oDr["FIELD_NAME"].Equals("REVISION_SERIES_ID"))
                        {
                            // DESCR is the revision series description from the part query's
                            // REV_SERIES_HDR_MST join.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DESCR"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["REVISION_SERIES_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("IS_DESIGN_DRIVEN"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_DESIGN_DRIVEN"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["IS_DESIGN_DRIVEN"].ToString());
                        }
                        else if (oDr["FIELD_NAME"].Equals("IS_ASSEMBLY_DRIVEN"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_ASSEMBLY_DRIVEN"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["IS_ASSEMBLY_DRIVEN"].ToString());
                        }
                        else if (oDr["FIELD_NAME"].Equals("IS_CONFIGURABLE"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_CONFIGURABLE"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["IS_CONFIGURABLE"].ToString());
                        }

                        else if (oDr["FIELD_NAME"].Equals("IS_APPROVAL_REQD"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_APPROVAL_REQD"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["IS_APPROVAL_REQD"].ToString());
                        }
                        else if (oDr["FIELD_NAME"].Equals("IS_WF_REQD"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_WF_REQD"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["IS_WF_REQD"].ToString());
                        }

                        else if (oDr["FIELD_NAME"].Equals("IS_CIR_REF_REQD"))
                        {
                            // DBNull is shown as "0". A stored 1 shows "1".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_CIR_REF_REQD"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["IS_CIR_REF_REQD"].ToString());
                        }

                        else if (oDr["FIELD_NAME"].Equals("IS_ASSEMBLY"))
                        {
                            // IS_ASSEMBLY is only hidden. No value is copied into its row.
                            oDr["IS_VISIBLE"] = 0;
                        }
                        else  if (oDr["FIELD_NAME"].Equals("PART_LENGTH"))
                        {
                            // The length is copied as text with no default, so DBNull shows as an
                            // empty string.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["PART_LENGTH"].ToString();
                        }
                        // This if starts a new chain, so UOM_CODE is tested even after an earlier
                        // Part field matched.
                        if (oDr["FIELD_NAME"].Equals("UOM_CODE"))
                        {
                            // UOM is the unit text from UOM_MSTR, and the code goes to
                            // SELECTED_ID.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["UOM"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["UOM_CODE"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("WORK_FLOW_TEAM_ID"))
                        {
                            // The team name comes from WF_TEAM_MST, joined on the level part's
                            // WORK_FLOW_TEAM_ID.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["WF_TEAM_NAME"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["WORK_FLOW_TEAM_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("PART_TYPE_ID"))
                        {
                            // PART_TYPE_CODE comes from PART_TYPE_MASTER. An id with no type row
                            // shows empty text.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["PART_TYPE_CODE"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["PART_TYPE_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("PART_NUM_TMPL_ID"))
                        {
                            // TMPL_DESC and PART_NUM_TMPL_ID appear only in the level part query.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["TMPL_DESC"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["PART_NUM_TMPL_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("CAN_CHANGE_NUM_LOGIC"))
                        {
                            // Empty, which includes DBNull, defaults to "1" here, not "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString() == string.Empty ? "1" : (oDataSet.Tables[0].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("PART_DESC"))
                        {
                            // Both descriptions are copied as text with no default.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["PART_DESC"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("PART_LONG_DESC"))
                        {
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["PART_LONG_DESC"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DEFAULT_DOC_GENO_KEY"))
                        {
                            // Neither part query selects GENEALOGY_STRING or DEFAULT_DOC_GENO_KEY.
                            // Reaching this field throws, and the outer catch ends the load.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["DEFAULT_DOC_GENO_KEY"].ToString();
                        }
                    }
                    else if (eObject == Shared.Enumerators.Objects.Bom)
                    {
                        if (oDr["FIELD_NAME"].Equals("BOM_USAGE_ID")) 
                        {
                            // BOM_USAGE comes from BOM_USAGE_MASTER (BUM). An id with no usage row
                            // shows empty text.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["BOM_USAGE"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["BOM_USAGE_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("REVISION_SERIES_ID"))
                        {
                            // DESCR is the BOM revision series description from
                            // REV_SERIES_HDR_MST.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DESCR"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["REVISION_SERIES_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("BASE_QUANTITY"))
                        {
                            // BASE_QUANTITY is copied as text, so DBNull shows as an empty string.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["BASE_QUANTITY"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("ITEM_INCR_BY"))
                        {
                            // ITEM_INCR_BY is copied as text with no default.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["ITEM_INCR_BY"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("ITEM_START_BY"))
                        {
                            // ITEM_START_BY is copied as text with no default.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["ITEM_START_BY"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("DEF_ALT_NO_BOM_DIS"))
                        {
                            // DEF_ALT_NO_BOM_DIS is copied as text with no default.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DEF_ALT_NO_BOM_DIS"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("BOM_TYPE"))
                        {
                            // Only BOM_TYPE gets a "0" default among the BOM fields.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["BOM_TYPE"] == DBNull.Value ? "0" : oDataSet.Tables[0].Rows[0]["BOM_TYPE"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("BOM_TYPE_NO") )
                        {
                            // BOM_TYPE_NO is copied as text with no default.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["BOM_TYPE_NO"].ToString();
                        }
                    }
                    else if (eObject == Shared.Enumerators.Objects.Project)
                    {
                        if (oDr["FIELD_NAME"].Equals("REVISION_SERIES_ID"))
                        {
                            // DESCR comes from the RSHM alias, the project's document revision
                            // series.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["DESCR"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["REVISION_SERIES_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("PROJECT_TYPE_ID"))
                        {
                            // ORDER_TYPE_DESC comes from ORDER_TYPE_MSTR, joined on
                            // PROJECT_TYPE_ID.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["ORDER_TYPE_DESC"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["PROJECT_TYPE_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("ORDER_NAME"))
                        {
                            // ORDER_NAME is copied as text with no default.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["ORDER_NAME"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("CAN_CHANGE_NUM_LOGIC"))
                        {
                            // Empty, which includes DBNull, defaults to "1". At level ISNULL makes
                            // an unset value arrive as "0", so "0" is what shows.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString() == string.Empty ? "1" : (oDataSet.Tables[0].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("USE_AUTO_NUM"))
                        {
                            // For projects, USE_AUTO_NUM and the mandatory flags default to "1"
                            // when empty. The level query already maps NULL to 0 with ISNULL.
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["USE_AUTO_NUM"].ToString() == string.Empty ? "1" : (oDataSet.Tables[0].Rows[0]["USE_AUTO_NUM"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("PROJECT_NUM_TMPL_ID"))
                        {
                            // TMPL_DESC comes from NGEN_TEMPLATE_MASTER, joined on
                            // PROJECT_NUM_TMPL_ID.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["TMPL_DESC"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["PROJECT_NUM_TMPL_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("PROJECT_REVISION_SERIES_ID"))
                        {
                            // PROJECT_REVISION_ID_DESC comes from the second series join, RSHM1.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["PROJECT_REVISION_ID_DESC"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["PROJECT_REVISION_SERIES_ID"].ToString();
                        }
                        else if (oDr["FIELD_NAME"].Equals("IS_LINE_ITEM_MANDATORY"))
                        {
                            // Empty defaults to "1". At level ISNULL makes an unset value arrive
                            // as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_LINE_ITEM_MANDATORY"].ToString() == string.Empty ? "1" : (oDataSet.Tables[0].Rows[0]["IS_LINE_ITEM_MANDATORY"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("IS_RELEASE_MANDATORY"))
                        {
                            // Empty defaults to "1". At level ISNULL makes an unset value arrive
                            // as "0".
                            oDr["COLUMN_VALUE"] = (oDataSet.Tables[0].Rows[0]["IS_RELEASE_MANDATORY"].ToString() == string.Empty ? "1" : (oDataSet.Tables[0].Rows[0]["IS_RELEASE_MANDATORY"].ToString()));
                        }
                        else if (oDr["FIELD_NAME"].Equals("ADVANCED_FILE_MATCHING_OPTION"))
                        {
                            // Advanced file matching is always shown as "1". The query does not
                            // read it.
                            oDr["COLUMN_VALUE"] = "1";
                        }
						else if (oDr["FIELD_NAME"].Equals("ORDER_RESOURCE_MAIL_TEMPLATE_ID"))
                        {
                            // The template code comes from TRANS_MAIL_TMPL_MSTR, joined on
                            // ORDER_RESOURCE_MAIL_TEMPLATE_ID.
                            oDr["COLUMN_VALUE"] = oDataSet.Tables[0].Rows[0]["ORDER_RESOURCE_MAIL_TEMPLATE_CODE"].ToString();
                            oDr["SELECTED_ID"] = oDataSet.Tables[0].Rows[0]["ORDER_RESOURCE_MAIL_TEMPLATE_ID"].ToString();
                        }
                        // This runs for every grid row, not once, because it sits outside the
                        // if/else chain. It only ever unlocks, for admins who have a numbering
                        // template.
                        if (oDataSet.Tables[0].Rows[0]["PROJECT_NUM_TMPL_ID"].ToString() != string.Empty && IsAdminUser)
                        {
                            // The checkbox is only unlocked here. Its locked state is set outside
                            // this method.
                            richkProjCanChangeNumLogic.ReadOnly = false;
                        }
                         // Line-item mandatory can be edited only by an admin, and only when
                         // release is mandatory ("1").
                         if((oDataSet.Tables[0].Rows[0]["IS_RELEASE_MANDATORY"].ToString()).Equals("1")&&IsAdminUser)
                        {
                            // For example, an admin with IS_RELEASE_MANDATORY 1 gets the checkbox
                            // unlocked, while a stored 0 leaves it as it was.
                            richkLineItemMandatory.ReadOnly = false;
                        }
                    
                    }
                }
                // Table 1 is the SERVER_MST result. A non-blank drive letter in its first row
                // marks the drive as configured. Other rows are ignored.
                if (oDataSet != null && oDataSet.Tables.Count > 1 && oDataSet.Tables[1].Rows.Count > 0)
                {
                    // Trim makes a whitespace-only letter count as blank. A letter such as "W"
                    // marks the drive as configured, and " " does not.
                    if (oDataSet.Tables[1].Rows[0]["WRENCH_DRIVE_LETTER"].ToString().Trim().Length > 0)
                    {
                        // This is set only to true here. A blank or missing letter leaves any
                        // earlier value in place.
                        IsDriveConfigured_InControlPanel = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // The box shows the exception text, for example strMessage from a failed GetData
                // or "Default properties are missing", under oTools.ApplicationName as the
                // caption.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

    }
}
