namespace LevelManager
{
    partial class frmDefaultPropertiesResourcePool
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDefaultPropertiesResourcePool));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkWorkflowResources = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnSelectResource = new System.Windows.Forms.Button();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtlResourcePool = new DevExpress.XtraTreeList.TreeList();
            this.tlcUserName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcDuration = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repUserDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tlcLoginName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcUserType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.rpiUserType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtGenealogy = new System.Windows.Forms.TextBox();
            this.txtObject = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkApplyDefault = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gcUserGroups = new DevExpress.XtraGrid.GridControl();
            this.gvUserGroup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGroupDuration = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repUserGroupDuration = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.gcUserType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiUserGrpType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.btnSelectUserGroup = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlResourcePool)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiUserType)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUserGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserGroupDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiUserGrpType)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.chkWorkflowResources, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // chkWorkflowResources
            // 
            resources.ApplyResources(this.chkWorkflowResources, "chkWorkflowResources");
            this.chkWorkflowResources.Name = "chkWorkflowResources";
            this.chkWorkflowResources.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSelectResource
            // 
            resources.ApplyResources(this.btnSelectResource, "btnSelectResource");
            this.btnSelectResource.Name = "btnSelectResource";
            this.btnSelectResource.UseVisualStyleBackColor = true;
            this.btnSelectResource.Click += new System.EventHandler(this.btnSelectResource_Click);
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // xtlResourcePool
            // 
            this.xtlResourcePool.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcUserName,
            this.tlcDuration,
            this.tlcLoginName,
            this.tlcUserType});
            this.xtlResourcePool.CustomizationFormBounds = new System.Drawing.Rectangle(419, 312, 208, 156);
            resources.ApplyResources(this.xtlResourcePool, "xtlResourcePool");
            this.xtlResourcePool.Name = "xtlResourcePool";
            this.xtlResourcePool.OptionsMenu.EnableColumnMenu = false;
            this.xtlResourcePool.OptionsMenu.EnableFooterMenu = false;
            this.xtlResourcePool.OptionsView.ShowRoot = false;
            this.xtlResourcePool.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repUserDuration,
            this.rpiUserType});
            this.xtlResourcePool.ToolTipController = this.toolTipController;
            this.xtlResourcePool.MouseEnter += new System.EventHandler(this.xtlResourcePool_MouseEnter);
            // 
            // tlcUserName
            // 
            resources.ApplyResources(this.tlcUserName, "tlcUserName");
            this.tlcUserName.FieldName = "USER_NAME";
            this.tlcUserName.Name = "tlcUserName";
            this.tlcUserName.OptionsColumn.AllowEdit = false;
            this.tlcUserName.OptionsColumn.AllowFocus = false;
            this.tlcUserName.OptionsColumn.AllowMove = false;
            this.tlcUserName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUserName.OptionsColumn.ReadOnly = true;
            this.tlcUserName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcDuration
            // 
            resources.ApplyResources(this.tlcDuration, "tlcDuration");
            this.tlcDuration.ColumnEdit = this.repUserDuration;
            this.tlcDuration.FieldName = "DURATION";
            this.tlcDuration.Name = "tlcDuration";
            this.tlcDuration.OptionsColumn.AllowMove = false;
            this.tlcDuration.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcDuration.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // repUserDuration
            // 
            resources.ApplyResources(this.repUserDuration, "repUserDuration");
            this.repUserDuration.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repUserDuration.Mask.EditMask = resources.GetString("repUserDuration.Mask.EditMask");
            this.repUserDuration.MaxLength = 18;
            this.repUserDuration.MaxValue = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            0});
            this.repUserDuration.Name = "repUserDuration";
            // 
            // tlcLoginName
            // 
            resources.ApplyResources(this.tlcLoginName, "tlcLoginName");
            this.tlcLoginName.FieldName = "LOGIN_NAME";
            this.tlcLoginName.Name = "tlcLoginName";
            this.tlcLoginName.OptionsColumn.AllowEdit = false;
            this.tlcLoginName.OptionsColumn.AllowFocus = false;
            this.tlcLoginName.OptionsColumn.AllowMove = false;
            this.tlcLoginName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLoginName.OptionsColumn.ReadOnly = true;
            this.tlcLoginName.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tlcUserType
            // 
            resources.ApplyResources(this.tlcUserType, "tlcUserType");
            this.tlcUserType.ColumnEdit = this.rpiUserType;
            this.tlcUserType.FieldName = "USER_TYPE";
            this.tlcUserType.Name = "tlcUserType";
            this.tlcUserType.OptionsColumn.AllowMove = false;
            this.tlcUserType.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcUserType.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // rpiUserType
            // 
            resources.ApplyResources(this.rpiUserType, "rpiUserType");
            this.rpiUserType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiUserType.Buttons"))))});
            this.rpiUserType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiUserType.Items"), resources.GetObject("rpiUserType.Items1"), ((int)(resources.GetObject("rpiUserType.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiUserType.Items3"), resources.GetObject("rpiUserType.Items4"), ((int)(resources.GetObject("rpiUserType.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiUserType.Items6"), resources.GetObject("rpiUserType.Items7"), ((int)(resources.GetObject("rpiUserType.Items8"))))});
            this.rpiUserType.Name = "rpiUserType";
            this.rpiUserType.SelectedValueChanged += new System.EventHandler(this.rpiUserType_SelectedValueChanged);
            // 
            // toolTipController
            // 
            this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtGenealogy);
            this.groupBox1.Controls.Add(this.txtObject);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // txtGenealogy
            // 
            resources.ApplyResources(this.txtGenealogy, "txtGenealogy");
            this.txtGenealogy.Name = "txtGenealogy";
            this.txtGenealogy.ReadOnly = true;
            this.txtGenealogy.TabStop = false;
            // 
            // txtObject
            // 
            resources.ApplyResources(this.txtObject, "txtObject");
            this.txtObject.Name = "txtObject";
            this.txtObject.ReadOnly = true;
            this.txtObject.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // chkApplyDefault
            // 
            resources.ApplyResources(this.chkApplyDefault, "chkApplyDefault");
            this.chkApplyDefault.Name = "chkApplyDefault";
            this.chkApplyDefault.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gcUserGroups);
            this.panel2.Controls.Add(this.btnSelectUserGroup);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.btnSelectResource);
            this.panel2.Controls.Add(this.xtlResourcePool);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // gcUserGroups
            // 
            resources.ApplyResources(this.gcUserGroups, "gcUserGroups");
            this.gcUserGroups.MainView = this.gvUserGroup;
            this.gcUserGroups.Name = "gcUserGroups";
            this.gcUserGroups.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repUserGroupDuration,
            this.rpiUserGrpType});
            this.gcUserGroups.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvUserGroup});
            // 
            // gvUserGroup
            // 
            this.gvUserGroup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcGroupName,
            this.gcGroupDuration,
            this.gcUserType});
            this.gvUserGroup.GridControl = this.gcUserGroups;
            this.gvUserGroup.Name = "gvUserGroup";
            this.gvUserGroup.OptionsView.ShowGroupPanel = false;
            // 
            // gcGroupName
            // 
            resources.ApplyResources(this.gcGroupName, "gcGroupName");
            this.gcGroupName.FieldName = "GROUP_DESC";
            this.gcGroupName.Name = "gcGroupName";
            this.gcGroupName.OptionsColumn.AllowEdit = false;
            this.gcGroupName.OptionsColumn.AllowFocus = false;
            this.gcGroupName.OptionsColumn.ReadOnly = true;
            this.gcGroupName.OptionsFilter.AllowAutoFilter = false;
            this.gcGroupName.OptionsFilter.AllowFilter = false;
            // 
            // gcGroupDuration
            // 
            resources.ApplyResources(this.gcGroupDuration, "gcGroupDuration");
            this.gcGroupDuration.ColumnEdit = this.repUserGroupDuration;
            this.gcGroupDuration.FieldName = "DURATION";
            this.gcGroupDuration.Name = "gcGroupDuration";
            this.gcGroupDuration.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcGroupDuration.OptionsColumn.AllowIncrementalSearch = false;
            this.gcGroupDuration.OptionsColumn.AllowMove = false;
            this.gcGroupDuration.OptionsColumn.ShowInCustomizationForm = false;
            this.gcGroupDuration.OptionsFilter.AllowAutoFilter = false;
            this.gcGroupDuration.OptionsFilter.AllowFilter = false;
            // 
            // repUserGroupDuration
            // 
            resources.ApplyResources(this.repUserGroupDuration, "repUserGroupDuration");
            this.repUserGroupDuration.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repUserGroupDuration.Mask.EditMask = resources.GetString("repUserGroupDuration.Mask.EditMask");
            this.repUserGroupDuration.MaxLength = 18;
            this.repUserGroupDuration.MaxValue = new decimal(new int[] {
            1874919423,
            2328306,
            0,
            0});
            this.repUserGroupDuration.Name = "repUserGroupDuration";
            // 
            // gcUserType
            // 
            resources.ApplyResources(this.gcUserType, "gcUserType");
            this.gcUserType.ColumnEdit = this.rpiUserGrpType;
            this.gcUserType.FieldName = "USER_TYPE";
            this.gcUserType.Name = "gcUserType";
            this.gcUserType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcUserType.OptionsColumn.AllowIncrementalSearch = false;
            this.gcUserType.OptionsColumn.AllowMove = false;
            this.gcUserType.OptionsColumn.ShowInCustomizationForm = false;
            this.gcUserType.OptionsFilter.AllowAutoFilter = false;
            this.gcUserType.OptionsFilter.AllowFilter = false;
            // 
            // rpiUserGrpType
            // 
            resources.ApplyResources(this.rpiUserGrpType, "rpiUserGrpType");
            this.rpiUserGrpType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiUserGrpType.Buttons"))))});
            this.rpiUserGrpType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiUserGrpType.Items"), resources.GetObject("rpiUserGrpType.Items1"), ((int)(resources.GetObject("rpiUserGrpType.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiUserGrpType.Items3"), resources.GetObject("rpiUserGrpType.Items4"), ((int)(resources.GetObject("rpiUserGrpType.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiUserGrpType.Items6"), resources.GetObject("rpiUserGrpType.Items7"), ((int)(resources.GetObject("rpiUserGrpType.Items8"))))});
            this.rpiUserGrpType.Name = "rpiUserGrpType";
            this.rpiUserGrpType.SelectedValueChanged += new System.EventHandler(this.rpiUserGrpType_SelectedValueChanged);
            // 
            // btnSelectUserGroup
            // 
            resources.ApplyResources(this.btnSelectUserGroup, "btnSelectUserGroup");
            this.btnSelectUserGroup.Name = "btnSelectUserGroup";
            this.btnSelectUserGroup.UseVisualStyleBackColor = true;
            this.btnSelectUserGroup.Click += new System.EventHandler(this.btnSelectUserGroup_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // frmDefaultPropertiesResourcePool
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkApplyDefault);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDefaultPropertiesResourcePool";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmDefaultPropertiesResourcePool_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtlResourcePool)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiUserType)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcUserGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvUserGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repUserGroupDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiUserGrpType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
