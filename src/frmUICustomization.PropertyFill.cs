/*
 * Fills and reshapes the property-customization data held in `oDsCommon`, and turns it into SQL
 * for saving. Table 0 holds the working property rows that the grid edits. Table 1 holds saved
 * personalization rows. Table 2 holds groups, Table 3 a header row with template, sheet-size and
 * origin settings, and Table 4 the view names. The fill methods put generated or looked-up
 * defaults into Table 0 and append custom characteristics. They also overlay saved settings and
 * remove rows and views that do not apply to the object type. Before saving, `ValidateProperties`
 * checks the rows, and `getPersonalizeDBChanges` builds the delete, update and insert statements
 * that a caller runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Shared;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;


using WSecurity;
using Utilities;
using Search;
using NumberGenerator;
using CustomProperties;
using RevisionManagement;
using Workflow;
using LevelManager;
using FileManager;
using DocGen;
using WBizLogics;
using Nucleus_GateWay;

using WMsg;
using System.Windows.Forms.Layout;
using NucleusEnumerators = Shared.NucleusEnumerators;



namespace LevelManager
{
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        #region Fill Details
        /// <summary>
        /// Fill sheet size detailed
        /// </summary>
        private void FilllSheetSizeInfo(ref DataRow[] oRowObjechGeno, ref string sErr)
        {

            // The out array is cleared first; after the lookup below it holds Table 1's SHEET_SIZE
            // rows, which may be an empty array.
            oRowObjechGeno = null;
            int functionReturnValue = -1;
            try
            {
 

                // Whether a saved SHEET_SIZE row exists in Table 1 decides the branch: the saved
                // path fills a missing default from the header's sheet size id, and the unsaved
                // path takes the first sheet size in the list.
                oRowObjechGeno = oDsCommon.Tables[1].Select("FIELD_NAME = 'SHEET_SIZE'");

                if (oRowObjechGeno.Length > 0)
                {
                    DataRow[] drws = oDsCommon.Tables[0].Select("FIELD_NAME = 'SHEET_SIZE'");

                    // A default that is blank or only whitespace counts as missing, so a saved
                    // non-blank default is left untouched.
                    if (!(oRowObjechGeno[0]["DEFAULT_VALUE"].ToString().Trim().Length > 0))
                    {
                        if (oDsCommon.Tables[3].Rows[0]["SHEET_SIZE_ID"].ToString().Trim().Length > 0)
                        {
                            DataSet oDSShtSize = new DataSet();
                            sErr = string.Empty;
                            //Get the sheet Size
                            DocumentTools oDocTools = new DocumentTools(ref oTools);
                            // `GetSheetSize` signals success with 1; any other result becomes an
                            // exception carrying `sErr`, which the catch below logs, leaving Table
                            // 0 unchanged.
                            functionReturnValue = oDocTools.GetSheetSize(ref oDSShtSize, ref sErr);

                            if (functionReturnValue != 1)
                                throw new Exception(sErr);

                            // The header's id is appended as a numeric comparison, for example id
                            // 3 gives the filter "SHT_SIZE=3" against the sheet-size list.
                            DataRow[] dsResultRows = oDSShtSize.Tables[0].Select("SHT_SIZE=" + oDsCommon.Tables[3].Rows[0]["SHEET_SIZE_ID"].ToString());
                            if (dsResultRows.Length > 0)
                            {
                                // The grid shows the description text, while the id goes to
                                // DEFAULT_VALUE_INTERNAL so the value can be stored by id.
                                drws[0]["DEFAULT_VALUE"] = dsResultRows[0]["SHT_DESC"];
                                drws[0]["DEFAULT_VALUE_INTERNAL"] = oDsCommon.Tables[3].Rows[0]["SHEET_SIZE_ID"].ToString();
                            }
                        }
                    }
                }
                else
                {
                    // No saved personalization for the sheet size, so defaults come from the
                    // sheet-size list itself and the sheet number starts at 1.
                    DataRow[] rws = oDsCommon.Tables[0].Select("FIELD_NAME = 'SHEET_SIZE'");

                    if (rws.Length > 0)
                    {
                        DocumentTools oDocTools = new DocumentTools(ref oTools);
                        DataSet oDSShtSize = new DataSet();
                        sErr = string.Empty;

                        functionReturnValue = oDocTools.GetSheetSize(ref oDSShtSize, ref sErr);

                        // In this branch a failed lookup is shown to the user and the method
                        // returns early, so SHEET_NO is not set either.
                        if (functionReturnValue != 1)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }

                        if (oDSShtSize != null && oDSShtSize.Tables.Count > 0 && oDSShtSize.Tables[0].Rows.Count > 0)
                        {
                            // Only the first row's description is used here, and no internal id is
                            // written, unlike the saved branch above.
                            rws[0]["DEFAULT_VALUE"] = oDSShtSize.Tables[0].Rows[0]["SHT_DESC"].ToString();
                        }
                    }

                    // SHEET_NO is defaulted to 1 even when Table 0 has no SHEET_SIZE row.
                    DataRow[] rws2 = oDsCommon.Tables[0].Select("FIELD_NAME = 'SHEET_NO'");

                    if (rws2.Length > 0)
                    {
                        rws2[0]["DEFAULT_VALUE"] = 1;
                    }
                }

 



            }
            catch (Exception Ex)
            {

                // The nested try stops a failing logger from escaping; every error here is
                // swallowed, so the caller gets no failure signal from this method.
                try
                {
                    this.oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "LvlMgr");
                }
                catch (Exception)
                {
                }
            }
            finally
            {
            }


        }

        /// <summary>
        /// Fill Details related to Number Generation
        /// </summary>
        private void FillNumberGenDetails(ref DataRow[] oRowObjechGeno, ref string sErr)
        {

            // The out parameter is cleared and not assigned again in this method.
            oRowObjechGeno = null;
            NumberGenerator.NumberGen oNumGen = new NumberGenerator.NumberGen(ref oTools);
            DataRow[] oRows = null;
            DataSet oDsGENO_KEY = new DataSet();

            string[] saProcParam = new string[1];
            int iReturn = -1;
            try
            {


                // Only documents and parts have a number field; for any other object type `oRows`
                // stays null and nothing below runs.
                if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    oRows = oDsCommon.Tables[0].Select("FIELD_NAME = 'DOC_NO'");
                }
                else if (iObjType == (int)enumObjectType.PART)
                {
                    oRows = oDsCommon.Tables[0].Select("FIELD_NAME = 'PART_NO'");
                }




                //If Its Document
                if (oRows != null && oRows.Length > 0 && oRows[0]["DEFAULT_VALUE"].ToString().Length == 0)
                {

                    //Initialize with zero
                    int numTmpId = 0;
                    int iProvideMan = 0;
                    //If Template is assigned for number generation
                    if (oDsCommon.Tables.Count > 3 && oDsCommon.Tables[3].Rows.Count > 0)
                    {

                        if (iObjType == (int)enumObjectType.DOCUMENT)
                        {
                            // `TryParse` leaves 0 for a blank or non-numeric template id, which
                            // sends the code to module-based numbering further down.
                            int.TryParse(oDsCommon.Tables[3].Rows[0]["DOC_NUM_TMPL_ID"].ToString(), out numTmpId);
                            int.TryParse(oDsCommon.Tables[3].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString(), out iProvideMan);
                        }
                        else if (iObjType == (int)enumObjectType.PART)
                        {
                            int.TryParse(oDsCommon.Tables[3].Rows[0]["PART_NUM_TMPL_ID"].ToString(), out numTmpId);
                            int.TryParse(oDsCommon.Tables[3].Rows[0]["CAN_CHANGE_NUM_LOGIC"].ToString(), out iProvideMan);
                        }

                    }

                    // Generation is reached only when the number field's default is empty, so a
                    // number already present is not replaced.
                    string sNumber = string.Empty;
                    DataSet oDsAttr = new DataSet();
                    DataSet oDsAttrValue = new DataSet();

                    int iNumberMaskId = 0;

                    //If Valid Number Template ID Found
                    if (numTmpId > 0)
                    {
                        // A template id above 0 makes the generator run in "TEMPLATE" mode; the
                        // result is used only when it returns 1 and the number is non-empty.
                        if (oNumGen.Generate(numTmpId,
                            "TEMPLATE", Type.Missing, ref sNumber, ref sErr,
                            oDsAttr, ref oDsAttrValue, ref iNumberMaskId, false) == 1)
                        {
                            //display the generated Number correctly

                            if (sNumber.Length > 0)
                            {


                                oRows[0]["DEFAULT_VALUE"] = sNumber;

                                // The number is also written into the grid's open editor so the
                                // visible cell matches the row.
                                gvProperties.ActiveEditor.Text = sNumber;

                            }
                        }//If End
                    }//If End
                    else
                    {

                        //We have to identify the Number Genration belongs to Project or File or Document
                        int iModule = -1;

                        if (iObjType == (int)enumObjectType.DOCUMENT)
                        {
                            //Corrss
                            int iGenoCorres = -1;

                            // The document's level row decides the module: GENO_CORRES 1 selects
                            // correspondence numbering, any other non-empty value or a blank
                            // selects document numbering.
                            saProcParam[0] = "*, select GENO_CORRES from DP_LEVEL_DOC where GENO_KEY =" + iGenoKey + "";
                            iReturn = oTools.GetData(oTools.Native, saProcParam, ref oDsGENO_KEY, ref sErr);

                            if (iReturn != 1)
                                throw new Exception(sErr);

                            if (oDsGENO_KEY != null && oDsGENO_KEY.Tables.Count > 0 && oDsGENO_KEY.Tables[0].Rows.Count > 0)
                            {
                                if (oDsGENO_KEY.Tables[0].Rows[0]["GENO_CORRES"].ToString() != "")
                                {
                                    // For example "1" gives CORRESPONDENCE, while "0" or a value
                                    // that does not parse gives DOCUMENT.
                                    int.TryParse(oDsGENO_KEY.Tables[0].Rows[0]["GENO_CORRES"].ToString(), out iGenoCorres);
                                    if (iGenoCorres == 1)
                                        iModule = Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.CORRESPONDENCE);
                                    else
                                        iModule = Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.DOCUMENT);
                                }
                                else
                                    iModule = Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.DOCUMENT);
                            }
                        }
                        else if (iObjType == (int)enumObjectType.PART)
                        {
                            //Module ID = Nbr Object ID for Part
                            iModule = Convert.ToInt32(NucleusEnumerators.Nucleus_Objects.PART);
                        }
                        

                        // -1 means no module was resolved, such as a document whose level query
                        // returned no row, and then no number is generated.
                        if (iModule != -1)
                        {

                            // Without a template, the generator runs in "MODULE" mode keyed by the
                            // module id resolved above.
                            if (oNumGen.Generate(iModule,
                            "MODULE", Type.Missing, ref sNumber, ref sErr,
                            oDsAttr, ref oDsAttrValue, ref iNumberMaskId, false) == 1)
                            {
                                //display the generated Number correctly
                                if (sNumber.Length > 0)
                                {
                                    
                                    oRows[0]["DEFAULT_VALUE"] = sNumber;

                                    gvProperties.ActiveEditor.Text = sNumber;

                                }//If End

                            }//If End
                        }//If End
                    }//Else End

                }//If End


            }
            catch (Exception ex)
            {

                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LvlMgr");
                }
                catch (Exception NestedEx)
                {
                }
            }
            finally
            {
            }

            // Drops the generator reference once numbering is done or has failed.
            oNumGen = null;
        }

        /// <summary>
        /// Fill Customised Charecter details
        /// </summary>
        private void FilleCustomProperties()
        {

            DataRow[] drwsGroup = null;
            string sGroup = string.Empty;
            int iGroup = 0;
            int iCustomGroupID = 0;
            try
            {

                // Maps the object type to the CUSTOMIZE_GROUP code used in Table 2: document 1,
                // part 2, task 3, and -1 for any other type.
                int iCustomizeGroup = -1;

                if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    iCustomizeGroup = 1;
                }
                else if (iObjType == (int)enumObjectType.PART)
                {
                    iCustomizeGroup = 2;
                }
                else if (iObjType == (int)enumObjectType.TASK)
                {
                    iCustomizeGroup = 3;
                }


                if (oDsCommon != null && oDsCommon.Tables.Count > 1 && oDsCommon.Tables[2].Rows.Count > 0)
                {
                    // Finds the GROUP_ID of the "Custom Details" group that belongs to this
                    // object's customize group.
                    drwsGroup = oDsCommon.Tables[2].Select("GROUP_DESCRIPTION = 'Custom Details' AND CUSTOMIZE_GROUP = " + iCustomizeGroup);
                    if (drwsGroup.Length > 0)
                        int.TryParse(drwsGroup[0]["GROUP_ID"].ToString(), out iCustomGroupID);
                }


                if (oDsCustom != null && oDsCustom.Tables.Count > 0 && oDsCustom.Tables[0].Rows.Count > 0)
                {
                    
                    DataRow drw = null;
                    // New custom rows are numbered after the highest SL_NO already in Table 0, for
                    // example a maximum of 12 gives 13 for the first custom field.
                    int slno =(int)oDsCommon.Tables[0].Compute("MAX(SL_NO)", "") + 1;
                   
                    foreach (DataRow dr in oDsCustom.Tables[0].Rows)
                    {
                        // Each custom characteristic is matched by FIELD_NAME against saved custom
                        // rows in Table 1; a match copies the saved settings, and no match builds
                        // a fresh row from the characteristic.
                        DataRow[] drws = oDsCommon.Tables[1].Select("FIELD_NAME='" + dr["FIELD_NAME"].ToString() + "' AND IS_CUSTOM=1");

                        if (drws.Length > 0)
                        {
                            // Several saved rows for one field mean one per view, so the match is
                            // narrowed to the view chosen in `cboViews`; if none belong to that
                            // view, the field is not added.
                            if (drws.Length > 1)
                            {
                                drws = null;
                                drws = oDsCommon.Tables[1].Select("FIELD_NAME='" + dr["FIELD_NAME"].ToString() + "' AND IS_CUSTOM=1 AND VIEW_ID = " + (int)cboViews.SelectedValue + "");
                            }

                            if (drws.Length > 0)
                            {
                                if (dr["FIELD_NAME"].ToString() == drws[0]["FIELD_NAME"].ToString())
                                {
                                    try
                                    {
                                        drwsGroup = null;
                                        sGroup = string.Empty;
                                        iGroup = 0;
                                        
                                        if (oDsCommon.Tables.Count > 2 && oDsCommon.Tables[2].Rows.Count > 0)
                                        {
                                            // The group comes from the saved row, and its
                                            // description is looked up in Table 2; if it is not
                                            // found, the row falls back to group 4, "Custom
                                            // Details".
                                            int.TryParse(drws[0]["GROUP_ID"].ToString(), out iGroup);
                                            drwsGroup = oDsCommon.Tables[2].Select("GROUP_ID=" + iGroup );
                                            if (drwsGroup != null && drwsGroup.Length > 0)
                                            {
                                                sGroup = drwsGroup[0]["GROUP_DESCRIPTION"].ToString();
                                            }
                                        }

                                        drw = oDsCommon.Tables[0].NewRow();

                                        drw["FIELD_NAME"] = drws[0]["FIELD_NAME"];
                                        if (oDsCommon.Tables[0].Columns.Contains("DATA_TYPE") && oDsCustom.Tables[0].Columns.Contains("DATA_TYPE"))
                                            drw["DATA_TYPE"] = dr["DATA_TYPE"];
                                        drw["FIELD_DESCRIPTION"] = dr["CHAR_NAME"];
                                        drw["DEFAULT_VALUE"] = drws[0]["DEFAULT_VALUE"];
                                        drw["IS_MANDATORY"] = drws[0]["IS_MANDATORY"];
                                        drw["DEFAULT_VALUE_INTERNAL"] = drws[0]["DEFAULT_VALUE_INTERNAL"];
                                        // Views whose id is below 3 show every custom field; other
                                        // views keep the saved DISPLAY flag.
                                        if (cboViews != null && cboViews.Items.Count > 0 && (int)cboViews.SelectedValue < 3)
                                            drw["ICHECK"] = 1;                                        
                                        else
                                            drw["ICHECK"] = drws[0]["DISPLAY"];
                                        // A saved custom row keeps its saved sequence number
                                        // instead of taking `slno`.
                                        drw["SL_NO"] = drws[0]["SL_NO"];
                                        drw["IS_CUSTOM"] = 1;
                                        if (sGroup.Length > 0)
                                        {
                                            drw["GROUP_ID"] = iGroup;
                                            drw["GROUP_DESCRIPTION"] = sGroup;
                                        }
                                        else
                                        {
                                            drw["GROUP_ID"] = 4;
                                            drw["GROUP_DESCRIPTION"] = "Custom Details";
                                        }


                                        // The empty catch skips a field whose row cannot be built
                                        // or added, and the loop moves on to the next
                                        // characteristic.
                                        oDsCommon.Tables[0].Rows.Add(drw);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An unsaved custom field takes its default and mandatory flag from
                            // the characteristic, group 4 and the next free sequence number.
                            drw = oDsCommon.Tables[0].NewRow();

                            drw["FIELD_NAME"] = dr["FIELD_NAME"];
                            drw["FIELD_DESCRIPTION"] = dr["CHAR_NAME"];
                            drw["DEFAULT_VALUE"] = dr["DEFAULT_VALUE"];
                            drw["IS_MANDATORY"] = dr["IS_MANDATORY"];
                            if (oDsCommon.Tables[0].Columns.Contains("DATA_TYPE") && oDsCustom.Tables[0].Columns.Contains("DATA_TYPE"))
                                drw["DATA_TYPE"] = dr["DATA_TYPE"];
                            if (cboViews != null && cboViews.Items.Count > 0 && (int)cboViews.SelectedValue < 3)
                                drw["ICHECK"] = 1;
                            else
                                drw["ICHECK"] = dr["IS_MANDATORY"];
                            drw["IS_CUSTOM"] = 1;
                            drw["GROUP_ID"] = 4;
                            drw["SL_NO"] = slno;
                            drw["GROUP_DESCRIPTION"] = "Custom Details";
                            oDsCommon.Tables[0].Rows.Add(drw);
                        }

                        // `slno` advances for every characteristic, including saved or skipped
                        // ones, so numbers can have gaps: with a maximum of 12, a saved field then
                        // a new one gives the new one 14.
                        slno++;

                    }                  
                    
                }

                

            }
            catch (Exception ex)
            {

                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LvlMgr");
                }
                catch (Exception NestedEx)
                {
                }
            }
            finally
            {
            }
        }

       
        #endregion

        #region Fill Saved Details

        /// <summary>
        /// Fill saved properties details
        /// </summary>
        /// <param name="iGENO_KEY"></param>
        private void FillSavedProperties(int iGENO_KEY)
        {
            // Holds each row's parsed IS_MANDATORY; `TryParse` sets 0 when the value is blank or
            // not a number.
            int iMandatory = -1;

            try
            {
                if (oDsCommon.Tables.Count > 0 && oDsCommon.Tables[1].Rows.Count > 0)
                {
                    // Matching runs on a table built from Table 1's DefaultView, so any filter or
                    // sort on that view applies to the saved rows used here.
                    DataTable dDuplicates = oDsCommon.Tables[1].DefaultView.ToTable();
                    foreach (DataRow drDets in oDsCommon.Tables[0].Rows)
                    {
                        // When several saved rows share a field name, only the first one returned
                        // is applied.
                        DataRow[] drwsPersonalize = dDuplicates.Select("FIELD_NAME='" + drDets["FIELD_NAME"].ToString() + "'");
                        if (drwsPersonalize.Length > 0)
                        {
                            drDets["ICHECK"] = drwsPersonalize[0]["DISPLAY"];
                            drDets["SL_NO"] = drwsPersonalize[0]["SL_NO"];
                            // The GENO_KEY field shows `sGenoString` instead of its saved default.
                            if (drwsPersonalize[0]["FIELD_NAME"].ToString().Equals("GENO_KEY"))
                                drDets["DEFAULT_VALUE"] = sGenoString;
                            else
                                drDets["DEFAULT_VALUE"] = drwsPersonalize[0]["DEFAULT_VALUE"];
                            drDets["GROUP_ID"] = drwsPersonalize[0]["GROUP_ID"];
                            // The group description is taken from Table 2; a group missing there
                            // leaves DBNull, which `ValidateProperties` later reports as a
                            // property without a group.
                            if (oDsCommon.Tables[2].Select("GROUP_ID=" + drwsPersonalize[0]["GROUP_ID"] + "").Length > 0)
                                drDets["GROUP_DESCRIPTION"] = oDsCommon.Tables[2].Select("GROUP_ID=" + drwsPersonalize[0]["GROUP_ID"] + "")[0]["GROUP_DESCRIPTION"].ToString();
                            else
                                drDets["GROUP_DESCRIPTION"] = DBNull.Value;
                            drDets["IS_MANDATORY"] = drwsPersonalize[0]["IS_MANDATORY"];
                            int.TryParse(drDets["IS_MANDATORY"].ToString(), out iMandatory);
                            // A mandatory field is forced visible, whatever its saved DISPLAY flag
                            // is.
                            if (iMandatory == 1)
                                drDets["ICHECK"] = 1;
                            drDets["DEFAULT_VALUE_INTERNAL"] = drwsPersonalize[0]["DEFAULT_VALUE_INTERNAL"];
                            drDets["DEFAULT_VALUE_INTERNAL_ID"] = drwsPersonalize[0]["DEFAULT_VALUE_INTERNAL_ID"];
                            drDets["GENO_KEY"] = iGENO_KEY;
                        }
                        else
                        {
                            // Rows with no saved settings only get the key stamped, and are made
                            // visible if mandatory.
                            drDets["GENO_KEY"] = iGENO_KEY;
                            int.TryParse(drDets["IS_MANDATORY"].ToString(), out iMandatory);
                            if (iMandatory == 1)
                                drDets["ICHECK"] = 1;
                        }
                    }
                    // Marks every row in the DataSet as unchanged, so these overlay edits do not
                    // show up as pending changes. Exceptions are not caught in this method and
                    // reach the caller.
                    oDsCommon.AcceptChanges();
                }
            }
            finally
            {
            }
        }

        #endregion
        #region Remove Properties

        /// <summary>
        /// Remove properties not required
        /// </summary>
        private void ArragePropertyBasedonGenoType(int iObj)
        {
            try
            {

 

                // Holds the header's GENO_CORRES flag; it is read only for documents and decides
                // standard versus integrated handling.
                int iGeno_Corres = 0;

                if (iObjType == (int)enumObjectType.PART)
                {
                
                    // Each distinct group description in Table 2 is offered in the grid's group
                    // editor `rpiCGroups`.
                    foreach (DataRow drDets in oDsCommon.Tables[2].Rows)
                    {
						if (!rpiCGroups.Items.Contains(drDets["GROUP_DESCRIPTION"]))
                            rpiCGroups.Items.Add(drDets["GROUP_DESCRIPTION"]);                        
                    }
                    // The "Part- Basic" view is removed from the view list for parts; the loop
                    // runs over the array from `Select`, so removing rows does not disturb it.
                    foreach (DataRow drwDV in oDsCommon.Tables[4].Select("VIEW_NAME='Part- Basic'"))
                    {
                        oDsCommon.Tables[4].Rows.Remove(drwDV);
                    }

                    // With no saved personalization, every mandatory property starts checked.
                    if (!(oDsCommon.Tables[1].Rows.Count > 0))
                    {
                        DataRow[] drwsMandatory = oDsCommon.Tables[0].Select("IS_MANDATORY=1");
                        if (drwsMandatory.Length > 0)
                        {
                            foreach (DataRow drwMamdatory in drwsMandatory)
                            {
                                drwMamdatory["ICHECK"] = 1;
                                drwMamdatory["IS_MANDATORY"] = 1;
                            }
                        }
                    }
                }
                else if (iObjType == (int)enumObjectType.TASK)
                {
					// Tasks get the same group list and mandatory defaults as parts, but keep all
					// their views.
					foreach (DataRow drDets in oDsCommon.Tables[2].Rows)
                    {						
						if (!rpiCGroups.Items.Contains(drDets["GROUP_DESCRIPTION"]))
                            rpiCGroups.Items.Add(drDets["GROUP_DESCRIPTION"]);                        
                    }
					
					if (!(oDsCommon.Tables[1].Rows.Count > 0))
                    {
                        DataRow[] drwsMandatory = oDsCommon.Tables[0].Select("IS_MANDATORY=1");
                        if (drwsMandatory.Length > 0)
                        {
                            foreach (DataRow drwMamdatory in drwsMandatory)
                            {
                                drwMamdatory["ICHECK"] = 1;
                                drwMamdatory["IS_MANDATORY"] = 1;
                            }
                        }
                    }
                }
                else if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    //Integrated or Standard Document
                    //If the Selected Object is Normal One
                    //Ome the Correspondene
                    int.TryParse(oDsCommon.Tables[3].Rows[0]["GENO_CORRES"].ToString(), out iGeno_Corres);
                    // A flag of 0 is a standard document: correspondence-only rows and the
                    // "Correspondence- Default" view are removed.
                    if (iGeno_Corres == 0)
                    {
                        DataRow[] drws = oDsCommon.Tables[0].Select("IS_CORRESPONDENCE=1");
                        if (drws.Length > 0)
                        {
                            for (int i = 0; i < drws.Length; i++)
                            {
                                oDsCommon.Tables[0].Rows.Remove(drws[i]);
                            }
                        }

                        drws = oDsCommon.Tables[4].Select("VIEW_NAME='Correspondence- Default'");
                        if (drws.Length > 0)
                        {
                            for (int i = 0; i < drws.Length; i++)
                            {
                                oDsCommon.Tables[4].Rows.Remove(drws[i]);
                            }
                        }

                        if (!(oDsCommon.Tables[1].Rows.Count > 0))
                        {
                            // Only non-correspondence mandatory rows are checked by default here.
                            DataRow[] drwsMandatory = oDsCommon.Tables[0].Select("IS_MANDATORY=1 AND IS_CORRESPONDENCE=0");
                            if (drwsMandatory.Length > 0)
                            {
                                for (int i = 0; i < drwsMandatory.Length; i++)
                                {
                                    drwsMandatory[i]["ICHECK"] = 1;
                                    drwsMandatory[i]["IS_MANDATORY"] = 1;
                                }
                            }
                        }

                        //Fill the group list
                        rpiCGroups.Items.Clear();
                        // The group list is rebuilt from scratch and leaves out groups 3 and 9 for
                        // standard documents.
                        drws = oDsCommon.Tables[2].Select("GROUP_ID<>3");
                        if (drws.Length > 0)
                        {
                            int i = 0;
                            while (i < drws.Length)
                            {
                                if (drws[i]["GROUP_ID"].ToString() == "9")
                                { }
                                else
                                {
									if (!rpiCGroups.Items.Contains(drws[i]["GROUP_DESCRIPTION"]))
                                        rpiCGroups.Items.Add(drws[i]["GROUP_DESCRIPTION"]);
                                }

                                i++;
                            }
                        }

                        // Each of the three internal rows must exist in Table 0; if one is
                        // missing, the indexer throws and the outer catch ends the method, so the
                        // later steps do not run.
                        if (iObj == 0)
                        {
                            int iDocOrigType;

                            int.TryParse(oDsCommon.Tables[3].Rows[0]["DOC_ORIGIN_TYPE"].ToString(), out iDocOrigType);
                            if (iDocOrigType == 1)//Internal Document
                            {
                                oDsCommon.Tables[0].Rows.Remove(oDsCommon.Tables[0].Select("FIELD_NAME='INT_APPR_STATUS_CODE'")[0]);
                                oDsCommon.Tables[0].Rows.Remove(oDsCommon.Tables[0].Select("FIELD_NAME='INTR_STAT_DESC'")[0]);
                                oDsCommon.Tables[0].Rows.Remove(oDsCommon.Tables[0].Select("FIELD_NAME='REV_REQ_INTERNAL'")[0]);
                            }
                        }
                    }
                    else //Integrated Document
                    {
                        // An integrated document has the "Document- Default" view removed instead.
                        DataRow[] drws = oDsCommon.Tables[4].Select("VIEW_NAME='Document- Default'");
                        if (drws.Length > 0)
                        {
                            for (int i = 0; i < drws.Length; i++)
                            {
                                oDsCommon.Tables[4].Rows.Remove(drws[i]);
                            }
                        }

                        if (!(oDsCommon.Tables[1].Rows.Count > 0))
                        {
                            DataRow[] drwsMandatory = oDsCommon.Tables[0].Select("IS_MANDATORY=1");
                            if (drwsMandatory.Length > 0)
                            {
                                foreach (DataRow drwMamdatory in drwsMandatory)
                                {
                                    drwMamdatory["ICHECK"] = 1;
                                    drwMamdatory["IS_MANDATORY"] = 1;
                                }
                            }
                        }
                        try
                        {
                            //Remove these properties from the table
                            DataTable dTab = new DataTable();
                            // Three fields are removed by filtering Table 0's default view,
                            // copying the filtered rows out, clearing the table and merging the
                            // copy back. The RowFilter stays set on the view afterwards.
                            oDsCommon.Tables[0].DefaultView.RowFilter = "FIELD_NAME <> 'INT_REV_NO' AND FIELD_NAME <> 'REV_NO_VALUE' AND FIELD_NAME <> 'LCS_STATUS_CODE'";
                            dTab = oDsCommon.Tables[0].Clone();
                            dTab = oDsCommon.Tables[0].DefaultView.ToTable();
                            oDsCommon.Tables[0].Rows.Clear();
                            oDsCommon.Tables[0].Merge(dTab);
                            oDsCommon.AcceptChanges();
                            dTab = null;
                        }
                        catch
                        {
                        }

                        //Fill the group list
                        rpiCGroups.Items.Clear();

                        // Integrated documents list every group except group 9.
                        foreach (DataRow dr in oDsCommon.Tables[2].Rows)
                        {

                            if (dr["GROUP_ID"].ToString() == "9")
                            { }
                            else
                            {
                                    if (!rpiCGroups.Items.Contains(dr["GROUP_DESCRIPTION"]))
                                        rpiCGroups.Items.Add(dr["GROUP_DESCRIPTION"]);
                            }
                        }


                    }


                    // With `iObj` 0, DOC_ORIGIN_TYPE in both Table 0 and Table 1 is synced to the
                    // header's origin type. DOC_ORIGIN is cleared wherever the stored origin type
                    // differs, because its value depends on the type.
                    if (iObj == 0)
                    {

                        int iDocOrigType = 0;

                        DataRow[] rowDocOrg = null;

                        int.TryParse(oDsCommon.Tables[3].Rows[0]["DOC_ORIGIN_TYPE"].ToString(), out iDocOrigType);
                        string sDocOrgDesc = oDsCommon.Tables[3].Rows[0]["DOC_ORIGIN_TYPE_DESCR"].ToString();


                        DataRow[] drws = oDsCommon.Tables[0].Select("FIELD_NAME = 'DOC_ORIGIN_TYPE'");

                        if (drws != null && drws.Length > 0)
                        {
                            // For example, a stored type of 2 against a header type of 1 clears
                            // DOC_ORIGIN in Table 0, then sets the type to 1 with the header's
                            // description.
                            if (oTools.ConvertToInt(drws[0]["DEFAULT_VALUE_INTERNAL"].ToString()) != iDocOrigType)
                            {
                                //Document Origin IDs are mismatching.
                                rowDocOrg = oDsCommon.Tables[0].Select("FIELD_NAME = 'DOC_ORIGIN'");
                                if (rowDocOrg != null && rowDocOrg.Length > 0)
                                {
                                    //Reset it
                                    rowDocOrg[0]["DEFAULT_VALUE_INTERNAL"] = string.Empty;
                                    rowDocOrg[0]["DEFAULT_VALUE"] = string.Empty;

                                    // The reset is accepted at once so it is not left as a pending
                                    // change on the table.
                                    rowDocOrg[0].Table.AcceptChanges();
                                }

                            }

                            drws[0]["DEFAULT_VALUE_INTERNAL"] = iDocOrigType;
                            drws[0]["DEFAULT_VALUE"] = sDocOrgDesc;
                            drws[0].AcceptChanges();
                        }



                        // The same sync is repeated for the saved row in Table 1, so saved and
                        // working values agree.
                        drws = oDsCommon.Tables[1].Select("FIELD_NAME = 'DOC_ORIGIN_TYPE'");

                        if (drws != null && drws.Length > 0)
                        {
                            if (oTools.ConvertToInt(drws[0]["DEFAULT_VALUE_INTERNAL"].ToString()) != iDocOrigType)
                            {
                                rowDocOrg = oDsCommon.Tables[1].Select("FIELD_NAME = 'DOC_ORIGIN'");
                                if (rowDocOrg != null && rowDocOrg.Length > 0)
                                {
                                    //Reset it
                                    rowDocOrg[0]["DEFAULT_VALUE_INTERNAL"] = string.Empty;
                                    rowDocOrg[0]["DEFAULT_VALUE"] = string.Empty;

                                    rowDocOrg[0].Table.AcceptChanges();
                                }

                            }

                            drws[0]["DEFAULT_VALUE_INTERNAL"] = iDocOrigType;
                            drws[0]["DEFAULT_VALUE"] = sDocOrgDesc;
                            drws[0].AcceptChanges();
                        }



                        // Any origin other than 1 removes the external agency fields and the
                        // internal approval fields; each must exist or the indexer throws. For a
                        // standard document with `iObj` 0, the internal approval rows are removed
                        // whichever the origin type.
                        if (iDocOrigType != 1)//Internal
                        {
                            oDsCommon.Tables[0].Rows.Remove(oDsCommon.Tables[0].Select("FIELD_NAME='EXT_AGENCY_TRN_NO'")[0]);
                            oDsCommon.Tables[0].Rows.Remove(oDsCommon.Tables[0].Select("FIELD_NAME='EXT_AGENCY_TRN_RCPT_DATE'")[0]);

                            oDsCommon.Tables[0].Rows.Remove(oDsCommon.Tables[0].Select("FIELD_NAME='INT_APPR_STATUS_CODE'")[0]);
                            oDsCommon.Tables[0].Rows.Remove(oDsCommon.Tables[0].Select("FIELD_NAME='INTR_STAT_DESC'")[0]);
                            oDsCommon.Tables[0].Rows.Remove(oDsCommon.Tables[0].Select("FIELD_NAME='REV_REQ_INTERNAL'")[0]);
                        }

                    }
                }
            }
            catch (Exception ex)
            {

                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LvlMgr");
                }
                catch (Exception NestedEx)
                {
                }
            }
            finally
            {
            }
        }

        #endregion
        #region Save Customisation
        
        /// <summary>
        /// Validate Properties Details before Saving
        /// </summary>
        /// <returns></returns>
        private int ValidateProperties(ref string sErr)
        {
            // Errors are collected as rows of a one-column table, which is later shown in a grid
            // dialog.
            DataSet dsError = new DataSet();
            dsError.Tables.Add();
            // Rows are written with the key "ERROR"; `DataRow` column lookup falls back to a
            // case-insensitive match, so it resolves to this "Error" column.
            dsError.Tables[0].Columns.Add("Error", typeof(string));

            DataRow drw = null;
            int iSheetNo = 0;
            string sSheetNo = "0";
            int iNo_Of_Sheets = 0;

            int iIsActivityChecked = -1;
            int iIsSubActivityChecked = -1;
            DataRow[] drwChkActivity = null;

            int iReturn = -1;

            try
            {
               
                // Every property row in Table 0 is checked in one pass, and all failures are
                // gathered before anything is shown.
                foreach (DataRow dr in oDsCommon.Tables[0].Rows)
                {
                    //More than one pipe character is not allowed in document number
                    if (dr["FIELD_NAME"].ToString() == "DOC_NO" && dr["DEFAULT_VALUE"].ToString().Length > 0)
                        if (dr["DEFAULT_VALUE"].ToString().Contains(@"|"))
                        {
                            drw = dsError.Tables[0].NewRow();
                            drw["ERROR"] = "Pipe character '|' is not allowed in document number.";
                            dsError.Tables[0].Rows.Add(drw);
                        }

                    //Group is required for each property
                    if (!(dr["GROUP_DESCRIPTION"]!=DBNull.Value && dr["GROUP_ID"]!=DBNull.Value) || dr["GROUP_DESCRIPTION"].ToString().Trim() == string.Empty)
                    {
                        // A row fails when its group id or description is DBNull, or when the
                        // description is blank.
                        drw = dsError.Tables[0].NewRow();
                        drw["ERROR"] = "Group not provided for the property - " + dr["FIELD_DESCRIPTION"].ToString();
                        dsError.Tables[0].Rows.Add(drw);
                    }

                    if (dr["FIELD_NAME"].ToString() == "NO_OF_SHEETS")
                        int.TryParse(dr["DEFAULT_VALUE"].ToString(), out iNo_Of_Sheets);

                    if (dr["FIELD_NAME"].ToString() == "SHEET_NO")
                    {
                        sSheetNo = dr["DEFAULT_VALUE"].ToString();
                        int.TryParse(dr["DEFAULT_VALUE"].ToString(), out iSheetNo);
                    }

                    // Activity rule: a checked SUB_ACTIVITY_ID needs ACTIVITY_ID to be checked
                    // too. `iIsActivityChecked` holds the current row's ICHECK, and
                    // `iIsSubActivityChecked` holds ACTIVITY_ID's ICHECK.
                    if (dr["FIELD_NAME"].ToString() == "SUB_ACTIVITY_ID" || dr["FIELD_NAME"].ToString() == "ACTIVITY_ID")
                    {
                        int.TryParse(dr["ICHECK"].ToString(),out iIsActivityChecked);

                        if(dr["FIELD_NAME"].ToString() == "SUB_ACTIVITY_ID")
                        {
                            drwChkActivity = oDsCommon.Tables[0].Select("FIELD_NAME='ACTIVITY_ID'");
                            if (drwChkActivity.Length > 0)
                            {
                                int.TryParse(drwChkActivity[0]["ICHECK"].ToString(), out iIsSubActivityChecked);
                                // For example, sub-activity ICHECK 1 with activity ICHECK 0 adds
                                // message M_17692, while activity checked and sub-activity
                                // unchecked passes.
                                if (iIsSubActivityChecked != iIsActivityChecked && iIsActivityChecked == 1)
                                {
                                    drw = dsError.Tables[0].NewRow();
                                    drw["ERROR"] = WMsg.MsgManager.GetMessage("M_17692").ToString() + " - " + dr["FIELD_DESCRIPTION"].ToString();
                                    dsError.Tables[0].Rows.Add(drw);
                                }
                            }
                        }
                    }
                }

                // Any error shows the list in a modal dialog and returns -1; only a clean pass
                // returns 1, and an exception also returns -1 with `sErr` set.
                if (dsError.Tables[0].Rows.Count > 0)
                {
                    sMessage = string.Empty;
                    sMessage = "Validation Failed.";

                    frmHelpGrid frmGrid = new frmHelpGrid(sMessage,dsError);

                    frmGrid.ShowDialog();

                    iReturn = -1;
                }
                else
                {
                    iReturn = 1;
                }

            }
            catch (Exception ex)
            {

                sErr = ex.Message;

                try
                {
                    this.oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LvlMgr");
                }
                catch (Exception NestedEx)
                {
                }
            }
            return iReturn;
        }

        /// <summary>
        /// Save the Personalize Properties
        /// </summary>
        /// <param name="ListOfSQLs"></param>
        private int getPersonalizeDBChanges(ref ArrayList ListOfSQLs)
        {
            int functionReturnValue = -1;
            StringBuilder oSB = null;

            try
            {
                // Single quotes in the login name are doubled so it can sit inside the N'...'
                // literals below.
                string sLoginName = (oTools.LoginName ?? string.Empty).Replace("'", "''");

                oSB = new StringBuilder();

                // The view id field is refreshed from the combo; with no selection it keeps its
                // previous value.
                if (cboViews != null && cboViews.Items.Count > 0 && cboViews.SelectedValue!=null)
                    int.TryParse(cboViews.SelectedValue.ToString(), out iViewID);

                // Each statement gets the "*," prefix. The delete clears this user's rows for the
                // current view, then the update unselects every view for this key and login, so
                // the inserts that follow, which set IS_SELECTED_VIEW 1, leave the current view as
                // the only selected one. Reordering these would lose that flag.
                oSB.Append(" DELETE FROM OBJECT_GENO_FIELDS_PERSONALIZE WHERE GENO_KEY=" + iGenoKey + "  AND LOGIN_NAME= N'" + sLoginName + "' AND CUSTOMIZE_OBJECT="+ iCustomizeObj +" AND VIEW_ID=" + iViewID + ";");
                ListOfSQLs.Add("*," + oSB.ToString());
                oSB = new StringBuilder();
                oSB.Append(" UPDATE OBJECT_GENO_FIELDS_PERSONALIZE SET IS_SELECTED_VIEW=0 WHERE GENO_KEY=" + iGenoKey + "  AND LOGIN_NAME= N'" + sLoginName + "' AND CUSTOMIZE_OBJECT=" + iCustomizeObj + ";");
                ListOfSQLs.Add("*," + oSB.ToString());

                foreach (DataRow dr in oDsCommon.Tables[0].Rows)
                {
                    oSB = new StringBuilder();

                    //Get Group ID by Group Description
                    DataRow[] drwsGrp = oDsCommon.Tables[2].Select("GROUP_DESCRIPTION ='" + dr["GROUP_DESCRIPTION"] + "'");

                    if (drwsGrp.Length > 0)
                    {
                        dr["GROUP_ID"] = drwsGrp[0]["GROUP_ID"];
                    }

                    int iGroupID = 0;
                    // `TryParse` turns a blank or non-numeric value into 0 for this and each flag
                    // below, so the inserted numbers are always valid integers.
                    int.TryParse(dr["GROUP_ID"].ToString(), out iGroupID);

                    //Converting Values
                    int iIsMandatory = 0;
                    int iIsCorres = 0;
                    int iInternalDefValue = 0;
                    int iIsCustom = 0;
                    int iSLNo = 0;
                    int iDisplay = 0;

                    int.TryParse(dr["IS_MANDATORY"].ToString(), out iIsMandatory);
                    int.TryParse(dr["IS_CORRESPONDENCE"].ToString(), out iIsCorres);
                    int.TryParse(dr["DEFAULT_VALUE_INTERNAL_ID"].ToString(), out iInternalDefValue);
                    int.TryParse(dr["IS_CUSTOM"].ToString(), out iIsCustom);
                    int.TryParse(dr["SL_NO"].ToString(), out iSLNo);
                    // The grid's ICHECK column is stored as DISPLAY.
                    int.TryParse(dr["ICHECK"].ToString(), out iDisplay);

                    oSB.Append(" INSERT INTO OBJECT_GENO_FIELDS_PERSONALIZE(GENO_KEY,SL_NO,DISPLAY,GROUP_ID,FIELD_NAME,IS_MANDATORY,DEFAULT_VALUE,IS_CORRESPONDENCE,");
                    oSB.Append(" VIEW_ID,IS_SELECTED_VIEW,IS_MODIFIED,DEFAULT_VALUE_INTERNAL,DEFAULT_VALUE_INTERNAL_ID,IS_CUSTOM,LOGIN_NAME,CUSTOMIZE_OBJECT) ");
                    oSB.Append(" VALUES(" + iGenoKey + "," + iSLNo + "," + iDisplay + "," + iGroupID + ",N'" + dr["FIELD_NAME"].ToString().Replace("'", "''") + "' ," + iIsMandatory + ", ");
                    // DEFAULT_VALUE goes through `oTools.CompileSQL`, while the field name and
                    // internal value have their quotes doubled directly.
                    oSB.Append(" N'" + oTools.CompileSQL(dr["DEFAULT_VALUE"].ToString()) + "', " + iIsCorres + "," + iViewID + ",");
                    // Each inserted row is marked as the selected view (1) and as not modified
                    // (0).
                    oSB.Append(" 1, 0,N'" + dr["DEFAULT_VALUE_INTERNAL"].ToString().Replace("'", "''") + "'," + iInternalDefValue + " , " + iIsCustom + ",N'"+ sLoginName +"'," + iCustomizeObj + ")");

                    // Statements are only collected here; running the list is left to the caller.
                    ListOfSQLs.Add("*," + oSB.ToString());

                    oSB = null;
                }
                functionReturnValue = 1;
            }
            catch (Exception)
            {
                // Errors are rethrown, so the caller sees an exception instead of -1, and
                // `ListOfSQLs` may already hold some statements.
                throw;
            }
            finally
            {

            }
            // Returns 1 only after a statement has been added for every row in Table 0.
            return functionReturnValue;

        }

        #endregion

    }
}
