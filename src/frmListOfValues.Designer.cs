#region NameSpaces
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using WMsg;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using DevExpress.Utils;
using System.ComponentModel;
using System.Drawing.Printing;
#endregion
namespace LevelManager
{
    public partial class frmListOfValues : Form
    {
        /// <summary>
        /// Text, sizes and positions come from the form's resource file through ApplyResources, and
        /// each BeginInit or SuspendLayout here must keep its matching EndInit or ResumeLayout
        /// below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListOfValues));
            this.rpImage = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.nbgExport = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiExport = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbrItmCreate = new DevExpress.XtraNavBar.NavBarItem();
            this.nbrItmEdit = new DevExpress.XtraNavBar.NavBarItem();
            this.nbrItmCopy = new DevExpress.XtraNavBar.NavBarItem();
            this.nbrItmPaste = new DevExpress.XtraNavBar.NavBarItem();
            this.nbrItmCut = new DevExpress.XtraNavBar.NavBarItem();
            this.nbrItmRemove = new DevExpress.XtraNavBar.NavBarItem();
            this.nbrItmPrperties = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbrItmLevels = new DevExpress.XtraNavBar.NavBarItem();
            this.nbtItmEditLevels = new DevExpress.XtraNavBar.NavBarItem();
            this.nbrExpand = new DevExpress.XtraNavBar.NavBarItem();
            this.nbrCollapse = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbrHelp = new DevExpress.XtraNavBar.NavBarItem();
            this.nbgImport = new DevExpress.XtraNavBar.NavBarGroup();
            this.nbiGenerateTemplate = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiSelectFile = new DevExpress.XtraNavBar.NavBarItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboLevelName = new System.Windows.Forms.ComboBox();
            this.txtLevelName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLevelNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtObject = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.xtlLevelLovs = new DevExpress.XtraTreeList.TreeList();
            this.tlcGenoKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcParentGenoKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelDescr = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.tlcLevelNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.cmsCopyPaste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctmCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmCut = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmLevelNames = new System.Windows.Forms.ToolStripMenuItem();
            this.ctmSeperator = new System.Windows.Forms.ToolStripSeparator();
            this.ctmProperties = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuGenoViews = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tsLOV = new System.Windows.Forms.ToolStrip();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbRestore = new System.Windows.Forms.ToolStripButton();
            this.tsbMinimise = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.OpenFileDialogExcel = new System.Windows.Forms.OpenFileDialog();
            this.grdGenealogyExport = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gclHierarchy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclGenealogyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gclGenealogyDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.rpImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlLevelLovs)).BeginInit();
            this.cmsCopyPaste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tsLOV.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGenealogyExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // rpImage
            // 
            resources.ApplyResources(this.rpImage, "rpImage");
            this.rpImage.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpImage.Buttons"))))});
            this.rpImage.LargeImages = this.imageList1;
            this.rpImage.Name = "rpImage";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "CLSDFOLD.ICO");
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.nbgExport;
            this.navBarControl1.ContentButtonHint = null;
            resources.ApplyResources(this.navBarControl1, "navBarControl1");
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroup1,
            this.navBarGroup2,
            this.navBarGroup3,
            this.nbgImport,
            this.nbgExport});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.nbrItmCreate,
            this.nbrItmEdit,
            this.nbrItmCopy,
            this.nbrItmPaste,
            this.nbrItmPrperties,
            this.nbrItmLevels,
            this.nbrItmRemove,
            this.nbrItmCut,
            this.nbtItmEditLevels,
            this.nbrExpand,
            this.nbrCollapse,
            this.nbrHelp,
            this.nbiGenerateTemplate,
            this.nbiSelectFile,
            this.nbiExport});
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject("resource.ExpandedWidth")));
            this.navBarControl1.View = new DevExpress.XtraNavBar.ViewInfo.XPExplorerBarViewInfoRegistrator();
            // 
            // nbgExport
            // 
            resources.ApplyResources(this.nbgExport, "nbgExport");
            this.nbgExport.Expanded = true;
            this.nbgExport.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbgExport.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiExport)});
            this.nbgExport.Name = "nbgExport";
            // 
            // nbiExport
            // 
            resources.ApplyResources(this.nbiExport, "nbiExport");
            this.nbiExport.Name = "nbiExport";
            this.nbiExport.SmallImage = global::LevelManager.Properties.Resources.Generate_Template;
            this.nbiExport.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiExportGenalogy_LinkClicked);
            // 
            // navBarGroup1
            // 
            resources.ApplyResources(this.navBarGroup1, "navBarGroup1");
            this.navBarGroup1.Expanded = true;
            this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navBarGroup1.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrItmCreate),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrItmEdit),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrItmCopy),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrItmPaste),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrItmCut),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrItmRemove),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrItmPrperties)});
            this.navBarGroup1.Name = "navBarGroup1";
            // 
            // nbrItmCreate
            // 
            this.nbrItmCreate.CanDrag = false;
            resources.ApplyResources(this.nbrItmCreate, "nbrItmCreate");
            this.nbrItmCreate.Name = "nbrItmCreate";
            this.nbrItmCreate.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrItmCreate_LinkClicked);
            // 
            // nbrItmEdit
            // 
            this.nbrItmEdit.CanDrag = false;
            resources.ApplyResources(this.nbrItmEdit, "nbrItmEdit");
            this.nbrItmEdit.Name = "nbrItmEdit";
            this.nbrItmEdit.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrItmEdit_LinkClicked);
            // 
            // nbrItmCopy
            // 
            this.nbrItmCopy.CanDrag = false;
            resources.ApplyResources(this.nbrItmCopy, "nbrItmCopy");
            this.nbrItmCopy.Name = "nbrItmCopy";
            this.nbrItmCopy.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrItmCopy_LinkClicked);
            // 
            // nbrItmPaste
            // 
            this.nbrItmPaste.CanDrag = false;
            resources.ApplyResources(this.nbrItmPaste, "nbrItmPaste");
            this.nbrItmPaste.Name = "nbrItmPaste";
            this.nbrItmPaste.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrItmPaste_LinkClicked);
            // 
            // nbrItmCut
            // 
            this.nbrItmCut.CanDrag = false;
            resources.ApplyResources(this.nbrItmCut, "nbrItmCut");
            this.nbrItmCut.Name = "nbrItmCut";
            this.nbrItmCut.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrItmCut_LinkClicked);
            // 
            // nbrItmRemove
            // 
            this.nbrItmRemove.CanDrag = false;
            resources.ApplyResources(this.nbrItmRemove, "nbrItmRemove");
            this.nbrItmRemove.Name = "nbrItmRemove";
            this.nbrItmRemove.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrItmRemove_LinkClicked);
            // 
            // nbrItmPrperties
            // 
            this.nbrItmPrperties.CanDrag = false;
            resources.ApplyResources(this.nbrItmPrperties, "nbrItmPrperties");
            this.nbrItmPrperties.Name = "nbrItmPrperties";
            this.nbrItmPrperties.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrItmPrperties_LinkClicked);
            // 
            // navBarGroup2
            // 
            resources.ApplyResources(this.navBarGroup2, "navBarGroup2");
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navBarGroup2.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrItmLevels),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbtItmEditLevels),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrExpand),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrCollapse)});
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // nbrItmLevels
            // 
            this.nbrItmLevels.CanDrag = false;
            resources.ApplyResources(this.nbrItmLevels, "nbrItmLevels");
            this.nbrItmLevels.Name = "nbrItmLevels";
            this.nbrItmLevels.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrItmLevels_LinkClicked);
            // 
            // nbtItmEditLevels
            // 
            this.nbtItmEditLevels.CanDrag = false;
            resources.ApplyResources(this.nbtItmEditLevels, "nbtItmEditLevels");
            this.nbtItmEditLevels.Name = "nbtItmEditLevels";
            this.nbtItmEditLevels.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbtItmEditLevels_LinkClicked);
            // 
            // nbrExpand
            // 
            this.nbrExpand.CanDrag = false;
            resources.ApplyResources(this.nbrExpand, "nbrExpand");
            this.nbrExpand.Name = "nbrExpand";
            this.nbrExpand.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrExpand_LinkClicked);
            // 
            // nbrCollapse
            // 
            this.nbrCollapse.CanDrag = false;
            resources.ApplyResources(this.nbrCollapse, "nbrCollapse");
            this.nbrCollapse.Name = "nbrCollapse";
            this.nbrCollapse.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrCollapse_LinkClicked);
            // 
            // navBarGroup3
            // 
            resources.ApplyResources(this.navBarGroup3, "navBarGroup3");
            this.navBarGroup3.Expanded = true;
            this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navBarGroup3.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbrHelp)});
            this.navBarGroup3.Name = "navBarGroup3";
            // 
            // nbrHelp
            // 
            this.nbrHelp.CanDrag = false;
            resources.ApplyResources(this.nbrHelp, "nbrHelp");
            this.nbrHelp.Name = "nbrHelp";
            this.nbrHelp.SmallImage = global::LevelManager.Properties.Resources.help;
            this.nbrHelp.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbrHelp_LinkClicked);
            // 
            // nbgImport
            // 
            resources.ApplyResources(this.nbgImport, "nbgImport");
            this.nbgImport.Expanded = true;
            this.nbgImport.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.nbgImport.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiGenerateTemplate),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiSelectFile)});
            this.nbgImport.Name = "nbgImport";
            // 
            // nbiGenerateTemplate
            // 
            resources.ApplyResources(this.nbiGenerateTemplate, "nbiGenerateTemplate");
            this.nbiGenerateTemplate.Name = "nbiGenerateTemplate";
            this.nbiGenerateTemplate.SmallImage = global::LevelManager.Properties.Resources.Generate_Template;
            this.nbiGenerateTemplate.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiGenerateTemplate_LinkClicked);
            // 
            // nbiSelectFile
            // 
            resources.ApplyResources(this.nbiSelectFile, "nbiSelectFile");
            this.nbiSelectFile.Name = "nbiSelectFile";
            this.nbiSelectFile.SmallImage = global::LevelManager.Properties.Resources.navBarItemBulkImprt_SmallImage;
            this.nbiSelectFile.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiSelectFile_LinkClicked);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.cboLevelName);
            this.groupBox1.Controls.Add(this.txtLevelName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtLevelNumber);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtObject);
            this.groupBox1.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cboLevelName
            // 
            this.cboLevelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLevelName.FormattingEnabled = true;
            resources.ApplyResources(this.cboLevelName, "cboLevelName");
            this.cboLevelName.Name = "cboLevelName";
            this.cboLevelName.SelectedValueChanged += new System.EventHandler(this.cboLevelName_SelectedValueChanged);
            // 
            // txtLevelName
            // 
            resources.ApplyResources(this.txtLevelName, "txtLevelName");
            this.txtLevelName.Name = "txtLevelName";
            this.txtLevelName.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtLevelNumber
            // 
            resources.ApplyResources(this.txtLevelNumber, "txtLevelNumber");
            this.txtLevelNumber.Name = "txtLevelNumber";
            this.txtLevelNumber.ReadOnly = true;
            this.txtLevelNumber.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtObject
            // 
            resources.ApplyResources(this.txtObject, "txtObject");
            this.txtObject.Name = "txtObject";
            this.txtObject.ReadOnly = true;
            this.txtObject.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // xtlLevelLovs
            // 
            this.xtlLevelLovs.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.tlcGenoKey,
            this.tlcParentGenoKey,
            this.tlcLevelCode,
            this.tlcLevelDescr,
            this.tlcLevelNumber});
            this.xtlLevelLovs.ContextMenuStrip = this.cmsCopyPaste;
            resources.ApplyResources(this.xtlLevelLovs, "xtlLevelLovs");
            this.xtlLevelLovs.Name = "xtlLevelLovs";
            this.xtlLevelLovs.OptionsMenu.EnableColumnMenu = false;
            this.xtlLevelLovs.OptionsMenu.EnableFooterMenu = false;
            this.xtlLevelLovs.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.xtlLevelLovs.OptionsView.ShowHorzLines = false;
            this.xtlLevelLovs.OptionsView.ShowIndentAsRowStyle = true;
            this.xtlLevelLovs.SelectImageList = this.imageList1;
            this.xtlLevelLovs.ToolTipController = this.toolTipController1;
            this.xtlLevelLovs.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.xtlLevelLovs_AfterFocusNode);
            this.xtlLevelLovs.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.xtlLevelLovs_FocusedNodeChanged);
            this.xtlLevelLovs.SelectionChanged += new System.EventHandler(this.xtlLevelLovs_SelectionChanged);
            // 
            // tlcGenoKey
            // 
            resources.ApplyResources(this.tlcGenoKey, "tlcGenoKey");
            this.tlcGenoKey.FieldName = "GENO_KEY";
            this.tlcGenoKey.Name = "tlcGenoKey";
            this.tlcGenoKey.OptionsColumn.AllowEdit = false;
            this.tlcGenoKey.OptionsColumn.ReadOnly = true;
            // 
            // tlcParentGenoKey
            // 
            resources.ApplyResources(this.tlcParentGenoKey, "tlcParentGenoKey");
            this.tlcParentGenoKey.FieldName = "PARENT_GENO_KEY";
            this.tlcParentGenoKey.Name = "tlcParentGenoKey";
            this.tlcParentGenoKey.OptionsColumn.AllowEdit = false;
            this.tlcParentGenoKey.OptionsColumn.ReadOnly = true;
            // 
            // tlcLevelCode
            // 
            resources.ApplyResources(this.tlcLevelCode, "tlcLevelCode");
            this.tlcLevelCode.FieldName = "LEVEL_CODE";
            this.tlcLevelCode.Name = "tlcLevelCode";
            this.tlcLevelCode.OptionsColumn.AllowEdit = false;
            this.tlcLevelCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLevelCode.OptionsColumn.ReadOnly = true;
            // 
            // tlcLevelDescr
            // 
            resources.ApplyResources(this.tlcLevelDescr, "tlcLevelDescr");
            this.tlcLevelDescr.FieldName = "LEVEL_DESCRIPTION";
            this.tlcLevelDescr.Name = "tlcLevelDescr";
            this.tlcLevelDescr.OptionsColumn.AllowEdit = false;
            this.tlcLevelDescr.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.tlcLevelDescr.OptionsColumn.ReadOnly = true;
            // 
            // tlcLevelNumber
            // 
            resources.ApplyResources(this.tlcLevelNumber, "tlcLevelNumber");
            this.tlcLevelNumber.FieldName = "LEVEL_NUMBER";
            this.tlcLevelNumber.Name = "tlcLevelNumber";
            // 
            // cmsCopyPaste
            // 
            this.cmsCopyPaste.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsCopyPaste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctmCreate,
            this.ctmRemove,
            this.ctmEdit,
            this.ctmCopy,
            this.ctmPaste,
            this.ctmCut,
            this.ctmLevelNames,
            this.ctmSeperator,
            this.ctmProperties,
            this.cmnuGenoViews});
            this.cmsCopyPaste.Name = "cmsCopyPaste";
            resources.ApplyResources(this.cmsCopyPaste, "cmsCopyPaste");
            this.cmsCopyPaste.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCopyPaste_Opening);
            // 
            // ctmCreate
            // 
            this.ctmCreate.Name = "ctmCreate";
            resources.ApplyResources(this.ctmCreate, "ctmCreate");
            this.ctmCreate.Click += new System.EventHandler(this.ctmCreate_Click);
            // 
            // ctmRemove
            // 
            this.ctmRemove.Name = "ctmRemove";
            resources.ApplyResources(this.ctmRemove, "ctmRemove");
            this.ctmRemove.Click += new System.EventHandler(this.ctmRemove_Click);
            // 
            // ctmEdit
            // 
            this.ctmEdit.Name = "ctmEdit";
            resources.ApplyResources(this.ctmEdit, "ctmEdit");
            this.ctmEdit.Click += new System.EventHandler(this.ctmEdit_Click);
            // 
            // ctmCopy
            // 
            this.ctmCopy.Name = "ctmCopy";
            resources.ApplyResources(this.ctmCopy, "ctmCopy");
            this.ctmCopy.Click += new System.EventHandler(this.ctmCopy_Click);
            // 
            // ctmPaste
            // 
            this.ctmPaste.Name = "ctmPaste";
            resources.ApplyResources(this.ctmPaste, "ctmPaste");
            this.ctmPaste.Click += new System.EventHandler(this.ctmPaste_Click);
            // 
            // ctmCut
            // 
            this.ctmCut.Name = "ctmCut";
            resources.ApplyResources(this.ctmCut, "ctmCut");
            this.ctmCut.Click += new System.EventHandler(this.ctmCut_Click);
            // 
            // ctmLevelNames
            // 
            this.ctmLevelNames.Name = "ctmLevelNames";
            resources.ApplyResources(this.ctmLevelNames, "ctmLevelNames");
            this.ctmLevelNames.Click += new System.EventHandler(this.ctmLevelNames_Click);
            // 
            // ctmSeperator
            // 
            this.ctmSeperator.Name = "ctmSeperator";
            resources.ApplyResources(this.ctmSeperator, "ctmSeperator");
            // 
            // ctmProperties
            // 
            this.ctmProperties.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.ctmProperties.Name = "ctmProperties";
            resources.ApplyResources(this.ctmProperties, "ctmProperties");
            this.ctmProperties.Click += new System.EventHandler(this.ctmProperties_Click);
            // 
            // cmnuGenoViews
            // 
            this.cmnuGenoViews.Name = "cmnuGenoViews";
            resources.ApplyResources(this.cmnuGenoViews, "cmnuGenoViews");
            this.cmnuGenoViews.Click += new System.EventHandler(this.cmnuGenoViews_Click);
            // 
            // toolTipController1
            // 
            this.toolTipController1.ShowBeak = true;
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.navBarControl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grdGenealogyExport);
            this.splitContainer1.Panel2.Controls.Add(this.xtlLevelLovs);
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            // 
            // tsLOV
            // 
            this.tsLOV.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLOV.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsLOV.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbClose,
            this.tsbRestore,
            this.tsbMinimise});
            resources.ApplyResources(this.tsLOV, "tsLOV");
            this.tsLOV.Name = "tsLOV";
            // 
            // tsbClose
            // 
            this.tsbClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbRestore
            // 
            this.tsbRestore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbRestore, "tsbRestore");
            this.tsbRestore.Name = "tsbRestore";
            this.tsbRestore.Click += new System.EventHandler(this.tsbRestore_Click);
            // 
            // tsbMinimise
            // 
            this.tsbMinimise.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMinimise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbMinimise, "tsbMinimise");
            this.tsbMinimise.Name = "tsbMinimise";
            this.tsbMinimise.Click += new System.EventHandler(this.tsbMinimise_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.tsLOV);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // OpenFileDialogExcel
            // 
            this.OpenFileDialogExcel.FileName = "openFileDialog1";
            // 
            // grdGenealogyExport
            // 
            resources.ApplyResources(this.grdGenealogyExport, "grdGenealogyExport");
            this.grdGenealogyExport.MainView = this.gridView1;
            this.grdGenealogyExport.Name = "grdGenealogyExport";
            this.grdGenealogyExport.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gclHierarchy,
            this.gclGenealogyCode,
            this.gclGenealogyDesc});
            this.gridView1.GridControl = this.grdGenealogyExport;
            this.gridView1.Name = "gridView1";
            // 
            // gclHierarchy
            // 
            resources.ApplyResources(this.gclHierarchy, "gclHierarchy");
            this.gclHierarchy.FieldName = "Hierarchy";
            this.gclHierarchy.Name = "gclHierarchy";
            // 
            // gclGenealogyCode
            // 
            resources.ApplyResources(this.gclGenealogyCode, "gclGenealogyCode");
            this.gclGenealogyCode.FieldName = "GENEALOGY_CODE";
            this.gclGenealogyCode.Name = "gclGenealogyCode";
            // 
            // gclGenealogyDesc
            // 
            resources.ApplyResources(this.gclGenealogyDesc, "gclGenealogyDesc");
            this.gclGenealogyDesc.FieldName = "GENEALOGY_DESCRIPTION";
            this.gclGenealogyDesc.Name = "gclGenealogyDesc";
            // 
            // frmListOfValues
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmListOfValues";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmListOfValues_FormClosing);
            this.Load += new System.EventHandler(this.frmListOfValues_Load);
            this.Resize += new System.EventHandler(this.frmListOfValues_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.rpImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlLevelLovs)).EndInit();
            this.cmsCopyPaste.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tsLOV.ResumeLayout(false);
            this.tsLOV.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdGenealogyExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        public delegate void MyDelegate();
    }
}
