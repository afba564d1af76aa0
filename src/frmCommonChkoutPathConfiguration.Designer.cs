namespace LevelManager
{
    partial class frmCommonChkoutPathConfiguration
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCommonChkoutPathConfiguration));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCheckOutPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiBtnEdit_CheckoutPath = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gcProjectId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProjectDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAllowOverride = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiIsOverride = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcOrederNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiBtnEdit_Project = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gctrlCommonChkoutPathConfiguration = new DevExpress.XtraGrid.GridControl();
            this.gvCommonChkoutPathConfiguration = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcCheckout_Path = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPROJECT_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcProject_Description = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcAllow_Override_Common_Path = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOkSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBtnEdit_CheckoutPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsOverride)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBtnEdit_Project)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gctrlCommonChkoutPathConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCommonChkoutPathConfiguration)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCheckOutPath,
            this.gcProjectId,
            this.gcProjectDescription,
            this.gcAllowOverride,
            this.gcOrederNo});
            this.gridView1.GridControl = this.gctrlCommonChkoutPathConfiguration;
            this.gridView1.Name = "gridView1";
            this.gridView1.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gridView1_InvalidRowException);
            this.gridView1.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gridView1_ValidateRow);
            this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
            // 
            // gcCheckOutPath
            // 
            resources.ApplyResources(this.gcCheckOutPath, "gcCheckOutPath");
            this.gcCheckOutPath.ColumnEdit = this.rpiBtnEdit_CheckoutPath;
            this.gcCheckOutPath.FieldName = "CHKOUT_PATH";
            this.gcCheckOutPath.Name = "gcCheckOutPath";
            // 
            // rpiBtnEdit_CheckoutPath
            // 
            resources.ApplyResources(this.rpiBtnEdit_CheckoutPath, "rpiBtnEdit_CheckoutPath");
            this.rpiBtnEdit_CheckoutPath.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons"))), resources.GetString("rpiBtnEdit_CheckoutPath.Buttons1"), ((int)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons2"))), ((bool)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons3"))), ((bool)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons4"))), ((bool)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("rpiBtnEdit_CheckoutPath.Buttons8"), resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons10"))), ((bool)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons12"))), resources.GetString("rpiBtnEdit_CheckoutPath.Buttons13"), ((int)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons14"))), ((bool)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons15"))), ((bool)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons16"))), ((bool)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("rpiBtnEdit_CheckoutPath.Buttons20"), resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons22"))), ((bool)(resources.GetObject("rpiBtnEdit_CheckoutPath.Buttons23"))))});
            this.rpiBtnEdit_CheckoutPath.MaxLength = 255;
            this.rpiBtnEdit_CheckoutPath.Name = "rpiBtnEdit_CheckoutPath";
            this.rpiBtnEdit_CheckoutPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiBtnEdit_CheckoutPath_ButtonClick);
            // 
            // gcProjectId
            // 
            resources.ApplyResources(this.gcProjectId, "gcProjectId");
            this.gcProjectId.FieldName = "PROJECT_ID";
            this.gcProjectId.Name = "gcProjectId";
            this.gcProjectId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcProjectDescription
            // 
            resources.ApplyResources(this.gcProjectDescription, "gcProjectDescription");
            this.gcProjectDescription.FieldName = "ORDER_DESCRIPTION";
            this.gcProjectDescription.Name = "gcProjectDescription";
            this.gcProjectDescription.OptionsColumn.ReadOnly = true;
            // 
            // gcAllowOverride
            // 
            resources.ApplyResources(this.gcAllowOverride, "gcAllowOverride");
            this.gcAllowOverride.ColumnEdit = this.rpiIsOverride;
            this.gcAllowOverride.FieldName = "IS_OVERRIDE_PATH";
            this.gcAllowOverride.Name = "gcAllowOverride";
            // 
            // rpiIsOverride
            // 
            resources.ApplyResources(this.rpiIsOverride, "rpiIsOverride");
            this.rpiIsOverride.Name = "rpiIsOverride";
            this.rpiIsOverride.ValueChecked = 1;
            this.rpiIsOverride.ValueUnchecked = 0;
            // 
            // gcOrederNo
            // 
            resources.ApplyResources(this.gcOrederNo, "gcOrederNo");
            this.gcOrederNo.ColumnEdit = this.rpiBtnEdit_Project;
            this.gcOrederNo.FieldName = "ORDER_NO";
            this.gcOrederNo.Name = "gcOrederNo";
            // 
            // rpiBtnEdit_Project
            // 
            resources.ApplyResources(this.rpiBtnEdit_Project, "rpiBtnEdit_Project");
            this.rpiBtnEdit_Project.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiBtnEdit_Project.Buttons"))), resources.GetString("rpiBtnEdit_Project.Buttons1"), ((int)(resources.GetObject("rpiBtnEdit_Project.Buttons2"))), ((bool)(resources.GetObject("rpiBtnEdit_Project.Buttons3"))), ((bool)(resources.GetObject("rpiBtnEdit_Project.Buttons4"))), ((bool)(resources.GetObject("rpiBtnEdit_Project.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rpiBtnEdit_Project.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("rpiBtnEdit_Project.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, resources.GetString("rpiBtnEdit_Project.Buttons8"), resources.GetObject("rpiBtnEdit_Project.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rpiBtnEdit_Project.Buttons10"))), ((bool)(resources.GetObject("rpiBtnEdit_Project.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiBtnEdit_Project.Buttons12"))), resources.GetString("rpiBtnEdit_Project.Buttons13"), ((int)(resources.GetObject("rpiBtnEdit_Project.Buttons14"))), ((bool)(resources.GetObject("rpiBtnEdit_Project.Buttons15"))), ((bool)(resources.GetObject("rpiBtnEdit_Project.Buttons16"))), ((bool)(resources.GetObject("rpiBtnEdit_Project.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rpiBtnEdit_Project.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("rpiBtnEdit_Project.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, resources.GetString("rpiBtnEdit_Project.Buttons20"), resources.GetObject("rpiBtnEdit_Project.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rpiBtnEdit_Project.Buttons22"))), ((bool)(resources.GetObject("rpiBtnEdit_Project.Buttons23"))))});
            this.rpiBtnEdit_Project.Name = "rpiBtnEdit_Project";
            this.rpiBtnEdit_Project.ReadOnly = true;
            this.rpiBtnEdit_Project.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.rpiBtnEdit_Project_ButtonClick);
            // 
            // gctrlCommonChkoutPathConfiguration
            // 
            gridLevelNode1.LevelTemplate = this.gridView1;
            gridLevelNode1.RelationName = "Level1";
            this.gctrlCommonChkoutPathConfiguration.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            resources.ApplyResources(this.gctrlCommonChkoutPathConfiguration, "gctrlCommonChkoutPathConfiguration");
            this.gctrlCommonChkoutPathConfiguration.MainView = this.gvCommonChkoutPathConfiguration;
            this.gctrlCommonChkoutPathConfiguration.Name = "gctrlCommonChkoutPathConfiguration";
            this.gctrlCommonChkoutPathConfiguration.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiBtnEdit_CheckoutPath,
            this.rpiBtnEdit_Project,
            this.rpiIsOverride});
            this.gctrlCommonChkoutPathConfiguration.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCommonChkoutPathConfiguration,
            this.gridView1});
            // 
            // gvCommonChkoutPathConfiguration
            // 
            this.gvCommonChkoutPathConfiguration.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcCheckout_Path,
            this.gcPROJECT_ID,
            this.gcProject_Description,
            this.gcAllow_Override_Common_Path});
            this.gvCommonChkoutPathConfiguration.GridControl = this.gctrlCommonChkoutPathConfiguration;
            this.gvCommonChkoutPathConfiguration.Name = "gvCommonChkoutPathConfiguration";
            this.gvCommonChkoutPathConfiguration.OptionsSelection.MultiSelect = true;
            this.gvCommonChkoutPathConfiguration.OptionsView.ShowAutoFilterRow = true;
            this.gvCommonChkoutPathConfiguration.OptionsView.ShowGroupPanel = false;
            this.gvCommonChkoutPathConfiguration.InvalidRowException += new DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventHandler(this.gvCommonChkoutPathConfiguration_InvalidRowException);
            this.gvCommonChkoutPathConfiguration.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvCommonChkoutPathConfiguration_ValidateRow);
            this.gvCommonChkoutPathConfiguration.Click += new System.EventHandler(this.gvCommonChkoutPathConfiguration_Click);
            // 
            // gcCheckout_Path
            // 
            resources.ApplyResources(this.gcCheckout_Path, "gcCheckout_Path");
            this.gcCheckout_Path.ColumnEdit = this.rpiBtnEdit_CheckoutPath;
            this.gcCheckout_Path.FieldName = "CHKOUT_PATH";
            this.gcCheckout_Path.Name = "gcCheckout_Path";
            this.gcCheckout_Path.OptionsColumn.AllowMove = false;
            // 
            // gcPROJECT_ID
            // 
            resources.ApplyResources(this.gcPROJECT_ID, "gcPROJECT_ID");
            this.gcPROJECT_ID.FieldName = "ORDER_ID";
            this.gcPROJECT_ID.Name = "gcPROJECT_ID";
            this.gcPROJECT_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcProject_Description
            // 
            resources.ApplyResources(this.gcProject_Description, "gcProject_Description");
            this.gcProject_Description.ColumnEdit = this.rpiBtnEdit_Project;
            this.gcProject_Description.FieldName = "ORDER_DESCRIPTION";
            this.gcProject_Description.Name = "gcProject_Description";
            this.gcProject_Description.OptionsColumn.AllowMove = false;
            // 
            // gcAllow_Override_Common_Path
            // 
            resources.ApplyResources(this.gcAllow_Override_Common_Path, "gcAllow_Override_Common_Path");
            this.gcAllow_Override_Common_Path.ColumnEdit = this.rpiIsOverride;
            this.gcAllow_Override_Common_Path.FieldName = "IS_OVERRIDE_PATH";
            this.gcAllow_Override_Common_Path.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.gcAllow_Override_Common_Path.Name = "gcAllow_Override_Common_Path";
            this.gcAllow_Override_Common_Path.OptionsColumn.AllowMove = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOkSave
            // 
            resources.ApplyResources(this.btnOkSave, "btnOkSave");
            this.btnOkSave.Name = "btnOkSave";
            this.btnOkSave.UseVisualStyleBackColor = true;
            this.btnOkSave.Click += new System.EventHandler(this.btnOkSave_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // frmCommonChkoutPathConfiguration
            // 
            this.AcceptButton = this.btnOkSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnOkSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gctrlCommonChkoutPathConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCommonChkoutPathConfiguration";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCommonChkoutPathConfiguration_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCommonChkoutPathConfiguration_FormClosed);
            this.Load += new System.EventHandler(this.frmCommonChkoutPathConfiguration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBtnEdit_CheckoutPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsOverride)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiBtnEdit_Project)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gctrlCommonChkoutPathConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCommonChkoutPathConfiguration)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gctrlCommonChkoutPathConfiguration;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCommonChkoutPathConfiguration;
        private DevExpress.XtraGrid.Columns.GridColumn gcCheckout_Path;
        private DevExpress.XtraGrid.Columns.GridColumn gcPROJECT_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcProject_Description;
        private DevExpress.XtraGrid.Columns.GridColumn gcAllow_Override_Common_Path;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnEdit_CheckoutPath;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpiBtnEdit_Project;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOkSave;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiIsOverride;
        private System.Windows.Forms.Button btnDelete;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcCheckOutPath;
        private DevExpress.XtraGrid.Columns.GridColumn gcProjectId;
        private DevExpress.XtraGrid.Columns.GridColumn gcProjectDescription;
        private DevExpress.XtraGrid.Columns.GridColumn gcAllowOverride;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrederNo;
    }
}
