/*
 * Lists the custom classes and their characters linked to a genealogy and object type, and lets
 * the user link more classes or remove one. On Load, LoadCharDetails fills oDsChar and the grid is
 * bound to its first table; both buttons reload and rebind it afterwards. The first button hands
 * oDsChar by reference to the class list dialog, and the second checks rights, selection and
 * confirmation, then deletes the class with one SQL batch and repeats the removal through the web
 * API. GenealogyID and eObject are read by the query when the form loads, so the caller must set
 * them before showing it.
 */
using Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LevelManager
{
    public partial class frmCustomProperties : Form
    {
        /// <summary>
        /// Lets the class list dialog grant manage rights, and lets removal go ahead when the admin
        /// access check returns -1 or 0.
        /// </summary>
        public bool IsAdminUser = false;
        public object ObjectID;
        /// <summary>
        /// Concatenated into SQL text as OBJ_TYPE_ID and GENO_KEY, and passed to the class dialog
        /// and the delink check.
        /// </summary>
        public int GenealogyID;
        /// <summary>
        /// Cast to int for the OBJ_TYPE filter and the delete procedure; BENEFIT also triggers an
        /// extra message after removal.
        /// </summary>
        public Shared.Enumerators.Objects eObject;
        public string LevelCode = "";
        private Shared.Tools oTools;
        #region Members
        /// <summary>
        /// Null until GetData fills it; it is shared by reference with frmClassList.
        /// </summary>
        private DataSet oDsChar = null;
        /// <summary>
        /// Filled only by LoadClass.
        /// </summary>
        private DataSet oDsClass = null;
        private DataSet oDsClassCharDetails = new DataSet();
        private DataSet oDsProject = new DataSet();
        /// <summary>
        /// Readable by the caller after close; set true by a removal, or copied from the class
        /// dialog.
        /// </summary>
        public bool bEdited = false;
        #endregion
        public frmCustomProperties(ref Shared.Tools roTools)
        {
            InitializeComponent();

            // Every data, logging, login and web call on this form goes through this shared Tools
            // reference.
            oTools = roTools;
        }

        /// <summary>
        /// Data is loaded and bound before CWEIManager is initialised with the module and form
        /// names; if oDsChar is still null, the table access throws and the exception is logged.
        /// </summary>
        private void frmCustomProperties_Load(object sender, EventArgs e)
        {
            try
            {
                LoadCharDetails();
                gridControl1.DataSource = oDsChar.Tables[0];
                Shared.CWEIManager oCWEIManager = new CWEIManager(ref oTools);
                object oReferer = this;
                string sErrMsg = string.Empty;
                int iRetVal = oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oReferer, ref sErrMsg);
                if (iRetVal != 1)
                    return;
            }
            catch (Exception ex)
            {
                // Logging sits in its own try so a failure while logging cannot escape the Load
                // handler.
                try
                {
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Selects each class-character pair, joined to the character and class masters, limited to
        /// classes linked to this GenealogyID and object type.
        /// </summary>
        private void LoadCharDetails()
        {
            int iRetVal = -1;
            string sErrDescription = string.Empty;
            string strQry = string.Empty;
            strQry = @"*," +
            @"SELECT * FROM  ( " +
                @"SELECT  " +
                @"CUSTOM_CHAR_MSTR.CHAR_NAME, " +
                @"CUSTOM_CLASS_MSTR.CLASS_ID, " +
                @"CUSTOM_CLASS_MSTR.CLASS_NAME, " +
                @"CUSTOM_CLASS_CHAR_MSTR.CHAR_ID " +
            @"FROM  " +
                @"CUSTOM_CLASS_CHAR_MSTR  " +
            @"JOIN CUSTOM_CHAR_MSTR ON CUSTOM_CLASS_CHAR_MSTR.CHAR_ID = CUSTOM_CHAR_MSTR.CHAR_ID " +
            @"INNER JOIN CUSTOM_CLASS_MSTR ON CUSTOM_CLASS_CHAR_MSTR.CLASS_ID = CUSTOM_CLASS_MSTR.CLASS_ID) " +
            @" A " +
            @" where A.CLASS_ID in " +
            @"(SELECT CLASS_ID " + 
                @"FROM  CUSTOM_OBJ_TYPE_CLASS_LINK " +
                @"Where OBJ_TYPE_ID  = " + GenealogyID + 
                @"  AND OBJ_TYPE=" + (int)eObject + @")";

            string[] sQryArr = { strQry };
            try
            {
                iRetVal = oTools.GetData(oTools.Native, sQryArr, ref oDsChar, ref sErrDescription);
                // Only -1 is treated as failure; on any other result, two extra columns are added
                // and the table is keyed by CHAR_ID.
                if (iRetVal != -1)
                {
                    // Both columns start out null, and nothing in this method fills them.
                    oDsChar.Tables[0].Columns.Add("FIELD_TYPE_NAME", typeof(string));
                    oDsChar.Tables[0].Columns.Add("IS_SELECTED", typeof(int));
                    oDsChar.AcceptChanges();
                    // The key needs each CHAR_ID to appear once across all linked classes; a
                    // duplicate makes this assignment throw, the empty catch swallows it, and the
                    // table is left unkeyed.
                    oDsChar.Tables[0].PrimaryKey = new DataColumn[] { oDsChar.Tables[0].Columns["CHAR_ID"] };
                    oDsChar.AcceptChanges();
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Reads every row of CUSTOM_CLASS_MSTR into oDsClass; the return code is not checked.
        /// </summary>
        private void LoadClass()
        {
            int iRetVal = -1;
            string sErrDescription = string.Empty;
            string strQry = "*," +
                       @"Select * from CUSTOM_CLASS_MSTR";
            string[] sQryArr = { strQry };
            iRetVal = oTools.GetData(oTools.Native, sQryArr, ref oDsClass,ref sErrDescription);
        }



        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets the same Tools and the oDsChar reference, so it works on this
                // form's data set.
                frmClassList frmClassChar = new frmClassList(ref oTools, GenealogyID, ref oDsChar, eObject);
                if (IsAdminUser)
                {
                    frmClassChar.bCanManage = true;
                }
                frmClassChar.ShowDialog();
                LoadCharDetails();
                // The grid is cleared first so it drops its old binding and shows the reloaded
                // rows, even when the same table object is assigned.
                gridControl1.DataSource = null;
                gridControl1.DataSource = oDsChar.Tables[0];
                // Overwrites any earlier true value, so after the dialog bEdited reflects only
                // what the dialog reports.
                bEdited = frmClassChar.bEdited;
                if (bEdited)
                {
                    MessageBox.Show("Custom Properties updated for the Genealogy, Please update the UI customization view accordingly.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            int iRetVal = -1;
            string sErrDescription = string.Empty;
            string strQry = string.Empty;
            string[] sQryArr = { strQry };
            string[] sResultArr = new string[1];
            // The view is grouped by class name, so a selected group row gives no data row and
            // leads to the M_2076 message below.
            DevExpress.XtraGrid.Views.Grid.GridView objGridView = (DevExpress.XtraGrid.Views.Grid.GridView)gridControl1.FocusedView;
            CustomProperties.Custom objCustomProp = new CustomProperties.Custom(ref oTools);
            string sMWBRelated = string.Empty;
            string sMailRelated = string.Empty;
            bool bIsMWBRelated = false;
            bool bIsMailRelated = false;
            string sWarningMsg = string.Empty;
            try
            {
                WSecurity.Tools oWSecTools = new WSecurity.Tools(ref oTools);
                iRetVal = oWSecTools.GetAdminAccess(oTools.LoginName, ref sErrDescription);
                // Only -1 or 0 counts as no admin access; then only IsAdminUser may continue, and
                // any other return code proceeds.
                if (iRetVal == -1 || iRetVal == 0)
                {
                    if (!IsAdminUser)
                    {
                        MessageBox.Show(WMsg.MsgManager.GetMessage("M_7950"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                if (objGridView.RowCount <= 0)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2076"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                int[] iSelectedRows = objGridView.GetSelectedRows();
                DataRow oSelectedRow = iSelectedRows.Length > 0 ? objGridView.GetDataRow(iSelectedRows[0]) : null;
                if (oSelectedRow == null)
                {
                    MessageBox.Show(WMsg.MsgManager.GetMessage("M_2076"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // The whole class is removed from the object, not just the character in the
                // selected row.
                int iClassID = Convert.ToInt32(oSelectedRow["CLASS_ID"].ToString());

                if (MessageBox.Show(WMsg.MsgManager.GetMessage("M_285"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                {
                    return;
                }

                // The flags are read only when the check returns 1; any other return goes straight
                // on to deletion.
                if (objCustomProp.CheckClassCanbeDelinked(GenealogyID, iClassID, (int)eObject, ref sMWBRelated, ref bIsMailRelated, ref bIsMWBRelated, ref sErrDescription) == 1)
                {
                    // Assigned values take precedence, so when both flags are set only that
                    // message is shown.
                    if (bIsMWBRelated)
                    {
                        sWarningMsg = "Since values are already assigned to the characters, this class cannot be removed from the object";
                    }
                    else if (!bIsMWBRelated & bIsMailRelated)
                    {
                        sWarningMsg += "Since characters have been used for configuring mail, this class cannot be removed from the object";
                    }
                    if (sWarningMsg.Length > 0)
                    {
                        MessageBox.Show(sWarningMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                // strQry starts empty, so the batch begins with a separator, then runs the
                // procedure that removes the class link.
                strQry += "; EXEC DELETE_CLASS_FROM_OBJECTS " + GenealogyID + "," + (int)eObject + "," + iClassID;


                //deleting the metadata and UI customization which is configured based on the org life columns.
                strQry += "; DELETE FROM OBJECT_GENO_FIELDS WHERE GENO_KEY= " + GenealogyID + " AND  FIELD_NAME IN(" +
                @"SELECT DISTINCT COT.FIELD_NAME FROM CUSTOM_CHAR_MSTR CM " +
                @" INNER JOIN CUSTOM_OBJECT_TYPE_CHAR_LINK COT ON CM.CHAR_ID = COT.CHAR_ID " +
                @" INNER JOIN CUSTOM_CLASS_CHAR_MSTR CCM ON CM.CHAR_ID= CCM.CHAR_ID " +
                @" WHERE CCM.CLASS_ID =" + iClassID + ")";


                // Strings are immutable, so the += above did not change the array element; it must
                // be stored again before running.
                sQryArr[0] = strQry;
                iRetVal = oTools.ExecuteSQL(oTools.Native, sQryArr, ref sResultArr, ref sErrDescription);

                // The web API call runs only after the SQL batch succeeded.
                if (iRetVal != -1)
                {
                    Nucleus_GateWay.cWebAPI webAPI = new Nucleus_GateWay.cWebAPI(ref oTools);
                    Nucleus_GateWay.Utilities.ProcessResponse objResp = new Nucleus_GateWay.Utilities.ProcessResponse();
                    Nucleus_GateWay.Masters.CustomCharClassObjectLinkMasterRequest objClassObjectLinkMasterRequest = new Nucleus_GateWay.Masters.CustomCharClassObjectLinkMasterRequest();

                    Nucleus_GateWay.Masters.CustomCharClassObjectLinkMaster objCharClassObjectLinkMaster = new Nucleus_GateWay.Masters.CustomCharClassObjectLinkMaster();
                    objCharClassObjectLinkMaster.OBJECT_ID = -1;
                    objCharClassObjectLinkMaster.OBJECT_TYPE = -1;
                    // The removal is carried by REMOVE_CLASS on both the master and its single
                    // class link holding iClassID.
                    objCharClassObjectLinkMaster.OPERATION_ID = (int)Enumerators.OperationType.REMOVE_CLASS;
                    objCharClassObjectLinkMaster.PROCESS_ID = (int)Enumerators.Approval.NEW;
                    objCharClassObjectLinkMaster.customCharClassLinks = new List<Nucleus_GateWay.Masters.CustomCharClassLinks>();


                    Nucleus_GateWay.Masters.CustomCharClassLinks objClassLinks = new Nucleus_GateWay.Masters.CustomCharClassLinks();

                    objClassLinks.OPERATION_ID = (int)Enumerators.OperationType.REMOVE_CLASS;
                    objClassLinks.CLASS_ID = Convert.ToInt32(iClassID);
                    objCharClassObjectLinkMaster.customCharClassLinks.Add(objClassLinks);

                    objClassObjectLinkMasterRequest.classObjectLinkMaster = new List<Nucleus_GateWay.Masters.CustomCharClassObjectLinkMaster>();
                    objClassObjectLinkMasterRequest.classObjectLinkMaster.Add(objCharClassObjectLinkMaster);
                    objClassObjectLinkMasterRequest.Token = oTools.sToken;
                    objResp = webAPI.Post<Nucleus_GateWay.Masters.CustomCharClassObjectLinkMasterRequest, Nucleus_GateWay.Utilities.ProcessResponse>("CustomProperties/ManageObjectCustomProperty", objClassObjectLinkMasterRequest);

                    // This if has no braces and governs only the inner if; an empty token in the
                    // response means the session expired.
                    if (objResp != null)

                        if (objResp != null && objResp.Token.ToString().Length == 0)
                        {
                            //resuse the request
                            string sMsg = string.Empty;
                            // After a successful relogin, the same request is posted once more
                            // with the new token; the second response is not checked.
                            if (oTools.Relogin(ref sMsg) == 1)
                            {
                                objClassObjectLinkMasterRequest.Token = oTools.sToken;
                                objResp = webAPI.Post<Nucleus_GateWay.Masters.CustomCharClassObjectLinkMasterRequest, Nucleus_GateWay.Utilities.ProcessResponse>("CustomProperties/ManageObjectCustomProperty", objClassObjectLinkMasterRequest);

                            }

                        }
                    // The grid is reloaded whatever the web API returned.
                    LoadCharDetails();
                    gridControl1.DataSource = oDsChar.Tables[0];
                    bEdited = true;
                    if (eObject == Enumerators.Objects.BENEFIT)
                    {
                        MessageBox.Show("Custom Properties updated for the Genealogy, Please update the UI customization view accordingly.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    WBizLogics.CCustomProperties objProp = new WBizLogics.CCustomProperties(ref oTools);
                    // The mail mapping for this object type is refreshed after every successful
                    // removal.
                    objProp.UpdateMailMappingTable((int)eObject);
                }
            }
            catch
            {
            }
        }


    }
}
