/*
 * Shows every document type in a master table with a 1/0 IS_CHECKED flag, where 1 means it is
 * already linked to iGenoKey, and then rewrites those links from the user's ticks. Load calls
 * LoadData to fill the shared oDsData and bind its first table to the grid, then sets the header
 * checkbox from the row flags. The row checkbox and the header checkbox both edit IS_CHECKED in
 * that same table. OK deletes the stored links for the key and inserts one row for each ticked
 * type. Each handler catches its own exceptions, shows a message, and tries to log the error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Shared;

namespace LevelManager
{
    public class frmAttachmentTypes : System.Windows.Forms.Form
    {
        Tools oTools;
        /// <summary>
        /// Shared by all handlers: LoadData fills it, its first table is the grid's data source,
        /// and Load, both checkbox handlers and OK all read or write that table's IS_CHECKED
        /// column.
        /// </summary>
        DataSet oDsData = new DataSet();
        /// <summary>
        /// This key is concatenated directly into the text of every SQL statement the form runs,
        /// both to filter the reads and to fill the inserts.
        /// </summary>
        public int iGenoKey ;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnProperty;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnFieldName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnIsLink;
        private DevExpress.XtraGrid.GridControl grdAttachmentTypes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn grdChk;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit richkCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn gridFieldName;
        private CheckBox chkAll;
        private System.ComponentModel.IContainer components = null;
        private Button btnOkClose;
        private Button btnExit;
        private DevExpress.XtraGrid.Columns.GridColumn grdDocType;
             

        /// <summary>
        /// Only stores the tools and the key; nothing is queried until the Load event runs
        /// LoadData.
        /// </summary>
        public frmAttachmentTypes(ref Tools roTools, int iGeno_Key)
        {
            InitializeComponent();
            oTools = roTools;
            iGenoKey = iGeno_Key;

        }

        private void frmAttachmentTypes_Load(object sender, EventArgs e)
        {
            try
            {
                LoadData();
                // If the query gave no rows, chkAll keeps its designer default.
                if (oDsData != null && oDsData.Tables.Count > 0 && oDsData.Tables[0].Rows.Count > 0)
                {
                    // Chooses the header state from the row flags. If every row is 0 it is
                    // Unchecked, if every row is 1 it is Checked, and otherwise Indeterminate. For
                    // example, flags 0,1,1 over 3 rows match neither count of 3, so the result is
                    // Indeterminate.
                    DataRow[] oRow = oDsData.Tables[0].Select("IS_CHECKED =0");
                    if (oRow != null && oRow.Length == oDsData.Tables[0].Rows.Count)
                        chkAll.CheckState = CheckState.Unchecked;
                    else
                    {
                        oRow = null;
                        oRow = oDsData.Tables[0].Select("IS_CHECKED =1");
                        if (oRow != null && oRow.Length == oDsData.Tables[0].Rows.Count)
                            chkAll.CheckState = CheckState.Checked;
                        else
                            chkAll.CheckState = CheckState.Indeterminate;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "OnLoad", Name, "LevelManager");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Errors are shown and swallowed here, so Load still runs afterwards and relies on its own
        /// checks of oDsData being empty.
        /// </summary>
        private void LoadData()
        {
            try
            {
                string[] iStrQuery = new string[1];
                string sErrMsg = string.Empty;

                // The left join yields one row per master document type. IS_CHECKED is 1 when a
                // link row exists for this key and 0 otherwise.
                iStrQuery[0] = "*,SELECT SA.PROPERTY_NAME,SA.DOC_TYPE,CASE WHEN DT.DOC_TYPE IS NOT NULL THEN 1 ELSE 0 END IS_CHECKED FROM DP_LEVEL_STAGE_RES_DOC_TYPES_MASTER SA LEFT JOIN DP_LEVEL_STAGE_RES_DOC_TYPES DT ON SA.DOC_TYPE=DT.DOC_TYPE AND DT.GENO_KEY=" + iGenoKey + "";
                // A GetData result below 1 is treated as failure, and sErrMsg becomes the
                // exception text.
                if (oTools.GetData(oTools.Native, iStrQuery, ref oDsData, ref sErrMsg) < 1)
                {
                    throw new Exception(sErrMsg);
                }

                // Binding the table itself means ticks made in the grid write straight into
                // oDsData, which OK reads later.
                grdAttachmentTypes.DataSource = oDsData.Tables[0]; 
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "LoadData", Name, "LevelManager");
                }
                catch
                {

                }
            }
        }

        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Pushes the check editor's value into the bound row before it is read. Without
                // this, the row would still hold the old flag.
                gridView3.PostEditor();
                DevExpress.XtraGrid.Views.Grid.GridView gv = grdAttachmentTypes.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView;
                // MultiSelect is on, so only the first selected row handle is updated.
                int[] rowHandles = gv.GetSelectedRows();

                if (rowHandles.Length > 0)
                {
                    DataRow tmpRow = gv.GetDataRow(rowHandles[0]);
                    // Normalises the flag, so any nonzero value is stored as 1. The header becomes
                    // Indeterminate after any single toggle, without recounting the rows.
                    if (Convert.ToInt32(tmpRow["IS_CHECKED"]) != 0)
                    {
                        tmpRow["IS_CHECKED"] = 1;
                        tmpRow.AcceptChanges();
                        chkAll.CheckState = CheckState.Indeterminate;
                    }
                    else
                    {
                        tmpRow["IS_CHECKED"] = 0;
                        tmpRow.AcceptChanges();
                        chkAll.CheckState = CheckState.Indeterminate;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "repositoryItemCheckEdit1", Name, "LevelManager");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Saving first removes every link for the key, then inserts the ticked types one statement
        /// at a time. If a statement fails, the loop stops and a message is shown. The form then
        /// stays open, and the statements already executed remain in effect.
        /// </summary>
        private void btnOkClose_Click(object sender, EventArgs e)
        {
            try
            {
                string[] iStrQuery = new string[1];
                string sErrMsg = string.Empty;
                string[] sQuery = new string[1];

                iStrQuery[0] = "IF EXISTS (SELECT 1 FROM DP_LEVEL_STAGE_RES_DOC_TYPES WHERE GENO_KEY=" + iGenoKey + ") DELETE FROM DP_LEVEL_STAGE_RES_DOC_TYPES WHERE GENO_KEY=" + iGenoKey + "";
                if (oTools.ExecuteSQL(oTools.Native, iStrQuery, ref sQuery, ref sErrMsg) < 1)
                {
                    throw new Exception(sErrMsg);
                }

                        // With no ticked rows, only the delete runs, so the key ends up with no
                        // links.
                        DataRow[] dr = oDsData.Tables[0].Select("IS_CHECKED =1");
                if (dr != null && dr.Length > 0)
                {
                    for (int i = 0; i < dr.Length; i++)
                    {
                        string[] iStrQuery1 = new string[1];
                        // DOC_TYPE goes through Convert.ToInt32 before it is placed into the SQL
                        // text.
                        iStrQuery1[0] = "INSERT INTO DP_LEVEL_STAGE_RES_DOC_TYPES  (DOC_TYPE,GENO_KEY) VALUES(" + Convert.ToInt32(dr[i]["DOC_TYPE"]).ToString() + "," + iGenoKey + ")";
                        if (oTools.ExecuteSQL(oTools.Native, iStrQuery1, ref sQuery, ref sErrMsg) < 1)
                        {
                            throw new Exception(sErrMsg);
                        }
                    }
                    this.Close();
                }
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "btnOKClick", Name, "LevelManager");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Also fires when Load sets CheckState. Checked sets every row to 1 and Unchecked sets
        /// every row to 0. Indeterminate matches neither branch, so the rows keep their individual
        /// values.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkAll.CheckState == CheckState.Checked)
                {
                    for (int i = 0; i < oDsData.Tables[0].Rows.Count; i++)
                        oDsData.Tables[0].Rows[i]["IS_CHECKED"] = 1;
                }
                else if (chkAll.CheckState == CheckState.Unchecked)
                {
                    for (int i = 0; i < oDsData.Tables[0].Rows.Count; i++)
                        oDsData.Tables[0].Rows[i]["IS_CHECKED"] = 0;
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(oTools.GetMessage(ex.Message, 1100106, true), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "ChkAllCheckedChanged", Name, "LevelManager");
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Closes without writing anything, so the ticks held in oDsData are discarded.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer's component container before the base form cleanup.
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
        /// The grid's main view is gridView3. Its check column is bound to IS_CHECKED through
        /// richkCheckEdit, which stores 1 when ticked and 0 when cleared; this matches the integer
        /// comparisons in the handlers and the "IS_CHECKED =1" filters.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAttachmentTypes));
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSection = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnProperty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnIsLink = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdAttachmentTypes = new DevExpress.XtraGrid.GridControl();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdChk = new DevExpress.XtraGrid.Columns.GridColumn();
            this.richkCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridFieldName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDocType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.btnOkClose = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttachmentTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkCheckEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // gridView2
            // 
            this.gridView2.Name = "gridView2";
            // 
            // gridColumnSection
            // 
            this.gridColumnSection.Caption = "Section";
            this.gridColumnSection.FieldName = "SECTION";
            this.gridColumnSection.Name = "gridColumnSection";
            // 
            // gridColumnProperty
            // 
            this.gridColumnProperty.Caption = "Property";
            this.gridColumnProperty.FieldName = "PROPERTY_NAME";
            this.gridColumnProperty.Name = "gridColumnProperty";
            this.gridColumnProperty.Visible = true;
            this.gridColumnProperty.VisibleIndex = 0;
            this.gridColumnProperty.Width = 327;
            // 
            // gridColumnValue
            // 
            this.gridColumnValue.Caption = "Value";
            this.gridColumnValue.FieldName = "COLUMN_VALUE";
            this.gridColumnValue.Name = "gridColumnValue";
            this.gridColumnValue.Width = 428;
            // 
            // gridColumnFieldName
            // 
            this.gridColumnFieldName.Caption = "Field Name";
            this.gridColumnFieldName.FieldName = "FIELD_NAME";
            this.gridColumnFieldName.Name = "gridColumnFieldName";
            // 
            // gridColumnIsLink
            // 
            this.gridColumnIsLink.Caption = "IsLink";
            this.gridColumnIsLink.FieldName = "IS_LINK";
            this.gridColumnIsLink.Name = "gridColumnIsLink";
            this.gridColumnIsLink.OptionsColumn.AllowEdit = false;
            this.gridColumnIsLink.OptionsColumn.AllowFocus = false;
            this.gridColumnIsLink.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            this.gridColumnIsLink.OptionsColumn.AllowIncrementalSearch = false;
            this.gridColumnIsLink.OptionsColumn.AllowSize = false;
            this.gridColumnIsLink.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gridColumnIsLink.OptionsColumn.ReadOnly = true;
            this.gridColumnIsLink.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumnIsLink.OptionsFilter.AllowAutoFilter = false;
            this.gridColumnIsLink.OptionsFilter.AllowFilter = false;
            this.gridColumnIsLink.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // grdAttachmentTypes
            // 
            this.grdAttachmentTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.RelationName = "Level1";
            this.grdAttachmentTypes.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdAttachmentTypes.Location = new System.Drawing.Point(0, 0);
            this.grdAttachmentTypes.MainView = this.gridView3;
            this.grdAttachmentTypes.Name = "grdAttachmentTypes";
            this.grdAttachmentTypes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.richkCheckEdit});
            this.grdAttachmentTypes.Size = new System.Drawing.Size(345, 185);
            this.grdAttachmentTypes.TabIndex = 4;
            this.grdAttachmentTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdChk,
            this.gridFieldName,
            this.grdDocType});
            this.gridView3.CustomizationFormBounds = new System.Drawing.Rectangle(159, 216, 216, 183);
            this.gridView3.GridControl = this.grdAttachmentTypes;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView3.OptionsSelection.MultiSelect = true;
            this.gridView3.OptionsView.ColumnAutoWidth = false;
            this.gridView3.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gridView3.OptionsView.ShowAutoFilterRow = true;
            this.gridView3.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // grdChk
            // 
            this.grdChk.Caption = "All";
            this.grdChk.ColumnEdit = this.richkCheckEdit;
            this.grdChk.FieldName = "IS_CHECKED";
            this.grdChk.Name = "grdChk";
            this.grdChk.OptionsColumn.AllowMove = false;
            this.grdChk.OptionsColumn.AllowSize = false;
            this.grdChk.OptionsColumn.FixedWidth = true;
            this.grdChk.OptionsColumn.ShowCaption = false;
            this.grdChk.OptionsColumn.ShowInCustomizationForm = false;
            this.grdChk.Visible = true;
            this.grdChk.VisibleIndex = 0;
            // 
            // richkCheckEdit
            // 
            this.richkCheckEdit.AutoHeight = false;
            this.richkCheckEdit.Caption = "Check";
            this.richkCheckEdit.Name = "richkCheckEdit";
            this.richkCheckEdit.RadioGroupIndex = -1;
            this.richkCheckEdit.ValueChecked = 1;
            this.richkCheckEdit.ValueUnchecked = 0;
            this.richkCheckEdit.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            // 
            // gridFieldName
            // 
            this.gridFieldName.Caption = "Property Name";
            this.gridFieldName.FieldName = "PROPERTY_NAME";
            this.gridFieldName.Name = "gridFieldName";
            this.gridFieldName.OptionsColumn.AllowEdit = false;
            this.gridFieldName.OptionsColumn.AllowMove = false;
            this.gridFieldName.OptionsColumn.AllowSize = false;
            this.gridFieldName.OptionsColumn.FixedWidth = true;
            this.gridFieldName.OptionsColumn.ReadOnly = true;
            this.gridFieldName.Visible = true;
            this.gridFieldName.VisibleIndex = 1;
            this.gridFieldName.Width = 248;
            // 
            // grdDocType
            // 
            this.grdDocType.Caption = "Doc Type";
            this.grdDocType.FieldName = "DOC_TYPE";
            this.grdDocType.Name = "grdDocType";
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(50, 6);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(15, 14);
            this.chkAll.TabIndex = 5;
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // btnOkClose
            // 
            this.btnOkClose.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnOkClose.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOkClose.Location = new System.Drawing.Point(130, 146);
            this.btnOkClose.Name = "btnOkClose";
            this.btnOkClose.Size = new System.Drawing.Size(85, 23);
            this.btnOkClose.TabIndex = 158;
            this.btnOkClose.Text = "&OK";
            this.btnOkClose.UseVisualStyleBackColor = true;
            this.btnOkClose.Click += new System.EventHandler(this.btnOkClose_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(221, 146);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 23);
            this.btnExit.TabIndex = 157;
            this.btnExit.Text = "&Cancel";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmAttachmentTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 185);
            this.Controls.Add(this.btnOkClose);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.grdAttachmentTypes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAttachmentTypes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Attachment Types";
            this.Load += new System.EventHandler(this.frmAttachmentTypes_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdAttachmentTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.richkCheckEdit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
