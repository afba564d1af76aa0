/*
 * Three private form helpers that read and adjust per-genealogy view settings by building SQL text
 * and passing it to oTools.GetData or oTools.ExecuteSQL. Each returns 1 on success and -1
 * otherwise, with a message in its ref error string. SetParentGenealogyAsDefault works on the
 * parent of a document genealogy: only when that parent has no selected view does it rebuild one
 * view's field and link rows, choosing view 1 or view 2 from the child's GENO_CORRES value.
 * ValidateApplySettingsToAll checks that other genealogies with the same level code, object type
 * and level number share the given one's GENO_CORRES, and ValidateInheritFromParent checks that a
 * document genealogy's GENO_CORRES equals its parent's. All three use form fields such as oTools,
 * iObjType, sLevelCode, iViewID and iSourceValue, and they log and absorb their own exceptions.
 */
#region NameSpaces

using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Text;
#endregion

namespace LevelManager
{
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        #region Private Functions

        /// <summary>
        /// Function to set the default view of the parent genealogy based on the GenoKey of the child genealogy.
        /// Applied only when the parent has no selected view yet.
        /// </summary>
        /// <param name="iGenokey"></param>
        private int SetParentGenealogyAsDefault(int iGenokey, ref string rsErr)
        {
            // Stays -1 unless the try block reaches its end, so any thrown step leaves the caller
            // with -1 and a message in rsErr.
            int functionReturnValue = -1;
            StringBuilder oQueryBuilder = null;
            string[] saSQL = null;
            DataSet oDataSet = null;
            int iCorresValue = 0;
            try
            {
                oQueryBuilder = new StringBuilder();

                // One batch with two result sets: table 0 lists the parent's view IDs that are
                // already marked selected, and table 1 holds the child's GENO_CORRES with NULL
                // read as 0.
                oQueryBuilder.Append("*, SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_VIEW_LINK  T1 INNER JOIN GENEALOGY T2 ON ");
                oQueryBuilder.Append("T1.GENO_KEY =T2.PARENT_GENO_KEY WHERE T2.GENO_KEY =" + iGenokey + " AND IS_SELECTED_VIEW =1;");
                oQueryBuilder.Append(" SELECT ISNULL(GENO_CORRES,0) AS GENO_CORRES FROM DP_LEVEL_DOC WHERE GENO_KEY =" + iGenokey);

                saSQL = new string[] { oQueryBuilder.ToString() };

                // A GetData failure is turned into an exception so that it is logged and reported
                // through the catch block below.
                if (oTools.GetData(oTools.Native, saSQL, ref oDataSet, ref rsErr) != 1)
                    throw new ApplicationException(rsErr);

                // Writes happen only when the parent has no selected view; if it already has one,
                // nothing is changed and the method still returns 1.
                if (oDataSet != null && oDataSet.Tables.Count > 1 && !(oDataSet.Tables[0].Rows.Count > 0))
                {
                    if (oDataSet.Tables[1].Rows.Count > 0)
                    {
                        // If the value cannot be parsed, TryParse leaves iCorresValue at 0, so the
                        // view 1 branch runs.
                        int.TryParse(oDataSet.Tables[1].Rows[0]["GENO_CORRES"].ToString(), out iCorresValue);
                        // Value 0 rebuilds view 1 for the parent; value 1 below rebuilds view 2.
                        // Every statement finds the parent through a GENEALOGY subquery on the
                        // child key, so the parent key is never read back into C#.
                        if (iCorresValue == 0)
                        {
                            oQueryBuilder.Clear();
                            // The view 1 rows are deleted first so that the inserts below do not
                            // add a second copy of the view for the parent.
                            oQueryBuilder.Append("DELETE FROM OBJECT_GENO_FIELDS WHERE GENO_KEY =(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey +") AND VIEW_ID=1");
                            oQueryBuilder.Append(";");
                            oQueryBuilder.Append("DELETE FROM OBJECT_GENO_VIEW_LINK WHERE GENO_KEY =(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") AND VIEW_ID=1");
                            oQueryBuilder.Append(";");
                            // Every other view of the parent is unmarked, which leaves the view
                            // being inserted as the only selected one.
                            oQueryBuilder.Append("UPDATE OBJECT_GENO_FIELDS  SET IS_SELECTED_VIEW =0 WHERE VIEW_ID<>1 AND GENO_KEY =(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") ");
                            oQueryBuilder.Append(";");
                            oQueryBuilder.Append("UPDATE OBJECT_GENO_VIEW_LINK  SET IS_SELECTED_VIEW =0 WHERE VIEW_ID<>1 AND GENO_KEY =(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") ");
                            oQueryBuilder.Append(";");
                            // First field set: master fields with CUSTOMIZE_OBJECT=0, except group
                            // 3 and the two EXT_AGENCY_TRN fields, with CORR_SOURCE fixed at 0.
                            // ORDER_ID becomes mandatory when the child's PROJ_MANDATORY is 1;
                            // every other field keeps its master IS_MANDATORY.
                            oQueryBuilder.Append("INSERT INTO OBJECT_GENO_FIELDS (GENO_KEY, GROUP_ID, FIELD_NAME, IS_MANDATORY, DEFAULT_VALUE, IS_CORRESPONDENCE, VIEW_ID, IS_SELECTED_VIEW, IS_MODIFIED, ");
                            oQueryBuilder.Append("DEFAULT_VALUE_INTERNAL, DEFAULT_VALUE_INTERNAL_ID, IS_CUSTOM, SL_NO, DISPLAY, CUSTOMIZE_OBJECT)");
                            oQueryBuilder.Append("SELECT (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") as GENO_KEY,OGD.GROUP_ID, FIELD_NAME,case when ISNULL((select PROJ_MANDATORY from DP_LEVEL_DOC where geno_key="+iGenokey+"),'') =  1 ");
                            oQueryBuilder.Append("and FIELD_NAME ='ORDER_ID' then 1 else IS_MANDATORY end AS IS_MANDATORY,'' AS DEFAULT_VALUE,IS_CORRESPONDENCE,");
                            oQueryBuilder.Append("1 AS VIEW_ID,1 AS IS_SELECTED_VIEW,1 AS IS_MODIFIED,'' as  DEFAULT_VALUE_INTERNAL , 0 as DEFAULT_VALUE_INTERNAL_ID ,0 as IS_CUSTOM,");
                            oQueryBuilder.Append("0 AS SL_NO, 1 AS DISPLAY,0 AS CUSTOMIZE_OBJECT FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ");
                            oQueryBuilder.Append("ON OFM.GROUP_ID=OGD.GROUP_ID ");
                            oQueryBuilder.Append(" WHERE CUSTOMIZE_OBJECT=0 and OGD.GROUP_ID<>3 and FIELD_NAME<>'EXT_AGENCY_TRN_NO' and FIELD_NAME <>'EXT_AGENCY_TRN_RCPT_DATE' AND CORR_SOURCE=" + 0 + "");
                            oQueryBuilder.Append(";");
                            // Only this link insert depends on the form's iViewID: it runs when
                            // OBJECT_GENO_VIEWS has no row with IS_BASIC=0 for that view ID. The
                            // second link insert below has no such condition.
                            oQueryBuilder.Append("  IF NOT EXISTS (SELECT 1 FROM OBJECT_GENO_VIEWS WHERE  IS_BASIC=0 AND VIEW_ID =" + iViewID + ")");
                            oQueryBuilder.Append(" INSERT INTO OBJECT_GENO_VIEW_LINK(GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT)\r\n" +
                                                "                                                SELECT (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") AS GENO_KEY,1 AS VIEW_ID,1 AS IS_SELECTED_VIEW,0 AS CUSTOMIZE_OBJECT");
                            oQueryBuilder.Append(";");
                            // Second field set: fields with CUSTOMIZE_OBJECT=1, excluding group 3,
                            // copied with CUSTOMIZE_OBJECT=1 so that they stay apart from the
                            // first set.
                            oQueryBuilder.Append("INSERT INTO OBJECT_GENO_FIELDS (GENO_KEY, GROUP_ID, FIELD_NAME, IS_MANDATORY, DEFAULT_VALUE, IS_CORRESPONDENCE, VIEW_ID, IS_SELECTED_VIEW, IS_MODIFIED, ");
                            oQueryBuilder.Append("DEFAULT_VALUE_INTERNAL, DEFAULT_VALUE_INTERNAL_ID, IS_CUSTOM, SL_NO, DISPLAY, CUSTOMIZE_OBJECT)");
                            oQueryBuilder.Append("SELECT (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") as GENO_KEY,OGD.GROUP_ID, FIELD_NAME,case when ISNULL((select PROJ_MANDATORY from DP_LEVEL_DOC where geno_key=" + iGenokey + "),'') =  1 ");
                            oQueryBuilder.Append("and FIELD_NAME ='ORDER_ID' then 1 else IS_MANDATORY end AS IS_MANDATORY,'' AS DEFAULT_VALUE,IS_CORRESPONDENCE,");
                            oQueryBuilder.Append("1 AS VIEW_ID,1 AS IS_SELECTED_VIEW,1 AS IS_MODIFIED,'' as  DEFAULT_VALUE_INTERNAL , 0 as DEFAULT_VALUE_INTERNAL_ID ,0 as IS_CUSTOM,");
                            oQueryBuilder.Append("0 AS SL_NO, 1 AS DISPLAY,1 AS CUSTOMIZE_OBJECT FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ");
                            oQueryBuilder.Append("ON OFM.GROUP_ID=OGD.GROUP_ID  WHERE CUSTOMIZE_OBJECT=1 and OGD.GROUP_ID<>3 AND CORR_SOURCE=" + 0 + " ");
                            oQueryBuilder.Append(";");
                            // A link row for view 1 with CUSTOMIZE_OBJECT=1, matching the second
                            // field set.
                            oQueryBuilder.Append(" INSERT INTO OBJECT_GENO_VIEW_LINK(GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT)\r\n" +
                                                "                            SELECT (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") AS GENO_KEY,1 AS VIEW_ID,1 AS IS_SELECTED_VIEW,1 AS CUSTOMIZE_OBJECT");

                        }
                        // Same sequence as above but for view 2. Here CORR_SOURCE is filtered by
                        // the form's iSourceValue instead of 0, and group 3 is not excluded.
                        if (iCorresValue == 1)
                        {
                            oQueryBuilder.Clear();
                            // Clear() drops the read query that is still in the builder, so only
                            // the write statements are sent.
                            oQueryBuilder.Append("DELETE FROM OBJECT_GENO_FIELDS WHERE GENO_KEY =(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") AND VIEW_ID=2");
                            oQueryBuilder.Append(";");
                            oQueryBuilder.Append("DELETE FROM OBJECT_GENO_VIEW_LINK WHERE GENO_KEY =(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") AND VIEW_ID=2");
                            oQueryBuilder.Append(";");
                            oQueryBuilder.Append("UPDATE OBJECT_GENO_FIELDS  SET IS_SELECTED_VIEW =0 WHERE VIEW_ID<>2     AND GENO_KEY =(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") ");
                            oQueryBuilder.Append(";");
                            oQueryBuilder.Append("UPDATE OBJECT_GENO_VIEW_LINK  SET IS_SELECTED_VIEW =0 WHERE VIEW_ID<>2 AND GENO_KEY =(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") ");
                            oQueryBuilder.Append(";");
                            // Besides the two EXT_AGENCY_TRN fields, this set also leaves out
                            // INT_REV_NO, LCS_STATUS_CODE and REV_NO_VALUE.
                            oQueryBuilder.Append("INSERT INTO OBJECT_GENO_FIELDS (GENO_KEY, GROUP_ID, FIELD_NAME, IS_MANDATORY, DEFAULT_VALUE, IS_CORRESPONDENCE, VIEW_ID, IS_SELECTED_VIEW, IS_MODIFIED, ");
                            oQueryBuilder.Append("DEFAULT_VALUE_INTERNAL, DEFAULT_VALUE_INTERNAL_ID, IS_CUSTOM, SL_NO, DISPLAY, CUSTOMIZE_OBJECT)");
                            oQueryBuilder.Append("SELECT (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") as GENO_KEY,OGD.GROUP_ID, FIELD_NAME,case when ISNULL((select PROJ_MANDATORY from DP_LEVEL_DOC where geno_key=" + iGenokey + "),'') =  1 ");
                            oQueryBuilder.Append("and FIELD_NAME ='ORDER_ID' then 1 else IS_MANDATORY end AS IS_MANDATORY,'' AS DEFAULT_VALUE,IS_CORRESPONDENCE,");
                            oQueryBuilder.Append("2 AS VIEW_ID,1 AS IS_SELECTED_VIEW,1 AS IS_MODIFIED,'' as  DEFAULT_VALUE_INTERNAL , 0 as DEFAULT_VALUE_INTERNAL_ID ,0 as IS_CUSTOM,");
                            oQueryBuilder.Append("0 AS SL_NO, 1 AS DISPLAY,0 AS CUSTOMIZE_OBJECT FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ");
                            oQueryBuilder.Append("ON OFM.GROUP_ID=OGD.GROUP_ID WHERE CUSTOMIZE_OBJECT=0 and FIELD_NAME<>'INT_REV_NO'  AND FIELD_NAME <>'LCS_STATUS_CODE' ");
                            oQueryBuilder.Append(" AND FIELD_NAME<>'REV_NO_VALUE' AND FIELD_NAME<>'EXT_AGENCY_TRN_NO' AND FIELD_NAME<>'EXT_AGENCY_TRN_RCPT_DATE' and CORR_SOURCE=" + iSourceValue + " ");
                            oQueryBuilder.Append(";");
                            oQueryBuilder.Append(" INSERT INTO OBJECT_GENO_VIEW_LINK(GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT)\r\n" +
                                                "                          SELECT (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") AS GENO_KEY,2 AS VIEW_ID,1 AS IS_SELECTED_VIEW,0 AS CUSTOMIZE_OBJECT");
                            oQueryBuilder.Append(";");
                            // The CUSTOMIZE_OBJECT=1 set for view 2 excludes only REV_NO_VALUE.
                            oQueryBuilder.Append("INSERT INTO OBJECT_GENO_FIELDS (GENO_KEY, GROUP_ID, FIELD_NAME, IS_MANDATORY, DEFAULT_VALUE, IS_CORRESPONDENCE, VIEW_ID, IS_SELECTED_VIEW, IS_MODIFIED, ");
                            oQueryBuilder.Append("DEFAULT_VALUE_INTERNAL, DEFAULT_VALUE_INTERNAL_ID, IS_CUSTOM, SL_NO, DISPLAY, CUSTOMIZE_OBJECT)");
                            oQueryBuilder.Append("SELECT (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") as GENO_KEY,OGD.GROUP_ID, FIELD_NAME,case when ISNULL((select PROJ_MANDATORY from DP_LEVEL_DOC where geno_key=" + iGenokey + "),'') =  1 ");
                            oQueryBuilder.Append("and FIELD_NAME ='ORDER_ID' then 1 else IS_MANDATORY end AS IS_MANDATORY,'' AS DEFAULT_VALUE,IS_CORRESPONDENCE,");
                            oQueryBuilder.Append("2 AS VIEW_ID,1 AS IS_SELECTED_VIEW,1 AS IS_MODIFIED,'' as  DEFAULT_VALUE_INTERNAL , 0 as DEFAULT_VALUE_INTERNAL_ID ,0 as IS_CUSTOM,");
                            oQueryBuilder.Append("0 AS SL_NO, 1 AS DISPLAY,1 AS CUSTOMIZE_OBJECT FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ");
                            oQueryBuilder.Append("ON OFM.GROUP_ID=OGD.GROUP_ID  WHERE CUSTOMIZE_OBJECT=1 and FIELD_NAME<>'REV_NO_VALUE' AND CORR_SOURCE=" + iSourceValue + "");
                            oQueryBuilder.Append(";");
                            oQueryBuilder.Append(" INSERT INTO OBJECT_GENO_VIEW_LINK(GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT)\r\n" +
                                                "                          SELECT (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY =" + iGenokey + ") AS GENO_KEY,2 AS VIEW_ID,1 AS IS_SELECTED_VIEW,1 AS CUSTOMIZE_OBJECT");
                        }

                        // The whole batch is sent as one element of the array, so all of its
                        // deletes, updates and inserts go through a single ExecuteSQL call.
                        saSQL[0] = string.Empty;
                        saSQL[0] = oQueryBuilder.ToString();

                        string[] saRetSQL = new string[1];
                        // On failure the exception carries a fixed message, and rsErr is then
                        // overwritten with it in the catch block.
                        if (oTools.ExecuteSQL(oTools.Native, saSQL, ref saRetSQL, ref rsErr) != 1)
                            throw new ApplicationException("Failed to set default view.");
                    }
                }

                // Also reached when no write was needed, which is when the parent already had a
                // selected view or the child had no DP_LEVEL_DOC row.
                functionReturnValue = 1;
            }
            catch (Exception exp)
            {
                // A failure while logging is swallowed so that the original exception message
                // still reaches rsErr.
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "ApplyPropertiestoallsamenamelevelgenealogies");
                }
                catch { }
                rsErr = exp.Message;
            }
            finally { }
            return functionReturnValue;
        }

        /// <summary>
        /// This function is to validate setting to all same name genealogy
        /// </summary>
        private int ValidateApplySettingsToAll(int iGnoKy, ref DataSet oDsGenoTypes, ref string sErr)
        {
            StringBuilder oQueryBuilder = null;
            int functionReturnValue = -1;
            string[] saSQL = null;
            // The out DataSet is cleared at entry, so the caller never sees a DataSet left over
            // from an earlier call.
            oDsGenoTypes = null;
            // Starts at -1 so that, when table 1 has no row, the Select below matches nothing and
            // the else branch runs.
            int iCorresValue = -1;
            try
            {
                oQueryBuilder = new StringBuilder();
                // Each object type reads its own DP_LEVEL_* table. Table 0 lists every other
                // genealogy with the form's level code and object type at the same level number as
                // iGnoKy, and table 1 holds iGnoKy's own value. Documents read real GENO_CORRES
                // values, while parts and tasks always return 0.
                if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    oQueryBuilder.Append("*, SELECT DISTINCT G.GENEALOGY_STRING as [Genealogy String], G.GENO_KEY,ISNULL(GENO_CORRES,0)as GENO_CORRES  FROM GENEALOGY G  ");
                    oQueryBuilder.Append("LEFT JOIN OBJECT_GENO_VIEW_LINK OGF  ON OGF.GENO_KEY = G.GENO_KEY INNER JOIN DP_LEVEL_DOC ON G.GENO_KEY =DP_LEVEL_DOC.GENO_KEY ");
                    oQueryBuilder.Append("WHERE G.LEVEL_CODE =N'" + oTools.CompileSQL(sLevelCode) + "' AND  G.OBJECT = " + iObjType + " AND  G.LEVEL_NUMBER =(SELECT  LEVEL_NUMBER  FROM GENEALOGY WHERE GENO_KEY =" + iGnoKy + ")" + " " + " AND G.GENO_KEY <> " + iGnoKy + "");
                    oQueryBuilder.Append("; SELECT ISNULL(GENO_CORRES,0)AS GENO_CORRES FROM DP_LEVEL_DOC WHERE GENO_KEY =" + iGnoKy + "");
                }
                else if (iObjType == (int)enumObjectType.PART)
                {
                    // Because both queries return 0 for parts, every sibling matches whenever
                    // iGnoKy has a DP_LEVEL_PART row, and the method returns 1.
                    oQueryBuilder.Append("*, SELECT DISTINCT G.GENEALOGY_STRING as [Genealogy String], G.GENO_KEY,0 AS GENO_CORRES FROM GENEALOGY G  ");
                    oQueryBuilder.Append("LEFT JOIN OBJECT_GENO_FIELDS OGF  ON OGF.GENO_KEY = G.GENO_KEY INNER JOIN DP_LEVEL_PART ON G.GENO_KEY =DP_LEVEL_PART.GENO_KEY ");
                    oQueryBuilder.Append("WHERE G.LEVEL_CODE =N'" + oTools.CompileSQL(sLevelCode) + "' AND  G.OBJECT = " + iObjType + " AND  G.LEVEL_NUMBER =(SELECT  LEVEL_NUMBER  FROM GENEALOGY WHERE GENO_KEY =" + iGnoKy + ")" + " " + " AND G.GENO_KEY <> " + iGnoKy + "");
                    oQueryBuilder.Append("; SELECT 0 AS GENO_CORRES FROM DP_LEVEL_PART WHERE GENO_KEY =" + iGnoKy + "");
                }
                else if (iObjType == (int)enumObjectType.TASK)
                {
                    oQueryBuilder.Append("*, SELECT DISTINCT G.GENEALOGY_STRING as [Genealogy String], G.GENO_KEY,0 AS GENO_CORRES FROM GENEALOGY G  ");
                    oQueryBuilder.Append("LEFT JOIN OBJECT_GENO_FIELDS OGF  ON OGF.GENO_KEY = G.GENO_KEY INNER JOIN DP_LEVEL_TASK ON G.GENO_KEY =DP_LEVEL_TASK.GENO_KEY ");
                    oQueryBuilder.Append("WHERE G.LEVEL_CODE =N'" + oTools.CompileSQL(sLevelCode) + "' AND  G.OBJECT = " + iObjType + " AND  G.LEVEL_NUMBER =(SELECT  LEVEL_NUMBER  FROM GENEALOGY WHERE GENO_KEY =" + iGnoKy + ")" + " " + " AND G.GENO_KEY <> " + iGnoKy + "");
                    oQueryBuilder.Append("; SELECT 0 AS GENO_CORRES FROM DP_LEVEL_TASK WHERE GENO_KEY =" + iGnoKy + "");
                }


                saSQL = new string[] { oQueryBuilder.ToString() };

                // If GetData does not return 1, the method returns -1 and sErr holds whatever
                // GetData set.
                if (oTools.GetData(oTools.Native, saSQL, ref oDsGenoTypes, ref sErr) == 1)
                {

                    // When no other genealogy is found, there is nothing to conflict with, and the
                    // method returns 1.
                    if (oDsGenoTypes != null && oDsGenoTypes.Tables.Count > 0 && oDsGenoTypes.Tables[0].Rows.Count > 0)
                    {

                        if (oDsGenoTypes.Tables.Count > 1 && oDsGenoTypes.Tables[1].Rows.Count > 0)
                            int.TryParse(oDsGenoTypes.Tables[1].Rows[0]["GENO_CORRES"].ToString(), out iCorresValue);

                        // Finds the siblings whose GENO_CORRES equals the caller's value. For
                        // example, siblings with 0, 0 and 1 against a caller value of 0 give 2
                        // matches out of 3 rows.
                        DataRow[] dr = oDsGenoTypes.Tables[0].Select("GENO_CORRES=" + iCorresValue + "");

                        if (dr.Length > 0)
                        {
                            // Not all siblings match: the method returns -1, and the DataSet is
                            // replaced by the mismatching rows. In the example above, that is the
                            // one row with value 1.
                            if (dr.Length != oDsGenoTypes.Tables[0].Rows.Count)
                            {
                                functionReturnValue = -1;
                                dr = oDsGenoTypes.Tables[0].Select("GENO_CORRES<>" + iCorresValue + "");
                                if (dr.Length > 0)
                                {
                                    // Merge copies the selected rows into a new DataSet. The key
                                    // and correspondence columns are then removed, so the caller
                                    // gets only the Genealogy String column for display.
                                    DataSet ods = new DataSet();
                                    ods.Merge(dr);
                                    if (ods.Tables[0].Columns.Contains("GENO_KEY"))
                                        ods.Tables[0].Columns.Remove("GENO_KEY");
                                    if (ods.Tables[0].Columns.Contains("GENO_CORRES"))
                                        ods.Tables[0].Columns.Remove("GENO_CORRES");

                                    // The original tables are emptied before the reference is
                                    // replaced, so the caller receives only the mismatch list.
                                    oDsGenoTypes.Tables.Clear();
                                    oDsGenoTypes = ods;
                                }
                            }
                            else if (dr.Length == oDsGenoTypes.Tables[0].Rows.Count)
                                functionReturnValue = 1;


                        }
                        else
                        {
                            // No sibling matches: the method returns -1, and the full sibling list
                            // is handed back with only the Genealogy String column. This includes
                            // the case where table 1 was empty and iCorresValue stayed -1.
                            if (oDsGenoTypes.Tables[0].Columns.Contains("GENO_KEY"))
                                oDsGenoTypes.Tables[0].Columns.Remove("GENO_KEY");
                            if (oDsGenoTypes.Tables[0].Columns.Contains("GENO_CORRES"))
                                oDsGenoTypes.Tables[0].Columns.Remove("GENO_CORRES");

                        }
                    }
                    else
                        functionReturnValue = 1;
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged, and the message replaces sErr. The out DataSet may then
                // hold partial results.
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "lvl mgr");
                }
                catch { }
                sErr = exp.Message;
            }
            finally
            {
                oQueryBuilder = null;
                saSQL = null;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Function to validate that the genealogy has the same correspondence value as its parent
        /// </summary>
        private int ValidateInheritFromParent(int iGnoKy, ref string sErr)
        {
            StringBuilder oQueryBuilder = null;
            // Stays -1 when the comparison row is missing, and in that case sErr is left as
            // GetData set it.
            int functionReturnValue = -1;
            string[] saSQL = null;
            DataSet oDataSet = null;
            try
            {
                oQueryBuilder = new StringBuilder();
                // Two one-value subqueries are cross-joined into one row with PARENT and CHILD
                // columns, each with NULL read as 0. If either genealogy has no DP_LEVEL_DOC row,
                // the join returns no rows.
                oQueryBuilder.Append("*,SELECT * FROM  (SELECT ISNULL(GENO_CORRES,0) as PARENT FROM  DP_LEVEL_DOC WHERE GENO_KEY = ");
                oQueryBuilder.Append("(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY = " + iGnoKy + ")) M1,");

                oQueryBuilder.Append("(SELECT ISNULL(GENO_CORRES,0) as CHILD FROM  DP_LEVEL_DOC WHERE GENO_KEY =" + iGnoKy + ") M2");
                saSQL = new string[] { oQueryBuilder.ToString() };

                if (oTools.GetData(oTools.Native, saSQL, ref oDataSet, ref sErr) != 1)
                    throw new ApplicationException(sErr);

                // No row means the method returns -1 without setting a message.
                if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0)
                {
                    // The values are compared as text, so 0 against 0 passes and 0 against 1
                    // fails.
                    if (!oDataSet.Tables[0].Rows[0]["PARENT"].ToString().Equals(oDataSet.Tables[0].Rows[0]["CHILD"].ToString()))
                    {
                        functionReturnValue = -1;
                        // On a mismatch, the message text comes from WMsg.MsgManager under key
                        // M_7110, and -1 is returned.
                        sErr = WMsg.MsgManager.GetMessage("M_7110");
                    }
                    else
                        functionReturnValue = 1;
                }
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "lvl mgr");
                }
                catch { }
                sErr = exp.Message;
            }
            finally
            {
                oQueryBuilder = null;
                saSQL = null;
                // The DataSet is disposed whether the check passed, failed or threw, because it is
                // local and never given to the caller.
                if (oDataSet != null)
                    oDataSet.Dispose();
            }
            return functionReturnValue;

        }


        #endregion
    }
}
