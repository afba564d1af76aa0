#region NameSpaces
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;

using System.Text;

using Utilities;
#endregion

namespace LevelManager
{
    /// <summary>
    /// frmUICustomization : Form to customize the properties shown in the add and detail views.
    /// </summary>
    public partial class frmUICustomization : System.Windows.Forms.Form
    {
        #region Data Members
        /// <summary>
        /// Static, so these view ids are shared by every instance of this form and keep their
        /// values after it closes. Each starts at 0 until set.
        /// </summary>
        private static int iViewId_AddDoc = 0;
        private static int iViewId_DetDoc = 0;
        private static int iRbChkdIndicator = 0;
      
        private static int iViewId_AddPart = 0;
        private static int iViewId_DetPart = 0;

        private static int iViewId_AddTask = 0;
        private static int iViewId_DetTask = 0;
        
        /// <summary>
        /// Members are numbered from 0 in declared order, so inserting or reordering one changes
        /// the number of every later member.
        /// </summary>
        public enum UICustomizationDSColumns
        {
            GENO_KEY,
            GROUP_ID,
            FIELD_NAME,
            IS_MANDATORY,
            DEFAULT_VALUE,
            IS_CORRESPONDENCE,
            VIEW_ID,
            IS_SELECTED_VIEW,
            IS_MODIFIED,
            DEFAULT_VALUE_INTERNAL,
            DEFAULT_VALUE_INTERNAL_ID,
            IS_CUSTOM,
            SL_NO,
            DISPLAY,
            LOGIN_NAME,
            CUSTOMIZE_OBJECT
        }

        private DevExpress.XtraGrid.GridControl grdProperties;
        /// <summary>
        /// Sorting and grouping are off, so clicking a column never reorders rows. Only the move up
        /// and move down buttons change the order.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gvProperties;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox chkExtendtochildDeflt;
        private System.Windows.Forms.Button btnClearSelctedItem;
        private System.Windows.Forms.CheckBox chkInheritParentDeflt;
        private System.Windows.Forms.CheckBox chkApplyDefault;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.Columns.GridColumn gcDisplay;
        private DevExpress.XtraGrid.Columns.GridColumn gcProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gcGoups;
        private DevExpress.XtraGrid.Columns.GridColumn gcMandatory;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiCGroups;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox rpiCDefaultvalue;
        /// <summary>
        /// Stores the integers 1 and 0, not booleans.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCheck;
        private System.Windows.Forms.Label lblVew;
        private System.Windows.Forms.ComboBox cboViews;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit ripchkMadatory;
        /// <summary>
        /// Accepts dates from 1-Jan-1753 to 31-Dec-9998, shown as dd-MMM-yyyy.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit ripDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ripButtonEdit;
        /// <summary>
        /// Whole numbers only, at most 100.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit ripSpinEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit ripTextEdit;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMovUp;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.RadioButton rbdoc_details;
        private System.Windows.Forms.RadioButton rbdoc_Add;
        private Label lblCustomis;
        private Panel panel4;
        private Label lblGenealogyOptions;
        private CheckBox chkSelectAll;
        private SplitContainer SplitGird_Chkbox;
        /// <summary>
        /// Stores the strings "1" and "0", unlike rpiCheck, which stores integers.
        /// </summary>
        private RepositoryItemCheckEdit rpiCheckValueEdit;
        private RepositoryItemImageComboBox riicCheck;
        private Button btnClear;
        private Button btnProject;
        /// <summary>
        /// Read-only, so only code can change the project text.
        /// </summary>
        private TextBox txtProject;
        private Label lblProject;
        private Label label1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gcDefaultValue;
        private Button btnLockView;
        private DevExpress.XtraGrid.Columns.GridColumn gcDataType;
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUICustomization));
            this.grdProperties = new DevExpress.XtraGrid.GridControl();
            this.gvProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcDisplay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcProperty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGoups = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiCGroups = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gcMandatory = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ripchkMadatory = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gcDefaultValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiCDefaultvalue = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ripDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.ripButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.ripSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.ripTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.rpiCheckValueEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.riicCheck = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkExtendtochildDeflt = new System.Windows.Forms.CheckBox();
            this.btnClearSelctedItem = new System.Windows.Forms.Button();
            this.chkInheritParentDeflt = new System.Windows.Forms.CheckBox();
            this.chkApplyDefault = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SplitGird_Chkbox = new System.Windows.Forms.SplitContainer();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMovUp = new System.Windows.Forms.Button();
            this.lblVew = new System.Windows.Forms.Label();
            this.cboViews = new System.Windows.Forms.ComboBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLockView = new System.Windows.Forms.Button();
            this.lblCustomis = new System.Windows.Forms.Label();
            this.rbdoc_Add = new System.Windows.Forms.RadioButton();
            this.rbdoc_details = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblGenealogyOptions = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnProject = new System.Windows.Forms.Button();
            this.txtProject = new System.Windows.Forms.TextBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDataType = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripchkMadatory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCDefaultvalue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripDateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheckValueEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicCheck)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitGird_Chkbox)).BeginInit();
            this.SplitGird_Chkbox.Panel1.SuspendLayout();
            this.SplitGird_Chkbox.Panel2.SuspendLayout();
            this.SplitGird_Chkbox.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdProperties
            // 
            resources.ApplyResources(this.grdProperties, "grdProperties");
            this.grdProperties.MainView = this.gvProperties;
            this.grdProperties.Name = "grdProperties";
            this.grdProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiCGroups,
            this.rpiCDefaultvalue,
            this.rpiCheck,
            this.ripchkMadatory,
            this.ripDateEdit,
            this.ripButtonEdit,
            this.ripSpinEdit,
            this.ripTextEdit,
            this.rpiCheckValueEdit,
            this.riicCheck});
            this.grdProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProperties});
            // 
            // gvProperties
            // 
            this.gvProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcDisplay,
            this.gcProperty,
            this.gcGoups,
            this.gcMandatory,
            this.gcDefaultValue,
            this.gcDataType});
            this.gvProperties.GridControl = this.grdProperties;
            this.gvProperties.Name = "gvProperties";
            this.gvProperties.OptionsCustomization.AllowGroup = false;
            this.gvProperties.OptionsCustomization.AllowSort = false;
            this.gvProperties.OptionsMenu.EnableColumnMenu = false;
            this.gvProperties.OptionsMenu.EnableFooterMenu = false;
            this.gvProperties.OptionsMenu.EnableGroupPanelMenu = false;            
            this.gvProperties.OptionsView.ShowAutoFilterRow = true;
            this.gvProperties.OptionsView.ShowGroupPanel = false;
            this.gvProperties.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvProperties_FocusedRowChanged);
            this.gvProperties.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(this.gvProperties_FocusedColumnChanged);
            this.gvProperties.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvProperties_CellValueChanged);
            // 
            // gcDisplay
            // 
            resources.ApplyResources(this.gcDisplay, "gcDisplay");
            this.gcDisplay.ColumnEdit = this.rpiCheck;
            this.gcDisplay.FieldName = "ICHECK";
            this.gcDisplay.Name = "gcDisplay";
            this.gcDisplay.OptionsColumn.AllowMove = false;
            // 
            // rpiCheck
            // 
            resources.ApplyResources(this.rpiCheck, "rpiCheck");
            this.rpiCheck.Name = "rpiCheck";
            this.rpiCheck.ValueChecked = 1;
            this.rpiCheck.ValueUnchecked = 0;
            this.rpiCheck.CheckStateChanged += new System.EventHandler(this.rpiCheck_CheckStateChanged);
            // 
            // gcProperty
            // 
            resources.ApplyResources(this.gcProperty, "gcProperty");
            this.gcProperty.FieldName = "FIELD_DESCRIPTION";
            this.gcProperty.Name = "gcProperty";
            this.gcProperty.OptionsColumn.AllowEdit = false;
            this.gcProperty.OptionsColumn.AllowMove = false;
            // 
            // gcGoups
            // 
            resources.ApplyResources(this.gcGoups, "gcGoups");
            this.gcGoups.ColumnEdit = this.rpiCGroups;
            this.gcGoups.FieldName = "GROUP_DESCRIPTION";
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
            this.rpiCGroups.SelectedValueChanged += new System.EventHandler(this.rpiCGroups_SelectedValueChanged);
            this.rpiCGroups.EditValueChanged += new System.EventHandler(this.rpiCGroups_EditValueChanged);
            // 
            // gcMandatory
            // 
            resources.ApplyResources(this.gcMandatory, "gcMandatory");
            this.gcMandatory.ColumnEdit = this.ripchkMadatory;
            this.gcMandatory.FieldName = "IS_MANDATORY";
            this.gcMandatory.Name = "gcMandatory";
            this.gcMandatory.OptionsColumn.AllowMove = false;
            // 
            // ripchkMadatory
            // 
            resources.ApplyResources(this.ripchkMadatory, "ripchkMadatory");
            this.ripchkMadatory.Name = "ripchkMadatory";
            this.ripchkMadatory.ValueChecked = 1;
            this.ripchkMadatory.ValueUnchecked = 0;
            this.ripchkMadatory.CheckStateChanged += new System.EventHandler(this.ripchkMadatory_CheckStateChanged);
            // 
            // gcDefaultValue
            // 
            this.gcDefaultValue.AppearanceCell.Options.UseTextOptions = true;
            this.gcDefaultValue.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.gcDefaultValue, "gcDefaultValue");
            this.gcDefaultValue.FieldName = "DEFAULT_VALUE";
            this.gcDefaultValue.Name = "gcDefaultValue";
            // 
            // rpiCDefaultvalue
            // 
            this.rpiCDefaultvalue.Appearance.Options.UseTextOptions = true;
            this.rpiCDefaultvalue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.rpiCDefaultvalue, "rpiCDefaultvalue");
            this.rpiCDefaultvalue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiCDefaultvalue.Buttons"))))});
            this.rpiCDefaultvalue.Name = "rpiCDefaultvalue";
            this.rpiCDefaultvalue.SelectedValueChanged += new System.EventHandler(this.rpiCDefaultvalue_SelectedValueChanged);
            // 
            // ripDateEdit
            // 
            resources.ApplyResources(this.ripDateEdit, "ripDateEdit");
            this.ripDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ripDateEdit.Buttons"))))});
            this.ripDateEdit.DisplayFormat.FormatString = "dd-MMM-yyyy";
            this.ripDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ripDateEdit.EditFormat.FormatString = "dd-MMM-yyyy";
            this.ripDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.ripDateEdit.MaxValue = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
            this.ripDateEdit.MinValue = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
            this.ripDateEdit.Name = "ripDateEdit";
            this.ripDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ripDateEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.ripDateEdit_ParseEditValue);
            // 
            // ripButtonEdit
            // 
            resources.ApplyResources(this.ripButtonEdit, "ripButtonEdit");
            this.ripButtonEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ripButtonEdit.Name = "ripButtonEdit";
            this.ripButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.ripButtonEdit_ButtonClick);            
            // 
            // ripSpinEdit
            // 
            this.ripSpinEdit.Appearance.Options.UseTextOptions = true;
            this.ripSpinEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ripSpinEdit.AppearanceFocused.Options.UseTextOptions = true;
            this.ripSpinEdit.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.ripSpinEdit, "ripSpinEdit");
            this.ripSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ripSpinEdit.IsFloatValue = false;
            this.ripSpinEdit.Mask.EditMask = resources.GetString("ripSpinEdit.Mask.EditMask");
            this.ripSpinEdit.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.ripSpinEdit.Name = "ripSpinEdit";            
            // 
            // ripTextEdit
            // 
            resources.ApplyResources(this.ripTextEdit, "ripTextEdit");
            this.ripTextEdit.Name = "ripTextEdit";            
            // 
            // rpiCheckValueEdit
            // 
            resources.ApplyResources(this.rpiCheckValueEdit, "rpiCheckValueEdit");
            this.rpiCheckValueEdit.Name = "rpiCheckValueEdit";
            this.rpiCheckValueEdit.ValueChecked = "1";
            this.rpiCheckValueEdit.ValueUnchecked = "0";            
            // 
            // riicCheck
            // 
            resources.ApplyResources(this.riicCheck, "riicCheck");
            this.riicCheck.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("riicCheck.Buttons"))))});
            this.riicCheck.Name = "riicCheck";            
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkExtendtochildDeflt);
            this.panel2.Controls.Add(this.btnClearSelctedItem);
            this.panel2.Controls.Add(this.chkInheritParentDeflt);
            this.panel2.Controls.Add(this.chkApplyDefault);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // chkExtendtochildDeflt
            // 
            resources.ApplyResources(this.chkExtendtochildDeflt, "chkExtendtochildDeflt");
            this.chkExtendtochildDeflt.Name = "chkExtendtochildDeflt";
            this.toolTip1.SetToolTip(this.chkExtendtochildDeflt, resources.GetString("chkExtendtochildDeflt.ToolTip"));
            this.chkExtendtochildDeflt.UseVisualStyleBackColor = true;
            this.chkExtendtochildDeflt.CheckedChanged += new System.EventHandler(this.chkExtendtochildDeflt_CheckedChanged);
            // 
            // btnClearSelctedItem
            // 
            resources.ApplyResources(this.btnClearSelctedItem, "btnClearSelctedItem");
            this.btnClearSelctedItem.Name = "btnClearSelctedItem";
            this.btnClearSelctedItem.UseVisualStyleBackColor = true;
            this.btnClearSelctedItem.Click += new System.EventHandler(this.btnClearSelctedItem_Click);
            // 
            // chkInheritParentDeflt
            // 
            resources.ApplyResources(this.chkInheritParentDeflt, "chkInheritParentDeflt");
            this.chkInheritParentDeflt.Name = "chkInheritParentDeflt";
            this.toolTip1.SetToolTip(this.chkInheritParentDeflt, resources.GetString("chkInheritParentDeflt.ToolTip"));
            this.chkInheritParentDeflt.UseVisualStyleBackColor = true;
            this.chkInheritParentDeflt.CheckedChanged += new System.EventHandler(this.chkInheritParentDeflt_CheckedChanged);
            // 
            // chkApplyDefault
            // 
            resources.ApplyResources(this.chkApplyDefault, "chkApplyDefault");
            this.chkApplyDefault.Name = "chkApplyDefault";
            this.chkApplyDefault.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.SplitGird_Chkbox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // SplitGird_Chkbox
            // 
            resources.ApplyResources(this.SplitGird_Chkbox, "SplitGird_Chkbox");
            this.SplitGird_Chkbox.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;            
            this.SplitGird_Chkbox.Name = "SplitGird_Chkbox";
            // 
            // SplitGird_Chkbox.Panel1
            // 
            this.SplitGird_Chkbox.Panel1.Controls.Add(this.chkSelectAll);
            // 
            // SplitGird_Chkbox.Panel2
            // 
            this.SplitGird_Chkbox.Panel2.Controls.Add(this.grdProperties);
            // 
            // chkSelectAll
            // 
            resources.ApplyResources(this.chkSelectAll, "chkSelectAll");
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnMoveDown
            // 
            resources.ApplyResources(this.btnMoveDown, "btnMoveDown");
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnMovUp
            // 
            resources.ApplyResources(this.btnMovUp, "btnMovUp");
            this.btnMovUp.Name = "btnMovUp";
            this.btnMovUp.UseVisualStyleBackColor = true;
            this.btnMovUp.Click += new System.EventHandler(this.btnMovUp_Click);
            // 
            // lblVew
            // 
            resources.ApplyResources(this.lblVew, "lblVew");
            this.lblVew.Name = "lblVew";
            this.lblVew.Click += new System.EventHandler(this.lblVew_Click);
            // 
            // cboViews
            // 
            this.cboViews.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboViews.FormattingEnabled = true;
            resources.ApplyResources(this.cboViews, "cboViews");
            this.cboViews.Name = "cboViews";
            this.cboViews.SelectedValueChanged += new System.EventHandler(this.cboViews_SelectedValueChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.btnMovUp);
            this.panel3.Controls.Add(this.btnMoveDown);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;            
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            // 
            // btnLockView
            // 
            resources.ApplyResources(this.btnLockView, "btnLockView");
            this.btnLockView.Name = "btnLockView";
            this.toolTip1.SetToolTip(this.btnLockView, resources.GetString("btnLockView.ToolTip"));
            this.btnLockView.UseVisualStyleBackColor = true;
            this.btnLockView.Click += new System.EventHandler(this.btnLockView_Click);
            // 
            // lblCustomis
            // 
            resources.ApplyResources(this.lblCustomis, "lblCustomis");
            this.lblCustomis.Name = "lblCustomis";
            // 
            // rbdoc_Add
            // 
            resources.ApplyResources(this.rbdoc_Add, "rbdoc_Add");
            this.rbdoc_Add.Checked = true;
            this.rbdoc_Add.Name = "rbdoc_Add";
            this.rbdoc_Add.TabStop = true;
            this.rbdoc_Add.UseVisualStyleBackColor = true;
            this.rbdoc_Add.CheckedChanged += new System.EventHandler(this.rbdoc_Add_CheckedChanged);
            // 
            // rbdoc_details
            // 
            resources.ApplyResources(this.rbdoc_details, "rbdoc_details");
            this.rbdoc_details.Name = "rbdoc_details";
            this.rbdoc_details.TabStop = true;
            this.rbdoc_details.UseVisualStyleBackColor = true;
            this.rbdoc_details.CheckedChanged += new System.EventHandler(this.rbdoc_details_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbdoc_details);
            this.panel4.Controls.Add(this.rbdoc_Add);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // lblGenealogyOptions
            // 
            resources.ApplyResources(this.lblGenealogyOptions, "lblGenealogyOptions");
            this.lblGenealogyOptions.Name = "lblGenealogyOptions";
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Name = "btnClear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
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
            this.txtProject.MouseHover += new System.EventHandler(this.txtProject_MouseHover);
            // 
            // lblProject
            // 
            resources.ApplyResources(this.lblProject, "lblProject");
            this.lblProject.Name = "lblProject";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gcDataType
            // 
            resources.ApplyResources(this.gcDataType, "gcDataType");
            this.gcDataType.FieldName = "DATA_TYPE";
            this.gcDataType.Name = "gcDataType";
            // 
            // frmUICustomization
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnLockView);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnProject);
            this.Controls.Add(this.txtProject);
            this.Controls.Add(this.lblProject);
            this.Controls.Add(this.lblGenealogyOptions);
            this.Controls.Add(this.panel4);            
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.cboViews);
            this.Controls.Add(this.lblVew);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblCustomis);

            this.MaximizeBox = false;
            this.MinimizeBox = false;            
            this.Name = "frmUICustomization";            
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmUICustomization_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripchkMadatory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCDefaultvalue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripDateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ripTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiCheckValueEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicCheck)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.SplitGird_Chkbox.Panel1.ResumeLayout(false);
            this.SplitGird_Chkbox.Panel1.PerformLayout();
            this.SplitGird_Chkbox.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitGird_Chkbox)).EndInit();
            this.SplitGird_Chkbox.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
