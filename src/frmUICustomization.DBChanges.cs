/*
 * Collects the SQL batches that save the view customization shown on this form for one genealogy
 * and appends them to the caller's list, each prefixed with "*,". The batches are built here; only
 * the replace statements from the document path run here, on a background worker. Control passes
 * through validation and two early exits (personalization callers and inherit-from-parent), then
 * snapshots the grid dataset, checks whether other genealogies share the view, and validates the
 * replace through DocumentTools. After that it queues selected-view updates for the current
 * genealogy, its children and same-level genealogies, plus project links and a temp-table cleanup.
 * The return value is 1 for success, 0 when the user or a check cancels, and -1 for a refusal or
 * an error.
 */
using WMsg;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DocGen;
using System.ComponentModel;
using System.Text;
using Utilities;
using DevExpress.XtraEditors;

namespace LevelManager
{
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Appends SQL strings to ListOfSQLs and does not execute most of them. Returns 1 after a
        /// full build, 0 when the user answers No, inheritance validation fails or a same-level
        /// apply returns -2, and -1 for failed validation, an invalid or default view, replace
        /// conflicts, project handling on views 1, 2 or iPartView, or any exception. Some exits
        /// clear the whole list, including entries the caller added before the call.
        /// </summary>
        public int GetDBChanges(ref ArrayList ListOfSQLs)
        {
            // Stays -1 until the last statement of the try block, so every exception path and
            // every early exit that skips that statement reports failure.
            int iReturn = -1;
            string sReturn = string.Empty;
            string[] SQLs = null;
            string[] sSelSQLs = null;
            // A single builder is cleared and reused for the current, child and same-level
            // batches, so each batch must be added to the list before the next Clear.
            StringBuilder sbSQLs = new StringBuilder();
            // Ds1Common holds the query for other genealogies sharing the view, and DsCommon holds
            // the fields and parent view query. DsDetail is declared here.
            System.Data.DataSet Ds1Common = new System.Data.DataSet();
            System.Data.DataSet DsDetail = new System.Data.DataSet();
            System.Data.DataSet DsCommon = new System.Data.DataSet();

            int iErrCode = -1;
            string sSQL = string.Empty;
            string sReplaceSQL = string.Empty;

            try
            {
                //Code to validate whether DB changes to be done for current properties settings made by the user
                if (ValidateProperties(ref sReturn) != 1)
                {
                    // ValidateProperties must return exactly 1. Any other value leaves the list
                    // untouched.
                    return -1;
                }
                //end code


                // To get db updation for customizing different object genealogy view properties
                if (iCalledFrom == 1 || iCalledFrom == 2 || iCalledFrom == 4 || iCalledFrom == 3 || iCalledFrom == 5 || iCalledFrom == 6)
                {
                    // Callers with iCalledFrom 1 to 6 get all their SQL from
                    // getPersonalizeDBChanges. None of the view, child or project logic below runs
                    // for them, and the method returns 1 without reading a result from that call.
                    getPersonalizeDBChanges(ref ListOfSQLs);
                    return 1;
                }


                // The check runs only when the combo is bound and has items. A selected value of
                // -1 is refused with message M_5089. sMessage is also set, but the box shows the
                // message resource.
                if (cboViews != null && cboViews.DataSource != null && cboViews.Items.Count > 0)
                    if (Convert.ToInt32(cboViews.SelectedValue) == -1)
                    {
                        sMessage = "Please select a valid view.";
                        MessageBox.Show(MsgManager.GetMessage("M_5089"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }


                //Prevent the user from editing the default view
                if (!chkInheritParentDeflt.Checked && bIsPropertyEdited)
                {
                    // When properties were edited and the form is not inheriting from the parent,
                    // views 1, 2, iPartView and iTaskBasicViewID are refused and the user must
                    // save under a new view.
                    if ((int)cboViews.SelectedValue == 1 || (int)cboViews.SelectedValue == 2 || (int)cboViews.SelectedValue == iPartView || (int)cboViews.SelectedValue == iTaskBasicViewID)
                    {
                        sMessage = "The default view cannot be edited. Please save this view as a new View.";
                        MessageBox.Show(sMessage, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return -1;
                    }
                }


                // The inherit-from-parent path builds one batch and returns in every case. The
                // grid snapshots, replace validation and selected-view updates further down never
                // run for it.
                if (chkInheritParentDeflt.Checked)
                {
                    if (iObjType == (int)enumObjectType.DOCUMENT)
                    {
                        // Only documents are checked against the parent. If the check gives no
                        // text, M_7110 is shown instead, and the method returns 0 with nothing
                        // appended.
                        if (ValidateInheritFromParent(iGenoKey, ref sReturn) != 1)
                        {
                            if (sReturn.Length <= 0)
                                sReturn = MsgManager.GetMessage("M_7110");
                            MessageBox.Show(sReturn, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                            return 0;
                        }
                    }
                    // Runs before the SQL for this path is built. The SQL below still passes the
                    // current genealogy key and the selected view.
                    SetParentGenealogyAsDefault(iGenoKey, ref sReturn);
                    //Code added for to get the same view propeties for all the genealogy with the same level code, when a level manager
                    //or attribute form properties are customised for a Genealogy by using "show default view set
                    if (chkApplyDefault.Checked)
                    {
                        try
                        {
                            // A result of -2 clears the caller's entire list and returns 0.
                            // Exceptions from the call are swallowed, so the stored procedure SQL
                            // below is still built when it throws.
                            iErrCode = ApplyPropertiestoallsamenamelevelgenealogies(iGenoKey, (int)cboViews.SelectedValue, sLevelCode, ref oDsCommon, ref sReturn);
                            if (iErrCode == -2)
                            {
                                ListOfSQLs.Clear();
                                return 0;
                            }
                        }
                        catch
                        {
                        }
                        // Here the procedure's first two arguments are 1 and null. The
                        // extend-to-child path passes null and 1, and the plain apply-default path
                        // passes null and null. The level code goes through oTools.CompileSQL
                        // inside an N'' literal.
                        sSQL = "*, EXEC UPDATE_OBJECT_GENO_FIELDS_DEFAULT 1, null, N'" + oTools.CompileSQL(sLevelCode) + "'  ," + iGenoKey + "," + cboViews.SelectedValue + "," + oTools.SloginID + "," + iCustomizeObj;
                        //End code
                    }
                    else
                    {
                        // Without apply-default, the per-genealogy procedure is called with the
                        // same genealogy, view, login and customize-object arguments, minus the
                        // level code.
                        sSQL = "*, EXEC  UPDATE_OBJECT_GENO_FIELDS 1, null," + iGenoKey + "," + cboViews.SelectedValue + "," + oTools.SloginID + "," + iCustomizeObj;
                    }
                    // The cache reset is appended to the same string, so the procedure call and
                    // the reset travel as one list entry. Setting VIEW_ID to -2 is limited to this
                    // genealogy and customize object.
                    sSQL = sSQL + " UPDATE OBJECT_VIEWS_CACHE SET VIEW_ID =-2 WHERE GENO_KEY = " + iGenoKey + " and customize_object=" + iCustomizeObj;
                    // This string already starts with "*,". The entries added later get that
                    // prefix when they are added.
                    ListOfSQLs.Add(sSQL);
                    return 1;
                }
                //End Code

                oDsCommon.AcceptChanges();
                // oDsCommon was accepted just before, so the copies carry no pending row states.
                // The copy goes into the slot for the active form, and iRbChkdIndicator records
                // which slot: document add 0, document details 1, part add 2, part details 3, task
                // details 4, other task 5. The document path copies only a non-null dataset with
                // tables. The other slot keeps whatever snapshot it already held, and both slots
                // go to validation below.
                if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    if (oDsCommon != null && oDsCommon.Tables.Count > 0 && rbdoc_details.Checked)
                    {
                        oDsCommon_CustDoc = oDsCommon.Copy();
                        iRbChkdIndicator = 1;
                    }
                    else if (oDsCommon != null && oDsCommon.Tables.Count > 0 && rbdoc_Add.Checked)
                    {
                        oDsCommon_AddDoc = oDsCommon.Copy();
                        iRbChkdIndicator = 0;
                    }
                }
                else if (iObjType == (int)enumObjectType.PART)
                {
                    // For parts and tasks the copy is made whether or not oDsCommon has tables.
                    if (rbdoc_details.Checked)
                    {
                        oDsCommon_PartDetails = oDsCommon.Copy();
                        iRbChkdIndicator = 3;
                    }
                    else
                    {
                        oDsCommon_AddPart = oDsCommon.Copy();
                        iRbChkdIndicator = 2;
                    }

                }
                else if (iObjType == (int)enumObjectType.TASK)
                {
                    if (rbdoc_details.Checked)
                    {
                        oDsCommon_TaskDetails = oDsCommon.Copy();
                        iRbChkdIndicator = 4;
                    }
                    else
                    {
                        oDsCommon_TaskDummy = oDsCommon.Copy();
                        iRbChkdIndicator = 5;
                    }
                }
                // A one-element array is used because GetData takes a batch of queries.
                sSelSQLs = new string[1];
                // Finds other genealogies (geno_key differs from the current one) whose selected
                // view for this customize object is the chosen view. If any are found, saving will
                // affect them too.
                sSelSQLs[0] = string.Format(@"*,select ogv.view_id,geno_key 
                                             from object_geno_views ogv
                                            inner join object_geno_view_link ogvl on ogvl.view_id=ogv.view_id 
                                            where ogv.view_id={0} and geno_key<>{1} and ogvl.is_selected_view=1 and ogvl.customize_object={2}",
                              cboViews.SelectedValue.ToString(), iGenoKey.ToString(), iCustomizeObj.ToString());
                // A result other than 1 throws. The outer catch logs the error and returns -1.
                if (oTools.GetData(oTools.Native, sSelSQLs, ref Ds1Common, ref sReturn) != 1)
                    throw new Exception(sReturn);
                if (Ds1Common != null && Ds1Common.Tables.Count > 0 && Ds1Common.Tables[0].Rows.Count > 0)
                {
                    // The question is asked only when properties were edited and the view is
                    // shared. With extend-to-child checked, it is asked only for view ids 3 or
                    // lower. No is the default button, and No returns 0 with nothing added by this
                    // pass.
                    if (bIsPropertyEdited && (!chkExtendtochildDeflt.Checked ||
                       (chkExtendtochildDeflt.Checked && (int)cboViews.SelectedValue <= 3)))
                    {
                        if (MessageBox.Show(this, oTools.GetMessage(MsgManager.GetMessage("M_7835"), 2100075, false), oTools.ApplicationName,
                           MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            return 0;
                        }
                    }
                }

                // DocumentTools receives the same oTools instance, so its queries use the same
                // tools object as this form.
                DocumentTools docViews = new DocumentTools(ref oTools);
                System.Data.DataSet DsReturn = null;
                // Always 1 here, passed as the fifth argument of the replace validation.
                int iGenoItemEdited = 1; //For Validate_Replace_View:5th Input Parameter
                sMessage = string.Empty;
                // keepChecked runs only when the details form is not selected.
                if (!rbdoc_details.Checked)
                    keepChecked();
                int iViewId = (int)cboViews.SelectedValue;
                // Apply-default switches the operation passed to validation from UICustomization
                // to UIDefault.
                DocumentTools.Operation eOp = DocumentTools.Operation.UICustomization;
                if (chkApplyDefault.Checked)
                    eOp = DocumentTools.Operation.UIDefault;

                // Stays null unless the document branch fills it. Only the background worker below
                // reads it.
                System.Collections.ArrayList ListSQLs = null;
                if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    // Documents use Validate_ReplaceView_3, which returns a list of statements run
                    // on the worker below. Parts and tasks use Validate_ReplaceView, which returns
                    // one string appended to the caller's list later. A failed validation only
                    // sets sMessage. Whether the save stops depends on DsReturn.
                    if (docViews.Validate_ReplaceView_3(iGenoKey, iViewId, oDsCommon_AddDoc,
                    oDsCommon_CustDoc, iGenoItemEdited,
                    iObjType, iCustomizeObj, out ListSQLs, out DsReturn, eOp, out sReturn) != 1)
                    {
                        sMessage = "The View cannot be saved. Some of the custom properties are not available in other " +
                                  "\r\ngenealogies having the same view.";
                        // The grid is re-enabled only on the document path.
                        grdProperties.Enabled = true;
                    }
                }

                else if (iObjType == (int)enumObjectType.PART)
                {
                    // The part add snapshot and the part details snapshot are passed in the same
                    // order as the document pair.
                    if (docViews.Validate_ReplaceView(iGenoKey, iViewId, oDsCommon_AddPart,
                    oDsCommon_PartDetails, iGenoItemEdited,
                    iObjType, iCustomizeObj, out sReplaceSQL, out DsReturn, eOp, out sReturn) != 1)
                    {
                        sMessage = "The View cannot be saved. Some of the custom properties are not available in other " +
                                  "\r\ngenealogies having the same view.";
                    }
                }
                else if (iObjType == (int)enumObjectType.TASK)
                {
                    if (docViews.Validate_ReplaceView(iGenoKey, iViewId, oDsCommon_TaskDummy,
                              oDsCommon_TaskDetails, iGenoItemEdited,
                              iObjType, iCustomizeObj, out sReplaceSQL, out DsReturn, eOp, out sReturn) != 1)
                    {
                        sMessage = "The View cannot be saved. Some of the custom properties are not available in other " +
                                  "\r\ngenealogies having the same view.";
                    }
                }
                // Rows in DsReturn list genealogies the view cannot be saved to. Their presence
                // cancels the save even when validation returned 1. A validation failure message
                // takes precedence over the generic text.
                if (DsReturn != null && DsReturn.Tables.Count > 0 && DsReturn.Tables[0].Rows.Count > 0)
                {
                    if (sMessage.Length <= 0)
                        sMessage = "Replace cannot be perform in some genealogy due to column mismatching." +
                                   "Do you want to replace the view in other genealogies?\r\nClick here to show more details";

                    // The details dialog is modal. It receives the view, the customize object and
                    // the failing rows so it can list them.
                    frmMessageDetails ofrmMsgdtl = new frmMessageDetails(MessageBoxIcon.Question, ref oTools);
                    ofrmMsgdtl.sShowMessage = sMessage;
                    ofrmMsgdtl.sDetailedMsg = "The view cannot be saved to the following genealogies.";
                    ofrmMsgdtl.UIFrom = "UiCustomisation";
                    ofrmMsgdtl.VIEW_ID = iViewId;
                    ofrmMsgdtl.CUSTOMIZE_OBJECT = iCustomizeObj;
                    ofrmMsgdtl.oDsDetails = DsReturn;
                    ofrmMsgdtl.ShowDialog();
                    // Clears every entry in the caller's list, not only those added here, before
                    // reporting -1.
                    ListOfSQLs.Clear();
                    return -1;
                }

                iViewId = (int)cboViews.SelectedValue;
                // iBasicVwId is the view written to child and same-level genealogies below. It
                // starts as the selected view.
                int iBasicVwId = (int)cboViews.SelectedValue;
                SQLs = new string[2];
                SQLs[0] = "";
                // SQLs[0] loads this genealogy's fields for the view. SQLs[1] loads the parent
                // genealogy's selected view through a subquery on PARENT_GENO_KEY. Only the second
                // table is read afterwards.
                SQLs[0] = "*, SELECT * FROM OBJECT_GENO_FIELDS WHERE GENO_KEY=" + iGenoKey + " AND VIEW_ID=" + cboViews.SelectedValue + " AND CUSTOMIZE_OBJECT=" + iCustomizeObj;
                SQLs[1] = "*,SELECT VIEW_ID FROM OBJECT_GENO_VIEW_LINK WHERE IS_SELECTED_VIEW=1 AND CUSTOMIZE_OBJECT=" + iCustomizeObj + " AND GENO_KEY=(SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY=" + iGenoKey + ")";

                // A failed fetch throws into the outer catch.
                iErrCode = oTools.GetData(oTools.Native, SQLs, ref DsCommon, ref sReturn);
                if (iErrCode != 1)
                    throw new Exception(sReturn); ;
                sbSQLs = null;
                // The parent's view is used only when the second table has a row. A parent view id
                // of 0 is replaced by 1.
                if (DsCommon != null && DsCommon.Tables.Count > 1 && DsCommon.Tables[1].Rows.Count > 0)
                {
                    if (chkInheritParentDeflt.Checked)
                    {
                        iBasicVwId = oTools.ConvertToInt(DsCommon.Tables[1].Rows[0]["VIEW_ID"].ToString());
                        if (iBasicVwId == 0)
                            iBasicVwId = 1;
                    }
                }
                if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    if (oDsCommon_AddDoc != null && oDsCommon_AddDoc.Tables.Count > 0 && oDsCommon_AddDoc.Tables[0].Rows.Count > 0
                         && oDsCommon_CustDoc != null && oDsCommon_CustDoc.Tables.Count > 0 && oDsCommon_CustDoc.Tables[0].Rows.Count > 0)
                    {
                        // The size is two plus the row counts of both document snapshots. For
                        // example, 3 add rows and 4 detail rows give 9. The arrays are allocated
                        // only when both snapshots have rows.
                        int iWhr = 2;
                        iWhr = iWhr + oDsCommon_AddDoc.Tables[0].Rows.Count + oDsCommon_CustDoc.Tables[0].Rows.Count;
                        SQLs = new string[iWhr];
                        string[] SQLs1 = new string[iWhr];
                    }
                }
                else if (iObjType == (int)enumObjectType.PART)
                {
                    if (oDsCommon_AddPart != null && oDsCommon_AddPart.Tables.Count > 0 && oDsCommon_AddPart.Tables[0].Rows.Count > 0
                        && oDsCommon_PartDetails != null && oDsCommon_PartDetails.Tables.Count > 0 && oDsCommon_PartDetails.Tables[0].Rows.Count > 0)
                    {
                        int iWhr = 2;
                        iWhr = iWhr + oDsCommon_AddPart.Tables[0].Rows.Count + oDsCommon_PartDetails.Tables[0].Rows.Count;
                        SQLs = new string[iWhr];
                        string[] SQLs1 = new string[iWhr];
                    }
                }

                // Runs only when the document validation returned statements. sbkgrdwrksErr is
                // cleared first, so any text present after the modal ofrmUi dialog returns belongs
                // to this run. That text is rethrown and the method returns -1.
                if (ListSQLs != null && ListSQLs.Count > 0)
                {
                    sbkgrdwrksErr = string.Empty;
                    BackgroundWorker bw = new BackgroundWorker();
                    bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                    bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                    // The list is handed to bw_DoWork as the worker argument. The worker's
                    // completion handler is bw_RunWorkerCompleted.
                    bw.RunWorkerAsync(ListSQLs);
                    bProgressbarVisible = false;
                    bProgressbarVisible = true;

                    // ShowDialog blocks this method until the dialog closes, so the error check
                    // after it follows the dialog.
                    ofrmUi.ShowDialog();
                    if (sbkgrdwrksErr.Length > 0)
                        throw new Exception(sbkgrdwrksErr);
                }

                //Start SQLs related to personalizing one object properties with respect to a genealogy
                if (sReplaceSQL.Length > 0)
                    ListOfSQLs.Add("*," + sReplaceSQL);
                //End          

                string sRbChk = string.Empty;
                // sRbChk is the CUSTOMIZE_OBJECT filter appended to later updates, and iCustObj is
                // the value inserted into OBJECT_GENO_VIEW_LINK. Both depend on the object type
                // and the add or details radio. If neither radio is checked, the filter is empty
                // and iCustObj stays -1.
                int iCustObj = -1;
                sbSQLs = new StringBuilder();
                //Code set based on the rbvalue
                if (iObjType == (int)enumObjectType.DOCUMENT)
                {
                    if (rbdoc_Add.Checked)
                    {
                        sRbChk = " AND CUSTOMIZE_OBJECT=" + (int)enumCustomizeObj.eObjAddAttribs + "";
                        iCustObj = (int)enumCustomizeObj.eObjAddAttribs;
                    }
                    else if (rbdoc_details.Checked)
                    {
                        sRbChk = " AND CUSTOMIZE_OBJECT=" + (int)enumCustomizeObj.eObjDetailsAttribs + "";
                        iCustObj = (int)enumCustomizeObj.eObjDetailsAttribs;

                    }
                }
                else if (iObjType == (int)enumObjectType.PART)
                {
                    if (rbdoc_Add.Checked)
                    {
                        sRbChk = " AND CUSTOMIZE_OBJECT=" + (int)enumCustomizeObj.ePartAttribs + "";
                        iCustObj = (int)enumCustomizeObj.ePartAttribs;
                    }
                    else if (rbdoc_details.Checked)
                    {
                        sRbChk = " AND CUSTOMIZE_OBJECT=" + (int)enumCustomizeObj.ePartDetailAttribs + "";
                        iCustObj = (int)enumCustomizeObj.ePartDetailAttribs;
                    }
                }
                else if (iObjType == (int)enumObjectType.TASK)
                {
                    if (rbdoc_Add.Checked)
                    {
                        sRbChk = " AND CUSTOMIZE_OBJECT=" + (int)enumCustomizeObj.eObjTaskAttribs + "";
                        iCustObj = (int)enumCustomizeObj.eObjTaskAttribs;
                    }
                    else if (rbdoc_details.Checked)
                    {
                        sRbChk = " AND CUSTOMIZE_OBJECT=" + (int)enumCustomizeObj.eObjTaskDetailAttribs + "";
                        iCustObj = (int)enumCustomizeObj.eObjTaskDetailAttribs;
                    }
                }

                // Later holds the filter that excludes genealogies with errors in TEMP_VIEW_EXTEND
                // for this login.
                string sViewId = string.Empty;

                if (oDsCommon.Tables[0].Select("ICHECK=1").Length > 0)
                {

                }

                // Chooses the stored procedure: default-with-children,
                // per-genealogy-with-children, or default-only. With neither extend-to-child nor
                // apply-default checked, sSQL stays empty and no procedure call is queued.
                if (chkExtendtochildDeflt.Checked)
                {
                    //Setting the current genealogy's property to its child genealogy
                    //Since we have a check to extend to child, we should use "UPDATE_OBJECT_GENO_FIELDS" stored procedure
                    if (chkApplyDefault.Checked) //Setting the current genealogy's property to its child genealogy and same name level genealogy       
                    {
                        try
                        {
                            // Same handling as the inherit path: -2 clears the caller's list and
                            // returns 0, and an exception is ignored so the procedure SQL is still
                            // built.
                            iErrCode = ApplyPropertiestoallsamenamelevelgenealogies(iGenoKey, (int)cboViews.SelectedValue, sLevelCode, ref oDsCommon, ref sReturn);
                            if (iErrCode == -2)
                            {
                                ListOfSQLs.Clear();
                                return 0;
                            }
                        }
                        catch
                        {
                        }
                        //Setting the current genealogy's property to its child genealogy and same name level genealogy 
                        sSQL = " EXEC  UPDATE_OBJECT_GENO_FIELDS_DEFAULT null, 1, N'" + oTools.CompileSQL(sLevelCode) + "', " + iGenoKey + " ," + cboViews.SelectedValue + "," + oTools.SloginID + "," + iCustomizeObj;
                    }
                    else
                    {
                        // Extending to children without apply-default uses the non-default
                        // procedure, with null first and 1 second.
                        sSQL = " EXEC UPDATE_OBJECT_GENO_FIELDS null, 1," + iGenoKey + ", " + cboViews.SelectedValue + "," + oTools.SloginID + "," + iCustomizeObj;
                    }
                }
                else
                {
                    if (chkApplyDefault.Checked) //Setting the current genealogy's property to same name level genealogy      
                    {
                        try
                        {
                            iErrCode = ApplyPropertiestoallsamenamelevelgenealogies(iGenoKey, (int)cboViews.SelectedValue, sLevelCode, ref oDsCommon, ref sReturn);
                            if (iErrCode == -2)
                            {
                                ListOfSQLs.Clear();
                                return 0;
                            }
                        }
                        catch
                        {
                        }
                        // Apply-default without extension passes null for both leading arguments,
                        // plus the CompileSQL level code.
                        sSQL = " EXEC UPDATE_OBJECT_GENO_FIELDS_DEFAULT null, null, N'" + oTools.CompileSQL(sLevelCode) + "', " + iGenoKey + " ," + cboViews.SelectedValue + "," + oTools.SloginID + "," + iCustomizeObj;
                    }
                }
                // Only a chosen procedure call is queued. It precedes the selected-view batch in
                // the list.
                if (sSQL != null && sSQL.Length > 0)
                    ListOfSQLs.Add("*," + sSQL);

                sbSQLs = new StringBuilder();
                // Clears IS_SELECTED_VIEW on other views before setting it on the chosen one, so
                // the current genealogy ends with only the chosen view selected in both tables. A
                // link row is inserted only when the view is not a non-basic view in
                // OBJECT_GENO_VIEWS, and the inner NOT EXISTS stops a second row for the same
                // genealogy, view and customize object. The final cache reset covers every
                // customize object of the genealogy.
                sbSQLs.Append(" UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=0 WHERE GENO_KEY=" + iGenoKey + " AND VIEW_ID<>" + cboViews.SelectedValue + sRbChk + " ;");
                sbSQLs.Append(" UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=1 WHERE GENO_KEY=" + iGenoKey + " AND VIEW_ID=" + cboViews.SelectedValue + sRbChk + " ;");
                sbSQLs.Append(" UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=0 WHERE GENO_KEY=" + iGenoKey + " AND VIEW_ID<>" + cboViews.SelectedValue + sRbChk + " ;");
                sbSQLs.Append("  IF NOT EXISTS (SELECT 1 FROM OBJECT_GENO_VIEWS WHERE IS_BASIC=0 AND VIEW_ID =" + cboViews.SelectedValue + ")");
                sbSQLs.Append("  INSERT INTO OBJECT_GENO_VIEW_LINK (GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT) ");
                sbSQLs.Append(" SELECT " + iGenoKey + " ," + cboViews.SelectedValue + " ,1," + iCustObj + " FROM GENEALOGY  WHERE GENO_KEY=" + iGenoKey + " AND NOT EXISTS ");
                sbSQLs.Append("(SELECT * FROM OBJECT_GENO_VIEW_LINK L WHERE L.GENO_KEY=" + iGenoKey + " AND L.VIEW_ID=" + cboViews.SelectedValue + " AND CUSTOMIZE_OBJECT=" + iCustObj + ")");
                sbSQLs.Append(" UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=1 WHERE GENO_KEY=" + iGenoKey + " AND VIEW_ID =" + cboViews.SelectedValue + sRbChk + " ;");
                sbSQLs.Append("UPDATE OBJECT_VIEWS_CACHE SET VIEW_ID =-2 WHERE GENO_KEY = " + iGenoKey);

                // Added as one list entry, so all of these statements travel together.
                ListOfSQLs.Add("*," + sbSQLs.ToString());

                //Start updation of selected view and default values for child items
                //Here added a check if chkInheritParentDeflt is checked then update its child also.
                if (chkExtendtochildDeflt.Checked || chkInheritParentDeflt.Checked)
                {
                    // Excludes genealogies that have a non-empty ERROR_MSG in TEMP_VIEW_EXTEND for
                    // this login from most child updates. Those rows are removed only by the last
                    // statement this method queues.
                    sViewId = " AND GENO_KEY NOT IN(SELECT GENO_KEY FROM TEMP_VIEW_EXTEND WHERE LOGIN_ID=" + oTools.SloginID + " AND ISNULL(ERROR_MSG,'')<>'')";
                    sbSQLs.Clear();
                    // Documents limit children from GET_CHILD_GENO_KEYS to those whose
                    // DP_LEVEL_DOC GENO_CORRES equals the current genealogy's, with null treated
                    // as 0. Other object types use every child. Both branches write iBasicVwId,
                    // not the combo value.
                    if (iObjType == (int)enumObjectType.DOCUMENT)
                    {
                        sbSQLs.Append(" UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=0 WHERE GENO_KEY in(");
                        sbSQLs.Append(" SELECT CHILD.GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS(" + iGenoKey + " ) CHILD");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON CHILD.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + " )) AND VIEW_ID<>" + iBasicVwId + sRbChk + sViewId + "; ");

                        sbSQLs.Append(" UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=1 WHERE GENO_KEY in(");
                        sbSQLs.Append(" SELECT CHILD.GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS(" + iGenoKey + " ) CHILD");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON CHILD.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + " )) AND VIEW_ID=" + iBasicVwId + sRbChk + sViewId + "; ");

                        sbSQLs.Append(" UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=0 WHERE GENO_KEY in(");
                        sbSQLs.Append(" SELECT CHILD.GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS(" + iGenoKey + " ) CHILD");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON CHILD.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + " )) AND VIEW_ID<>" + iBasicVwId + sRbChk + sViewId + "; ");
                        sbSQLs.Append("  IF NOT EXISTS (SELECT 1 FROM OBJECT_GENO_VIEWS WHERE IS_BASIC=0 AND VIEW_ID =" + iBasicVwId + ")");
                        sbSQLs.Append("INSERT INTO OBJECT_GENO_VIEW_LINK (GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT)");
                        sbSQLs.Append(" SELECT G.GENO_KEY," + iBasicVwId + ",1 ," + iCustObj + "  FROM GENEALOGY G WHERE ");
                        sbSQLs.Append(" GENO_KEY IN(");
                        sbSQLs.Append(" SELECT CHILD.GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS(" + iGenoKey + " ) CHILD");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON CHILD.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + " )) AND NOT EXISTS (SELECT * FROM  OBJECT_GENO_VIEW_LINK L WHERE L.GENO_KEY=G.GENO_KEY");
                        sbSQLs.Append(" AND L.VIEW_ID=" + iBasicVwId + ")" + sViewId);

                        sbSQLs.Append(" UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=1 WHERE GENO_KEY in(");
                        sbSQLs.Append(" SELECT CHILD.GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS(" + iGenoKey + " ) CHILD");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON CHILD.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + " )) AND VIEW_ID=" + iBasicVwId + sRbChk + sViewId + "; ");
                        sbSQLs.Append("UPDATE OBJECT_VIEWS_CACHE SET VIEW_ID =-2 WHERE GENO_KEY in(");
                        sbSQLs.Append(" SELECT CHILD.GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS(" + iGenoKey + " ) CHILD");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON CHILD.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + " ));");
                    }
                    else
                    {
                        // Non-document children get the same clear-then-set sequence as the
                        // current genealogy, keyed on iBasicVwId and the sRbChk filter.
                        sbSQLs.Append("UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=0 WHERE GENO_KEY in(SELECT GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS( " + iGenoKey + ")) AND VIEW_ID<>" + iBasicVwId + sRbChk + ";");
                        sbSQLs.Append("UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=1 WHERE GENO_KEY in(SELECT GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS( " + iGenoKey + ")) AND VIEW_ID=" + iBasicVwId + sRbChk + ";");
                        sbSQLs.Append("  IF NOT EXISTS (SELECT 1 FROM OBJECT_GENO_VIEWS WHERE IS_BASIC=0 AND VIEW_ID =" + iBasicVwId + ")");
                        sbSQLs.Append("INSERT INTO OBJECT_GENO_VIEW_LINK (GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT)");
                        sbSQLs.Append(" SELECT G.GENO_KEY," + iBasicVwId + ",1 ," + iCustObj + "  FROM GENEALOGY G WHERE ");
                        sbSQLs.Append(" GENO_KEY IN(SELECT GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS( " + iGenoKey + "))" + " AND NOT EXISTS (SELECT * FROM  OBJECT_GENO_VIEW_LINK L WHERE L.GENO_KEY=G.GENO_KEY");
                        sbSQLs.Append(" AND L.VIEW_ID=" + iBasicVwId + ")" + sViewId);
                        sbSQLs.Append("UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=0 WHERE GENO_KEY in(SELECT GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS( " + iGenoKey + ")) AND VIEW_ID<>" + iBasicVwId + sRbChk + sViewId + ";");
                        sbSQLs.Append("UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=1 WHERE GENO_KEY in(SELECT GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS( " + iGenoKey + ")) AND VIEW_ID=" + iBasicVwId + sRbChk + sViewId + ";");
                        sbSQLs.Append("UPDATE OBJECT_VIEWS_CACHE SET VIEW_ID =-2 WHERE GENO_KEY in(SELECT GENO_KEY FROM DBO.GET_CHILD_GENO_KEYS( " + iGenoKey + "));");
                    }
                    // Concatenation with the builder calls ToString, so the batch text is captured
                    // before the builder is cleared again.
                    ListOfSQLs.Add("*," + sbSQLs);
                }

                //For updating sql quries for sametypename and levelcode level genealogy when "Object properties apply to overall application" selected 
                //in review signature settings
                if (chkApplyDefault.Checked)
                {
                    // Targets genealogies with the same LEVEL_CODE and OBJECT as the current one,
                    // with OBJECT 0 and a different key. Documents also require a matching
                    // GENO_CORRES, with null treated as 0.
                    sbSQLs.Clear();
                    if (iObjType == (int)enumObjectType.DOCUMENT)
                    {
                        sbSQLs.Append(" UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=0 WHERE GENO_KEY in(SELECT G.GENO_KEY FROM GENEALOGY G ");
                        sbSQLs.Append(" INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON G.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + ")");
                        sbSQLs.Append(" AND G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<>" + iGenoKey + ") AND VIEW_ID<>" + iBasicVwId + sRbChk + "; ");


                        sbSQLs.Append(" UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=1 WHERE GENO_KEY in (SELECT G.GENO_KEY FROM GENEALOGY G ");
                        sbSQLs.Append(" INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON G.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + ")");
                        sbSQLs.Append(" AND G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<>" + iGenoKey + ") AND VIEW_ID=" + iBasicVwId + sRbChk + "; ");

                        sbSQLs.Append(" UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=0 WHERE GENO_KEY in(SELECT G.GENO_KEY FROM GENEALOGY G ");
                        sbSQLs.Append(" INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON G.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + ")");
                        sbSQLs.Append(" AND G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<>" + iGenoKey + ") AND VIEW_ID<>" + iBasicVwId + sRbChk + "; ");
                        sbSQLs.Append("  IF NOT EXISTS (SELECT 1 FROM OBJECT_GENO_VIEWS WHERE IS_BASIC=0 AND VIEW_ID =" + iBasicVwId + ")");
                        sbSQLs.Append("  INSERT INTO OBJECT_GENO_VIEW_LINK (GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT)");
                        // The insert draws on genealogies with the current one's level code and
                        // object whose GENO_CORRES matches. NOT EXISTS on genealogy, view and
                        // customize object stops duplicate link rows.
                        sbSQLs.Append(" SELECT G.GENO_KEY," + iBasicVwId + ",1 ," + iCustObj + "  FROM GENEALOGY G WHERE  GENO_KEY IN");
                        sbSQLs.Append(" (");
                        sbSQLs.Append(" SELECT G1.GENO_KEY FROM GENEALOGY G1  ");
                        sbSQLs.Append(" INNER JOIN GENEALOGY G2 ON G2.LEVEL_CODE=G1.LEVEL_CODE AND G2.OBJECT=G1.OBJECT ");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON G1.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP1 ON G2.GENO_KEY=DP1.GENO_KEY");
                        sbSQLs.Append("  WHERE ISNULL(DP.GENO_CORRES,0)=  ISNULL(DP1.GENO_CORRES,0) AND G2.GENO_KEY =" + iGenoKey + "  ");
                        sbSQLs.Append("  AND NOT EXISTS (SELECT * FROM  OBJECT_GENO_VIEW_LINK L ");
                        sbSQLs.Append("  WHERE L.GENO_KEY=G.GENO_KEY AND L.VIEW_ID=" + iBasicVwId + " and CUSTOMIZE_OBJECT=" + iCustObj + " ))");
                        sbSQLs.Append(" UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=1 WHERE GENO_KEY in(SELECT G.GENO_KEY FROM GENEALOGY G ");
                        sbSQLs.Append(" INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT");
                        sbSQLs.Append(" INNER JOIN DP_LEVEL_DOC DP ON G.GENO_KEY=DP.GENO_KEY ");
                        sbSQLs.Append(" WHERE ISNULL(DP.GENO_CORRES,0)=(SELECT ISNULL(DP1.GENO_CORRES,0) ");
                        sbSQLs.Append(" FROM DP_LEVEL_DOC DP1 WHERE DP1.GENO_KEY=" + iGenoKey + ")");
                        sbSQLs.Append(" AND G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<>" + iGenoKey + ") AND VIEW_ID=" + iBasicVwId + sRbChk + "; ");
                    }
                    else
                    {
                        // Non-document objects use the same level code and object matching without
                        // the DP_LEVEL_DOC join.
                        sbSQLs.Append("UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=0 WHERE GENO_KEY in(SELECT G.GENO_KEY FROM GENEALOGY G  ");
                        sbSQLs.Append("INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT ");
                        sbSQLs.Append("WHERE  G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<>" + iGenoKey + ") AND VIEW_ID<>" + iBasicVwId + sRbChk + ";");

                        sbSQLs.Append("UPDATE OBJECT_GENO_FIELDS SET IS_SELECTED_VIEW=1 WHERE GENO_KEY in(SELECT G.GENO_KEY FROM GENEALOGY G  ");
                        sbSQLs.Append("INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT ");
                        sbSQLs.Append("WHERE  G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<>" + iGenoKey + ") AND VIEW_ID=" + iBasicVwId + sRbChk + ";");

                        sbSQLs.Append("UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=0 WHERE GENO_KEY in(SELECT G.GENO_KEY FROM GENEALOGY G  ");
                        sbSQLs.Append("INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT ");
                        sbSQLs.Append("WHERE  G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<>" + iGenoKey + ") AND VIEW_ID<>" + iBasicVwId + sRbChk + ";");
                        sbSQLs.Append("  IF NOT EXISTS (SELECT 1 FROM OBJECT_GENO_VIEWS WHERE IS_BASIC=0 AND VIEW_ID =" + iBasicVwId + ")");
                        sbSQLs.Append(" INSERT INTO OBJECT_GENO_VIEW_LINK (GENO_KEY,VIEW_ID,IS_SELECTED_VIEW,CUSTOMIZE_OBJECT)");
                        sbSQLs.Append(" SELECT G.GENO_KEY," + iBasicVwId + ",1 ," + iCustObj + "  FROM GENEALOGY G WHERE  GENO_KEY IN");
                        sbSQLs.Append(" ( SELECT G1.GENO_KEY FROM GENEALOGY G1  ");
                        sbSQLs.Append(" INNER JOIN GENEALOGY G2 ON G2.LEVEL_CODE=G1.LEVEL_CODE AND G2.OBJECT=G1.OBJECT ");
                        sbSQLs.Append(" WHERE  G2.GENO_KEY =" + iGenoKey + "   ");
                        sbSQLs.Append(" AND NOT EXISTS (SELECT * FROM  OBJECT_GENO_VIEW_LINK L ");
                        sbSQLs.Append(" WHERE L.GENO_KEY=G.GENO_KEY AND L.VIEW_ID=" + iBasicVwId + " AND CUSTOMIZE_OBJECT=" + iCustObj + "))");

                        sbSQLs.Append("UPDATE OBJECT_GENO_VIEW_LINK SET IS_SELECTED_VIEW=1 WHERE GENO_KEY in(SELECT G.GENO_KEY FROM GENEALOGY G  ");
                        sbSQLs.Append("INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT ");
                        sbSQLs.Append("WHERE  G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<>" + iGenoKey + ") AND VIEW_ID=" + iBasicVwId + sRbChk + ";");
                    }
                    // The cache reset for the same-level group is appended after either branch, so
                    // it is in the batch for every object type.
                    sbSQLs.Append("UPDATE OBJECT_VIEWS_CACHE SET VIEW_ID =-2 WHERE GENO_KEY in(SELECT G.GENO_KEY FROM GENEALOGY G  ");
                    sbSQLs.Append("INNER JOIN GENEALOGY G1 ON G.LEVEL_CODE=G1.LEVEL_CODE AND G.OBJECT=G1.OBJECT ");
                    sbSQLs.Append("WHERE  G.OBJECT=0 AND G1.GENO_KEY=" + iGenoKey + " AND G.GENO_KEY<> " + iGenoKey + ");");
                    // Added only when apply-default is checked, after the child batch when both
                    // apply.
                    ListOfSQLs.Add("*," + sbSQLs);
                }
                //End updation of selected view and default values for child items

                //Update projects in project_view
                int iPrevOrderId = -1;

                //Add projects to document type "Add" view
                if (iObjType == (int)enumObjectType.DOCUMENT && rbdoc_Add.Checked)
                {
                    // Project links are written only for views other than 1, 2 and iPartView. Any
                    // other view returns -1, leaving the SQL already queued in the caller's list.
                    if ((int)cboViews.SelectedValue != 1 && (int)cboViews.SelectedValue != 2 && (int)cboViews.SelectedValue != iPartView)
                    {
                        //Add Projects attribute on add form
                        if (txtProject.Text != string.Empty)
                        {
                            // Existing PROJECT_VIEW rows for the view and object type are deleted
                            // first, then one row is inserted per ORDER_ID. Only repeats of the
                            // previous row are skipped. For example, order ids 5, 5, 7 insert 5
                            // and 7, while 5, 7, 5 insert three rows. Afterwards the ORDER_ID
                            // default is blanked for customize object 0.
                            if (oDsSelectedProjects != null && oDsSelectedProjects.Tables.Count > 0 && oDsSelectedProjects.Tables[0].Rows.Count > 0)
                            {
                                sSQL = "DELETE FROM PROJECT_VIEW WHERE VIEW_ID=" + (int)cboViews.SelectedValue + " and OBJECT_TYPE=" + iObjType + "";
                                ListOfSQLs.Add("*," + sSQL);
                                for (int rProj = 0; rProj < oDsSelectedProjects.Tables[0].Rows.Count; rProj++)
                                {
                                    if (iPrevOrderId != Convert.ToInt32(oDsSelectedProjects.Tables[0].Rows[rProj]["ORDER_ID"]))
                                    {
                                        iPrevOrderId = Convert.ToInt32(oDsSelectedProjects.Tables[0].Rows[rProj]["ORDER_ID"]);
                                        sSQL = "INSERT INTO PROJECT_VIEW (VIEW_ID,ORDER_ID,OBJECT_TYPE) VALUES (" + (int)cboViews.SelectedValue + "," + iPrevOrderId + "," + iObjType + ")";
                                        ListOfSQLs.Add("*," + sSQL);
                                    }
                                }
                                sSQL = "UPDATE OBJECT_GENO_FIELDS SET DEFAULT_VALUE=''  , DEFAULT_VALUE_INTERNAL='' WHERE GENO_KEY=" + iGenoKey + " AND VIEW_ID=" + (int)cboViews.SelectedValue + " AND FIELD_NAME='ORDER_ID' AND  CUSTOMIZE_OBJECT=0 ";
                                ListOfSQLs.Add("*," + sSQL);
                            }
                        }
                        // An empty project box removes all links for the view. Non-empty text with
                        // no selected project rows queues nothing.
                        if (txtProject.Text == string.Empty)
                        {
                            sSQL = "DELETE FROM PROJECT_VIEW WHERE VIEW_ID=" + (int)cboViews.SelectedValue + " and OBJECT_TYPE=" + iObjType + "";
                            ListOfSQLs.Add("*," + sSQL);
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }

                //Add projects to document type "Document Details" view
                if (iObjType == (int)enumObjectType.DOCUMENT && rbdoc_details.Checked)
                {
                    // The details form stores links under eObjDetailsAttribs as OBJECT_TYPE
                    // instead of the object type, so its links are kept apart from the add form's.
                    if ((int)cboViews.SelectedValue != 1 && (int)cboViews.SelectedValue != 2 && (int)cboViews.SelectedValue != iPartView)
                    {
                        if (txtProject.Text != string.Empty)
                        {
                            if (oDsSelectedProjects != null && oDsSelectedProjects.Tables.Count > 0 && oDsSelectedProjects.Tables[0].Rows.Count > 0)
                            {
                                // Delete-then-insert follows the same sequence as the add form,
                                // including the skip of consecutive duplicate order ids.
                                sSQL = "DELETE FROM PROJECT_VIEW WHERE VIEW_ID=" + (int)cboViews.SelectedValue + " and OBJECT_TYPE=" + (int)enumCustomizeObj.eObjDetailsAttribs + "";
                                ListOfSQLs.Add("*," + sSQL);
                                for (int rProj = 0; rProj < oDsSelectedProjects.Tables[0].Rows.Count; rProj++)
                                {
                                    if (iPrevOrderId != Convert.ToInt32(oDsSelectedProjects.Tables[0].Rows[rProj]["ORDER_ID"]))
                                    {
                                        iPrevOrderId = Convert.ToInt32(oDsSelectedProjects.Tables[0].Rows[rProj]["ORDER_ID"]);
                                        sSQL = "INSERT INTO PROJECT_VIEW (VIEW_ID,ORDER_ID,OBJECT_TYPE) VALUES (" + (int)cboViews.SelectedValue + "," + iPrevOrderId + "," + (int)enumCustomizeObj.eObjDetailsAttribs + ")";
                                        ListOfSQLs.Add("*," + sSQL);
                                    }
                                }
                                sSQL = "UPDATE OBJECT_GENO_FIELDS SET DEFAULT_VALUE='' , DEFAULT_VALUE_INTERNAL='' WHERE GENO_KEY=" + iGenoKey + " AND VIEW_ID=" + (int)cboViews.SelectedValue + " AND FIELD_NAME='ORDER_ID' AND  CUSTOMIZE_OBJECT=0 ";
                                ListOfSQLs.Add("*," + sSQL);
                            }
                        }

                        if (txtProject.Text == string.Empty)
                        {
                            sSQL = "DELETE FROM PROJECT_VIEW WHERE VIEW_ID=" + (int)cboViews.SelectedValue + " and OBJECT_TYPE=" + (int)enumCustomizeObj.eObjDetailsAttribs + "";
                            ListOfSQLs.Add("*," + sSQL);
                        }
                    }
                    else
                    {
                        // As on the add path, this exit returns -1 without clearing SQL already
                        // queued.
                        return -1;
                    }
                }

                // Queued last so the statements that use sViewId read TEMP_VIEW_EXTEND before its
                // rows for this login are deleted.
                sSQL = "DELETE FROM TEMP_VIEW_EXTEND WHERE LOGIN_ID=" + oTools.SloginID;
                ListOfSQLs.Add("*," + sSQL);
                //End

                iReturn = 1;
            }
            catch (Exception ex)
            {
                // Any exception gives -1. A failure while logging is swallowed. Entries appended
                // before the exception stay in ListOfSQLs.
                iReturn = -1;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LvlMgr");
                }
                catch
                {
                }
            }
            finally
            {
                sbSQLs = null;
            }
            // Returns 1 only when the try block reached its last statement.
            return iReturn;
        }

    }
}
