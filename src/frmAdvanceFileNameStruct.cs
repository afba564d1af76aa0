/*
 * Edits one setting of the DP_LEVEL_DOC row picked by GENO_KEY. The setting is either a single
 * basic property id held in FILENAME_STRUCT, or an ordered list of property and separator rows in
 * DP_LEVEL_DOC_FILENAME_STRUCTURE, with FILENAME_STRUCT set to -2. The constructor runs LoadData,
 * which reads five result sets into one DataSet through Tools.GetData and binds them: table 4 to
 * the basic combo, table 3 to the grid, and tables 0 and 2 to the grid's property and separator
 * editors. The Load handler and rdbBasic_CheckedChanged switch between the two modes by collapsing
 * the lower splitter panel and resizing the form. Add and Remove change table 3 only in memory.
 * Apply and OK turn the current mode into SQL statements sent through Tools.ExecuteSQL, and OK
 * also closes the form once its checks pass.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using Shared;


namespace LevelManager
{
    public partial class frmAdvanceFileNameStruct : Form
    {
        private int iLoadingType = 0;                               //Variable declaration

        /// <summary>
        /// Helper handed in by the constructor; every query, update, integer conversion and error
        /// log here goes through it, and its ApplicationName titles each message box.
        /// </summary>
        Tools oTools;
        int[] oSelectedRow;
        /// <summary>
        /// The Exit button sets this to 0; FormClosed turns it into bFormClose, which becomes true
        /// only when this holds 1.
        /// </summary>
        private int iFormClose = -1;
        DataRow[] oSelectedDataRows;
        public bool bBulkAttach = false;
        /// <summary>
        /// Full form height, fixed at 394 by the Load handler; rdbBasic_CheckedChanged subtracts
        /// the height of the hidden splitter panel from it.
        /// </summary>
        private int iFormHeight =- 1;
        /// <summary>
        /// Both panel heights are captured in the Load handler before any panel is collapsed, so
        /// they hold the expanded sizes used later to shrink the form.
        /// </summary>
        private int iSpltPanel1Height = -1;
        private int iSpltPanel2Height = -1;
        /// <summary>
        /// When the caller sets this before the form loads, the Load handler disables the Advanced
        /// radio so the user cannot pick advanced mode.
        /// </summary>
        public bool bExisting=false;
        private DataSet oDsPropertyValue;
        private DataSet _oDsADNumbering;
        public DataSet oDsCustom = new DataSet();
        /// <summary>
        /// Key of the DP_LEVEL_DOC row this dialog edits; it filters the reads for tables 1 and 3
        /// and every statement the save handlers build.
        /// </summary>
        private int iGenoKey = 0;
        private string _sBasicValue = string.Empty;
        /// <summary>
        /// Emptied by rdbBasic_CheckedChanged whenever advanced mode is chosen.
        /// </summary>
        public string sBasicValue
        {
            get { return _sBasicValue; }
            set { _sBasicValue = value; }
        }
        private bool _bAdvanced = false;
        public bool bAdvanced
        {
            get { return _bAdvanced; }
            set { _bAdvanced = value; }
        }
        /// <summary>
        /// Holds the five result sets from LoadData in query order: 0 selectable properties, 1 the
        /// stored FILENAME_STRUCT, 2 separators, 3 the stored advanced rows ordered by SL_NO, 4
        /// basic properties. The handlers reach them only by these indexes.
        /// </summary>
        private DataSet oDsFileNameStruct;
        /// <summary>
        /// Exposes the same DataSet. Setting it replaces the object every handler reads, so a new
        /// set must keep the five-table layout described on the field.
        /// </summary>
        public DataSet oDsFileNameStructer
        {
            get { return oDsFileNameStruct; }
            set { oDsFileNameStruct = value; }
        }

        #region Declaration
        private bool _bFormClose = false;
        /// <summary>
        /// Result for the caller after closing: FormClosed makes it true only when iFormClose is 1,
        /// and false otherwise.
        /// </summary>
        public bool bFormClose
        {
            get { return _bFormClose; }
            set { _bFormClose = value; }
        }
        private bool _bWorkSpace_NoOptns = false;
        /// <summary>
        /// Set to true by LoadData when stored advanced rows came back for this key; the Load
        /// handler then opens the form in advanced mode at full height.
        /// </summary>
        public bool bWorkSpace_NoOptns
        {
            get { return _bWorkSpace_NoOptns; }
            set { _bWorkSpace_NoOptns = value; }
        }
        private string _sFilePath = string.Empty;
        public string sFilePath
        {
            get { return _sFilePath; }
            set { _sFilePath = value; }
        }
        #endregion
        public frmAdvanceFileNameStruct(ref Tools roTools, int iGeno_Key)
        {
            InitializeComponent();
            oTools = roTools;
            iGenoKey = iGeno_Key;
            // LoadData runs here, before the Load event, so the bound tables and
            // bWorkSpace_NoOptns are ready when the Load handler chooses the layout.
            LoadData();
        }

        /// <summary>
        /// Reads all five tables in one GetData call, binds them to the controls, then picks the
        /// mode from the stored FILENAME_STRUCT. A value of 0 or more is a basic property id and -2
        /// means the advanced list. A -1 matches neither branch and leaves the radios as the
        /// designer set them, with Basic checked.
        /// </summary>
        private void LoadData()
        {
            try
            {
                string[] saFields = new string[5];
                String sErrMsg = string.Empty;
                int iNocol = 0;

                // Table 0: only properties that also occur in
                // DP_LEVEL_DOC_FILENAME_STRUCTURE_PROPERTIES, through the EXISTS test; these are
                // the choices for the advanced Property column.
                saFields[0] = string.Format("*, SELECT OP.PROPERTY_ID,OP.DISPLAY_FIELD_NAME,FIELD_NAME FROM OBJECT_PROPERTIES OP \r\n                                WHERE EXISTS(SELECT PROPERTY_ID FROM  DP_LEVEL_DOC_FILENAME_STRUCTURE_PROPERTIES FS WHERE  OP.PROPERTY_ID=FS.PROPERTY_ID )");
                // Table 1: one value for this key, with ISNULL turning a null FILENAME_STRUCT into
                // -1.
                saFields[1] = string.Format("*, SELECT ISNULL(FILENAME_STRUCT,-1) FILENAME_STRUCT  FROM DP_LEVEL_DOC WHERE GENO_KEY={0} ", iGenoKey);
                saFields[2] = string.Format("*, SELECT DISPLAY_VALUE,DISPLAY_FIELD_VALUE FROM DP_LEVEL_DOC_FILENAME_SEPARATOR ");
                // Table 3: the stored rows for this key, ordered by SL_NO so the grid shows them
                // in saved order. Only properties with OBJECT_TYPE 0 join in, and the LEFT JOIN
                // turns each stored separator into its DISPLAY_FIELD_VALUE, or null when no
                // separator row matches.
                saFields[3] = string.Format(" *, if EXISTS(SELECT ISNULL(FILENAME_STRUCT,-1) FILENAME_STRUCT FROM DP_LEVEL_DOC WHERE GENO_KEY={0} )\r\n                                BEGIN\r\n\t                                SELECT FS.GENO_KEY ,FS.PROPERTY_ID , FSP.DISPLAY_FIELD_VALUE AS SEPARATOR,FS.SL_NO  ,OP.FIELD_NAME	,OP.DISPLAY_FIELD_NAME\r\n\t                                 FROM DP_LEVEL_DOC_FILENAME_STRUCTURE FS\r\n\t                                INNER JOIN OBJECT_PROPERTIES OP ON OP.PROPERTY_ID=FS.PROPERTY_ID AND OP.OBJECT_TYPE=0\r\n                                    LEFT JOIN DP_LEVEL_DOC_FILENAME_SEPARATOR FSP ON FS.SEPARATOR=FSP.DISPLAY_VALUE\r\n\t                                WHERE FS.GENO_KEY={0} ORDER BY FS.SL_NO\r\n                                END\r\n                                ", iGenoKey);
                // Table 4: the basic properties that fill cboBasicProp.
                saFields[4] = string.Format("*, SELECT * FROM DP_LEVEL_DOC_BASIC_PROPERTIES ORDER BY PROPERTY_ID");
               
                // A return of 1 is taken as success; on any other value no control is bound and
                // the designer defaults stay.
                iNocol = oTools.GetData(oTools.Native, saFields, ref oDsFileNameStruct, ref sErrMsg);
                if (iNocol == 1)
                {
                    if (oDsFileNameStruct != null && oDsFileNameStruct.Tables.Count > 2)
                    {
                        if (oDsFileNameStruct.Tables[4].Rows.Count > 0)
                        {
                            // The display and value columns are set before DataSource, so that
                            // SelectedValue further down is matched against PROPERTY_ID.
                            cboBasicProp.DisplayMember = "PROPERTY";
                            cboBasicProp.ValueMember = "PROPERTY_ID";
                            cboBasicProp.DataSource = oDsFileNameStruct.Tables[4];
                        }
                        if (oDsFileNameStruct.Tables[1].Rows.Count > 0)
                        {
                            int iFilename_struct = 0;
                            // Example: a stored value of 7 selects the basic property whose
                            // PROPERTY_ID is 7, while a null column arrives here as -1.
                            iFilename_struct = oTools.ConvertToInt(oDsFileNameStruct.Tables[1].Rows[0]["FILENAME_STRUCT"].ToString());
                            if (iFilename_struct != -2 && iFilename_struct >= 0)
                            {
                                // A basic setting wins over any stored advanced rows: table 3 is
                                // emptied, so the grid starts blank and bWorkSpace_NoOptns stays
                                // false.
                                cboBasicProp.SelectedValue = iFilename_struct;
                                oDsFileNameStruct.Tables[3].Rows.Clear();
                                rdbBasic.Checked = true;
                                rdbAdvance.Checked = false;
                            }
                            else if (iFilename_struct == -2)
                            {
                                // Unchecking Basic raises rdbBasic_CheckedChanged, which rebinds
                                // the grid to table 3 and switches the controls to advanced mode.
                                rdbBasic.Checked = false;
                                rdbAdvance.Checked = true;
                            }
                            // The designer's resource items are dropped. The only choices left are
                            // the display names from table 0, the same table
                            // rpiPropertiesCombo_EditValueChanging searches to find the
                            // PROPERTY_ID.
                            rpiPropertiesCombo.Items.Clear();
                            grdAdFileNameStruct.DataSource = oDsFileNameStruct.Tables[3];

                            for (int i = 0; i < oDsFileNameStruct.Tables[0].Rows.Count; i++)
                            {
                                // Each name and its id are added at the same position in the two
                                // editors, so index i in both refers to row i of table 0.
                                rpiPropertiesCombo.Items.Add(Convert.ToString(oDsFileNameStruct.Tables[0].Rows[i]["DISPLAY_FIELD_NAME"].ToString()));
                                rpiPropertiesIDCombo.Items.Add(oDsFileNameStruct.Tables[0].Rows[i]["PROPERTY_ID"]);

                            }
                            gcPropertyCombo.ColumnEdit = rpiPropertiesCombo;
                            gcPropertyId.ColumnEdit = rpiPropertiesIDCombo;

                            if (oDsFileNameStruct.Tables[2].Rows.Count > 0)
                            {
                                for (int i = 0; i < oDsFileNameStruct.Tables[2].Rows.Count; i++)
                                {
                                    // Separators are offered by DISPLAY_FIELD_VALUE, the same form
                                    // in which table 3 returns stored separators, so saved values
                                    // appear as list entries.
                                    rpiSepratorCombo.Items.Add(oDsFileNameStruct.Tables[2].Rows[i]["DISPLAY_FIELD_VALUE"].ToString());
                                }
                            }
                        
                            if (oDsFileNameStruct != null && oDsFileNameStruct.Tables.Count > 2)
                            {
                                if (oDsFileNameStruct.Tables[3].Rows.Count > 0)
                                {
                                    // This runs after table 3 may have been emptied above. It is
                                    // therefore true only when FILENAME_STRUCT is not a basic id
                                    // and stored rows came back.
                                    bWorkSpace_NoOptns = true;

                                }
                            }

                           
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

        }


        /// <summary>
        /// Both branches record the expanded panel heights before anything is collapsed. The
        /// advanced branch keeps both panels at the full 394, and the basic branch hides Panel2 and
        /// shrinks the form by its height.
        /// </summary>
        private void frmAdvanceFileNameStruct_Load(object sender, EventArgs e)
        {
            try
            {
                if (bWorkSpace_NoOptns)
                {
                    iFormHeight = 394;
                    iSpltPanel1Height = spltcntrMain.Panel1.Height;
                    iSpltPanel2Height = spltcntrMain.Panel2.Height;
                    spltcntrMain.FixedPanel = FixedPanel.Panel1;
                    this.Height = iFormHeight;
                    // If Basic was still checked, this raises rdbBasic_CheckedChanged. That
                    // handler needs iFormHeight already set, and with neither panel collapsed it
                    // leaves the height at 394.
                    rdbAdvance.Checked = true;
                }
                else
                {
                    iFormHeight = 394;
                    iSpltPanel1Height = spltcntrMain.Panel1.Height;
                    iSpltPanel2Height = spltcntrMain.Panel2.Height;
                    spltcntrMain.FixedPanel = FixedPanel.Panel1;
                    // Example: with Panel2 200 pixels high the form opens 194 high, showing only
                    // the basic choice.
                    this.Height = iFormHeight- iSpltPanel2Height;
                    spltcntrMain.Panel2Collapsed = true;
                    // No event fires when Basic is already checked, so the collapse and the height
                    // above are set directly rather than through the handler.
                    rdbBasic.Checked = true;
                }
                if (bExisting) 
                    rdbAdvance.Enabled=false;
                // Centering comes after the resize so the position is worked out from the final
                // height.
                this.CenterToScreen();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmAdvanceFileNameStruct_Load", this.Name, " Document");
                }
                catch
                {

                }
            }
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog open = new OpenFileDialog();
                open.ShowDialog();
                open.Multiselect = false;
                if (open.FileName.Length > 0)
                {
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnSelectFile_Click", this.Name, " Document");
                }
                catch
                {

                }
                if (Ex.Message.Length > 0)
                    MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void btnAADD_Click(object sender, EventArgs e)
        {}
        private void rpiPositionFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow oRowSingle;
            int iPos_From = -1;
            try
            {
                gvAdvanced.PostEditor();
                oRowSingle = gvAdvanced.GetDataRow(this.gvAdvanced.FocusedRowHandle);
                if (oRowSingle != null)
                {

                    int.TryParse(oRowSingle["POSITION_FROM"].ToString(), out iPos_From);
                    if (iPos_From == 0)
                    {
                        oRowSingle["NUMBER_FROM"] = 0;
                    }
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "rpiPositionFrom_SelectedIndexChanged", this.Name, " Document");
                }
                catch
                {

                }
                if (Ex.Message.Length > 0)
                    MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        private void rpiObject_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ProperySelecton();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "rpiObject_SelectedIndexChanged", this.Name, " Document");
                }
                catch
                {

                }
            }
        }

        private void gvAdvanced_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "gvAdvanced_FocusedRowChanged", this.Name, " Document");
                }
                catch
                {

                }
            }
        }
        
        private void btnRemove_Click(object sender, EventArgs e)
        {}
        /// <summary>
        /// Wired to the Apply button. It saves the current mode's setting like btnOkClose_Click_1
        /// but leaves the form open. A failed check does not return early; the if/else structure
        /// skips the save instead.
        /// </summary>
        private void btnOKClose_Click(object sender, EventArgs e)
        {
            try
            {


                string[] saSQLArray = new string[3];
                string[] saErrMsg = new string[3];
                string sErrMsg = string.Empty;
                int iNoOfRec = 0;
                if (rdbBasic.Checked)
                {
                    if (cboBasicProp.Text.ToString().Length == 0)
                    {
                        MessageBox.Show("Please select a valid property", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.Show();

                    }
                    else
                    {
                        #region Basic
                        // The combo text is matched back to table 4 by PROPERTY, and that row's
                        // PROPERTY_ID becomes the new FILENAME_STRUCT. Example: a property whose
                        // id is 3 writes FILENAME_STRUCT = 3 for this key.
                        DataRow[] dr = oDsFileNameStruct.Tables[4].Select("PROPERTY = '" + cboBasicProp.Text.ToString() + "'");
                        if(dr !=null && dr.Length != 0)
                        {
                            saSQLArray[0] = "UPDATE DP_LEVEL_DOC SET FILENAME_STRUCT = " + dr[0]["PROPERTY_ID"] + " WHERE GENO_KEY= " + iGenoKey;
                            // Only the local advanced rows are cleared and the stored rows in
                            // DP_LEVEL_DOC_FILENAME_STRUCTURE stay. LoadData does not show them,
                            // because it empties table 3 whenever FILENAME_STRUCT is a basic id.
                            oDsFileNameStruct.Tables[3].Rows.Clear();
                            oDsFileNameStruct.AcceptChanges();
                            iNoOfRec = oTools.ExecuteSQL(oTools.Native, saSQLArray, ref saErrMsg, ref sErrMsg);
                        }
                        
                        #endregion
                    }
                }
                else
                {
                   
                    #region Advance
                    if (oDsFileNameStruct.Tables[3].Rows.Count > 0)
                    {
                        int iCount = 0;                      
                        iCount = oDsFileNameStruct.Tables[3].Rows.Count;
                      
                        // Only the last row is tested for a missing property; this is the row Add
                        // leaves blank when the user picks nothing for it.
                        if (Convert.ToBoolean((oDsFileNameStruct.Tables[3].Rows[iCount-1]["DISPLAY_FIELD_NAME"].ToString().Length==0)))
                        {

                            DataRow oDataRow = oDsFileNameStruct.Tables[3].Rows[iCount - 1];
                            if (oDataRow != null)
                            {
                                // For a row added since the last AcceptChanges, Delete removes it
                                // at once. AcceptChanges commits any other deletion, so the count
                                // read next no longer includes the row.
                                oDataRow.Delete();
                            }
                            oDsFileNameStruct.AcceptChanges();
             
                            iCount = oDsFileNameStruct.Tables[3].Rows.Count;
                        }
                        // The last row must carry no separator, because each row's separator is
                        // expected to be followed by the property of a later row.
                        if (Convert.ToBoolean(((oDsFileNameStruct.Tables[3].Rows[iCount - 1]["SEPARATOR"].ToString().Length > 0))))
                        {
                                MessageBox.Show("Valid property not avaliable after the separator (" + Convert.ToString(oDsFileNameStruct.Tables[3].Rows[iCount - 1]["SEPARATOR"].ToString()) + ")", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                this.Show();
                        }
                        else
                        {
                            // The stored list is replaced whole, in one call: old rows are
                            // deleted and FILENAME_STRUCT becomes -2 before the inserts.
                            saSQLArray = new string[iCount + 2];
                            saSQLArray[0] = "DELETE FROM DP_LEVEL_DOC_FILENAME_STRUCTURE WHERE  GENO_KEY= " + iGenoKey;
                            saSQLArray[1] = "UPDATE DP_LEVEL_DOC SET FILENAME_STRUCT=-2 WHERE  GENO_KEY= " + iGenoKey;

                            // SL_NO is the zero-based grid position, which LoadData's ORDER BY
                            // reads back. Example: three rows give five statements: the DELETE,
                            // the UPDATE, then INSERTs with SL_NO 0, 1 and 2.
                            for (int i = 0; i < oDsFileNameStruct.Tables[3].Rows.Count; i++)
                            {
                                String sSeparatorStringValue = Convert.ToString(oDsFileNameStruct.Tables[3].Rows[i]["SEPARATOR"].ToString());
                                if (sSeparatorStringValue.Length > 0)
                                {
                                    // Only the first character of the chosen separator text is
                                    // stored, inside an N'' literal with single quotes doubled; an
                                    // empty separator is stored as SQL null.
                                    sSeparatorStringValue = sSeparatorStringValue.Substring(0, 1);
                                }
                                else
                                {
                                    sSeparatorStringValue = null;
                                }
                                if (sSeparatorStringValue == null)
                                    saSQLArray[i + 2] = "INSERT INTO DP_LEVEL_DOC_FILENAME_STRUCTURE (SEPARATOR,GENO_KEY ,PROPERTY_ID ,SL_NO)" + "VALUES ( null," + iGenoKey + "," + oDsFileNameStruct.Tables[3].Rows[i]["PROPERTY_ID"] + "," + i + ")";
                                else
                                    saSQLArray[i + 2] = "INSERT INTO DP_LEVEL_DOC_FILENAME_STRUCTURE (SEPARATOR,GENO_KEY ,PROPERTY_ID ,SL_NO)" + "VALUES (  N'" + sSeparatorStringValue.Replace("'", "''") + "'," + iGenoKey + "," + oDsFileNameStruct.Tables[3].Rows[i]["PROPERTY_ID"] + "," + i + ")";
                            }
                            iNoOfRec = oTools.ExecuteSQL(oTools.Native, saSQLArray, ref saErrMsg, ref sErrMsg);
                            // A return of 1 from ExecuteSQL counts as success; any other value
                            // shows the text ExecuteSQL put in sErrMsg.
                            if (iNoOfRec != 1)
                                MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                       
                    }
                    #endregion
                }
                // Apply never closes the form, so this only warns when advanced mode has no rows
                // to save. The combo text is empty in advanced mode because switching to it sets
                // SelectedIndex to -1.
                if (!rdbBasic.Checked && cboBasicProp.Text.ToString().Length == 0 && oDsFileNameStruct.Tables[3].Rows.Count == 0)
                {
                    MessageBox.Show("Please select a valid property", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Show();
                }
                
            }

            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnOKClose_Click", this.Name, " Document");
                }
                catch
                {

                }

            }
        }

        /// <summary>
        /// Raised when rdbBasic is checked or unchecked. Because both radios sit in grpHeading,
        /// every click on rdbAdvance also raises it, so this one handler switches the form between
        /// the two modes.
        /// </summary>
        private void rdbBasic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbBasic.Checked)
                {
                    // In basic mode the grid group is disabled and Panel2 collapsed, so the
                    // advanced list cannot be edited while the basic combo is active.
                    grpbGridDetails.Enabled = false;
                    if (oDsPropertyValue != null)
                        if (oDsPropertyValue.Tables.Count > 0)
                            if (oDsPropertyValue.Tables[0].Rows.Count > 0)
                                oDsPropertyValue.Clear();
                    cboBasicProp.Enabled = true;
                    grdAdFileNameStruct.DataSource = oDsFileNameStruct.Tables[4].DefaultView;

                    spltcntrMain.Panel1Collapsed = false;
                    spltcntrMain.Panel2Collapsed = true;
                    // After the two assignments above only the third branch can match. Example:
                    // with iFormHeight 394 and Panel2 180 pixels high, the form becomes 214 high.
                    if (spltcntrMain.Panel1Collapsed == true && spltcntrMain.Panel2Collapsed == false)
                    {
                        this.Height = iFormHeight - iSpltPanel1Height;
                    }
                    else if (spltcntrMain.Panel1Collapsed == false && spltcntrMain.Panel2Collapsed == false)
                    {
                        this.Height = iFormHeight;
                    }
                    else if (spltcntrMain.Panel2Collapsed == true && spltcntrMain.Panel1Collapsed == false)
                    {
                        this.Height = iFormHeight - iSpltPanel2Height;
                    }
                    else if (spltcntrMain.Panel1Collapsed == true && spltcntrMain.Panel2Collapsed == true)
                    {
                        this.Height = iFormHeight - iSpltPanel2Height;
                    }
                }
                else
                {
                    // In advanced mode the grid is enabled and rebound to table 3, and the basic
                    // choice is cleared.
                    grpbGridDetails.Enabled = true;
                    cboBasicProp.Enabled = false;
                    sBasicValue = string.Empty;
                    grdAdFileNameStruct.DataSource = oDsFileNameStruct.Tables[3].DefaultView;
                    // This empties cboBasicProp.Text, which both save handlers read as no basic
                    // property being chosen.
                    cboBasicProp.SelectedIndex = -1;
                    spltcntrMain.Panel2Collapsed = false;
                    // Panel1 is never collapsed by this class, so here the second branch restores
                    // the full iFormHeight.
                    if (spltcntrMain.Panel1Collapsed == true && spltcntrMain.Panel2Collapsed == false)
                    {
                        this.Height = iFormHeight - iSpltPanel1Height;
                    }
                    else if (spltcntrMain.Panel1Collapsed == false && spltcntrMain.Panel2Collapsed == false)
                    {
                        this.Height = iFormHeight;
                    }
                    else if (spltcntrMain.Panel2Collapsed == true && spltcntrMain.Panel1Collapsed == false)
                    {
                        this.Height = iFormHeight - iSpltPanel2Height;
                    }
                    else if (spltcntrMain.Panel1Collapsed == true && spltcntrMain.Panel2Collapsed == true)
                    {
                        this.Height = iFormHeight - iSpltPanel2Height;
                    }
                    // Centering comes after the height change so the taller form stays on screen.
                    this.CenterToScreen();
                }


            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "rdbAdvance_CheckedChanged", this.Name, " Document");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// The designer also gives this button DialogResult.Cancel. Setting iFormClose to 0 makes
        /// FormClosed report bFormClose as false.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                iFormClose = 0;           
                this.Close();
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnExit_Click", this.Name, " Document");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Turns iFormClose into the public bFormClose, which the caller can read after the dialog
        /// ends.
        /// </summary>
        private void frmAdvanceFileNameStruct_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (iFormClose == 1)
                    bFormClose = true;
                else
                    bFormClose = false;
                this.Close();
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmAdvanceFileNameStruct_FormClosed", this.Name, " LevelManager");
                }
                catch
                {

                }
            }
        }

        private void ProperySelecton()
        {
            try
            {
                DataTable oTempTable;

                this.grdAdFileNameStruct.MainView.PostEditor();
                oDsFileNameStruct.AcceptChanges();

                oTempTable = ((DataView)this.grdAdFileNameStruct.FocusedView.DataSource).ToTable();
                oTempTable.AcceptChanges();

                if (oTempTable == null) return;
                if (!(oTempTable.Rows.Count > 0)) return;

                oTempTable.Rows.Clear();
                oTempTable.ImportRow((this.grdAdFileNameStruct.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).GetDataRow(((this.grdAdFileNameStruct.FocusedView as DevExpress.XtraGrid.Views.Base.ColumnView).FocusedRowHandle)));
                
                if (oTempTable == null) return;
                if (oTempTable.Rows.Count > 0)
                {
                    DataRow[] saProperty = null ;

                    if (bBulkAttach==false)
                    {
                        switch (oTempTable.Rows[0]["OBJECT"].ToString())
                        {
                            case "Change Request":
                                rpiPropertiesCombo.Items.Clear();

                                saProperty = oDsFileNameStruct.Tables[0].Select
                                   ("OBJECT='" + oTempTable.Rows[0]["OBJECT"].ToString() + "' AND OBJECT_PROPERTIES='"
                                    + oTools.CompileSQL(oTempTable.Rows[0]["OBJECT_PROPERTIES"].ToString())
                                    + "' AND CONDITION='" + oTempTable.Rows[0]["CONDITION"].ToString()
                                    + "' AND POSITION_FROM ='" + oTempTable.Rows[0]["POSITION_FROM"].ToString() + "'"
                                    + " AND POSITION_TO ='" + oTempTable.Rows[0]["POSITION_TO"].ToString() + "'"
                                    + " AND IIS='" + oTools.CompileSQL(oTempTable.Rows[0]["IIS"].ToString()) + "'"
                                    + " AND TTO ='" + oTools.CompileSQL(oTempTable.Rows[0]["TTO"].ToString()) + "'"
                                    + " AND NUMBER_FROM='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_FROM"].ToString()) + "'"
                                    + " AND NUMBER_TO='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                if (saProperty.Length != 0)
                                {
                                    saProperty[0]["OBJECT_PROPERTIES"] = "<<CR category>>";
                                    this.oDsFileNameStruct.AcceptChanges();
                                }
                                rpiPropertiesCombo.Items.Add("<<CR category>>");
                                rpiPropertiesCombo.Items.Add("<<CR Reference number>>");
                                rpiPropertiesCombo.Items.Add("<<CR Status>>");
                                this.grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                break;
                            case "Document":
                                rpiPropertiesCombo.Items.Clear();

                                saProperty = oDsFileNameStruct.Tables[0].Select
                                   ("OBJECT='" + oTempTable.Rows[0]["OBJECT"].ToString() + "' AND OBJECT_PROPERTIES='"
                                    + oTools.CompileSQL(oTempTable.Rows[0]["OBJECT_PROPERTIES"].ToString())
                                    + "' AND CONDITION='" + oTempTable.Rows[0]["CONDITION"].ToString()
                                    + "' AND POSITION_FROM ='" + oTempTable.Rows[0]["POSITION_FROM"].ToString() + "'"
                                    + " AND POSITION_TO ='" + oTempTable.Rows[0]["POSITION_TO"].ToString() + "'"
                                    + " AND IIS='" + oTools.CompileSQL(oTempTable.Rows[0]["IIS"].ToString()) + "'"
                                    + " AND TTO ='" + oTools.CompileSQL(oTempTable.Rows[0]["TTO"].ToString()) + "'"
                                    + " AND NUMBER_FROM='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_FROM"].ToString()) + "'"
                                    + " AND NUMBER_TO='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                if (saProperty.Length != 0)
                                {
                                    saProperty[0]["OBJECT_PROPERTIES"] = "<<Client document number>>";
                                    this.oDsFileNameStruct.AcceptChanges();
                                }

                                rpiPropertiesCombo.Items.Add("<<Client document number>>");
                                rpiPropertiesCombo.Items.Add("<<Created By>>");
                                rpiPropertiesCombo.Items.Add("<<Customer Name>>");
                                rpiPropertiesCombo.Items.Add("<<Document description>>");
                                rpiPropertiesCombo.Items.Add("<<Document Genealogy>>");
                                rpiPropertiesCombo.Items.Add("<<Document Number>>");
                                rpiPropertiesCombo.Items.Add("<<File Name>>");
                                rpiPropertiesCombo.Items.Add("<<Lifecycle Status>>");
                                rpiPropertiesCombo.Items.Add("<<Internal Revision Number>>");
                                rpiPropertiesCombo.Items.Add("<<Sheet Number>>");
                                rpiPropertiesCombo.Items.Add("<<Sheet Size>>");
                                rpiPropertiesCombo.Items.Add("<<Vendor document number>>");
                                this.grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                this.grdAdFileNameStruct.MainView.PostEditor();
                                this.oDsFileNameStruct.AcceptChanges();
                                break;
                            case "Project":
                                rpiPropertiesCombo.Items.Clear();

                                saProperty = oDsFileNameStruct.Tables[0].Select
                                   ("OBJECT='" + oTempTable.Rows[0]["OBJECT"].ToString() + "' AND OBJECT_PROPERTIES='"
                                    + oTools.CompileSQL(oTempTable.Rows[0]["OBJECT_PROPERTIES"].ToString())
                                    + "' AND CONDITION='" + oTempTable.Rows[0]["CONDITION"].ToString()
                                    + "' AND POSITION_FROM ='" + oTempTable.Rows[0]["POSITION_FROM"].ToString() + "'"
                                    + " AND POSITION_TO ='" + oTempTable.Rows[0]["POSITION_TO"].ToString() + "'"
                                    + " AND IIS='" + oTools.CompileSQL(oTempTable.Rows[0]["IIS"].ToString()) + "'"
                                    + " AND TTO ='" + oTools.CompileSQL(oTempTable.Rows[0]["TTO"].ToString()) + "'"
                                    + " AND NUMBER_FROM='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_FROM"].ToString()) + "'"
                                    + " AND NUMBER_TO='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                if (saProperty.Length != 0)
                                {
                                    saProperty[0]["OBJECT_PROPERTIES"] = "<<Project Description>>";
                                    this.oDsFileNameStruct.AcceptChanges();
                                }
                                rpiPropertiesCombo.Items.Add("<<Project Description>>");
                                rpiPropertiesCombo.Items.Add("<<Project ID>>");
                                rpiPropertiesCombo.Items.Add("<<Project Short description>>");
                                this.grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                break;
                            case "Task":
                                rpiPropertiesCombo.Items.Clear();
                                saProperty = oDsFileNameStruct.Tables[0].Select
                                   ("OBJECT='" + oTempTable.Rows[0]["OBJECT"].ToString() + "' AND OBJECT_PROPERTIES='"
                                    + oTools.CompileSQL(oTempTable.Rows[0]["OBJECT_PROPERTIES"].ToString())
                                    + "' AND CONDITION='" + oTempTable.Rows[0]["CONDITION"].ToString()
                                    + "' AND POSITION_FROM ='" + oTempTable.Rows[0]["POSITION_FROM"].ToString() + "'"
                                    + " AND POSITION_TO ='" + oTempTable.Rows[0]["POSITION_TO"].ToString() + "'"
                                    + " AND IIS='" + oTools.CompileSQL(oTempTable.Rows[0]["IIS"].ToString()) + "'"
                                    + " AND TTO ='" + oTools.CompileSQL(oTempTable.Rows[0]["TTO"].ToString()) + "'"
                                    + " AND NUMBER_FROM='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_FROM"].ToString()) + "'"
                                    + " AND NUMBER_TO='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                if (saProperty.Length != 0)
                                {
                                    saProperty[0]["OBJECT_PROPERTIES"] = "<<Task Name>>";
                                    this.oDsFileNameStruct.AcceptChanges();
                                }

                                rpiPropertiesCombo.Items.Add("<<Task Name>>");
                                rpiPropertiesCombo.Items.Add("<<Client Document Number>>");
                                rpiPropertiesCombo.Items.Add("<<File Name>>");
                                rpiPropertiesCombo.Items.Add("<<Revision Number>>");

                                this.grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                oTempTable.AcceptChanges();
                                this.grdAdFileNameStruct.MainView.PostEditor();

                                break;
                            case "Workflow":
                                rpiPropertiesCombo.Items.Clear();
                                saProperty = oDsFileNameStruct.Tables[0].Select("OBJECT='" + oTempTable.Rows[0]["OBJECT"].ToString() + "' AND OBJECT_PROPERTIES='"
                                    + oTools.CompileSQL(oTempTable.Rows[0]["OBJECT_PROPERTIES"].ToString())
                                    + "' AND CONDITION='" + oTempTable.Rows[0]["CONDITION"].ToString()
                                    + "' AND POSITION_FROM ='" + oTempTable.Rows[0]["POSITION_FROM"].ToString() + "'"
                                    + " AND POSITION_TO ='" + oTempTable.Rows[0]["POSITION_TO"].ToString() + "'"
                                    + " AND IIS='" + oTools.CompileSQL(oTempTable.Rows[0]["IIS"].ToString()) + "'"
                                    + " AND TTO ='" + oTools.CompileSQL(oTempTable.Rows[0]["TTO"].ToString()) + "'"
                                    + " AND NUMBER_FROM='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_FROM"].ToString()) + "'"
                                    + " AND NUMBER_TO='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                if (saProperty.Length != 0)
                                {
                                    saProperty[0]["OBJECT_PROPERTIES"] = "<<Current stage>>";
                                    this.oDsFileNameStruct.AcceptChanges();
                                }

                                rpiPropertiesCombo.Items.Add("<<Current stage>>");
                                rpiPropertiesCombo.Items.Add("<<Current stage user>>");

                                this.grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                break;

                            case "Part":
                                rpiPropertiesCombo.Items.Clear();
                                saProperty = oDsFileNameStruct.Tables[0].Select("OBJECT='" + oTempTable.Rows[0]["OBJECT"].ToString() + "' AND OBJECT_PROPERTIES='"
                                    + oTools.CompileSQL(oTempTable.Rows[0]["OBJECT_PROPERTIES"].ToString())
                                    + "' AND CONDITION='" + oTempTable.Rows[0]["CONDITION"].ToString()
                                    + "' AND POSITION_FROM ='" + oTempTable.Rows[0]["POSITION_FROM"].ToString() + "'"
                                    + " AND POSITION_TO ='" + oTempTable.Rows[0]["POSITION_TO"].ToString() + "'"
                                    + " AND IIS='" + oTools.CompileSQL(oTempTable.Rows[0]["IIS"].ToString()) + "'"
                                    + " AND TTO ='" + oTools.CompileSQL(oTempTable.Rows[0]["TTO"].ToString()) + "'"
                                    + " AND NUMBER_FROM='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_FROM"].ToString()) + "'"
                                    + " AND NUMBER_TO='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                if (saProperty.Length != 0)
                                {
                                    saProperty[0]["OBJECT_PROPERTIES"] = "<<Collaborator Part number>>";
                                    this.oDsFileNameStruct.AcceptChanges();
                                }

                                rpiPropertiesCombo.Items.Add("<<Collaborator Part number>>");
                                rpiPropertiesCombo.Items.Add("<<Created By>>");
                                rpiPropertiesCombo.Items.Add("<<Source>>");
                                rpiPropertiesCombo.Items.Add("<<Part description>>");
                                rpiPropertiesCombo.Items.Add("<<Part genealogy>>");
                                rpiPropertiesCombo.Items.Add("<<Part number>>");
                                rpiPropertiesCombo.Items.Add("<<Part status>>");
                                rpiPropertiesCombo.Items.Add("<<Released by>>");
                                rpiPropertiesCombo.Items.Add("<<Revision number>>");

                                this.grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                break;
                            case "Change Note":
                                rpiPropertiesCombo.Items.Clear();
                                saProperty = oDsFileNameStruct.Tables[0].Select("OBJECT='" + oTempTable.Rows[0]["OBJECT"].ToString() + "' AND OBJECT_PROPERTIES='"
                                     + oTools.CompileSQL(oTempTable.Rows[0]["OBJECT_PROPERTIES"].ToString())
                                    + "' AND CONDITION='" + oTempTable.Rows[0]["CONDITION"].ToString()
                                    + "' AND POSITION_FROM ='" + oTempTable.Rows[0]["POSITION_FROM"].ToString() + "'"
                                    + " AND POSITION_TO ='" + oTempTable.Rows[0]["POSITION_TO"].ToString() + "'"
                                    + " AND IIS='" + oTools.CompileSQL(oTempTable.Rows[0]["IIS"].ToString()) + "'"
                                    + " AND TTO ='" + oTools.CompileSQL(oTempTable.Rows[0]["TTO"].ToString()) + "'"
                                    + " AND NUMBER_FROM='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_FROM"].ToString()) + "'"
                                    + " AND NUMBER_TO='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                if (saProperty.Length != 0)
                                {
                                    saProperty[0]["OBJECT_PROPERTIES"] = "<<CN Reference Number>>";
                                    this.oDsFileNameStruct.AcceptChanges();
                                }
                                rpiPropertiesCombo.Items.Add("<<CN Reference Number>>");
                                rpiPropertiesCombo.Items.Add("<<CN Status>>");
                                this.grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                break;
                        }
                    }
                    else
                    {
                        rpiPropertiesCombo.Items.Clear();

                        saProperty = oDsFileNameStruct.Tables[0].Select
                               ("OBJECT='" + oTempTable.Rows[0]["OBJECT"].ToString() + "' AND OBJECT_PROPERTIES='"
                                + oTools.CompileSQL(oTempTable.Rows[0]["OBJECT_PROPERTIES"].ToString())
                                + "' AND CONDITION='" + oTempTable.Rows[0]["CONDITION"].ToString()
                                + "' AND POSITION_FROM ='" + oTempTable.Rows[0]["POSITION_FROM"].ToString() + "'"
                                + " AND POSITION_TO ='" + oTempTable.Rows[0]["POSITION_TO"].ToString() + "'"
                                + " AND IIS='" + oTools.CompileSQL(oTempTable.Rows[0]["IIS"].ToString()) + "'"
                                + " AND TTO ='" + oTools.CompileSQL(oTempTable.Rows[0]["TTO"].ToString()) + "'"
                                + " AND NUMBER_FROM='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_FROM"].ToString()) + "'"
                                + " AND NUMBER_TO='" + oTools.CompileSQL(oTempTable.Rows[0]["NUMBER_TO"].ToString()) + "'");

                        if (saProperty.Length != 0)
                        {
                            saProperty[0]["OBJECT_PROPERTIES"] = "<<Task Name>>";
                            this.oDsFileNameStruct.AcceptChanges();
                        }
                        rpiPropertiesCombo.Items.Add("<<Document Number>>");
                        rpiPropertiesCombo.Items.Add("<<Client Document Number>>");
                        rpiPropertiesCombo.Items.Add("<<Vendor Document Number>>");
                        rpiPropertiesCombo.Items.Add("<<Sheet Number>>");

                        for (int i = 0; i < oDsCustom.Tables[0].Rows.Count; i++)
                        {
                            rpiPropertiesCombo.Items.Add(oDsCustom.Tables[0].Rows[i]["CHAR_NAME"].ToString());
                        }

                        this.grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                        oTempTable.AcceptChanges();
                        this.grdAdFileNameStruct.MainView.PostEditor();
                    }
                }
                this.grdAdFileNameStruct.MainView.PostEditor();
                this.oDsFileNameStruct.AcceptChanges();

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "ProperySelecton", this.Name, "Document");
                }
                catch
                { }
            }
        }

        private void LoadForm()
        {

        }
        
        /// <summary>
        /// Removes only the first selected row of gvAdvanced from table 3. The database is
        /// untouched until a save rewrites the whole list.
        /// </summary>
        private void btnRemove_Click_1(object sender, EventArgs e)
        {
            int[] liSelRows = null;
            try
            {
                if (oDsFileNameStruct != null && oDsFileNameStruct.Tables.Count > 0)
                {
                    liSelRows = gvAdvanced.GetSelectedRows();
                    if (liSelRows != null && liSelRows.Length !=0)
                    {
                            // The row is deleted and the AcceptChanges below commits it, so no row
                            // in Deleted state stays in table 3. On save the SL_NO numbering
                            // closes the gap: removing the middle of three rows saves the other
                            // two with SL_NO 0 and 1.
                            gvAdvanced.GetDataRow(liSelRows[0]).Delete();
                    }
                    // Makes the grid redraw from table 3 so the removed row disappears at once.
                    grdAdFileNameStruct.RefreshDataSource();
                    oDsFileNameStruct.AcceptChanges();
                }
            }
            catch (Exception Ex)
            {
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Document");
                }
                catch
                {
                }
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Appends an empty row to table 3, which the grid shows at the end; the row only gets its
        /// property and PROPERTY_ID when the user picks a name in it.
        /// </summary>
        private void btnAADD_Click_1(object sender, EventArgs e)
        {
            try
            {
                DataRow oDR = oDsFileNameStruct.Tables[3].NewRow();
                oDsFileNameStruct.Tables[3].Rows.Add(oDR);
                // ReadOnly is set on the shared repository item, so it locks the separator column
                // of every row until rpiPropertiesCombo_EditValueChanged unlocks it again.
                rpiSepratorCombo.ReadOnly=true;
            }
            catch (Exception)
            {
            }
        }

        private void grpbGridDetails_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the OK button. It does the same save as btnOKClose_Click, but each failed check
        /// and a failed ExecuteSQL return with the form still open.
        /// </summary>
        private void btnOkClose_Click_1(object sender, EventArgs e)
        {
            string[] saSQLArray = new string[3];
            string[] saErrMsg = new string[3];
            string sErrMsg = string.Empty;
            int iNoOfRec = 0;
            if (rdbBasic.Checked)
            {
                if (cboBasicProp.Text.ToString().Length == 0)
                {
                    MessageBox.Show("Please select a valid property", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Show();
                    return;

                }
                #region Basic
                DataRow[] dr = oDsFileNameStruct.Tables[4].Select("PROPERTY = '" + cboBasicProp.Text.ToString() + "'");
                // If no table 4 row matches the combo text, nothing is written and the form still
                // closes below.
                if (dr != null && dr.Length != 0)
                {
                    saSQLArray[0] = "UPDATE DP_LEVEL_DOC SET FILENAME_STRUCT = " + dr[0]["PROPERTY_ID"] + " WHERE GENO_KEY= " + iGenoKey;
                    oDsFileNameStruct.Tables[3].Rows.Clear();
                    oDsFileNameStruct.AcceptChanges();
                    iNoOfRec = oTools.ExecuteSQL(oTools.Native, saSQLArray, ref saErrMsg, ref sErrMsg);
                }

                #endregion

            }
            else
            {

                #region Advance
                if (oDsFileNameStruct.Tables[3].Rows.Count > 0)
                {
                    int iCount = 0;
                    iCount = oDsFileNameStruct.Tables[3].Rows.Count;

                    if (Convert.ToBoolean((oDsFileNameStruct.Tables[3].Rows[iCount - 1]["DISPLAY_FIELD_NAME"].ToString().Length == 0)))
                    {

                        DataRow oDataRow = oDsFileNameStruct.Tables[3].Rows[iCount - 1];
                        if (oDataRow != null)
                        {
                            oDataRow.Delete();
                        }
                        // Dropping the blank row is committed to table 3 before the save, so the
                        // row stays gone even if a later check stops the save.
                        oDsFileNameStruct.AcceptChanges();

                        iCount = oDsFileNameStruct.Tables[3].Rows.Count;
                        // A list that held only the blank row is empty now: nothing is written.
                        if (iCount == 0)
                        {
                            MessageBox.Show("Please select a valid property", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            this.Show();
                            return;
                        }

                    }
                    // This check runs before any SQL is built, so a list ending in a separator is
                    // never written and the dialog stays open for the user to fix it.
                    if (Convert.ToBoolean(((oDsFileNameStruct.Tables[3].Rows[iCount - 1]["SEPARATOR"].ToString().Length > 0))))
                    {

                        MessageBox.Show("Valid property not avaliable after the separator (" + Convert.ToString(oDsFileNameStruct.Tables[3].Rows[iCount - 1]["SEPARATOR"].ToString()) + ")", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.Show();
                        return;
                    }
                    // The old list is removed and FILENAME_STRUCT is set to -2 before the rows are
                    // inserted again, all in one call. Saving therefore replaces the whole
                    // structure rather than merging with it, and a failed insert keeps the old one.
                    saSQLArray = new string[iCount + 2];
                    saSQLArray[0] = "DELETE FROM DP_LEVEL_DOC_FILENAME_STRUCTURE WHERE  GENO_KEY= " + iGenoKey;
                    saSQLArray[1] = "UPDATE DP_LEVEL_DOC SET FILENAME_STRUCT=-2 WHERE  GENO_KEY= " + iGenoKey;

                    for (int i = 0; i < oDsFileNameStruct.Tables[3].Rows.Count; i++)
                    {
                        String sSeparatorStringValue = Convert.ToString(oDsFileNameStruct.Tables[3].Rows[i]["SEPARATOR"].ToString());
                        if (sSeparatorStringValue.Length > 0)
                        {
                            // Example: a separator entry of two characters is saved as its first
                            // character only.
                            sSeparatorStringValue = sSeparatorStringValue.Substring(0, 1);
                        }
                        else
                        {
                            sSeparatorStringValue = null;
                        }
                        if (sSeparatorStringValue == null)
                            saSQLArray[i + 2] = "INSERT INTO DP_LEVEL_DOC_FILENAME_STRUCTURE (SEPARATOR,GENO_KEY ,PROPERTY_ID ,SL_NO)" + "VALUES ( null," + iGenoKey + "," + oDsFileNameStruct.Tables[3].Rows[i]["PROPERTY_ID"] + "," + i + ")";
                        else
                            saSQLArray[i + 2] = "INSERT INTO DP_LEVEL_DOC_FILENAME_STRUCTURE (SEPARATOR,GENO_KEY ,PROPERTY_ID ,SL_NO)" + "VALUES (  N'" + sSeparatorStringValue.Replace("'", "''") + "'," + iGenoKey + "," + oDsFileNameStruct.Tables[3].Rows[i]["PROPERTY_ID"] + "," + i + ")";
                    }
                    // On failure the rows stay in table 3 and the dialog stays open with the error
                    // text, so the user can save again without entering them anew.
                    iNoOfRec = oTools.ExecuteSQL(oTools.Native, saSQLArray, ref saErrMsg, ref sErrMsg);
                    if (iNoOfRec != 1)
                    {
                        MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.Show();
                        return;
                    }
                }
                #endregion
            }
            // Advanced mode with no rows writes nothing and keeps the dialog open with a message.
            // Every other path that reaches this check closes it.
            if (!rdbBasic.Checked && cboBasicProp.Text.ToString().Length == 0 && oDsFileNameStruct.Tables[3].Rows.Count == 0)
            {
                MessageBox.Show("Please select a valid property", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.Show();
            }
            else
                this.Close();

        }

        private void rpiPropertiesCombo_EditValueChanged(object sender, EventArgs e)
        {
            // PostEditor writes the chosen name into DISPLAY_FIELD_NAME at once, so the
            // trailing-blank test in the save handlers sees it even while the cell keeps focus;
            // then the separator column is unlocked.
            gvAdvanced.PostEditor();
            rpiSepratorCombo.ReadOnly = false;

        }

        /// <summary>
        /// Looks up the PROPERTY_ID for the picked name in table 0 and writes it into the first
        /// selected row. With duplicate display names the first match wins. A cleared value or a
        /// name with no match is refused, and the row keeps its property.
        /// </summary>
        private void rpiPropertiesCombo_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            
               // Single quotes in the name are doubled so the filter keeps it as one string
               // literal; for example Owner's Ref becomes 'Owner''s Ref'.
               DataRow[] oDr = oDsFileNameStruct.Tables[0].Select("DISPLAY_FIELD_NAME = '" + Convert.ToString(e.NewValue).Replace("'", "''") + "'");
               int[] rowHandle1=gvAdvanced.GetSelectedRows();
               e.Cancel = oDr.Length == 0;
               // The id is stored as text. The save handlers later place it unquoted in each
               // INSERT.
               if (!e.Cancel) gvAdvanced.SetRowCellValue( rowHandle1[0], "PROPERTY_ID", oDr[0]["PROPERTY_ID"].ToString());
            
        }

    }
}
