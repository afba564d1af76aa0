/*
 * Loads and prepares the property grid that customizes which fields a document, part or task shows
 * for a chosen view. ShowCustom_Doc_Details_ runs one batched query into oDsCommon, where
 * Tables[0] is the field master list, [1] the saved settings for the key and view, [2] the groups,
 * [3] the document's level row and [4] the view list. It then applies defaults (mail direction,
 * project mandatory, revision numbers, genealogy), moves direction-specific fields into backup
 * datasets and renumbers SL_NO. AssignDataSources finally binds the grid and the views combo and
 * sets editability. All methods share oDsCommon, so they must run after its load.
 */
using System;
using WSecurity;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Collections.Generic;
namespace LevelManager
{
	public partial class frmUICustomization : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds and runs the batch for iGENO_KEY and iViewID, adjusts the loaded rows in place,
		/// snapshots them into oDsCommonCopy and oDsCommon_CustDoc, and rebinds the grid only when
		/// bRefreshGrid is true. Any failure in the main path is shown to the user in a message box
		/// and leaves the form's datasets as far as they got.
		/// </summary>
		private void ShowCustom_Doc_Details_(int iGENO_KEY,int iViewID,bool bRefreshGrid=true)
		{
			string[] sReqFldNames=null;
			System.Text.StringBuilder sbSql=new System.Text.StringBuilder();
			DataSet oDsPageLoad=null;
			string sErrMsg=string.Empty;
			int iOperStatus=-1; 
            // Reset on every load; GetLCSRevSeriesID sets it again only when the LCS_STATUS_CODE
            // row carries an internal id.
            iLCSRevSeriesID = 0;
			CustomProperties.Custom  objCusP=null;
			try
			{
				// A view id of 0 means none was given, so the view marked IS_SELECTED_VIEW for
				// this key and object is looked up; if nothing is found iViewID stays 0.
				if(iViewID==0)
				{
					sReqFldNames=new string[2];
					// This lookup uses the field iGenoKey, while the per-key field queries below
					// use the parameter iGENO_KEY.
					sbSql.Append("*, SELECT DISTINCT VIEW_ID  FROM OBJECT_GENO_VIEW_LINK  WHERE GENO_KEY="+iGenoKey+"AND IS_SELECTED_VIEW=1 AND CUSTOMIZE_OBJECT ="+iCustomizeObj);
					sReqFldNames[0]=sbSql.ToString();
					//the following procedure is refering the latest selectedview_id 
					if(oTools.GetData(oTools.Native,sReqFldNames,ref oDsPageLoad,ref sErrMsg)==1)
					{
						if(oDsPageLoad!=null && oDsPageLoad.Tables.Count>0 && oDsPageLoad.Tables[0].Rows.Count>0)
						{
							// A non-numeric or null VIEW_ID makes TryParse leave iViewID at 0.
							int.TryParse(oDsPageLoad.Tables[0].Rows[0]["VIEW_ID"].ToString(),out iViewID);
						}
					}
				}
				// From here every SELECT is appended to one batch, and the code reads the results
				// by position, so the order of the appended statements fixes the meaning of
				// Tables[0] to Tables[5].
				sbSql=new System.Text.StringBuilder();

                //using IS_CUSTOM ,  we are detecting back the properties that has been added from customizing
                sbSql.Append(" *,SELECT 0 AS ICHECK,0 AS IS_CUSTOM,'' GENO_KEY,'' DEFAULT_VALUE_INTERNAL , '' DEFAULT_VALUE_INTERNAL_ID ,'' DEFAULT_VALUE ,FIELD_NAME,FIELD_DESCRIPTION,FIELD_DESCRIPTION_ES,FIELD_DESCRIPTION_JA,FIELD_DESCRIPTION_RU,FIELD_DESCRIPTION_PT,FIELD_DESCRIPTION_DE,FIELD_DESCRIPTION_FR,FIELD_DESCRIPTION_HI,FIELD_DESCRIPTION_ZH_CN,IS_MANDATORY,");
				sbSql.Append(" IS_CORRESPONDENCE,DOC_BASIC,CORR_BASIC, 0  IS_GROUP_EDITED ,OGD.GROUP_ID,OGD.GROUP_DESCRIPTION, CAST(0 AS INT) AS IS_CHANGED");

                //extra field to handle string columns
                sbSql.Append(",OFM.DATA_TYPE ");

				// Ordering by GROUP_ID makes the SL_NO numbering below follow group order.
				sbSql.Append(" FROM OBJECT_FIELD_MSTR OFM LEFT JOIN OBJECT_GENO_GROUP OGD ON OFM.GROUP_ID=OGD.GROUP_ID WHERE CUSTOMIZE_OBJECT="+ iCustomizeObj +" and CORR_SOURCE="+iSourceValue+" ORDER BY GROUP_ID ;");
                // IS_PUBLIC is read from table 4 of the previous load, before GetData below
                // replaces oDsCommon. On the first load oDsCommon is still null, so iIsPublic stays 0 and
                // the per-key query is used.
                int iIsPublic = 0;
                // Tables[4] of the previous load is the views list, so this reads whether the
                // combo's current selection is a public view.
                if (oDsCommon != null && oDsCommon.Tables.Count > 0 && oDsCommon.Tables[4].Rows.Count > 0)
                {
                    if (oDsCommon.Tables[4].Select("VIEW_ID= " + cboViews.SelectedValue + "") != null && oDsCommon.Tables[4].Select("VIEW_ID= " + cboViews.SelectedValue + "").Length > 0)
                    {
                        int.TryParse(oDsCommon.Tables[4].Select("VIEW_ID= " + cboViews.SelectedValue + "")[0]["IS_PUBLIC"].ToString(), out iIsPublic);
                    }
                }
				// Table 1 comes from one of three sources: the current user's personal settings
				// when personalizing from caller 1 or 2, the saved rows for this key and view, or,
				// for a public view, another key's rows for that view.
				if((iCalledFrom==1 || iCalledFrom==2) && bCalledForPersonalize)
                {
					// The login name is passed through oTools.CompileSQL before it is placed in
					// the N'' literal.
					sbSql.Append(" SELECT * FROM OBJECT_GENO_FIELDS_PERSONALIZE WHERE GENO_KEY="+iGENO_KEY + " AND LOGIN_NAME=N'"+oTools.CompileSQL(oTools.LoginName)+"' AND CUSTOMIZE_OBJECT="+ iCustomizeObj + ";");
				}
				else
				{
					if (iIsPublic == 0)
					{
						sbSql.Append(" SELECT * FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGENO_KEY + " AND VIEW_ID=" + iViewID + " AND CUSTOMIZE_OBJECT=" + iCustomizeObj + ";");
					}
                    else
                    {
						// For a public view the rows of the first GENO_KEY found with that view
						// are returned under the current key, so the grid shows the public layout
						// as if it were this key's own.
						sbSql.Append(" SELECT " + iGENO_KEY + "  AS GENO_KEY,GROUP_ID,	FIELD_NAME,	IS_MANDATORY,");
						sbSql.Append(" DEFAULT_VALUE,IS_CORRESPONDENCE,	VIEW_ID,");
						sbSql.Append(" IS_SELECTED_VIEW,	IS_MODIFIED,");
						sbSql.Append(" DEFAULT_VALUE_INTERNAL,DEFAULT_VALUE_INTERNAL_ID,IS_CUSTOM,SL_NO,DISPLAY ");
						sbSql.Append(" FROM OBJECT_GENO_FIELDS ");
						sbSql.Append(" WHERE GENO_KEY  = (SELECT TOP 1 GENO_KEY FROM  OBJECT_GENO_FIELDS WHERE VIEW_ID=" + iViewID + " AND CUSTOMIZE_OBJECT="+iCustomizeObj+") AND VIEW_ID=" + iViewID + "AND CUSTOMIZE_OBJECT="+iCustomizeObj+";");
					}
				}
				// Table 2: the group list, headed by a synthetic row with GROUP_ID 0 used as the
				// "new group" choice.
				sbSql.Append("(SELECT 0 AS GROUP_ID, '------New Group------' AS GROUP_DESCRIPTION  ,0 AS  CUSTOMIZE_GROUP ) UNION ALL");
                sbSql.Append(" SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP FROM OBJECT_GENO_GROUP WHERE CUSTOMIZE_GROUP=0 OR CUSTOMIZE_GROUP=1");
                sbSql.Append(" OR GROUP_ID IN( SELECT GROUP_ID FROM OBJECT_GENO_FIELDS WHERE CUSTOMIZE_OBJECT="+ iCustomizeObj +" ) ; ");
				// Table 3: the level document row for the key, with revision series details from a
				// left join, so the revision columns are null when no series matches.
				sbSql.Append(" SELECT CORRESPONDENCE_TYPE,GENO_CORRES,ISNULL( REVISION_SERIES_ID,0) AS REVISION_SERIES_ID ,DOC_ORIGIN_CODE AS DOC_ORIGIN_TYPE, DOM.DESCR AS DOC_ORIGIN_TYPE_DESCR,CAN_CHANGE_NUM_LOGIC,DOC_NUM_TMPL_ID, ");
				sbSql.Append(" SHEET_SIZE_ID,CORRESPONDENCE_TYPE,RM.INTERNAL_REV_NO,RM.EXTERNAL_REV_NO,RM.REV_SERIES_ID AS MASTER_REV_SERIES_ID, DL.PROJ_MANDATORY FROM  DP_LEVEL_DOC DL ");
                sbSql.Append(" INNER JOIN DOC_ORG_MSTR DOM ON DOM.ID = DL.DOC_ORIGIN_CODE ");
                sbSql.Append(" LEFT JOIN REV_SERIES_DTL_MSTR RM ON RM.REV_SERIES_ID= DL.REVISION_SERIES_ID");
                sbSql.Append(" WHERE GENO_KEY=" + iGenoKey + ";");


                // Table 4: the views list. SORT_ORDER puts non-basic views first (by id), then
                // basic views already configured for this key at 100, a separator row with VIEW_ID
                // -1 at 200, and public views at 300.
                sbSql.Append(@"SELECT OBJECT_GENO_VIEWS.VIEW_ID, VIEW_NAME,IS_BASIC, 0 AS IS_PUBLIC,OBJECT_GENO_VIEWS.VIEW_ID AS SORT_ORDER FROM OBJECT_GENO_VIEWS  
                                WHERE (IS_BASIC = 0 AND CUSTOMIZE_VIEW=0 ) 
                                union   

                                SELECT DISTINCT OGV.VIEW_ID, VIEW_NAME,IS_BASIC,0 IS_PUBLIC ,100 AS SORT_ORDER 
                                FROM OBJECT_GENO_VIEWS OGV
                                WHERE CUSTOMIZE_VIEW =0 AND IS_BASIC=1 AND VIEW_ID IN (SELECT DISTINCT VIEW_ID FROM OBJECT_GENO_FIELDS
                                WHERE (CUSTOMIZE_OBJECT= " + iCustomizeObj + ") AND GENO_KEY="+ iGenoKey + @")

                                UNION ALL 
                                SELECT -1 AS VIEW_ID,'-------------Public Views-------------',1 AS IS_BASIC,0 AS IS_PUBLIC ,200  AS SORT_ORDER 
                                UNION ALL 
                                SELECT OBJECT_GENO_VIEWS.VIEW_ID, VIEW_NAME,IS_BASIC,1 AS IS_PUBLIC,300  AS SORT_ORDER FROM OBJECT_GENO_VIEWS
                                 WHERE IS_BASIC <> 0  AND  
                                NOT EXISTS(SELECT 1 FROM OBJECT_GENO_VIEW_LINK VL  WHERE VL.VIEW_ID= OBJECT_GENO_VIEWS.VIEW_ID AND  GENO_KEY =" + iGenoKey + @" AND IS_SELECTED_VIEW=1 and CUSTOMIZE_OBJECT= " + iCustomizeObj + @" ) and 
                                NOT EXISTS(SELECT 1 FROM OBJECT_GENO_FIELDS GF WHERE  GF.VIEW_ID=OBJECT_GENO_VIEWS.VIEW_ID AND (CUSTOMIZE_OBJECT= " + iCustomizeObj + @") AND GENO_KEY=" + iGenoKey + @") AND 
                                OBJECT_GENO_VIEWS.VIEW_ID IN 
                                (SELECT  VIEW_ID FROM OBJECT_GENO_VIEW_LINK OGF 
                                    INNER JOIN DP_LEVEL_DOC DLD ON OGF.GENO_KEY = DLD.GENO_KEY WHERE  
                                ISNULL(DLD.GENO_CORRES,0) IN (SELECT TOP 1 ISNULL(GENO_CORRES,0) FROM DP_LEVEL_DOC WHERE GENO_KEY = " + iGenoKey + " ) ) ORDER BY SORT_ORDER,VIEW_NAME	;");
				


                //to get the length of columns from table DOC_INFO
				sbSql.Append("SELECT NAME, MAX_LENGTH, MAX_LENGTH/2 AS LENGTH FROM SYS.COLUMNS WHERE ");
				// Table 5: column sizes of DOC_INFO; MAX_LENGTH is in bytes, so halving it gives
				// the character count for two-byte (nvarchar) columns.
				sbSql.Append(" OBJECT_ID = (SELECT OBJECT_ID FROM SYS.OBJECTS WHERE TYPE= 'U' AND NAME='DOC_INFO')");	
								
				sReqFldNames=new string[1];
				sReqFldNames[0]=sbSql.ToString();
				// The batch result replaces oDsCommon, which is why IS_PUBLIC had to be read from
				// the old Tables[4] before this call.
				iOperStatus=oTools.GetData(oTools.Native,sReqFldNames,ref oDsCommon,ref sErrMsg);

				if(iOperStatus!=1)
                    throw new Exception(sErrMsg);

                // The master query has no SL_NO column, so it is added here to hold the display
                // order.
                if (!oDsCommon.Tables[0].Columns.Contains("SL_NO"))
                {
                    oDsCommon.Tables[0].Columns.Add("SL_NO", typeof(int));
                }
                // For views below 3 MAIL_DIRECTION defaults to Outgoing (internal value 1),
                // written to the saved rows when Table 1 has any, else to the master rows.
                if (iViewID < 3 && oDsCommon != null && oDsCommon.Tables.Count > 1 && oDsCommon.Tables[1].Rows.Count > 0)
                {
                    System.Data.DataRow[] drr = oDsCommon.Tables[1].Select("FIELD_NAME='MAIL_DIRECTION'");
                    if (drr.Length > 0)
                    {
                        drr[0]["DEFAULT_VALUE"] = "Outgoing";
                        drr[0]["DEFAULT_VALUE_INTERNAL"] = 1;
                        oDsCommon.Tables[1].AcceptChanges();
                    }
                }
                else if (iViewID < 3 && oDsCommon != null && oDsCommon.Tables.Count > 1 && oDsCommon.Tables[0].Rows.Count > 0)
                {
                    System.Data.DataRow[] drr = oDsCommon.Tables[0].Select("FIELD_NAME='MAIL_DIRECTION'");
                    if (drr.Length > 0)
                    {
                        drr[0]["DEFAULT_VALUE"] = "Outgoing";
                        drr[0]["DEFAULT_VALUE_INTERNAL"] = 1;
                        oDsCommon.Tables[0].AcceptChanges();
                    }
                }
                // If View is Add or Details , the fields of view 1 are to be displayed
                if (iViewID < 3 && oDsCommon != null && oDsCommon.Tables.Count > 1 && oDsCommon.Tables[1].Rows.Count > 0)
                {
                    // Saved view 1 rows are forced visible, except when personalizing so a user's
                    // hidden choices are kept.
                    System.Data.DataRow[] drr = oDsCommon.Tables[1].Select("VIEW_ID=1 AND DISPLAY<>1");
                    if (drr.Length > 0)
                    {
                        foreach (DataRow r in drr)
                            if (!bCalledForPersonalize) r["DISPLAY"] = 1;
                        oDsCommon.Tables[1].AcceptChanges();
                    }
                    
                }
                

                //FOLLOWING CODING IF FOR DEFAULT SETTING OF PROPERTIES
				int iSlno=1;
				// Numbers the master rows 1, 2, 3... in query order; for views 0 to 2 or callers 1
				// and 2 every row is also ticked, unless personalizing.
				foreach(DataRow dr in oDsCommon.Tables[0].Rows)
				{
                    dr["SL_NO"] = iSlno;
                    if (iViewID == 0 || iViewID == 1 || iViewID == 2 || iCalledFrom == 1 || iCalledFrom == 2)
					{
						if(!bCalledForPersonalize)
						dr["ICHECK"]=1;
					}
                    iSlno++;
				}
                oDsCommon.Tables[0].AcceptChanges();
				sbSql=new System.Text.StringBuilder();
				sbSql.Append("*,");
				// Custom characteristic details for the key and login go into oDsCustom, a
				// separate dataset from oDsCommon.
				sbSql.Append(" GET_CUSTOM_CHAR_DETAILS "+ iGenoKey +" ,0,N'"+oTools.CompileSQL( oTools.LoginName)+"'");
				sReqFldNames[0]=sbSql.ToString();
				iOperStatus=oTools.GetData(oTools.Native,sReqFldNames,ref oDsCustom,ref sErrMsg);

				if(iOperStatus!=1)
					throw new Exception(sErrMsg);
				// Snapshot taken after numbering and ticking but before saved and custom values
				// are merged in.
				oDsCommonCopy=oDsCommon.Copy();

				objCusP=new CustomProperties.Custom(ref oTools);
								
				// Lookup values for custom properties are loaded into oDsCustomLov; a non-1 status
				// aborts the load.
				iOperStatus=objCusP.GetCustomLovValues(0,-1,0,ref oDsCustomLov,ref sErrMsg);

				if(iOperStatus!=1)
					throw new Exception(sErrMsg);



                // These run in order on oDsCommon; GetLCSRevSeriesID reads
                // DEFAULT_VALUE_INTERNAL_ID from Table 0, which the query sets to an empty string,
                // so it finds a value only after an earlier step has written one.
                ArragePropertyBasedonGenoType(1);

				FillSavedProperties(iGENO_KEY);
					FilleCustomProperties();
				GetLCSRevSeriesID();
				// The defaults below depend on the level document row in Table 3 and are skipped
				// when the key has none.
				if(oDsCommon.Tables.Count>0  && oDsCommon.Tables[3].Rows.Count>0)
				{

					DataRow[] drFnd=null;
                    int iRevsnMstrID = 0;
					switch(iViewID)
					{
						// For views 0 to 2 the ORDER_ID field follows PROJ_MANDATORY: 1 makes it
						// mandatory and ticked, anything else only clears mandatory and leaves the
						// tick as it is.
						case 0:
						case 1:
						case 2:

							int.TryParse(oDsCommon.Tables[3].Rows[0]["PROJ_MANDATORY"].ToString(),out iProjMandatory);							
                            DataRow[] drPrj=oDsCommon.Tables[0].Select("FIELD_NAME = 'ORDER_ID'");
							if(iProjMandatory==1)
							{
								if(drPrj.Length>0)
								{
									drPrj[0]["IS_MANDATORY"]=1;
									drPrj[0]["ICHECK"]=1;
								}
							}
							else
							{
								if(drPrj.Length>0)drPrj[0]["IS_MANDATORY"]=0;
							}
							break;
					}					
					
                    // A null or non-numeric REVISION_SERIES_ID parses to 0, which skips the
                    // revision defaults.
                    int.TryParse(oDsCommon.Tables[3].Rows[0]["REVISION_SERIES_ID"].ToString(),out iRevsnMstrID);
                    if(iRevsnMstrID!=0)
                    {
                        DataRow[] drTocopy = oDsCommon.Tables[0].Select("FIELD_NAME = 'REV_NO_VALUE'");
                        drFnd = null;
                        drFnd = oDsCommon.Tables[1].Select("FIELD_NAME = 'REV_NO_VALUE'");
                        if (drFnd.Length > 0)
                        {
                            // Master revision numbers are copied only when the saved REV_NO_VALUE
                            // default is blank. TryParse yields 0 on failure, so a null
                            // EXTERNAL_REV_NO from the left join sets DEFAULT_VALUE to 0, not -1.
                            if (drFnd[0]["DEFAULT_VALUE"].ToString().Trim().Length <= 0)
                            {
                                int iExtrNo = -1;
                                int iIntmNo = -1;
                                int iRevSrlID = -1;
                                int.TryParse(oDsCommon.Tables[3].Rows[0]["EXTERNAL_REV_NO"].ToString(), out iExtrNo);
                                int.TryParse(oDsCommon.Tables[3].Rows[0]["INTERNAL_REV_NO"].ToString(), out iIntmNo);
                                int.TryParse(oDsCommon.Tables[3].Rows[0]["MASTER_REV_SERIES_ID"].ToString(), out iRevSrlID);
                                if (drTocopy!=null && drTocopy.Length > 0)
                                {
                                    drTocopy[0]["DEFAULT_VALUE"] = iExtrNo;
                                    drTocopy[0]["DEFAULT_VALUE_INTERNAL"] = iIntmNo;
                                    drTocopy[0]["DEFAULT_VALUE_INTERNAL_ID"] = iRevSrlID;
                                }
                            }
                            else
                            {
                                // Do nothing. We must show the user the customized values that the user has done!!
                            }
                        }

                    }

					// drFnd here is null when the key has no revision series, or the saved
					// REV_NO_VALUE rows otherwise.
					FilllSheetSizeInfo(ref drFnd,ref sErrMsg);




                    int iCorres = -1;
                    int.TryParse(oDsCommon.Tables[3].Rows[0]["CORRESPONDENCE_TYPE"].ToString(), out iCorres);
                    drFnd = null;
                    // A saved MAIL_DIRECTION row wins: a non-blank Incoming or Outgoing default
                    // moves the other direction's fields out of Table 0 and is copied onto the
                    // master row. Other non-blank values are copied without moving fields.
                    drFnd = oDsCommon.Tables[1].Select("FIELD_NAME = 'MAIL_DIRECTION'");
                    if (drFnd.Length > 0)
                    {
                        DataRow[] drMailToBeCopied = oDsCommon.Tables[0].Select("FIELD_NAME = 'MAIL_DIRECTION'");
                        if (drMailToBeCopied.Length > 0)
                        {
                            if (drFnd[0]["DEFAULT_VALUE"].ToString().Trim().Length > 0)
                            {
                                if (drFnd[0]["DEFAULT_VALUE"].ToString().Equals("Incoming"))
                                {
                                    CollectIncomingDetails();
                                }
                                else if (drFnd[0]["DEFAULT_VALUE"].ToString().Equals("Outgoing"))
                                {
                                    CollectOutGoingDetails();
                                }
                                drMailToBeCopied[0]["DEFAULT_VALUE"] = drFnd[0]["DEFAULT_VALUE"];
                                drMailToBeCopied[0]["DEFAULT_VALUE_INTERNAL"] = drFnd[0]["DEFAULT_VALUE_INTERNAL"];

                            }
                        }
                    }
                    else // we came here because there is no default value for MAIL_DIRECTION Property!! but we have to show this 
                    {
                        DataRow[] drMailToBeCopied = oDsCommon.Tables[0].Select("FIELD_NAME = 'MAIL_DIRECTION'");
                        if (drMailToBeCopied.Length > 0)
                        {
                            if (iCorres == 1) // Incoming Doc
                            {   
                                drMailToBeCopied[0]["DEFAULT_VALUE"] = "Incoming";
                                drMailToBeCopied[0]["DEFAULT_VALUE_INTERNAL"] = 0;
                                CollectIncomingDetails();
                            }
                            else if (iCorres == 2 || iCorres == 0) // Outgoing Doc
                            {
                                drMailToBeCopied[0]["DEFAULT_VALUE"] = "Outgoing";
                                drMailToBeCopied[0]["DEFAULT_VALUE_INTERNAL"] = 1;
                                CollectOutGoingDetails();
                            }

                        }
                    }




                    oDsCommon.AcceptChanges();

				}
                //When there is no configuration at DOCUMENT -- DETAIL the RELATED GENEOLOGY PROPERTY WILL NOT COME
                //THIS IS DONE TO TAKE CARE OF SHOWING RELATED GENEOLOGY PROPERTY
                try
                {
                    // GENEALOGY_STRING is always mandatory and ticked; errors here are swallowed
                    // so the rest of the load continues.
                    DataRow[] dr = oDsCommon.Tables[0].Select("FIELD_NAME = 'GENEALOGY_STRING'");
                    if (dr.Length > 0)
                    {
                        foreach (DataRow r in dr)
                        {
                            r["IS_MANDATORY"] = 1;
                            r["ICHECK"] = 1;
                        }
                    }
                }
                catch { }
                // Rows merged in by the earlier steps may repeat an SL_NO, so numbers are made
                // unique before the snapshot.
                ArrangeSlNo();
                oDsCommon.AcceptChanges();
                oDsCommon_CustDoc=null;
                // Copy of the finished state, taken after renumbering so it matches what the grid
                // is about to show.
                oDsCommon_CustDoc=oDsCommon.Copy();

                iViewId_DetDoc = iViewID;
				if(bRefreshGrid)
					AssignDataSources(iViewID,2);
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			finally
			{
				sbSql=null;
				objCusP=null;
				sReqFldNames=null;
			}

		}


        /// <summary>
        /// ArrangeSlNo()
        /// </summary>
        private void ArrangeSlNo()
        {
            try
            {
                int iBaseSLNO = 0;
                int iMaxSlno = 1;
                DataRow[] drows =null;
                int iRowCount = 0;

                // Renumbers only when Table 0 has duplicate SL_NO values (fewer distinct values
                // than rows). Walking rows in table order, the first row holding a number keeps it
                // and later rows sharing it get MAX(SL_NO)+1, +2 and so on. Example: 1, 2, 2, 3
                // has max 3, so the second 2 becomes 4, giving 1, 2, 4, 3.
                if (oDsCommon.Tables[0].DefaultView.ToTable(true, new string[] { "SL_NO" }).Rows.Count < oDsCommon.Tables[0].Rows.Count)
                {

                    //record the Max Sl no to assign this for the duplicates in the subsequent rows.

                    //Get Minimum value row for the sl_no
                    //Resulting min row will be our start sl no .
                    //but the custom fields we need to start from last sl.no slno for next group
                    int.TryParse(oDsCommon.Tables[0].Rows[0]["SL_NO"].ToString(), out iBaseSLNO);
                    
                    //Get the last row to get the MaxSLNo.
                    iMaxSlno = Convert.ToInt32(oDsCommon.Tables[0].Compute("MAX(SL_NO)", "").ToString());
                    for (int ii = 0; ii < oDsCommon.Tables[0].Rows.Count; ii++)
                    {
                        // Each pass looks up the SL_NO of the current row; iBaseSLNO was read from
                        // the row before the renumbering so it already points at the next row's
                        // value.
                        drows = oDsCommon.Tables[0].Select("SL_NO=" + iBaseSLNO);
                        if (drows.Length > 1)
                        {
                            for (int iii = 1; iii < drows.Length; iii++)
                            {
                                iMaxSlno = iMaxSlno + 1;
                                drows[iii]["SL_NO"] = iMaxSlno;
                            }
                        }
                        iRowCount = ii;
                        // Reads the next row's SL_NO for the following pass; on the last row there
                        // is no next row and iBaseSLNO is left as is.
                        if (oDsCommon.Tables[0].Rows.Count - 1 > iRowCount)
                            int.TryParse(oDsCommon.Tables[0].Rows[++iRowCount]["SL_NO"].ToString(), out iBaseSLNO);
                        
                    }
                    oDsCommon.Tables[0].AcceptChanges();
                }
            }
            catch (Exception objExc)
            {
                try
                {
                    // Failures are only logged; the table keeps whatever numbers were assigned
                    // before the error.
                    oTools.ErrorLog(objExc.ToString(), objExc.Message, "", this.Name, "Level Mgr");
                }
                catch { }
            }
        }
        /// <summary>
        /// For Outgoing mail, moves the incoming-only correspondence fields (EXPECTED_REPLY_DATE,
        /// TO_BE_REPLIED_BY, CORR_RECEIPT_DATE) out of Table 0 into oDsIncomingBackUp. The backup
        /// is rebuilt from an empty schema clone on each call, so rows from an earlier call are
        /// dropped.
        /// </summary>
        private void CollectOutGoingDetails()
        {
            oDsIncomingBackUp = null;
            oDsIncomingBackUp = oDsCommon.Clone();
            DataRow dr = null;
            try
            {
                // Select returns an array, so rows can be removed from the table while this loop
                // runs over it.
                foreach (DataRow dr1 in oDsCommon.Tables[0].Select("IS_CORRESPONDENCE=1"))
                {
                    if (dr1["FIELD_NAME"].ToString().Equals("EXPECTED_REPLY_DATE") || dr1["FIELD_NAME"].ToString().Equals("TO_BE_REPLIED_BY") || dr1["FIELD_NAME"].ToString().Equals("CORR_RECEIPT_DATE"))
                    {
                        dr = oDsIncomingBackUp.Tables[0].NewRow();
                        //Copy the rows into Incoming backup and remove the same from oDsCommon
                        foreach (DataColumn dc in oDsIncomingBackUp.Tables[0].Columns)
                        {
                            // Values are matched by Caption, which equals the column name unless a
                            // caption has been set.
                            dr[dc] = dr1[dc.Caption];
                        }
                        oDsCommon.Tables[0].Rows.Remove(dr1);
                        oDsIncomingBackUp.Tables[0].Rows.Add(dr);
                    }
                }
            }
            finally
            {
            }
        }
        /// <summary>
        /// The mirror of CollectOutGoingDetails for Incoming mail: the outgoing-only correspondence
        /// fields are taken out of Table 0 and kept in a freshly cloned oDsOutGoingBackUp.
        /// </summary>
        private void CollectIncomingDetails()
        {
            oDsOutGoingBackUp = null;
            oDsOutGoingBackUp = oDsCommon.Clone();
            DataRow dr = null;
            try
            {
                foreach (DataRow dr1 in oDsCommon.Tables[0].Select("IS_CORRESPONDENCE=1"))
                {
                    if (dr1["FIELD_NAME"].ToString().Equals("EXPECTED_REPLY_RECEIPT_DATE") || dr1["FIELD_NAME"].ToString().Equals("REPLY_RECEIVED_BY") || dr1["FIELD_NAME"].ToString().Equals("REPLAY_EXPECTED_FROM") || dr1["FIELD_NAME"].ToString().Equals("CORR_ISSUE_DATE"))
                    {
                        dr = oDsOutGoingBackUp.Tables[0].NewRow();
                        foreach (DataColumn dc in oDsOutGoingBackUp.Tables[0].Columns)
                        {
                            dr[dc] = dr1[dc.Caption];
                        }
                        oDsCommon.Tables[0].Rows.Remove(dr1);
                        oDsOutGoingBackUp.Tables[0].Rows.Add(dr);
                    }
                }
            }
            finally
            {
            }
        }


        /// <summary>
        /// AssignDataSources
        /// </summary>
        /// <param name="iViewID"></param>
        /// <param name="iCopy"></param>
        private void AssignDataSources(int iViewID,int iCopy)
        {
            int iGENO_CORRES = 0;
            int iSelectOption = -1;
            try
            {
                // CHECK IF ALL HAS BEEN CHECKED
                try
                {
                    // The handler is detached so setting Checked only reflects the current ticks
                    // and does not tick or untick rows; it is reattached even if this fails.
                    chkSelectAll.CheckedChanged -= chkSelectAll_CheckedChanged;
                    // Select All is checked when every row has ICHECK 1; with no rows 0 equals 0,
                    // so it is checked as well.
                    if (oDsCommon.Tables[0].Select("ICHECK=1").Length == oDsCommon.Tables[0].Rows.Count)
                        chkSelectAll.Checked = true;
                    else
                        chkSelectAll.Checked = false;
                }
                catch { }
                finally
                {
                    chkSelectAll.CheckedChanged += new EventHandler(chkSelectAll_CheckedChanged);
                }
                
                if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    // Assumes Table 3 has a row; without one the exception is caught and logged
                    // below and nothing is bound.
                    int.TryParse(oDsCommon.Tables[3].Rows[0]["GENO_CORRES"].ToString(), out iGENO_CORRES);
                    if (iCopy == 1)
                    {
                        iViewId_AddDoc = iViewID;
                    }
                    else
                    {
                        iViewId_DetDoc = iViewID;
                    }
                    if(iCustomizeObj==0 && rbdoc_Add.Checked==true)
                        oDsCommon.Tables[0].DefaultView.Sort = "SL_NO";
                    // The combo's current value wins; with none, view 0 falls back to 1 when
                    // GENO_CORRES is 0 and to 2 otherwise, and any other view selects itself.
                    if (cboViews.SelectedValue != null)
                    {
                        iSelectOption = (int)cboViews.SelectedValue;
                    }
                    else
                    {
                        if (iViewID == 0)
                        {
                            //If we are in personalize for doc NEW will be 1 and other wil be 2
                            if (iGENO_CORRES == 0) iSelectOption = 1;
                            else iSelectOption = 2;
                        }
                        else
                            iSelectOption = iViewID;
                    }
                    ArrangeSlNo();
                    grdProperties.DataSource = oDsCommon.Tables[0].DefaultView;
                    grdProperties.RefreshDataSource();
                    if (iCopy == 1)
                    {
                        iViewId_AddDoc = iViewID;
                    }
                    else
                    {
                        iViewId_DetDoc = iViewID;
                    }

                    // The sort is applied to the DefaultView already bound to the grid, so the
                    // grid shows rows by SL_NO.
                    oDsCommon.Tables[0].DefaultView.Sort = "SL_NO";
                    if (cboViews.SelectedValue != null)
                    {
                        // This second pass lets a positive iViewID override the combo's value, so
                        // the requested view is selected after rebinding.
                        iSelectOption = (int)cboViews.SelectedValue;
                        if (iViewID>0)
                            iSelectOption = iViewID;
                    }
                    else
                    {
                        if (iViewID == 0)
                        {
                            //If we are in personalize for doc NEW will be 1 and other wil be 2
                            if (iGENO_CORRES == 0) iSelectOption = 1;
                            else iSelectOption = 2;
                        }
                        else
                            iSelectOption = iViewID;
                    }

                }
                else if (iObjType == (int)enumObjectType.PART)
                {
                    //1 is for Add Part , 2 for Details

                    if (iCopy == iPartView)
                    {
                        iViewId_AddPart = iViewID;
                    }
                    else 
                    {
                        iViewId_DetPart = iViewID;
                    }                    
                    oDsCommon.Tables[0].DefaultView.Sort = "SL_NO";
                    if (cboViews.SelectedValue != null)
                    {
                        iSelectOption = (int)cboViews.SelectedValue;                        
                    }
                    else
                    {
                        if (iViewID == 0)
                        {   //based on personalizing For Part WE CAN GET 
                            iSelectOption = iPartView;
                        }
                        else                        
                            iSelectOption = iViewID;
                    }
                    
                    ArrangeSlNo();
                    grdProperties.DataSource = oDsCommon.Tables[0].DefaultView;
                    grdProperties.RefreshDataSource();                


                }
                else if (iObjType == (int)enumObjectType.TASK)
                {

                    oDsCommon.Tables[0].DefaultView.Sort = "SL_NO";
                    if (cboViews.SelectedValue != null)
                    {
                        iSelectOption = (int)cboViews.SelectedValue;
                    }
                    else
                    {
                        // For tasks with no combo value, a view id of 0 selects iTaskBasicViewID.
                        if (iViewID == 0)
                        {
                            //based on personalizing For Task WE CAN GET 
                            iSelectOption = iTaskBasicViewID;
                        }
                        else
                            iSelectOption = iViewID;
                    }
                    ArrangeSlNo();
                    grdProperties.DataSource = oDsCommon.Tables[0].DefaultView;
                    grdProperties.RefreshDataSource();                
                }
                // Detached while rebinding so that changing DataSource and SelectedValue does not
                // fire cboViews_SelectedValueChanged. It is attached again in finally, also after an error.
                cboViews.SelectedValueChanged-=new EventHandler(cboViews_SelectedValueChanged);
                // DisplayMember is chosen from sLocale; unknown locales use VIEW_NAME.
                cboViews.DataSource = oDsCommon.Tables[4].DefaultView;
                //Locale based VIEW.
                switch (sLocale)
                {
                    case "ES":
                        cboViews.DisplayMember = "VIEW_NAME_ES";
                        break;
                    case "JA":
                        cboViews.DisplayMember = "VIEW_NAME_JA";
                        break;
                    case "RU":
                        cboViews.DisplayMember = "VIEW_NAME_RU";
                        break;
                    case "PT":
                        cboViews.DisplayMember = "VIEW_NAME_PT";
                        break;
                    case "DE":
                        cboViews.DisplayMember = "VIEW_NAME_DE";
                        break;
                    case "FR":
                        cboViews.DisplayMember = "VIEW_NAME_FR";
                        break;
                    case "HI":
                        cboViews.DisplayMember = "VIEW_NAME_HI";
                        break;
                    case "ZH":
                        cboViews.DisplayMember = "VIEW_NAME_ZH_CN";
                        break;
                    default:
                        cboViews.DisplayMember = "VIEW_NAME";
                        break;
                }
                cboViews.ValueMember = "VIEW_ID";
                // Setting SelectedValue to an id not present in Table 4 leaves the combo without
                // that selection.
                cboViews.SelectedValue = iSelectOption;

                DataRow []drcheck= oDsCommon.Tables[4].Select("VIEW_ID=" + iSelectOption);
                
                // Callers above 0 can always edit. Otherwise the first two combo entries are
                // read-only for everyone and the rest are editable only for admin users.
                if(iCalledFrom>0)
                {
                    this.gvProperties.OptionsBehavior.Editable=true;
                    chkSelectAll.Enabled = true;
                    btnMoveDown.Enabled = true;
                    btnMovUp.Enabled = true;
                }
                else
                {
                    if ( cboViews.SelectedIndex == 0 || cboViews.SelectedIndex == 1)
                    {
                        this.gvProperties.OptionsBehavior.Editable=false;
                        chkSelectAll.Enabled = false;
                        btnMoveDown.Enabled = false;
                        btnMovUp.Enabled = false;
                    }
                    else if(IsAdminUser)
                    {
                        this.gvProperties.OptionsBehavior.Editable=true;
                        chkSelectAll.Enabled = true;
                        btnMoveDown.Enabled = true;
                        btnMovUp.Enabled = true;
                    }
                    else
                    {
                        this.gvProperties.OptionsBehavior.Editable=false;
                        chkSelectAll.Enabled = false;
                        btnMoveDown.Enabled = false;
                        btnMovUp.Enabled = false;
                    }
                }
                int iIndex = -1;
                if (rbdoc_Add.Checked) iIndex = 0;
                if (rbdoc_details.Checked) iIndex = 1;
                // iIndex is 0 for the add radio button, 1 for details, and -1 when neither is
                // checked.
                AssignedProject(iSelectOption,iIndex);

                // On the basic views (1, 2, the task basic view and the part basic view), and not
                // when personalizing, every custom property is ticked, and Select All is then
                // synced again.
                if (!bCalledForPersonalize && cboViews != null && ((int)cboViews.SelectedValue == 1 || (int)cboViews.SelectedValue == 2 || (int)cboViews.SelectedValue == iTaskBasicViewID || (int)cboViews.SelectedValue == iPartBasicID))
                {
                    DataRow[] drFnd = null;
                    drFnd = oDsCommon.Tables[0].Select("ICHECK<>1 AND IS_CUSTOM = 1");
                    if(drFnd!=null && drFnd.Length>0)
                    {
                        for (int i = 0; i < drFnd.Length; i++)
                        {
                            drFnd[i]["ICHECK"] = 1;                            
                        }
                        oDsCommon.Tables[0].AcceptChanges();
                        //Check if all items are checked or not
                        try
                        {
                            chkSelectAll.CheckedChanged -= chkSelectAll_CheckedChanged;
                            if (oDsCommon.Tables[0].Select("ICHECK=1").Length == oDsCommon.Tables[0].Rows.Count)
                                chkSelectAll.Checked = true;
                            else
                                chkSelectAll.Checked = false;
                        }
                        catch (Exception errp)
                        {
                            try
                            {
                                oTools.ErrorLog(errp.ToString(), errp.Message, "", this.Name, "LvlMgr");
                            }
                            catch { }
                        }
                        finally
                        {
                            chkSelectAll.CheckedChanged += new EventHandler(chkSelectAll_CheckedChanged);
                        }
                    }
                }
            }
            catch (Exception errAssign)
            {
                try
                {
                    oTools.ErrorLog(errAssign.ToString(), errAssign.Message, "", this.Name, "LvlMgr");
                }
                catch { }
            }
            finally
            {
                // Removing first keeps exactly one subscription from this method, whether or not
                // the earlier detach at the combo rebind was reached before an error.
                cboViews.SelectedValueChanged -= new EventHandler(cboViews_SelectedValueChanged);
                cboViews.SelectedValueChanged += new EventHandler(cboViews_SelectedValueChanged);
            }
        }
        /// <summary>
        /// Reads the internal id of the LCS_STATUS_CODE row into iLCSRevSeriesID; a blank id leaves
        /// the value from before, and a non-numeric one sets it to 0.
        /// </summary>
        private void GetLCSRevSeriesID()
        {
            try
            {
                DataRow[] drFnd = oDsCommon.Tables[0].Select("FIELD_NAME = 'LCS_STATUS_CODE'");
                if (drFnd.Length > 0)
                {
                    if (drFnd[0]["DEFAULT_VALUE_INTERNAL_ID"].ToString().Trim().Length > 0)
                        int.TryParse(drFnd[0]["DEFAULT_VALUE_INTERNAL_ID"].ToString(), out iLCSRevSeriesID);
                }
            }
            finally
            { }
        }


         


    }
}
