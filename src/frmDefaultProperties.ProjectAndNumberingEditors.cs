/*
 * Event handlers for a grid of default properties, where each property is one row of
 * oDsDefaultProperties.Tables[0] identified by FIELD_NAME, with its shown value in COLUMN_VALUE
 * and, for lookup fields, the chosen key in SELECTED_ID. The check box handlers first post the
 * open editor and then read the focused view's first selected row. They use its new value to
 * switch or lock related property rows, so some settings exclude each other and others depend on
 * each other. The button handlers open a picker, copy the picked id and text into the row, push
 * the text into the open cell editor and then refresh the grid. A tooltip handler adds help text
 * to a few property rows, and the genealogy link opens a modal form. Errors are sent to
 * oTools.ErrorLog, and the lookup handlers also show them in a message box.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Shared;
using DevExpress.XtraEditors.Controls;


namespace LevelManager
{
    public partial class frmDefaultProperties : Form
    {
        /// <summary>
        /// When the row's value becomes "1", every CAN_CHANGE_NUM_LOGIC row still at "0" is
        /// switched to "1". Unchecking leaves those rows as they are. The row that is tested is the
        /// first selected row of the focused view, not the sender.
        /// </summary>
        private void richkChangePNT_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                // The view is cast directly, and the null check only covers the case where there
                // is no focused view at all.
                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        // This takes the first selected row handle. If the view has rows but none
                        // is selected, indexing [0] throws, and the catch below handles it.
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        // The value is read after PostEditor has run, so it holds the new check
                        // state. Without the post it would still show the value from before the
                        // click.
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "CAN_CHANGE_NUM_LOGIC")
                                {
                                    if (drTemp["COLUMN_VALUE"].ToString() == "0")
                                    {
                                        drTemp["COLUMN_VALUE"] = "1";
                                    }
                                }
                            }
                        }
                    }
                }
                // This redraws the view so that rows changed directly in the DataTable show their
                // new values.
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                // Logging has its own try so that a failing logger cannot throw out of the event
                // handler. The user is not told about the error here.
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// Opens the document genealogy picker for the DEF_DOC_GENO_KEY row and writes the picked
        /// key and genealogy string into that row.
        /// </summary>
        private void ribtnDefDocGenKey_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                int iReturnGenealogyNo = 0;
                DataTable oDtGenealogy = new DataTable();
                string sErr = string.Empty;
                string sID = String.Empty;

                // The button's Tag holds the grid row handle as text. Text that is not an integer
                // throws FormatException, which is logged and shown below.
                int iIndex = int.Parse(e.Button.Tag.ToString());

                DataRow dr = gridViewDefaultProperties.GetDataRow(iIndex);
                // A row with any other FIELD_NAME leaves the handler before the picker is opened.
                if (!dr["FIELD_NAME"].ToString().Equals("DEF_DOC_GENO_KEY"))
                    return;

                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // The flag is true only when the row's SECTION is exactly "Task Properties". Any
                // other section, including one that differs only in case, sends false.
                oSearch.bFromTaskDefault = dr["SECTION"].ToString().Equals("Task Properties") ? true : false;
                int iReturn = oSearch.Get_Genealogy(Shared.Enumerators.Objects.Document, ref iReturnGenealogyNo, ref oDtGenealogy, ref sErr, false);
                // Any other return value leaves the row untouched.
                if (iReturn == 1) //OK button clicked
                {
                    dr["SELECTED_ID"] = iReturnGenealogyNo;
                    // Setting GENO_KEY as the primary key lets Rows.Find look up the picked key.
                    // If no row matches, Find returns null and the read on the next line throws
                    // into the catch, so COLUMN_VALUE is not changed even though SELECTED_ID
                    // already is.
                    oDtGenealogy.PrimaryKey = new DataColumn[] { oDtGenealogy.Columns["GENO_KEY"] };
                    DataRow drSearch = oDtGenealogy.Rows.Find(iReturnGenealogyNo);
                    string sResult = drSearch["GENEALOGY_STRING"].ToString();

                    // SELECTED_ID keeps the numeric key and COLUMN_VALUE keeps the readable path
                    // shown in the cell.
                    dr["COLUMN_VALUE"] = sResult;

                    DevExpress.XtraGrid.Views.Grid.GridView oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                    // The cell editor whose button was pressed is still open. Its text is set so
                    // that it matches the row, and closing it will not write the old text back.
                    if (oGridView != null)
                        gridViewDefaultProperties.ActiveEditor.Text = dr["COLUMN_VALUE"].ToString();

                    // This reloads the grid from its data source so that the new SELECTED_ID and
                    // COLUMN_VALUE are shown.
                    gridControlDefaultProperties.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {

                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
                // Unlike the check box handlers, lookup failures are also shown to the user, with
                // the application name as the caption.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // Following is to show tool tip for auto fetch enabling option
        private void tlcDefaultProperties_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Builds the tooltip for the cell under the mouse. Returning without setting e.Info
            // shows no tooltip, and any exception is swallowed, so a failed lookup also means no
            // tooltip.
            try
            {
                object oObject;
                DataRow dr;
                string sToolTip = string.Empty;

                DevExpress.Utils.ToolTipControlInfo toolTipInfo = null;
                // Returns early when the point is not over a GridView, for example over an empty
                // part of the control.
                DevExpress.XtraGrid.Views.Grid.GridView view = gridControlDefaultProperties.GetViewAt(e.ControlMousePosition) as DevExpress.XtraGrid.Views.Grid.GridView;
                if (view == null) return;
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
                // Only data cells get a tooltip. Headers, indicators and empty space fall through
                // with e.Info unset.
                if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
                {
                    if (info.Column == gridColumnValue)
                    {
                        // The object that identifies the tooltip here is the hit-test name
                        // "RowCell", which is the same for every row and column.
                        oObject = info.HitTest.ToString();

                        dr = view.GetDataRow(info.RowHandle);
                        // The AUTO_FETCH_MAILS and SEC_GENO_WF_RES texts appear only over the
                        // value column of their rows. A row matches at most one of these names.
                        if (dr != null && dr["FIELD_NAME"].ToString() == "AUTO_FETCH_MAILS")
                        {
                            sToolTip = "Enabling this setting will fetch the mails from server and add it to WRENCH based on the duration specified in the scheduler. Document numbers for the fetched mails will be auto generated based on the 'Project Number/Serial Number' logic";
                            toolTipInfo = new DevExpress.Utils.ToolTipControlInfo(oObject, sToolTip);

                            e.Info = toolTipInfo;
                        }

                        if (dr != null && dr["FIELD_NAME"].ToString() == "SEC_GENO_WF_RES")
                        {
                            sToolTip = "Enabling this option, only workflow resources and users with permissions in this genealogy can view the documents.";
                            toolTipInfo = new DevExpress.Utils.ToolTipControlInfo(oObject, sToolTip);

                            e.Info = toolTipInfo;
                        }
                    }

                    // This check sits outside the value-column test, so the
                    // FILE_MODIFY_MAIL_TO_REF_DOC_USERS text appears over any column of that row.
                    dr = view.GetDataRow(info.RowHandle);
                    if (dr != null && dr["FIELD_NAME"].ToString() == "FILE_MODIFY_MAIL_TO_REF_DOC_USERS")
                    {
                        // Adding the row handle gives each row its own tooltip object. For
                        // example, handle 5 gives "RowCell5", so moving to another row counts as a
                        // new item and not the same one.
                        oObject = info.HitTest.ToString() + info.RowHandle.ToString();
                        sToolTip = "When file is modified, notify the resources of documents that has referenced documents of this genealogy";
                        toolTipInfo = new DevExpress.Utils.ToolTipControlInfo(oObject, sToolTip);

                        if (toolTipInfo != null)
                            e.Info = toolTipInfo;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// When ADD_AS_RELEASED becomes "1", every START_WORKFLOW row is set to "0".
        /// ricStartWF_CheckStateChanged does the reverse, so checking either box clears the other.
        /// </summary>
        private void richkAddAsReleased_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        // As in the other check box handlers, the changed row is taken as the
                        // focused view's first selected row.
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "START_WORKFLOW")
                                {
                                    // The row is set without checking its current value, so a
                                    // START_WORKFLOW that is already "0" is simply written again.
                                    drTemp["COLUMN_VALUE"] = "0";
                                }
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// When START_WORKFLOW becomes "1", every ADD_AS_RELEASED row is set to "0". This pairs
        /// with richkAddAsReleased_CheckStateChanged, which clears START_WORKFLOW.
        /// </summary>
        private void ricStartWF_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "ADD_AS_RELEASED")
                                {
                                    drTemp["COLUMN_VALUE"] = "0";
                                }
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// When this box becomes "1", every ADD_AS_RELEASED row is set to "0". Unchecking does
        /// nothing.
        /// </summary>
        private void ricInitiatesWF_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "ADD_AS_RELEASED")
                                {
                                    drTemp["COLUMN_VALUE"] = "0";
                                }
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// Like the handler above, this clears every ADD_AS_RELEASED row when this box becomes "1"
        /// and does nothing on uncheck.
        /// </summary>
        private void ricInheritCustomOnReply_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "ADD_AS_RELEASED")
                                {
                                    drTemp["COLUMN_VALUE"] = "0";
                                }
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// Like the handlers above, checking this box sets every ADD_AS_RELEASED row to "0". Four
        /// check boxes clear ADD_AS_RELEASED in the same way.
        /// </summary>
        private void ricInitiatesRevisionOverriden_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "ADD_AS_RELEASED")
                                {
                                    drTemp["COLUMN_VALUE"] = "0";
                                }
                            }
                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }


        /// <summary>
        /// Lets the user pick an order type for the PROJECT_TYPE_ID row. The id goes into
        /// SELECTED_ID and the description into COLUMN_VALUE.
        /// </summary>
        private void ribtnProjectType_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The handler works only while the form edits Project objects. For any other
                // object type it returns.
                if (eObject != Shared.Enumerators.Objects.Project)
                    return;
                string sErr = string.Empty;
                DataSet oDsOrderType = new DataSet();
                // Only the editor's first button (Index 0) opens the picker, and other buttons of
                // the same editor are ignored.
                if (e.Button.Index != 0)
                    return;
                DataRow dr = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                if (!dr["FIELD_NAME"].ToString().Equals("PROJECT_TYPE_ID"))
                    return;

                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // A result below 1 is treated as no selection, and the row is left unchanged.
                if (oSearch.Get_OrderType(ref oDsOrderType, ref sErr) < 1) return;

                if (oDsOrderType != null && oDsOrderType.Tables.Count > 0 && oDsOrderType.Tables[0].Rows.Count > 0)
                {
                    // The first row of the returned table is taken as the picked order type. Both
                    // values are trimmed before they are stored.
                    dr["SELECTED_ID"] = oDsOrderType.Tables[0].Rows[0]["ORDER_TYPE_ID"].ToString().Trim();
                    dr["COLUMN_VALUE"] = oDsOrderType.Tables[0].Rows[0]["ORDER_TYPE_DESC"].ToString().Trim();
                    DevExpress.XtraGrid.Views.Grid.GridView oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                    // Unlike some of the other lookups, this one also checks ActiveEditor for null
                    // before setting its text.
                    if (oGridView != null && oGridView.ActiveEditor != null)
                        gridViewDefaultProperties.ActiveEditor.Text = dr["COLUMN_VALUE"].ToString();
                    gridControlDefaultProperties.RefreshDataSource();

                }
            }
            catch (Exception ex)
            {

                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Picks a project revision series for the PROJECT_REVISION_SERIES_ID row. The handler runs
        /// only for Project objects and only for button 0.
        /// </summary>
        private void ribtnProjectRevSeries_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (eObject != Shared.Enumerators.Objects.Project)
                    return;
                string sErr = string.Empty;
                DataSet oDsRevSeries = new DataSet();
                if (e.Button.Index != 0)
                    return;
                // Convert.ToInt32 reads the Tag as the row handle here, while some other handlers
                // parse its string form instead.
                DataRow dr = gridViewDefaultProperties.GetDataRow(Convert.ToInt32(e.Button.Tag));

                if (!dr["FIELD_NAME"].ToString().Equals("PROJECT_REVISION_SERIES_ID"))
                    return;

                // Both the constructor and the query are given RevisionSeries.Project, so only
                // project revision series are listed.
                RevisionManagement.RevisionManagement oRMgmt = new RevisionManagement.RevisionManagement(ref oTools, WBizLogics.CEnum.RevisionSeries.Project);
                if (oRMgmt.Get_RevisionSeries(WBizLogics.CEnum.RevisionSeries.Project, ref oDsRevSeries, ref sErr) < 1) return;

                if (oDsRevSeries != null && oDsRevSeries.Tables.Count > 0 && oDsRevSeries.Tables[0].Rows.Count > 0)
                {
                    // The first returned row gives the key (REV_SERIES_ID) and the text shown in
                    // the cell (DESCR).
                    dr["SELECTED_ID"] = oDsRevSeries.Tables[0].Rows[0]["REV_SERIES_ID"].ToString().Trim();
                    dr["COLUMN_VALUE"] = oDsRevSeries.Tables[0].Rows[0]["DESCR"].ToString().Trim();
                    DevExpress.XtraGrid.Views.Grid.GridView oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                    if (oGridView != null)
                        gridViewDefaultProperties.ActiveEditor.Text = dr["COLUMN_VALUE"].ToString();
                    gridControlDefaultProperties.RefreshDataSource();

                }
            }
            catch (Exception ex)
            {

                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Picks a revision series for the REVISION_SERIES_ID row of a project. It uses the
        /// RevisionManagement constructor and query that take no series type, unlike the project
        /// series lookup above.
        /// </summary>
        private void ribtnProjDocRevSeries_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (eObject != Shared.Enumerators.Objects.Project)
                    return;
                string sErr = string.Empty;
                DataSet oDsRevSeries = new DataSet();
                if (e.Button.Index != 0)
                    return;
                DataRow dr = gridViewDefaultProperties.GetDataRow(Convert.ToInt32(e.Button.Tag));

                if (!dr["FIELD_NAME"].ToString().Equals("REVISION_SERIES_ID"))
                    return;

                RevisionManagement.RevisionManagement oRMgmt = new RevisionManagement.RevisionManagement(ref oTools);
                if (oRMgmt.Get_RevisionSeries( ref oDsRevSeries, ref sErr) < 1) return;

                // The row is changed only when the result has a first table with at least one row.
                if (oDsRevSeries != null && oDsRevSeries.Tables.Count > 0 && oDsRevSeries.Tables[0].Rows.Count > 0)
                {
                    dr["SELECTED_ID"] = oDsRevSeries.Tables[0].Rows[0]["REV_SERIES_ID"].ToString().Trim();
                    dr["COLUMN_VALUE"] = oDsRevSeries.Tables[0].Rows[0]["DESCR"].ToString().Trim();
                    DevExpress.XtraGrid.Views.Grid.GridView oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                    if (oGridView != null && oGridView.ActiveEditor != null )
                        gridViewDefaultProperties.ActiveEditor.Text = dr["COLUMN_VALUE"].ToString();
                    gridControlDefaultProperties.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {

                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Picks a numbering template for PROJECT_NUM_TMPL_ID and then unlocks the check box for
        /// changing the project number logic.
        /// </summary>
        private void ribtnProjectNumTemplt_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                if (eObject != Shared.Enumerators.Objects.Project)
                    return;
                string sErr = string.Empty;
                DataSet oDsProjTemplate = new DataSet();
                if (e.Button.Index != 0)
                    return;
                DataRow dr = gridViewDefaultProperties.GetDataRow(int.Parse(e.Button.Tag.ToString()));

                if (!dr["FIELD_NAME"].ToString().Equals("PROJECT_NUM_TMPL_ID"))
                    return;



                int iProjTmpNum = -1;
                int iSelectedProjTmpNum = 0;
                string sAnotherGeneratedDocNum = string.Empty;
                string sSelectedTmpNum = string.Empty;
                int iObjectType = -1;

                NumberGenerator.NumberGen oNumGen = new NumberGenerator.NumberGen(ref oTools);
                // The template picker is given the numeric value of Nucleus_Objects.Projects as
                // the object type.
                iObjectType = System.Convert.ToInt32(Shared.NucleusEnumerators.Nucleus_Objects.Projects);
                iProjTmpNum = oNumGen.Get_Template(iObjectType, ref iSelectedProjTmpNum, ref sSelectedTmpNum, ref sAnotherGeneratedDocNum);

                // The handler leaves only when both the id is negative and the name is empty. For
                // example, id -1 with name "" returns, while id 7 with name "" still writes 7 and
                // "" into the row.
                if (iSelectedProjTmpNum < 0 && sSelectedTmpNum == "")
                {
                    return;
                }

                // SELECTED_ID gets the template id and COLUMN_VALUE gets its name. The row is then
                // shown through the open editor and a refresh.
                dr["SELECTED_ID"] = iSelectedProjTmpNum ;
                dr["COLUMN_VALUE"] = sSelectedTmpNum;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                    gridViewDefaultProperties.ActiveEditor.Text = dr["COLUMN_VALUE"].ToString();
                gridControlDefaultProperties.RefreshDataSource();

                //Enable the Can change project number process for project if project number template is choosed
                richkProjCanChangeNumLogic.ReadOnly = false;

               
            }
            catch (Exception ex)
            {

                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }

        }

        /// <summary>
        /// Links the project approval setting to the line-item setting. Checking it unlocks the
        /// line-item check box, and unchecking it locks that box and clears its value.
        /// </summary>
        private void richkProjApprvlMandatory_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            //If proj approval is checked, then fech release stage is mandatory too
                            this.richkLineItemMandatory.ReadOnly = false;
                            // In the checked branch every IS_RELEASE_MANDATORY row is set to "1".
                            // The IS_LINE_ITEM_MANDATORY rows are left as they are.
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "IS_RELEASE_MANDATORY")
                                {
                                    drTemp["COLUMN_VALUE"] = "1";
                                }
                            }
                        }
                        else
                        {
                            // Locking the line-item check box and setting IS_LINE_ITEM_MANDATORY
                            // to "0" together keep a locked box from staying checked.
                            this.richkLineItemMandatory.ReadOnly = true;
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "IS_LINE_ITEM_MANDATORY")
                                {
                                    drTemp["COLUMN_VALUE"] = "0";
                                }
                            }

                        }
                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// When this box becomes "1", every IS_LINE_ITEM_MANDATORY row is set to "1". This includes
        /// the row itself if it has that name. Unchecking changes no other row.
        /// </summary>
        private void richkLineItemMandatory_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            foreach (DataRow drTemp in this.oDsDefaultProperties.Tables[0].Rows)
                            {
                                if (drTemp["FIELD_NAME"].ToString() == "IS_LINE_ITEM_MANDATORY")
                                {
                                    drTemp["COLUMN_VALUE"] = "1";
                                }
                            }
                        }

                    }
                }
                gridControlDefaultProperties.FocusedView.RefreshData();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }

        /// <summary>
        /// Accepts a check only when a project number template has been chosen. Otherwise it
        /// reverts the value to "0" and locks the box.
        /// </summary>
        private void richkProjCanChangeNumLogic_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // make the edit as soon as checked by user instead of when value is commited.
                (gridControlDefaultProperties.FocusedView as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();

                string sID = string.Empty;
                DataRow dr = null;
                DevExpress.XtraGrid.Views.Grid.GridView oGridView = null;

                oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                if (oGridView != null)
                {
                    if (oGridView.RowCount > 0)
                    {
                        dr = oGridView.GetDataRow(oGridView.GetSelectedRows()[0]);
                        if (dr["COLUMN_VALUE"].ToString() == "1")
                        {
                            //Before Setting this check box as readonly -  need to check whether Project number template is selected 
                            DataRow[] foundRows;
                            // Finds the template row by its FIELD_NAME. If there is no such row,
                            // nothing is changed and the check stays.
                            foundRows = oDsDefaultProperties.Tables[0].Select("FIELD_NAME='PROJECT_NUM_TMPL_ID'");
                            if (foundRows !=null && foundRows.Length > 0 )
                            {
                                // Three forms count as no template: DBNull, an empty string, or
                                // the two-character text '' after trimming. For example, "  ''  "
                                // trims to "''" and counts as empty.
                                if (foundRows[0]["COLUMN_VALUE"] == System.DBNull.Value || foundRows[0]["COLUMN_VALUE"].ToString() == string.Empty || foundRows[0]["COLUMN_VALUE"].ToString().Trim() == "''")
                                {
                                    this.richkProjCanChangeNumLogic.ReadOnly = true;
                                    // The row is set back to "0" after PostEditor has already
                                    // posted "1", so the grid refresh below shows it as unchecked.
                                    dr["COLUMN_VALUE"] = "0";
                                }
                                else
                                {
                                    this.richkProjCanChangeNumLogic.ReadOnly = false;
                                    // With a template present, the box stays editable and the
                                    // value is written as "1".
                                    dr["COLUMN_VALUE"] = "1";
                                }
                            }
                        }

                    }
                    // The refresh happens only when a focused view exists. This differs from the
                    // other handlers, which refresh outside that check.
                    gridControlDefaultProperties.FocusedView.RefreshData();
                }
            }
            catch (Exception ex)
            {

                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
            }
        }

        private void rihlNumberingOptions_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Opens the numbering options for document types. ODsNumberingOptions is passed by
            // ref, so the called code may replace the DataSet this form holds.
            oTools.oIShowObj.ShowNumberingOptions(ref oTools, Shared.Enumerators.ObjectType.DocType, ref ODsNumberingOptions);
        }
        private void rihlNumberingOptions_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {

        }

        private void rihlNumberingOptions_Click(object sender, EventArgs e)
        {
            // A click on the link opens the same numbering options as the button does, with the
            // same shared DataSet.
            oTools.oIShowObj.ShowNumberingOptions(ref oTools, Shared.Enumerators.ObjectType.DocType, ref ODsNumberingOptions);
        }

        /// <summary>
        /// Opens the document genealogy picker for the DEFAULT_DOC_GENO_KEY row. It does not set
        /// bFromTaskDefault, unlike the DEF_DOC_GENO_KEY handler.
        /// </summary>
        private void ribtnDocumentGenealogy_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                int iReturnGenealogyNo = 0;
                DataTable oDtGenealogy = new DataTable();
                string sErr = string.Empty;
                string sID = String.Empty;

                // The Tag text is parsed as the row handle. Text that is not an integer throws,
                // which is logged and shown below.
                int iIndex = int.Parse(e.Button.Tag.ToString());

                DataRow dr = gridViewDefaultProperties.GetDataRow(iIndex);
                if (!dr["FIELD_NAME"].ToString().Equals("DEFAULT_DOC_GENO_KEY"))
                    return;

                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                int iReturn = oSearch.Get_Genealogy(Shared.Enumerators.Objects.Document, ref iReturnGenealogyNo, ref oDtGenealogy, ref sErr, false);
                // Only a return of 1 from the picker writes to the row. Any other value leaves it
                // unchanged.
                if (iReturn == 1) //OK button clicked
                {
                    dr["SELECTED_ID"] = iReturnGenealogyNo;
                    // The filter is built from the integer key, for example "GENO_KEY=42". If no
                    // row matches, [0] on the empty array throws, and the catch reports it after
                    // SELECTED_ID has already changed.
                    dr["COLUMN_VALUE"] = oDtGenealogy.Select("GENO_KEY=" + iReturnGenealogyNo)[0]["GENEALOGY_STRING"].ToString();

                    DevExpress.XtraGrid.Views.Grid.GridView oGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControlDefaultProperties.FocusedView;
                    if (oGridView != null)
                        gridViewDefaultProperties.ActiveEditor.Text = dr["COLUMN_VALUE"].ToString();

                    gridControlDefaultProperties.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {

                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void rihlDocumentGenealogy_Click(object sender, EventArgs e)
        {
            // The link click only hands the work on to ShowDocumentGenealogy.
            ShowDocumentGenealogy();
        }

        /// <summary>
        /// Opens the document genealogy form for GenealogyID as a modal dialog. Nothing is read
        /// back from it after it closes.
        /// </summary>
        private void ShowDocumentGenealogy()
        {
            try
            {
                global::Utilities.frmDocGenealogy oDocGenealogy = new global::Utilities.frmDocGenealogy();
                oDocGenealogy.iLinkObjectGenoKey = GenealogyID;
                // The form's iObject is set to 2. GenealogyID and the shared oTools are passed
                // along as well.
                oDocGenealogy.iObject = 2;
                oDocGenealogy.oTools = oTools;
                // ShowDialog blocks until the user closes the form. Errors while creating or
                // showing it are logged and shown.
                oDocGenealogy.ShowDialog();
            }
            catch (Exception ex)
            {
                try { oTools.ErrorLog(ex.ToString(), ex.Message, "", Name, "LevelManager"); }
                catch { }
                // The message box uses the exception text and the application name as its caption.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
