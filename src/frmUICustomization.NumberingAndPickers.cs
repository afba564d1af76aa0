/*
 * Builds document, client and vendor numbers for the customization grid, and fills values picked
 * from search lists into its rows. NumberGenerate collects field-name/value pairs into a map:
 * project, area, system, origin, leaf level, custom characteristics and discipline. These come
 * from the form's oDsCommon settings through GetValue and from database lookups.
 * GenerateDocumentNumber receives the map, lets the user pick a template in a modal dialog and
 * runs the number generator. The number is written back through SetValue, a form field and the
 * active grid editor, while generator log and query rows pile up in one of three per-kind DataSets
 * kept on the form. Each Select method runs a search and copies the first returned row's display
 * text into DEFAULT_VALUE and its key into DEFAULT_VALUE_INTERNAL of the given row.
 */
#region Using Directives
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
#endregion

namespace LevelManager
{
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the field map for the document and passes it to the Number Generator to get a number.
        /// </summary>
        /// <param name="iCallfrom"> An integer oject that decribes whether is being called for assiging Document Number or a 
        /// Client Reference No or a Vender Document No.
        /// 0-> Document Number
        /// 1-> Client Doc Number
        /// 2-> Vender Doc Number
        /// </param>
        private int NumberGenerate(int iCallfrom,ref string rsErr ,ref DataRow oDataRow)
        {
            // Local Variables
            int     iRetVal         = Shared.SharedConstants.ERROR;
            // Single-element query array handed to oTools.GetData; it is reused, first for the
            // genealogy lookup and later for the discipline lookup.
            string  []sOutDet       = new string[1];
            // Separate DataSets hold the discipline result, the genealogy result and the field
            // map, so one lookup does not overwrite another.
            DataSet oDsObjDet       =new DataSet();
            DataSet oDsObjectCustom =new DataSet();
            DataSet oDsMapField     =new DataSet();
            string  sErr           = string.Empty;

            DataRow dRow            = null;
            DataRow dMapRow         = null;

            // Any exception here, including the one raised below when generation reports an error,
            // is shown in a message box, copied to rsErr and turned into ERROR.
            try
            {
                // Configure default DataSet For Map Fields
                if (oDsMapField == null || oDsMapField.Tables.Count == 0)
                {
                    // The map is a two-column table with FIELD_NAME as primary key. The key lets
                    // Rows.Find fetch a field by name and allows each name only once, so every
                    // entry below is written as find-then-update or add.
                    oDsMapField.Tables.Add();
                    oDsMapField.Tables[0].Columns.Add("FIELD_NAME", typeof(string));
                    oDsMapField.Tables[0].Columns.Add("VALUE", typeof(string));
                    oDsMapField.AcceptChanges();
                    oDsMapField.Tables[0].PrimaryKey = new DataColumn[] { oDsMapField.Tables[0].Columns["FIELD_NAME"] };
                }

                // Project_No,Area_Code,System_Code,Origin_Name
                dMapRow = oDsMapField.Tables[0].Rows.Find("PROJ_NO");
                // Existing entry: overwrite VALUE; otherwise add a new row. AcceptChanges after
                // each write commits the row. Project, area and system start empty here; a custom
                // characteristic with the same name, added further down, replaces the empty value.
                if (dMapRow != null)
                {
                    dMapRow["VALUE"] = string.Empty;
                    oDsMapField.AcceptChanges();
                }
                else
                {
                    dRow = oDsMapField.Tables[0].NewRow();
                    dRow["FIELD_NAME"] = "PROJ_NO";
                    dRow["VALUE"] = string.Empty;
                    oDsMapField.Tables[0].Rows.Add(dRow);
                    oDsMapField.AcceptChanges();
                }

                dMapRow = null;
                // Same update-or-add step for the area code, again with an empty value.
                dMapRow = oDsMapField.Tables[0].Rows.Find("AREA_CODE");
                if (dMapRow != null)
                {
                    dMapRow["VALUE"] = string.Empty;
                    oDsMapField.AcceptChanges();
                }
                else
                {
                       dRow = oDsMapField.Tables[0].NewRow();
                       dRow["FIELD_NAME"] = "AREA_CODE";
                       dRow["VALUE"] = string.Empty;
                       oDsMapField.Tables[0].Rows.Add(dRow);
                       oDsMapField.AcceptChanges();
                }

                dMapRow = null;
                // Same update-or-add step for the system code, again with an empty value.
                dMapRow = oDsMapField.Tables[0].Rows.Find("SYSTEM_CODE");
                if (dMapRow != null)
                {
                    dMapRow["VALUE"] = string.Empty;
                    oDsMapField.AcceptChanges();
                }
                else
                {
                    dRow = oDsMapField.Tables[0].NewRow();
                    dRow["FIELD_NAME"] = "SYSTEM_CODE";
                    dRow["VALUE"] = string.Empty;
                    oDsMapField.Tables[0].Rows.Add(dRow);
                    oDsMapField.AcceptChanges();
                }

                // The origin entry is added only when ORIGIN_NAME has both a displayed default and
                // an internal value. GetValue yields an empty string for a missing field or
                // column, so the length checks are what filter. Example: display "Site" with an
                // empty internal value adds nothing.
                if (GetValue("ORIGIN_NAME", UICustomizationDSColumns.DEFAULT_VALUE.ToString(), ref sUICErr).Length > 0 && GetValue("ORIGIN_NAME", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr) != null && GetValue("ORIGIN_NAME", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr).ToString().Length > 0)
                {
                    dMapRow = null;
                    dMapRow = oDsMapField.Tables[0].Rows.Find("ORGIN_NAME_CODE");
                    if (dMapRow != null)
                    {
                        // The map key is ORGIN_NAME_CODE as written, and its value is the trimmed
                        // internal origin value, not the displayed text.
                        dMapRow["VALUE"] = GetValue("ORIGIN_NAME", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr).ToString().Trim();
                        oDsMapField.AcceptChanges();
                    }
                    else
                    {
                        dRow = oDsMapField.Tables[0].NewRow();
                        dRow["FIELD_NAME"] = "ORGIN_NAME_CODE";
                        dRow["VALUE"] = GetValue("ORIGIN_NAME", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr).ToString().Trim();
                        oDsMapField.Tables[0].Rows.Add(dRow);
                        oDsMapField.AcceptChanges();
                    }
                }

                // Identify Leaf Level [From Given Genealogy]
                if (GetValue("DOC_GENEALOGY_STRING", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr) != null && GetValue("DOC_GENEALOGY_STRING", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr).ToString().Length > 0)
                {
                    // The internal value of DOC_GENEALOGY_STRING is a genealogy key. It is
                    // converted to int before being joined into the SQL, so a non-numeric value
                    // throws here and ends in the catch block. Only LEVEL_CODE of the first
                    // returned row is used.
                    sOutDet[0] = "*,SELECT GN.LEVEL_CODE ,DL.DOC_NUM_TMPL_ID,DL.CAN_CHANGE_NUM_LOGIC FROM GENEALOGY GN INNER JOIN DP_LEVEL_DOC DL on DL.GENO_KEY=GN.GENO_KEY WHERE GN.GENO_KEY = " + Convert.ToInt32(GetValue("DOC_GENEALOGY_STRING", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr));

                    // When the lookup fails or returns no rows, LEAF_LEVEL is simply left out of
                    // the map and processing goes on without an error.
                    if (oTools.GetData(oTools.Native, sOutDet, ref oDsObjectCustom, ref sErr) == Shared.SharedConstants.SUCCESS)
                    {
                        if (oDsObjectCustom != null && oDsObjectCustom.Tables.Count > 0 && oDsObjectCustom.Tables[0].Rows.Count > 0)
                        {
                            dMapRow = null;
                            dMapRow = oDsMapField.Tables[0].Rows.Find("LEAF_LEVEL");
                            if (dMapRow != null)
                            {
                                dMapRow["VALUE"] = oDsObjectCustom.Tables[0].Rows[0]["LEVEL_CODE"].ToString() ;
                                oDsMapField.AcceptChanges();
                            }
                            else
                            {
                                dRow = oDsMapField.Tables[0].NewRow();
                                dRow["FIELD_NAME"] = "LEAF_LEVEL";
                                dRow["VALUE"] = oDsObjectCustom.Tables[0].Rows[0]["LEVEL_CODE"].ToString();
                                oDsMapField.Tables[0].Rows.Add(dRow);
                                oDsMapField.AcceptChanges();
                            }
                        }
                    }
                }


                // Custom characteristics for the same genealogy key are merged into the map. Each
                // returned FIELD_NAME/DEFAULT_VALUE pair updates an existing entry of that name or
                // adds one, so later rows win over earlier entries.
                CustomProperties.Custom oProp = new CustomProperties.Custom(ref oTools);
                DataSet oObjectCustom = null;
                int iPrefix = 0;
                // This test compares with "" only. iRetVal now takes the GetCustomChar result,
                // which matters only when no generation branch below replaces it.
                if (GetValue("DOC_GENEALOGY_STRING", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr) != "")
                {
                    iPrefix = Convert.ToInt32(GetValue("DOC_GENEALOGY_STRING", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr));
                    iRetVal = oProp.GetCustomChar(iPrefix, 0, ref oObjectCustom, ref sErr);
                    if (iRetVal == Shared.SharedConstants.SUCCESS)
                    {
                        if (oObjectCustom != null && oObjectCustom.Tables.Count > 0 && oObjectCustom.Tables[0].Rows.Count > 0)
                        {
                            for (int iObCt = 0; iObCt < oObjectCustom.Tables[0].Rows.Count; iObCt++)
                            {
                                dMapRow = null;
                                // FIELD_NAME from the characteristic row is used directly as the
                                // primary-key value to find.
                                dMapRow = oDsMapField.Tables[0].Rows.Find(oObjectCustom.Tables[0].Rows[iObCt]["FIELD_NAME"]);
                                if (dMapRow != null)
                                {
                                    dMapRow["VALUE"] = oObjectCustom.Tables[0].Rows[iObCt]["DEFAULT_VALUE"];
                                    oDsMapField.AcceptChanges();
                                }
                                else
                                {
                                    dRow = oDsMapField.Tables[0].NewRow();
                                    dRow["FIELD_NAME"] = oObjectCustom.Tables[0].Rows[iObCt]["FIELD_NAME"];
                                    dRow["VALUE"] = oObjectCustom.Tables[0].Rows[iObCt]["DEFAULT_VALUE"];
                                    oDsMapField.Tables[0].Rows.Add(dRow);
                                    oDsMapField.AcceptChanges();
                                }
                            }
                        }
                    }
                }

                
                // DISPLN_CODE
                sOutDet[0] = "*,SELECT DISPLN_CODE FROM USER_MSTR WHERE LOGIN_NAME=N'" + oTools.CompileSQL(oTools.LoginName.ToString().Trim()) + "'";
                // Looks up the logged-in user's discipline. The login name goes through
                // oTools.CompileSQL before being placed inside the N'' literal. Only the first
                // row's DISPLN_CODE is used, and a failed or empty lookup leaves the entry out.
                if (oTools.GetData(oTools.Native, sOutDet, ref oDsObjDet, ref sErr) == Shared.SharedConstants.SUCCESS)
                {
                    if (oDsObjDet != null && oDsObjDet.Tables.Count > 0 && oDsObjDet.Tables[0].Rows.Count > 0)
                    {
                        dMapRow = null;
                        dMapRow = oDsMapField.Tables[0].Rows.Find("DISPLN_CODE");
                        if (dMapRow != null)
                        {
                            dMapRow["VALUE"] = oDsObjDet.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
                            oDsMapField.AcceptChanges();
                        }
                        else
                        {
                            dRow = oDsMapField.Tables[0].NewRow();
                            dRow["FIELD_NAME"] = "DISPLN_CODE";
                            dRow["VALUE"] = oDsObjDet.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
                            oDsMapField.Tables[0].Rows.Add(dRow);
                            oDsMapField.AcceptChanges();
                        }
                    }
                }

                // sDocNo stays empty when the user picks no template or the generator returns
                // nothing; in that case no field, form member or editor is touched.
                string sDocNo = string.Empty;                
                // iCallfrom picks the target field, the form member that remembers the last
                // number, and the accumulating DataSet: 0 goes to DOC_NO with oDsUpdateFlag, 1 to
                // CLIENT_DOC_NO with oDsClientUpdateFlag, 2 to VENDOR_DOC_NO with
                // oDsVenderUpdateFlag.
                if (iCallfrom == 0)
                {
                    // The form's DataSet is passed by ref so GenerateDocumentNumber can create it
                    // by cloning on first use and append to it on later calls.
                    iRetVal = GenerateDocumentNumber(oDsMapField,ref oDsUpdateFlag,ref sDocNo,ref sErr);
                    if (sDocNo != string.Empty)
                    {
                        SetValue("DOC_NO", UICustomizationDSColumns.DEFAULT_VALUE.ToString(), sDocNo, ref sUICErr);
                        this.sNumDocNo = sDocNo;

                        // The editor text is replaced as well, so a cell still being edited shows
                        // the new number instead of its old text.
                        if(this.gvProperties.ActiveEditor!=null)
                            this.gvProperties.ActiveEditor.Text = sDocNo;
                    }
                }
                else if(iCallfrom==1)
                {
                    // Client numbers use their own DataSet, so their log and query rows are
                    // numbered apart from the document and vendor ones.
                    iRetVal = GenerateDocumentNumber(oDsMapField,ref oDsClientUpdateFlag,ref sDocNo,ref sErr);
                    if (sDocNo != string.Empty)
                    {
                        SetValue("CLIENT_DOC_NO", UICustomizationDSColumns.DEFAULT_VALUE.ToString(), sDocNo, ref sUICErr);
                        this.sNumClientDocNo = sDocNo;

                        if (this.gvProperties.ActiveEditor != null)
                            this.gvProperties.ActiveEditor.Text = sDocNo;
                    }
                }
                else if (iCallfrom == 2)
                {
                    // Vendor numbers likewise keep their rows in oDsVenderUpdateFlag.
                    iRetVal = GenerateDocumentNumber(oDsMapField,ref oDsVenderUpdateFlag,ref sDocNo,ref sErr);
                    if (sDocNo != string.Empty)
                    {
                        SetValue("VENDOR_DOC_NO", UICustomizationDSColumns.DEFAULT_VALUE.ToString(), sDocNo,ref sUICErr);
                        this.sNumVenderDocNo = sDocNo;

                        if (this.gvProperties.ActiveEditor != null)
                            this.gvProperties.ActiveEditor.Text = sDocNo;
                    }
                }
                // sErr carries the error text back from GenerateDocumentNumber and is shown
                // through the catch block below.
                if(iRetVal!=Shared.SharedConstants.SUCCESS)
                {
                    // For an iCallfrom outside 0 to 2 no generation runs. iRetVal then still holds
                    // the GetCustomChar result, or the initial ERROR when no genealogy key is set,
                    // and that decides whether this throws.
                    throw(new Exception(sErr));
                }                

                return Shared.SharedConstants.SUCCESS;

            }
            catch (Exception err)
            {
                // The message box appears here before the caller sees ERROR, so callers need not
                // show the error again.
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                rsErr = err.Message;
                return Shared.SharedConstants.ERROR;
            }
            finally
            {
            }

        }
        /// <summary>
        /// Adds LOGIN_NAME to the map and builds a one-row DOC_INFO table with the document's
        /// genealogy string. It then shows the template dialog and runs the number generator for
        /// the chosen template. Generator log rows (table 1) and their queries (tables 0 and 2) are
        /// copied into roDsUpdateFlag with IDs continuing after the rows already there, and sDocNo
        /// gets the last log row's GENERATED_NO. Cancel, empty results and generator failure all
        /// return SUCCESS with sDocNo unchanged. A caught exception sets rsErr, is logged and
        /// returns the current iRetval.
        /// </summary>
        private int GenerateDocumentNumber(DataSet oDsMapField,ref DataSet roDsUpdateFlag,ref string sDocNo, ref string rsErr)
        {
            int iRetval         = Shared.SharedConstants.ERROR;
            string sDocDescr    = string.Empty;
            string sSQL         = string.Empty;

            string sDocumentNo  =string.Empty;
            string sObjectString = string.Empty;

            int iDocTmplID      = 0;
            int iGenLogKey      = 0;
            int iRowCount       = 0;

            DocGen.Generator oDocGen    = null;
            NumberGenerator.NumberGen oNumGen   = null;
            LevelTools oLevelTools              = null;

            try
            {
                #region Configure DataSets
                if (oDsMapField == null || oDsMapField.Tables.Count == 0)
                {
                    oDsMapField.Tables.Add();
                    oDsMapField.Tables[0].Columns.Add("FIELD_NAME", typeof(string));
                    oDsMapField.Tables[0].Columns.Add("VALUE", typeof(string));
                    oDsMapField.AcceptChanges();
                    oDsMapField.Tables[0].PrimaryKey = new DataColumn[] { oDsMapField.Tables[0].Columns["FIELD_NAME"] };
                    oDsMapField.AcceptChanges();
                }

                DataRow oNewRow = null;
                DataRow oChkValiRow = null;

                // The map is the caller's DataSet object, so the LOGIN_NAME row added or updated
                // here stays in it after this method returns.
                oChkValiRow = oDsMapField.Tables[0].Rows.Find("LOGIN_NAME");
                if (oChkValiRow != null)
                {
                    oChkValiRow["VALUE"] = oTools.LoginName.ToString();
                    oDsMapField.AcceptChanges();
                }
                else
                {
                    oNewRow = oDsMapField.Tables[0].NewRow();
                    oNewRow["FIELD_NAME"] = "LOGIN_NAME";
                    oNewRow["VALUE"] = oTools.LoginName.ToString();
                    oDsMapField.Tables[0].Rows.Add(oNewRow);
                    oDsMapField.AcceptChanges();
                }

                if (oLevelTools == null)
                    oLevelTools = new LevelTools(ref oTools);

                 DataSet oDsDocObject = new DataSet();
                // DOC_INFO describes the document to the template dialog: ORDER_ID -1 and an empty
                // ORDER_NO, plus the genealogy string resolved from the key.
                oDsDocObject.Tables.Add("DOC_INFO");

                oDsDocObject.Tables[0].Columns.Add("ORDER_ID",typeof(int));
                oDsDocObject.Tables[0].Columns.Add("ORDER_NO", typeof(string));
                oDsDocObject.Tables[0].Columns.Add("GENEALOGY_STRING", typeof(string));

                oDsDocObject.AcceptChanges();

                DataRow oNewDocRow = oDsDocObject.Tables[0].NewRow();
                oNewDocRow["ORDER_ID"] = -1;
                oNewDocRow["ORDER_NO"] = string.Empty;

                // Without an internal genealogy key sObjectString stays empty and so does the
                // row's GENEALOGY_STRING. With a key, int.Parse throws on non-numeric text and
                // control goes to the catch block.
                if (GetValue("DOC_GENEALOGY_STRING", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr).ToString().Trim() != "")
                    iRetval = oLevelTools.Get_Genealogy_String(Shared.Enumerators.Objects.DOC, 
                                                                int.Parse(GetValue("DOC_GENEALOGY_STRING", UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL.ToString(), ref sUICErr).ToString()), 
                                                                ref sObjectString, ref sSQL);

                oNewDocRow["GENEALOGY_STRING"] = sObjectString.ToString();

                oDsDocObject.Tables[0].Rows.Add(oNewDocRow);
                
                #endregion
                if (oDocGen == null)
                    oDocGen = new DocGen.Generator(ref oTools);

                if (oNumGen == null)
                    oNumGen = new NumberGenerator.NumberGen(ref oTools);

                DataSet oDsGenTempDet   = new DataSet();
                DataSet oDsTmpDesc      = new DataSet();
                int iGenLogId           = 1;
                int iAssigned           = 0;
                DataRow[] oTblRowArr = null;

                // The dialog is modal, so execution waits here until it closes. Afterwards its
                // oDsTemplateDetails holds the chosen template's row.
                DocGen.frmDocGen oDocGenForm = new DocGen.frmDocGen(oDsDocObject,ref oDsTmpDesc, true, ref oTools);
                oDocGenForm.ShowDialog();
                if (oDocGenForm.oDsTemplateDetails != null && oDocGenForm.oDsTemplateDetails.Tables.Count > 0 && oDocGenForm.oDsTemplateDetails.Tables[0].Rows.Count > 0)
                {
                    sDocDescr = oDocGenForm.oDsTemplateDetails.Tables[0].Rows[0]["TMPL_DESC"].ToString();

                    // TryParse leaves 0 for an empty or non-numeric TMPL_ID, and 0 is then handled
                    // like a cancel: SUCCESS with no number.
                    int.TryParse(oDocGenForm.oDsTemplateDetails.Tables[0].Rows[0]["TMPL_ID"].ToString(), out iDocTmplID);


                    // Dialog Result
                    if (iDocTmplID == 0)
                    {
                        iRetval = Shared.SharedConstants.SUCCESS;
                        return iRetval;
                    }
                }
                if (oDocGenForm != null)
                {
                    oDocGenForm.Dispose();
                    oDocGenForm = null;
                }

                // When it succeeds, the generator fills oDsGenTempDet. The code below reads three
                // of its tables: 0 and 2 with ID and QUERY columns, and 1 with log rows holding
                // ID, PROJECT_ID, TEMPLATE_ID, GENERATED_NO and ASSIGNED.
                if (oNumGen.Generate(Convert.ToInt32(iDocTmplID), "TEMPLATE", -1, 1, oDsMapField, Type.Missing, ref oDsGenTempDet, ref sSQL, ref iRowCount, false) == Shared.SharedConstants.SUCCESS)
                {
                    if ( null==oDsGenTempDet || null==oDsGenTempDet.Tables || 0==oDsGenTempDet.Tables.Count)
                        return Shared.SharedConstants.SUCCESS;
                    // On the first call for a kind, roDsUpdateFlag gets the generator's schema
                    // without rows through Clone. Later calls keep adding to that same DataSet, so
                    // it gathers the rows of every number generated for this kind while the form
                    // is open.
                    if(null==roDsUpdateFlag || null==roDsUpdateFlag.Tables || 0==roDsUpdateFlag.Tables.Count)
                    roDsUpdateFlag = oDsGenTempDet.Clone();

                    if (oDsGenTempDet.Tables[1].Rows.Count > 0)
                    {
                        // IDs continue from the row count already in table 1 and go up by one
                        // before each new row. Example: with 2 rows present and one generated, the
                        // new log row gets ID 3, and its queries are stored under ID 3 as well.
                        iGenLogKey= roDsUpdateFlag.Tables[1].Rows.Count;
                        int iLogCounter=0;
                        foreach (DataRow eSRow in oDsGenTempDet.Tables[1].Rows)
                        {
                            DataRow dRow = roDsUpdateFlag.Tables[1].NewRow();
                            DataRow dRowUpdCmd = roDsUpdateFlag.Tables[2].NewRow();
                            // The generator's own ID is kept only to select this log row's query
                            // rows from tables 0 and 2.
                            iGenLogId = Convert.ToInt32(eSRow["ID"].ToString());

                            dRow["ID"] = iGenLogKey = iGenLogKey + 1;
                            dRow["PROJECT_ID"] = Convert.ToInt32(eSRow["PROJECT_ID"].ToString());
                            dRow["TEMPLATE_ID"] = Convert.ToInt32(eSRow["TEMPLATE_ID"].ToString());
                            dRow["GENERATED_NO"] = eSRow["GENERATED_NO"].ToString();
                            dRow["ASSIGNED"] = Convert.ToInt32(eSRow["ASSIGNED"].ToString());
                            roDsUpdateFlag.Tables[1].Rows.Add(dRow);
                            roDsUpdateFlag.AcceptChanges();

                            // Overwritten on each pass, so with several log rows the number of the
                            // last one is what is returned.
                            sDocumentNo = eSRow["GENERATED_NO"].ToString();

                            iLogCounter++;
                            #region Check updation queries and Logic Flag
                            if (oDsGenTempDet.Tables[0].Rows.Count > 0)
                            {
                                // Matching query rows are copied with the new ID. SLNO continues
                                // from the whole table's row count, not per ID. Example: table 0
                                // already holding 4 rows plus two matches gives SLNO 5 and 6.
                                oTblRowArr = oDsGenTempDet.Tables[0].Select("ID =" + iGenLogId);
                                if (oTblRowArr.Length > 0)
                                {
                                    iAssigned = roDsUpdateFlag.Tables[0].Rows.Count;
                                    foreach (DataRow eRow in oTblRowArr)
                                    {
                                        dRow = roDsUpdateFlag.Tables[0].NewRow();
                                        dRow["ID"] = iGenLogKey;
                                        dRow["SLNO"] = iAssigned = iAssigned + 1;
                                        dRow["QUERY"] = eRow["QUERY"].ToString();
                                        roDsUpdateFlag.Tables[0].Rows.Add(dRow);
                                        roDsUpdateFlag.Tables[0].AcceptChanges();
                                    }
                                }
                            }
                            #endregion
                            
                            #region Check Update Command and Logic Flag
                            if (oDsGenTempDet.Tables[2].Rows.Count > 0)
                            {
                                // Update commands in table 2 are copied the same way, with their
                                // own SLNO sequence based on table 2's row count.
                                if (oDsGenTempDet.Tables[2].Select("ID ="+ iGenLogId).Length > 0)
                                {
                                    oTblRowArr = oDsGenTempDet.Tables[2].Select("ID =" + iGenLogId);
                                    iAssigned = roDsUpdateFlag.Tables[2].Rows.Count;
                                    foreach (DataRow eRow in oTblRowArr)
                                    {
                                        dRowUpdCmd = roDsUpdateFlag.Tables[2].NewRow();
                                        dRowUpdCmd["ID"] = iGenLogKey;
                                        dRowUpdCmd["SLNO"] = iAssigned = iAssigned + 1;
                                        dRowUpdCmd["QUERY"] = eRow["QUERY"].ToString();
                                        roDsUpdateFlag.Tables[2].Rows.Add(dRowUpdCmd);
                                        roDsUpdateFlag.Tables[2].AcceptChanges();
                                    }
                                }
                            }
                            #endregion 
                            
                            roDsUpdateFlag.AcceptChanges();
                        }
                    }
                    else
                    {
                        // An empty log table shows this message but still returns SUCCESS with
                        // sDocNo unchanged, so the caller sets nothing and raises no error.
                        MessageBox.Show("Number generation failed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        iRetval  = Shared.SharedConstants.SUCCESS;
                        return iRetval;
                    }

                    sDocNo = sDocumentNo;
                    iRetval = Shared.SharedConstants.SUCCESS;
                    return iRetval;
                }
                else
                {
                    // A non-success result from the generator returns SUCCESS without a number and
                    // without a message.
                    iRetval = Shared.SharedConstants.SUCCESS;
                    return iRetval;
                }
            }
            catch (Exception err)
            {
                rsErr = err.Message;
                try
                {
                    // Logging is wrapped in its own try so that a failure while logging cannot
                    // replace the original error already stored in rsErr.
                    oTools.ErrorLog(err.ToString(), err.Message, "GenerateDocumentNumber", this.Name, "Document");
                }
                catch { }

                return iRetval;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Looks up the row in oDsCommon table 0 whose FIELD_NAME equals the trimmed sField and
        /// returns the requested column of the first match as text. It returns an empty string when
        /// the DataSet, table, rows, FIELD_NAME column or match is missing, and DBNull also comes
        /// back as empty text. sErr is written only on an exception, so it can still hold older
        /// text otherwise.
        /// </summary>
        private string GetValue(string sField, string sDatasetColumn, ref string sErr)
        {
            DataRow[] oSelRows = null;
            string sRetVal = string.Empty; 
            try
            {
                if (oDsCommon != null && oDsCommon.Tables.Count > 0)
                {
                    if (oDsCommon.Tables[0].Rows.Count > 0 && oDsCommon.Tables[0].Columns.Contains(UICustomizationDSColumns.FIELD_NAME.ToString()))
                    {
                        // The field name is placed in single quotes inside a DataTable.Select
                        // filter expression.
                        oSelRows = oDsCommon.Tables[0].Select(UICustomizationDSColumns.FIELD_NAME.ToString() + "='" + sField.ToString().Trim() + "'");
                        if (oSelRows.Length > 0)
                            sRetVal = oSelRows[0][sDatasetColumn].ToString();
                    }
                }
            }
            catch (Exception err)
            {
                sErr = err.Message;
            }
            return sRetVal;

        }

        /// <summary>
        /// Method to provide a Selection List and get the desired Level Genealogy.
        /// </summary>
        private void SelectPartGenealogy(ref DataRow oDataRow)
        {
            string  sErr     = string.Empty;
            string  sSelText    = string.Empty;
            DataTable oDtGenealogy = null;
        
            try
            {
                // Searches part-level genealogies. The first returned row supplies the displayed
                // GENEALOGY_STRING and the internal GENO_KEY. A failed or empty search leaves the
                // row and the editor unchanged.
                int iGenoKey = 0;
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                if (oSearch.Get_Genealogy(Shared.Enumerators.Objects.PRT, ref iGenoKey, ref oDtGenealogy, ref sErr) == Shared.SharedConstants.SUCCESS)
                {
                    if (oDtGenealogy != null && oDtGenealogy.Rows.Count > 0)
                    {
                        sSelText = oDtGenealogy.Rows[0]["GENEALOGY_STRING"].ToString();
                        if (gvProperties.ActiveEditor != null)
                            gvProperties.ActiveEditor.Text = sSelText;
                        oDataRow["DEFAULT_VALUE"] = oDtGenealogy.Rows[0]["GENEALOGY_STRING"].ToString().Trim();
                        oDataRow["DEFAULT_VALUE_INTERNAL"] = oDtGenealogy.Rows[0]["GENO_KEY"].ToString().Trim();
                    }
                }
            }
            catch (Exception err)
            {
                try
                {
                    // Errors are logged, with a failure while logging swallowed, and then shown to
                    // the user.
                    oTools.ErrorLog(err.ToString(), err.Message, "SelectPartGenealogy", this.Name, "LevelManager");
                }
                catch { }
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the unit-of-measure search. A failed search turns its error text into a message
        /// box, an empty result leaves the row untouched, and otherwise the first row's UOM is
        /// shown and stored with UOM_CODE as the internal value.
        /// </summary>
        private void SelectUOM(ref DataRow oDataRow)
        {
            int iRetVal = Shared.SharedConstants.ERROR;
            string sErr = "";
            DataSet oDs = new DataSet();
            string sSelText = string.Empty;
            try
            {
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                iRetVal = oSearch.Get_UOM(ref oDs, ref sErr);
                if (iRetVal != Shared.SharedConstants.SUCCESS) throw (new Exception(sErr));

                if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0) return;
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    sSelText = oDs.Tables[0].Rows[0]["UOM"].ToString();
                    if (gvProperties.ActiveEditor != null)
                        gvProperties.ActiveEditor.Text = sSelText;
                    oDataRow["DEFAULT_VALUE"] = oDs.Tables[0].Rows[0]["UOM"].ToString().Trim();
                    oDataRow["DEFAULT_VALUE_INTERNAL"] = oDs.Tables[0].Rows[0]["UOM_CODE"].ToString().Trim();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void SelectDocGenealogy(ref DataRow oDataRow)
        {
            string   sSQLCmd = "";
            try
            {
                int iObjKey=0;
                string Descr = string.Empty;

                DataTable oOutDetGenKey = new DataTable();
                string sError = string.Empty;

                // Acts only on the DOC_GENEALOGY_STRING row; any other row returns at once without
                // searching.
                if (!oDataRow["FIELD_NAME"].ToString().Equals("DOC_GENEALOGY_STRING"))
                    return;
                
                Search.CommomSearch oSearchCustom = new Search.CommomSearch(ref oTools);
                // The search returns the chosen key in iObjKey together with a table of
                // genealogies. That key becomes the internal value NumberGenerate later converts
                // to int.
                if (oSearchCustom.Get_Genealogy(Shared.Enumerators.Objects.DOC, ref iObjKey, ref oOutDetGenKey, ref sError) == Shared.SharedConstants.SUCCESS)
                {
                    oDataRow["DEFAULT_VALUE_INTERNAL"] = iObjKey;

                    // GENO_KEY is made the primary key so the chosen key's row can be found with
                    // Rows.Find. If no row matches, dRow is null and the next line throws. The
                    // internal value set above then stays while the error is logged and shown.
                    oOutDetGenKey.PrimaryKey = new DataColumn[] { oOutDetGenKey.Columns["GENO_KEY"] };
                    DataRow dRow = oOutDetGenKey.Rows.Find(iObjKey);

                    Descr = dRow["GENEALOGY_STRING"].ToString();
                    oDataRow["DEFAULT_VALUE"] = Descr;

                    if (gvProperties.ActiveEditor != null)
                        gvProperties.ActiveEditor.Text = Descr;
                }
            }
            catch (Exception exp)
            {
                try
                {
                    oTools.ErrorLog(exp.ToString(), exp.Message, "", this.Name, "LevelManager");
                }
                catch { }
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        private void SelectChecklist()
        {
            try
            {
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Opens the approval-request search. A failed search shows its error, an empty result
        /// changes nothing, and otherwise the first row's APR_REQ_DESC is displayed with
        /// APR_REQ_CODE as the internal value.
        /// </summary>
        private void SelectApprReqCode(ref DataRow oDataRow)
        {
            int iRetval = Shared.SharedConstants.ERROR;
            string sErr = string.Empty;
            DataSet oDs = new DataSet();

            try
            {
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                iRetval = oSearch.Get_ApprovalRequest(ref oDs, ref sErr);
                if (iRetval != Shared.SharedConstants.SUCCESS) throw (new Exception(sErr));

                if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0) return;


                oDataRow["DEFAULT_VALUE"] = oDs.Tables[0].Rows[0]["APR_REQ_DESC"].ToString();
                oDataRow["DEFAULT_VALUE_INTERNAL"] = oDs.Tables[0].Rows[0]["APR_REQ_CODE"].ToString();

                if (gvProperties.ActiveEditor != null)
                    gvProperties.ActiveEditor.Text = oDs.Tables[0].Rows[0]["APR_REQ_DESC"].ToString();

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens the origin-type search and follows the same steps as the approval-request picker:
        /// DESCR is displayed and ID is stored as the internal value.
        /// </summary>
        private void SelectDocOrgin(ref DataRow oDataRow)
        {
            int iRetval = Shared.SharedConstants.ERROR;
            string sErr = string.Empty;
            DataSet oDs = new DataSet();

            try
            {
                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                iRetval = oSearch.Get_OriginType(ref oDs, ref sErr);
                if (iRetval != Shared.SharedConstants.SUCCESS) throw (new Exception(sErr));

                if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0) return;


                oDataRow["DEFAULT_VALUE"] = oDs.Tables[0].Rows[0]["DESCR"].ToString();
                oDataRow["DEFAULT_VALUE_INTERNAL"] = oDs.Tables[0].Rows[0]["ID"].ToString();

                if (gvProperties.ActiveEditor != null)
                    gvProperties.ActiveEditor.Text = oDs.Tables[0].Rows[0]["DESCR"].ToString();

            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
