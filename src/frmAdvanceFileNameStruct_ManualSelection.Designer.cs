namespace LevelManager
{
    partial class frmAdvanceFileNameStruct_ManualSelection
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdvanceFileNameStruct_ManualSelection));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.rpiPropertiesCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.rpiPropertiesIDCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.spltcntrMain = new System.Windows.Forms.SplitContainer();
            this.grpHeading = new System.Windows.Forms.GroupBox();
            this.cboBasicProp = new System.Windows.Forms.ComboBox();
            this.rdbAdvance = new System.Windows.Forms.RadioButton();
            this.rdbBasic = new System.Windows.Forms.RadioButton();
            this.grpbGridDetails = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtlbl = new System.Windows.Forms.TextBox();
            this.txtSeparator = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSeprator_Add = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnDocProp_Add = new System.Windows.Forms.Button();
            this.cboDoc_Properties = new System.Windows.Forms.ComboBox();
            this.grdAdFileNameStruct = new DevExpress.XtraGrid.GridControl();
            this.gvAdvanced = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcProperty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPropertyType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPropertyId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpi_del = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOkClose = new System.Windows.Forms.Button();
            this.btnFileApply = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gcPositionTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcObject = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcPropertyCombo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesIDCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.rpi_del)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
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
            serializableAppearanceObject1.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject1.Options.UseForeColor = true;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit1.Buttons"))), resources.GetString("repositoryItemButtonEdit1.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("repositoryItemButtonEdit1.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("repositoryItemButtonEdit1.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("repositoryItemButtonEdit1.Buttons8"), resources.GetObject("repositoryItemButtonEdit1.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemButtonEdit1.Buttons10"))), ((bool)(resources.GetObject("repositoryItemButtonEdit1.Buttons11"))))});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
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
            resources.ApplyResources(this.cboBasicProp, "cboBasicProp");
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
            this.cboBasicProp.Name = "cboBasicProp";
            // 
            // rdbAdvance
            // 
            resources.ApplyResources(this.rdbAdvance, "rdbAdvance");
            this.rdbAdvance.Name = "rdbAdvance";
            this.rdbAdvance.UseVisualStyleBackColor = true;
            this.rdbAdvance.CheckedChanged += new System.EventHandler(this.rdbBasic_CheckedChanged);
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
            resources.ApplyResources(this.grpbGridDetails, "grpbGridDetails");
            this.grpbGridDetails.Name = "grpbGridDetails";
            this.grpbGridDetails.TabStop = false;
            this.grpbGridDetails.Enter += new System.EventHandler(this.grpbGridDetails_Enter);
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.txtlbl);
            this.panel4.Controls.Add(this.txtSeparator);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.btnSeprator_Add);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.btnDocProp_Add);
            this.panel4.Controls.Add(this.cboDoc_Properties);
            this.panel4.Controls.Add(this.grdAdFileNameStruct);
            this.panel4.Name = "panel4";
            // 
            // txtlbl
            // 
            resources.ApplyResources(this.txtlbl, "txtlbl");
            this.txtlbl.Name = "txtlbl";
            this.txtlbl.ReadOnly = true;
            // 
            // txtSeparator
            // 
            resources.ApplyResources(this.txtSeparator, "txtSeparator");
            this.txtSeparator.Name = "txtSeparator";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnSeprator_Add
            // 
            resources.ApplyResources(this.btnSeprator_Add, "btnSeprator_Add");
            this.btnSeprator_Add.Name = "btnSeprator_Add";
            this.btnSeprator_Add.UseVisualStyleBackColor = true;
            this.btnSeprator_Add.Click += new System.EventHandler(this.btnSeprator_Add_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnDocProp_Add
            // 
            resources.ApplyResources(this.btnDocProp_Add, "btnDocProp_Add");
            this.btnDocProp_Add.Name = "btnDocProp_Add";
            this.btnDocProp_Add.UseVisualStyleBackColor = true;
            this.btnDocProp_Add.Click += new System.EventHandler(this.btnDocProp_Add_Click);
            // 
            // cboDoc_Properties
            // 
            this.cboDoc_Properties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDoc_Properties.FormattingEnabled = true;
            this.cboDoc_Properties.Items.AddRange(new object[] {
            resources.GetString("cboDoc_Properties.Items"),
            resources.GetString("cboDoc_Properties.Items1"),
            resources.GetString("cboDoc_Properties.Items2"),
            resources.GetString("cboDoc_Properties.Items3"),
            resources.GetString("cboDoc_Properties.Items4"),
            resources.GetString("cboDoc_Properties.Items5"),
            resources.GetString("cboDoc_Properties.Items6"),
            resources.GetString("cboDoc_Properties.Items7")});
            resources.ApplyResources(this.cboDoc_Properties, "cboDoc_Properties");
            this.cboDoc_Properties.Name = "cboDoc_Properties";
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
            this.rpi_del});
            this.grdAdFileNameStruct.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvAdvanced,
            this.gridView2});
            this.grdAdFileNameStruct.Click += new System.EventHandler(this.grdAdFileNameStruct_Click);
            this.grdAdFileNameStruct.DoubleClick += new System.EventHandler(this.grdAdFileNameStruct_DoubleClick);
            // 
            // gvAdvanced
            // 
            this.gvAdvanced.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcProperty,
            this.gcPropertyType,
            this.gcPropertyId,
            this.gcDel});
            this.gvAdvanced.GridControl = this.grdAdFileNameStruct;
            this.gvAdvanced.Name = "gvAdvanced";
            this.gvAdvanced.OptionsCustomization.AllowColumnMoving = false;
            this.gvAdvanced.OptionsCustomization.AllowColumnResizing = false;
            this.gvAdvanced.OptionsCustomization.AllowRowSizing = true;
            this.gvAdvanced.OptionsMenu.EnableColumnMenu = false;
            this.gvAdvanced.OptionsView.ShowGroupPanel = false;
            this.gvAdvanced.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAdvanced_FocusedRowChanged);
            // 
            // gcProperty
            // 
            resources.ApplyResources(this.gcProperty, "gcProperty");
            this.gcProperty.FieldName = "DISPLAY_FIELD_NAME";
            this.gcProperty.MinWidth = 320;
            this.gcProperty.Name = "gcProperty";
            this.gcProperty.OptionsColumn.AllowEdit = false;
            this.gcProperty.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcProperty.OptionsColumn.ReadOnly = true;
            this.gcProperty.OptionsFilter.AllowFilter = false;
            // 
            // gcPropertyType
            // 
            resources.ApplyResources(this.gcPropertyType, "gcPropertyType");
            this.gcPropertyType.FieldName = "PROPERTY_TYPE";
            this.gcPropertyType.Name = "gcPropertyType";
            this.gcPropertyType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcPropertyType.OptionsFilter.AllowFilter = false;
            // 
            // gcPropertyId
            // 
            resources.ApplyResources(this.gcPropertyId, "gcPropertyId");
            this.gcPropertyId.ColumnEdit = this.rpiPropertiesIDCombo;
            this.gcPropertyId.FieldName = "PROPERTY_ID";
            this.gcPropertyId.Name = "gcPropertyId";
            // 
            // gcDel
            // 
            this.gcDel.ColumnEdit = this.rpi_del;
            this.gcDel.MinWidth = 25;
            this.gcDel.Name = "gcDel";
            this.gcDel.OptionsFilter.AllowAutoFilter = false;
            this.gcDel.OptionsFilter.AllowFilter = false;
            this.gcDel.OptionsFilter.ImmediateUpdateAutoFilter = false;
            this.gcDel.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcDel.UnboundType = DevExpress.Data.UnboundColumnType.Object;
            resources.ApplyResources(this.gcDel, "gcDel");
            // 
            // rpi_del
            // 
            resources.ApplyResources(this.rpi_del, "rpi_del");
            serializableAppearanceObject2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            serializableAppearanceObject2.ForeColor = System.Drawing.Color.Red;
            serializableAppearanceObject2.Options.UseFont = true;
            serializableAppearanceObject2.Options.UseForeColor = true;
            this.rpi_del.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpi_del.Buttons"))), resources.GetString("rpi_del.Buttons1"), ((int)(resources.GetObject("rpi_del.Buttons2"))), ((bool)(resources.GetObject("rpi_del.Buttons3"))), ((bool)(resources.GetObject("rpi_del.Buttons4"))), ((bool)(resources.GetObject("rpi_del.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("rpi_del.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("rpi_del.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("rpi_del.Buttons8"), resources.GetObject("rpi_del.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("rpi_del.Buttons10"))), ((bool)(resources.GetObject("rpi_del.Buttons11"))))});
            this.rpi_del.Name = "rpi_del";
            this.rpi_del.Click += new System.EventHandler(this.rpi_del_Click);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdAdFileNameStruct;
            this.gridView2.Name = "gridView2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnOkClose);
            this.panel1.Controls.Add(this.btnFileApply);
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
            // btnFileApply
            // 
            resources.ApplyResources(this.btnFileApply, "btnFileApply");
            this.btnFileApply.Name = "btnFileApply";
            this.btnFileApply.UseVisualStyleBackColor = true;
            this.btnFileApply.Click += new System.EventHandler(this.btnOKClose_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.spltcntrMain);
            this.panel2.Name = "panel2";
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
            // frmAdvanceFileNameStruct_ManualSelection
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdvanceFileNameStruct_ManualSelection";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAdvanceFileNameStruct_ManualSelection_FormClosed);
            this.Load += new System.EventHandler(this.frmAdvanceFileNameStruct_ManualSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiPropertiesIDCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.spltcntrMain.Panel1.ResumeLayout(false);
            this.spltcntrMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spltcntrMain)).EndInit();
            this.spltcntrMain.ResumeLayout(false);
            this.grpHeading.ResumeLayout(false);
            this.grpHeading.PerformLayout();
            this.grpbGridDetails.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAdFileNameStruct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvAdvanced)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpi_del)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private System.Windows.Forms.SplitContainer spltcntrMain;
        private System.Windows.Forms.GroupBox grpbGridDetails;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFileApply;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOkClose;
        private DevExpress.XtraGrid.Columns.GridColumn gcPositionTo;
        private DevExpress.XtraGrid.Columns.GridColumn gcIs;
        private DevExpress.XtraGrid.Columns.GridColumn gcObject;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyCombo;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiPropertiesCombo;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiPropertiesIDCombo;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txtSeparator;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnSeprator_Add;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnDocProp_Add;
        private System.Windows.Forms.ComboBox cboDoc_Properties;
        private DevExpress.XtraGrid.GridControl grdAdFileNameStruct;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAdvanced;
        private DevExpress.XtraGrid.Columns.GridColumn gcProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyType;
        private DevExpress.XtraGrid.Columns.GridColumn gcPropertyId;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit rpi_del;
        private System.Windows.Forms.GroupBox grpHeading;
        private System.Windows.Forms.ComboBox cboBasicProp;
        private System.Windows.Forms.RadioButton rdbAdvance;
        private System.Windows.Forms.RadioButton rdbBasic;
        private DevExpress.XtraGrid.Columns.GridColumn gcDel;
        private System.Windows.Forms.TextBox txtlbl;
    }
}
