/*
 * Edits how file names are built for one DP_LEVEL_DOC record, chosen by GENO_KEY. A name comes
 * either from a single basic property or from an ordered list of document properties and separator
 * strings. The constructor loads four result tables into one shared DataSet: the stored
 * FILENAME_STRUCT in the second table sets the starting mode, and the third table holds the
 * ordered structure rows the grid edits. The add, update and delete handlers change that third
 * table in memory and rebuild the sample preview after each change. Nothing reaches the database
 * until SaveFileStructure, run by the apply and OK buttons, validates the choice and then either
 * writes the basic property ID or replaces the stored structure rows, using -2 as the advanced
 * marker.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using WMsg;
namespace LevelManager
{
    public partial class frmAdvanceFileNameStruct_ManualSelection : Form
    {
        /// <summary>
        /// Shared helper passed in by the caller. Every query, SQL execution, integer conversion
        /// and error log goes through it, and it supplies the application name for the message
        /// boxes.
        /// </summary>
        Shared.Tools oTools;
        int[] oSelectedRow;
        DataRow[] oSelectedDataRows;
        DataSet oDsPropertyValue;
        DataSet _oDsADNumbering;
        /// <summary>
        /// Holds the four tables LoadData fetches: 0 is the advanced properties offered in
        /// cboDoc_Properties, 1 the stored FILENAME_STRUCT value, 2 the ordered structure rows
        /// shown in the grid and written on save, and 3 the basic properties for cboBasicProp.
        /// Handlers refer to the tables by these indexes, so the query order in LoadData must not
        /// change.
        /// </summary>
        DataSet oDsFileNameStruct;
        bool _bFormClose;
        int iLoadingType = 0;
        /// <summary>
        /// Close code read by FormClosed. It starts at -1 and the exit button sets it to 0; only a
        /// value of 1 makes bFormClose true.
        /// </summary>
        int iFormClose = -1;

        /// <summary>
        /// Cleared when the advanced option is chosen.
        /// </summary>
        public string sBasicValue
        {
            get { return _sBasicValue; }
            set { _sBasicValue = value; }
        }
        string _sBasicValue = string.Empty;


        public bool bAdvanced
        {
            get { return _bAdvanced; }
            set { _bAdvanced = value; }
        }
        bool _bAdvanced = false;


        /// <summary>
        /// Returns the DataSet reference the form edits, so a caller reading it after the dialog
        /// sees the grid's current rows rather than a snapshot.
        /// </summary>
        public DataSet oDsFileNameStructer
        {
            get { return oDsFileNameStruct; }
            set { oDsFileNameStruct = value; }
        }

        /// <summary>
        /// Set in FormClosed from iFormClose, for the caller to read once the dialog has closed.
        /// </summary>
        public bool bFormClose
        {
            get { return _bFormClose; }
            set { _bFormClose = value; }
        }
        /// <summary>
        /// True when LoadData finds stored structure rows. The Load handler then opens the form at
        /// full height with the advanced option checked, instead of the compact basic layout.
        /// Because it is public, a caller can also set it between construction and showing the
        /// form.
        /// </summary>
        public bool bWorkSpace_NoOptns
        {
            get { return _bWorkSpace_NoOptns; }
            set { _bWorkSpace_NoOptns = value; }
        }
        bool _bWorkSpace_NoOptns = false;
        public string sFilePath
        {
            get { return _sFilePath; }
            set { _sFilePath = value; }
        }
        string _sFilePath = string.Empty;
        /// <summary>
        /// When true, ProperySelecton offers one fixed option list plus the custom names from
        /// oDsCustom, instead of a separate list for each object kind.
        /// </summary>
        public bool bBulkAttach = false;
        /// <summary>
        /// The full form height and the two split panel heights, captured before any panel is
        /// collapsed. The mode switch sizes the form from these, so they must be set before
        /// rdbBasic_CheckedChanged first runs.
        /// </summary>
        int iFormHeight = -1;
        int iSpltPanel1Height = -1;
        int iSpltPanel2Height = -1;
        /// <summary>
        /// When true, the Load handler disables the advanced option, so only a basic property can
        /// be chosen.
        /// </summary>
        public bool bExisting = false;
        /// <summary>
        /// Only read in bulk-attach mode, where its first table must exist and have a CHAR_NAME
        /// column; the default DataSet has no tables.
        /// </summary>
        public DataSet oDsCustom = new DataSet();

        /// <summary>
        /// Stays -1 while the two add buttons append new rows. A double-click sets it to a row
        /// index of table 2, which puts both buttons in update mode for that row.
        /// </summary>
        int iRowSelected = -1;
        /// <summary>
        /// Key of the DP_LEVEL_DOC record being edited. It is written into every query and stored
        /// in each structure row.
        /// </summary>
        int iGenoKey = 0;
        /// <summary>
        /// Original captions of the two add buttons, saved so ResetUpdateMode can restore them
        /// after a double-click renames both to Update.
        /// </summary>
        string sDocPropAddText = string.Empty;
        string sSepratorAddText = string.Empty;
        /// <summary>
        /// The controls must exist before their captions are saved and before LoadData runs.
        /// LoadData runs here, ahead of the Load event, so the data, the starting mode and
        /// bWorkSpace_NoOptns are all set by the time Load lays out the form.
        /// </summary>
        public frmAdvanceFileNameStruct_ManualSelection(ref Shared.Tools roTools, int iGeno_Key)
        {
            InitializeComponent();
            sDocPropAddText = btnDocProp_Add.Text;
            sSepratorAddText = btnSeprator_Add.Text;
            oTools = roTools;
            iGenoKey = iGeno_Key;
            LoadData();
        }

        private void LoadData()
        {
            try
            {
                // Only indexes 0 to 3 are filled, and the rest of the form reads the results back
                // as tables 0 to 3 in that same order.
                string[] saPrimarySelectionStrings = new string[5];
                string sErrorMessage = string.Empty;
                int iReturnValue = 0; int iFileNameStructI = -1;
                // The layout sizes are captured first because setting the radio buttons below can
                // raise rdbBasic_CheckedChanged, which sizes the form from these values.
                iFormHeight = 505;
                iSpltPanel1Height = spltcntrMain.Panel1.Height;
                iSpltPanel2Height = spltcntrMain.Panel2.Height;
                // Table 0 holds the advanced properties that also appear in the structure
                // properties table; a null PROPERTY_ID is matched as -1 on both sides.
                saPrimarySelectionStrings[0] = string.Format(@"*, SELECT ISNULL(OP.PROPERTY_ID,-1)PROPERTY_ID,OP.DISPLAY_FIELD_NAME,FIELD_NAME FROM DP_LEVEL_DOC_FILENAME_ADVANCED_PROPERTIES OP 
                                WHERE EXISTS(SELECT PROPERTY_ID FROM  DP_LEVEL_DOC_FILENAME_STRUCTURE_PROPERTIES FS WHERE  ISNULL(OP.PROPERTY_ID,-1)=ISNULL(FS.PROPERTY_ID,-1) )");
                // Table 1 holds the stored FILENAME_STRUCT for this key, or -1 when it is null. A
                // value of 0 or more is a basic property ID, and -2 marks an advanced structure,
                // matching what SaveFileStructure writes.
                saPrimarySelectionStrings[1] = string.Format(@"*, SELECT ISNULL(FILENAME_STRUCT,-1) FILENAME_STRUCT  FROM DP_LEVEL_DOC WHERE GENO_KEY={0} ", iGenoKey);
                // Table 2 holds the structure rows in SL_NO order. DISPLAY_FIELD_NAME falls back
                // to the separator text, so separator rows show their own characters in the grid
                // and in the sample preview.
                saPrimarySelectionStrings[2] = string.Format(@" *, if EXISTS(SELECT ISNULL(FILENAME_STRUCT,-1) FILENAME_STRUCT FROM DP_LEVEL_DOC WHERE GENO_KEY={0} )
                                BEGIN
	                                SELECT FS.GENO_KEY ,ISNULL(FS.PROPERTY_ID,-1)PROPERTY_ID ,FS.PROPERTY_TYPE,FS.SEPARATOR,FS.SL_NO  ,OP.FIELD_NAME	,ISNULL(OP.DISPLAY_FIELD_NAME, FS.SEPARATOR) DISPLAY_FIELD_NAME
	                                 FROM DP_LEVEL_DOC_FILENAME_STRUCTURE FS
	                                LEFT JOIN DP_LEVEL_DOC_FILENAME_ADVANCED_PROPERTIES OP ON OP.PROPERTY_ID=FS.PROPERTY_ID AND OP.OBJECT_TYPE=0
                                    LEFT JOIN DP_LEVEL_DOC_FILENAME_SEPARATOR FSP ON FS.SEPARATOR=FSP.DISPLAY_VALUE
	                                WHERE FS.GENO_KEY={0} ORDER BY FS.SL_NO
                                END
                                ", iGenoKey);
                // Table 3 holds the basic properties, bound to cboBasicProp by PROPERTY and
                // PROPERTY_ID.
                saPrimarySelectionStrings[3] = string.Format(@"*, SELECT * FROM DP_LEVEL_DOC_BASIC_PROPERTIES ORDER BY PROPERTY_ID");
                iReturnValue = oTools.GetData(oTools.Native, saPrimarySelectionStrings, ref oDsFileNameStruct, ref sErrorMessage);

                // Only a return value of 1 counts as success; on any other value the controls stay
                // unbound.
                if (iReturnValue == 1)
                {
                    if (oDsFileNameStruct != null && oDsFileNameStruct.Tables.Count > 2)
                    {
                        if (oDsFileNameStruct.Tables[3].Rows.Count > 0)
                        {
                            cboBasicProp.DisplayMember = "PROPERTY";
                            cboBasicProp.ValueMember = "PROPERTY_ID";
                            cboBasicProp.DataSource = oDsFileNameStruct.Tables[3];
                            // Starts on the basic property whose ID is 0; a stored basic choice
                            // replaces it below.
                            cboBasicProp.SelectedValue = 0;                           
                        }
                        if (oDsFileNameStruct.Tables[1].Rows.Count > 0)
                        {
                            // For example, a stored value of 3 selects basic property 3 and drops
                            // any structure rows, -2 switches to advanced, and -1 (the null case)
                            // leaves the radio buttons as the designer set them.
                            iFileNameStructI = oTools.ConvertToInt(oDsFileNameStruct.Tables[1].Rows[0]["FILENAME_STRUCT"].ToString());

                            if (iFileNameStructI != -2 && iFileNameStructI >= 0)
                            {                           
                                cboBasicProp.SelectedValue = iFileNameStructI;
                                // Structure rows are discarded while a basic property is in force.
                                // This also keeps bWorkSpace_NoOptns false below, so the form
                                // opens in its compact layout.
                                oDsFileNameStruct.Tables[2].Rows.Clear();
                                rdbBasic.Checked = true;
                                rdbAdvance.Checked = false;


                            }
                            else if(iFileNameStructI == -2)
                            {
                                rdbBasic.Checked = false;
                                // Checking the advanced option raises rdbBasic_CheckedChanged,
                                // which expands the layout and rebinds the grid to the view of
                                // table 2.
                                rdbAdvance.Checked = true;
                            }
                            rpiPropertiesCombo.Items.Clear();
                            cboDoc_Properties.DisplayMember = "DISPLAY_FIELD_NAME";
                            cboDoc_Properties.ValueMember = "PROPERTY_ID";
                            cboDoc_Properties.DataSource = oDsFileNameStruct.Tables[0];
                            // Binds to the table itself here; the mode switch later rebinds the
                            // grid to the table's DefaultView.
                            grdAdFileNameStruct.DataSource = oDsFileNameStruct.Tables[2];
                            if (oDsFileNameStruct != null && oDsFileNameStruct.Tables.Count > 2)
                            {
                                if (oDsFileNameStruct.Tables[2].Rows.Count > 0)
                                {
                                    // Any structure row still present after the checks above makes
                                    // the Load handler open the form in the advanced layout.
                                    bWorkSpace_NoOptns = true;
                                }
                            }
                        }
                    }

                }
                // Builds the sample text from whatever table 2 holds at this point.
                sampleFileNameStructure();


            }
            catch (Exception Ex)
            {
                // Logging failures are swallowed so the message box below still appears.
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "LoadData", this.Name, " LevelManager"); }
                catch { }
                if (Ex.Message.Length > 0) MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void frmAdvanceFileNameStruct_ManualSelection_Load(object sender, EventArgs e)
        {
            try
            {
                // Advanced layout: both split panels are shown, the button panel is placed 10
                // pixels below them and the form is set to its full 505 pixels.
                if (bWorkSpace_NoOptns)
                {
                    iFormHeight = 505;

                    iSpltPanel1Height = spltcntrMain.Panel1.Height;
                    iSpltPanel2Height = spltcntrMain.Panel2.Height;
                    spltcntrMain.FixedPanel = FixedPanel.Panel1;
                    panel1.Location = new Point(0, (iSpltPanel1Height + iSpltPanel2Height + 10));
                    this.Height = iFormHeight;
                    rdbAdvance.Checked = true;
                }
                else
                {
                    // Compact layout: the second panel is collapsed and its height is taken off
                    // the form. For example, with panels of 120 and 300 pixels the form becomes
                    // 205 pixels high and the buttons sit at 125.
                    iFormHeight = 505;
                    iSpltPanel1Height = spltcntrMain.Panel1.Height;
                    iSpltPanel2Height = spltcntrMain.Panel2.Height;
                    spltcntrMain.FixedPanel = FixedPanel.Panel1;
                    spltcntrMain.Panel2Collapsed = true;                    
                    spltcntrMain.Height = iSpltPanel1Height;
                    panel1.Location = new Point(0, (iSpltPanel1Height + 5));
                    this.Height = (iFormHeight - iSpltPanel2Height);
                    rdbBasic.Checked = true;

                    

                }
                // An existing record may only use a basic property.
                if (bExisting)
                    rdbAdvance.Enabled = false;
                // Centring comes last because the height changed above.
                this.CenterToScreen();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmAdvanceFileNameStruct_Load", this.Name, " Document"); }
                catch { }
            }
        }
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog oFile = new OpenFileDialog();
                oFile.ShowDialog();
                oFile.Multiselect = false;
                if (oFile.FileName.Length > 0)
                {
                }

            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnSelectFile_Click", this.Name, " Document"); }
                catch { }
                if (Ex.Message.Length > 0) MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        private void btnAADD_Click(object sender, EventArgs e)
        {
            

        }

        private void rpiPositionFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow dr;
            int iPosFrom = -1;
            try
            {             

                // Pushes the value just picked into the row before it is read.
                gvAdvanced.PostEditor();
                dr = gvAdvanced.GetDataRow(gvAdvanced.FocusedRowHandle);


                if (dr != null)
                {
                    // TryParse leaves 0 on failure, so a blank or non-numeric POSITION_FROM also
                    // resets NUMBER_FROM to 0.
                    int.TryParse(dr["POSITION_FROM"].ToString(), out iPosFrom);
                    if (iPosFrom == 0)
                    {
                        dr["NUMBER_FROM"] = 0;
                    }
                }

            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "rpiPositionFrom_SelectedIndexChanged", this.Name, " Document"); }
                catch { }
                if (Ex.Message.Length > 0) MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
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

                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "rpiObject_SelectedIndexChanged", this.Name, " Document"); }
                catch { }
            }
        }

        private void gvAdvanced_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

            try
            {
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "gvAdvanced_FocusedRowChanged", this.Name, " Document"); }
                catch { }
            }

        }

        private void btnRemove_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Validates the chosen mode and writes it for iGenoKey. Returns -1 when validation fails,
        /// leaving sRetErr empty because the warning has already been shown; also returns -1 when
        /// an exception occurs, with its message in sRetErr. Otherwise returns the last ExecuteSQL
        /// result, or 0 when no row in table 3 matches the basic property name and nothing is
        /// written.
        /// </summary>
        private int SaveFileStructure(ref string sRetErr)
        {
            string[] saPrimarySelectionStrings = new string[3];
            string[] sSecondarySelectionStrings = new string[3];
            string sErrorMessage = string.Empty;
            int iReturnValue = 0;

            int iRowCount = -1;
            try
            {

                // An advanced structure with no rows at all cannot be saved.
                if (!rdbBasic.Checked && rdbAdvance.Checked && oDsFileNameStruct.Tables[2].Rows.Count==0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17614"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return -1;
                }
                if (rdbAdvance.Checked && oDsFileNameStruct.Tables[2].Rows.Count > 0)
                {
                    // A structure made only of separators is refused. At least one row must have
                    // PROPERTY_TYPE 1, the type the document property button writes; separators
                    // carry 0.
                    for (int m = 0; m <= oDsFileNameStruct.Tables[2].Rows.Count - 1; m++)
                    {
                        if (Convert.ToInt32(oDsFileNameStruct.Tables[2].Rows[m]["PROPERTY_TYPE"].ToString()) == 1)
                            iRowCount = 1;
                    }
                    if (iRowCount != 1)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17613"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }


                }
                if (rdbBasic.Checked)
                {
                    // An empty basic choice is refused.
                    if (cboBasicProp.Text.ToString().Trim().Length == 0)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17616"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return -1;
                    }
                    // The row is found by its display text, so the ID written is that of the first
                    // row in table 3 whose PROPERTY equals the combo text.
                    DataRow[] drSearchRows = oDsFileNameStruct.Tables[3].Select("PROPERTY = '" + cboBasicProp.Text.ToString() + "'");
                    if (drSearchRows != null && drSearchRows.Length != 0)
                    {
                        saPrimarySelectionStrings[0] = "UPDATE DP_LEVEL_DOC SET FILENAME_STRUCT = " + drSearchRows[0]["PROPERTY_ID"] + " WHERE GENO_KEY= " + iGenoKey;
                        // Only FILENAME_STRUCT is changed in the database here; the local
                        // structure rows are cleared to match the basic choice.
                        oDsFileNameStruct.Tables[2].Rows.Clear();
                        oDsFileNameStruct.Tables[2].AcceptChanges();
                        iReturnValue = oTools.ExecuteSQL(oTools.Native, saPrimarySelectionStrings, ref sSecondarySelectionStrings, ref sErrorMessage);

                    }

                }


                else
                {
                    if (oDsFileNameStruct.Tables[2].Rows.Count > 0)
                    {
                        int iRowsCount = 0;
                        iRowsCount = oDsFileNameStruct.Tables[2].Rows.Count;
                        #region
                        // A trailing row with an empty DISPLAY_FIELD_NAME is dropped before
                        // saving. For example, rows Number, '-' and '' leave two rows to write.
                        if (Convert.ToBoolean(oDsFileNameStruct.Tables[2].Rows[iRowsCount-1]["DISPLAY_FIELD_NAME"].ToString().Length==0))
                        {
                            DataRow drBlankRow = oDsFileNameStruct.Tables[2].Rows[iRowsCount - 1];

                                    if (drBlankRow != null)
                                    {                                       
                                        drBlankRow.Delete();
                                    }
                            oDsFileNameStruct.AcceptChanges();
                            iRowsCount = oDsFileNameStruct.Tables[2].Rows.Count;
                        }
                        #endregion

                        // If that empty row was the only one, nothing is left to save.
                        if (!(oDsFileNameStruct.Tables[2].Rows.Count > 0))
                        {
                            MessageBox.Show(WMsg.MsgManager.GetMessage("M_17614"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return -1;
                        }

                        // The stored structure is replaced as a whole: the old rows are deleted,
                        // and FILENAME_STRUCT is set to -2, the value LoadData reads as advanced.
                        saPrimarySelectionStrings[0] = "DELETE FROM DP_LEVEL_DOC_FILENAME_STRUCTURE WHERE  GENO_KEY= " + iGenoKey;
                        saPrimarySelectionStrings[1] = "UPDATE DP_LEVEL_DOC SET FILENAME_STRUCT=-2 WHERE  GENO_KEY= " + iGenoKey;
                        iReturnValue = oTools.ExecuteSQL(oTools.Native, saPrimarySelectionStrings, ref sSecondarySelectionStrings, ref sErrorMessage);


                        // Each row is inserted with its current position as SL_NO, so the grid
                        // order is the order LoadData reads back. Separator text goes through
                        // CompileSQL and gets an N prefix for Unicode; PROPERTY_ID and
                        // PROPERTY_TYPE are written as they stand.
                        for (int iI = 0; iI < oDsFileNameStruct.Tables[2].Rows.Count; iI++)
                        {
                            string[] saSecondarySelectionStrings = new string[1];

                            saSecondarySelectionStrings[0] = "INSERT INTO DP_LEVEL_DOC_FILENAME_STRUCTURE (SEPARATOR,GENO_KEY ,PROPERTY_ID ,PROPERTY_TYPE,SL_NO)" +
                                                                  "VALUES (N'" + oTools.CompileSQL(oDsFileNameStruct.Tables[2].Rows[iI]["SEPARATOR"].ToString()) + "'," + iGenoKey + "," + oDsFileNameStruct.Tables[2].Rows[iI]["PROPERTY_ID"] + "," + oDsFileNameStruct.Tables[2].Rows[iI]["PROPERTY_TYPE"] + "," + iI + ")";
                            iReturnValue = oTools.ExecuteSQL(oTools.Native, saSecondarySelectionStrings, ref sSecondarySelectionStrings, ref sErrorMessage);


                            // A failed insert is logged and turned into an exception. The catch
                            // below then returns -1 with the M_1036 text, and the remaining rows
                            // are not inserted.
                            if (!(iReturnValue == 1))
                            {
                                try { oTools.ErrorLog(sErrorMessage.ToString(), sErrorMessage, "btnOKClose_Click", this.Name, " Document"); }
                                catch { }
                                throw (new Exception(MsgManager.GetMessage("M_1036").ToString()));
                            }
                        }
                    }

                }

                return iReturnValue;
            }
            catch (Exception Ex)
            {
                // Every exception becomes -1, with its message left for the caller to show.
                sRetErr = Ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Handles the apply button: saves and keeps the form open. The error text is shown only
        /// when SaveFileStructure supplied one, since validation warnings are shown inside that
        /// method.
        /// </summary>
        private void btnOKClose_Click(object sender, EventArgs e)
        {
            try
            {
                string sRetError = string.Empty;               
                if (SaveFileStructure(ref sRetError) == -1)
                {
                    if (sRetError != "")
                        MessageBox.Show(sRetError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnOKClose_Click", this.Name, " Document"); }
                catch { }
            }

        }
        /// <summary>
        /// Both radio buttons raise this handler, so one switch can run it twice. Each branch sets
        /// absolute sizes and positions, so a repeat gives the same layout. It reads iFormHeight
        /// and the captured panel heights, which LoadData sets before this handler can first run.
        /// </summary>
        private void rdbBasic_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbBasic.Checked)
                {
                    // Returning to basic resets the choice to the property with ID 0 and locks the
                    // structure grid, without deleting its rows.
                    cboBasicProp.SelectedValue = 0;
                    grpbGridDetails.Enabled = false;
                    if (oDsPropertyValue != null && oDsPropertyValue.Tables.Count > 0 && oDsPropertyValue.Tables[0].Rows.Count > 0)
                        oDsPropertyValue.Clear();
                    cboBasicProp.Enabled = true;
                    grdAdFileNameStruct.DataSource = oDsFileNameStruct.Tables[2].DefaultView;
                    spltcntrMain.Panel1Collapsed = false;
                    spltcntrMain.Panel2Collapsed = true;                    
                    // Compact layout, using the same arithmetic as the basic case in the Load
                    // handler.
                    spltcntrMain.Height = iSpltPanel1Height;
                    panel1.Location = new Point(0, (iSpltPanel1Height+5));
                    this.Height = (iFormHeight - iSpltPanel2Height);
                }
                else
                {
                    grpbGridDetails.Enabled = true;
                    cboBasicProp.Enabled = false;                    
                    // The basic choice is cleared while advanced is active.
                    sBasicValue = string.Empty;
                    grdAdFileNameStruct.DataSource = oDsFileNameStruct.Tables[2].DefaultView;
                    cboBasicProp.SelectedIndex = -1;
                    spltcntrMain.Panel2Collapsed = false;
                    spltcntrMain.Height = iSpltPanel1Height+iSpltPanel2Height;
                    this.Height = iFormHeight;
                    // The buttons go 10 pixels below both panels, matching the advanced case in
                    // the Load handler.
                    panel1.Location = new Point(0, (iSpltPanel1Height + iSpltPanel2Height + 10));
                    this.CenterToScreen();

                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "rdbAdvance_CheckedChanged", this.Name, " Document"); }
                catch { }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // A value of 0 makes FormClosed report bFormClose as false.
                iFormClose = 0;
                this.Close();
            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnExit_Click", this.Name, " Document"); }
                catch { }
            }
        }
        private void frmAdvanceFileNameStruct_ManualSelection_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // bFormClose is true only if iFormClose was 1 when the form closed.
                if (iFormClose == 1)
                    bFormClose = true;
                else
                    bFormClose = false;
                this.Close();
            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmAdvanceFileNameStruct_FormClosed", this.Name, " LevelManager"); }
                catch { }
            }
        }
        /// <summary>
        /// Fills rpiPropertiesCombo with the property options for the object kind in the focused
        /// grid row. The focused row is copied alone into a fresh table and its fields are matched
        /// against table 0. The first match gets OBJECT_PROPERTIES set to the first option of that
        /// kind, and then the options are added and the combo is registered with the grid's
        /// repository items.
        /// </summary>
        private void ProperySelecton()
        {
            try
            {

                // Pending edits are posted and accepted first, so the copied row holds the values
                // just entered.
                grdAdFileNameStruct.MainView.PostEditor();
                oDsFileNameStruct.AcceptChanges();
                // ToTable makes a copy of the view, so clearing it below does not touch the bound
                // table.
                DataTable dtFileName = ((grdAdFileNameStruct.FocusedView).DataSource as DataView).ToTable();

                dtFileName.AcceptChanges();

                // Returns when the grid view has no rows.
                if (dtFileName == null || !(dtFileName.Rows.Count > 0))
                    return;
                dtFileName.Rows.Clear();
                // Keeps only the focused row for the checks that follow.
                dtFileName.ImportRow((grdAdFileNameStruct.FocusedView as ColumnView).GetDataRow((grdAdFileNameStruct.FocusedView as ColumnView).FocusedRowHandle));
                if (dtFileName != null)
                {
                    if (dtFileName.Rows.Count > 0)
                    {
                        DataRow[] drCategoryCheck = null;
                        if (!bBulkAttach)
                        {
                            switch (dtFileName.Rows[0]["OBJECT"].ToString())
                            {
                                case "Change Request":
                                    rpiPropertiesCombo.Items.Clear();
                                    #region

                                    // The filter requires every listed field of the focused row to
                                    // match; only the first matching row is changed.
                                    drCategoryCheck = oDsFileNameStruct.Tables[0].Select("OBJECT='" + dtFileName.Rows[0]["OBJECT"].ToString() +
                                        "' AND OBJECT_PROPERTIES='" + oTools.CompileSQL(dtFileName.Rows[0]["OBJECT_PROPERTIES"].ToString()) +
                                        "' AND CONDITION='" + dtFileName.Rows[0]["CONDITION"].ToString() +
                                        "' AND POSITION_FROM ='" + dtFileName.Rows[0]["POSITION_FROM"].ToString() +
                                        "' AND POSITION_TO ='" + dtFileName.Rows[0]["POSITION_TO"].ToString() +
                                        "' AND IIS='" + oTools.CompileSQL(dtFileName.Rows[0]["IIS"].ToString()) +
                                        "' AND TTO ='" + oTools.CompileSQL(dtFileName.Rows[0]["TTO"].ToString()) +
                                        "' AND NUMBER_FROM='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_FROM"].ToString()) +
                                        "' AND NUMBER_TO='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                    if (drCategoryCheck.Length != 0)
                                    {
                                        drCategoryCheck[0]["OBJECT_PROPERTIES"] = "<<CR category>>";
                                        oDsFileNameStruct.AcceptChanges();
                                    }
                                    rpiPropertiesCombo.Items.Add("<<CR category>>");
                                    rpiPropertiesCombo.Items.Add("<<CR Reference number>>");
                                    rpiPropertiesCombo.Items.Add("<<CR Status>>");
                                    grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                    #endregion
                                    break;
                                case "Document":
                                    rpiPropertiesCombo.Items.Clear();
                                    #region
                                    drCategoryCheck = oDsFileNameStruct.Tables[0].Select("OBJECT='" + dtFileName.Rows[0]["OBJECT"].ToString() +
                                        "' AND OBJECT_PROPERTIES='" + oTools.CompileSQL(dtFileName.Rows[0]["OBJECT_PROPERTIES"].ToString()) +
                                        "' AND CONDITION='" + dtFileName.Rows[0]["CONDITION"].ToString() +
                                        "' AND POSITION_FROM ='" + dtFileName.Rows[0]["POSITION_FROM"].ToString() +
                                        "' AND POSITION_TO ='" + dtFileName.Rows[0]["POSITION_TO"].ToString() +
                                        "' AND IIS='" + oTools.CompileSQL(dtFileName.Rows[0]["IIS"].ToString()) +
                                        "' AND TTO ='" + oTools.CompileSQL(dtFileName.Rows[0]["TTO"].ToString()) +
                                        "' AND NUMBER_FROM='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_FROM"].ToString()) +
                                        "' AND NUMBER_TO='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                    if (drCategoryCheck.Length != 0)
                                    {
                                        drCategoryCheck[0]["OBJECT_PROPERTIES"] = "<<Client document number>>";
                                        oDsFileNameStruct.AcceptChanges();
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
                                    grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                    grdAdFileNameStruct.MainView.PostEditor();
                                    oDsFileNameStruct.AcceptChanges();
                                    #endregion
                                    break;
                                case "Project":
                                    rpiPropertiesCombo.Items.Clear();
                                    #region
                                    drCategoryCheck = oDsFileNameStruct.Tables[0].Select("OBJECT='" + dtFileName.Rows[0]["OBJECT"].ToString() +
                                        "' AND OBJECT_PROPERTIES='" + oTools.CompileSQL(dtFileName.Rows[0]["OBJECT_PROPERTIES"].ToString()) +
                                        "' AND CONDITION='" + dtFileName.Rows[0]["CONDITION"].ToString() +
                                        "' AND POSITION_FROM ='" + dtFileName.Rows[0]["POSITION_FROM"].ToString() +
                                        "' AND POSITION_TO ='" + dtFileName.Rows[0]["POSITION_TO"].ToString() +
                                        "' AND IIS='" + oTools.CompileSQL(dtFileName.Rows[0]["IIS"].ToString()) +
                                        "' AND TTO ='" + oTools.CompileSQL(dtFileName.Rows[0]["TTO"].ToString()) +
                                        "' AND NUMBER_FROM='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_FROM"].ToString()) +
                                        "' AND NUMBER_TO='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                    if (drCategoryCheck.Length != 0)
                                    {
                                        drCategoryCheck[0]["OBJECT_PROPERTIES"] = "<<Project Description>>";
                                        oDsFileNameStruct.AcceptChanges();
                                    }
                                    rpiPropertiesCombo.Items.Add("<<Project Description>>");
                                    rpiPropertiesCombo.Items.Add("<<Project ID>>");
                                    rpiPropertiesCombo.Items.Add("<<Project Short description>>");
                                    grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                    #endregion
                                    break;
                                case "Task":
                                    rpiPropertiesCombo.Items.Clear();
                                    #region
                                    drCategoryCheck = oDsFileNameStruct.Tables[0].Select("OBJECT='" + dtFileName.Rows[0]["OBJECT"].ToString() +
                                        "' AND OBJECT_PROPERTIES='" + oTools.CompileSQL(dtFileName.Rows[0]["OBJECT_PROPERTIES"].ToString()) +
                                        "' AND CONDITION='" + dtFileName.Rows[0]["CONDITION"].ToString() +
                                        "' AND POSITION_FROM ='" + dtFileName.Rows[0]["POSITION_FROM"].ToString() +
                                        "' AND POSITION_TO ='" + dtFileName.Rows[0]["POSITION_TO"].ToString() +
                                        "' AND IIS='" + oTools.CompileSQL(dtFileName.Rows[0]["IIS"].ToString()) +
                                        "' AND TTO ='" + oTools.CompileSQL(dtFileName.Rows[0]["TTO"].ToString()) +
                                        "' AND NUMBER_FROM='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_FROM"].ToString()) +
                                        "' AND NUMBER_TO='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                    if (drCategoryCheck.Length != 0)
                                    {
                                        drCategoryCheck[0]["OBJECT_PROPERTIES"] = "<<Task Name>>";
                                        oDsFileNameStruct.AcceptChanges();
                                    }
                                    rpiPropertiesCombo.Items.Add("<<Task Name>>");
                                    rpiPropertiesCombo.Items.Add("<<Client Document Number>>");

                                    rpiPropertiesCombo.Items.Add("<<File Name>>");
                                    rpiPropertiesCombo.Items.Add("<<Revision Number>>");
                                    grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                    dtFileName.AcceptChanges();
                                    grdAdFileNameStruct.MainView.PostEditor();
                                    #endregion
                                    break;
                                case "Workflow":
                                    rpiPropertiesCombo.Items.Clear();
                                    #region
                                    drCategoryCheck = oDsFileNameStruct.Tables[0].Select("OBJECT='" + dtFileName.Rows[0]["OBJECT"].ToString() +
                                        "' AND OBJECT_PROPERTIES='" + oTools.CompileSQL(dtFileName.Rows[0]["OBJECT_PROPERTIES"].ToString()) +
                                        "' AND CONDITION='" + dtFileName.Rows[0]["CONDITION"].ToString() +
                                        "' AND POSITION_FROM ='" + dtFileName.Rows[0]["POSITION_FROM"].ToString() +
                                        "' AND POSITION_TO ='" + dtFileName.Rows[0]["POSITION_TO"].ToString() +
                                        "' AND IIS='" + oTools.CompileSQL(dtFileName.Rows[0]["IIS"].ToString()) +
                                        "' AND TTO ='" + oTools.CompileSQL(dtFileName.Rows[0]["TTO"].ToString()) +
                                        "' AND NUMBER_FROM='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_FROM"].ToString()) +
                                        "' AND NUMBER_TO='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                    if (drCategoryCheck.Length != 0)
                                    {
                                        drCategoryCheck[0]["OBJECT_PROPERTIES"] = "<<Current stage>>";
                                        oDsFileNameStruct.AcceptChanges();
                                    }
                                    rpiPropertiesCombo.Items.Add("<<Current stage>>");
                                    rpiPropertiesCombo.Items.Add("<<Current stage user>>");
                                    grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                    #endregion
                                    break;
                                case "Part":
                                    rpiPropertiesCombo.Items.Clear();
                                    #region
                                    drCategoryCheck = oDsFileNameStruct.Tables[0].Select("OBJECT='" + dtFileName.Rows[0]["OBJECT"].ToString() +
                                        "' AND OBJECT_PROPERTIES='" + oTools.CompileSQL(dtFileName.Rows[0]["OBJECT_PROPERTIES"].ToString()) +
                                        "' AND CONDITION='" + dtFileName.Rows[0]["CONDITION"].ToString() +
                                        "' AND POSITION_FROM ='" + dtFileName.Rows[0]["POSITION_FROM"].ToString() +
                                        "' AND POSITION_TO ='" + dtFileName.Rows[0]["POSITION_TO"].ToString() +
                                        "' AND IIS='" + oTools.CompileSQL(dtFileName.Rows[0]["IIS"].ToString()) +
                                        "' AND TTO ='" + oTools.CompileSQL(dtFileName.Rows[0]["TTO"].ToString()) +
                                        "' AND NUMBER_FROM='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_FROM"].ToString()) +
                                        "' AND NUMBER_TO='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                    if (drCategoryCheck.Length != 0)
                                    {
                                        drCategoryCheck[0]["OBJECT_PROPERTIES"] = "<<Collaborator Part number>>";
                                        oDsFileNameStruct.AcceptChanges();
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
                                    grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                    #endregion
                                    break;
                                case "Change Note":
                                    rpiPropertiesCombo.Items.Clear();
                                    #region
                                    drCategoryCheck = oDsFileNameStruct.Tables[0].Select("OBJECT='" + dtFileName.Rows[0]["OBJECT"].ToString() +
                                        "' AND OBJECT_PROPERTIES='" + oTools.CompileSQL(dtFileName.Rows[0]["OBJECT_PROPERTIES"].ToString()) +
                                        "' AND CONDITION='" + dtFileName.Rows[0]["CONDITION"].ToString() +
                                        "' AND POSITION_FROM ='" + dtFileName.Rows[0]["POSITION_FROM"].ToString() +
                                        "' AND POSITION_TO ='" + dtFileName.Rows[0]["POSITION_TO"].ToString() +
                                        "' AND IIS='" + oTools.CompileSQL(dtFileName.Rows[0]["IIS"].ToString()) +
                                        "' AND TTO ='" + oTools.CompileSQL(dtFileName.Rows[0]["TTO"].ToString()) +
                                        "' AND NUMBER_FROM='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_FROM"].ToString()) +
                                        "' AND NUMBER_TO='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_TO"].ToString()) + "'");
                                    if (drCategoryCheck.Length != 0)
                                    {
                                        drCategoryCheck[0]["OBJECT_PROPERTIES"] = "<<CN Reference Number>>";
                                        oDsFileNameStruct.AcceptChanges();
                                    }
                                    rpiPropertiesCombo.Items.Add("<<CN Reference Number>>");
                                    rpiPropertiesCombo.Items.Add("<<CN Status>>");
                                    grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                                    #endregion
                                    break;
                            }
                        }
                        else  //bBulkAttach
                        {
                            // In bulk-attach mode the list is the same for every object: four
                            // fixed names followed by each CHAR_NAME from the first table of
                            // oDsCustom, in row order.
                            rpiPropertiesCombo.Items.Clear();
                            drCategoryCheck = oDsFileNameStruct.Tables[0].Select("OBJECT='" + dtFileName.Rows[0]["OBJECT"].ToString() +
                                        "' AND OBJECT_PROPERTIES='" + oTools.CompileSQL(dtFileName.Rows[0]["OBJECT_PROPERTIES"].ToString()) +
                                        "' AND CONDITION='" + dtFileName.Rows[0]["CONDITION"].ToString() +
                                        "' AND POSITION_FROM ='" + dtFileName.Rows[0]["POSITION_FROM"].ToString() +
                                        "' AND POSITION_TO ='" + dtFileName.Rows[0]["POSITION_TO"].ToString() +
                                        "' AND IIS='" + oTools.CompileSQL(dtFileName.Rows[0]["IIS"].ToString()) +
                                        "' AND TTO ='" + oTools.CompileSQL(dtFileName.Rows[0]["TTO"].ToString()) +
                                        "' AND NUMBER_FROM='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_FROM"].ToString()) +
                                        "' AND NUMBER_TO='" + oTools.CompileSQL(dtFileName.Rows[0]["NUMBER_TO"].ToString()) + "'");
                            if (drCategoryCheck.Length != 0)
                            {
                                drCategoryCheck[0]["OBJECT_PROPERTIES"] = "<<Task Name>>";
                                oDsFileNameStruct.AcceptChanges();
                            }
                            rpiPropertiesCombo.Items.Add("<<Document Number>>");
                            rpiPropertiesCombo.Items.Add("<<Client Document Number>>");
                            rpiPropertiesCombo.Items.Add("<<Vendor Document Number>>");
                            rpiPropertiesCombo.Items.Add("<<Sheet Number>>");
                            for (int k = 0; k < oDsCustom.Tables[0].Rows.Count; k++)
                            {                               

                                rpiPropertiesCombo.Items.Add(oDsCustom.Tables[0].Rows[k]["CHAR_NAME"].ToString());

                            }


                            grdAdFileNameStruct.RepositoryItems.Add(rpiPropertiesCombo);
                            dtFileName.AcceptChanges();
                            grdAdFileNameStruct.MainView.PostEditor();

                        }
                    }
                }
                // Posts and accepts once more, whichever case ran above.
                grdAdFileNameStruct.MainView.PostEditor();
                oDsFileNameStruct.AcceptChanges();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "ProperySelecton", this.Name, "Document"); }
                catch { }
            }
        }

        private void LoadForm()
        {

        }
        private void btnRemove_Click_1(object sender, EventArgs e)
        {
            int[] iSelectedRow = null;
            try
            {
                if (oDsFileNameStruct != null && oDsFileNameStruct.Tables.Count > 0)
                {

                    iSelectedRow = gvAdvanced.GetSelectedRows();
                    if (iSelectedRow != null && iSelectedRow.Length != 0)
                    {
                        // Only the first selected row is deleted; AcceptChanges below then removes
                        // it from the table.
                        gvAdvanced.GetDataRow(iSelectedRow[0]).Delete();

                    }
                    grdAdFileNameStruct.RefreshDataSource();
                    oDsFileNameStruct.AcceptChanges();

                }
            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, " ", this.Name, " Document"); }
                catch { }
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnAADD_Click_1(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = oDsFileNameStruct.Tables[3].NewRow();             
                oDsFileNameStruct.Tables[3].Rows.Add(dr);

            }
            catch (Exception)
            {
            }
        }

        private void grpbGridDetails_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles the OK button: saves, and closes the form unless SaveFileStructure returned -1.
        /// </summary>
        private void btnOkClose_Click_1(object sender, EventArgs e)
        {           
            try
            {
                string sRetError = string.Empty;
                if (SaveFileStructure(ref sRetError) == -1)
                {
                    if (sRetError != "")
                        MessageBox.Show(sRetError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                   // This close also happens when the result is 0, which includes a basic name
                   // that matched no row in table 3.
                   Close();
                }
            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnOkClose_Click_1", this.Name, " LevelManager"); }
                catch { }
                if (Ex.Message.Length > 0) MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void grdAdFileNameStruct_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the preview by appending each row's DISPLAY_FIELD_NAME from table 2, in row
        /// order, after the Sample: prefix. For example, rows Document Number, '_' and Sheet Number
        /// give Sample: Document Number_Sheet Number. Every change to table 2 must be followed by a
        /// call here to keep the preview current.
        /// </summary>
        private void sampleFileNameStructure()
        {
            txtlbl.Text = "Sample: ";
            for (int iI = 0; iI <= this.oDsFileNameStructer.Tables[2].Rows.Count - 1; iI++)
            {
                txtlbl.Text = txtlbl.Text + this.oDsFileNameStructer.Tables[2].Rows[iI]["DISPLAY_FIELD_NAME"].ToString();
            }
        }

        /// <summary>
        /// Leaves update mode: later adds append new rows again, and both buttons get their saved
        /// captions back.
        /// </summary>
        private void ResetUpdateMode()
        {
            iRowSelected = -1;
            btnDocProp_Add.Text = sDocPropAddText;
            btnSeprator_Add.Text = sSepratorAddText;
        }

        /// <summary>
        /// The row a double-click chose for Update, which is changed in place, or else a new row.
        /// </summary>
        private DataRow RowToSet()
        {
            DataTable oDtStructure = oDsFileNameStruct.Tables[2];
            // For example, with five rows an iRowSelected of 2 returns row 2 for an in-place
            // change, while -1 or 5 returns a detached new row that the caller must add itself.
            return iRowSelected >= 0 && iRowSelected < oDtStructure.Rows.Count ? oDtStructure.Rows[iRowSelected] : oDtStructure.NewRow();
        }

        /// <summary>
        /// Adds a document property row from the selected item of cboDoc_Properties or, in update
        /// mode, rewrites the chosen row with it.
        /// </summary>
        private void btnDocProp_Add_Click(object sender, EventArgs e)
        {
            try
            {
                DataRow dr = RowToSet();
                // With no item selected, SelectedValue is null and this line throws; the catch
                // reports it and the table is left unchanged.
                dr["PROPERTY_ID"] = cboDoc_Properties.SelectedValue.ToString(); ;
                dr["GENO_KEY"] = iGenoKey;
                dr["DISPLAY_FIELD_NAME"] = cboDoc_Properties.Text;              
                dr["SEPARATOR"]= null;
                // Type 1 marks a document property row, and SaveFileStructure requires at least
                // one such row.
                dr["PROPERTY_TYPE"] =1;
                // Only a new row is detached. A row picked for update is already in the table and
                // must not be added twice.
                if (dr.RowState == DataRowState.Detached)
                    oDsFileNameStruct.Tables[2].Rows.Add(dr);
                // Accepting keeps every row Unchanged, so rows deleted later leave the table at
                // the next AcceptChanges.
                oDsFileNameStruct.Tables[2].AcceptChanges();
                // Update mode ends after one change, whichever button made it.
                ResetUpdateMode();
                grdAdFileNameStruct.RefreshDataSource();
                sampleFileNameStructure();
                
            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnDocProp_Add_Click", this.Name, " LevelManager"); }
                catch { }
                if (Ex.Message.Length > 0) MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Adds a separator row from txtSeparator or, in update mode, rewrites the chosen row with
        /// it.
        /// </summary>
        private void btnSeprator_Add_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only input is refused and cleared. Other text is stored untrimmed, so
                // ' - ' keeps its spaces.
                if (!(txtSeparator.Text.Trim().Length > 0))
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_17617").ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtSeparator.Clear();
                    txtSeparator.Focus();
                    return;
                }

                // These are the characters Windows does not allow in file names; the doubled quote
                // in the verbatim string is a single quote character.
                string str = @"/\:*?""<>|";
                foreach (char ch in str)
                {
                    if (txtSeparator.Text.Contains(ch))
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_17618").ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtSeparator.Focus();
                        return;
                    }
                }



                DataRow drSeparator = RowToSet();
                // -1 is the PROPERTY_ID the queries use for a missing property, and type 0 marks a
                // separator.
                drSeparator["PROPERTY_ID"] = -1;
                drSeparator["GENO_KEY"] = iGenoKey;
                // The separator text also serves as the display name, so the grid and the preview
                // show it.
                drSeparator["DISPLAY_FIELD_NAME"] = txtSeparator.Text;
                drSeparator["SEPARATOR"] = txtSeparator.Text;
                drSeparator["PROPERTY_TYPE"] = 0;
                if (drSeparator.RowState == DataRowState.Detached)
                    oDsFileNameStruct.Tables[2].Rows.Add(drSeparator);
                oDsFileNameStruct.Tables[2].AcceptChanges();
                ResetUpdateMode();
                grdAdFileNameStruct.RefreshDataSource();
                sampleFileNameStructure();
            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "btnSeprator_Add_Click", this.Name, " LevelManager"); }
                catch { }
                if (Ex.Message.Length > 0) MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Deletes every selected grid row from table 2.
        /// </summary>
        private void rpi_del_Click(object sender, EventArgs e)
        {
            try
            {
                if (gvAdvanced == null || gvAdvanced.SelectedRowsCount == 0)
                    return;                

                // DataRow references are collected before any delete, because deleting changes the
                // grid's row handles and selection.
                DataRow[] drForDeletion = new DataRow[gvAdvanced.SelectedRowsCount];

                for (int i = 0; i < gvAdvanced.SelectedRowsCount; i++)
                    drForDeletion[i] = gvAdvanced.GetDataRow(gvAdvanced.GetSelectedRows()[i]);

                // BeginSort and EndSort hold back the view's updates until all the rows are
                // deleted.
                gvAdvanced.BeginSort();
                try
                {
                    for (int iIndex = 0; iIndex <= drForDeletion.Length - 1; iIndex++)
                        drForDeletion[iIndex].Delete();
                }
                finally
                {
                    gvAdvanced.EndSort();
                    gvAdvanced.RefreshData();
                    // Accepting removes the deleted rows from table 2, so its row indexes line up
                    // with what SaveFileStructure and the preview read.
                    oDsFileNameStructer.Tables[2].AcceptChanges();
                    // A row chosen for Update may be gone or have moved, so the buttons add again.
                    ResetUpdateMode();
                    sampleFileNameStructure();
                }
            }
            catch (Exception Ex)
            {
                try { oTools.ErrorLog(Ex.ToString(), Ex.Message, "rpi_del_Click", this.Name, " LevelManager"); }
                catch { }
                if (Ex.Message.Length > 0) MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Double-clicking a row enters update mode for it: both add buttons read Update, and the
        /// next click on either one overwrites that row through RowToSet. A separator row can
        /// therefore be turned into a property row, and the other way round.
        /// </summary>
        private void grdAdFileNameStruct_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (gvAdvanced == null || gvAdvanced.SelectedRowsCount == 0)
                    return;
                // The focused row handle is used directly as an index into table 2; this matches
                // only while the grid shows the rows in table order.
                iRowSelected = gvAdvanced.FocusedRowHandle;
                // Separator rows (type 0) load their text into txtSeparator; property rows select
                // their PROPERTY_ID in cboDoc_Properties.
                if (Convert.ToInt32(oDsFileNameStruct.Tables[2].Rows[iRowSelected]["PROPERTY_TYPE"].ToString()) == 0)
                {
                    btnDocProp_Add.Text = "Update";
                    btnSeprator_Add.Text = "Update";
                    txtSeparator.Text = oDsFileNameStruct.Tables[2].Rows[iRowSelected]["SEPARATOR"].ToString();
                    
                }
                else
                {
                    btnSeprator_Add.Text = "Update";
                    btnDocProp_Add.Text = "Update";
                    iRowSelected = gvAdvanced.FocusedRowHandle;
                    cboDoc_Properties.SelectedValue = oDsFileNameStruct.Tables[2].Rows[iRowSelected]["PROPERTY_ID"].ToString();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
