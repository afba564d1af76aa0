/*
 * Lets a user view and edit the resource pool of a document: the users and user groups linked to a
 * level (by genealogy key) or to one document object, each with a duration and a user type. The
 * caller fills the public fields before showing the form. On Load, HandleLoad sets up permissions
 * and header text, then queries the user pool into the tree list and the group pool into the grid,
 * adding an in-memory ROW_STATUS column to each. The select buttons replace those data sets
 * through a search dialog. OK turns every row of both pools into a stored-procedure call and runs
 * them as one batch through the shared Tools instance, but only for level pools.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using Shared;
using Utilities;
using WMsg;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace LevelManager
{
    public partial class frmDefaultPropertiesResourcePool : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the caller before the form is shown and read during Load and Save, without any
        /// check. IsAdminUser decides whether a level pool can be edited, and ApplyToAll is the
        /// starting state of the apply-default checkbox.
        /// </summary>
        public bool IsAdminUser;
        public bool ApplyToAll;
        /// <summary>
        /// Passed to LevelTools.IsObjectLevel to choose between level and object tables. In the
        /// object case it is also the IDOC_ID filter of the user-pool query.
        /// </summary>
        public object ObjectID;
        /// <summary>
        /// Used as GENO_KEY in the level queries and as the first argument of every saved procedure
        /// call.
        /// </summary>
        public int GenealogyID;
        /// <summary>
        /// Only Document is handled. Any other value makes both loaders throw, and they catch the
        /// exception themselves, so the pools stay empty.
        /// </summary>
        public Enumerators.Objects eObject;
        /// <summary>
        /// Appended in quotes to the apply-default checkbox text. Passed with quotes doubled to the
        /// _DEFAULT procedures when that box is checked.
        /// </summary>
        public string LevelCode;
        /// <summary>
        /// ObjectName and Genealogy are only shown, in the two read-only text boxes.
        /// </summary>
        public string ObjectName;
        public string Genealogy;
        /// <summary>
        /// Shared helper taken from the constructor. It is used for data access, status-bar
        /// messages, error logging and message-box captions.
        /// </summary>
        Tools oTools;
        /// <summary>
        /// The current user pool, bound to the tree list. SelectUser may replace it through a
        /// by-ref search call, and SaveChanges reads every row of its first table.
        /// </summary>
        private DataSet oDsResourcePool;
        private DataSet oDsResourcePoolOriginal;
        /// <summary>
        /// The current group pool, bound to the grid. SelectUserGroup may replace it by ref, and
        /// SaveChanges reads every row of it.
        /// </summary>
        private DataSet oDsUserGrpPool;
        private DataSet oDsUserGroupPoolOriginal;
        private System.Windows.Forms.ToolTip ttipMsg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnSelectResource;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraTreeList.TreeList xtlResourcePool;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLoginName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDuration;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtGenealogy;
        private System.Windows.Forms.TextBox txtObject;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkApplyDefault;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSelectUserGroup;
        private DevExpress.XtraGrid.GridControl gcUserGroups;
        private DevExpress.XtraGrid.Views.Grid.GridView gvUserGroup;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroupName;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroupDuration;
        private RepositoryItemSpinEdit repUserDuration;
        private RepositoryItemSpinEdit repUserGroupDuration;
        private DevExpress.Utils.ToolTipController toolTipController;
        private System.Windows.Forms.CheckBox chkWorkflowResources;
        private DevExpress.XtraTreeList.Columns.TreeListColumn tlcUserType;
        private RepositoryItemImageComboBox rpiUserType;
        private DevExpress.XtraGrid.Columns.GridColumn gcUserType;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiUserGrpType;

        /// <summary>
        /// InitializeComponent must run first, so the controls exist before Load fires. The ref
        /// parameter is only used to copy the Tools reference.
        /// </summary>
        public frmDefaultPropertiesResourcePool(ref Tools roTools)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            oTools = roTools;
        }

        #region Event Handlers

        /// <summary>
        /// Loads defaults and both pools, sets whether the workflow checkbox is enabled, then
        /// initialises CWEIManager. Any exception is logged and swallowed, so the form still opens,
        /// possibly with empty pools.
        /// </summary>
        private void frmDefaultPropertiesResourcePool_Load(object sender, System.EventArgs e)
        {
            try
            {
                HandleLoad();
                // The checkbox is disabled only when the tree has no nodes and the group grid
                // either has no data source or yields no rows. ToTable copies the view with its
                // row filter applied, so filtered-out rows do not count. Example: 0 users and 2
                // visible groups leave it enabled.
                if (xtlResourcePool.Nodes.Count < 1 && (gcUserGroups.DataSource == null || ((DataView)gcUserGroups.DataSource).ToTable().Rows.Count < 1))
                    chkWorkflowResources.Enabled = false;
                else
                    chkWorkflowResources.Enabled = true;
                // Initialise gets the executing module's file name, this form's Name and the form
                // itself as referer. It runs after the data load, so it sees the controls already
                // filled.
                Shared.CWEIManager oCWEIManager = null;
                object oReferer = null;
                oCWEIManager = new Shared.CWEIManager(ref this.oTools);
                oReferer = this;
                string sErrMsg = string.Empty;
                oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oReferer, ref sErrMsg);
            }
            catch (Exception ex)
            {
                // Logging has its own try, so a failing logger cannot make the handler throw.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// Shows a status message and a wait cursor, saves, then closes the form. SaveChanges
        /// catches and reports its own exceptions, so Close runs whether or not the save went
        /// through. The catch here only sees exceptions raised outside that method.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                oTools.Msg("Saving your changes...");
                Cursor.Current = Cursors.WaitCursor;
                SaveChanges();
                this.Close();
                return;
            }
            catch (Exception oException)
            {
                try { oTools.ErrorLog(oException.ToString(), oException.Message, "", this.Name, "LevelManager"); }
                catch { }
                System.Windows.Forms.MessageBox.Show(oException.Message, oTools.Native, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            finally
            {
                // The finally block clears the status text and restores the cursor on every path,
                // including after Close.
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
        }

        private void btnSelectResource_Click(object sender, System.EventArgs e)
        {
            SelectUser();
        }

        private void btnSelectUserGroup_Click(object sender, System.EventArgs e)
        {
            SelectUserGroup();
        }

        /// <summary>
        /// Opens the group search with the current group data set passed by ref. Any result other
        /// than 1 is treated as failure, and the search's error text becomes the exception message.
        /// The grid is rebound only when the returned set has at least one row.
        /// </summary>
        private void SelectUserGroup()
        {
            string lsErrMsg = string.Empty;
            try
            {
                Search.CommomSearch oCurSearch = new Search.CommomSearch(ref this.oTools);
                if (oCurSearch.Get_SelectGroups(ref this.oDsUserGrpPool, ref lsErrMsg) != 1)
                    throw new Exception(lsErrMsg);
                if (this.oDsUserGrpPool != null && this.oDsUserGrpPool.Tables.Count > 0 && this.oDsUserGrpPool.Tables[0].Rows.Count > 0)
                {
                    // Check for null values and set the default duration
                    for (int i = 0; i < oDsUserGrpPool.Tables[0].Rows.Count; i++)
                    {
                        // Fills in blanks returned by the search. A DBNull or empty DURATION
                        // becomes 0 and a blank USER_TYPE becomes 2. Example: a row with DURATION
                        // null and USER_TYPE "" ends up with 0 and 2.
                        if (oDsUserGrpPool.Tables[0].Rows[i]["DURATION"] == System.DBNull.Value || oDsUserGrpPool.Tables[0].Rows[i]["DURATION"].ToString().Equals(string.Empty))
                        {
                            oDsUserGrpPool.Tables[0].Rows[i]["DURATION"] = 0;
                        }
                        if (oDsUserGrpPool.Tables[0].Rows[i]["USER_TYPE"] == System.DBNull.Value || oDsUserGrpPool.Tables[0].Rows[i]["USER_TYPE"].ToString().Equals(string.Empty))
                        {
                            oDsUserGrpPool.Tables[0].Rows[i]["USER_TYPE"] = 2;
                        }
                    }
                    // AcceptChanges makes the filled-in defaults the rows' original values rather
                    // than pending edits.
                    oDsUserGrpPool.Tables[0].AcceptChanges();
                    // The view hides rows marked 'D'. SaveChanges walks the table's Rows, not this
                    // view, so hidden 'D' rows still produce delete calls.
                    oDsUserGrpPool.Tables[0].DefaultView.RowFilter = "ROW_STATUS <> 'D'";
                    oDsUserGrpPool.AcceptChanges();
                    // Keying on GROUP_CODE makes the table reject two rows with the same code.
                    // Setting the key when duplicates already exist throws, and the catch below
                    // shows that error.
                    oDsUserGrpPool.Tables[0].PrimaryKey = new DataColumn[] { oDsUserGrpPool.Tables[0].Columns["GROUP_CODE"] };
                    gcUserGroups.DataSource = oDsUserGrpPool.Tables[0].DefaultView;
                    this.gcUserGroups.Refresh();

                    // The same enable rule as in Load, checked again because the group grid has
                    // just changed.
                    if (xtlResourcePool.Nodes.Count < 1 && (gcUserGroups.DataSource == null || ((DataView)gcUserGroups.DataSource).ToTable().Rows.Count < 1))
                        chkWorkflowResources.Enabled = false;
                    else
                        chkWorkflowResources.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "LevelManager"); }
                catch { }
                System.Windows.Forms.MessageBox.Show(exc.Message, oTools.Native, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The button also carries DialogResult.Cancel and is the form's CancelButton. Any
        /// exception from Close is ignored.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        #endregion

        #region Custom Methods

        /// <summary>
        /// The order matters. ShowDefaults sets permissions and header text before data arrives.
        /// The group pool loads after the user pool, so when both have rows, the workflow checkbox
        /// ends up showing the group pool's FLTR_WF_RES.
        /// </summary>
        private void HandleLoad()
        {
            this.ShowDefaults();
            this.ShowResourcePool();
            this.ShowUserGroupPool();
        }

        /// <summary>
        /// Applies permissions and header text. Any exception here is ignored without logging.
        /// </summary>
        private void ShowDefaults()
        {
            try
            {

                // Permissions apply only to level pools. For object-level pools the buttons and
                // editors keep the settings they have in InitializeComponent.
                if (!LevelTools.IsObjectLevel(ObjectID))
                {
                    btnOk.Enabled = IsAdminUser;
                    btnSelectResource.Enabled = IsAdminUser;
                    if (!IsAdminUser)
                    {
                        // For a non-admin, both duration spin editors are disabled and both
                        // duration columns are made read-only and unfocusable. Clearing ColumnEdit
                        // makes the cells show the plain value with no spin editor.
                        repUserDuration.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                        repUserGroupDuration.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
                        gcGroupDuration.OptionsColumn.AllowEdit = false;
                        gcGroupDuration.OptionsColumn.AllowFocus = false;
                        gcGroupDuration.OptionsColumn.ReadOnly = true;
                        gcGroupDuration.ColumnEdit = null;
                        tlcDuration.OptionsColumn.AllowEdit = false;
                        tlcDuration.OptionsColumn.AllowFocus = false;
                        tlcDuration.OptionsColumn.ReadOnly = true;
                        tlcDuration.ColumnEdit = null;
                    }
                }
                txtGenealogy.Text = Genealogy;
                txtObject.Text = ObjectName;
                // The apply-default option is shown only for level pools. For object pools it
                // stays hidden, and SaveChanges writes nothing anyway.
                chkApplyDefault.Visible = !LevelTools.IsObjectLevel(ObjectID);
                // Appends the level code in single quotes to the text from resources. Example:
                // level code ABC adds " 'ABC'". Load runs once per form, so it is appended once.
                chkApplyDefault.Text = chkApplyDefault.Text.ToString() + " '" + LevelCode + "'";
                chkApplyDefault.Checked = ApplyToAll;
            }
            catch { }
        }

        /// <summary>
        /// Builds one query for the user pool. Level pools are filtered by GENO_KEY = GenealogyID
        /// and object pools by IDOC_ID = ObjectID. Every failure, including a non-document object,
        /// ends in the empty catch below, which leaves the tree unbound.
        /// </summary>
        private void ShowResourcePool()
        {
            try
            {
                oDsResourcePool = new DataSet();
                string[] strSelectCmds = new string[1];
                string lsErrMsg = string.Empty;
                if (eObject == Shared.Enumerators.Objects.Document)
                {
                    if (!LevelTools.IsObjectLevel(ObjectID))
                    {
                        strSelectCmds[0] = "*, SELECT DP_LEVEL_DOC_RESOURCE_POOL.LOGIN_NAME,  USER_MSTR.USER_NAME, DP_LEVEL_DOC_RESOURCE_POOL.DURATION,  DP_LEVEL_DOC_RESOURCE_POOL.FLTR_WF_RES, DP_LEVEL_DOC_RESOURCE_POOL.USER_TYPE " +
                            " FROM DP_LEVEL_DOC_RESOURCE_POOL INNER JOIN " +
                            " USER_MSTR ON DP_LEVEL_DOC_RESOURCE_POOL.LOGIN_NAME = USER_MSTR.LOGIN_NAME " +
                            " WHERE DP_LEVEL_DOC_RESOURCE_POOL.GENO_KEY = " + GenealogyID;
                    }
                    else
                    {
                        strSelectCmds[0] = "*, SELECT DP_OBJECT_DOC_RESOURCE_POOL.LOGIN_NAME,  USER_MSTR.USER_NAME, DP_OBJECT_DOC_RESOURCE_POOL.DURATION,  DP_OBJECT_DOC_RESOURCE_POOL.FLTR_WF_RES, DP_OBJECT_DOC_RESOURCE_POOL.USER_TYPE " +
                            " FROM DP_OBJECT_DOC_RESOURCE_POOL INNER JOIN " +
                            " USER_MSTR ON DP_OBJECT_DOC_RESOURCE_POOL.LOGIN_NAME = USER_MSTR.LOGIN_NAME " +
                            " WHERE DP_OBJECT_DOC_RESOURCE_POOL.IDOC_ID = " + ObjectID;
                    }
                }
                else
                {
                    throw new Exception("This is implemented only for documents.");
                }

                // A GetData result below 1 counts as failure and carries its error text.
                if (oTools.GetData(oTools.Native, strSelectCmds, ref oDsResourcePool, ref lsErrMsg) < 1)
                    throw new Exception(lsErrMsg);
                if (oDsResourcePool == null || oDsResourcePool.Tables.Count == 0)
                    throw new Exception("Failed to read resource pool");
                // ROW_STATUS exists only in memory, and every loaded row starts as "O".
                // AcceptChanges keeps these marks from counting as pending edits. SaveChanges
                // treats any status other than "D" as an update, so on OK each loaded row is sent
                // again as an update.
                oDsResourcePool.Tables[0].Columns.Add("ROW_STATUS");
                foreach (DataRow oDR in oDsResourcePool.Tables[0].Rows)
                    oDR["ROW_STATUS"] = "O";
                oDsResourcePool.AcceptChanges();
                xtlResourcePool.KeyFieldName = "LOGIN_NAMe";
                xtlResourcePool.DataSource = oDsResourcePool.Tables[0].DefaultView;
                oDsResourcePoolOriginal = oDsResourcePool.Copy();
                // Only the first row's FLTR_WF_RES is read. "1" after trimming checks the box, and
                // any other value clears it. With no rows, the checkbox keeps its state.
                if (oDsResourcePool.Tables[0].Rows.Count > 0)
                    chkWorkflowResources.Checked = oDsResourcePool.Tables[0].Rows[0]["FLTR_WF_RES"].ToString().Trim().Equals("1") ? true : false;
            }
            catch { }
        }
        /// <summary>
        /// Loads the group pool the same way as the user pool, with a query built only for level
        /// pools keyed on GENO_KEY. Unlike the user-pool loader, it logs its errors instead of
        /// dropping them silently.
        /// </summary>
        private void ShowUserGroupPool()
        {
            try
            {
                oDsUserGrpPool = new DataSet();
                string[] strSelectCmds = new string[1];
                string lsErrMsg = string.Empty;
                if (eObject == Shared.Enumerators.Objects.Document)
                {
                    if (!LevelTools.IsObjectLevel(ObjectID))
                    {
                        strSelectCmds[0] = "*, SELECT  USER_GROUP_MSTR.GROUP_DESC,DP_LEVEL_DOC_GRP_RESOURCE_POOL.DURATION,  DP_LEVEL_DOC_GRP_RESOURCE_POOL.GROUP_CODE,  DP_LEVEL_DOC_GRP_RESOURCE_POOL.FLTR_WF_RES, DP_LEVEL_DOC_GRP_RESOURCE_POOL.USER_TYPE " +
                            " FROM DP_LEVEL_DOC_GRP_RESOURCE_POOL INNER JOIN USER_GROUP_MSTR  " +
                            " ON DP_LEVEL_DOC_GRP_RESOURCE_POOL.GROUP_CODE = USER_GROUP_MSTR.GROUP_CODE" +
                            " WHERE DP_LEVEL_DOC_GRP_RESOURCE_POOL.GENO_KEY = " + GenealogyID;
                    }
                }
                else
                {
                    throw new Exception("This is implemented only for\u00A0documents.");
                }

                // Failure from GetData or an empty result set is raised as an exception, which the
                // catch below logs.
                if (oTools.GetData(oTools.Native, strSelectCmds, ref oDsUserGrpPool, ref lsErrMsg) < 1)
                    throw new Exception(lsErrMsg);
                if (oDsUserGrpPool == null || oDsUserGrpPool.Tables.Count == 0)
                    throw new Exception("Unable to read user group pool details.");
                // Same "O" marking and AcceptChanges as the user pool, so saving treats loaded
                // groups as updates.
                oDsUserGrpPool.Tables[0].Columns.Add("ROW_STATUS");
                foreach (DataRow oDR in oDsUserGrpPool.Tables[0].Rows)
                    oDR["ROW_STATUS"] = "O";
                oDsUserGrpPool.AcceptChanges();
                gcUserGroups.DataSource = oDsUserGrpPool.Tables[0].DefaultView;
                oDsUserGroupPoolOriginal = oDsUserGrpPool.Copy();
                // Runs after the user pool, so a non-empty group pool overrides the checkbox value
                // the user pool set.
                if (oDsUserGrpPool.Tables[0].Rows.Count > 0)
                    chkWorkflowResources.Checked = oDsUserGrpPool.Tables[0].Rows[0]["FLTR_WF_RES"].ToString().Trim().Equals("1") ? true : false;
            }
            catch (Exception exc)
            {
                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// Select the user
        /// </summary>
        private void SelectUser()
        {
            string lsErrMsg = string.Empty;
            oTools.Msg("Initialising");
            Cursor.Current = Cursors.Default;
            try
            {
                Search.CommomSearch oCurSearch = new Search.CommomSearch(ref this.oTools);
                // Any result other than 1 throws with the search's message. If that message is
                // empty, the catch only logs it and shows no box.
                if (oCurSearch.Get_SelectUsers(ref this.oDsResourcePool, ref lsErrMsg, false, null) != 1)
                   throw new Exception(lsErrMsg);
                if (this.oDsResourcePool != null && this.oDsResourcePool.Tables.Count > 0 && this.oDsResourcePool.Tables[0].Rows.Count > 0)
                {
                    // Check for null values and set the default duration
                    for (int i = 0; i < oDsResourcePool.Tables[0].Rows.Count; i++)
                    {
                        // A DBNull or empty DURATION becomes 0 and a blank USER_TYPE becomes 2,
                        // the same defaults used for groups.
                        if (oDsResourcePool.Tables[0].Rows[i]["DURATION"] == System.DBNull.Value || oDsResourcePool.Tables[0].Rows[i]["DURATION"].ToString().Equals(string.Empty))
                        {
                            oDsResourcePool.Tables[0].Rows[i]["DURATION"] = 0;
                        }
                        if (oDsResourcePool.Tables[0].Rows[i]["USER_TYPE"] == System.DBNull.Value || oDsResourcePool.Tables[0].Rows[i]["USER_TYPE"].ToString().Equals(string.Empty))
                        {
                            oDsResourcePool.Tables[0].Rows[i]["USER_TYPE"] = 2;
                        }
                    }

                    oDsResourcePool.Tables[0].AcceptChanges();
                    // Rows marked 'D' are hidden from the tree but stay in the table, so
                    // SaveChanges still sends deletes for them.
                    oDsResourcePool.Tables[0].DefaultView.RowFilter = "ROW_STATUS <> 'D'";
                    oDsResourcePool.AcceptChanges();
                    // Keys the table on LOGIN_NAME. Duplicate logins make this throw, and the
                    // message is shown below.
                    oDsResourcePool.Tables[0].PrimaryKey = new DataColumn[] { oDsResourcePool.Tables[0].Columns["LOGIN_NAME"] };
                    xtlResourcePool.KeyFieldName = "LOGIN_NAMe";

                    xtlResourcePool.DataSource = oDsResourcePool.Tables[0].DefaultView;
                    this.xtlResourcePool.Refresh();

                    // The enable rule is checked again after the tree is rebound.
                    if (xtlResourcePool.Nodes.Count < 1 && (gcUserGroups.DataSource == null || ((DataView)gcUserGroups.DataSource).ToTable().Rows.Count < 1))
                        chkWorkflowResources.Enabled = false;
                    else
                        chkWorkflowResources.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "LevelManager"); }
                catch { }
                // A message box appears only when the exception has text. The caption here is
                // ApplicationName, while the OK and group handlers use Native.
                if (exc.Message.Length > 0) System.Windows.Forms.MessageBox.Show(exc.Message, oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
            finally
            {
                oTools.Msg();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Turns every row of both pools into one stored-procedure call string and runs them all in
        /// one ExecuteSQL call. Errors are logged and shown as a fixed message, and they are not
        /// rethrown.
        /// </summary>
        private void SaveChanges()
        {
            string lsErrMsg = string.Empty;
            string lsReturnValue = string.Empty;
            System.Collections.ArrayList oArrSql = new System.Collections.ArrayList();

            try
            {
                // Commits any tree cell still being edited, so the last typed value is in the
                // DataRow before rows are read.
                xtlResourcePool.EndCurrentEdit();
                //Save only if this is a Document Level
                if (!LevelTools.IsObjectLevel(ObjectID))
                {
                    // Quotes are doubled for use inside N'...' literals, and a null level code
                    // becomes empty.
                    string lsLevelCode = (LevelCode ?? string.Empty).Replace("'", "''");
                    //Process all the resources in the Grid.
                    foreach (DataRow aDataRow in oDsResourcePool.Tables[0].Rows)
                    {
                        if (!aDataRow["ROW_STATUS"].ToString().Trim().Equals("D"))
                        {
                            //Update or Delete accordingly
                            if (!chkApplyDefault.Checked)
                                lsReturnValue = "UPDATE_LEVEL_DOC_DP_RP " + GenealogyID + ", ";
                            else
                                lsReturnValue = "UPDATE_LEVEL_DOC_DP_RP_DEFAULT N'" + lsLevelCode + "', " + GenealogyID + ", ";

                            lsReturnValue = lsReturnValue + @"N'" + aDataRow["LOGIN_NAME"].ToString().Replace("'", "''") + "' ";
                            if (!aDataRow["ROW_STATUS"].ToString().Equals("D"))
                                lsReturnValue = lsReturnValue + ", " + aDataRow["DURATION"].ToString();
                            // The workflow flag is the same for every row, 1 if the checkbox is
                            // ticked and 0 if not.
                            lsReturnValue = lsReturnValue + ", " + (chkWorkflowResources.Checked ? 1 : 0).ToString();
                            lsReturnValue = lsReturnValue + ", " + aDataRow["USER_TYPE"].ToString();
                        }
                        else
                        {
                            // A row marked D becomes a delete call with only genealogy and login.
                            // Example: "DELETE_LEVEL_DOC_DP_RP 12, N'x' ". With apply-default
                            // checked, the _DEFAULT procedure is used and the quoted level code
                            // comes first.
                            if (!chkApplyDefault.Checked)
                                lsReturnValue = "DELETE_LEVEL_DOC_DP_RP " + GenealogyID + ", ";
                            else
                                lsReturnValue = "DELETE_LEVEL_DOC_DP_RP_DEFAULT N'" + lsLevelCode + "', " + GenealogyID + ", ";

                            lsReturnValue = lsReturnValue + @"N'" + aDataRow["LOGIN_NAME"].ToString().Replace("'", "''") + "' ";
                            if (!aDataRow["ROW_STATUS"].ToString().Equals("D"))
                                lsReturnValue = lsReturnValue + ", " + aDataRow["DURATION"].ToString();

                        }
                        oArrSql.Add(lsReturnValue);
                    }

                    // Groups follow the same update and delete pattern, using GROUP_CODE and the
                    // GRP procedures. Each statement is appended after all user statements, so
                    // users are written first in the batch.
                    foreach (DataRow aDataRow in oDsUserGrpPool.Tables[0].Rows)
                    {
                        if (!aDataRow["ROW_STATUS"].ToString().Trim().Equals("D"))
                        {
                            //Update or Delete accordingly
                            if (!chkApplyDefault.Checked)
                                lsReturnValue = "UPDATE_LEVEL_DOC_DP_GRP_RP " + GenealogyID + ", ";
                            else
                                lsReturnValue = "UPDATE_LEVEL_DOC_DP_GRP_RP_DEFAULT N'" + lsLevelCode + "', " + GenealogyID + ", ";

                            lsReturnValue = lsReturnValue + @"N'" + aDataRow["GROUP_CODE"].ToString().Replace("'", "''") + "' ";
                            if (!aDataRow["ROW_STATUS"].ToString().Equals("D"))
                                lsReturnValue = lsReturnValue + ", " + aDataRow["DURATION"].ToString();

                            lsReturnValue = lsReturnValue + ", " + (chkWorkflowResources.Checked ? 1 : 0).ToString();
                            lsReturnValue = lsReturnValue + ", " + aDataRow["USER_TYPE"].ToString();
                        }
                        else
                        {
                            if (!chkApplyDefault.Checked)
                                lsReturnValue = "DELETE_LEVEL_DOC_DP_GRP_RP " + GenealogyID + ", ";
                            else
                                lsReturnValue = "DELETE_LEVEL_DOC_DP_GRP_RP_DEFAULT N'" + lsLevelCode + "', " + GenealogyID + ", ";

                            lsReturnValue = lsReturnValue + @"N'" + aDataRow["GROUP_CODE"].ToString().Replace("'", "''") + "' ";
                            if (!aDataRow["ROW_STATUS"].ToString().Equals("D"))
                                lsReturnValue = lsReturnValue + ", " + aDataRow["DURATION"].ToString();
                        }
                        oArrSql.Add(lsReturnValue);
                    }

                    // With both pools empty, nothing is executed.
                    if (oArrSql.Count == 0)
                        return;

                    // Each statement gets one slot in the output-parameter array, which ExecuteSQL
                    // receives by ref.
                    string[] astrExecSPs = new string[oArrSql.Count];
                    string[] strOutputParameters = new string[oArrSql.Count];
                    oArrSql.CopyTo(astrExecSPs);

                    // An ExecuteSQL result below 1 is a failure, and its error text is raised and
                    // then reported below.
                    if (oTools.ExecuteSQL(oTools.Native, astrExecSPs, ref strOutputParameters, ref lsErrMsg) < 1)
                        throw new Exception(lsErrMsg);
                }
            }
            catch (Exception exc)
            {
                try { oTools.ErrorLog(exc.ToString(), exc.Message, "", this.Name, "LevelManager"); }
                catch { }
                // The user sees message M_4312 from MsgManager, not the exception text, which goes
                // only to the log.
                MessageBox.Show(MsgManager.GetMessage("M_4312"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void xtlResourcePool_MouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Supplies a hint only when the pointer is over a Duration cell of the tree. Other columns
        /// and controls leave e.Info unset, so no tooltip appears. Any exception is ignored.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                string strMsg = string.Empty;

                // check if cursor is over the list
                if (e.SelectedControl == this.xtlResourcePool)
                {
                    // get the cell under cursor
                    TreeList tlResPool = (TreeList)e.SelectedControl;
                    TreeListHitInfo hitInfo = tlResPool.CalcHitInfo(e.ControlMousePosition);

                    // instruct tooltip to show cell hint
                    if (hitInfo.HitInfoType == HitInfoType.Cell)
                    {
                        // The cell info object, built from node and column, identifies which cell
                        // the hint belongs to.
                        object oCellInfo = new TreeListCellToolTipInfo(hitInfo.Node, hitInfo.Column, null);
                        if (hitInfo.Column == tlcDuration)
                        {
                            strMsg = "Duration specified here will be only taken for resources in document tasks.";
                            e.Info = new ToolTipControlInfo(oCellInfo, strMsg);
                        }
                    }
                }
            }
            catch
            {            }
        }

        /// <summary>
        /// PostEditor pushes the chosen user type into the bound row at once, instead of when the
        /// cell loses focus, so the DataRow already holds it when OK is pressed.
        /// </summary>
        private void rpiUserType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.xtlResourcePool.Refresh();
                this.xtlResourcePool.PostEditor();
            }
            catch (Exception exc)
            {
                try { oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace); }
                catch { }
                if (exc.Message.ToString().Trim().Length > 0) System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Same as the user-type handler, but for the group grid's view, so a group's USER_TYPE
        /// reaches its DataRow before saving.
        /// </summary>
        private void rpiUserGrpType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.gcUserGroups.Refresh();
                this.gvUserGroup.PostEditor();
            }
            catch (Exception exc)
            {
                try { oTools.ErrorLog(exc.ToString(), exc.Message, System.Reflection.MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace); }
                catch { }
                if (exc.Message.ToString().Trim().Length > 0) System.Windows.Forms.MessageBox.Show(exc.Message.ToString(), oTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
