/*
 * Lets the user choose which inheritable property mappings apply to one object and saves that
 * choice. On Load, LoadData queries the mappings for the given object type, marks each with
 * IS_SELECTED 1 where a link row for the object already exists and 0 otherwise, and binds them to
 * the grid. CheckAll then sets the select-all box. The grid check boxes and the select-all box
 * both edit IS_SELECTED in the shared oDsProperties table, and that table is all SaveProperties
 * reads. Saving deletes the object's existing link rows and reinserts one per selected row in a
 * single batch, and the form closes only when that succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Shared;
using Utilities;
using WBizLogics;
using CustomProperties;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList.Nodes;


namespace LevelManager
{
    /// <summary>
    /// WinForms dialog built on a DevExpress grid. Its handlers share oDsProperties and the key
    /// values passed to the constructor.
    /// </summary>
    public class frmUpdateTaskLevelProperties : Form
    {
        /// <summary>
        /// Helper received from the caller. It runs queries and batches, fetches the server date,
        /// writes error logs and supplies the application name for message boxes.
        /// </summary>
        private Tools oTools;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private Panel panel1;
        private Button btnExit;
        private Button btnOkClose;
        private GridColumn gcPositionTo;
        private GridColumn gcIs;
        private GridColumn gcObject;
        private GridColumn gcPropertyCombo;
        private RepositoryItemComboBox rpiPropertiesCombo;
        private RepositoryItemComboBox rpiPropertiesIDCombo;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private Panel panel4;
        private DevExpress.XtraGrid.GridControl grdProperties;
        private GridView gvAdvanced;
        private GridColumn gcSelected;
        private GridColumn gcProperty_Id;
        private GridView gridView2;
        private RepositoryItemCheckEdit rpiChk;
        private CheckBox chkSelectAll;
        private GridColumn gcPropertyDesc;
        private GridColumn gcPropertyName;
        /// <summary>
        /// Object id written as OBJECT_ID both when reading existing links in LoadData and when
        /// rewriting them in SaveProperties.
        /// </summary>
        private int iGenoKey = 0;
        /// <summary>
        /// Only filters INHERIT_PROPERTIES by OBJECT_TYPE in LoadData. The link rows use the
        /// constant 10 as their OBJECT_TYPE instead.
        /// </summary>
        private int iObjectType = 0;
        /// <summary>
        /// Backing store for the grid. CheckAll, chkSelectAll_Click and SaveProperties all index
        /// Tables[0]. A new DataSet has no tables, so these methods depend on LoadData's query
        /// having filled it.
        /// </summary>
        private DataSet oDsProperties = new DataSet();
        private IContainer components = null;


        /// <summary>
        /// Only stores the arguments. Nothing is queried until the Load event runs LoadData.
        /// </summary>
        public frmUpdateTaskLevelProperties(ref Tools roTools , int iGeno_Key, int iObject_Type)
        {
            InitializeComponent();
            oTools = roTools;
            iGenoKey = iGeno_Key;
            iObjectType = iObject_Type;
        }
        /// <summary>
        /// The OUTER APPLY yields 1 when a matching OBJECT_PROPERTIES_INHERIT row exists, and
        /// ISNULL turns a missing match into 0. Every row therefore carries 0 or 1, the same values
        /// rpiChk uses for unchecked and checked.
        /// </summary>
        private void LoadData()
        {

            try
            {
                string[] sSQL = new string[5];
                string sMessage = string.Empty;
                int retVal = 0;
                // Placeholders map as {0} = iGenoKey, {1} = 10 and {2} = iObjectType. With
                // iGenoKey 42 and iObjectType 3, links are looked up for OBJECT_ID 42 with
                // OBJECT_TYPE 10, among properties of OBJECT_TYPE 3.
                sSQL[0] = string.Format(@"*,SELECT ISNULL(OGTP.IS_SELECTED,0) AS IS_SELECTED
	                                             , IPM.INHERIT_PROPERTY_MAP_ID
	                                             , IPM.INHERIT_MAP_DESCRIPTION
                                            FROM INHERIT_PROPERTIES IPS
											INNER JOIN INHERIT_PORPERTIES_MAP IPM ON IPS.INHERIT_PROPERTY_ID=IPM.INHERIT_SOURCE_PROPERTY_ID
                                            OUTER APPLY
                                            (
	                                            SELECT 1 AS IS_SELECTED
	                                            FROM OBJECT_PROPERTIES_INHERIT OBG
	                                            WHERE OBG.INHERIT_PROPERTY_MAP_ID=IPM.INHERIT_PROPERTY_MAP_ID and OBG.OBJECT_TYPE={1}
                                                AND OBG.OBJECT_ID={0}
                                            )OGTP
                                            WHERE IPS.OBJECT_TYPE={2}", iGenoKey, 10, iObjectType);
                // GetData fills oDsProperties through its ref parameter. The grid is bound only
                // when it returns 1.
                retVal = oTools.GetData(oTools.Native, sSQL, ref oDsProperties, ref sMessage);
                if (retVal == 1)
                {
                    grdProperties.DataSource = oDsProperties.Tables[0].DefaultView;
                }
                // Runs whatever GetData returned. If no table was produced, the resulting
                // exception is caught and reported inside CheckAll.
                CheckAll();
            }
            catch (Exception ex1)
            {
                // Logging is wrapped separately so that a failure to log does not stop the message
                // box below.
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "LoadData", this.Name, " LevelManager");
                }
                catch { }
                if (ex1.Message.Length > 0) MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Checks the select-all box only when every row has IS_SELECTED 1. For example, 3 selected
        /// out of 4 rows leaves it unchecked. An empty table gives 0 == 0, so it shows as checked.
        /// </summary>
        private void CheckAll()
        {
            try
            {
                DataRow[] drProperties = oDsProperties.Tables[0].Select("IS_SELECTED=1");

                if (drProperties.Length == oDsProperties.Tables[0].Rows.Count)
                    chkSelectAll.CheckState = CheckState.Checked;
                else chkSelectAll.CheckState = CheckState.Unchecked;
            }
            catch (Exception ex1)
            {
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "LoadData", this.Name, " LevelManager");
                }
                catch { }
                if (ex1.Message.Length > 0) MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Loads the data before centering the form, so a load error appears as a message box over
        /// the form.
        /// </summary>
        private void frmUpdateTaskLevelProperties_Load(object sender, EventArgs e)
        {
            try
            {
                this.LoadData();
                this.CenterToScreen();
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "frmAdvanceFileNameStruct_Load", this.Name, " Document");
                }
                catch { }
            }
        }
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog oOpenFile = new OpenFileDialog();
                oOpenFile.ShowDialog();
                oOpenFile.Multiselect = false;
                if (oOpenFile.FileName.Length > 0)
                {

                }
            }
            catch (Exception ex1)
            {
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "btnSelectFile_Click", this.Name, " Document");
                }
                catch { }
                if (ex1.Message.Length > 0) MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnAADD_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// PostEditor commits the pending combo edit so the focused row holds the new value before
        /// it is read. int.TryParse sets its output to 0 on failure, so an empty or non-numeric
        /// POSITION_FROM also resets NUMBER_FROM to 0.
        /// </summary>
        private void rpiPositionFrom_SelectedIndexChanged(object sender, EventArgs e)
        {

            DataRow POSITION_FROM;
            int iPositionFrom = -1;
            try
            {
                gvAdvanced.PostEditor();
                POSITION_FROM = gvAdvanced.GetDataRow(gvAdvanced.FocusedRowHandle);
                if (POSITION_FROM != null)
                {
                    int.TryParse(POSITION_FROM["POSITION_FROM"].ToString(), out iPositionFrom);
                    if (iPositionFrom == 0)
                    {
                        POSITION_FROM["NUMBER_FROM"] = 0; ;
                    }
                }
            }
            catch (Exception ex1)
            {
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "rpiPositionFrom_SelectedIndexChanged", this.Name, " Document");
                }
                catch { }
                if (ex1.Message.Length > 0) MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void gvAdvanced_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "gvAdvanced_FocusedRowChanged", this.Name, " Document");
                }
                catch { }
            }
        }
        private void btnRemove_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Builds one batch: a DELETE of all the object's links, then one INSERT per row with
        /// IS_SELECTED 1. With selected map ids 5 and 7, the batch is the DELETE plus two INSERTs
        /// carrying 5 and 7. If nothing is selected, only the DELETE runs, which removes every
        /// link. Returns ExecuteSQL's result, or -1 with the exception text in sRetErr.
        /// </summary>
        private int SaveProperties(ref string sRetErr)
        {
            string[] sSQL = new string[3];
            string[] sRetQry = new string[3];
            string sMessage = string.Empty;
            int retVal = 0;
            StringBuilder sbQry = new StringBuilder();
            string sDate = string.Empty;
         
            try
            {

                sbQry.AppendLine(string.Format("DELETE FROM OBJECT_PROPERTIES_INHERIT WHERE OBJECT_ID={0} AND OBJECT_TYPE={1}", iGenoKey, 10));
                DataRow[] drPropertiesFiltered = oDsProperties.Tables[0].Select("IS_SELECTED =1");
                if (drPropertiesFiltered != null && drPropertiesFiltered.Length > 0)
                {

                    // The server date is fetched once, and only when at least one row is selected.
                    // A -1 result throws before anything executes, so the existing links stay as
                    // they were.
                    retVal = oTools.GetDate(ref sDate, ref sMessage);
                    if (retVal == -1)
                    {
                        throw new Exception(oTools.GetMessage("Fetching current date failed at server...", 2100006, true));
                    }

                    for (int index = 0; index < drPropertiesFiltered.Length; index++)
                    {
                       
                                // Every insert in one save shares the same timestamp, formatted to
                                // the minute as yyyy/MM/dd HH:mm. The user id passes through
                                // CompileSQL before it is placed between quotes.
                                sbQry.AppendLine(string.Format(@"INSERT INTO OBJECT_PROPERTIES_INHERIT
                                                        ( OBJECT_TYPE
                                                        , OBJECT_ID
                                                        , INHERIT_PROPERTY_MAP_ID                                                        
                                                        , CREATED_BY
                                                        , CREATED_ON
                                                        )
                                                      values({0},{1},{2},'{3}','{4}');"
                                                      , 10
                                                      , iGenoKey
                                                      , drPropertiesFiltered[index]["INHERIT_PROPERTY_MAP_ID"].ToString(),
                                                      oTools.CompileSQL(oTools.UserId),
                                                      Convert.ToDateTime(sDate).ToString("yyyy/MM/dd HH:mm")));                      
                    }
                }
                
                // The whole batch goes in the first array element as one statement string. The
                // other two elements stay null.
                sSQL[0] = sbQry.ToString();
                retVal = oTools.ExecuteSQL(oTools.Native, sSQL, ref sRetQry, ref sMessage);             
              
                return retVal;
            }
            catch (Exception ex)
            {
                sRetErr = ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Saves and reports a failure message, but does not close the form, unlike
        /// btnOkClose_Click_1.
        /// </summary>
        private void btnOKClose_Click(object sender, EventArgs e)
        {
            try
            {
                string sErrMsg1 = string.Empty;

                if (SaveProperties(ref sErrMsg1) == -1)
                {
                    if (sErrMsg1 != "")
                        MessageBox.Show(sErrMsg1, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "btnOKClose_Click", this.Name, " Document");
                }
                catch { }
            }
        }
        /// <summary>
        /// The designer also gives this button DialogResult.Cancel.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception ex1)
            {
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "btnExit_Click", this.Name, " Document");
                }
                catch { }

            }
        }
    
        
        private void frmUpdateTaskLevelProperties_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {

                this.Close();
            }
            catch (Exception ex1)
            {
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "frmAdvanceFileNameStruct_FormClosed", this.Name, " LevelManager");
                }
                catch { }

            }
        }
        
      
        private void LoadForm()
        {
          
        }

      

       
        

        /// <summary>
        /// Wired to btnOkClose. Any result other than -1 counts as success and closes the form. On
        /// failure the form stays open, and the message is shown only when it is non-empty.
        /// </summary>
        private void btnOkClose_Click_1(object sender, EventArgs e)
        {
            try
            {
                string sErrMsg = string.Empty;

                if (SaveProperties(ref sErrMsg) == -1)
                {
                    if (sErrMsg != "")
                        MessageBox.Show(sErrMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex1)
            {
                try
                {
                    oTools.ErrorLog(ex1.ToString(), ex1.Message, "btnOkClose_Click_1", this.Name, " LevelManager");
                }
                catch { }
                if (ex1.Message.Length > 0) MessageBox.Show(ex1.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Click is raised after the box has toggled, so Checked already holds the new state.
        /// Writing 1 or 0 into every row updates the bound grid. CheckAll is not needed here
        /// because the box already matches the rows.
        /// </summary>
        private void chkSelectAll_Click(object sender, EventArgs e)
        {
            if (chkSelectAll.Checked)
            {
                for (int indx = 0; indx < oDsProperties.Tables[0].Rows.Count; indx++)
                    oDsProperties.Tables[0].Rows[indx]["IS_SELECTED"] = 1;

            }
            else
            {
                for (int indx = 0; indx < oDsProperties.Tables[0].Rows.Count; indx++)
                    oDsProperties.Tables[0].Rows[indx]["IS_SELECTED"] = 0;
            }
        }

        /// <summary>
        /// Recomputes the select-all box whenever a grid check box toggles, keeping it in step with
        /// individual row edits.
        /// </summary>
        private void rpiChk_CheckedChanged(object sender, EventArgs e)
        {
            CheckAll();
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires btnOkClose to btnOkClose_Click_1, and also btnExit,
        /// chkSelectAll's Click, rpiChk's CheckedChanged, Load and FormClosed. rpiChk maps checked
        /// and unchecked to 1 and 0. gvAdvanced is the only view with columns, bound to
        /// IS_SELECTED, INHERIT_PROPERTY_MAP_ID and INHERIT_MAP_DESCRIPTION.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateTaskLevelProperties));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.rpiPropertiesCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiPropertiesIDCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOkClose = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gcPositionTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPropertyCombo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.grdProperties = new DevExpress.XtraGrid.GridControl();
            this.gvAdvanced = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcProperty_Id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPropertyDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPropertyName = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesIDCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // rpiPropertiesCombo
            // 
            resources.ApplyResources(this.rpiPropertiesCombo, "rpiPropertiesCombo");
            this.rpiPropertiesCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiPropertiesCombo.Buttons"))))});
            this.rpiPropertiesCombo.Items.AddRange(new object[] {
            resources.GetString("rpiPropertiesCombo.Items"),
            resources.GetString("rpiPropertiesCombo.Items1"),
            resources.GetString("rpiPropertiesCombo.Items2"),
            resources.GetString("rpiPropertiesCombo.Items3"),
            resources.GetString("rpiPropertiesCombo.Items4"),
            resources.GetString("rpiPropertiesCombo.Items5"),
            resources.GetString("rpiPropertiesCombo.Items6"),
            resources.GetString("rpiPropertiesCombo.Items7"),
            resources.GetString("rpiPropertiesCombo.Items8"),
            resources.GetString("rpiPropertiesCombo.Items9"),
            resources.GetString("rpiPropertiesCombo.Items10"),
            resources.GetString("rpiPropertiesCombo.Items11")});
            this.rpiPropertiesCombo.Name = "rpiPropertiesCombo";
            this.rpiPropertiesCombo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // rpiPropertiesIDCombo
            // 
            resources.ApplyResources(this.rpiPropertiesIDCombo, "rpiPropertiesIDCombo");
            this.rpiPropertiesIDCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiPropertiesIDCombo.Buttons"))))});
            this.rpiPropertiesIDCombo.Name = "rpiPropertiesIDCombo";
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            resources.ApplyResources(serializableAppearanceObject1, "serializableAppearanceObject1");
            serializableAppearanceObject1.Options.UseForeColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons8"), resources.GetObject("repositoryItemButtonEdit1.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemButtonEdit1.Buttons10"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons11"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnOkClose);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Name = "panel1";
            // 
            // btnOkClose
            // 
            resources.ApplyResources(this.btnOkClose, "btnOkClose");
            this.btnOkClose.Name = "btnOkClose";
            this.btnOkClose.UseVisualStyleBackColor = true;
            this.btnOkClose.Click += new System.EventHandler(this.btnOkClose_Click_1);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gcPositionTo
            // 
            resources.ApplyResources(this.gcPositionTo, "gcPositionTo");
            this.gcPositionTo.FieldName = "POSITION_TO";
            this.gcPositionTo.Name = "gcPositionTo";
            this.gcPositionTo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcPositionTo.OptionsColumn.AllowMove = false;
            // 
            // gcIs
            // 
            resources.ApplyResources(this.gcIs, "gcIs");
            this.gcIs.FieldName = "IIS";
            this.gcIs.Name = "gcIs";
            this.gcIs.OptionsColumn.AllowEdit = false;
            this.gcIs.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcIs.OptionsColumn.AllowMove = false;
            this.gcIs.OptionsColumn.AllowShowHide = false;
            this.gcIs.OptionsColumn.AllowSize = false;
            this.gcIs.OptionsColumn.FixedWidth = true;
            this.gcIs.OptionsColumn.ReadOnly = true;
            // 
            // gcObject
            // 
            resources.ApplyResources(this.gcObject, "gcObject");
            this.gcObject.FieldName = "OBJECT";
            this.gcObject.Name = "gcObject";
            this.gcObject.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcObject.OptionsColumn.AllowMove = false;
            this.gcObject.OptionsColumn.AllowShowHide = false;
            // 
            // gcPropertyCombo
            // 
            resources.ApplyResources(this.gcPropertyCombo, "gcPropertyCombo");
            this.gcPropertyCombo.FieldName = "PROPERTY_COMBO";
            this.gcPropertyCombo.Name = "gcPropertyCombo";
            this.gcPropertyCombo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcPropertyCombo.OptionsColumn.AllowMove = false;
            this.gcPropertyCombo.OptionsColumn.AllowShowHide = false;
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.chkSelectAll);
            this.panel4.Controls.Add(this.grdProperties);
            this.panel4.Name = "panel4";
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Click += new System.EventHandler(this.chkSelectAll_Click);
            // 
            // grdProperties
            // 
            resources.ApplyResources(this.grdProperties, "grdProperties");
            gridLevelNode1.RelationName = "Level1";
            this.grdProperties.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdProperties.MainView = this.gvAdvanced;
            this.grdProperties.Name = "grdProperties";
            this.grdProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiChk});
            this.grdProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdvanced,
            this.gridView2});
            // 
            // gvAdvanced
            // 
            this.gvAdvanced.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSelected,
            this.gcProperty_Id,
            this.gcPropertyDesc});
            this.gvAdvanced.GridControl = this.grdProperties;
            this.gvAdvanced.Name = "gvAdvanced";
            this.gvAdvanced.OptionsCustomization.AllowColumnMoving = false;
            this.gvAdvanced.OptionsCustomization.AllowColumnResizing = false;
            this.gvAdvanced.OptionsCustomization.AllowRowSizing = true;
            this.gvAdvanced.OptionsMenu.EnableColumnMenu = false;
            this.gvAdvanced.OptionsView.ShowGroupPanel = false;
            // 
            // gcSelected
            // 
            resources.ApplyResources(this.gcSelected, "gcSelected");
            this.gcSelected.ColumnEdit = this.rpiChk;
            this.gcSelected.FieldName = "IS_SELECTED";
            this.gcSelected.MaxWidth = 50;
            this.gcSelected.MinWidth = 10;
            this.gcSelected.Name = "gcSelected";
            this.gcSelected.OptionsFilter.AllowFilter = false;
            // 
            // rpiChk
            // 
            resources.ApplyResources(this.rpiChk, "rpiChk");
            this.rpiChk.Name = "rpiChk";
            this.rpiChk.ValueChecked = 1;
            this.rpiChk.ValueUnchecked = 0;
            this.rpiChk.CheckedChanged += new System.EventHandler(this.rpiChk_CheckedChanged);
            // 
            // gcProperty_Id
            // 
            resources.ApplyResources(this.gcProperty_Id, "gcProperty_Id");
            this.gcProperty_Id.FieldName = "INHERIT_PROPERTY_MAP_ID";
            this.gcProperty_Id.Name = "gcProperty_Id";
            this.gcProperty_Id.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcProperty_Id.OptionsFilter.AllowFilter = false;
            // 
            // gcPropertyDesc
            // 
            resources.ApplyResources(this.gcPropertyDesc, "gcPropertyDesc");
            this.gcPropertyDesc.FieldName = "INHERIT_MAP_DESCRIPTION";
            this.gcPropertyDesc.Name = "gcPropertyDesc";
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdProperties;
            this.gridView2.Name = "gridView2";
            // 
            // gcPropertyName
            // 
            resources.ApplyResources(this.gcPropertyName, "gcPropertyName");
            this.gcPropertyName.FieldName = "FIELD_NAME";
            this.gcPropertyName.Name = "gcPropertyName";
            // 
            // frmUpdateTaskLevelProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateTaskLevelProperties";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmUpdateTaskLevelProperties_FormClosed);
            this.Load += new System.EventHandler(this.frmUpdateTaskLevelProperties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesIDCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiChk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
