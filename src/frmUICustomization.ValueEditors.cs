/*
 * Sets up the editor for the DEFAULT_VALUE column of the gvProperties grid, based on the property
 * row being shown. ManageComboEditer fills the shared combo item rpiCDefaultvalue for fixed system
 * fields, and locks the column for the IS_* flags. ManageCustomEditer builds a spin, text, date or
 * button editor from the field's definition in oDsCustom. ManageDateEditer attaches the date
 * editor to any field outside an exclusion list. All three share the same column and repository
 * items, so when more than one runs for a row, the last one sets the editor and read-only flags.
 * Each method logs and swallows its own exceptions.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Mask;
using System.Data;

namespace LevelManager
{
    public partial class frmUICustomization : Form
    {
        /// <summary>
        /// Picks the combo items and edit flags by FIELD_NAME. Row 0 of oDsCommon.Tables[3]
        /// supplies the current flags and revision data. Some branches write seed values back into
        /// oDataRow. sErr receives error text from the DocumentTools calls. Early returns after a
        /// failed lookup skip the final ColumnEdit assignment, so the column keeps its previous
        /// editor.
        /// </summary>
        private void ManageComboEditer(DataRow oDataRow, ref string sErr)
        {
            #region Variables
            // Each flag starts at -1. int.TryParse overwrites it with 0 when parsing fails, so a
            // blank or non-numeric flag reads as 0, not -1.
            int iRetVal = -1;
            int iRevSeriesId = -1;
            int ibAss = -1;
            int ibAssDriven = -1;
            int ibConfig = -1;
            int ibWF = -1;
            int ibCirRef = -1;
            int ibApproval = -1;
            int ibDesDriven = -1;
            // Shared by the INT_REV_NO branch. The REV_NO_VALUE branch gives it a fresh DataSet
            // before reusing it.
            DataSet oDsRev = new DataSet();
            #endregion
            try
            {
                // Supplies the sheet-size and revision-series lookups used below. It is built on
                // every call, even for fields that need neither.
                global::Utilities.DocumentTools oDocTools = new global::Utilities.DocumentTools(ref oTools);

                // This block runs when the field name is one of the listed names, or when it is
                // AGEING_DAYS_PRIORITY. Rows that fail the test keep whatever editor and read-only
                // state the column already has.
                if (!(!oDataRow["FIELD_NAME"].ToString().Equals("INT_REV_NO")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("REV_NO_VALUE")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("MAIL_DIRECTION")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("SHEET_SIZE")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("REPLY_REQUIRED")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("IS_DESIGN_DRIVEN")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("IS_ASSEMBLY")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("IS_ASSEMBLY_DRIVEN")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("IS_CONFIGURABLE")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("IS_WF_REQD")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("IS_CIR_REF_REQD")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("IS_APPROVAL_REQD")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("TRACK_MAIL")
                    && !oDataRow["FIELD_NAME"].ToString().Equals("CONFIDENTIAL_MAIL"))
                    || oDataRow["FIELD_NAME"].ToString().Equals("AGEING_DAYS_PRIORITY"))
                {
                    // The branches below are independent ifs, not else-ifs. They run in order, so
                    // a later block such as the PART check can replace items a former block added.
                    if (oDataRow["FIELD_NAME"].ToString().Equals("SHEET_SIZE"))
                    {
                        DataSet oDsSizeDetails = new DataSet();
                        sErr = string.Empty;
                        // Only a return value of exactly 1 counts as success here. The revision
                        // lookups below accept any value greater than 0.
                        iRetVal = oDocTools.GetSheetSize(ref oDsSizeDetails, ref sErr);
                        if (iRetVal != 1)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return;
                        }
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        rpiCDefaultvalue.Items.Clear();
                        // oDsSheetSize is filled only on the first successful call. Later calls
                        // refill the combo items but leave the cached copy as it was.
                        if (oDsSheetSize == null)
                        {
                            oDsSheetSize = oDsSizeDetails.Copy();
                        }
                        // An empty or missing result still leaves the combo attached, with no
                        // items, because the Items.Clear above has already run.
                        if (oDsSizeDetails != null && oDsSizeDetails.Tables.Count > 0 && oDsSizeDetails.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow oRow in oDsSizeDetails.Tables[0].Rows)
                            {
                                // Only the SHT_DESC text goes into the list. The cell therefore
                                // stores the description, not any id from the sheet-size table.
                                rpiCDefaultvalue.Items.Add(oRow["SHT_DESC"].ToString());
                            }
                        }
                    }
                    // Codes 0 and 1 live only in this local table. Just the descriptions
                    // "Incoming" and "Outgoing" become combo items.
                    if (oDataRow["FIELD_NAME"].ToString().Equals("MAIL_DIRECTION"))
                    {
                        DataSet oDSMailDir = new DataSet();
                        oDSMailDir.Tables.Add();
                        oDSMailDir.Tables[0].Columns.Add("CORR_TYPE", typeof(int));
                        oDSMailDir.Tables[0].Columns.Add("CORR_TYPE_DESC", typeof(string));
                        oDSMailDir.Tables[0].Rows.Add(new object[] { 0, "Incoming" });
                        oDSMailDir.Tables[0].Rows.Add(new object[] { 1, "Outgoing" });

                        // The column ends up editable: the assignments after Items.Clear set
                        // ReadOnly back to false. The same sequence appears in the REPLY_REQUIRED,
                        // TRACK_MAIL and CONFIDENTIAL_MAIL blocks.
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;

                        rpiCDefaultvalue.Items.Clear();
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

                        foreach (DataRow oRow in oDSMailDir.Tables[0].Rows)
                        {
                            rpiCDefaultvalue.Items.Add(oRow["CORR_TYPE_DESC"].ToString());
                        }
                    }
                    // Gives a fixed Yes/No choice. TRACK_MAIL and CONFIDENTIAL_MAIL below repeat
                    // this setup exactly.
                    if (oDataRow["FIELD_NAME"].ToString().Equals("REPLY_REQUIRED"))
                    {
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.Items.Clear();
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        rpiCDefaultvalue.Items.Add("Yes");
                        rpiCDefaultvalue.Items.Add("No");
                    }
                    if (oDataRow["FIELD_NAME"].ToString().Equals("TRACK_MAIL"))
                    {
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.Items.Clear();
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        rpiCDefaultvalue.Items.Add("Yes");
                        rpiCDefaultvalue.Items.Add("No");
                    }
                    if (oDataRow["FIELD_NAME"].ToString().Equals("CONFIDENTIAL_MAIL"))
                    {
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.Items.Clear();
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        rpiCDefaultvalue.Items.Add("Yes");
                        rpiCDefaultvalue.Items.Add("No");
                    }
                    if (oDataRow["FIELD_NAME"].ToString().Equals("IS_ASSEMBLY"))
                    {
                        // Commits pending changes on every table of oDsCommon, so all rows return
                        // to the Unchanged state before the flag is read. This happens only on the
                        // IS_ASSEMBLY path.
                        oDsCommon.AcceptChanges();
                        // Whether the stored flag is 1 or 0, the column is locked: read-only and
                        // not editable. Because a failed parse also yields 0, only a numeric value
                        // other than 0 or 1 (for example 2) leaves the column as it was.
                        int.TryParse(oDsCommon.Tables[3].Rows[0]["IS_ASSEMBLY"].ToString(), out ibAss);
                        if (ibAss == 1)
                        {

                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                        else if (ibAss == 0)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }
                    // IS_ASSEMBLY_DRIVEN, IS_CONFIGURABLE, IS_WF_REQD, IS_CIR_REF_REQD,
                    // IS_APPROVAL_REQD and IS_DESIGN_DRIVEN follow the same pattern. Each reads
                    // its own column of oDsCommon.Tables[3] row 0 and locks DEFAULT_VALUE for
                    // values 0 and 1.
                    if (oDataRow["FIELD_NAME"].ToString().Equals("IS_ASSEMBLY_DRIVEN"))
                    {
                        int.TryParse(oDsCommon.Tables[3].Rows[0]["IS_ASSEMBLY_DRIVEN"].ToString(), out ibAssDriven);
                        if (ibAssDriven == 1)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                        else if (ibAssDriven == 0)
                        {

                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }
                    if (oDataRow["FIELD_NAME"].ToString().Equals("IS_CONFIGURABLE"))
                    {
                        int.TryParse(oDsCommon.Tables[3].Rows[0]["IS_CONFIGURABLE"].ToString(), out ibConfig);
                        if (ibConfig == 1)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                        else if (ibConfig == 0)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }
                    if (oDataRow["FIELD_NAME"].ToString().Equals("IS_WF_REQD"))
                    {
                        int.TryParse(oDsCommon.Tables[3].Rows[0]["IS_WF_REQD"].ToString(), out ibWF);
                        if (ibWF == 1)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                        else if (ibWF == 0)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }
                    if (oDataRow["FIELD_NAME"].ToString().Equals("IS_CIR_REF_REQD"))
                    {
                        int.TryParse(oDsCommon.Tables[3].Rows[0]["IS_CIR_REF_REQD"].ToString(), out ibCirRef);
                        // Two plain ifs are used here instead of if/else-if. The flag can match at
                        // most one of them, so the effect matches the other flag blocks.
                        if (ibCirRef == 1)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                        if (ibCirRef == 0)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }

                    if (oDataRow["FIELD_NAME"].ToString().Equals("IS_APPROVAL_REQD"))
                    {
                        int.TryParse(oDsCommon.Tables[3].Rows[0]["IS_APPROVAL_REQD"].ToString(), out ibApproval);
                        if (ibApproval == 1)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                        if (ibApproval == 0)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }
                    
                    if (oDataRow["FIELD_NAME"].ToString().Equals("IS_DESIGN_DRIVEN"))
                    {
                        int.TryParse(oDsCommon.Tables[3].Rows[0]["IS_DESIGN_DRIVEN"].ToString(), out ibDesDriven);
                        if (ibDesDriven == 1)
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                        else if (ibDesDriven == 0)
                        {

                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }
                    // For PART objects, every qualifying field except IS_ASSEMBLY gets Yes/No
                    // items. This includes SHEET_SIZE, MAIL_DIRECTION and AGEING_DAYS_PRIORITY,
                    // whose earlier lists are discarded. The revision and priority blocks below
                    // clear the items again and fill their own lists, so for them the Yes/No list
                    // is replaced. The IS_* flags on non-PART objects clear nothing, so the shared
                    // combo keeps whatever items a previous call left.
                    if (oDsCommon.Tables[3] != null && 
                        !oDataRow["FIELD_NAME"].ToString().Equals("IS_ASSEMBLY") && iObjType == (int)enumObjectType.PART)
                    {
                        rpiCDefaultvalue.Items.Clear();
                        rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        rpiCDefaultvalue.Items.Add("Yes");
                        rpiCDefaultvalue.Items.Add("No");
                    }

                    // Offers the external revision numbers of the document's own revision series.
                    // An empty DEFAULT_VALUE is seeded from the document's current revision.
                    if (oDataRow["FIELD_NAME"].ToString().Equals("INT_REV_NO"))
                    {
                        // A blank REVISION_SERIES_ID means there is no series to list. The else
                        // branch then blocks editing, and DEFAULT_VALUE is left untouched.
                        if (oDsCommon.Tables[3].Rows[0]["REVISION_SERIES_ID"].ToString().Trim().Length > 0)
                        {
                            int.TryParse(oDsCommon.Tables[3].Rows[0]["REVISION_SERIES_ID"].ToString(), out iRevSeriesId);
                            // A result of 0 or less counts as failure. It shows sErr and returns
                            // before the combo is assigned at the end.
                            iRetVal = oDocTools.GetRevisionSeriesDetailsForDocument(iRevSeriesId, ref oDsRev, ref sErr);
                            if (iRetVal > 0)
                            {
                                gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                                gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                                rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                                rpiCDefaultvalue.Items.Clear();
                                if (oDsRev != null && oDsRev.Tables.Count > 0 && oDsRev.Tables[0].Rows.Count > 0)
                                {
                                    // The full copy, with both internal and external numbers, is
                                    // kept in oDsDocRevCopy. The combo holds only the external
                                    // text.
                                    oDsDocRevCopy = oDsRev.Copy();
                                    foreach (DataRow oRow in oDsRev.Tables[0].Rows)
                                    {
                                        rpiCDefaultvalue.Items.Add(oRow["EXTERNAL_REV_NO"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            // Seeds only when the cell is DBNull or whitespace, so a value the
                            // user already chose is never overwritten. The three columns are
                            // written together: external text, internal number, series id.
                            if (oDataRow["DEFAULT_VALUE"].Equals(DBNull.Value) || oDataRow["DEFAULT_VALUE"].ToString().Trim().Length == 0)
                            {
                                oDataRow["DEFAULT_VALUE"] = oDsCommon.Tables[3].Rows[0]["EXTERNAL_REV_NO"].ToString();
                                oDataRow["DEFAULT_VALUE_INTERNAL"] = oDsCommon.Tables[3].Rows[0]["INTERNAL_REV_NO"].ToString();
                                oDataRow["DEFAULT_VALUE_INTERNAL_ID"] = iRevSeriesId;
                            }
                        }
                        else
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }
                    // Like INT_REV_NO, but uses the series in iLCSRevSeriesID instead of the
                    // document's own series. A value of 0 or less blocks editing.
                    if (oDataRow["FIELD_NAME"].ToString().Equals("REV_NO_VALUE"))
                    {
                        oDsRev = new DataSet();
                        if (iLCSRevSeriesID > 0)
                        {
                            iRetVal = oDocTools.GetRevisionSeriesDetailsForDocument(iLCSRevSeriesID, ref oDsRev, ref sErr);
                            if (iRetVal > 0)
                            {
                                gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                                gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                                rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                                rpiCDefaultvalue.Items.Clear();
                                if (oDsRev != null && oDsRev.Tables.Count > 0 && oDsRev.Tables[0].Rows.Count > 0)
                                {
                                    // The result is kept in oDsLcsRevCopy, separate from the
                                    // document-series copy in oDsDocRevCopy.
                                    oDsLcsRevCopy = oDsRev.Copy();
                                    foreach (DataRow oRow in oDsRev.Tables[0].Rows)
                                    {
                                        rpiCDefaultvalue.Items.Add(oRow["EXTERNAL_REV_NO"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                            if (oDataRow["DEFAULT_VALUE"].Equals(DBNull.Value) || oDataRow["DEFAULT_VALUE"].ToString().Trim().Length == 0)
                            {
                                // Convert.ToInt32 throws on a blank or non-numeric series id. That
                                // exception goes to the catch below, which also skips the
                                // ColumnEdit assignment.
                                if (Convert.ToInt32(oDsCommon.Tables[3].Rows[0]["REVISION_SERIES_ID"].ToString()) 
                                    == iLCSRevSeriesID)
                                {
                                    // When the document already uses the same series, its current
                                    // revision is the default. For example, document series 7 and
                                    // iLCSRevSeriesID 7 give the document's own EXTERNAL_REV_NO
                                    // and INTERNAL_REV_NO.
                                    oDataRow["DEFAULT_VALUE"] = oDsCommon.Tables[3].Rows[0]["EXTERNAL_REV_NO"].ToString();
                                    oDataRow["DEFAULT_VALUE_INTERNAL"] = oDsCommon.Tables[3].Rows[0]["INTERNAL_REV_NO"].ToString();
                                    oDataRow["DEFAULT_VALUE_INTERNAL_ID"] = iLCSRevSeriesID;
                                }
                                else
                                {
                                    // When the series differ (say document 5, iLCSRevSeriesID 7),
                                    // the first row returned for series 7 becomes the default. The
                                    // internal id still records 7.
                                    oDataRow["DEFAULT_VALUE"] = oDsRev.Tables[0].Rows[0]["EXTERNAL_REV_NO"].ToString();
                                    oDataRow["DEFAULT_VALUE_INTERNAL"] = oDsRev.Tables[0].Rows[0]["INTERNAL_REV_NO"].ToString();
                                    oDataRow["DEFAULT_VALUE_INTERNAL_ID"] = iLCSRevSeriesID;
                                }
                                

                            }
                            
                        }
                        else
                        {
                            gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = false;
                        }
                    }
                    // A fixed three-level choice that is editable, and is not subject to any
                    // object-type check.
                    if (oDataRow["FIELD_NAME"].ToString().Equals("AGEING_DAYS_PRIORITY"))
                    {
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        rpiCDefaultvalue.Items.Clear();
                        rpiCDefaultvalue.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
                        rpiCDefaultvalue.Items.Add("High");
                        rpiCDefaultvalue.Items.Add("Medium");
                        rpiCDefaultvalue.Items.Add("Low");
                    }
                    // Reached by every qualifying field that does not return early, including the
                    // locked IS_* flags. Those flags therefore still show the shared combo, with
                    // whatever items it currently holds.
                    gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = rpiCDefaultvalue;
                }
            }
            catch (Exception oException)
            {
                // Logging is wrapped in its own try so a failure while logging cannot escape. The
                // caller gets no exception and no text in sErr from this path.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "LEVEL MGR"); //Log.
                }
                catch { }
            }
            finally
            {
            }

        }

        /// <summary>
        /// Applies only to rows flagged IS_CUSTOM = "1". It picks an editor from DATA_TYPE (0, 1, 2
        /// or 3) and then lets LOV_TYPE 1 override that choice with the button editor. Any other
        /// DATA_TYPE leaves the current editor in place unless LOV_TYPE is 1.
        /// </summary>
        private void ManageCustomEditer(DataRow oDataRow)
        {
            try
            {
                if (oDataRow["IS_CUSTOM"].ToString() == "1")
                {
                    int iDataType = -1;
                    int iLovType = -1;

                    // Single quotes are doubled so a name containing ' stays a valid
                    // DataTable.Select string literal. If no definition matches, oDataRows[0]
                    // throws and the catch logs it.
                    DataRow[] oDataRows = oDsCustom.Tables[0].Select("FIELD_NAME='" + oDataRow["FIELD_NAME"].ToString().Replace("'", "''") + "'");
                    int.TryParse(oDataRows[0]["DATA_TYPE"].ToString(), out iDataType);
                    int.TryParse(oDataRows[0]["LOV_TYPE"].ToString(), out iLovType);

                    // DATA_TYPE 0 uses the shared ripSpinEdit as a whole-number field sized by
                    // FIELD_SIZE. ripSpinEdit is shared with DATA_TYPE 2, so mask settings made
                    // there, such as MaskType, are still in place here.
                    if (iDataType == 0)
                    {
                        int iFieldSize = 0;
                        int iFieldSizeDec = 0;

                        int.TryParse(oDataRows[0]["FIELD_SIZE"].ToString(), out iFieldSize);
                        int.TryParse(oDataRows[0]["DECIMAL_SIZE"].ToString(), out iFieldSizeDec);

                        // Bounds come from the digit count. FIELD_SIZE 4 gives MaxValue 10^4 - 1 =
                        // 9999 and MinValue -(10^3 - 1) = -999, leaving one position for the minus
                        // sign.
                        ripSpinEdit.MaxValue = Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(iFieldSize)) - 1);
                        ripSpinEdit.MinValue = Decimal.Zero - Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(iFieldSize - 1)) - 1);

                        // Any nonzero DECIMAL_SIZE switches the spin editor to fractional values.
                        if (iFieldSizeDec == 0) ripSpinEdit.IsFloatValue = false;
                        else ripSpinEdit.IsFloatValue = true;

                        ripSpinEdit.Mask.EditMask = "";
                        string sMaskChar = string.Empty;
                        // One '#' per integer digit. FIELD_SIZE 6 with DECIMAL_SIZE 2 gives
                        // "####". When the decimals equal or exceed the size, the mask stays
                        // empty.
                        for (int iCnt = 0; iCnt < iFieldSize - iFieldSizeDec; iCnt++)
                        {
                            sMaskChar += "#";
                        }
                        if (sMaskChar.Length > 0)
                        {
                            ripSpinEdit.Mask.EditMask = sMaskChar;
                        }
                        // The column gets the spin editor and is made editable. LOV_TYPE 1 below
                        // can still replace both settings.
                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripSpinEdit;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                    }
                    else if (iDataType == 1)
                    {
                        int iFieldSize = 0;

                        // A missing or non-numeric FIELD_SIZE parses to 0, and that 0 becomes
                        // MaxLength.
                        int.TryParse(oDataRows[0]["FIELD_SIZE"].ToString(), out iFieldSize);

                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripTextEdit;

                        ripTextEdit.MaxLength = iFieldSize;

                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                    }
                    else if (iDataType == 2)
                    {
                        // DATA_TYPE 2 is a decimal field. Its mask and bounds are built from
                        // separate integer and fraction digit counts.
                        int iFieldSize = -1;
                        int iFieldSizeDec = -1;

                        int.TryParse(oDataRows[0]["FIELD_SIZE"].ToString(), out iFieldSize);
                        int.TryParse(oDataRows[0]["DECIMAL_SIZE"].ToString(), out iFieldSizeDec);

                        ripSpinEdit.MaxValue = Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(iFieldSize)) - 1);
                        ripSpinEdit.MinValue = Decimal.Zero - Convert.ToDecimal(Math.Pow(10, Convert.ToDouble(iFieldSize - 1)) - 1);

                        // The float setting here depends on FIELD_SIZE, not DECIMAL_SIZE, so any
                        // nonzero size allows fractions.
                        if (iFieldSize == 0) ripSpinEdit.IsFloatValue = false;
                        else ripSpinEdit.IsFloatValue = true;

                        ripSpinEdit.Mask.MaskType = MaskType.Numeric;

                        string sMask = string.Empty;
                        string sMaxValue = string.Empty;

                        // Example: FIELD_SIZE 6 and DECIMAL_SIZE 2 give four integer places, so
                        // the mask starts as "####" and the max string as "9999".
                        for (int nCount = 0; nCount < iFieldSize - iFieldSizeDec; nCount++)
                        {
                            sMask += "#";
                            sMaxValue += "9";
                        }
                        // The fraction part adds a dot and DECIMAL_SIZE places. In the example
                        // this gives mask "####.##" and max "9999.99".
                        if (iFieldSizeDec > 0)
                        {
                            sMask += ".";
                            sMaxValue += ".";
                            for (int nCount = 0; nCount < iFieldSizeDec; nCount++)
                            {
                                sMask += "#";
                                sMaxValue += "9";
                            }
                        }
                        ripSpinEdit.Mask.EditMask = sMask;
                        // Converts the nines string into symmetric bounds, here 9999.99 and
                        // -9999.99. If both counts produce an empty string, Convert.ToDecimal
                        // throws and the catch logs it.
                        ripSpinEdit.MaxValue = Convert.ToDecimal(sMaxValue);
                        ripSpinEdit.MinValue = Decimal.Zero - Convert.ToDecimal(sMaxValue);

                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripSpinEdit;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                    }
                    else if (iDataType == 3)
                    {

                        // DATA_TYPE 3 uses the shared date editor and no size settings.
                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripDateEdit;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;

                    }

                    // LOV_TYPE 1 replaces whatever editor the data type chose. The column can
                    // still be activated, but it is read-only, so typed input is not accepted.
                    if (iLovType == 1)
                    {
                        gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripButtonEdit;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = true;
                        gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                    }
                }
            }
            catch (Exception oException)
            {
                // Same logging pattern as in ManageComboEditer: errors are recorded and never
                // passed on.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "LEVEL MGR"); //Log.
                }
                catch { }
            }
            finally
            {
            }

        }

        /// <summary>
        /// Attaches ripDateEdit to every field whose name is outside the listed exclusions. The
        /// FIELD_NAME is the only thing checked; IS_CUSTOM and any data type are not considered.
        /// </summary>
        private void ManageDateEditer(DataRow oDataRow)
        {
            try
            {
                // && binds tighter than ||, so this reads as "none of the seven names, or
                // VALID_FROM". VALID_FROM is not in the list, so it qualifies either way. Excluded
                // names keep whatever editor the column already has.
                if (!oDataRow["FIELD_NAME"].ToString().Equals("END_OF_LIFE")
                     && !oDataRow["FIELD_NAME"].ToString().Equals("LETTER_DATE") 
                     && !oDataRow["FIELD_NAME"].ToString().Equals("CORR_ISSUE_DATE")
                     && !oDataRow["FIELD_NAME"].ToString().Equals("EXPECTED_REPLY_RECEIPT_DATE")
                     && !oDataRow["FIELD_NAME"].ToString().Equals("EXPECTED_REPLY_DATE")
                     && !oDataRow["FIELD_NAME"].ToString().Equals("CORR_RECEIPT_DATE")
                     && !oDataRow["FIELD_NAME"].ToString().Equals("EXT_AGENCY_TRN_RCPT_DATE")
                     || oDataRow["FIELD_NAME"].ToString().Equals("VALID_FROM"))
                {
                    // Makes the column an editable date cell, replacing any editor set by an
                    // earlier call for this row.
                    gvProperties.Columns["DEFAULT_VALUE"].ColumnEdit = ripDateEdit;
                    gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.ReadOnly = false;
                    gvProperties.Columns["DEFAULT_VALUE"].OptionsColumn.AllowEdit = true;
                }
            }
            catch (Exception oException)
            {
                // Exceptions are logged and swallowed, as in the other two methods.
                try
                {
                    oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "LEVEL MGR"); //Log.
                }
                catch { }
            }
            finally
            {
            }

        }
    }
}
