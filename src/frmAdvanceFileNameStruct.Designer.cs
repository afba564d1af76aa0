namespace LevelManager
{
    partial class frmAdvanceFileNameStruct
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvanceFileNameStruct));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.spltcntrMain = new System.Windows.Forms.SplitContainer();
            this.grpHeading = new System.Windows.Forms.GroupBox();
            this.cboBasicProp = new System.Windows.Forms.ComboBox();
            this.rdbAdvance = new System.Windows.Forms.RadioButton();
            this.rdbBasic = new System.Windows.Forms.RadioButton();
            this.grpbGridDetails = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.grdAdFileNameStruct = new DevExpress.XtraGrid.GridControl();
            this.gvAdvanced = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcProperty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiPropertiesCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcSeprator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiSepratorCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcPropertyId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiPropertiesIDCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAADD = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOkClose = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnFileApply = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gcPositionTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPropertyCombo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spltcntrMain)).BeginInit();
            this.spltcntrMain.Panel1.SuspendLayout();
            this.spltcntrMain.Panel2.SuspendLayout();
            this.spltcntrMain.SuspendLayout();
            this.grpHeading.SuspendLayout();
            this.grpbGridDetails.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdFileNameStruct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvanced)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSepratorCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesIDCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // spltcntrMain
            // 
            resources.ApplyResources(this.spltcntrMain, "spltcntrMain");
            this.spltcntrMain.Name = "spltcntrMain";
            // 
            // spltcntrMain.Panel1
            // 
            this.spltcntrMain.Panel1.Controls.Add(this.grpHeading);
            // 
            // spltcntrMain.Panel2
            // 
            this.spltcntrMain.Panel2.Controls.Add(this.grpbGridDetails);
            // 
            // grpHeading
            // 
            this.grpHeading.Controls.Add(this.cboBasicProp);
            this.grpHeading.Controls.Add(this.rdbAdvance);
            this.grpHeading.Controls.Add(this.rdbBasic);
            resources.ApplyResources(this.grpHeading, "grpHeading");
            this.grpHeading.Name = "grpHeading";
            this.grpHeading.TabStop = false;
            // 
            // cboBasicProp
            // 
            this.cboBasicProp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBasicProp.FormattingEnabled = true;
            this.cboBasicProp.Items.AddRange(new object[] {
            resources.GetString("cboBasicProp.Items"),
            resources.GetString("cboBasicProp.Items1"),
            resources.GetString("cboBasicProp.Items2"),
            resources.GetString("cboBasicProp.Items3"),
            resources.GetString("cboBasicProp.Items4"),
            resources.GetString("cboBasicProp.Items5"),
            resources.GetString("cboBasicProp.Items6"),
            resources.GetString("cboBasicProp.Items7")});
            resources.ApplyResources(this.cboBasicProp, "cboBasicProp");
            this.cboBasicProp.Name = "cboBasicProp";
            // 
            // rdbAdvance
            // 
            resources.ApplyResources(this.rdbAdvance, "rdbAdvance");
            this.rdbAdvance.Name = "rdbAdvance";
            this.rdbAdvance.UseVisualStyleBackColor = true;
            // 
            // rdbBasic
            // 
            resources.ApplyResources(this.rdbBasic, "rdbBasic");
            this.rdbBasic.Checked = true;
            this.rdbBasic.Name = "rdbBasic";
            this.rdbBasic.TabStop = true;
            this.rdbBasic.UseVisualStyleBackColor = true;
            this.rdbBasic.CheckedChanged += new System.EventHandler(this.rdbBasic_CheckedChanged);
            // 
            // grpbGridDetails
            // 
            this.grpbGridDetails.Controls.Add(this.panel4);
            this.grpbGridDetails.Controls.Add(this.panel3);
            resources.ApplyResources(this.grpbGridDetails, "grpbGridDetails");
            this.grpbGridDetails.Name = "grpbGridDetails";
            this.grpbGridDetails.TabStop = false;
            this.grpbGridDetails.Enter += new System.EventHandler(this.grpbGridDetails_Enter);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.grdAdFileNameStruct);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // grdAdFileNameStruct
            // 
            resources.ApplyResources(this.grdAdFileNameStruct, "grdAdFileNameStruct");
            gridLevelNode1.RelationName = "Level1";
            this.grdAdFileNameStruct.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdAdFileNameStruct.MainView = this.gvAdvanced;
            this.grdAdFileNameStruct.Name = "grdAdFileNameStruct";
            this.grdAdFileNameStruct.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiPropertiesCombo,
            this.rpiSepratorCombo,
            this.rpiPropertiesIDCombo,
            this.repositoryItemComboBox2});
            this.grdAdFileNameStruct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdvanced});
            // 
            // gvAdvanced
            // 
            this.gvAdvanced.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcProperty,
            this.gcSeprator,
            this.gcPropertyId});
            this.gvAdvanced.GridControl = this.grdAdFileNameStruct;
            this.gvAdvanced.Name = "gvAdvanced";
            this.gvAdvanced.OptionsCustomization.AllowColumnMoving = false;
            this.gvAdvanced.OptionsCustomization.AllowColumnResizing = false;
            this.gvAdvanced.OptionsMenu.EnableColumnMenu = false;
            this.gvAdvanced.OptionsView.ColumnAutoWidth = false;
            this.gvAdvanced.OptionsView.ShowGroupPanel = false;
            this.gvAdvanced.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAdvanced_FocusedRowChanged);
            // 
            // gcProperty
            // 
            resources.ApplyResources(this.gcProperty, "gcProperty");
            this.gcProperty.ColumnEdit = this.rpiPropertiesCombo;
            this.gcProperty.FieldName = "DISPLAY_FIELD_NAME";
            this.gcProperty.Name = "gcProperty";
            this.gcProperty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcProperty.OptionsFilter.AllowFilter = false;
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
            this.rpiPropertiesCombo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.rpiPropertiesCombo.EditValueChanged += new System.EventHandler(this.rpiPropertiesCombo_EditValueChanged);
            this.rpiPropertiesCombo.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rpiPropertiesCombo_EditValueChanging);
            // 
            // gcSeprator
            // 
            resources.ApplyResources(this.gcSeprator, "gcSeprator");
            this.gcSeprator.ColumnEdit = this.rpiSepratorCombo;
            this.gcSeprator.FieldName = "SEPARATOR";
            this.gcSeprator.Name = "gcSeprator";
            this.gcSeprator.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.gcSeprator.OptionsFilter.AllowFilter = false;
            // 
            // rpiSepratorCombo
            // 
            resources.ApplyResources(this.rpiSepratorCombo, "rpiSepratorCombo");
            this.rpiSepratorCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiSepratorCombo.Buttons"))))});
            this.rpiSepratorCombo.Name = "rpiSepratorCombo";
            this.rpiSepratorCombo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gcPropertyId
            // 
            resources.ApplyResources(this.gcPropertyId, "gcPropertyId");
            this.gcPropertyId.ColumnEdit = this.rpiPropertiesIDCombo;
            this.gcPropertyId.FieldName = "PROPERTY_ID";
            this.gcPropertyId.Name = "gcPropertyId";
            // 
            // rpiPropertiesIDCombo
            // 
            resources.ApplyResources(this.rpiPropertiesIDCombo, "rpiPropertiesIDCombo");
            this.rpiPropertiesIDCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiPropertiesIDCombo.Buttons"))))});
            this.rpiPropertiesIDCombo.Name = "rpiPropertiesIDCombo";
            // 
            // repositoryItemComboBox2
            // 
            resources.ApplyResources(this.repositoryItemComboBox2, "repositoryItemComboBox2");
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBox2.Buttons"))))});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnRemove);
            this.panel3.Controls.Add(this.btnAADD);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click_1);
            // 
            // btnAADD
            // 
            resources.ApplyResources(this.btnAADD, "btnAADD");
            this.btnAADD.Name = "btnAADD";
            this.btnAADD.UseVisualStyleBackColor = true;
            this.btnAADD.Click += new System.EventHandler(this.btnAADD_Click_1);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOkClose);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnFileApply);
            resources.ApplyResources(this.panel1, "panel1");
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
            // btnFileApply
            // 
            resources.ApplyResources(this.btnFileApply, "btnFileApply");
            this.btnFileApply.Name = "btnFileApply";
            this.btnFileApply.UseVisualStyleBackColor = true;
            this.btnFileApply.Click += new System.EventHandler(this.btnOKClose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.spltcntrMain);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // gcPositionTo
            // 
            resources.ApplyResources(this.gcPositionTo, "gcPositionTo");
            this.gcPositionTo.FieldName = "POSITION_TO";
            this.gcPositionTo.Name = "gcPositionTo";
            this.gcPositionTo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcPositionTo.OptionsColumn.AllowMove = false;
            // 
            // gcIs
            // 
            resources.ApplyResources(this.gcIs, "gcIs");
            this.gcIs.FieldName = "IIS";
            this.gcIs.Name = "gcIs";
            this.gcIs.OptionsColumn.AllowEdit = false;
            this.gcIs.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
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
            this.gcObject.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcObject.OptionsColumn.AllowMove = false;
            this.gcObject.OptionsColumn.AllowShowHide = false;
            // 
            // gcPropertyCombo
            // 
            resources.ApplyResources(this.gcPropertyCombo, "gcPropertyCombo");
            this.gcPropertyCombo.FieldName = "PROPERTY_COMBO";
            this.gcPropertyCombo.Name = "gcPropertyCombo";
            this.gcPropertyCombo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gcPropertyCombo.OptionsColumn.AllowMove = false;
            this.gcPropertyCombo.OptionsColumn.AllowShowHide = false;
            // 
            // frmAdvanceFileNameStruct
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvanceFileNameStruct";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAdvanceFileNameStruct_FormClosed);
            this.Load += new System.EventHandler(this.frmAdvanceFileNameStruct_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.spltcntrMain.Panel1.ResumeLayout(false);
            this.spltcntrMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltcntrMain)).EndInit();
            this.spltcntrMain.ResumeLayout(false);
            this.grpHeading.ResumeLayout(false);
            this.grpHeading.PerformLayout();
            this.grpbGridDetails.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdAdFileNameStruct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSepratorCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesIDCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.SplitContainer spltcntrMain;
        private System.Windows.Forms.GroupBox grpHeading;
        private System.Windows.Forms.ComboBox cboBasicProp;
        private System.Windows.Forms.RadioButton rdbAdvance;
        private System.Windows.Forms.RadioButton rdbBasic;
        private System.Windows.Forms.GroupBox grpbGridDetails;
        private DevExpress.XtraGrid.GridControl grdAdFileNameStruct;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAdvanced;
        private DevExpress.XtraGrid.Columns.GridColumn gcProperty;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiPropertiesCombo;
        private DevExpress.XtraGrid.Columns.GridColumn gcSeprator;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFileApply;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOkClose;
        private DevExpress.XtraGrid.Columns.GridColumn gcPositionTo;
        private DevExpress.XtraGrid.Columns.GridColumn gcIs;
        private DevExpress.XtraGrid.Columns.GridColumn gcObject;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyCombo;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAADD;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiSepratorCombo;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyId;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiPropertiesIDCombo;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
    }
}
