/*
 * Shows the task genealogy as a tree in which each node is labelled with its level name and code
 * display string, and opens level properties for the selected node. On load, one GetData call
 * reads two tables into oDsGenealogy: genealogy rows for the Tasks object in table 0 and level
 * definitions in table 1. From table 1 it finds the highest level number and that level's name,
 * adds a computed label column to table 0, and binds table 0 to the TreeList by GENO_KEY and
 * PARENT_GENO_KEY. GetLevelName depends on table 1 being loaded. The toolbar buttons open
 * properties, show help or close the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Shared;
using System.Drawing.Imaging;
using LevelManager;

namespace LevelManager
{
    public class frmTaskGenealogy : System.Windows.Forms.Form
    {
        private Tools oTools;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbProperties;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private DevExpress.XtraTreeList.TreeList xtlGenealogy;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnGenoKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnParentGenoKey;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnObject;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLevelNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLevelCode;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnLevelDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnIsHiddenInTree;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnSelectLevel;
        private System.Windows.Forms.ToolStripButton tsbHelp;
        /// <summary>
        /// Ends up as the highest LEVEL_NUMBER found in table 1. It starts at 0, and the query
        /// keeps only levels of 0 or more.
        /// </summary>
        private int LeafLevelNumber = 0;
        private string LeafLevelName = string.Empty;
        private DataSet oDsGenealogy = new DataSet();

        /// <summary>
        /// Fixed to Tasks. Its integer value is put directly into both queries and selects which
        /// genealogy and level rows are read.
        /// </summary>
        private Enumerators.Objects eObject = Enumerators.Objects.Tasks;

        private System.ComponentModel.IContainer components = null;

        public frmTaskGenealogy(ref Tools roTools)
        {
            oTools = roTools;

            InitializeComponent();
        }

        private void frmTaskGenealogy_Load(object sender, System.EventArgs e)
        {
            try
            {

                string sErrorMessage = string.Empty;
                string[] sSql = new string[2];
                // The two statements fill the DataSet in array order, so genealogy rows become
                // Tables[0] and level definitions become Tables[1]. Later code indexes the tables
                // by that position.
                sSql[0] = "*, SELECT GENO_KEY, PARENT_GENO_KEY, OBJECT, LEVEL_NUMBER, LEVEL_CODE, LEVEL_DESCRIPTION,LVL_CODE_DISP_STRING FROM GENEALOGY WHERE OBJECT = " + (int)eObject + " AND LEVEL_NUMBER >= 0";
                sSql[1] = "*, SELECT  OBJECT, LEVEL_NUMBER, LEVEL_NAME, LEVEL_FIELD_NAME, REMARKS, LARGE_ICON_FILE_ID, SMALL_ICON_FILE_ID FROM LEVEL_MASTER WHERE OBJECT = " + (int)eObject + " AND LEVEL_NUMBER >= 0";

                // Any result below 1 is treated as a failure and raises an exception carrying the
                // error text from GetData.
                if (oTools.GetData(oTools.Native, sSql, ref oDsGenealogy, ref sErrorMessage) < 1)
                    throw new Exception(sErrorMessage);

                if (oDsGenealogy == null || oDsGenealogy.Tables.Count == 0)
                    throw new Exception("Failed to read genealogy");

                // Without level rows, no leaf level can be derived. Every exception in this
                // handler is shown by the catch, and the form still opens, possibly with an empty
                // tree.
                if (oDsGenealogy.Tables[1].Rows.Count == 0)
                    throw new Exception("Levels are not yet defined.");

                // Finds the maximum. For example, levels 0, 1 and 3 leave LeafLevelNumber at 3.
                foreach (DataRow row in oDsGenealogy.Tables[1].Rows)
                {
                    if (Convert.ToInt32(row["LEVEL_NUMBER"]) > LeafLevelNumber)
                    {
                        LeafLevelNumber = Convert.ToInt32(row["LEVEL_NUMBER"]);
                    }
                }

                // The label column is added and filled before binding, so the tree's
                // GENEALOGY_COMBINATION column already has its values when it first draws.
                oDsGenealogy.Tables[0].Columns.Add("GENEALOGY_COMBINATION", typeof(string));
                foreach (DataRow row in oDsGenealogy.Tables[0].Rows)
                {
                    // For example, a row at a level named Bay with display string A-01 gets "Bay:
                    // A-01". If no level row matches, GetLevelName returns an empty name and the
                    // label becomes ": A-01".
                    row["GENEALOGY_COMBINATION"] = (
                        GetLevelName(Convert.ToInt32(row["LEVEL_NUMBER"].ToString())) + ": " +
                        row["LVL_CODE_DISP_STRING"].ToString()
                    );
                }

                // Select always finds a row here, because LeafLevelNumber was taken from a
                // LEVEL_NUMBER value in table 1.
                LeafLevelName = oDsGenealogy.Tables[1].Select("LEVEL_NUMBER = " + LeafLevelNumber)[0]["LEVEL_NAME"].ToString();

                // The key and parent field names are set before DataSource, so the TreeList builds
                // the hierarchy from them when the data is bound. A node whose parent key matches
                // no GENO_KEY appears at the root.
                xtlGenealogy.KeyFieldName = "GENO_KEY";
                xtlGenealogy.ParentFieldName = "PARENT_GENO_KEY";
                xtlGenealogy.DataSource = oDsGenealogy.Tables[0].DefaultView;
                // Only the focused node is expanded, and that happens only if binding produced
                // one.
                if (xtlGenealogy.FocusedNode != null) xtlGenealogy.FocusedNode.Expanded = true;

                #region Security Manager

                CWEIManager oCWEIManager = null;
                object oReferer = null;
                oCWEIManager = new CWEIManager(ref oTools);

                oReferer = this;
                string csErrorMessage = string.Empty;

                if ((oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oReferer, ref csErrorMessage)) != 1)
                {
                }
                #endregion

            }

            catch (Exception ex)
            {
                // Any failure during load is only shown, not logged, and the form stays open with
                // whatever was bound so far.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Returns the LEVEL_NAME of the first table 1 row with that number. When no row matches,
        /// indexing the empty result throws and the method returns an empty string, so it never
        /// throws.
        /// </summary>
        private string GetLevelName(int LevelNumber)
        {
            try
            {
                return oDsGenealogy.Tables[1].Select("LEVEL_NUMBER = " + LevelNumber)[0]["LEVEL_NAME"].ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        private void tsbProperties_Click_1(object sender, System.EventArgs e)
        {
            int iGenoKey = 0;
            string sError = string.Empty;
            try
            {
                // With nothing selected, the method returns without opening a dialog.
                if (xtlGenealogy.Selection.Count == 0 || xtlGenealogy.Selection[0] == null) return;
                // Only the first selected node is used, and its GENO_KEY identifies the genealogy
                // entry whose properties are opened.
                iGenoKey = Convert.ToInt32(xtlGenealogy.Selection[0]["GENO_KEY"]);

                LevelTools oLevelTools = new LevelTools(ref oTools);
                // Opens the properties on the default-properties tab for a Tasks entry. Exceptions
                // are logged first and then shown.
                oLevelTools.ShowDefaultLevelProperties(Enumerators.Objects.Tasks, iGenoKey, LevelTools.PropertyTabs.DefaultProperties, ref sError);


            }
            catch (Exception _exc)
            {
                try
                {
                    oTools.ErrorLog(_exc.ToString(), _exc.Message, "", this.Name, "LevelManager");
                }
                catch { }
                System.Windows.Forms.MessageBox.Show(_exc.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        private void tsbHelp_Click(object sender, System.EventArgs e)
        {
            oTools.ShowHelp_Event();
        }

        private void tsbClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskGenealogy));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbProperties = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.tsbHelp = new System.Windows.Forms.ToolStripButton();
            this.xtlGenealogy = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumnGenoKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnParentGenoKey = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnObject = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLevelNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLevelCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnLevelDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnIsHiddenInTree = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumnSelectLevel = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlGenealogy)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbProperties,
            this.toolStripSeparator1,
            this.tsbClose,
            this.tsbHelp});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsbProperties
            // 
            resources.ApplyResources(this.tsbProperties, "tsbProperties");
            this.tsbProperties.Name = "tsbProperties";
            this.tsbProperties.Click += new System.EventHandler(this.tsbProperties_Click_1);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbClose
            // 
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // tsbHelp
            // 
            resources.ApplyResources(this.tsbHelp, "tsbHelp");
            this.tsbHelp.Name = "tsbHelp";
            this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
            // 
            // xtlGenealogy
            // 
            this.xtlGenealogy.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumnGenoKey,
            this.treeListColumnParentGenoKey,
            this.treeListColumnObject,
            this.treeListColumnLevelNumber,
            this.treeListColumnLevelCode,
            this.treeListColumnLevelDescription,
            this.treeListColumnIsHiddenInTree,
            this.treeListColumnSelectLevel});
            resources.ApplyResources(this.xtlGenealogy, "xtlGenealogy");
            this.xtlGenealogy.Name = "xtlGenealogy";
            this.xtlGenealogy.OptionsView.ShowHorzLines = false;
            // 
            // treeListColumnGenoKey
            // 
            resources.ApplyResources(this.treeListColumnGenoKey, "treeListColumnGenoKey");
            this.treeListColumnGenoKey.FieldName = "GENO_KEY";
            this.treeListColumnGenoKey.Name = "treeListColumnGenoKey";
            this.treeListColumnGenoKey.OptionsColumn.AllowEdit = false;
            this.treeListColumnGenoKey.OptionsColumn.AllowFocus = false;
            this.treeListColumnGenoKey.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnGenoKey.OptionsColumn.AllowSort = false;
            this.treeListColumnGenoKey.OptionsColumn.FixedWidth = true;
            this.treeListColumnGenoKey.OptionsColumn.ReadOnly = true;
            this.treeListColumnGenoKey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumnParentGenoKey
            // 
            resources.ApplyResources(this.treeListColumnParentGenoKey, "treeListColumnParentGenoKey");
            this.treeListColumnParentGenoKey.FieldName = "PARENT_GENO_KEY";
            this.treeListColumnParentGenoKey.Name = "treeListColumnParentGenoKey";
            this.treeListColumnParentGenoKey.OptionsColumn.AllowEdit = false;
            this.treeListColumnParentGenoKey.OptionsColumn.AllowFocus = false;
            this.treeListColumnParentGenoKey.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnParentGenoKey.OptionsColumn.AllowSort = false;
            this.treeListColumnParentGenoKey.OptionsColumn.FixedWidth = true;
            this.treeListColumnParentGenoKey.OptionsColumn.ReadOnly = true;
            this.treeListColumnParentGenoKey.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumnObject
            // 
            resources.ApplyResources(this.treeListColumnObject, "treeListColumnObject");
            this.treeListColumnObject.FieldName = "OBJECT";
            this.treeListColumnObject.Name = "treeListColumnObject";
            this.treeListColumnObject.OptionsColumn.AllowEdit = false;
            this.treeListColumnObject.OptionsColumn.AllowFocus = false;
            this.treeListColumnObject.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnObject.OptionsColumn.AllowSort = false;
            this.treeListColumnObject.OptionsColumn.FixedWidth = true;
            this.treeListColumnObject.OptionsColumn.ReadOnly = true;
            this.treeListColumnObject.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumnLevelNumber
            // 
            resources.ApplyResources(this.treeListColumnLevelNumber, "treeListColumnLevelNumber");
            this.treeListColumnLevelNumber.FieldName = "LEVEL_NUMBER";
            this.treeListColumnLevelNumber.Name = "treeListColumnLevelNumber";
            this.treeListColumnLevelNumber.OptionsColumn.AllowEdit = false;
            this.treeListColumnLevelNumber.OptionsColumn.AllowFocus = false;
            this.treeListColumnLevelNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnLevelNumber.OptionsColumn.AllowSort = false;
            this.treeListColumnLevelNumber.OptionsColumn.FixedWidth = true;
            this.treeListColumnLevelNumber.OptionsColumn.ReadOnly = true;
            this.treeListColumnLevelNumber.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumnLevelCode
            // 
            resources.ApplyResources(this.treeListColumnLevelCode, "treeListColumnLevelCode");
            this.treeListColumnLevelCode.FieldName = "LEVEL_CODE";
            this.treeListColumnLevelCode.Name = "treeListColumnLevelCode";
            this.treeListColumnLevelCode.OptionsColumn.AllowEdit = false;
            this.treeListColumnLevelCode.OptionsColumn.AllowFocus = false;
            this.treeListColumnLevelCode.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnLevelCode.OptionsColumn.ReadOnly = true;
            this.treeListColumnLevelCode.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumnLevelDescription
            // 
            resources.ApplyResources(this.treeListColumnLevelDescription, "treeListColumnLevelDescription");
            this.treeListColumnLevelDescription.FieldName = "LEVEL_DESCRIPTION";
            this.treeListColumnLevelDescription.Name = "treeListColumnLevelDescription";
            this.treeListColumnLevelDescription.OptionsColumn.AllowEdit = false;
            this.treeListColumnLevelDescription.OptionsColumn.AllowFocus = false;
            this.treeListColumnLevelDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnLevelDescription.OptionsColumn.ReadOnly = true;
            this.treeListColumnLevelDescription.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumnIsHiddenInTree
            // 
            resources.ApplyResources(this.treeListColumnIsHiddenInTree, "treeListColumnIsHiddenInTree");
            this.treeListColumnIsHiddenInTree.FieldName = "IS_HIDDEN_IN_TREE";
            this.treeListColumnIsHiddenInTree.Name = "treeListColumnIsHiddenInTree";
            this.treeListColumnIsHiddenInTree.OptionsColumn.AllowEdit = false;
            this.treeListColumnIsHiddenInTree.OptionsColumn.AllowFocus = false;
            this.treeListColumnIsHiddenInTree.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnIsHiddenInTree.OptionsColumn.AllowSort = false;
            this.treeListColumnIsHiddenInTree.OptionsColumn.FixedWidth = true;
            this.treeListColumnIsHiddenInTree.OptionsColumn.ReadOnly = true;
            this.treeListColumnIsHiddenInTree.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumnSelectLevel
            // 
            resources.ApplyResources(this.treeListColumnSelectLevel, "treeListColumnSelectLevel");
            this.treeListColumnSelectLevel.FieldName = "GENEALOGY_COMBINATION";
            this.treeListColumnSelectLevel.Name = "treeListColumnSelectLevel";
            this.treeListColumnSelectLevel.OptionsColumn.AllowEdit = false;
            this.treeListColumnSelectLevel.OptionsColumn.AllowFocus = false;
            this.treeListColumnSelectLevel.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumnSelectLevel.OptionsColumn.ReadOnly = true;
            this.treeListColumnSelectLevel.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // frmTaskGenealogy
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtlGenealogy);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmTaskGenealogy";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmTaskGenealogy_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtlGenealogy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
