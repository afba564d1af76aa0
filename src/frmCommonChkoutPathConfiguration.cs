/*
 * Edits the path configuration rows of one genealogy key in one of two modes. The mode is chosen
 * by sPurpose: "CopyOut" uses gridView1 and DOC_COPYOUT_PATH_CONFIG, and any other value uses
 * gvCommonChkoutPathConfiguration and DOC_CHECKOUT_PATH_CONFIG. Load queries the rows for
 * GenealogyID into oDs and binds its first table's default view to the grid. The two button
 * editors fill a row's path from a folder browser and its project from an order search, and row
 * validation stamps the key and default values. Save and Delete check the grid and then build SQL
 * text that oTools runs. The caller must set sPurpose, GenealogyID and iEnableCommonCheckout
 * before the form loads, because Load and Save read them.
 */
using System;
using System.Data;
using System.IO;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using Shared;
using System.Reflection;
using WMsg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Search;

namespace LevelManager
{
    /// <summary>
    ///  frmCommonChkoutPathConfiguration to provide a User Interface for configuring Common CheckOut path/s
    ///  frmCommonChkoutPathConfiguration changed to provide configuration for Common copy out path
    /// </summary>
    public partial class frmCommonChkoutPathConfiguration : Form
    {
        /// <summary>
        /// Genealogy key whose rows are shown. It goes into the load query, is stamped into each
        /// edited row's GENO_KEY, and is the key that INSERT statements write.
        /// </summary>
        public int GenealogyID;
        /// <summary>
        /// sPurpose variable to check purpose of form loading as part of Common Checkout path configuration/Common Copy out path configuration
        /// </summary>
        public string sPurpose = "";
        /// <summary>
        /// Last order picked through the project search: its number, its id (parsed, 0 if not
        /// numeric) and its description.
        /// </summary>
        private string sOrderNo = string.Empty;
        private int iProj = 0;
        private string sOrderName = string.Empty;
        /// <summary>
        /// Shared helper passed in by the caller. Every data read, SQL execution, error log and
        /// message box title goes through it.
        /// </summary>
        private Tools oTools = null;
        private string sPath = string.Empty;
        private string sErr = string.Empty;
        /// <summary>
        /// SQL buffer reused by Load, Delete and Save; each allocates its own array, and Delete and
        /// Save set it back to null in their finally blocks.
        /// </summary>
        private string[] sSql = null;
        private string[] sStatus = null;
        /// <summary>
        /// Statement list that Save builds before copying it into sSql.
        /// </summary>
        private ArrayList oArray;
        /// <summary>
        /// Loaded once in Load. Its first table is what the grid edits, through that table's
        /// DefaultView.
        /// </summary>
        private DataSet oDs = new DataSet();
        /// <summary>
        /// Scratch values that the Delete and Save loops overwrite for each row; TryParse leaves 0
        /// in the int fields when a cell is not numeric.
        /// </summary>
        private string sChkOutPath = string.Empty;
        private int iGenoKey = 0;
        private int iOrder_Id = 0;
        /// <summary>
        /// Value written into the enable-common-path column of DP_LEVEL_DOC when Save runs; set by
        /// the caller.
        /// </summary>
        public int iEnableCommonCheckout = 0;
        private int iOverridePath = 0;

        /// <summary>
        /// Constructor to take input arguments from Files and Folder  Organization form
        /// </summary>
        /// <param name="roTools"></param>
        public frmCommonChkoutPathConfiguration(ref Tools roTools)
        {
            // InitializeComponent must run before anything else so that the designer-created grids
            // and handlers exist; the tools reference is then kept for every later handler.
            try
            {
                InitializeComponent();
                oTools = roTools;
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmCommonChkoutPathConfiguration", this.Name, "LevelManager");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Button Event to browse and Find path to be configured 
        /// </summary>
        private void rpiBtnEdit_CheckoutPath_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // A path editor button click. The same repository item serves the path column of both
            // views, so sPurpose decides which view's editor and focused row are used.
            DataRow oDatarow = null;
            FolderBrowserDialog oFolderBrowser = new FolderBrowserDialog();
            try
            {
                if (sPurpose == "CopyOut")
                {
                    // The editor has two buttons. A Tag of 1 opens the folder browser and a Tag of
                    // 0 clears the cell.
                    if (Convert.ToSingle(e.Button.Tag) == 1)
                    {
                        // The editor is blanked first. The row's stored CHKOUT_PATH, read just
                        // below, is what puts the old value back if the dialog is cancelled.
                        if (oDatarow == null)
                            gridView1.ActiveEditor.Text = "";
                        oDatarow = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                        if (oDatarow == null)
                            return;
                        // Remember the current path so that a cancelled dialog can restore it; for
                        // example, a stored path with a cancelled dialog leaves the cell
                        // unchanged.
                        sPath = oDatarow["CHKOUT_PATH"].ToString();

                        // Any dialog result other than Cancel accepts SelectedPath as the new cell
                        // text.
                        if (oFolderBrowser.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                        {
                            gridView1.ActiveEditor.Text = oFolderBrowser.SelectedPath;
                            sPath = oFolderBrowser.SelectedPath;
                        }
                        else
                        {
                            if (gridView1.ActiveEditor.Text == string.Empty)
                            {
                                gridView1.ActiveEditor.Text = sPath;
                            }
                        }
                        // PostEditor writes the editor text into the bound data row, so Save reads
                        // the new path from the dataset.
                        gridView1.PostEditor();
                    }
                    else if (Convert.ToSingle(e.Button.Tag) == 0)
                        gridView1.ActiveEditor.Text = "";
                }
                else
                {
                    // Same browse, cancel and clear logic for the check-out view.
                    if (Convert.ToSingle(e.Button.Tag) == 1)
                    {
                        if (oDatarow == null)
                            gvCommonChkoutPathConfiguration.ActiveEditor.Text = "";
                        oDatarow = gvCommonChkoutPathConfiguration.GetDataRow(gvCommonChkoutPathConfiguration.FocusedRowHandle);
                        if (oDatarow == null)
                            return;
                        sPath = oDatarow["CHKOUT_PATH"].ToString();

                        if (oFolderBrowser.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
                        {
                            gvCommonChkoutPathConfiguration.ActiveEditor.Text = oFolderBrowser.SelectedPath;
                            sPath = oFolderBrowser.SelectedPath;
                        }
                        else
                        {
                            if (gvCommonChkoutPathConfiguration.ActiveEditor.Text == string.Empty)
                            {
                                gvCommonChkoutPathConfiguration.ActiveEditor.Text = sPath;
                            }
                        }
                        gvCommonChkoutPathConfiguration.PostEditor();
                    }
                    else if (Convert.ToSingle(e.Button.Tag) == 0)
                        gvCommonChkoutPathConfiguration.ActiveEditor.Text = "";
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "rpiBtnEdit_CheckoutPath_ButtonClick", this.Name, "LevelManager");
                }
                catch
                {
                }
            }
            finally
            {
               oDatarow = null;
            }
        }

        /// <summary>
        /// Load event of frmCommonChkoutPathConfiguration Form ,Initializing views and Queries
        /// </summary>
        private void frmCommonChkoutPathConfiguration_Load(object sender, EventArgs e)
        {
            // The data call takes an array of queries; only one is needed here.
            sSql = new string[1];
            try
            {
                if (sPurpose == "CopyOut")
                {
                    this.Text = "Common Copy out Path Configuration";
                    // COPYOUT_PATH is aliased to CHKOUT_PATH so that both modes share the column
                    // names used by the grid fields and all handlers. Only this query also returns
                    // ORDER_NO, which the copy-out view displays.
                    sSql[0] = "*,SELECT P.GENO_KEY, P.COPYOUT_PATH as CHKOUT_PATH,P.PROJECT_ID,ORDER_NO,P.IS_OVERRIDE_PATH ,OM.ORDER_DESCRIPTION FROM DOC_COPYOUT_PATH_CONFIG P LEFT OUTER JOIN ORDER_MASTER OM ON P.PROJECT_ID=OM.ORDER_ID where  P.GENO_KEY=" + GenealogyID??"";
                    // Switches the grid to the view for this mode and puts the new-item row at the
                    // top, which is how users add configuration rows.
                    gctrlCommonChkoutPathConfiguration.MainView = gridView1;
                    gridView1.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
                }
                else
                {
                    this.Text = "Common Check out Path Configuration";
                    sSql[0] = "*,SELECT CHK_PATH.GENO_KEY, CHK_PATH.CHKOUT_PATH,CHK_PATH.PROJECT_ID,CHK_PATH.IS_OVERRIDE_PATH ,OM.ORDER_DESCRIPTION FROM DOC_CHECKOUT_PATH_CONFIG CHK_PATH LEFT OUTER JOIN ORDER_MASTER OM ON CHK_PATH.PROJECT_ID=OM.ORDER_ID where  CHK_PATH.GENO_KEY=" + GenealogyID??"";
                    gctrlCommonChkoutPathConfiguration.MainView = gvCommonChkoutPathConfiguration;
                    gvCommonChkoutPathConfiguration.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
                }
                // A negative return means the read failed, and sErr holds the reason that is
                // thrown.
                if (oTools.GetData(oTools.Native, sSql, ref oDs, ref sErr) <0)
                    throw new Exception(sErr);
                // Marks the loaded rows as unchanged before binding.
                oDs.AcceptChanges();
                // Clearing the data source before assigning the view makes the grid rebind to the
                // fresh table.
                gctrlCommonChkoutPathConfiguration.DataSource = null;
                gctrlCommonChkoutPathConfiguration.DataSource = oDs.Tables[0].DefaultView;
                CWEIManager oCWEIManager = null;
                object oReferer = null;
                // Initialised with this module's name, the form's name and the form itself. A
                // result other than 1 is ignored, so loading continues either way.
                oCWEIManager = new CWEIManager(ref oTools);
                oReferer = this;

                string sErrMsg = string.Empty;
                if (oCWEIManager.Initialise(Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oReferer, ref sErrMsg) != 1)
                {
                }
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and then logged; an error in logging itself is
                // swallowed so it cannot mask the first error.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                   MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "frmCommonChkoutPathConfiguration_Load ", this.Name, " LevelManager");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// frmCommonChkoutPathConfiguration_FormClosed Event
        /// </summary>
        private void frmCommonChkoutPathConfiguration_FormClosed(object sender, FormClosedEventArgs e)
        {

            try
            {

            }
            catch
            {
            }
        }

        /// <summary>
        /// btnDelete event to delete the selected    CheckOut  paths
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the selected rows of the active view from the database and, only when that
            // succeeds, from the grid.
            DataRow oDatarow = null;
            string sProject = string.Empty;
            GridView oView = null;
            int iRowCount = 0;
            int iSelectedRowCount = 0;
            int iRes = -1;
            string sMsg = string.Empty;
            try
            {
                // Commits pending row changes in the dataset before selected rows are read.
                oDs.AcceptChanges();
                if (sPurpose == "CopyOut")
                {
                    // Copy-out mode: an empty grid and an empty selection each throw a message
                    // looked up by its id. The check-out branch below runs the same checks with
                    // its own ids.
                    iSelectedRowCount = gridView1.SelectedRowsCount;
                    iRowCount = gridView1.RowCount;
                    oView = (GridView)this.gctrlCommonChkoutPathConfiguration.FocusedView;

                    if (iRowCount <= 0)
                    {
                        sMsg = MsgManager.GetMessage("M_7635");
                        throw new Exception(sMsg);
                    }
                    if (oView.SelectedRowsCount <= 0)
                    {
                        sMsg = MsgManager.GetMessage("M_6698");
                        throw new Exception(sMsg);
                    }
                }
                else
                {
                    iSelectedRowCount = gvCommonChkoutPathConfiguration.SelectedRowsCount;
                    iRowCount = gvCommonChkoutPathConfiguration.RowCount;
                    oView = (GridView)this.gctrlCommonChkoutPathConfiguration.FocusedView;

                    if (iRowCount <= 0)
                    {
                        sMsg = MsgManager.GetMessage("M_7634");
                        throw new Exception(sMsg);
                    }
                    if (oView.SelectedRowsCount <= 0)
                    {
                        sMsg = MsgManager.GetMessage("M_6697");
                        throw new Exception(sMsg);
                    }
                }

                // Nothing is deleted unless the user answers Yes.
                if (MessageBox.Show(MsgManager.GetMessage("M_4"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;

                // Handles of the selected rows in the focused view; they index the same rows that
                // GetDataRow resolves below.
                int[] selectedRowHandles = ((this.gctrlCommonChkoutPathConfiguration.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetSelectedRows());

                if (oView.SelectedRowsCount > 0)
                {
                    // One DELETE per selected row, so both arrays are sized to the selection; for
                    // example, three selected rows give three statements and three status slots.
                    sSql = new string[selectedRowHandles.Length];
                    sStatus = new string[selectedRowHandles.Length];

                    if (sPurpose == "CopyOut")
                    {
                        for (int iCounter = 0; iCounter < selectedRowHandles.Length; iCounter++)
                        {
                            oDatarow = (this.gctrlCommonChkoutPathConfiguration.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(selectedRowHandles[iCounter]);
                            sProject = sProject + oDatarow["PROJECT_ID"].ToString() + ",";

                            int.TryParse(oDatarow["GENO_KEY"].ToString(), out iGenoKey);
                            sChkOutPath = oDatarow["CHKOUT_PATH"].ToString();
                            int.TryParse(oDatarow["PROJECT_ID"].ToString(), out iOrder_Id);
                            int.TryParse(oDatarow["IS_OVERRIDE_PATH"].ToString(), out iOverridePath);
                            // A stored row is matched on genealogy key, project id and exact path
                            // text; the path is passed through CompileSQL before it is embedded in
                            // the N'' literal.
                            sSql[iCounter] = "DELETE  FROM DOC_COPYOUT_PATH_CONFIG where GENO_KEY =" + iGenoKey + "  AND PROJECT_ID=" + iOrder_Id + " AND COPYOUT_PATH=N'" + oTools.CompileSQL(sChkOutPath) + "' ";
                        }
                    }
                    else
                    {
                        for (int iCounter = 0; iCounter < selectedRowHandles.Length; iCounter++)
                        {
                            oDatarow = (this.gctrlCommonChkoutPathConfiguration.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).GetDataRow(selectedRowHandles[iCounter]);
                            sProject = sProject + oDatarow["PROJECT_ID"].ToString() + ",";

                            int.TryParse(oDatarow["GENO_KEY"].ToString(), out iGenoKey);
                            sChkOutPath = oDatarow["CHKOUT_PATH"].ToString();
                            int.TryParse(oDatarow["PROJECT_ID"].ToString(), out iOrder_Id);
                            int.TryParse(oDatarow["IS_OVERRIDE_PATH"].ToString(), out iOverridePath);
                            sSql[iCounter] = "DELETE  FROM DOC_CHECKOUT_PATH_CONFIG where GENO_KEY =" + iGenoKey + "  AND PROJECT_ID=" + iOrder_Id + " AND CHKOUT_PATH=N'" + oTools.CompileSQL(sChkOutPath) + "' ";
                        }
                    }
                    // Drops the trailing comma of the project list, so "5,7," becomes "5,7".
                    if (sProject.Length > 0 && sProject.EndsWith(","))
                        sProject = sProject.Substring(0, sProject.Length - 1);
                    // A result of 1 means success. A result below 1 throws only if a message came
                    // back; otherwise the handler ends with the grid unchanged.
                    iRes = oTools.ExecuteSQL(oTools.Native, sSql, ref sStatus, ref sMsg);
                    if (iRes < 1)
                    {
                        if (sMsg.Length > 0)
                            throw new Exception(sMsg);
                    }
                    if (iRes == 1)
                    {
                        // Grid rows are removed only after the database delete reported success,
                        // so the grid and the table stay in step.
                        oView.DeleteSelectedRows();
                        MessageBox.Show(MsgManager.GetMessage("M_694"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception ex)
            {
                // A message already looked up by id is shown in preference to the raw exception
                // text.
                if (!(sMsg.Trim().Length > 0))
                    sMsg = ex.Message;

                MessageBox.Show(sMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnDelete_Click ", this.Name, " LevelManager");
                }
                catch
                {

                }
            }
            finally
            {
                // Clears the shared buffers so that the next Save or Delete starts fresh.
                sSql = null;
                sStatus = null; ;
            }
        }

        /// <summary>
        ///btnOkSave Event-To save configured ChkoutPath/s as .required
        /// </summary>
        private void btnOkSave_Click(object sender, EventArgs e)
        {
            // Validates every row of the active view and then writes the configuration in one
            // ExecuteSQL call; on success it shows a message for the mode and closes the form.
            DataTable oDtCheckOutPath = new DataTable();
            int nowCount = -1;

            StringBuilder sQry = new StringBuilder();
            DataRow[] foundDataRow = null;
            int iMultipleCopyOutPath = 0;
            try
            {
                // ToTable copies the rows of the bound DataView into a new table, which the checks
                // below work on.
                oDtCheckOutPath = ((DataView)this.gctrlCommonChkoutPathConfiguration.FocusedView.DataSource).ToTable();
                oDtCheckOutPath.AcceptChanges();
                oDs.AcceptChanges();
                if (sPurpose == "CopyOut")
                {
                    // An empty grid shows a mode-specific message and saves nothing.
                    if (oDtCheckOutPath == null || oDtCheckOutPath.Rows.Count <= 0)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_2946"), oTools.ApplicationName, MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                        return;
                    }

                    if ((oDtCheckOutPath != null) && (oDtCheckOutPath.Rows.Count > 0))
                    {
                        // Selects rows that have no project description, that is, rows not tied to
                        // a project. Two or more such rows stop the save, so only one project-free
                        // path can exist.
                        foundDataRow = oDtCheckOutPath.Select("(CHKOUT_PATH IS NOT NULL OR CHKOUT_PATH<>'') AND (ORDER_DESCRIPTION IS NULL OR ORDER_DESCRIPTION='') ");

                        if (foundDataRow.Length > 1)
                        {
                            sErr = MsgManager.GetMessage("M_6418");
                            throw new Exception(sErr);
                        }

                        // The checks run row by row, and the first failing row throws, so nothing
                        // is written unless every row passes.
                        for (int i = 0; i < oDtCheckOutPath.Rows.Count; i++)
                        {

                            int.TryParse(oDtCheckOutPath.Rows[i]["PROJECT_ID"].ToString(), out iMultipleCopyOutPath);
                            // The path is read from the dataset table at the same row index as the
                            // copied table.
                            sChkOutPath = oDs.Tables[0].Rows[i]["CHKOUT_PATH"].ToString();

                            // Each path must be non-blank, at most 255 characters (the editor's
                            // MaxLength) and an existing directory.
                            if (sChkOutPath == null || sChkOutPath.ToString().Trim() == string.Empty)
                            {
                                throw new Exception("Please specify copy out path.");
                            }

                            if (sChkOutPath.Length > 255)
                            {
                                throw new Exception("Copy Out path exceeds 255 characters.");
                            }

                            if (!(Directory.Exists(sChkOutPath)))
                            {
                                throw new Exception("Selected copy out path does not exist.");

                            }

                            // Counts rows carrying this project id; for example, two rows with
                            // PROJECT_ID 12 give two matches and raise the duplicate error.
                            foundDataRow = oDtCheckOutPath.Select("PROJECT_ID=" + iMultipleCopyOutPath + " AND PROJECT_ID  IS NOT NULL ");

                            if (foundDataRow.Length > 1)
                            {
                                sErr = " More than one copy out path specified for the same project.";
                                throw new Exception(sErr);

                            }
                        }
                    }
                    oArray = new ArrayList();

                    // Key taken from the first loaded row; the DP_LEVEL_DOC update below uses it
                    // in both its SET and its WHERE clause.
                    int.TryParse(oDs.Tables[0].Rows[0]["GENO_KEY"].ToString(), out iGenoKey);

                    // Copy-out saves replace rather than merge: every row for the genealogy is
                    // deleted, and the shown rows are inserted again.
                    sQry.Append("DELETE FROM DOC_COPYOUT_PATH_CONFIG   where GENO_KEY =" + GenealogyID);

                    for (int iIndex = 0; iIndex < oDtCheckOutPath.Rows.Count; iIndex++)
                    {
                        sChkOutPath = oDtCheckOutPath.Rows[iIndex]["CHKOUT_PATH"].ToString();
                        int.TryParse(oDtCheckOutPath.Rows[iIndex]["PROJECT_ID"].ToString(), out iOrder_Id);

                        // A missing or non-positive project id is stored as -2, the same "no
                        // project" value that the validate and clear handlers use.
                        if (!(iOrder_Id > 0))
                            iOrder_Id = -2;

                        int.TryParse(oDtCheckOutPath.Rows[iIndex]["IS_OVERRIDE_PATH"].ToString(), out iOverridePath);

                        // Only rows whose path is an existing directory produce an INSERT.
                        if (Directory.Exists(sChkOutPath))
                        {
                            sQry.Append(" INSERT INTO DOC_COPYOUT_PATH_CONFIG(GENO_KEY,COPYOUT_PATH,PROJECT_ID,IS_OVERRIDE_PATH)VALUES(" + GenealogyID + ",N'" + oTools.CompileSQL(sChkOutPath) + "'," + iOrder_Id + "," + iOverridePath + ")");
                            oArray.Capacity++;
                            // Appends this row's statement to the growing batch text and records
                            // the text so far in the list.
                            oArray.Add(sQry.ToString());
                        }
                    }
                    if (oArray.Count > 0)
                    {
                        // The flag update on DP_LEVEL_DOC is queued only if at least one path
                        // statement was queued.
                        sQry.Append("UPDATE DP_LEVEL_DOC SET  ENABLE_COMMN_COPYOUT_PATH = " + iEnableCommonCheckout + ",IS_MODIFIED =" + iGenoKey + " WHERE GENO_KEY =" + iGenoKey + "  ");

                        oArray.Capacity++;
                        oArray.Add(sQry.ToString());
                    }
                }
                else
                {
                    // Check-out mode runs the same validation as copy-out, with its own message
                    // ids and texts.
                    if (oDtCheckOutPath == null || oDtCheckOutPath.Rows.Count <= 0)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_2944"), oTools.ApplicationName, MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                        return;
                    }

                    if ((oDtCheckOutPath != null) && (oDtCheckOutPath.Rows.Count > 0))
                    {
                        foundDataRow = oDtCheckOutPath.Select("(CHKOUT_PATH IS NOT NULL OR CHKOUT_PATH<>'') AND (ORDER_DESCRIPTION IS NULL OR ORDER_DESCRIPTION='') ");

                        if (foundDataRow.Length > 1)
                        {
                            sErr = MsgManager.GetMessage("M_6417");
                            throw new Exception(sErr);
                        }

                        for (int i = 0; i < oDtCheckOutPath.Rows.Count; i++)
                        {

                            int.TryParse(oDtCheckOutPath.Rows[i]["PROJECT_ID"].ToString(), out iMultipleCopyOutPath);
                            sChkOutPath = oDs.Tables[0].Rows[i]["CHKOUT_PATH"].ToString();

                            if (sChkOutPath == null || sChkOutPath.ToString().Trim() == string.Empty)
                            {
                                throw new Exception("Please specify check out path.");
                            }

                            if (sChkOutPath.Length > 255)
                            {
                                throw new Exception("Check Out path exceeds 255 characters.");
                            }

                            if (!(Directory.Exists(sChkOutPath)))
                            {
                                throw new Exception("Selected check out path does not exist.");

                            }

                            foundDataRow = oDtCheckOutPath.Select("PROJECT_ID=" + iMultipleCopyOutPath + " AND PROJECT_ID  IS NOT NULL ");

                            if (foundDataRow.Length > 1)
                            {
                                sErr = " More than one check out path specified for the same project.";
                                throw new Exception(sErr);

                            }
                        }
                    }
                    // Check-out mode walks the dataset table rather than the copied one, and it
                    // writes each row as an update-or-insert keyed on genealogy key and project id
                    // instead of deleting first.
                    oArray = new ArrayList();

                    for (int iIndex = 0; iIndex < oDs.Tables[0].Rows.Count; iIndex++)
                    {
                        // The row's GENO_KEY was stamped with GenealogyID by the click and
                        // validate handlers.
                        int.TryParse(oDs.Tables[0].Rows[iIndex]["GENO_KEY"].ToString(), out iGenoKey);
                        sChkOutPath = oDs.Tables[0].Rows[iIndex]["CHKOUT_PATH"].ToString();
                        int.TryParse(oDs.Tables[0].Rows[iIndex]["PROJECT_ID"].ToString(), out iOrder_Id);

                        if (!(iOrder_Id > 0))
                            iOrder_Id = -2;

                        int.TryParse(oDs.Tables[0].Rows[iIndex]["IS_OVERRIDE_PATH"].ToString(), out iOverridePath);

                        if (Directory.Exists(sChkOutPath))
                        {
                            // If a row already exists for this key and project, its path and
                            // override flag are updated; otherwise a new row is inserted under
                            // GenealogyID.
                            sQry.Append("IF EXISTS(SELECT * FROM DOC_CHECKOUT_PATH_CONFIG CHK_PATH  where GENO_KEY =" + iGenoKey + " and PROJECT_ID=" + iOrder_Id + " ) ");
                            sQry.Append("UPDATE DOC_CHECKOUT_PATH_CONFIG SET   CHKOUT_PATH=N'" + oTools.CompileSQL(sChkOutPath) + "' , IS_OVERRIDE_PATH=" + iOverridePath + "   WHERE GENO_KEY =" + iGenoKey + "  AND  PROJECT_ID=" + iOrder_Id + " ");
                            sQry.Append("ELSE");
                            sQry.Append(" INSERT INTO DOC_CHECKOUT_PATH_CONFIG(GENO_KEY,CHKOUT_PATH,PROJECT_ID,IS_OVERRIDE_PATH)VALUES(" + GenealogyID + ",N'" + oTools.CompileSQL(sChkOutPath) + "'," + iOrder_Id + "," + iOverridePath + ")");
                            oArray.Capacity++;
                            oArray.Add(sQry.ToString());
                        }
                    }
                    if (oArray.Count > 0)
                    {
                        // Same flag update as in copy-out mode, but on the check-out enable
                        // column.
                        sQry.Append("UPDATE DP_LEVEL_DOC SET  ENABLE_COMMN_CHKOUT_PATH= " + iEnableCommonCheckout + ",IS_MODIFIED =" + iGenoKey + " WHERE GENO_KEY =" + iGenoKey + "  ");
                        oArray.Capacity++;
                        oArray.Add(sQry.ToString());
                    }
                }

                // Copies the queued statements into the array form that ExecuteSQL takes, with one
                // status slot for each.
                if (oArray.Count > 0)
                {
                    sSql = new string[oArray.Count];
                    sStatus = new string[oArray.Count];

                    oArray.CopyTo(sSql);
                }

                // A result of 1 shows the success message for the mode and closes the form. A
                // result below 1 with a message throws it, so the user sees it and the form stays
                // open.
                nowCount = oTools.ExecuteSQL(oTools.Native, sSql, ref sStatus, ref sErr);
                if (nowCount == 1)
                {
                    if (sPurpose == "CopyOut")
                        MessageBox.Show(MsgManager.GetMessage("M_613"), oTools.ApplicationName, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    else
                        MessageBox.Show(MsgManager.GetMessage("M_544"), oTools.ApplicationName, MessageBoxButtons.OK,
                             MessageBoxIcon.Asterisk);
                    this.Close();
                }
                if (nowCount < 1)
                {
                    if (sErr.Length > 0)
                        throw new Exception(sErr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                           MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOkSave_Click ", this.Name, " LevelManager");
                }
                catch
                {

                }
            }
            finally
            {
                sSql = null;
                foundDataRow = null;
                sQry = null;
                sStatus = null;
                oDtCheckOutPath = null;
            }
        }

        /// <summary>
        /// btnCancel_Click Event to cancel Users Logged modifications
        /// </summary>      
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel and it is the form's CancelButton, so Esc also
            // lands here; grid edits that were not saved are simply dropped.
            try
            {
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnCancel_Click ", this.Name, " LevelManager");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// A project editor button click. A Tag of 1 opens the order search and copies the first
        /// returned order into the focused row; a Tag of 0 clears the row's project.
        /// </summary>
        private void rpiBtnEdit_Project_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DataSet oDsXtraSearch = null;
            sErr = string.Empty;
            int nowCount = 0;            
            DataRow oDataRow = null;
            try
            {
                if (sPurpose == "CopyOut")
                {
                    oDataRow = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                    // Without a focused data row, for example on an empty new-item row, the editor
                    // is cleared and nothing else happens.
                    if (oDataRow == null)
                    {
                        gridView1.ActiveEditor.Text = "";
                        return;
                    }
                    if (Convert.ToSingle(e.Button.Tag) == 1)
                    {
                        CommomSearch objCommonSearch = new CommomSearch(ref oTools);
                        nowCount = objCommonSearch.Get_Order(ref oDsXtraSearch, false, ref sErr, "", false);
                        // The search must return exactly 1; any other result shows the search's
                        // error text and leaves the row as it was.
                        if (nowCount != 1)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }


                        if ((oDsXtraSearch != null) && (oDsXtraSearch.Tables.Count > 0) && (oDsXtraSearch.Tables[0].Rows.Count > 0))
                        {
                            // Copy-out mode shows the order number in this cell, because that
                            // column is bound to ORDER_NO.
                            gridView1.ActiveEditor.Text = oDsXtraSearch.Tables[0].Rows[0]["ORDER_NO"].ToString();
                            sOrderNo = oDsXtraSearch.Tables[0].Rows[0]["ORDER_NO"].ToString();
                            int.TryParse(oDsXtraSearch.Tables[0].Rows[0]["ORDER_ID"].ToString(), out iProj);
                            sOrderName = oDsXtraSearch.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
                            if (oDataRow != null)
                            {
                                // The id is written straight into the row so that the hidden
                                // PROJECT_ID travels with the visible text into Save and Delete.
                                oDataRow["PROJECT_ID"] = oDsXtraSearch.Tables[0].Rows[0]["ORDER_ID"].ToString();
                                oDataRow["ORDER_NO"] = oDsXtraSearch.Tables[0].Rows[0]["ORDER_NO"].ToString();
                                oDataRow["ORDER_DESCRIPTION"] = oDsXtraSearch.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
                                gridView1.PostEditor();
                            }
                        }
                    }
                    else if (Convert.ToSingle(e.Button.Tag) == 0)
                    {
                        gridView1.ActiveEditor.Text = null;
                        // -2 marks "no project"; Save treats it like any non-positive id and
                        // stores -2.
                        oDataRow["PROJECT_ID"] = -2;
                        oDataRow["ORDER_NO"] = DBNull.Value;
                        oDataRow["ORDER_DESCRIPTION"] = DBNull.Value;
                        gridView1.PostEditor();
                    }
                }
                else
                {
                    oDataRow = gvCommonChkoutPathConfiguration.GetDataRow(gvCommonChkoutPathConfiguration.FocusedRowHandle);
                    if (oDataRow == null)
                    {
                        gvCommonChkoutPathConfiguration.ActiveEditor.Text = "";
                        return;
                    }
                    if (Convert.ToSingle(e.Button.Tag) == 1)
                    {
                        CommomSearch objCommonSearch = new CommomSearch(ref oTools);
                        nowCount = objCommonSearch.Get_Order(ref oDsXtraSearch, false, ref sErr, "", false);
                        if (nowCount != 1)
                        {
                            MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }


                        if ((oDsXtraSearch != null) && (oDsXtraSearch.Tables.Count > 0) && (oDsXtraSearch.Tables[0].Rows.Count > 0))
                        {
                            // Check-out mode shows the description, because its project column is
                            // bound to ORDER_DESCRIPTION.
                            gvCommonChkoutPathConfiguration.ActiveEditor.Text = oDsXtraSearch.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
                            sOrderNo = oDsXtraSearch.Tables[0].Rows[0]["ORDER_NO"].ToString();
                            int.TryParse(oDsXtraSearch.Tables[0].Rows[0]["ORDER_ID"].ToString(), out iProj);
                            sOrderName = oDsXtraSearch.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
                            if (oDataRow != null)
                            {
                                oDataRow["PROJECT_ID"] = oDsXtraSearch.Tables[0].Rows[0]["ORDER_ID"].ToString();
                                oDataRow["ORDER_DESCRIPTION"] = oDsXtraSearch.Tables[0].Rows[0]["ORDER_DESCRIPTION"].ToString();
                                gvCommonChkoutPathConfiguration.PostEditor();
                            }
                        }
                    }
                    else if (Convert.ToSingle(e.Button.Tag) == 0)
                    {
                        gvCommonChkoutPathConfiguration.ActiveEditor.Text = null;
                        oDataRow["PROJECT_ID"] = -2;
                        oDataRow["ORDER_DESCRIPTION"] = DBNull.Value;
                        gvCommonChkoutPathConfiguration.PostEditor();
                    }
                }


            }

            catch (Exception ex)
            {
                sErr = ex.Message;

                MessageBox.Show(sErr, oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "rpiBtnEdit_Project_ButtonClick", this.Name, "LevelManager");
                }
                catch
                {
                }
            }
            finally
            {
                oDsXtraSearch = null;
                oDataRow = null;
            }
        }

        /// <summary>
        /// Clicking a row stamps it with the current genealogy key. AcceptChanges then marks the
        /// row unchanged, so Save builds its SQL from the current values and not from row states.
        /// </summary>
        private void gvCommonChkoutPathConfiguration_Click(object sender, EventArgs e)
        {
            DataRow oDataRow = null;
            string sEntered = string.Empty;
            int result = 0;
            try
            {
                oDataRow = gvCommonChkoutPathConfiguration.GetDataRow(gvCommonChkoutPathConfiguration.FocusedRowHandle);
                if (oDataRow == null)
                    return;
                oDataRow["GENO_KEY"] = GenealogyID;
                oDs.AcceptChanges();
                gvCommonChkoutPathConfiguration.PostEditor();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "gvCommonChkoutPathConfiguration_Click", this.Name, "LevelManager");
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// Runs when the user leaves an edited row. It stamps GENO_KEY, turns an empty PROJECT_ID
        /// into -2, and forces a non-numeric override flag to 0.
        /// </summary>
        private void gvCommonChkoutPathConfiguration_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            try
            {
                int CurrentRow = gvCommonChkoutPathConfiguration.FocusedRowHandle;
                DataRow oDataRow = null;
                string sChkOutPath = string.Empty;
                int iOverrideVal = 0;
                oDataRow = gvCommonChkoutPathConfiguration.GetDataRow(CurrentRow);
                if (oDataRow != null)
                    oDataRow["GENO_KEY"] = GenealogyID;
                // Catches both DBNull and blank text; for example, a new row with no project
                // chosen gets -2.
                if (oDataRow["PROJECT_ID"] == System.DBNull.Value || oDataRow["PROJECT_ID"].ToString().Trim().Length == 0)
                {
                    oDataRow["PROJECT_ID"] = -2;
                }
                // A DBNull flag gives "", TryParse fails, iOverridePath is 0, and the cell is set
                // to 0, the checkbox's unchecked value.
                if (!int.TryParse(oDataRow["IS_OVERRIDE_PATH"].ToString(), out iOverridePath ))
                {
                    if(iOverridePath == 0)
                    oDataRow["IS_OVERRIDE_PATH"] = 0;
                    rpiIsOverride.ValueUnchecked = 0;                   
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "gvCommonChkoutPathConfiguration_ValidateRow", this.Name, "LevelManager");
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// NoAction suppresses the grid's own invalid-row prompt, so this grid reports errors only
        /// through the handlers' message boxes.
        /// </summary>
        private void gvCommonChkoutPathConfiguration_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            try
            {
                e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void frmCommonChkoutPathConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Copy-out counterpart of the check-out row click: it stamps the genealogy key and commits
        /// the dataset.
        /// </summary>
        private void gridView1_Click(object sender, EventArgs e)
        {
            DataRow oDataRow = null;
            string sChkOutPath = string.Empty;
            try
            {
                oDataRow = gridView1.GetDataRow(gridView1.FocusedRowHandle);
                if (oDataRow == null)
                    return;
                oDataRow["GENO_KEY"] = GenealogyID;
                oDs.AcceptChanges();
                gridView1.PostEditor();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "gridView1_Click", this.Name, "LevelManager");
                }
                catch
                {

                    ;
                }
            }
        }

        /// <summary>
        /// Copy-out counterpart of the check-out row validation, with the same defaults: PROJECT_ID
        /// -2 when empty and an override flag of 0 when not numeric.
        /// </summary>
        private void gridView1_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {
            try
            {
                int CurrentRow = gridView1.FocusedRowHandle;
                DataRow oDataRow = null;
                string sChkOutPath = string.Empty;
                oDataRow = gridView1.GetDataRow(CurrentRow);
                if (oDataRow != null)
                    oDataRow["GENO_KEY"] = GenealogyID;
                if (oDataRow["PROJECT_ID"] == System.DBNull.Value || oDataRow["PROJECT_ID"].ToString().Trim().Length == 0)
                {
                    oDataRow["PROJECT_ID"] = -2;
                }
                if (!int.TryParse(oDataRow["IS_OVERRIDE_PATH"].ToString(), out iOverridePath))
                {
                    if (iOverridePath == 0)
                        oDataRow["IS_OVERRIDE_PATH"] = 0;
                    rpiIsOverride.ValueUnchecked = 0;
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "gvCommonChkoutPathConfiguration_ValidateRow", this.Name, "LevelManager");
                }
                catch
                {
                    ;
                }
            }
        }

        /// <summary>
        /// Suppresses the grid's default invalid-row handling for the copy-out view as well.
        /// </summary>
        private void gridView1_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e)
        {
            try
            {
                e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }


    }
}
