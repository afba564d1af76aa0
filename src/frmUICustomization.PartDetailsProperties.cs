/*
 * Loads and merges the part-details field settings shown in the UI customization grid, and sets
 * the grid's default-value editor for attribute rows. showPartDetailsProperties sends one batched
 * query that refills the shared oDsCommon: master fields, saved settings, groups, part header and
 * view list. It then loads custom characteristics, custom LOV values, visible attributes and
 * attribute LOV tables into their own form-level DataSets. Next it runs the merge steps in a fixed
 * order, with fillAttributeProperties appending attribute rows. Finally it numbers the rows,
 * copies the result and optionally rebinds the grid. ManageAttributeEditer is called per row and
 * changes only column-wide editor settings.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;

namespace LevelManager
{
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        #region show properties

        /// <summary>
        /// Rebuilds the part-details property data for one part and view. When bRefreshGrid is
        /// false the form DataSets are refreshed but AssignDataSources is not called. Every failure
        /// is logged and swallowed, so a failed load leaves whatever state was reached before the
        /// exception.
        /// </summary>
        private void showPartDetailsProperties(int iGENO_KEY, int iViewID, bool bRefreshGrid = true)
        {
            int iReturn = -1;
            string[] sArOperType = null;
            string sError = string.Empty;
            StringBuilder sbSql = new StringBuilder();
            DataSet oDs = null;
            CustomProperties.Custom oCustom = null;
            try
            {
                // A view ID of 0 means none was chosen. The saved selected view for this part is
                // looked up and also pushed into cboViews, because the IS_PUBLIC check below reads
                // cboViews.SelectedValue.
                if (iViewID == 0)
                {
                    sArOperType = new string[1];

                    sbSql.Append("*, SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGENO_KEY +
                     " AND IS_SELECTED_VIEW=1 AND CUSTOMIZE_OBJECT=" + 3);

                    sArOperType[0] = sbSql.ToString();
                    iReturn = oTools.GetData(oTools.Native, sArOperType, ref oDs, ref sError);

                    if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                    {
                        // Only the first returned row is used. If the value does not parse,
                        // TryParse leaves iViewID at 0, so the combo is left untouched and the
                        // view-0 handling further down still applies.
                        int.TryParse(oDs.Tables[0].Rows[0]["VIEW_ID"].ToString(), out iViewID);
                        if (iViewID > 0) cboViews.SelectedValue = iViewID;
                    }
                }

                sbSql = new StringBuilder();

                // First result table (Tables[0]) lists every master field of object 3. ICHECK,
                // IS_CUSTOM, GENO_KEY and the default-value columns are empty placeholders that
                // the merge steps fill in later.
                sbSql.Append(" *,SELECT 0 AS ICHECK,0 AS IS_CUSTOM,'' GENO_KEY,'' DEFAULT_VALUE_INTERNAL , '' DEFAULT_VALUE_INTERNAL_ID "
                    + ",'' DEFAULT_VALUE ,FIELD_NAME,FIELD_DESCRIPTION,FIELD_DESCRIPTION_ES,FIELD_DESCRIPTION_JA,FIELD_DESCRIPTION_RU,FIELD_DESCRIPTION_PT,FIELD_DESCRIPTION_DE,FIELD_DESCRIPTION_FR,FIELD_DESCRIPTION_HI,FIELD_DESCRIPTION_ZH_CN,IS_MANDATORY,");

                sbSql.Append("IS_CORRESPONDENCE,DOC_BASIC,CORR_BASIC, 0 IS_GROUP_EDITED ,OGD.GROUP_ID,OGD.GROUP_DESCRIPTION");

                sbSql.Append(",OFM.DATA_TYPE ");

                sbSql.Append(" FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ON OFM.GROUP_ID=OGD.GROUP_ID "
                    + " WHERE CUSTOMIZE_OBJECT=" + 3 + " ;");

                // IS_PUBLIC is read from Tables[4] of the oDsCommon still in memory from the
                // previous load, because this runs before the batch below replaces oDsCommon. On
                // the first load oDsCommon is null, so iIsPublic stays 0.
                int iIsPublic = 0;
                if (oDsCommon != null && oDsCommon.Tables.Count > 0 && oDsCommon.Tables[4].Rows.Count > 0)
                {
                    if (cboViews != null && cboViews.Items.Count > 0 && cboViews.SelectedValue != null)
                    {
                        if (oDsCommon.Tables[4].Select("VIEW_ID= " + cboViews.SelectedValue) != null &&
                            oDsCommon.Tables[4].Select("VIEW_ID= " + cboViews.SelectedValue).Length > 0)
                        {
                            int.TryParse(oDsCommon.Tables[4].Select("VIEW_ID= " + cboViews.SelectedValue)[0]["IS_PUBLIC"].ToString(), out iIsPublic);
                        }
                    }
                }

                // Second result table (Tables[1]) holds the saved field settings. Personalize
                // calls from sources 3 or 4 read the user's own rows. Otherwise the rows come from
                // this part's view, or, for a public view, from another part.
                if ((iCalledFrom == 3 || iCalledFrom == 4) && bCalledForPersonalize)
                {
                    // The login name is embedded as an N'' literal with single quotes doubled, and
                    // null is treated as empty.
                    sbSql.Append(" SELECT * FROM OBJECT_GENO_FIELDS_PERSONALIZE WHERE GENO_KEY=" + iGENO_KEY +
                        " AND LOGIN_NAME=N'" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "' AND CUSTOMIZE_OBJECT =" + 3 + ";");
                }
                else
                {
                    if (iIsPublic == 0)
                    {
                        sbSql.Append(" SELECT * FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGENO_KEY + " AND VIEW_ID=" + iViewID
                             + " AND CUSTOMIZE_OBJECT=" + 3 + ";");
                    }
                    else
                    {
                        // For a public view, the settings come from one part (TOP 1) that has rows
                        // for that view. They are relabelled with the current GENO_KEY so later
                        // steps treat them as this part's rows.
                        sbSql.Append(" SELECT " + iGENO_KEY + "  AS GENO_KEY,GROUP_ID,	FIELD_NAME,	IS_MANDATORY,");
                        sbSql.Append(" DEFAULT_VALUE,IS_CORRESPONDENCE,	VIEW_ID,");
                        sbSql.Append(" IS_SELECTED_VIEW,	IS_MODIFIED,");
                        sbSql.Append(" DEFAULT_VALUE_INTERNAL,DEFAULT_VALUE_INTERNAL_ID,IS_CUSTOM,SL_NO,DISPLAY ");
                        sbSql.Append(" FROM OBJECT_GENO_FIELDS ");
                        sbSql.Append(" WHERE GENO_KEY  = (SELECT TOP 1 GENO_KEY FROM  OBJECT_GENO_FIELDS WHERE VIEW_ID=" + iViewID
                            + " AND CUSTOMIZE_OBJECT=" + 3 + ")");
                        sbSql.Append(" AND CUSTOMIZE_OBJECT=" + 3 + ";");
                    }
                }
                // Tables[2] is the group list. A placeholder row with GROUP_ID 0 comes first, then
                // groups of customize group 2 or any group already used by object 3 fields.
                sbSql.Append("(SELECT 0 AS GROUP_ID, '------New Group------' AS GROUP_DESCRIPTION  ,0 AS  CUSTOMIZE_GROUP ) UNION ALL");
                sbSql.Append(" SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP FROM OBJECT_GENO_GROUP WHERE CUSTOMIZE_GROUP=2 ");

                sbSql.Append(" OR GROUP_ID IN( SELECT GROUP_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" + 3 + " ) ; ");

                // Tables[3] is the part header, built with the iGenoKey field rather than the
                // iGENO_KEY parameter. The external revision is taken from the revision-series row
                // whose internal revision is 0.
                sbSql.Append(" SELECT GENO_KEY,REVISION_SERIES_ID,REV_SERIES_DTL_MSTR.EXTERNAL_REV_NO,IS_DESIGN_DRIVEN, IS_CONFIGURABLE,IS_APPROVAL_REQD,UOM_CODE, ");
                sbSql.Append(" WORK_FLOW_TEAM_ID,IS_CIR_REF_REQD,IS_ASSEMBLY=0, IS_WF_REQD,DLP.PART_TYPE_ID,PART_DESC,PART_LONG_DESC,IS_ASSEMBLY_DRIVEN, ");
                sbSql.Append(" PART_NUM_TMPL_ID, CAN_CHANGE_NUM_LOGIC,PTM.PART_TYPE_CODE FROM DP_LEVEL_PART DLP LEFT JOIN PART_TYPE_MASTER PTM ON DLP.PART_TYPE_ID=PTM.PART_TYPE_ID ");
                sbSql.Append(" LEFT OUTER JOIN REV_SERIES_DTL_MSTR ON DLP.REVISION_SERIES_ID = REV_SERIES_DTL_MSTR.REV_SERIES_ID AND REV_SERIES_DTL_MSTR.INTERNAL_REV_NO = 0 ");
                sbSql.Append(" WHERE GENO_KEY=" + iGenoKey + ";");

                // Tables[4] is the view list, ordered by SORT_ORDER and then name. Non-basic views
                // sort by their own ID. Basic views already used by this part get 100, a -1
                // separator row gets 200, and the remaining basic views get 300 with IS_PUBLIC =
                // 1.
                sbSql.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 0 AS IS_PUBLIC,VIEW_ID AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW =" + 2 + " AND IS_BASIC=0");
                sbSql.Append(" UNION ALL");
                sbSql.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 0 AS IS_PUBLIC,100  AS SORT_ORDER  FROM OBJECT_GENO_VIEWS WHERE CUSTOMIZE_VIEW =" + 2 + " AND IS_BASIC=1 AND VIEW_ID IN ( SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" + 2 + " AND GENO_KEY=" + iGenoKey + ")");

                sbSql.Append(" UNION ALL");
                // The separator row has VIEW_ID -1 and carries a label for each language column.
                sbSql.Append(" SELECT -1 AS VIEW_ID,'-------------Public Views-------------','-------------Public Views-------------',N'-------------公众意见-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------','-------------Public Views-------------',1 AS IS_BASIC,0 AS IS_PUBLIC,200  AS SORT_ORDER");

                sbSql.Append(" UNION ALL");
                sbSql.Append(" SELECT VIEW_ID,VIEW_NAME,VIEW_NAME_ES,VIEW_NAME_ZH_CN,VIEW_NAME_JA,VIEW_NAME_RU,VIEW_NAME_PT,VIEW_NAME_DE,VIEW_NAME_FR,VIEW_NAME_HI,IS_BASIC, 1 AS IS_PUBLIC,300  AS SORT_ORDER  FROM OBJECT_GENO_VIEWS"
                    + " WHERE CUSTOMIZE_VIEW =" + 2 + " AND IS_BASIC=1 AND VIEW_ID NOT IN ( SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT=" + 2 + " AND GENO_KEY=" + iGenoKey + ") ORDER BY SORT_ORDER,VIEW_NAME");

                sArOperType = new string[1];
                sArOperType[0] = sbSql.ToString();
                // The whole batch goes in one call and replaces oDsCommon. Any return other than 1
                // is turned into an exception so the catch below logs it.
                iReturn = oTools.GetData(oTools.Native, sArOperType, ref oDsCommon, ref sError);

                if (iReturn != 1)
                {
                    throw new Exception(sError);
                }

                // Each field row gets SL_NO 1..n in query order. AcceptChanges keeps these
                // assignments from showing as pending edits.
                if (!oDsCommon.Tables[0].Columns.Contains("SL_NO"))
                {
                    oDsCommon.Tables[0].Columns.Add("SL_NO", typeof(int));
                }
                int iSlNum = 1;

                foreach (System.Data.DataRow oRw in oDsCommon.Tables[0].Rows)
                {
                    oRw["SL_NO"] = iSlNum;
                    iSlNum++;
                }
                oDsCommon.Tables[0].AcceptChanges();

                // Reads the first row of the part-header table, so a DP_LEVEL_PART row for
                // iGenoKey is expected here.
                sExtRevNo = oDsCommon.Tables[3].Rows[0]["EXTERNAL_REV_NO"].ToString();

                sbSql = new StringBuilder();

                // Calls GET_CUSTOM_CHAR_DETAILS with part key, object type and quote-escaped login
                // name. The result fills oDsCustom for the custom-property merge.
                sbSql.Append("*,GET_CUSTOM_CHAR_DETAILS " + iGENO_KEY + "," + iObjType + ",N'" + (oTools.LoginName ?? string.Empty).Replace("'", "''") + "'");

                sArOperType = new string[1];
                sArOperType[0] = sbSql.ToString();
                iReturn = oTools.GetData(oTools.Native, sArOperType, ref oDsCustom, ref sError);

                if (iReturn != 1)
                {
                    throw new Exception(sError);
                }

                // Custom LOV values are fetched through CustomProperties.Custom, which shares
                // oTools, into oDsCustomLov.
                oCustom = new CustomProperties.Custom(ref oTools);

                iReturn = oCustom.GetCustomLovValues(0, -1, 0, ref oDsCustomLov, ref sError);

                if (iReturn != 1)
                {
                    throw new Exception(sError);
                }


                //Attribute Property

                sbSql = new StringBuilder();
                // Only attributes with VISIBLE=1 are loaded. fillAttributeProperties turns each of
                // them into a grid row, and ManageAttributeEditer reads their data type, LOV type
                // and size.
                sbSql.Append("*,SELECT ATTRIBUTE_ID, ATTRIBUTE_NAME, ATTRIBUTE_LABEL, DEFAULT_VALUE, MANDATORY, DATA_TYPE, LOV_TYPE, FIELD_SIZE, DECIMAL_SIZE FROM ATTRIBUTE_MASTER WHERE VISIBLE=1");

                sArOperType[0] = sbSql.ToString();
                iReturn = oTools.GetData(oTools.Native, sArOperType, ref oDsAttribute, ref sError);

                if (iReturn != 1)
                {
                    throw new Exception(sError);
                }

                sbSql = new StringBuilder();
                sbSql.Append("*,SELECT * FROM ATTRIBUTE_DATE_LOV; ");
                sbSql.Append("SELECT * FROM ATTRIBUTE_NUM_LOV ;");
                sbSql.Append("SELECT * FROM ATTRIBUTE_TEXT_LOV;");

                sArOperType[0] = sbSql.ToString();
                iReturn = oTools.GetData(oTools.Native, sArOperType, ref oDsAttributeLOV, ref sError);

                if (iReturn != 1)
                {
                    throw new Exception(sError);
                }
                // The three LOV tables are named by position, so the batch order above must stay
                // date, number, text.
                oDsAttributeLOV.Tables[0].TableName = "ATTRIBUTE_DATE_LOV";
                oDsAttributeLOV.Tables[1].TableName = "ATTRIBUTE_NUM_LOV";
                oDsAttributeLOV.Tables[2].TableName = "ATTRIBUTE_TEXT_LOV";
                oDsAttributeLOV.AcceptChanges();

                // Snapshot of the freshly loaded data, taken before the merge steps below change
                // oDsCommon.
                oDsCommonCopy = oDsCommon.Copy();
                oDsCommonCopy = oDsCommon.Copy();

                // The merge order matters. fillAttributeProperties starts numbering new rows after
                // the current MAX(SL_NO), so rows added by earlier steps are counted first.
                ArragePropertyBasedonGenoType(1);
                FillSavedProperties(iGENO_KEY);

                FilleCustomProperties();
                fillAttributeProperties();

                // ROW_NO is assigned after all merge steps, so appended attribute and custom rows
                // are numbered too. It follows the table's row order, not SL_NO.
                int iCntr = 1;

                if (!oDsCommon.Tables[0].Columns.Contains("ROW_NO"))
                {
                    oDsCommon.Tables[0].Columns.Add("ROW_NO", typeof(int));
                }
                foreach (System.Data.DataRow row in oDsCommon.Tables[0].Rows)
                {
                    row["ROW_NO"] = iCntr;
                    iCntr++;
                }
                oDsCommon.AcceptChanges();

                // With no view chosen, or the part view, every field is ticked, except in
                // personalize mode, where the merged values stay as they are.
                foreach (System.Data.DataRow oRow in oDsCommon.Tables[0].Rows)
                {
                    if (iViewID == 0 || iViewID == iPartView)
                        if (!bCalledForPersonalize) oRow["ICHECK"] = 1;
                }
                oDsCommon.AcceptChanges();
                oDsCommon_PartDetails = null;
                // oDsCommon_PartDetails keeps an independent copy of the final merged data for
                // this screen.
                oDsCommon_PartDetails = oDsCommon.Copy();
                if (bRefreshGrid) AssignDataSources(iViewID, 4);

            }
            catch (Exception oExp)
            {
                // Logging failures are swallowed as well, so this method never throws to its
                // caller.
                try
                {
                    oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "LEVEL MGR");
                }
                catch
                {
                }
            }
        }

        #endregion show properties

        #region Fill Properties
        /// <summary>
        /// Appends one Tables[0] row per visible attribute, marked IS_CUSTOM = 2. New attributes
        /// take defaults from ATTRIBUTE_MASTER, while saved ones take default, mandatory flag,
        /// SL_NO, display flag and group from Tables[1]. Errors are logged and swallowed, and a
        /// failure on one saved attribute only skips that attribute.
        /// </summary>
        private void fillAttributeProperties()
        {
            DataRow[] dRow = null;
            int iGroup = 0;
            string sGroup = string.Empty;
            try
            {
                if (oDsCommon != null && oDsCommon.Tables.Count > 0 && oDsCommon.Tables[0].Rows.Count > 0)
                {
                    DataRow oDataRow = null;
                    // Guarded by the row-count check, so MAX(SL_NO) has rows to read. New
                    // attribute rows continue numbering after the highest existing serial.
                    int iCounter = Convert.ToInt32(oDsCommon.Tables[0].Compute("MAX(SL_NO)", "")) + 1;
                    foreach (DataRow row in oDsAttribute.Tables[0].Rows)
                    {
                        // Saved settings for the attribute are matched by name among custom-type-2
                        // rows. DataTable.Select compares strings case-insensitively by default.
                        DataRow[] dRows = oDsCommon.Tables[1].Select("FIELD_NAME='" + row["ATTRIBUTE_NAME"].ToString() + "' AND IS_CUSTOM=2");
                        if (dRows.Length == 0)
                        {
                            oDataRow = oDsCommon.Tables[0].NewRow();
                            oDataRow["FIELD_NAME"] = row["ATTRIBUTE_NAME"];
                            oDataRow["FIELD_DESCRIPTION"] = row["ATTRIBUTE_LABEL"];
                            oDataRow["DEFAULT_VALUE"] = row["DEFAULT_VALUE"];
                            oDataRow["IS_MANDATORY"] = row["MANDATORY"];
                            // For an unsaved attribute, views with a value below 3 tick it. Other
                            // views tick it only when the attribute is mandatory.
                            if (cboViews != null && cboViews.Items.Count > 0 && Convert.ToInt32(cboViews.SelectedValue) < 3)
                            {
                                oDataRow["ICHECK"] = 1;
                            }
                            else
                            {
                                oDataRow["ICHECK"] = row["MANDATORY"];
                            }
                            oDataRow["IS_CUSTOM"] = 2;
                            oDataRow["GROUP_ID"] = iPartPlantRelatedID;
                            oDataRow["SL_NO"] = iCounter;
                            oDataRow["GROUP_DESCRIPTION"] = "Plant Related Data";
                            oDsCommon.Tables[0].Rows.Add(oDataRow);
                        }
                        else
                        {
                            // Several saved rows mean settings exist for more than one view, so
                            // the search is narrowed to the current view. If none remain, the
                            // attribute is not added at all.
                            if (dRows.Length > 1)
                            {
                                dRows = null;
                                dRows = oDsCommon.Tables[1].Select("FIELD_NAME='" + row["ATTRIBUTE_NAME"].ToString() + "' AND IS_CUSTOM=2 AND VIEW_ID = " + Convert.ToInt32(cboViews.SelectedValue));
                            }
                            if (dRows.Length != 0)
                            {
                                // Exact, case-sensitive name check. A saved row whose name differs
                                // only in case passes Select but is dropped here.
                                if (row["ATTRIBUTE_NAME"].ToString() == dRows[0]["FIELD_NAME"].ToString())
                                {
                                    try
                                    {
                                        dRow = null;
                                        sGroup = string.Empty;
                                        iGroup = 0;
                                        // The saved GROUP_ID is turned into a description through
                                        // the group list. If the group is not found, the
                                        // plant-related group is used below.
                                        if (oDsCommon.Tables.Count > 2 && oDsCommon.Tables[2].Rows.Count > 0)
                                        {
                                            int.TryParse(dRows[0]["GROUP_ID"].ToString(), out iGroup);
                                            dRow = oDsCommon.Tables[2].Select("GROUP_ID=" + iGroup);
                                            if (dRow != null && dRow.Length > 0)
                                            {
                                                sGroup = dRow[0]["GROUP_DESCRIPTION"].ToString();
                                            }
                                        }
                                        oDataRow = oDsCommon.Tables[0].NewRow();
                                        oDataRow["FIELD_NAME"] = row["ATTRIBUTE_NAME"];
                                        oDataRow["FIELD_DESCRIPTION"] = row["ATTRIBUTE_LABEL"];
                                        oDataRow["DEFAULT_VALUE"] = dRows[0]["DEFAULT_VALUE"];
                                        oDataRow["IS_MANDATORY"] = dRows[0]["IS_MANDATORY"];
                                        // Here the threshold is iPartView rather than 3. Lower
                                        // views tick the attribute, and others use the saved
                                        // DISPLAY value.
                                        if (cboViews != null && cboViews.Items.Count > 0 && Convert.ToInt32(cboViews.SelectedValue) < iPartView)
                                        {
                                            oDataRow["ICHECK"] = 1;
                                        }
                                        else
                                        {
                                            // The -1 seed does not survive, because TryParse
                                            // writes 0 on failure. A missing or non-numeric
                                            // DISPLAY therefore gives ICHECK 0.
                                            int iShow = -1;
                                            int.TryParse(dRows[0]["DISPLAY"].ToString(), out iShow);
                                            oDataRow["ICHECK"] = iShow;
                                        }
                                        oDataRow["SL_NO"] = dRows[0]["SL_NO"];
                                        oDataRow["IS_CUSTOM"] = 2;
                                        if (sGroup.Length > 0)
                                        {
                                            oDataRow["GROUP_ID"] = iGroup;
                                            oDataRow["GROUP_DESCRIPTION"] = sGroup;
                                        }
                                        else
                                        {
                                            oDataRow["GROUP_ID"] = iPartPlantRelatedID;
                                            oDataRow["GROUP_DESCRIPTION"] = "Plant Related Data";
                                        }
                                        oDsCommon.Tables[0].Rows.Add(oDataRow);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }
                        }
                        // The counter advances for every attribute, including saved or skipped
                        // ones, which leaves gaps. Example: MAX(SL_NO) 40 and attributes A new, B
                        // saved, C new gives A 41, B its saved SL_NO, C 43.
                        iCounter++;
                    }
                }
            }
            catch (Exception oExp)
            {
                try
                {
                    oTools.ErrorLog(oExp.ToString(), oExp.Message, "", this.Name, "LEVEL MGR");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Sets the DEFAULT_VALUE column editor to match the attribute behind the given row. These
        /// are column-wide settings on shared repository items, so they reflect only the row most
        /// recently passed in. There is no catch, so exceptions reach the caller.
        /// </summary>
        private void ManageAttributeEditer(DataRow oDataRow)
        {
            try
            {
                // Only attribute rows (IS_CUSTOM 2) are handled. For any other row, and for data
                // types other than 1, 2 and 3, the column keeps whatever editor the previous call
                // left.
                if (oDataRow["IS_CUSTOM"].ToString() == "2")
                {
                    int iDataType = -1;
                    int iLovType = -1;
                    // Assumes the attribute is found by name. An empty match throws when dRow[0]
                    // is read.
                    DataRow[] dRow = oDsAttribute.Tables[0].Select("ATTRIBUTE_NAME='" + oDataRow["FIELD_NAME"].ToString() + "'");
                    int.TryParse(dRow[0]["DATA_TYPE"].ToString(), out iDataType);
                    int.TryParse(dRow[0]["LOV_TYPE"].ToString(), out iLovType);

                    if (iDataType == 1)
                    {
                        int iLength = 0;
                        int.TryParse(dRow[0]["FIELD_SIZE"].ToString(), out iLength);
                        // Text attributes limit typing to FIELD_SIZE characters. Because
                        // ripTextEdit is shared, this limit applies to every cell that uses it.
                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripTextEdit;
                        ripTextEdit.MaxLength = iLength;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                    }
                    else if (iDataType == 3)
                    {
                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripDateEdit;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                    }

                    else if (iDataType == 2)
                    {
                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripSpinEdit;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                    }

                    // LOV type 1 is checked last, so it overrides the data-type editor with a
                    // button editor. The column is made read-only while AllowEdit stays true, so
                    // the editor can open but the text cannot be typed in.
                    if (iLovType == 1)
                    {
                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripButtonEdit;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                    }
                }
            }
            finally
            {
            }

        }
        #endregion fill properties

    }
}
