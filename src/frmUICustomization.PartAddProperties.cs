/*
 * Loads everything the part property grid of this customization form needs into shared form
 * datasets. One batched query fills oDsCommon with the field master, the saved field settings for
 * the chosen view, the groups, the part's own DP_LEVEL_PART row and the view list. Further calls
 * fill oDsCustom, oDsCustomLov, oDsAttribute and oDsAttributeLOV. When the part view is shown, the
 * part's stored flags, unit, type and descriptions become field defaults. The rows are then
 * numbered, copied into oDsCommonCopy and oDsCommon_AddPart, and bound to the grid unless the
 * caller turns that off.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LevelManager
{
    public partial class frmUICustomization : Form
    {
        /// <summary>
        /// Loads the part properties for iGENO_KEY. An iViewID of 0 means the view is found from
        /// the database first. Passing false for bRefreshGrid fills the datasets and copies but
        /// skips AssignDataSources.
        /// </summary>
        void showPartAddProperties(int iGENO_KEY, int iViewID, bool bRefreshGrid = true)
        {
            int iRet = -1;
            string[] sSQLs = null;
            string sErrMsg = string.Empty;
            StringBuilder sbSql = new StringBuilder();
            DataSet dsTemp = null;

            try
            {
                // With no view given, the first VIEW_ID flagged IS_SELECTED_VIEW for this key
                // becomes the view and is selected in cboViews. If no row comes back, or the value
                // parses to 0, iViewID stays 0 and the combo is left alone.
                if (iViewID == 0)
                {
                    sSQLs = new string[1];
                    sbSql = new StringBuilder();
                    sbSql.Append("*, SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGENO_KEY + " AND IS_SELECTED_VIEW=1 AND CUSTOMIZE_OBJECT=" + (int)Shared.Tools.Customize_Object.PART);
                    sSQLs[0] = sbSql.ToString();

                    oTools.GetData(oTools.Native, sSQLs, ref dsTemp, ref sErrMsg);
                    if ((dsTemp != null) && (dsTemp.Tables.Count > 0) && (dsTemp.Tables[0].Rows.Count > 0))
                    {
                        int.TryParse(dsTemp.Tables[0].Rows[0]["VIEW_ID"].ToString(), out iViewID);
                        if (iViewID > 0)
                            cboViews.SelectedValue = iViewID;
                    }
                }
                sbSql = new StringBuilder();


                //--- OBJECT_FIELD_MSTR Fields
                sbSql.Append(" *,SELECT 0 AS ICHECK,0 AS IS_CUSTOM,'' GENO_KEY,'' DEFAULT_VALUE_INTERNAL , '' DEFAULT_VALUE_INTERNAL_ID ,'' DEFAULT_VALUE ,FIELD_NAME,FIELD_DESCRIPTION,FIELD_DESCRIPTION_ES,FIELD_DESCRIPTION_JA,FIELD_DESCRIPTION_RU,FIELD_DESCRIPTION_PT,FIELD_DESCRIPTION_DE,FIELD_DESCRIPTION_FR,FIELD_DESCRIPTION_HI,FIELD_DESCRIPTION_ZH_CN,IS_MANDATORY,");
                sbSql.Append("IS_CORRESPONDENCE,DOC_BASIC,CORR_BASIC, 0 IS_GROUP_EDITED ,OGD.GROUP_ID,OGD.GROUP_DESCRIPTION");
                sbSql.Append(",OFM.DATA_TYPE ");
                sbSql.Append(" FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ON OFM.GROUP_ID=OGD.GROUP_ID  WHERE CUSTOMIZE_OBJECT=" + (int)Shared.Tools.Customize_Object.PART + " ;");
                // IS_PUBLIC is read from table 4 of the previous load, which oDsCommon still holds
                // because this batch has not run yet. On a first call, with no combo items or with
                // no selection, iPublicView stays 0 and the private-view query is used.
                int iPublicView = 0;
                if ((oDsCommon != null) && (oDsCommon.Tables.Count > 0) &&
                    (oDsCommon.Tables[4].Rows.Count > 0))
                {
                    if ((this.cboViews != null) && (this.cboViews.Items.Count > 0) && (this.cboViews.SelectedValue != null))
                    {
                        if (oDsCommon.Tables[4].Select("VIEW_ID= " + this.cboViews.SelectedValue) != null &&
                            oDsCommon.Tables[4].Select("VIEW_ID= " + this.cboViews.SelectedValue).Length > 0)
                        {
                            int.TryParse(oDsCommon.Tables[4].Select("VIEW_ID= " + this.cboViews.SelectedValue)[0]["IS_PUBLIC"].ToString(), out iPublicView);
                        }
                    }
                }
                // When personalizing a new or modified part, the rows saved for the current login
                // are used instead of any view. The login name has its single quotes doubled and
                // goes in an N'' literal so Unicode names match.
                if (((this.iCalledFrom == (int)Shared.Tools.Calling_Object.PART_NEW) || (this.iCalledFrom == (int)Shared.Tools.Calling_Object.PART_MODIFY)) && bCalledForPersonalize)
                {
                    sbSql.Append(" SELECT * FROM OBJECT_GENO_FIELDS_PERSONALIZE WHERE GENO_KEY="
                        + iGENO_KEY + " AND LOGIN_NAME=N'" + ("" + oTools.LoginName).Replace("'", "''") +
                        "' AND CUSTOMIZE_OBJECT =" + (int)Shared.Tools.Customize_Object.PART + ";");
                }
                else
                {
                    // A view that is not public reads the rows saved under this key for that view.
                    if (iPublicView == 0)
                    {
                        sbSql.Append(" SELECT * FROM OBJECT_GENO_FIELDS WHERE GENO_KEY="
                                + iGENO_KEY + " AND VIEW_ID=" + iViewID + " AND CUSTOMIZE_OBJECT=" +
                                (int)Shared.Tools.Customize_Object.PART + ";");
                    }
                    else
                    {
                        // For a public view the field rows come from the first key found holding
                        // that view, and the current key is put in the GENO_KEY column in their
                        // place. TOP 1 has no ORDER BY, so the server chooses which key's rows are
                        // used when several exist.
                        sbSql.Append(" SELECT " + iGENO_KEY + "  AS GENO_KEY,GROUP_ID,	FIELD_NAME,	IS_MANDATORY,");
                        sbSql.Append(" DEFAULT_VALUE,IS_CORRESPONDENCE,	VIEW_ID,");
                        sbSql.Append(" IS_SELECTED_VIEW,	IS_MODIFIED,");
                        sbSql.Append(" DEFAULT_VALUE_INTERNAL,DEFAULT_VALUE_INTERNAL_ID,IS_CUSTOM,SL_NO,DISPLAY ");
                        sbSql.Append(" FROM OBJECT_GENO_FIELDS ");
                        sbSql.Append(" WHERE GENO_KEY "
                            + " = (SELECT TOP 1 GENO_KEY FROM "
                            + " OBJECT_GENO_FIELDS WHERE VIEW_ID="
                            + iViewID + " AND CUSTOMIZE_OBJECT=" +
                            (int)Shared.Tools.Customize_Object.PART + ")");
                        sbSql.Append(" AND CUSTOMIZE_OBJECT=" +
                                (int)Shared.Tools.Customize_Object.PART + ";");
                    }
                }
                // Table 2 starts with a fixed GROUP_ID 0 entry titled as a new group, followed by
                // the part groups and any group already referenced by a part field.
                sbSql.Append("(SELECT 0 AS GROUP_ID, '------New Group------' AS GROUP_DESCRIPTION  ,0 AS  CUSTOMIZE_GROUP ) UNION ALL");
                sbSql.Append(" SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP FROM OBJECT_GENO_GROUP WHERE CUSTOMIZE_GROUP="
                           + (int)Shared.Tools.Customize_Object.PART +
                           " OR GROUP_ID IN( SELECT GROUP_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" +
                           (int)Shared.Tools.Customize_Object.PART + " ) ; ");
                // Table 3 holds the part's own settings and is keyed by the field iGenoKey, not by
                // the iGENO_KEY parameter. In T-SQL, IS_ASSEMBLY=0 in a select list is alias
                // syntax, so this returns a column named IS_ASSEMBLY that always holds 0.
                sbSql.Append(" SELECT GENO_KEY,REVISION_SERIES_ID,IS_DESIGN_DRIVEN, IS_CONFIGURABLE,IS_APPROVAL_REQD,UOM_CODE, ");
                sbSql.Append(" WORK_FLOW_TEAM_ID,IS_CIR_REF_REQD,IS_ASSEMBLY=0, IS_WF_REQD,DLP.PART_TYPE_ID,PART_DESC,PART_LONG_DESC,IS_ASSEMBLY_DRIVEN, ");
                sbSql.Append(" PART_NUM_TMPL_ID, CAN_CHANGE_NUM_LOGIC,PTM.PART_TYPE_CODE FROM DP_LEVEL_PART DLP LEFT JOIN PART_TYPE_MASTER PTM ON DLP.PART_TYPE_ID=PTM.PART_TYPE_ID ");
                sbSql.Append(" WHERE GENO_KEY=" + iGenoKey + ";");



                //--Views
                sbSql.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 0 AS IS_PUBLIC ,VIEW_ID AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW ="
                    + (int)Shared.Tools.Customize_Object.PART + " AND IS_BASIC=0");
                // Table 4's order comes from SORT_ORDER. Non-basic views sort by their own
                // VIEW_ID. Basic views already used by this key get 100, the heading row 200, and
                // basic views this key does not use get 300 with IS_PUBLIC 1.
                sbSql.Append(" UNION ALL");
                sbSql.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 0 AS IS_PUBLIC,100 AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW ="
                + (int)Shared.Tools.Customize_Object.PART +
                  " AND IS_BASIC=1 AND VIEW_ID IN ( SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" +
                  (int)Shared.Tools.Customize_Object.PART + " AND GENO_KEY=" +
                  iGenoKey + ")");

                // The heading row has VIEW_ID -1 and sits between the used and unused basic views.
                sbSql.Append(" UNION ALL");

                // The separator row has a heading in each name column, so its column count matches
                // the other SELECTs of the UNION ALL.
                sbSql.Append(" SELECT -1 AS VIEW_ID,'-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------',1 AS IS_BASIC,0 AS IS_PUBLIC,200 AS SORT_ORDER ");

                sbSql.Append(" UNION ALL");
                // The ORDER BY applies to the whole UNION ALL, with VIEW_NAME breaking ties. For
                // example, non-basic views 3 and 7, one used basic view and one unused basic view
                // come out as 3, 7, the used basic view, the heading, then the unused basic view.
                sbSql.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 1 AS IS_PUBLIC,300 AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW ="
                + (int)Shared.Tools.Customize_Object.PART +
                  " AND IS_BASIC=1 AND VIEW_ID NOT IN ( SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" +
                  (int)Shared.Tools.Customize_Object.PART + " AND GENO_KEY=" +
                  iGenoKey + ") ORDER BY SORT_ORDER,VIEW_NAME	");


                sSQLs = new string[1];
                sSQLs[0] = sbSql.ToString();
                // The whole batch runs in one GetData call and replaces oDsCommon, including the
                // table 4 read earlier. Any result other than 1 throws sErrMsg into the catch
                // below.
                iRet = oTools.GetData(oTools.Native, sSQLs, ref oDsCommon, ref sErrMsg);
                if (iRet != 1)
                {
                    throw (new Exception(sErrMsg));
                }

                // Table 0 gets SL_NO 1, 2, 3, … in the row order the server returned.
                // AcceptChanges clears the Modified state these writes leave on each row.
                if (!(oDsCommon.Tables[0].Columns.Contains("SL_NO")))
                {
                    oDsCommon.Tables[0].Columns.Add("SL_NO", typeof(int));
                }
                int iRunSlNo = 1;
                foreach (DataRow dr in oDsCommon.Tables[0].Rows)
                {
                    dr["SL_NO"] = iRunSlNo;
                    iRunSlNo++;
                }
                oDsCommon.Tables[0].AcceptChanges();

                //**********Fill the Custom Fields to the dataset
                sbSql = new StringBuilder();
                // The GET_CUSTOM_CHAR_DETAILS procedure runs with the key, iObjType and the quoted
                // login name, and fills oDsCustom.
                sbSql.Append("*,GET_CUSTOM_CHAR_DETAILS " + iGENO_KEY + "," + iObjType + ",N'" + ("" + oTools.LoginName).Replace("'", "''") + "'");
                sSQLs = new string[1];
                sSQLs[0] = sbSql.ToString();
                iRet = oTools.GetData(oTools.Native, sSQLs, ref oDsCustom, ref sErrMsg);
                if (iRet != 1)
                {
                    throw (new Exception(sErrMsg));
                }
                CustomProperties.Custom oCustom = new CustomProperties.Custom(ref oTools);
                // Fills oDsCustomLov; like the other loads, any result other than 1 ends the
                // method through the catch.
                iRet = oCustom.GetCustomLovValues(0, -1, 0, ref oDsCustomLov, ref sErrMsg);
                if (iRet != 1)
                {
                    throw (new Exception(sErrMsg));
                }
                //***************Fill the Attribute Fields to the dataset


                sbSql = new StringBuilder();
                // sSQLs still has the single slot created above and is reused. Only attributes
                // with VISIBLE=1 are loaded into oDsAttribute.
                sbSql.Append("*,SELECT ATTRIBUTE_ID, ATTRIBUTE_NAME, ATTRIBUTE_LABEL, DEFAULT_VALUE, MANDATORY, DATA_TYPE, LOV_TYPE, FIELD_SIZE, DECIMAL_SIZE FROM ATTRIBUTE_MASTER WHERE VISIBLE=1");
                sSQLs[0] = sbSql.ToString();
                iRet = oTools.GetData(oTools.Native, sSQLs, ref oDsAttribute, ref sErrMsg);
                if (iRet != 1)
                {
                    throw (new Exception(sErrMsg));
                }
                sbSql = new StringBuilder();
                // Three statements in one string, so oDsAttributeLOV receives three tables in this
                // order: date, number, text.
                sbSql.Append("*,SELECT * FROM ATTRIBUTE_DATE_LOV; ");
                sbSql.Append("SELECT * FROM ATTRIBUTE_NUM_LOV ;");
                sbSql.Append("SELECT * FROM ATTRIBUTE_TEXT_LOV;");
                sSQLs[0] = sbSql.ToString();
                iRet = oTools.GetData(oTools.Native, sSQLs, ref oDsAttributeLOV, ref sErrMsg);
                if (iRet != 1)
                {
                    throw (new Exception(sErrMsg));
                }
                // The names follow the order of the three SELECTs, so reordering the queries would
                // put the wrong name on each table.
                oDsAttributeLOV.Tables[0].TableName = "ATTRIBUTE_DATE_LOV";
                oDsAttributeLOV.Tables[1].TableName = "ATTRIBUTE_NUM_LOV";
                oDsAttributeLOV.Tables[2].TableName = "ATTRIBUTE_TEXT_LOV";
                oDsAttributeLOV.AcceptChanges();

                // The copy is taken before FillSavedProperties and the part defaults below run, so
                // oDsCommonCopy holds the tables exactly as loaded.
                oDsCommonCopy = oDsCommon.Copy();

                FillSavedProperties(iGENO_KEY);


                // Defaults from the part row are applied only when the part view is shown, and
                // only if table 3 returned a row.
                if (iViewID == iPartView)
                {
                    if ((oDsCommon != null) && (oDsCommon.Tables != null) && (oDsCommon.Tables[3].Rows.Count > 0))
                    {
                        if (iViewID == 0 || iViewID == iPartView)
                        {
                            // The GENO_KEY field shows sGenoString as its default when that string
                            // is not empty.
                            if (this.sGenoString.Length > 0)
                            {
                                DataRow[] dr1 = oDsCommon.Tables[0].Select("FIELD_NAME = 'GENO_KEY'");
                                if ((dr1 != null) && (dr1.Length > 0))
                                {
                                    dr1[0]["DEFAULT_VALUE"] = sGenoString;
                                }
                            }
                        }
                        ////-----Is Assembly------
                        {
                            // Each block below reads the first part row where its column is not
                            // null and the first field row with the matching FIELD_NAME. If either
                            // is missing, the block does nothing.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("IS_ASSEMBLY IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='IS_ASSEMBLY'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    // The query returns the constant 0 for this column, so this
                                    // branch is the one taken, and the field gets internal "0"
                                    // shown as No.
                                    if (dr1[0]["IS_ASSEMBLY"].ToString() == "0")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "0";


                                        dr2[0]["DEFAULT_VALUE"] = "No";

                                    }
                                    else if (dr1[0]["IS_ASSEMBLY"].ToString() == "1")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "0";


                                        dr2[0]["DEFAULT_VALUE"] = "Yes";

                                    }
                                }

                            }
                        }
                        ////-----IS_DESIGN_DRIVEN------
                        {
                            // Flag columns map the same way: "1" becomes internal "1" shown as
                            // Yes, "0" becomes internal "0" shown as No. Any other text leaves the
                            // field as it was.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("IS_DESIGN_DRIVEN IS  NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='IS_DESIGN_DRIVEN'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    if (dr1[0]["IS_DESIGN_DRIVEN"].ToString() == "1")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "1";


                                        dr2[0]["DEFAULT_VALUE"] = "Yes";

                                    }
                                    else if (dr1[0]["IS_DESIGN_DRIVEN"].ToString() == "0")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "0";


                                        dr2[0]["DEFAULT_VALUE"] = "No";
                                    }
                                }

                            }
                        }
                        ////-----IS_DESIGN_ASSEMBLY_DRIVEN------
                        {
                            // IS_ASSEMBLY_DRIVEN follows the same Yes/No mapping.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("IS_ASSEMBLY_DRIVEN IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='IS_ASSEMBLY_DRIVEN'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    if (dr1[0]["IS_ASSEMBLY_DRIVEN"].ToString() == "1")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "1";


                                        dr2[0]["DEFAULT_VALUE"] = "Yes";

                                    }
                                    else if (dr1[0]["IS_ASSEMBLY_DRIVEN"].ToString() == "0")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "0";


                                        dr2[0]["DEFAULT_VALUE"] = "No";
                                    }
                                }

                            }
                        }


                        ////-----IS_CONFIGURABLE------
                        {
                            // For example, a stored IS_CONFIGURABLE of 1 makes the IS_CONFIGURABLE
                            // field read Yes with internal value "1".
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("IS_CONFIGURABLE IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='IS_CONFIGURABLE'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    if (dr1[0]["IS_CONFIGURABLE"].ToString() == "1")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "1";


                                        dr2[0]["DEFAULT_VALUE"] = "Yes";
                                    }
                                    else if (dr1[0]["IS_CONFIGURABLE"].ToString() == "0")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "0";


                                        dr2[0]["DEFAULT_VALUE"] = "No";
                                    }
                                }

                            }
                        }
                        ////-----IS_APPROVAL_REQD------
                        {
                            // IS_APPROVAL_REQD follows the same Yes/No mapping.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("IS_APPROVAL_REQD IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='IS_APPROVAL_REQD'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    if (dr1[0]["IS_APPROVAL_REQD"].ToString() == "1")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "1";


                                        dr2[0]["DEFAULT_VALUE"] = "Yes";
                                    }
                                    else if (dr1[0]["IS_APPROVAL_REQD"].ToString() == "0")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "0";


                                        dr2[0]["DEFAULT_VALUE"] = "No";
                                    }
                                }

                            }
                        }
                        ////-----IS_WF_REQD.------
                        {

                            // IS_WF_REQD follows the same Yes/No mapping.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("IS_WF_REQD IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='IS_WF_REQD'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    if (dr1[0]["IS_WF_REQD"].ToString() == "1")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "1";


                                        dr2[0]["DEFAULT_VALUE"] = "Yes";
                                    }
                                    else if (dr1[0]["IS_WF_REQD"].ToString() == "0")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "0";


                                        dr2[0]["DEFAULT_VALUE"] = "No";
                                    }
                                }

                            }
                        }
                        ////-----IS_CIR_REF_REQD.------
                        {
                            // IS_CIR_REF_REQD follows the same Yes/No mapping.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("IS_CIR_REF_REQD IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='IS_CIR_REF_REQD'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    if (dr1[0]["IS_CIR_REF_REQD"].ToString() == "1")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "1";


                                        dr2[0]["DEFAULT_VALUE"] = "Yes";
                                    }
                                    else if (dr1[0]["IS_CIR_REF_REQD"].ToString() == "0")
                                    {
                                        dr2[0]["DEFAULT_VALUE_INTERNAL"] = "0";


                                        dr2[0]["DEFAULT_VALUE"] = "No";
                                    }
                                }

                            }
                        }
                        ////-----UOM.------
                        {
                            // The unit field is named UOM, and its shown text needs a lookup in
                            // UOM_MSTR. The stored code becomes the internal value and the UOM
                            // text the shown value. If no row with a non-null UOM comes back, the
                            // field is left unchanged, because iRet from this call is not tested.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("UOM_CODE IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='UOM'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    DataSet dsUom = new DataSet();
                                    // The code's single quotes are doubled and it goes in an N''
                                    // literal, matching how the login name is quoted above.
                                    sSQLs[0] = "*,SELECT UOM_CODE, UOM FROM UOM_MSTR WHERE UOM_CODE=N'" + dr1[0]["UOM_CODE"].ToString().Replace("'", "''") + "'";
                                    iRet = oTools.GetData(oTools.Native, sSQLs, ref dsUom, ref sErrMsg);
                                    if ((dsUom != null) && (dsUom.Tables.Count > 0) && (dsUom.Tables[0].Rows.Count > 0))
                                    {
                                        DataRow[] dr3 = dsUom.Tables[0].Select("UOM IS NOT NULL");
                                        if ((dr3 != null) && (dr3.Length > 0))
                                        {
                                            dr2[0]["DEFAULT_VALUE_INTERNAL"] = dr3[0]["UOM_CODE"].ToString();
                                            dr2[0]["DEFAULT_VALUE"] = dr3[0]["UOM"].ToString();
                                        }
                                    }
                                }

                            }
                        }
                        ////-----Part Type Code.------
                        {
                            // The type field keeps PART_TYPE_ID as its internal value and shows
                            // PART_TYPE_CODE from the joined PART_TYPE_MASTER. A part whose type
                            // id has no master row gets a null code, so this block skips it.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("PART_TYPE_CODE IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='PART_TYPE_CODE'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    dr2[0]["DEFAULT_VALUE_INTERNAL"] = dr1[0]["PART_TYPE_ID"].ToString();
                                    dr2[0]["DEFAULT_VALUE"] = dr1[0]["PART_TYPE_CODE"].ToString();
                                }
                            }
                        }
                        ////-----Part Description.------
                        {
                            // Descriptions have no separate internal value, so only DEFAULT_VALUE
                            // is set here and for the long description below.
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("PART_DESC IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='PART_DESC'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    dr2[0]["DEFAULT_VALUE"] = dr1[0]["PART_DESC"].ToString();
                                }
                            }
                        }
                        //////-----Part Long Description.------
                        {
                            DataRow[] dr1 = oDsCommon.Tables[3].Select("PART_LONG_DESC IS NOT NULL");
                            if ((dr1 != null) && (dr1.Length > 0))
                            {
                                DataRow[] dr2 = oDsCommon.Tables[0].Select("FIELD_NAME='PART_LONG_DESC'");
                                if ((dr2 != null) && (dr2.Length > 0))
                                {
                                    dr2[0]["DEFAULT_VALUE"] = dr1[0]["PART_LONG_DESC"].ToString();
                                }
                            }
                        }
                    }
                }


                // Commits the defaults, so the calls that follow see these rows as unchanged.
                oDsCommon.AcceptChanges();
                // These three calls run on oDsCommon after the defaults are in place. ROW_NO is
                // assigned only after them, so it numbers whatever rows table 0 holds at that
                // point. SL_NO, by contrast, numbers the rows as they were loaded.
                ArragePropertyBasedonGenoType(0);

                //********Fill Custom Properties
                FilleCustomProperties();


                fillAttributeProperties();
                int iRunRowNo = 1;
                if (!(oDsCommon.Tables[0].Columns.Contains("ROW_NO")))
                {
                    oDsCommon.Tables[0].Columns.Add("ROW_NO", typeof(int));
                }
                foreach (DataRow dr in oDsCommon.Tables[0].Rows)
                {
                    dr["ROW_NO"] = iRunRowNo;
                    iRunRowNo++;
                }
                oDsCommon.AcceptChanges();
                // For the default or part view, every field is ticked unless the form is
                // personalizing. Other views keep whatever ICHECK earlier steps left.
                foreach (DataRow dr in oDsCommon.Tables[0].Rows)
                {
                    if (iViewID == 0 || iViewID == iPartView)
                        if (!bCalledForPersonalize)
                            dr["ICHECK"] = 1;
                }
                oDsCommon.AcceptChanges();

                // DataSet.Copy duplicates both schema and rows, so later edits to oDsCommon do not
                // reach oDsCommon_AddPart.
                this.oDsCommon_AddPart = null;
                this.oDsCommon_AddPart = oDsCommon.Copy();
                // The grid is bound as PART_NEW whatever iCalledFrom holds.
                if (bRefreshGrid)
                    AssignDataSources(iViewID, (int)Shared.Tools.Calling_Object.PART_NEW);
            }
            catch (Exception ex)
            {
                // Every error is logged under the form's name and swallowed, including the sErrMsg
                // exceptions thrown above, and a failure in the logger itself is ignored too. The
                // caller therefore gets no signal, and the datasets may be left partly filled.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LEVEL MGR");
                }
                catch
                { }
            }
        }
    }
}
