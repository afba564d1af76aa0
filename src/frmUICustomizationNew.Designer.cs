namespace LevelManager
{
    partial class frmUICustomizationNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUICustomizationNew));
            this.btnClearProject = new System.Windows.Forms.Button();
            this.btnProject = new System.Windows.Forms.Button();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.rbDetails = new System.Windows.Forms.RadioButton();
            this.rbAdd = new System.Windows.Forms.RadioButton();
            this.cboViews = new System.Windows.Forms.ComboBox();
            this.lblVew = new System.Windows.Forms.Label();
            this.btnCustomView = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.grdProperties = new DevExpress.XtraGrid.GridControl();
            this.gvProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcMandatory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripchkMadatory = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcProperty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGoups = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiCGroups = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcPROPERTY_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPROPERTY_FIELD_NAME = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDATA_TYPE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcLENGTH = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPROPERTY_GROUP_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDISPLAY_ORDER = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lnkConfigProperty = new System.Windows.Forms.LinkLabel();
            this.btnMovUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnConfigureProperty = new System.Windows.Forms.Button();
            this.grdPropertySet = new DevExpress.XtraGrid.GridControl();
            this.gvPropertySet = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcPropertySets = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcSetAsDefalt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiDefault = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.gcPropSetID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnPropertySetUpdate = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnRemovePropSet = new System.Windows.Forms.Button();
            this.btnAddPropSet = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.chkExtendtochildDeflt = new System.Windows.Forms.CheckBox();
            this.grp1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripchkMadatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCGroups)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPropertySet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPropertySet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDefault)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.grp1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClearProject
            // 
            resources.ApplyResources(this.btnClearProject, "btnClearProject");
            this.btnClearProject.Name = "btnClearProject";
            this.btnClearProject.UseVisualStyleBackColor = true;
            this.btnClearProject.Click += new System.EventHandler(this.btnClearProject_Click);
            // 
            // btnProject
            // 
            resources.ApplyResources(this.btnProject, "btnProject");
            this.btnProject.Name = "btnProject";
            this.btnProject.UseVisualStyleBackColor = true;
            this.btnProject.Click += new System.EventHandler(this.btnProject_Click);
            // 
            // txtProject
            // 
            resources.ApplyResources(this.txtProject, "txtProject");
            this.txtProject.Name = "txtProject";
            this.txtProject.ReadOnly = true;
            // 
            // lblProject
            // 
            resources.ApplyResources(this.lblProject, "lblProject");
            this.lblProject.Name = "lblProject";
            // 
            // rbDetails
            // 
            resources.ApplyResources(this.rbDetails, "rbDetails");
            this.rbDetails.Name = "rbDetails";
            this.rbDetails.TabStop = true;
            this.rbDetails.UseVisualStyleBackColor = true;
            // 
            // rbAdd
            // 
            this.rbAdd.Checked = true;
            resources.ApplyResources(this.rbAdd, "rbAdd");
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.TabStop = true;
            this.rbAdd.UseVisualStyleBackColor = true;
            // 
            // cboViews
            // 
            this.cboViews.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViews.FormattingEnabled = true;
            resources.ApplyResources(this.cboViews, "cboViews");
            this.cboViews.Name = "cboViews";
            this.cboViews.SelectedIndexChanged += new System.EventHandler(this.cboViews_SelectedIndexChanged);
            // 
            // lblVew
            // 
            resources.ApplyResources(this.lblVew, "lblVew");
            this.lblVew.Name = "lblVew";
            this.lblVew.Click += new System.EventHandler(this.lblVew_Click);
            // 
            // btnCustomView
            // 
            resources.ApplyResources(this.btnCustomView, "btnCustomView");
            this.btnCustomView.Name = "btnCustomView";
            this.btnCustomView.UseVisualStyleBackColor = true;
            this.btnCustomView.Click += new System.EventHandler(this.btnCustomView_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.grdProperties);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdPropertySet);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            // 
            // grdProperties
            // 
            resources.ApplyResources(this.grdProperties, "grdProperties");
            this.grdProperties.MainView = this.gvProperties;
            this.grdProperties.Name = "grdProperties";
            this.grdProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiCGroups,
            this.ripchkMadatory});
            this.grdProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProperties});
            // 
            // gvProperties
            // 
            this.gvProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcMandatory,
            this.gcProperty,
            this.gcGoups,
            this.gcPROPERTY_ID,
            this.gcPROPERTY_FIELD_NAME,
            this.gcDATA_TYPE,
            this.gcLENGTH,
            this.gcPROPERTY_GROUP_ID,
            this.gcDISPLAY_ORDER,
            this.gridColumn1});
            this.gvProperties.GridControl = this.grdProperties;
            this.gvProperties.Name = "gvProperties";
            this.gvProperties.OptionsCustomization.AllowGroup = false;
            this.gvProperties.OptionsCustomization.AllowSort = false;
            this.gvProperties.OptionsMenu.EnableColumnMenu = false;
            this.gvProperties.OptionsMenu.EnableFooterMenu = false;
            this.gvProperties.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvProperties.OptionsView.ShowAutoFilterRow = true;
            this.gvProperties.OptionsView.ShowGroupPanel = false;
            // 
            // gcMandatory
            // 
            resources.ApplyResources(this.gcMandatory, "gcMandatory");
            this.gcMandatory.ColumnEdit = this.ripchkMadatory;
            this.gcMandatory.FieldName = "MANDATORY";
            this.gcMandatory.Name = "gcMandatory";
            this.gcMandatory.OptionsColumn.AllowMove = false;
            // 
            // ripchkMadatory
            // 
            resources.ApplyResources(this.ripchkMadatory, "ripchkMadatory");
            this.ripchkMadatory.Name = "ripchkMadatory";
            this.ripchkMadatory.ValueChecked = 1;
            this.ripchkMadatory.ValueUnchecked = 0;
            // 
            // gcProperty
            // 
            resources.ApplyResources(this.gcProperty, "gcProperty");
            this.gcProperty.FieldName = "PROPERTY_DISPLAY_NAME";
            this.gcProperty.Name = "gcProperty";
            this.gcProperty.OptionsColumn.AllowEdit = false;
            this.gcProperty.OptionsColumn.AllowMove = false;
            // 
            // gcGoups
            // 
            resources.ApplyResources(this.gcGoups, "gcGoups");
            this.gcGoups.ColumnEdit = this.rpiCGroups;
            this.gcGoups.FieldName = "PROPERTY_GROUP_NAME";
            this.gcGoups.Name = "gcGoups";
            this.gcGoups.OptionsColumn.AllowMove = false;
            // 
            // rpiCGroups
            // 
            resources.ApplyResources(this.rpiCGroups, "rpiCGroups");
            this.rpiCGroups.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiCGroups.Buttons"))))});
            this.rpiCGroups.Name = "rpiCGroups";
            this.rpiCGroups.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // gcPROPERTY_ID
            // 
            resources.ApplyResources(this.gcPROPERTY_ID, "gcPROPERTY_ID");
            this.gcPROPERTY_ID.FieldName = "PROPERTY_ID";
            this.gcPROPERTY_ID.Name = "gcPROPERTY_ID";
            this.gcPROPERTY_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcPROPERTY_FIELD_NAME
            // 
            resources.ApplyResources(this.gcPROPERTY_FIELD_NAME, "gcPROPERTY_FIELD_NAME");
            this.gcPROPERTY_FIELD_NAME.FieldName = "PROPERTY_FIELD_NAME";
            this.gcPROPERTY_FIELD_NAME.Name = "gcPROPERTY_FIELD_NAME";
            this.gcPROPERTY_FIELD_NAME.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcDATA_TYPE
            // 
            resources.ApplyResources(this.gcDATA_TYPE, "gcDATA_TYPE");
            this.gcDATA_TYPE.FieldName = "DATA_TYPE";
            this.gcDATA_TYPE.Name = "gcDATA_TYPE";
            this.gcDATA_TYPE.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcLENGTH
            // 
            resources.ApplyResources(this.gcLENGTH, "gcLENGTH");
            this.gcLENGTH.FieldName = "LENGTH";
            this.gcLENGTH.Name = "gcLENGTH";
            this.gcLENGTH.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcPROPERTY_GROUP_ID
            // 
            resources.ApplyResources(this.gcPROPERTY_GROUP_ID, "gcPROPERTY_GROUP_ID");
            this.gcPROPERTY_GROUP_ID.Name = "gcPROPERTY_GROUP_ID";
            this.gcPROPERTY_GROUP_ID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gcDISPLAY_ORDER
            // 
            resources.ApplyResources(this.gcDISPLAY_ORDER, "gcDISPLAY_ORDER");
            this.gcDISPLAY_ORDER.FieldName = "DISPLAY_ORDER";
            this.gcDISPLAY_ORDER.Name = "gcDISPLAY_ORDER";
            this.gcDISPLAY_ORDER.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lnkConfigProperty);
            this.groupBox2.Controls.Add(this.btnMovUp);
            this.groupBox2.Controls.Add(this.btnMoveDown);
            this.groupBox2.Controls.Add(this.btnConfigureProperty);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // lnkConfigProperty
            // 
            resources.ApplyResources(this.lnkConfigProperty, "lnkConfigProperty");
            this.lnkConfigProperty.Name = "lnkConfigProperty";
            this.lnkConfigProperty.TabStop = true;
            this.lnkConfigProperty.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkConfigProperty_LinkClicked);
            // 
            // btnMovUp
            // 
            resources.ApplyResources(this.btnMovUp, "btnMovUp");
            this.btnMovUp.Name = "btnMovUp";
            this.btnMovUp.UseVisualStyleBackColor = true;
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            // 
            // btnConfigureProperty
            // 
            resources.ApplyResources(this.btnConfigureProperty, "btnConfigureProperty");
            this.btnConfigureProperty.Name = "btnConfigureProperty";
            this.btnConfigureProperty.UseVisualStyleBackColor = true;
            this.btnConfigureProperty.Click += new System.EventHandler(this.btnConfigureProperty_Click);
            // 
            // grdPropertySet
            // 
            resources.ApplyResources(this.grdPropertySet, "grdPropertySet");
            this.grdPropertySet.MainView = this.gvPropertySet;
            this.grdPropertySet.Name = "grdPropertySet";
            this.grdPropertySet.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiDefault});
            this.grdPropertySet.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPropertySet});
            // 
            // gvPropertySet
            // 
            this.gvPropertySet.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcPropertySets,
            this.gcSetAsDefalt,
            this.gcPropSetID});
            this.gvPropertySet.GridControl = this.grdPropertySet;
            this.gvPropertySet.Name = "gvPropertySet";
            this.gvPropertySet.OptionsCustomization.AllowGroup = false;
            this.gvPropertySet.OptionsCustomization.AllowSort = false;
            this.gvPropertySet.OptionsMenu.EnableColumnMenu = false;
            this.gvPropertySet.OptionsMenu.EnableFooterMenu = false;
            this.gvPropertySet.OptionsMenu.EnableGroupPanelMenu = false;
            this.gvPropertySet.OptionsView.ShowAutoFilterRow = true;
            this.gvPropertySet.OptionsView.ShowGroupPanel = false;
            // 
            // gcPropertySets
            // 
            resources.ApplyResources(this.gcPropertySets, "gcPropertySets");
            this.gcPropertySets.FieldName = "PROPERTY_SET_NAME";
            this.gcPropertySets.Name = "gcPropertySets";
            // 
            // gcSetAsDefalt
            // 
            resources.ApplyResources(this.gcSetAsDefalt, "gcSetAsDefalt");
            this.gcSetAsDefalt.ColumnEdit = this.rpiDefault;
            this.gcSetAsDefalt.FieldName = "IS_DEFAULT_PROPERTY_SET";
            this.gcSetAsDefalt.Name = "gcSetAsDefalt";
            // 
            // rpiDefault
            // 
            this.rpiDefault.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(((object)(resources.GetObject("rpiDefault.Items"))), resources.GetString("rpiDefault.Items1"))});
            this.rpiDefault.Name = "rpiDefault";
            // 
            // gcPropSetID
            // 
            resources.ApplyResources(this.gcPropSetID, "gcPropSetID");
            this.gcPropSetID.FieldName = "PROPERTY_SET_ID";
            this.gcPropSetID.Name = "gcPropSetID";
            this.gcPropSetID.OptionsColumn.AllowEdit = false;
            this.gcPropSetID.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnPropertySetUpdate);
            this.groupBox3.Controls.Add(this.btnImport);
            this.groupBox3.Controls.Add(this.btnRemovePropSet);
            this.groupBox3.Controls.Add(this.btnAddPropSet);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // btnPropertySetUpdate
            // 
            resources.ApplyResources(this.btnPropertySetUpdate, "btnPropertySetUpdate");
            this.btnPropertySetUpdate.Name = "btnPropertySetUpdate";
            this.btnPropertySetUpdate.UseVisualStyleBackColor = true;
            this.btnPropertySetUpdate.Click += new System.EventHandler(this.btnPropertySetUpdate_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // btnRemovePropSet
            // 
            resources.ApplyResources(this.btnRemovePropSet, "btnRemovePropSet");
            this.btnRemovePropSet.Name = "btnRemovePropSet";
            this.btnRemovePropSet.UseVisualStyleBackColor = true;
            this.btnRemovePropSet.Click += new System.EventHandler(this.btnRemovePropSet_Click);
            // 
            // btnAddPropSet
            // 
            resources.ApplyResources(this.btnAddPropSet, "btnAddPropSet");
            this.btnAddPropSet.Name = "btnAddPropSet";
            this.btnAddPropSet.UseVisualStyleBackColor = true;
            this.btnAddPropSet.Click += new System.EventHandler(this.btnAddPropSet_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.linkLabel1);
            this.groupBox4.Controls.Add(this.chkExtendtochildDeflt);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            // 
            // chkExtendtochildDeflt
            // 
            resources.ApplyResources(this.chkExtendtochildDeflt, "chkExtendtochildDeflt");
            this.chkExtendtochildDeflt.Name = "chkExtendtochildDeflt";
            this.chkExtendtochildDeflt.UseVisualStyleBackColor = true;
            // 
            // grp1
            // 
            this.grp1.Controls.Add(this.label2);
            this.grp1.Controls.Add(this.label1);
            this.grp1.Controls.Add(this.rbDetails);
            this.grp1.Controls.Add(this.rbAdd);
            this.grp1.Controls.Add(this.cboViews);
            this.grp1.Controls.Add(this.btnClearProject);
            this.grp1.Controls.Add(this.btnProject);
            this.grp1.Controls.Add(this.lblVew);
            this.grp1.Controls.Add(this.txtProject);
            this.grp1.Controls.Add(this.lblProject);
            resources.ApplyResources(this.grp1, "grp1");
            this.grp1.Name = "grp1";
            this.grp1.TabStop = false;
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
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.panel1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnCustomView);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmUICustomizationNew
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.grp1);
            this.Controls.Add(this.groupBox4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUICustomizationNew";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmUICustomizationNew_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripchkMadatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCGroups)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPropertySet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPropertySet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiDefault)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.grp1.ResumeLayout(false);
            this.grp1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnClearProject;
        private System.Windows.Forms.Button btnProject;
        private System.Windows.Forms.TextBox txtProject;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.RadioButton rbDetails;
        private System.Windows.Forms.RadioButton rbAdd;
        private System.Windows.Forms.ComboBox cboViews;
        private System.Windows.Forms.Label lblVew;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraGrid.GridControl grdProperties;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProperties;
        private DevExpress.XtraGrid.Columns.GridColumn gcMandatory;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ripchkMadatory;
        private DevExpress.XtraGrid.Columns.GridColumn gcProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gcGoups;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiCGroups;
        private System.Windows.Forms.Button btnConfigureProperty;
        private DevExpress.XtraGrid.GridControl grdPropertySet;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPropertySet;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertySets;
        private DevExpress.XtraGrid.Columns.GridColumn gcSetAsDefalt;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup rpiDefault;
        private System.Windows.Forms.Button btnMovUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnRemovePropSet;
        private System.Windows.Forms.Button btnAddPropSet;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnPropertySetUpdate;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.CheckBox chkExtendtochildDeflt;
        private DevExpress.XtraGrid.Columns.GridColumn gcPROPERTY_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcPROPERTY_FIELD_NAME;
        private DevExpress.XtraGrid.Columns.GridColumn gcDATA_TYPE;
        private DevExpress.XtraGrid.Columns.GridColumn gcLENGTH;
        private DevExpress.XtraGrid.Columns.GridColumn gcPROPERTY_GROUP_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcDISPLAY_ORDER;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.Button btnCustomView;
        private System.Windows.Forms.GroupBox grp1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.LinkLabel lnkConfigProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropSetID;
    }
}
