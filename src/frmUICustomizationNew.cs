/*
 * Lets a user choose a saved UI layout (view) for the project, structure or document add or detail
 * screens, shows that view's properties and property sets in two grids, and passes edits on to
 * save, property-set and property-selection dialogs. Load calls FillViewsList, which binds
 * cboViews and picks the active or system view. A selection change runs FillProperty and reloads
 * the view's stored projects. The handlers share iView_ID, oDsViewProperty, oDsPropertySet and
 * oDsSelectedProjects, and they rely on oTools, which only the four-argument constructor sets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;

namespace LevelManager
{
    /// <summary>
    /// Description :     Customization of Project Grids and their Property Sets.
    /// </summary>
    public partial class frmUICustomizationNew : Form
    {
        /// <summary>
        /// Shared helper for error logging, int conversion, the application name and raw queries.
        /// Every handler uses it, including the catch blocks, so it has to be set before any of
        /// them run.
        /// </summary>
        private Shared.Tools oTools = null;

        /// <summary>
        /// Passed unchanged to every gateway call and child dialog as the first key argument.
        /// </summary>
        private int iGenoKey = -1;
        /// <summary>
        /// Read by GetUserInterface: 0 is project, 1 is structure, 2 is document, and any other
        /// value gives NA, which stops the list and dialog loads.
        /// </summary>
        private int iObject_Type = -1;
        private int iSubObjectType = -1;
        /// <summary>
        /// Id of the current layout. It starts at -1, is refreshed from cboViews by several
        /// handlers, and any value of 0 or less is treated as a default or system view that cannot
        /// be edited.
        /// </summary>
        private int iView_ID = -1;

        /// <summary>
        /// Layout list bound to cboViews. FillViewsList replaces it on every call.
        /// </summary>
        private DataSet oDsViews = new DataSet();
        /// <summary>
        /// Property sets of the current view, filled by reference by
        /// GetUICustomizationPropertySetDetails.
        /// </summary>
        private DataSet oDsPropertySet = new DataSet();
        /// <summary>
        /// Properties of the current view. It is bound to grdProperties through its DefaultView and
        /// handed to the save and property dialogs.
        /// </summary>
        private DataSet oDsViewProperty = new DataSet();
        /// <summary>
        /// Projects tied to the layout, one row per ORDER_ID and ORDER_NO. txtProject mirrors it,
        /// and the save handlers read it only when txtProject is not empty.
        /// </summary>
        private DataSet oDsSelectedProjects = new DataSet();
       
        /// <summary>
        /// Leaves oTools null and all keys at -1.
        /// </summary>
        public frmUICustomizationNew()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Keeps the caller's Tools reference and the keys that select the user interface and scope
        /// every gateway call.
        /// </summary>
        public frmUICustomizationNew(ref Shared.Tools roTools, int iGeno_key, int iObjType, int iSubObjType)
        {
            InitializeComponent();
            oTools = roTools;
            iGenoKey = iGeno_key;
            iObject_Type = iObjType;
            iSubObjectType = iSubObjType;
        }

        #region ...... Events ......
        private void lblVew_Click(object sender, EventArgs e)
        {
            try
            { 
            
            }
            catch (Exception ex)
            {
                try
                {
                    // Logging sits in its own try, so a logging failure cannot replace the
                    // original error or stop the message box.
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                // Exceptions with a blank message are logged but not shown.
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnConfigureProperty_Click(object sender, EventArgs e)
        {

        }

        private void frmUICustomizationNew_Load(object sender, EventArgs e)
        {
            try
            {
                // Loading the list binds cboViews, which can raise SelectedIndexChanged and so
                // load the grids for the chosen view.
                FillViewsList();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
         
        /// <summary>
        /// Get the User Interface based on the object type and the selected radio button value
        /// </summary>
        /// <returns></returns>
        private Shared.NucleusEnumerators.Utilities.UserInterface GetUserInterface()
        {
            // The radio buttons are read at call time. For example, iObject_Type 1 with rbDetails
            // checked gives FrmDetailEdit_StructureLevel.
            if (this.iObject_Type == 0)
            {
                // rbAdd starts checked, so the Add interface is used until Details is picked.
                if (this.rbAdd.Checked)
                    return Shared.NucleusEnumerators.Utilities.UserInterface.FrmAddEditProject;
                else
                    return Shared.NucleusEnumerators.Utilities.UserInterface.FrmDetailEdit_ProjectLevel;
            }
            else if (iObject_Type == 1)
            {
                if (this.rbAdd.Checked)
                    return Shared.NucleusEnumerators.Utilities.UserInterface.FrmAddEditStructure;
                else
                    return Shared.NucleusEnumerators.Utilities.UserInterface.FrmDetailEdit_StructureLevel;

            }
            else if (this.iObject_Type == 2)
            {
                if (this.rbAdd.Checked)
                    return Shared.NucleusEnumerators.Utilities.UserInterface.FrmAddEditDocument;
                else
                    return Shared.NucleusEnumerators.Utilities.UserInterface.FrmDetailEdit_DocLevel;

            }
            else
                return Shared.NucleusEnumerators.Utilities.UserInterface.NA;
        }
         
        /// <summary>
        /// Fill the user defined layouts for each object type based on UI property Add or Details
        /// </summary>
        private void FillViewsList()
        {
            // Filled by the gateway with the failure text, which is then rethrown so the catch
            // below shows it.
            string sMessage = string.Empty;
            try
            {
                Shared.NucleusEnumerators.Utilities.UserInterface oUIInterface = Shared.NucleusEnumerators.Utilities.UserInterface.NA;
                oUIInterface = GetUserInterface();
                // With no user interface known, the combo keeps whatever it was bound to before.
                if (oUIInterface == Shared.NucleusEnumerators.Utilities.UserInterface.NA)
                    return;

                Nucleus_GateWay.cUtilities oUtilty = new Nucleus_GateWay.cUtilities(ref oTools);

                // A new DataSet for each call, so tables from an earlier list never mix with the
                // new one.
                oDsViews = new DataSet();
                // Any return other than DB_Success is turned into an exception carrying the
                // gateway's message.
                if (oUtilty.GetUICustomizationViewList(iGenoKey, 0, oUIInterface, -1, ref oDsViews, 
                    ref sMessage)
                   != Shared.NucleusEnumerators.ReturnCode_Nucleus.DB_Success)
                {
                    throw new Exception(sMessage);
                }

                // With no table, the combo is unbound so it shows no stale layouts.
                if (oDsViews == null || oDsViews.Tables.Count == 0)
                {
                    cboViews.DataSource = null;
                    return;
                }

                //Based on the Active view or system view default selecting the View.
                object oDefaultViewID = null;
                if (oDsViews.Tables[0].Rows.Count > 0)
                {
                    // Only the first matching row counts. An active view wins over a system view;
                    // for example, rows A (SYSTEM_VIEW=1) and B (ACTIVE_VIEW=1) select B. If
                    // neither flag matches, oDefaultViewID stays null and iView_ID keeps its
                    // earlier value.
                    DataRow[] drActive = oDsViews.Tables[0].Select("ACTIVE_VIEW=1");
                    if (drActive.Length > 0)
                    {
                        // iView_ID is updated at once, so handlers that run before the combo binds
                        // already see the default view.
                        iView_ID = oTools.ConvertToInt(drActive[0]["CUST_UI_VIEW_ID"].ToString());
                        oDefaultViewID = drActive[0]["CUST_UI_VIEW_ID"];
                    }
                    else
                    {
                        drActive = oDsViews.Tables[0].Select("SYSTEM_VIEW=1");
                        if (drActive.Length > 0)
                        {
                            iView_ID = oTools.ConvertToInt(drActive[0]["CUST_UI_VIEW_ID"].ToString());
                            oDefaultViewID = drActive[0]["CUST_UI_VIEW_ID"];
                        }
                    }
                 }

                // Display and value members are set before DataSource, so the binding uses them
                // from the first item.
                cboViews.DisplayMember = "CUST_UI_VIEW_NAME";
                cboViews.ValueMember = "CUST_UI_VIEW_ID";
                // Binding selects the first row, and the SelectedValue step that follows may move
                // it to the default view, so the selection handler can run twice.
                cboViews.DataSource = oDsViews.Tables[0];                
                // Move the selection to the active or system layout found above, if any.
                if (oDefaultViewID != null)
                    cboViews.SelectedValue = oDefaultViewID;
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Fill the Properties and property sets for the seleced view.
        /// If view id = 0 then add.
        /// </summary>
        /// <param name="iViewID"></param>
        private void FillProperty(int iViewID)
        {
            string sMessage = string.Empty;
            try
            {
                Nucleus_GateWay.cUtilities oUtilty = new Nucleus_GateWay.cUtilities(ref oTools);
                Shared.NucleusEnumerators.Utilities.UserInterface oUIInterface = Shared.NucleusEnumerators.Utilities.UserInterface.NA;
                oUIInterface = GetUserInterface();

                // An id of 0 or less loads the default property layout for the interface; a
                // positive id loads that stored view. Both calls fill oDsViewProperty by
                // reference.
                if (iViewID <= 0)
                {
                    if (oUtilty.GetDefaultUICustomizationView(iGenoKey, 0, oUIInterface, ref oDsViewProperty, ref sMessage)
                      != Shared.NucleusEnumerators.ReturnCode_Nucleus.DB_Success)
                    {
                        throw new Exception(sMessage);
                    }
                }
                else
                {
                    if (oUtilty.GetUICustomizationView(iViewID, ref oDsViewProperty, ref sMessage)
                        != Shared.NucleusEnumerators.ReturnCode_Nucleus.DB_Success)
                    {
                        throw new Exception(sMessage);
                    }
                }

                // With no table, both grids keep their earlier data.
                if (oDsViewProperty == null || oDsViewProperty.Tables.Count == 0)
                {
                    return;
                }

                //only Parent and single properties are shown.
                oDsViewProperty.Tables[0].DefaultView.RowFilter = "DEPENDENT_PROPERTY_ID=0 or DEPENDENT_PROPERTY_ID is null";
                // The grid binds to the filtered DefaultView. Dependent rows stay in the table, so
                // the dialogs that receive oDsViewProperty still see them.
                grdProperties.DataSource = oDsViewProperty.Tables[0].DefaultView;

                //Get property sets attached to the selected view.
                if (oUtilty.GetUICustomizationPropertySetDetails(iGenoKey, iView_ID, ref oDsPropertySet, ref sMessage)
                    != Shared.NucleusEnumerators.ReturnCode_Nucleus.DB_Success)
                {
                    throw new Exception(sMessage);
                }

                // If no property sets come back, the property grid shows the new view while
                // grdPropertySet keeps its earlier rows.
                if (oDsPropertySet == null || oDsPropertySet.Tables.Count == 0)
                {
                    return;
                }

                // The property-set lookup uses the iView_ID field rather than the parameter; the
                // shown caller passes iView_ID, so the two agree.
                grdPropertySet.DataSource = oDsPropertySet.Tables[0];                
            }
            catch (Exception ex)
            {
                // Both grids are cleared on failure so they never show another view's data.
                grdProperties.DataSource = null;
                grdPropertySet.DataSource = null;
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
         
        /// <summary>
        /// Saves as a new layout. Unlike btnSave_Click, it sets neither iView_ID nor sViewName on
        /// the dialog and runs for system views too.
        /// </summary>
        private void btnCustomView_Click(object sender, EventArgs e)
        {
            //Save as a new layout.
            try
            {
                Shared.NucleusEnumerators.Utilities.UserInterface oUIInterface = Shared.NucleusEnumerators.Utilities.UserInterface.NA;
                oUIInterface = GetUserInterface();

                LevelManager.Utilities.frmSaveViews frmViews = new LevelManager.Utilities.frmSaveViews(ref oTools, iGenoKey,
                                                                                 iObject_Type, iSubObjectType);
                frmViews.GenoKey = iGenoKey;
                frmViews.UserInterface = (int)oUIInterface;
                // The dialog gets the form's own DataSet object, not a Copy.
                frmViews.DsProperty = oDsViewProperty;
                // A non-empty txtProject means oDsSelectedProjects has a table. For example, rows
                // with ORDER_ID 12 and 15 give iOrder_id {12, 15}.
                if (txtProject.Text.Length > 0)
                {
                     frmViews.iOrder_id = new int[oDsSelectedProjects.Tables[0].Rows.Count];
                    for (int i = 0; i < oDsSelectedProjects.Tables[0].Rows.Count; i++)
                    {
                        frmViews.iOrder_id[i] = Convert.ToInt32(oDsSelectedProjects.Tables[0].Rows[i]["ORDER_ID"].ToString());
                    }
                }
                // Modal, so the refresh check below runs only after the dialog closes.
                frmViews.ShowDialog();

                //Refresh the Layouts List.
                if (frmViews.bNeedRefresh)
                {
                    // Reloading the list also resets the selection to the active or system view.
                    FillViewsList();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Allow to modify except for : System views.
        /// If view id = 0 then add (System property, you can only save as views)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any cell still in edit into the DataTable before the dialog reads it.
                // AcceptChanges then marks all rows Unchanged, so the dialog sees no pending row
                // states.
                gvProperties.PostEditor();
                oDsViewProperty.AcceptChanges();

                //Default ID = -1
                string sViewName = string.Empty;
                // With nothing selected, iView_ID keeps its last value and the check below decides
                // on it.
                if (cboViews.SelectedValue != null)
                {
                    iView_ID = oTools.ConvertToInt(cboViews.SelectedValue.ToString());
                    sViewName = cboViews.Text;
                }

                // Ids of 0 or less are the default or system layouts, which can only be saved as a
                // new view through btnCustomView.
                if (iView_ID <= 0)
                {
                    MessageBox.Show("System views property cannot be changed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                Shared.NucleusEnumerators.Utilities.UserInterface oUIInterface = Shared.NucleusEnumerators.Utilities.UserInterface.NA;
                oUIInterface = GetUserInterface();

                // Unlike the save-as path, the dialog also gets the current view id and name.
                LevelManager.Utilities.frmSaveViews frmViews = new LevelManager.Utilities.frmSaveViews(ref oTools, iGenoKey,
                                                                                iObject_Type, iSubObjectType);
                frmViews.GenoKey = iGenoKey;
                frmViews.iView_ID = iView_ID;
                frmViews.sViewName = sViewName;
                frmViews.UserInterface = (int)oUIInterface;
                frmViews.DsProperty = oDsViewProperty;
                if (txtProject.Text.Length > 0)
                {
                    // Same ORDER_ID copy as in btnCustomView_Click.
                    frmViews.iOrder_id = new int[oDsSelectedProjects.Tables[0].Rows.Count];
                    for (int i = 0; i < oDsSelectedProjects.Tables[0].Rows.Count; i++)
                    {
                        frmViews.iOrder_id[i] = Convert.ToInt32(oDsSelectedProjects.Tables[0].Rows[i]["ORDER_ID"].ToString());
                    }
                }
                frmViews.ShowDialog();

                //Refresh the Layouts List.
                if (frmViews.bNeedRefresh)
                {
                    FillViewsList();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnProject_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors inside GetProject are caught there, so this catch only sees failures from
                // the call itself.
                GetProject();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds a comma list of the selected ORDER_IDs (for example 12 and 15 give "12,15") and
        /// passes it with the dataset to the order search. The selection is replaced only when the
        /// search returns rows, so an empty result keeps the previous selection.
        /// </summary>
        private void GetProject()
        {
            DataSet oDsProjects = new DataSet();
            string sSelectedNames = string.Empty;
            string sSelectedIDs = string.Empty;

            try
            {
                // oDsProjects starts as the same object as the field, so the search receives the
                // current selection.
                oDsProjects = this.oDsSelectedProjects;

                if (this.oDsSelectedProjects != null && this.oDsSelectedProjects.Tables.Count > 0 &&
                    this.oDsSelectedProjects.Tables[0].Rows.Count > 0)
                {
                    for (int i = 0; i < this.oDsSelectedProjects.Tables[0].Rows.Count; i++)
                    {
                        if (sSelectedIDs == string.Empty)
                        {
                            sSelectedIDs = this.oDsSelectedProjects.Tables[0].Rows[i]["ORDER_ID"].ToString();
                        }
                        else
                            sSelectedIDs = sSelectedIDs + "," + this.oDsSelectedProjects.Tables[0].Rows[i]["ORDER_ID"].ToString();
                    }
                }

                Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref this.oTools);
                // The id list, the name list and the dataset are passed by reference and can come
                // back changed.
                oCommomSearch.Get_Order(ref oDsProjects, ref sSelectedIDs, ref sSelectedNames, true);

                if (oDsProjects != null && oDsProjects.Tables.Count > 0 && oDsProjects.Tables[0].Rows.Count > 0)
                {
                    this.oDsSelectedProjects = oDsProjects;
                }

                // Runs even when the selection did not change, so txtProject always matches
                // oDsSelectedProjects.
                ShowSelectedProjects();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Shows the selection's project numbers in txtProject.
        /// </summary>
        private void ShowSelectedProjects()
        {
            // Joins ORDER_NO values with commas; for example, rows A1 and B2 give "A1,B2". A
            // dataset with no tables leaves the box empty.
            txtProject.Text = string.Empty;
            if (this.oDsSelectedProjects == null || this.oDsSelectedProjects.Tables.Count == 0)
                return;
            for (int i = 0; i < this.oDsSelectedProjects.Tables[0].Rows.Count; i++)
            {
                if (this.txtProject.Text == string.Empty)
                    this.txtProject.Text = this.oDsSelectedProjects.Tables[0].Rows[i]["ORDER_NO"].ToString();
                else
                    this.txtProject.Text = this.txtProject.Text + "," + this.oDsSelectedProjects.Tables[0].Rows[i]["ORDER_NO"].ToString();
            }
        }

        private void btnClearProject_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtProject.Text = string.Empty;
                // Leaves a DataSet with no tables. The save handlers skip Tables[0] only because
                // txtProject is emptied as well, so both must be cleared together.
                oDsSelectedProjects.Tables.Clear();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void cboViews_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null SelectedValue, as with an empty list, keeps the previous iView_ID.
                if (cboViews.SelectedValue != null)
                    iView_ID = oTools.ConvertToInt(cboViews.SelectedValue.ToString());

                // Loads the grids before the project list, and FillProperty reports its own
                // errors, so the project list still loads if the grids fail.
                FillProperty(iView_ID);

                // The chosen layout's stored projects become the selection; the default or system
                // layout, or a failed read, leaves the selection and the text empty.
                string sMessage = string.Empty;
                oDsSelectedProjects = new DataSet();
                txtProject.Text = string.Empty;
                // Runs only for saved views. The query is parameterized, with @p0 taking iView_ID,
                // and rows come back sorted by ORDER_NO, so txtProject lists them in that order.
                // Any return other than 1 throws with the returned message.
                if (iView_ID > 0 && oTools.GetData(oTools.Native, new string[] { "*, SELECT O.ORDER_ID, O.ORDER_NO FROM CUST_UI_VIEW_PROJECT P INNER JOIN ORDER_MASTER O ON O.ORDER_ID = P.ORDER_ID WHERE P.CUST_UI_VIEW_ID = @p0 ORDER BY O.ORDER_NO" },
                    new object[] { iView_ID }, ref oDsSelectedProjects, ref sMessage) != 1)
                    throw new Exception(sMessage);
                // With no tables (the default or system view), this just leaves the box empty.
                ShowSelectedProjects();
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnPropertySetUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView gvGridView = this.gvPropertySet;
                // Nothing happens with no selected row.
                if (gvGridView.SelectedRowsCount <= 0) return;
                // Only the first selected row is used. ACTIVE_PROPERTY_SET is read from the bound
                // DataRow even though the grid has no column for it.
                DataRow dr = gvGridView.GetDataRow(gvGridView.GetSelectedRows()[0]);
                if (dr != null)
                {
                    LoadPropertSet(oTools.ConvertToInt(dr["PROPERTY_SET_ID"].ToString()),
                        oTools.ConvertToInt(dr["ACTIVE_PROPERTY_SET"].ToString()));
                }
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnRemovePropSet_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Load in the Property Set Update Form.
        /// </summary>
        /// <param name="iPropertySetID"></param>
        /// <param name="iIsActivePropSet">0/1 Main property set</param>
        private void LoadPropertSet(int iPropertySetID, int iIsActivePropSet)
        {
            // An id of -1 (from btnAddPropSet_Click) opens the dialog for a new set. Any other id
            // opens that set, with iIsActivePropSet set to 0 or 1.
            try
            {
                Shared.NucleusEnumerators.Utilities.UserInterface oUIInterface = Shared.NucleusEnumerators.Utilities.UserInterface.NA;
                oUIInterface = GetUserInterface();

                if (oUIInterface == Shared.NucleusEnumerators.Utilities.UserInterface.NA)
                    return;

                // Re-reads the combo so the dialog targets the view on screen.
                if (cboViews.SelectedValue != null)
                    iView_ID = oTools.ConvertToInt(cboViews.SelectedValue.ToString());

                // Default and system views keep fixed property sets, so the dialog is never opened
                // for them.
                if (iView_ID <= 0)
                {
                    MessageBox.Show("System views property cannot be changed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                frmPropertySet frmPropSet = new frmPropertySet(ref oTools, iGenoKey, iView_ID,
                    iObject_Type,
                    iPropertySetID, iIsActivePropSet, oUIInterface);
                // The dialog gets a Copy, so its edits cannot change the rows bound to
                // grdProperties.
                frmPropSet.oDsViewsProSetDtls = oDsViewProperty.Copy();
                // The dialog result is not checked; the property sets are reloaded after every
                // close.
                frmPropSet.ShowDialog();

                Nucleus_GateWay.cUtilities oUtilty = new Nucleus_GateWay.cUtilities(ref oTools);
                string sMessage = string.Empty;
                //Get property sets attached to the selected view.
                if (oUtilty.GetUICustomizationPropertySetDetails(iGenoKey, iView_ID, ref oDsPropertySet, ref sMessage)
                    != Shared.NucleusEnumerators.ReturnCode_Nucleus.DB_Success)
                {
                    throw new Exception(sMessage);
                }

                if (oDsPropertySet == null || oDsPropertySet.Tables.Count == 0)
                {
                    return;
                }

                // Rebinding shows the sets as stored after the dialog, including a new one.
                grdPropertySet.DataSource = oDsPropertySet.Tables[0];               
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Add a new PropertySet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAddPropSet_Click(object sender, EventArgs e)
        {
            try
            {
                // -1 means no existing set, and 0 means the new set is not the main one.
                LoadPropertSet(-1, 0);
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            
        }

        private void lnkConfigProperty_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Shared.NucleusEnumerators.Utilities.UserInterface oUIInterface = Shared.NucleusEnumerators.Utilities.UserInterface.NA;
                oUIInterface = GetUserInterface();
                if (oUIInterface == Shared.NucleusEnumerators.Utilities.UserInterface.NA)
                    return;

                if (cboViews.SelectedValue != null)
                    iView_ID = oTools.ConvertToInt(cboViews.SelectedValue.ToString());

                if (iView_ID <= 0)
                {
                    MessageBox.Show("System views property cannot be changed.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Same guards as LoadPropertSet: the user interface must be known and the view
                // must be a saved one.
                frmPropertySelection oPropSelection = new frmPropertySelection(ref oTools, iGenoKey,
                    iObject_Type, iSubObjectType, iView_ID,
                    oUIInterface);
                // The dialog works on a Copy, so Cancel leaves the form's data untouched.
                oPropSelection.oDsViewProperty = oDsViewProperty.Copy();
                oPropSelection.ShowDialog();

                // Only OK replaces the properties, and only in memory; btnSave_Click is still
                // needed to store them.
                if (oPropSelection.DialogResult == DialogResult.OK)
                {
                    // Clearing first makes the merge replace the rows instead of adding to them.
                    // grdProperties follows at once because it is bound to this table's
                    // DefaultView.
                    oDsViewProperty.Tables[0].Rows.Clear();
                    if (oPropSelection.oDsViewProperty != null &&
                        oPropSelection.oDsViewProperty.Tables.Count > 0)
                    {
                        // Keeps the picked rows plus those mandatory from the start. For example,
                        // a row with SELECT=0 and ORG_MANDATORY=1 is kept. If nothing matches, the
                        // table stays empty.
                        DataRow[] oRows = oPropSelection.oDsViewProperty.Tables[0].Select("SELECT=1 OR ORG_MANDATORY=1");
                        if (oRows.Length > 0)
                        {
                            // The length check above is required because CopyToDataTable throws on
                            // an empty row set.
                            DataTable oDt = oRows.CopyToDataTable();
                            oDsViewProperty.Tables[0].Merge(oDt);
                        }
                    }
                }             
            }
            catch (Exception ex)
            {
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, MethodBase.GetCurrentMethod().Name, this.Name, this.GetType().Namespace);
                }
                catch
                {
                }
                if (ex.Message.ToString().Trim().Length > 0)
                    MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
               
        }
  
        #endregion
     }
}
