/* 
'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
'MODULE		: LEVEL MANAGER
'NAME		: Level Manager Custom UI
'PURPOSE	: To Customize the UI of tasks and part objects
'DATE		: 15-June-2011
'''''''''''''''''''''''''''''''''''''''''''''''''''''''''''''
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace LevelManager
{
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside the N'...' literals built below;
        /// for example O'Neil becomes O''Neil. A null value becomes an empty string, so a missing
        /// login name yields an empty literal and no exception.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        /// <summary>
        /// Loads the Task field list into oDsCommon, along with its saved view settings, groups,
        /// part row and view list, plus the custom characteristics and list values. It merges these
        /// through the helper methods and, unless bRefreshGrid is false, binds the result to the
        /// grid. Errors are logged, not rethrown.
        /// </summary>
        void showTaskAddProperties(int iGENO_KEY, int iViewID, bool bRefreshGrid = true)
        {
            //  function to launch the Additional properties for Task
            int ilRetStatus = -1;
            // Read later from the view list that was loaded on an earlier call. Non-zero selects
            // the public-view query for the saved field rows.
            int isPublic = 0;
            string[] laParam = null;
            string lsErrorMessage = string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            DataSet oDsTempUISettings = null;
            CustomProperties.Custom oCustomProperties = null;
            try
            {
                //getting the UI name from OBJECT_GENO_FIELDS where IS_SELECTED_VIEW
                if (iViewID == 0)
                {
                    laParam = new string[1];
                    // With no view passed in, the view flagged IS_SELECTED_VIEW for this GENO_KEY
                    // and Task is used. If no row comes back, iViewID stays 0 and the mandatory
                    // update below is skipped. A VIEW_ID that does not parse also sets iViewID to
                    // 0, because TryParse writes 0 on failure.
                    sb.Append("*, SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGENO_KEY + " AND IS_SELECTED_VIEW=1 and CUSTOMIZE_OBJECT=" + ((int)Shared.Enumerators.CustomizeType.Task));
                    laParam[0] = sb.ToString();
                    oTools.GetData(oTools.Native, laParam, ref oDsTempUISettings, ref lsErrorMessage);
                    if (oDsTempUISettings != null && oDsTempUISettings.Tables.Count > 0 && oDsTempUISettings.Tables[0].Rows.Count > 0)
                    {
                        // Only the first row is read. If several views are flagged as selected,
                        // whichever the database returns first wins.
                        int.TryParse(oDsTempUISettings.Tables[0].Rows[0]["VIEW_ID"].ToString(), out iViewID);
                    }
                }
                //set IS_MANDATORY=1 ,Display=1 for mandatory UI Customized Characteristic
                if (iViewID > 0)
                {
                    laParam = new string[1];
                    var OutPutDs1 = new string[1];
                    // Sets custom fields to mandatory and displayed when their characteristic is
                    // mandatory in a class linked to this object type. OBJ_TYPE_ID is matched
                    // against the same GENO_KEY value. The IS_MANDATORY=0 filter means a second
                    // run finds no rows and changes nothing.
                    laParam[0] = string.Format(@"UPDATE OBJECT_GENO_FIELDS SET IS_MANDATORY=1,DISPLAY=1 WHERE GENO_KEY={0} AND VIEW_ID={1} 
                             AND CUSTOMIZE_OBJECT={2} AND IS_CUSTOM=1 AND IS_MANDATORY=0
                             AND FIELD_NAME IN 
                             (
	                            SELECT COT.FIELD_NAME  
	                            FROM CUSTOM_OBJ_TYPE_CLASS_LINK COCL    
	                            INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCCM ON CCCM.CLASS_ID=COCL.CLASS_ID    
	                            INNER JOIN  CUSTOM_CHAR_MSTR CCM ON CCM.CHAR_ID = CCCM.CHAR_ID   
                                INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CCM.CHAR_ID = COT.CHAR_ID AND COT.OBJECT_TYPE = COCL.FIELD_OBJECT_TYPE
	                            WHERE OBJ_TYPE_ID={0} AND CCCM.IS_MANDATORY=1
                             )", iGENO_KEY, iViewID, (int)Shared.Enumerators.CustomizeType.Task);
                    oTools.ExecuteSQL(oTools.Native, laParam, ref OutPutDs1, ref lsErrorMessage);
                }
                //main query for get details of Level and Task Properties
                laParam = new string[1];
                sb = new System.Text.StringBuilder();
                // This batch holds five statements, and the code reads each result back by its
                // position. Tables[0] is the field master, [1] is the saved field rows, [2] is the
                // groups, [3] is the part row and [4] is the view list. Keep the order intact when
                // editing.
                sb.Append(" *,SELECT DEFAULT_DISPLAY AS ICHECK, 0 AS IS_CUSTOM,'' GENO_KEY,'' DEFAULT_VALUE_INTERNAL , '' DEFAULT_VALUE_INTERNAL_ID ,'' DEFAULT_VALUE ,FIELD_NAME,FIELD_DESCRIPTION,FIELD_DESCRIPTION_ES,FIELD_DESCRIPTION_JA,FIELD_DESCRIPTION_RU,FIELD_DESCRIPTION_PT,FIELD_DESCRIPTION_DE,FIELD_DESCRIPTION_FR,FIELD_DESCRIPTION_HI,FIELD_DESCRIPTION_ZH_CN,IS_MANDATORY,");
                sb.Append("IS_CORRESPONDENCE,DOC_BASIC,CORR_BASIC, 0 IS_GROUP_EDITED ,OGD.GROUP_ID,OGD.GROUP_DESCRIPTION, ");
                // TASK_NAME gets 0 and every other field gets 1, so ordering by SL_NO puts the
                // task name first, with the rest grouped by GROUP_ID. The numbering loop further
                // down replaces these values.
                sb.Append(" CASE FIELD_NAME WHEN 'TASK_NAME' THEN CAST('0' AS INT) ELSE CAST('1' AS INT) END AS SL_NO  ");
                sb.Append(",OFM.DATA_TYPE ");
                sb.Append(" FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ON OFM.GROUP_ID=OGD.GROUP_ID  WHERE CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Task + " ORDER BY SL_NO ,OFM.GROUP_ID;");
                // This runs before the GetData call below replaces oDsCommon. The IS_PUBLIC flag
                // therefore comes from the view list of the previous load, looked up by the view
                // currently selected in cboViews. On the first call oDsCommon is still empty, so
                // isPublic stays 0.
                if (this.oDsCommon != null && this.oDsCommon.Tables.Count > 0 && this.oDsCommon.Tables[4].Rows.Count > 0)
                {
                    if (this.cboViews != null && this.cboViews.Items.Count > 0 && this.cboViews.SelectedValue != null)
                    {
                        int.TryParse(this.oDsCommon.Tables[4].Select("VIEW_ID= " + this.cboViews.SelectedValue + "")[0]["IS_PUBLIC"].ToString(), out isPublic);
                    }
                }
                // In personalize mode, when called from 5 or 6, the saved rows come from the
                // per-login personalize table instead of the view's own rows.
                if ((iCalledFrom == 5 || iCalledFrom == 6) && bCalledForPersonalize)
                {
                    sb.Append(" SELECT * FROM OBJECT_GENO_FIELDS_PERSONALIZE WHERE GENO_KEY=" + iGENO_KEY + " AND LOGIN_NAME=N'" + EscapeSqlLiteral(oTools.LoginName) + "' AND CUSTOMIZE_OBJECT =" + (int)Shared.Enumerators.CustomizeType.Task + ";");
                }
                else
                {
                    if (isPublic == 0)
                    {
                        sb.Append(" SELECT * FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGENO_KEY + " AND VIEW_ID=" + iViewID + " AND CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Task + ";");
                    }
                    else
                    {
                        // For a public view, the saved rows are taken from whichever GENO_KEY
                        // first stored that view (TOP 1). They are relabelled with the current
                        // GENO_KEY so they match this object's field rows.
                        sb.Append(" SELECT " + iGENO_KEY + "  AS GENO_KEY,GROUP_ID,	FIELD_NAME,	IS_MANDATORY,");
                        sb.Append(" DEFAULT_VALUE,IS_CORRESPONDENCE,	VIEW_ID,");
                        sb.Append(" IS_SELECTED_VIEW,	IS_MODIFIED,");
                        sb.Append(" DEFAULT_VALUE_INTERNAL,DEFAULT_VALUE_INTERNAL_ID,IS_CUSTOM,SL_NO,DISPLAY ");
                        sb.Append(" FROM OBJECT_GENO_FIELDS ");
                        sb.Append(" WHERE GENO_KEY  = (SELECT TOP 1 GENO_KEY FROM  OBJECT_GENO_FIELDS WHERE VIEW_ID=" + iViewID + " AND CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Task + ")");
                        sb.Append(" AND CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Task + " AND  VIEW_ID=" + iViewID + ";");
                    }
                }                

                // A placeholder row with GROUP_ID 0 heads the group list. It is followed by the
                // common groups and any group already used by Task fields.
                sb.Append("(SELECT 0 AS GROUP_ID, '------New Group------' AS GROUP_DESCRIPTION  ,0 AS  CUSTOMIZE_GROUP ) UNION ALL");
                sb.Append(" SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP FROM OBJECT_GENO_GROUP WHERE CUSTOMIZE_GROUP= " + (int)Shared.Enumerators.CustomizeGroup.Common);
                sb.Append(" OR GROUP_ID IN( SELECT GROUP_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Task + " ) ; ");

                sb.Append(" SELECT GENO_KEY,REVISION_SERIES_ID,IS_DESIGN_DRIVEN, IS_CONFIGURABLE,IS_APPROVAL_REQD,UOM_CODE, ");
                // In T-SQL, IS_ASSEMBLY=0 in a select list is the alias form. It returns a column
                // named IS_ASSEMBLY whose value is always 0, whatever the stored column holds.
                sb.Append(" WORK_FLOW_TEAM_ID,IS_CIR_REF_REQD,IS_ASSEMBLY=0, IS_WF_REQD,DLP.PART_TYPE_ID,PART_DESC,PART_LONG_DESC,IS_ASSEMBLY_DRIVEN, ");
                sb.Append(" PART_NUM_TMPL_ID, CAN_CHANGE_NUM_LOGIC,PTM.PART_TYPE_CODE FROM DP_LEVEL_PART DLP LEFT JOIN PART_TYPE_MASTER PTM ON DLP.PART_TYPE_ID=PTM.PART_TYPE_ID ");
                // This part-row query filters on the form field iGenoKey, not the iGENO_KEY
                // argument. The two differ whenever the method is called for another key.
                sb.Append(" WHERE GENO_KEY=" + iGenoKey + ";");
                // SORT_ORDER lays out the view list. Non-basic views sort by their own VIEW_ID;
                // for example, view 3 sorts at 3. Basic views already used by this object sort at
                // 100, the separator row with VIEW_ID -1 at 200, and the remaining basic views,
                // flagged IS_PUBLIC=1, at 300. View name breaks ties.
                sb.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 0 AS IS_PUBLIC,VIEW_ID  AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW =" + (int)Shared.Enumerators.ViewCustomize.LM + " AND IS_BASIC=0");
                sb.Append(" UNION ALL");
                sb.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 0 AS IS_PUBLIC,100  AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW =" + (int)Shared.Enumerators.ViewCustomize.LM + " AND IS_BASIC=1 AND VIEW_ID IN ");
                sb.Append("(SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT= " + (int)Shared.Enumerators.CustomizeType.Task + " AND GENO_KEY=" + iGenoKey + ")");
                sb.Append(" UNION ALL");
                // This separator row only divides the list. Its VIEW_ID of -1 matches no saved
                // view.
                sb.Append(" SELECT -1 AS VIEW_ID,'-------------Public Views-------------','-------------Public Views-------------',N'-------------公众意见-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------',1 AS IS_BASIC,0 AS IS_PUBLIC,200  AS SORT_ORDER ");
                sb.Append(" UNION ALL");
                sb.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 1 AS IS_PUBLIC, 300 AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW =" + (int)Shared.Enumerators.ViewCustomize.LM + " AND IS_BASIC=1 AND VIEW_ID NOT IN ");
                sb.Append("( SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Task + " AND GENO_KEY=" + iGenoKey + ") ORDER BY SORT_ORDER,VIEW_NAME");

                laParam[0] = sb.ToString();
                ilRetStatus = oTools.GetData(oTools.Native, laParam, ref oDsCommon, ref lsErrorMessage);
                // Any status other than ok turns the message into an exception. It ends up in the
                // catch block, so nothing after this point runs.
                if (!(ilRetStatus == (int)Shared.Enumerators.Errors.ok))
                {
                    throw new Exception(lsErrorMessage);
                }


                // SL_NO is renumbered 1..n in the order the rows arrived, so the TASK_NAME row
                // becomes 1. AcceptChanges then clears the row states, so these writes do not
                // count as user edits.
                if (!oDsCommon.Tables[0].Columns.Contains("SL_NO"))
                {
                    oDsCommon.Tables[0].Columns.Add("SL_NO", typeof(int));
                }
                int i = 1;
                foreach (DataRow dtRow in oDsCommon.Tables[0].Rows)
                {
                    dtRow["SL_NO"] = i;
                    i++;
                }
                oDsCommon.Tables[0].AcceptChanges();
                //new query for getting custom characteristic
                sb = new System.Text.StringBuilder();
                // The custom characteristics come from the GET_CUSTOM_CHAR_DETAILS procedure,
                // given the key, iObjType and the quoted login name, and are stored in oDsCustom.
                sb.Append("*,GET_CUSTOM_CHAR_DETAILS " + iGENO_KEY + "," + iObjType + ",N'" + EscapeSqlLiteral(oTools.LoginName) + "'");
                laParam[0] = sb.ToString();
                ilRetStatus = oTools.GetData(oTools.Native, laParam, ref oDsCustom, ref lsErrorMessage);
                if (!(ilRetStatus == (int)Shared.Enumerators.Errors.ok))
                {
                    throw new Exception(lsErrorMessage);
                }
                oCustomProperties = new CustomProperties.Custom(ref oTools);
                // List-type custom values are loaded into oDsCustomLov before the merge helpers
                // run below.
                ilRetStatus = oCustomProperties.GetCustomLovValues((int)Shared.Enumerators.CustomCharType.List, -1, 0, ref oDsCustomLov, ref lsErrorMessage);
                if (!(ilRetStatus == (int)Shared.Enumerators.Errors.ok))
                {
                    throw new Exception(lsErrorMessage);
                }
                // This snapshot is taken before the saved properties are merged, so oDsCommonCopy
                // holds the rows exactly as loaded.
                oDsCommonCopy = oDsCommon.Copy();


                // The helpers run only after oDsCommon, oDsCustom and oDsCustomLov are all loaded.
                // AcceptChanges between them resets the row states after the saved values are
                // filled in.
                FillSavedProperties(iGENO_KEY);

                oDsCommon.AcceptChanges();

                ArragePropertyBasedonGenoType(1);
                FilleCustomProperties();
                //Task
                int j = 1;
                // ROW_NO is numbered 1..n after the helpers run, so it follows whatever rows and
                // order they leave in Tables[0], unlike SL_NO, which was set before them.
                if (!oDsCommon.Tables[0].Columns.Contains("ROW_NO"))
                {
                    oDsCommon.Tables[0].Columns.Add("ROW_NO", typeof(int));
                }
                foreach (DataRow dtRow in oDsCommon.Tables[0].Rows)
                {
                    dtRow["ROW_NO"] = j;
                    j++;
                }
                oDsCommon.AcceptChanges();

                if (oDsCommon != null && oDsCommon.Tables.Count > 0 && oDsCommon.Tables[0].Rows.Count > 0)
                {
                    // For the Standard, Common and Detailed views only, a non-empty sGenoString
                    // becomes the default value of the TASK_GENEALOGY_STRING field, if that field
                    // is present.
                    if (((iViewID == (int)Shared.Enumerators.SearchUI.Standard) || (iViewID == (int)Shared.Enumerators.SearchUI.Common) || (iViewID == (int)Shared.Enumerators.SearchUI.Detailed)))
                    {
                        if (sGenoString.Length > 0)
                        {
                            DataRow[] drGenoString = oDsCommon.Tables[0].Select("FIELD_NAME = 'TASK_GENEALOGY_STRING'");
                            if (drGenoString != null && drGenoString.Length > 0)
                                drGenoString[0]["DEFAULT_VALUE"] = this.sGenoString;
                        }

                    }
                }
                oDsCommon.AcceptChanges();
                oDsCommon_TaskDummy = null;
                // oDsCommon_TaskDummy gets its own copy, so later loads into oDsCommon do not
                // change it.
                oDsCommon_TaskDummy = oDsCommon.Copy();
                // When bRefreshGrid is false, the data is still loaded and copied but the grid is
                // not rebound.
                if (bRefreshGrid) AssignDataSources(iViewID, (int)Shared.Enumerators.CustomizeGroup.Task);

            }

            catch (Exception ex)
            {
                // Any failure is logged and the method returns. oDsCommon keeps whatever state it
                // had reached, and a failure in logging is swallowed too.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LEVEL MGR"); }
                catch { }
            }

        }
        /// <summary>
        /// Follows the same load-merge-bind sequence as showTaskAddProperties, but for the Level
        /// field set. It skips the mandatory-field update and the genealogy default. The
        /// personalize branch depends on the ViewEditor caller. The result is stored in
        /// oDsCommon_TaskDetails, while the grid is still bound with the Task group.
        /// </summary>
        void showTaskDetailProperties(int iGENO_KEY, int iViewID, bool bRefreshGrid = true)
        {
            //  function to launch the Additional properties for Task
            int ilRetStatus = -1;
            int isPublic = 0;
            string[] laParam = null;
            string lsErrorMessage = string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            DataSet oDsTempUISettings = null;
            CustomProperties.Custom oCustomProperties = null;
            try
            {
                //getting the UI name from OBJECT_GENO_FIELDS where IS_SELECTED_VIEW
                if (iViewID == 0)
                {
                    laParam = new string[1];
                    // As in the Task version, the view falls back to the Task row flagged as
                    // selected, even though the queries below use Level fields.
                    sb.Append("*, SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGENO_KEY + " AND IS_SELECTED_VIEW=1  and CUSTOMIZE_OBJECT=" + ((int)Shared.Enumerators.CustomizeType.Task));
                    laParam[0] = sb.ToString();
                    oTools.GetData(oTools.Native, laParam, ref oDsTempUISettings, ref lsErrorMessage);
                    if (oDsTempUISettings != null && oDsTempUISettings.Tables.Count > 0 && oDsTempUISettings.Tables[0].Rows.Count > 0)
                    {
                        int.TryParse(oDsTempUISettings.Tables[0].Rows[0]["VIEW_ID"].ToString(), out iViewID);
                    }
                }
                //main query for get details of Level and Task Properties
                laParam = new string[1];
                sb = new System.Text.StringBuilder();
                sb.Append(" *,SELECT DEFAULT_DISPLAY AS ICHECK, 0 AS IS_CUSTOM,'' GENO_KEY,'' DEFAULT_VALUE_INTERNAL , '' DEFAULT_VALUE_INTERNAL_ID ,'' DEFAULT_VALUE ,FIELD_NAME,FIELD_DESCRIPTION,FIELD_DESCRIPTION_ES,FIELD_DESCRIPTION_JA,FIELD_DESCRIPTION_RU,FIELD_DESCRIPTION_PT,FIELD_DESCRIPTION_DE,FIELD_DESCRIPTION_FR,FIELD_DESCRIPTION_HI,FIELD_DESCRIPTION_ZH_CN,IS_MANDATORY,");
                sb.Append("IS_CORRESPONDENCE,DOC_BASIC,CORR_BASIC, 0 IS_GROUP_EDITED ,OGD.GROUP_ID,OGD.GROUP_DESCRIPTION, ");
                sb.Append(" CASE FIELD_NAME WHEN 'TASK_NAME' THEN CAST('0' AS INT) ELSE CAST('1' AS INT) END AS SL_NO  ");
                sb.Append(",OFM.DATA_TYPE ");
                // Here rows sort by group first and then by SL_NO. TASK_NAME therefore leads only
                // within its own group, not the whole list.
                sb.Append(" FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ON OFM.GROUP_ID=OGD.GROUP_ID  WHERE CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Level + " ORDER BY OFM.GROUP_ID, SL_NO ;");
                if (this.oDsCommon != null && this.oDsCommon.Tables.Count > 0 && this.oDsCommon.Tables[4].Rows.Count > 0)
                {
                    if (this.cboViews != null && this.cboViews.Items.Count > 0 && this.cboViews.SelectedValue != null)
                    {
                        // This again reads IS_PUBLIC from the view list of the previous load,
                        // before this call replaces oDsCommon.
                        int.TryParse(this.oDsCommon.Tables[4].Select("VIEW_ID= " + this.cboViews.SelectedValue + "")[0]["IS_PUBLIC"].ToString(), out isPublic);
                    }
                }
                // Personalized rows are used only when the caller is the view editor and
                // personalize mode is on.
                if (iCalledFrom == (int)Shared.Enumerators.CalledFrom.ViewEditor && bCalledForPersonalize)
                {
                    sb.Append(" SELECT * FROM OBJECT_GENO_FIELDS_PERSONALIZE WHERE GENO_KEY=" + iGENO_KEY + " AND LOGIN_NAME=N'" + EscapeSqlLiteral(oTools.LoginName) + "' AND CUSTOMIZE_OBJECT =" + (int)Shared.Enumerators.CustomizeType.Level + ";");
                }
                else
                {
                    if (isPublic == 0)
                    {
                        sb.Append(" SELECT * FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGENO_KEY + " AND VIEW_ID=" + iViewID + " AND CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Level + ";");
                    }
                    else
                    {
                        sb.Append(" SELECT " + iGENO_KEY + "  AS GENO_KEY,GROUP_ID,	FIELD_NAME,	IS_MANDATORY,");
                        sb.Append(" DEFAULT_VALUE,IS_CORRESPONDENCE,	VIEW_ID,");
                        sb.Append(" IS_SELECTED_VIEW,	IS_MODIFIED,");
                        sb.Append(" DEFAULT_VALUE_INTERNAL,DEFAULT_VALUE_INTERNAL_ID,IS_CUSTOM,SL_NO,DISPLAY ");
                        sb.Append(" FROM OBJECT_GENO_FIELDS ");
                        sb.Append(" WHERE GENO_KEY  = (SELECT TOP 1 GENO_KEY FROM  OBJECT_GENO_FIELDS WHERE VIEW_ID=" + iViewID + " AND CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Level + ")");
                        sb.Append(" AND CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Level + " AND  VIEW_ID=" + iViewID + ";");
                    }
                }                

                // This is the same group list as the Task version, except that used groups are
                // taken from Level fields.
                sb.Append("(SELECT 0 AS GROUP_ID, '------New Group------' AS GROUP_DESCRIPTION  ,0 AS  CUSTOMIZE_GROUP ) UNION ALL");
                sb.Append(" SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP FROM OBJECT_GENO_GROUP WHERE CUSTOMIZE_GROUP= " + (int)Shared.Enumerators.CustomizeGroup.Common);
                sb.Append(" OR GROUP_ID IN( SELECT GROUP_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Level + " ) ; ");
                sb.Append(" SELECT GENO_KEY,REVISION_SERIES_ID,IS_DESIGN_DRIVEN, IS_CONFIGURABLE,IS_APPROVAL_REQD,UOM_CODE, ");
                sb.Append(" WORK_FLOW_TEAM_ID,IS_CIR_REF_REQD,IS_ASSEMBLY=0, IS_WF_REQD,DLP.PART_TYPE_ID,PART_DESC,PART_LONG_DESC,IS_ASSEMBLY_DRIVEN, ");
                sb.Append(" PART_NUM_TMPL_ID, CAN_CHANGE_NUM_LOGIC,PTM.PART_TYPE_CODE FROM DP_LEVEL_PART DLP LEFT JOIN PART_TYPE_MASTER PTM ON DLP.PART_TYPE_ID=PTM.PART_TYPE_ID ");
                sb.Append(" WHERE GENO_KEY=" + iGenoKey + ";");
                sb.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 0 AS IS_PUBLIC,VIEW_ID  AS SORT_ORDER   FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW =" + (int)Shared.Enumerators.ViewCustomize.LM + " AND IS_BASIC=0");
                sb.Append(" UNION ALL");
                sb.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 0 AS IS_PUBLIC ,100  AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW =" + (int)Shared.Enumerators.ViewCustomize.LM + " AND IS_BASIC=1 AND VIEW_ID IN ");
                sb.Append("(SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT= " + (int)Shared.Enumerators.CustomizeType.Level + " AND GENO_KEY=" + iGenoKey + ")");
                sb.Append(" UNION ALL");
                sb.Append(" SELECT -1 AS VIEW_ID,'-------------Public Views-------------','-------------Public Views-------------',N'-------------公众意见-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------',1 AS IS_BASIC,0 AS IS_PUBLIC,200  AS SORT_ORDER ");
                sb.Append(" UNION ALL");
                sb.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 1 AS IS_PUBLIC ,300  AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW =" + (int)Shared.Enumerators.ViewCustomize.LM + " AND IS_BASIC=1 AND VIEW_ID NOT IN ");
                sb.Append("( SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" + (int)Shared.Enumerators.CustomizeType.Level + " AND GENO_KEY=" + iGenoKey + ") ORDER BY SORT_ORDER,VIEW_NAME ");

                laParam[0] = sb.ToString();
                // The five result tables follow the same positions as in the Task version, so
                // helpers reading Tables[0] to [4] behave the same way.
                ilRetStatus = oTools.GetData(oTools.Native, laParam, ref oDsCommon, ref lsErrorMessage);
                if (!(ilRetStatus == (int)Shared.Enumerators.Errors.ok))
                {
                    throw new Exception(lsErrorMessage);
                }


                // SL_NO is renumbered 1..n in arrival order before the merge, and the change
                // states are cleared.
                if (!oDsCommon.Tables[0].Columns.Contains("SL_NO"))
                {
                    oDsCommon.Tables[0].Columns.Add("SL_NO", typeof(int));
                }
                int i = 1;
                foreach (DataRow dtRow in oDsCommon.Tables[0].Rows)
                {
                    dtRow["SL_NO"] = i;
                    i++;
                }
                oDsCommon.Tables[0].AcceptChanges();
                //new query for getting custom characteristic
                sb = new System.Text.StringBuilder();
                // Custom characteristics and list values are reloaded exactly as in the Task
                // version. No oDsCommonCopy snapshot is taken here.
                sb.Append("*,GET_CUSTOM_CHAR_DETAILS " + iGENO_KEY + "," + iObjType + ",N'" + EscapeSqlLiteral(oTools.LoginName) + "'");
                laParam[0] = sb.ToString();
                ilRetStatus = oTools.GetData(oTools.Native, laParam, ref oDsCustom, ref lsErrorMessage);
                if (!(ilRetStatus == (int)Shared.Enumerators.Errors.ok))
                {
                    throw new Exception(lsErrorMessage);
                }
                oCustomProperties = new CustomProperties.Custom(ref oTools);
                ilRetStatus = oCustomProperties.GetCustomLovValues((int)Shared.Enumerators.CustomCharType.List, -1, 0, ref oDsCustomLov, ref lsErrorMessage);
                if (!(ilRetStatus == (int)Shared.Enumerators.Errors.ok))
                {
                    throw new Exception(lsErrorMessage);
                }

                // The merge helpers run in the same order as for Task, after all three datasets
                // are loaded.
                FillSavedProperties(iGENO_KEY);
                oDsCommon.AcceptChanges();
                ArragePropertyBasedonGenoType(1);
                FilleCustomProperties();

                //Level Details
                int j = 1;
                // ROW_NO is set 1..n after merging, matching the Task version.
                if (!oDsCommon.Tables[0].Columns.Contains("ROW_NO"))
                {
                    oDsCommon.Tables[0].Columns.Add("ROW_NO", typeof(int));
                }
                foreach (DataRow dtRow in oDsCommon.Tables[0].Rows)
                {
                    dtRow["ROW_NO"] = j;
                    j++;
                }
                oDsCommon.AcceptChanges();
                oDsCommon.AcceptChanges();
                oDsCommon_TaskDetails = null;
                // oDsCommon_TaskDetails keeps its own copy for later use.
                oDsCommon_TaskDetails = oDsCommon.Copy();
                if (bRefreshGrid) AssignDataSources(iViewID, (int)Shared.Enumerators.CustomizeGroup.Task);

            }

            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LEVEL MGR"); }
                catch { }
            }

        }
        /// <summary>
        /// Turns any value that parses as a date into text like 05-Mar plus a four-digit year,
        /// using en-US month names. The stored edit value is therefore a string in one fixed
        /// format, whatever the user's culture.
        /// </summary>
        void ripDateEdit_ParseEditValue(System.Object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            try
            {
                DateTime dt1 = default(DateTime);
                // Parsing uses the current culture. Values that do not parse, and null values, are
                // passed through unchanged.
                if (e.Value != null && DateTime.TryParse(e.Value.ToString(), out dt1))
                {
                    string dt2 = string.Empty;
                    // A failure here is swallowed by the empty catch, and e.Value keeps what the
                    // user typed.
                    dt2 = Convert.ToDateTime(e.Value.ToString()).ToString("dd-MMM-yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    e.Value = dt2;
                }
            }
            catch
            {
            }

        }
 



    }
}
