/*
 * Lets the user fill in form defaults and project links for a view, and checks whether the current
 * user may manage views. SelectOrginName reads the document origin type already entered in the
 * properties grid. It runs the matching lookup search and writes the first result's name and code
 * back into the grid row. AssignedProject loads the projects linked to a view into
 * oDsSelectedProjects and txtProject, and GetProject lets the user change that selection, while
 * btnClear empties it. GenManagePermission sets bCanManageViews, which btnLockView_Click later
 * passes to the lock dialog, so it must run before that button is used.
 */
#region "	AllNamespaces	"

using System;
using System.Collections; 
using System.Data;
using System.Windows.Forms;
using Shared;
using Shared.NucleusEnumerators;

using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;

#region	Userclasses

using WSecurity;

#endregion	Userclasses
#endregion	AllNamespaces

namespace LevelManager 
{	
	public partial class frmUICustomization : System.Windows.Forms.Form
	{
        #region "	PrivateMethods	"

        /// <summary>
        /// Fills oDataRow with a document origin chosen through a lookup search. The kind of search
        /// comes from the DOC_ORG_DESC field's internal value, which must hold one of the
        /// DocOriginSearch.SEARCH_FOR values.
        /// </summary>
        private void SelectOrginName(ref DataRow oDataRow)
        {
            int iRetVal = -1;
            string sMessage = "";
            DataSet oDataSet = new DataSet();
            try
            {
                Search.CommomSearch oCommomSearch = new Search.CommomSearch(ref oTools);
                // Both the internal and the display value of DOC_ORG_DESC must be set first; a
                // null internal value short-circuits before ToString is called. The thrown warning
                // is shown by the catch block at the end.
                if (GetValue("DOC_ORG_DESC",Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr) == null || GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr) .ToString() == "" || GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE), ref sUICErr).ToString() == "")
                    throw (new Exception(oTools.GetMessage("Select document origin type first", (int)NotificationType.WarningMsg, true)));

                // The internal value is parsed as an int on each comparison, so a non-numeric
                // value throws and ends up in the message box. If it matches none of the four
                // types, iRetVal stays -1 and the check below throws with whatever is in sMessage.
                if (Convert.ToInt32(GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr).ToString()) == (int)DocOriginSearch.SEARCH_FOR.CUSTOMER)
                {
                    iRetVal = oCommomSearch.Get_Customer(ref oDataSet, ref sMessage);
                }
                else
                    if (Convert.ToInt32(GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr).ToString()) == (int)DocOriginSearch.SEARCH_FOR.VENDOR)
                {
                    iRetVal = oCommomSearch.Get_Vendor(ref oDataSet, ref sMessage);
                }
                else
                    if (Convert.ToInt32(GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr).ToString()) == (int)DocOriginSearch.SEARCH_FOR.OTHERUNIT)
                {
                    iRetVal = oCommomSearch.Get_OtherUnit(ref oDataSet, ref sMessage);
                }
                else
                    if (Convert.ToInt32(GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr).ToString()) == (int)DocOriginSearch.SEARCH_FOR.DISCIPLINE)
                {
                    // The discipline search is the only one given an extra argument, passed as 0.
                    iRetVal = oCommomSearch.Get_Discipline(ref oDataSet, 0 , ref sMessage);
                }

                // Each search is treated as successful only when it returns exactly 1; sMessage
                // then carries its text into the message box.
                if (!(iRetVal == 1)) throw (new Exception(sMessage));

                // A search that returns no tables or no rows leaves the row untouched and shows
                // nothing.
                if (!(oDataSet != null && oDataSet.Tables.Count != 0) || oDataSet.Tables[0].Rows.Count == 0)
                    return;

                // Only the first returned row is used. Its name goes to DEFAULT_VALUE and its code
                // to DEFAULT_VALUE_INTERNAL. For example, a customer row with NAME "N1" and
                // CUSTOMER_CODE "C1" sets the two columns to "N1" and "C1".
                if (Convert.ToInt32(GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr).ToString()) == (int)DocOriginSearch.SEARCH_FOR.CUSTOMER)
                {
                    oDataRow["DEFAULT_VALUE"] = oDataSet.Tables[0].Rows[0]["NAME"].ToString();
                    oDataRow["DEFAULT_VALUE_INTERNAL"] = oDataSet.Tables[0].Rows[0]["CUSTOMER_CODE"].ToString();
                    // If the cell is still being edited, the editor text is also set, so the open
                    // editor shows the chosen name.
                    if (gvProperties.ActiveEditor != null)
                        gvProperties.ActiveEditor.Text = oDataSet.Tables[0].Rows[0]["NAME"].ToString();
                }
                else
                if (Convert.ToInt32(GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr).ToString()) == (int)DocOriginSearch.SEARCH_FOR.VENDOR)
                {
                    // Vendor results use VENDOR_NAME and VENDOR_CODE in place of the customer
                    // columns.
                    oDataRow["DEFAULT_VALUE"] = oDataSet.Tables[0].Rows[0]["VENDOR_NAME"].ToString();
                    oDataRow["DEFAULT_VALUE_INTERNAL"] = oDataSet.Tables[0].Rows[0]["VENDOR_CODE"].ToString();
                    if (gvProperties.ActiveEditor != null)
                        gvProperties.ActiveEditor.Text = oDataSet.Tables[0].Rows[0]["VENDOR_NAME"].ToString();
                }
                else
                if (Convert.ToInt32(GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr).ToString()) == (int)DocOriginSearch.SEARCH_FOR.OTHERUNIT)
                {
                    // Other-unit results use OTHER_UNIT_NAME and OTHER_UNIT_CODE.
                    oDataRow["DEFAULT_VALUE"] = oDataSet.Tables[0].Rows[0]["OTHER_UNIT_NAME"].ToString();
                    oDataRow["DEFAULT_VALUE_INTERNAL"] = oDataSet.Tables[0].Rows[0]["OTHER_UNIT_CODE"].ToString();
                    if (gvProperties.ActiveEditor != null)
                        gvProperties.ActiveEditor.Text = oDataSet.Tables[0].Rows[0]["OTHER_UNIT_NAME"].ToString();
                }
                else
                if (Convert.ToInt32(GetValue("DOC_ORG_DESC", Convert.ToString(UICustomizationDSColumns.DEFAULT_VALUE_INTERNAL), ref sUICErr).ToString()) == (int)DocOriginSearch.SEARCH_FOR.DISCIPLINE)
                {
                    // Discipline results use DISPLN_NAME and DISPLN_CODE.
                    oDataRow["DEFAULT_VALUE"] = oDataSet.Tables[0].Rows[0]["DISPLN_NAME"].ToString();
                    oDataRow["DEFAULT_VALUE_INTERNAL"] = oDataSet.Tables[0].Rows[0]["DISPLN_CODE"].ToString();
                    if (gvProperties.ActiveEditor != null)
                        gvProperties.ActiveEditor.Text = oDataSet.Tables[0].Rows[0]["DISPLN_NAME"].ToString();
                }
            }
            catch (Exception ex)
            {
                // Both the validation warning and search failures end here, shown under the
                // application name.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void SetValue(string sField, string sDatasetColumn, object oValue, ref string sErr)
        {
            DataRow[] drFound = null;
            try
            {

            }
            catch (Exception ex)
            {
                sErr = ex.Message;
            }
        }
        #endregion "   PrivateMethods  "

        #region addprojects
        private void btnProject_Click(object sender, EventArgs e)
        {
            GetProject();
        }
        /// <summary>
        /// Loads the projects linked to view iView into oDsSelectedProjects and shows them in
        /// txtProject. The text box is cleared first, so a failed or empty query leaves it blank.
        /// </summary>
        private void AssignedProject(int iView)
        {
            string[] strQuery = new string[1];
            string strErr = string.Empty;

            try
            {
                txtProject.Text = string.Empty;
                // The outer query returns one row per PROJECT_VIEW entry, each carrying the same
                // ORDER_NO list. The inner FOR XML PATH query joins the order numbers with ", ",
                // and STUFF(..., 1, 1, '') removes the first character. For orders A1 and B2 this
                // turns ", A1, B2" into " A1, B2", with a leading space left in.
                strQuery[0] = @"*,SELECT  ORDER_ID,
                                 STUFF(
                                     (
                                      (  SELECT   ', ' + a.ORDER_NO
                                        FROM    ORDER_MASTER a
                                        INNER JOIN PROJECT_VIEW b
                                              ON a.ORDER_ID = b.ORDER_ID
                                        WHERE   b.view_id =" + iView + @"
                                        FOR XML PATH (''), type).value('.', 'varchar(max)'))

                                        , 1, 1, '')  AS ORDER_NO
                            FROM  PROJECT_VIEW pv where pv.view_id =" + iView;

                // The dataset is read only when GetData returns a positive value. Any failure is
                // swallowed by the empty catch.
                if (oTools.GetData(oTools.Native, strQuery, ref oDsSelectedProjects, ref strErr) > 0)
                {
                    if (oDsSelectedProjects != null && oDsSelectedProjects.Tables.Count > 0 && oDsSelectedProjects.Tables[0].Rows.Count > 0)
                    {
                        // Every row holds the same joined list, so reading the first row is
                        // enough.
                        txtProject.Text = oDsSelectedProjects.Tables[0].Rows[0]["ORDER_NO"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Same as the other overload, but only PROJECT_VIEW rows whose OBJECT_TYPE equals objType
        /// are counted. The filter is applied both in the joined list and in the outer rows.
        /// </summary>
        private void AssignedProject(int iView, int objType)
        {
            string[] strQuery = new string[1];
            string strErr = string.Empty;

            try
            {
                txtProject.Text = string.Empty;
                strQuery[0] = @"*,SELECT  ORDER_ID,
                                 STUFF(
                                     (
                                     (  SELECT   ', ' + a.ORDER_NO
                                        FROM    ORDER_MASTER a
                                        INNER JOIN PROJECT_VIEW b
                                              ON a.ORDER_ID = b.ORDER_ID
                                        WHERE b.OBJECT_TYPE=" + objType + @" and b.view_id =" + iView + @"
                                        FOR XML PATH (''), type).value('.', 'varchar(max)'))

                                        , 1, 1, '')  AS ORDER_NO
                            FROM  PROJECT_VIEW pv where pv.view_id =" + iView + @" AND pv.OBJECT_TYPE=" + objType;

                if (oTools.GetData(oTools.Native, strQuery, ref oDsSelectedProjects, ref strErr) > 0)
                {
                    if (oDsSelectedProjects != null && oDsSelectedProjects.Tables.Count > 0 && oDsSelectedProjects.Tables[0].Rows.Count > 0)
                    {
                        txtProject.Text = oDsSelectedProjects.Tables[0].Rows[0]["ORDER_NO"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Opens the order search, pre-selecting the projects already chosen, and stores the result
        /// in oDsSelectedProjects and txtProject. Any exception is swallowed, so the user sees no
        /// error.
        /// </summary>
        private void GetProject()
        {
            DataSet dsOurCodeDescCode = new DataSet();
            string strSelectedIDs = string.Empty;
            string sErr = string.Empty;
            try
            {
                DataTable dtCopy = new DataTable();
                dtCopy = oDsCommon.Tables[0].Clone();
                DevExpress.XtraGrid.Views.Grid.GridView gridView = (DevExpress.XtraGrid.Views.Grid.GridView)this.gvProperties;
                // The grid's current DataView is copied into a table so that Select can be run on
                // it.
                dtCopy = ((DataView)gridView.DataSource).ToTable();

                if (dtCopy != null && dtCopy.Rows.Count > 0)
                {
                    // A non-empty default ORDER_ID in the properties grid blocks the project
                    // selection.
                    if (dtCopy.Select("FIELD_NAME='ORDER_ID' AND DEFAULT_VALUE<>''").Length > 0)
                    {
                        MessageBox.Show("Cannot select project. A default project is already assigned for this view. ", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        return;
                    }
                }

                    // The current selection is passed to the search as its starting dataset.
                    dsOurCodeDescCode = oDsSelectedProjects;

                if (oDsSelectedProjects != null && oDsSelectedProjects.Tables.Count > 0 && oDsSelectedProjects.Tables[0].Rows.Count > 0)
                {
                    // Builds a comma list of the selected ORDER_IDs with no spaces. For rows with
                    // IDs 12 and 15 this gives "12,15", which Get_Order receives as the
                    // already-selected IDs.
                    for (int iUsr = 0; iUsr < oDsSelectedProjects.Tables[0].Rows.Count; iUsr++)
                    {
                        if (strSelectedIDs == string.Empty)
                        {
                            strSelectedIDs = oDsSelectedProjects.Tables[0].Rows[iUsr]["ORDER_ID"].ToString();
                        }
                        else
                            strSelectedIDs = strSelectedIDs + "," + oDsSelectedProjects.Tables[0].Rows[iUsr]["ORDER_ID"].ToString();
                    }
                }

                Search.CommomSearch oSearch = new Search.CommomSearch(ref oTools);
                // Sets a flag on the search object before the call; its effect lies inside
                // Search.CommomSearch.
                oSearch.bFromGenealogyUICustomization = true;
                oSearch.Get_Order(ref dsOurCodeDescCode, ref strSelectedIDs, ref sErr, true);
                // A non-empty result replaces the selection. An empty result clears the rows of
                // the existing table.
                if (dsOurCodeDescCode != null && dsOurCodeDescCode.Tables.Count > 0 && dsOurCodeDescCode.Tables[0].Rows.Count > 0)
                {
                    oDsSelectedProjects = dsOurCodeDescCode;
                }
                else
                    oDsSelectedProjects.Tables[0].Rows.Clear();
                txtProject.Text = string.Empty;
                // Rebuilds the text box from ORDER_NO joined with "," and no space. This differs
                // from the ", " list that AssignedProject shows.
                for (int iUsr = 0; iUsr < oDsSelectedProjects.Tables[0].Rows.Count; iUsr++)
                {
                    if (txtProject.Text == string.Empty)
                        txtProject.Text = oDsSelectedProjects.Tables[0].Rows[iUsr]["ORDER_NO"].ToString();
                    else
                        txtProject.Text = txtProject.Text + "," + oDsSelectedProjects.Tables[0].Rows[iUsr]["ORDER_NO"].ToString();

                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtProject.Text = string.Empty;
            // Removes the whole table from the dataset, not just its rows.
            oDsSelectedProjects.Tables.Clear();
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread and executes the ArrayList of SQL strings passed as
        /// its argument. No controls are touched here.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            ArrayList alTrans = null;
            try
            {
                alTrans = (ArrayList)e.Argument;
                string[] strQuery = (string[])alTrans.ToArray(typeof(string));

                string sErr = string.Empty;
                // The output array holds one more slot than there are statements.
                string[] sOut = new string[alTrans.Count + 1];
                // A return value below 1 is treated as failure, and the error text is rethrown.
                if (oTools.ExecuteSQL(oTools.Native, strQuery, ref sOut, ref sErr) < 1)
                {
                    throw (new ApplicationException(sErr));
                }
            }
            catch (Exception ex)
            {
                // The error is kept in sbkgrdwrksErr for code running after the worker finishes,
                // and it is also logged. The worker itself completes normally.
                sbkgrdwrksErr = ex.ToString();
                oTools.ErrorLog(ex.ToString(), ex.Message, "bw_DoWork", "frmUICustomization", "LevelManager");
            }
        }

        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Closes the progress form only if it was shown for this run.
            if (bProgressbarVisible) ofrmUi.Close();
        }

        private void txtProject_MouseHover(object sender, EventArgs e)
        {
            // Sets the full project list as the tooltip, so a list wider than the box can still be
            // read.
            toolTip1.SetToolTip(txtProject, txtProject.Text);
        }

        private void label1_Click(object sender, EventArgs e)
        {
            string sPath = @"E:\ENT_DESKTOP\CODE\WrenchENT\bin\Debug";

            // The new customization form opens only when the startup path equals the fixed path in
            // sPath. Otherwise the label hides itself on the first click.
            if (Application.StartupPath.ToString() == sPath)
            {
                frmUICustomizationNew oUICustomization = new frmUICustomizationNew(ref oTools, iGenoKey, iObjType, -1);
                oUICustomization.ShowDialog();
            }
            else
            {
                label1.Visible = false;
            }
        }
        /// <summary>
        /// Returns whether the login may manage views on this node or document, and stores the same
        /// result in bCanManageViews. SUPER admin level grants access outright; otherwise MANAGE
        /// access is checked for the node or document keyed by iGenoKey.
        /// </summary>
        private bool GenManagePermission(ref string sErr)
        {
            CSecurity oCSecurity = new CSecurity(ref this.oTools);
            bool bCanManage = false;

            LevelSecurity oLevelSecurity = new LevelSecurity(ref this.oTools);

            try
            {
                // The admin check runs first, so super users skip the per-object check. Object
                // types other than NODE or DOCUMENT stay false.
                if (oLevelSecurity.GetAdminAccess(oTools.LoginName, ref sErr) == (int)LeveType.SUPER)
                    bCanManage = true;
                else if (iObjType == (int)Nucleus_Objects.NODE)
                {
                    bCanManage = oCSecurity.SM_CheckGenealogySecurity(Nucleus_Objects.NODE, iGenoKey, oTools.LoginName, CSecurity.SecurityAccess.MANAGE, ref sErr);
                }
                else if (iObjType == (int)Nucleus_Objects.DOCUMENT)
                {
                    bCanManage = oCSecurity.SM_CheckGenealogySecurity(Nucleus_Objects.DOCUMENT, iGenoKey, oTools.LoginName, CSecurity.SecurityAccess.MANAGE, ref sErr);
                }

                bCanManageViews = bCanManage;
            }
            catch
            {
                // On an exception the method returns false without updating bCanManageViews, which
                // keeps its earlier value.
                return false;
            }
            return bCanManage;
        }
        private void btnLockView_Click(object sender, EventArgs e)
        {
            // Passes the value cached by GenManagePermission, so the dialog reflects the last
            // permission check.
            frmLockView oLockView = new frmLockView(ref oTools, iGenoKey, iObjType, iCustomizeObj, bCanManageViews);
            oLockView.ShowDialog();
        }
        private void lblVew_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }
    }
}
