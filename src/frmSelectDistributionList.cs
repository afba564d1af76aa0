/*
 * Shows the rows of DISTRIBUTION_LIST_MSTR in a grid whose columns cannot be edited, lets the user
 * pick one, and returns that row through SelectedData. On load, FillDistList queries the rows into
 * oDsDistribution and binds table 0 to the grid, and then a CWEIManager is initialised for this
 * form. Double-clicking the grid or pressing Select runs SelectType, which copies the focused row
 * into a one-row DataSet with the same schema and then closes the form. Cancel closes the form
 * without changing SelectedData.
 */
using System;
using System.Data;
using Shared;
using System.Windows.Forms;

namespace LevelManager
{
    public class frmSelectDistributionList : System.Windows.Forms.Form
    {
        private DevExpress.XtraGrid.Columns.GridColumn gcCode;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.GridControl grdDistributionList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gcDesc;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btncancel;
        /// <summary>
        /// The caller reads this after the form closes. After a pick it holds one table with
        /// exactly one row. After Cancel it is still the empty DataSet from the field initialiser,
        /// with zero tables, unless it was set from outside.
        /// </summary>
        public DataSet SelectedData
        {
            get { return oDsSelectedData; }
            set { oDsSelectedData = value; }
        }

        private Tools oTools = null;
        private DataSet oDsSelectedData = new DataSet();
        /// <summary>
        /// Holds the full distribution list. SelectType clones its schema, so table 0 keeps
        /// DIST_LIST_ID as its primary key in the returned DataSet.
        /// </summary>
        private DataSet oDsDistribution = new DataSet();
        private System.ComponentModel.IContainer components = null;

        public frmSelectDistributionList()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Only this overload sets oTools, and loading, message captions and error logging all go
        /// through it.
        /// </summary>
        public frmSelectDistributionList(ref Tools roTools)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            oTools = roTools;
        }
        private void frmSelectDistributionList_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The grid is filled before the security manager is initialised, so a data error
                // is shown before any security setup runs.
                FillDistList();
                #region Security Manager functions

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
            catch (Exception _exc)
            {

                System.Windows.Forms.MessageBox.Show(_exc.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                try
                {
                    oTools.ErrorLog(_exc.ToString(), _exc.Message, "frmDistributionList_Load", this.Name, "Masters");
                }

                catch { }

            }

        }
        /// <summary>
        /// Runs a one-statement query through Tools.GetData into oDsDistribution and binds table 0
        /// to the grid. Any failure is shown in a message box and logged, and the grid is left as
        /// it was.
        /// </summary>
        private void FillDistList()
        {
            int iReturn = -1;
            string sError = string.Empty;
            string[] sSQLs = new string[1];

            try
            {
                try
                {
                    sSQLs[0] = "*,SELECT DIST_LIST_ID, DIST_LIST_CODE, DIST_LIST_DESC FROM DISTRIBUTION_LIST_MSTR ORDER BY DIST_LIST_ID";
                    // If GetData itself throws, the inner catch only logs it and iReturn stays -1.
                    // The check below then raises a second exception carrying whatever sError
                    // holds at that point.
                    iReturn = oTools.GetData(oTools.Native, sSQLs, ref oDsDistribution, ref sError);
                }
                catch (Exception exc)
                {
                    try
                    {
                        oTools.ErrorLog(exc.ToString(), exc.Message, "FillDistList", "frmDistributionList.cs", "Masters");
                    }
                    catch { }
                }

                if (iReturn == -1)
                    throw (new Exception(sError));

                if (oDsDistribution != null && oDsDistribution.Tables.Count > 0)
                {
                    // Clearing DataSource before the primary key and AcceptChanges are applied
                    // means the grid rebinds to the finished table rather than tracking those
                    // changes.
                    grdDistributionList.DataSource = null;
                    // DIST_LIST_ID becomes the key, so duplicate IDs in the result would make this
                    // assignment throw, which is handled by the outer catch.
                    oDsDistribution.Tables[0].PrimaryKey = new DataColumn[] { oDsDistribution.Tables[0].Columns["DIST_LIST_ID"] };
                    oDsDistribution.Tables[0].AcceptChanges();
                    // Binding the DefaultView lets the grid's auto-filter row and incremental
                    // search filter the rows without changing table 0.
                    grdDistributionList.DataSource = oDsDistribution.Tables[0].DefaultView;
                }
            }
            catch (Exception _exc)
            {

                System.Windows.Forms.MessageBox.Show(_exc.Message.ToString(), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                try
                {
                    oTools.ErrorLog(_exc.ToString(), _exc.Message, "FillDistList", this.Name, "Masters");
                }

                catch { }
            }

        }
        /// <summary>
        /// Shared by the Select button and a grid double-click. It does nothing when no data row is
        /// focused.
        /// </summary>
        private void SelectType()
        {
            try
            {
                int l_iRowIndex = gridView1.FocusedRowHandle;
                // Only row handles of zero or more are treated as data rows here; any negative
                // handle is skipped, so nothing is returned and the form stays open.
                if (l_iRowIndex > -1)
                {
                    DataRow dr = gridView1.GetDataRow(l_iRowIndex);

                    SelectedData = new System.Data.DataSet();
                    // The clone replaces the DataSet created just above. It has the same tables,
                    // columns and primary key but no rows, so ImportRow can copy the focused row
                    // into table 0.
                    SelectedData = oDsDistribution.Clone();
                    // ImportRow copies the row's values and state into the clone, leaving
                    // oDsDistribution unchanged.
                    SelectedData.Tables[0].ImportRow(dr);
                    SelectedData.AcceptChanges();
                    // Close is reached only after SelectedData is filled. If any step above
                    // throws, the exception is swallowed and the form stays open.
                    Close();
                }
            }
            catch (Exception)
            {
            }
        }
        private void grdDistributionList_DoubleClick(object sender, System.EventArgs e)
        {
            SelectType();
        }
        private void btncancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            SelectType();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectDistributionList));
            this.gcCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdDistributionList = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btncancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdDistributionList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gcCode
            // 
            this.gcCode.Caption = "Distribution Code";
            this.gcCode.FieldName = "DIST_LIST_CODE";
            this.gcCode.Name = "gcCode";
            this.gcCode.OptionsColumn.AllowEdit = false;
            this.gcCode.OptionsColumn.AllowMove = false;
            this.gcCode.Visible = true;
            this.gcCode.VisibleIndex = 0;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Distribution Code";
            this.gridColumn1.FieldName = "DIST_LIST_CODE";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.OptionsColumn.AllowMove = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // grdDistributionList
            // 
            this.grdDistributionList.Location = new System.Drawing.Point(0, 0);
            this.grdDistributionList.MainView = this.gridView1;
            this.grdDistributionList.Name = "grdDistributionList";
            this.grdDistributionList.Size = new System.Drawing.Size(370, 240);
            this.grdDistributionList.TabIndex = 2;
            this.grdDistributionList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.gridView2});
            this.grdDistributionList.DoubleClick += new System.EventHandler(this.grdDistributionList_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gcDesc});
            this.gridView1.GridControl = this.grdDistributionList;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Distribution Code";
            this.gridColumn2.FieldName = "DIST_LIST_CODE";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.OptionsColumn.AllowMove = false;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gcDesc
            // 
            this.gcDesc.Caption = "Distribution Description";
            this.gcDesc.FieldName = "DIST_LIST_DESC";
            this.gcDesc.Name = "gcDesc";
            this.gcDesc.OptionsColumn.AllowEdit = false;
            this.gcDesc.OptionsColumn.AllowMove = false;
            this.gcDesc.Visible = true;
            this.gcDesc.VisibleIndex = 1;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.grdDistributionList;
            this.gridView2.Name = "gridView2";
            // 
            // btnOk
            // 
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(182, 251);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "&Select";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btncancel
            // 
            this.btncancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btncancel.Location = new System.Drawing.Point(273, 250);
            this.btncancel.Name = "btncancel";
            this.btncancel.Size = new System.Drawing.Size(85, 24);
            this.btncancel.TabIndex = 12;
            this.btncancel.Text = "&Cancel";
            this.btncancel.UseVisualStyleBackColor = true;
            this.btncancel.Click += new System.EventHandler(this.btncancel_Click);
            // 
            // frmSelectDistributionList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 286);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btncancel);
            this.Controls.Add(this.grdDistributionList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectDistributionList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select Distribution List";
            this.Load += new System.EventHandler(this.frmSelectDistributionList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDistributionList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
