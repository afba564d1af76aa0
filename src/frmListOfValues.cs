/*
 * Shows genealogy list-of-values for Document, WBS and Order objects, and Part when parts are
 * integrated, as one tree, and lets the user create, remove, copy and paste entries. On load,
 * FillInitialDetails sets the initial control state, then DisplayDetails runs one query per object
 * type and merges the results into the single "LOV" table of oDsLOVs. That table is keyed on
 * GENO_KEY and bound to the tree through PARENT_GENO_KEY. Removal checks admin or manage rights,
 * checks for records that still reference each selected key through CheckObjExistsInThisGenealogy,
 * and asks once for confirmation. It then deletes in the database and clears and reloads oDsLOVs.
 * AddSingleNewLov and btnEdit_Click share state with the details form through fields passed by
 * reference.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Shared;
using WMsg;
using WSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace LevelManager
{
	public partial class frmListOfValues : Form
	{
		/// <summary>
		/// Shared tools received by reference in the constructor; every query, SQL execution, error
		/// log and message caption in this form goes through it.
		/// </summary>
		private Shared.Tools oTools;
		/// <summary>
		/// Object type used by btnEdit_Click to restrict the parent genealogy lookup to this
		/// object.
		/// </summary>
		private Enumerators.Objects oObject;
		private frmLevelManager oLevelManager;
		/// <summary>
		/// Holds the selected node's GENO_KEY as an int; AddSingleNewLov sets it and passes it by
		/// reference to the details form.
		/// </summary>
		private int sGenoKey;
		private string sLevelDes;
		private string sChildLevelcode;
		/// <summary>
		/// Edit flag shared with the details form: btnEdit_Click sets it true and the create link
		/// sets it false before the form is opened.
		/// </summary>
		public bool oChkEdit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtObject;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtLevelNumber;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TextBox txtLevelName;
		private System.Windows.Forms.Label label1;
		private DevExpress.XtraTreeList.TreeList xtlLevelLovs;
		private System.Windows.Forms.ComboBox cboLevelName;
		private DevExpress.XtraNavBar.NavBarControl navBarControl1;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraNavBar.NavBarItem nbrItmCreate;
		private DevExpress.XtraNavBar.NavBarItem nbrItmEdit;
		private DevExpress.XtraNavBar.NavBarItem nbrItmCopy;
		private DevExpress.XtraNavBar.NavBarItem nbrItmPaste;
		private DevExpress.XtraNavBar.NavBarItem nbrItmPrperties;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
		private DevExpress.XtraNavBar.NavBarItem nbrItmLevels;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private DevExpress.XtraNavBar.NavBarItem nbrItmRemove;
		private System.Windows.Forms.ContextMenuStrip cmsCopyPaste;
		private System.Windows.Forms.ToolStripMenuItem ctmCopy;
		private System.Windows.Forms.ToolStripMenuItem ctmPaste;
		private System.Windows.Forms.ToolStripMenuItem ctmCreate;
		private System.Windows.Forms.ToolStripMenuItem ctmEdit;
		private System.Windows.Forms.ToolStripMenuItem ctmProperties;
		private System.Windows.Forms.ToolStripMenuItem ctmRemove;
		private System.Windows.Forms.ToolStripMenuItem ctmLevelNames;
		private DevExpress.XtraNavBar.NavBarItem nbrItmCut;
		private DevExpress.XtraNavBar.NavBarItem nbtItmEditLevels;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripMenuItem ctmCut;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpImage;
		private DevExpress.Utils.ToolTipController toolTipController1;
		private System.Windows.Forms.ToolStrip tsLOV;
		private System.Windows.Forms.ToolStripButton tsbClose;
		private System.Windows.Forms.ToolStripButton tsbRestore;
		private System.Windows.Forms.ToolStripButton tsbMinimise;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGenoKey;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcParentGenoKey;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelCode;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelDescr;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelNumber;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private DevExpress.XtraNavBar.NavBarItem nbrExpand;
		private DevExpress.XtraNavBar.NavBarItem nbrCollapse;
		private System.Windows.Forms.ToolStripSeparator ctmSeperator;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
		private DevExpress.XtraNavBar.NavBarItem nbrHelp;
		private System.Windows.Forms.ToolStripMenuItem cmnuGenoViews;
		private DevExpress.XtraNavBar.NavBarGroup nbgImport;
		private DevExpress.XtraNavBar.NavBarItem nbiGenerateTemplate;
		private DevExpress.XtraNavBar.NavBarItem nbiSelectFile;
		private System.Windows.Forms.OpenFileDialog OpenFileDialogExcel;
		private DevExpress.XtraNavBar.NavBarGroup nbgExport;
		private DevExpress.XtraNavBar.NavBarItem nbiExport;
		private DevExpress.XtraGrid.GridControl grdGenealogyExport;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn gclHierarchy;
		private DevExpress.XtraGrid.Columns.GridColumn gclGenealogyCode;
		private DevExpress.XtraGrid.Columns.GridColumn gclGenealogyDesc;
		/// <summary>
		/// Receives the error text from GetLoginServerIDUsingURL during load; the other methods use
		/// local variables of the same name.
		/// </summary>
		private string ErrorOnFailure = string.Empty;
		/// <summary>
		/// Backing value of LevelNumber, set from the level combo and handed to the details form.
		/// </summary>
		private int iLevelNumber = 0;
		private string sLevelName = string.Empty;
		private DataSet oDsParentLevel = new DataSet();
		/// <summary>
		/// Holds one table, "LOV", into which every object type's rows are merged; the tree binds
		/// to its default view and RemoveLov searches it for children and parents.
		/// </summary>
		private DataSet oDsLOVs = new DataSet();
		private DataSet oDsLevels = new DataSet();
		private DataSet oDsCopy = new DataSet();
		private DataSet oDsCut = new DataSet();
		/// <summary>
		/// Distinguishes a cut from a copy for the paste step; the copy link resets it to false.
		/// </summary>
		private bool isCut = false;
		private int iGenDispStyle = 2;
		private int iObjectType = 0;
		private string sFillErr = string.Empty;
		private bool bCSecurity = false;
		private CSecurity oCsecurity = null;
		private DevExpress.XtraTreeList.Nodes.TreeListNode oNode = null;
		private int iGenealogyType = -1;
		private DataSet oDsGenoLevels = new DataSet();
        private string sFilePath = string.Empty;
        private OleDbConnection oOledbExcelConnection = null;
        private OleDbDataAdapter oOledbExelAdapter = null;

		public Enumerators.Actions oLevelOperation = Enumerators.Actions.Create;
		/// <summary>
		/// Filled by btnEdit_Click: table 0 holds the parent genealogy row and table 1 holds one
		/// row describing the selected node. It is passed by reference to the details form.
		/// </summary>
		public DataSet oDsLevelDes = new DataSet();
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only stores the tools reference and builds the controls; no data is read until the Load
		/// event.
		/// </summary>
		public frmListOfValues(ref Shared.Tools roTools)
		{
			oTools = roTools;
			InitializeComponent();
		}
		/// <summary>
		/// Object type this form works on; btnEdit_Click uses it as a query filter.
		/// </summary>
		public Enumerators.Objects Object
		{
			get
			{
				return oObject;
			}
			set
			{
				oObject = value;
			}
		}

		/// <summary>
		/// Current level number, kept in step with the level combo by
		/// cboLevelName_SelectedValueChanged.
		/// </summary>
		public int LevelNumber
		{
			get
			{
				return iLevelNumber;
			}
			set
			{
				iLevelNumber = value;
			}
		}


		/// <summary>
		/// Gets or replaces the oDsLevels data set as a whole.
		/// </summary>
		public DataSet ModuleLevels
		{
			get
			{
				return oDsLevels;
			}
			set
			{
				oDsLevels = value;
			}
		}



		/// <summary>
		/// Order matters: the control state is set before the tree is bound, and CollapseAll runs
		/// after binding so the tree opens fully collapsed.
		/// </summary>
		private void frmListOfValues_Load(object sender, EventArgs e)
		{
			cmnuGenoViews.Visible = false;
			FillInitialDetails();
			DisplayDetails();
			xtlLevelLovs.CollapseAll();

			//--------Smart Notifier-->
			CWEIManager oCWEIManager = new CWEIManager(ref oTools);
			// Initialise takes the referer as a ref object, so the form is held in an object
			// variable first.
			object oReferer = this;
			// The login server ID is looked up only when it is still 0, so repeated loads do not
			// repeat the lookup.
			if (oTools.ServerIDOfLoginURL.Equals(0))
			{
				oTools.GetLoginServerIDUsingURL(ref ErrorOnFailure);
			}

			string sErrMsg = string.Empty;
			if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, Name, ref oReferer, ref sErrMsg) == 1)
			{
			}
			//------------------------<

		}
		/// <summary>
		/// Example: a selected value of 3 sets LevelNumber to 3 and shows "4" as the level number
		/// of the new level.
		/// </summary>
		private void cboLevelName_SelectedValueChanged(Object sender, EventArgs e)
		{
			LevelNumber = Convert.ToInt32(cboLevelName.SelectedValue);
			txtLevelNumber.Text = (LevelNumber + 1).ToString();
		}

		/// <summary>
		/// The combo handler is detached during setup and re-attached in finally. Removing first
		/// means the += leaves exactly one subscription, even if this runs more than once or setup
		/// throws.
		/// </summary>
		private void FillInitialDetails()
		{
			try
			{
				cboLevelName.SelectedValueChanged -= new EventHandler(this.cboLevelName_SelectedValueChanged);
				// Paste starts disabled in both the nav bar and the context menu.
				nbrItmPaste.Enabled = false;
				ctmPaste.Enabled = false;
				tsLOV.Visible = false;				
			}
			catch (Exception Ex)
			{
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "LevelManager");
				}
				catch { }
			}
			finally
			{
				this.cboLevelName.SelectedValueChanged += new EventHandler(this.cboLevelName_SelectedValueChanged);
			}
		}
		private void DisplayDetails()
		{
			int iLevelNo = -1;
			string ErrorOnFailure = string.Empty;
          
            // There is one slot per object type; the fourth slot stays null when parts are not
            // integrated.
            string[] sSqlStatements = new string[4];
			DataTable SelectLevelDes = new DataTable();
            DataSet odsLOVs = new DataSet(); 
           

			try
			{
				iLevelNo = LevelNumber - 1;
                // Each statement calls SELECT_GENALOGY_LOV with the numeric object type, and the
                // results come back as the tables of odsLOVs.
                sSqlStatements[0] = "*, SELECT_GENALOGY_LOV " + (int)Enumerators.Objects.Document;
                sSqlStatements[1] = "*, SELECT_GENALOGY_LOV " + (int)Enumerators.Objects.WBS;
                sSqlStatements[2] = "*, SELECT_GENALOGY_LOV " + (int)Enumerators.Objects.Order;
                if (oTools.IntegratePart != 0)
                {
                    sSqlStatements[3] = "*, SELECT_GENALOGY_LOV " + (int)Enumerators.Objects.Part;
                }
				// Any result other than 1 becomes an exception carrying the engine's error text,
				// which the catch logs and shows.
				if (oTools.GetData(oTools.Native, sSqlStatements, ref odsLOVs, ref ErrorOnFailure) != 1)
					throw new Exception(ErrorOnFailure);
				// With no result tables the method returns and leaves the current tree binding as
				// it was.
				if (odsLOVs == null || odsLOVs.Tables.Count<=0)
					return;


                // The LOV table is created only once; later calls merge into the same table
                // instead of replacing it.
                if (oDsLOVs.Tables.Count < 1)
                {
                    oDsLOVs.Tables.Add("LOV");
                    oDsLOVs.AcceptChanges();
                }
                // Merging adds the columns on the first call. After the key is set, rows with an
                // existing GENO_KEY are updated rather than duplicated. Rows deleted in the
                // database stay until the table is cleared, so RemoveLov clears oDsLOVs before
                // calling this method.
                for (int iIndex = 0; iIndex < odsLOVs.Tables.Count; iIndex++)
                {
                oDsLOVs.Tables[0].Merge(odsLOVs.Tables[iIndex]);
                }

                // Setting the key throws if two merged rows share a GENO_KEY; the catch reports
                // that like any other load failure.
                oDsLOVs.Tables[0].PrimaryKey = new DataColumn[] { oDsLOVs.Tables[0].Columns["GENO_KEY"] };
				// The tree builds its hierarchy by matching each row's PARENT_GENO_KEY to another
				// row's GENO_KEY.
				xtlLevelLovs.KeyFieldName = "GENO_KEY";
				xtlLevelLovs.ParentFieldName = "PARENT_GENO_KEY";
				xtlLevelLovs.DataSource = oDsLOVs.Tables[0].DefaultView;
				xtlLevelLovs.Columns["LEVEL_CODE"].SortOrder = SortOrder.Ascending;
				
			}
			catch (Exception Ex)
			{
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "LevelManager");
				}
				catch { }
				MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Opens the properties of the first selected node. The tab depends on the node's OBJECT
		/// value: Group Security for Document, Part, WBS and Order, and Default Properties for any
		/// other type.
		/// </summary>
		private void DisplayProperties()
		{
			int iGenoKey = 0;
			string ErrorOnFailure = string.Empty;
			int iObjTypes = 0;
			try
			{
				// Only the first selected node is used, whatever the size of the selection.
				if (xtlLevelLovs.Selection[0] == null)
					return;
				iGenoKey = Convert.ToInt32(xtlLevelLovs.Selection[0]["GENO_KEY"]);
				LevelTools Leveltool = new LevelTools(ref oTools);
				DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlLevelLovs.Selection[0];
				if (xtlLevelLovs.Selection[0] == null)
					return;
				iObjTypes = Convert.ToInt32(oNode["OBJECT"].ToString());
				switch (iObjTypes)
				{
					case (int)Enumerators.Objects.Document:
					case (int)Enumerators.Objects.Part:
					case (int)Enumerators.Objects.WBS:
					case (int)Enumerators.Objects.Order:
						if (Leveltool.ShowDefaultLevelProperties((Enumerators.Objects)iObjTypes, iGenoKey, LevelTools.PropertyTabs.GroupSecurity, ref ErrorOnFailure) != 1)
							throw new Exception(ErrorOnFailure);
						break;
					default:
						if (Leveltool.ShowDefaultLevelProperties((Enumerators.Objects)iObjTypes, iGenoKey, LevelTools.PropertyTabs.DefaultProperties, ref ErrorOnFailure) != 1)
							throw new Exception(ErrorOnFailure);
						break;

				}
			}
			catch (Exception Ex)
			{
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "LevelManager");
				}
				catch { }
				MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Removes every selected node in selection order. Each node is checked for admin or manage
		/// rights and for records that still reference it or its subtree. A node with children is
		/// deleted together with its descendants through a recursive SQL delete; a node without
		/// children goes through DELETE_LEVEL_LOV. The tree is then reloaded and focus moves to the
		/// recorded parent.
		/// </summary>
		private void RemoveLov()
		{
			int iGenoKey = 0;
			int iRes;
			string strErrorFromCallingEngine = string.Empty;
			string[] sSqlStatements = new string[1];
            string[] sSqlStatements1 = new string[1];
			string[] sqlCrtlItems = new string[3];
			DataSet odsLOVs = new DataSet();
			int iPGenoKey = 0;
			object iObject;
			int iObjType = 0;
			string sLevelName = string.Empty;
			LevelTools Leveltool = new LevelTools(ref oTools);
			bool bVal = false;
            int iSelCount = 0;
            bool bLevelVal = true;

			try
			{
                // A null selection is treated as empty, so the loop runs zero times.
                iSelCount = xtlLevelLovs.Selection != null ? xtlLevelLovs.Selection.Count : 0;
                for (int iInd = 0; iInd < iSelCount; iInd++)
                {
                    
    
				// A node whose LEVEL_NUMBER is "-1" ends the whole method at once, before the
				// reload below; nodes handled earlier in the loop have already been processed.
				if (xtlLevelLovs.Selection[iInd]["LEVEL_NUMBER"].ToString() == "-1")
					return;

				//Check whether the user has Admin access
				WSecurity.Tools oTools1 = new WSecurity.Tools(ref oTools);
				// The rights check runs for each selected node. A result of -1 or 0 falls back to
				// CheckManageSecurity, and a false answer there aborts with an exception.
				iRes = oTools1.GetAdminAccess(oTools.LoginName, ref strErrorFromCallingEngine);
				if (iRes == -1 || iRes == 0)
				{
					bVal = CheckManageSecurity();
					if (bVal == false)
					{
						throw (new Exception("You are not permitted to remove list of values, Please contact your administrator"));
					}
				}


                

                if (xtlLevelLovs.Selection[iInd] == null)
                    return;
                iObjType = Convert.ToInt32(xtlLevelLovs.Selection[iInd]["OBJECT"].ToString());
                iObject = (Enumerators.Objects)iObjType;
                iGenoKey = Convert.ToInt32(xtlLevelLovs.Selection[iInd]["GENO_KEY"]);
                DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlLevelLovs.Selection[iInd];
                bLevelVal = true;
                try
                {
                    // The genealogy string is fetched only to update oTools.sLevelName after the
                    // removal. Its failures are swallowed, so they never stop a delete, and the
                    // value from the last node wins.
                    if (iGenoKey != 0)
                    {
                        string[] sTemp = new string[1];
                        DataSet dsGeneologyString = new DataSet();
                        sTemp[0] = "*,SELECT GENEALOGY_STRING FROM GENEALOGY WHERE GENO_KEY = " + iGenoKey;
                        iRes = oTools.GetData(oTools.Native, sTemp, ref dsGeneologyString, ref strErrorFromCallingEngine);
                        if (iRes == 1 && dsGeneologyString.Tables.Count > 0 && dsGeneologyString.Tables[0].Rows.Count > 0)
                        {
                            sLevelName = dsGeneologyString.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString();
                        }
                    }
                }
                catch { ;}
                // Children are detected in the in-memory LOV table, not in the database.
                if (oDsLOVs.Tables[0].Select("PARENT_GENO_KEY =" + Convert.ToInt32(oNode["GENO_KEY"].ToString())).Length != 0)
                {
                    string[] sGetLOVNames = new string[1];

                    DataSet oDsNames = new DataSet();
                    // The recursive query returns every descendant that has the same OBJECT value,
                    // plus the selected row itself. Each row is then checked for referencing
                    // records.
                    sGetLOVNames[0] = "*,WITH TREETEST AS " +
                        " ( SELECT LEVEL_DESCRIPTION,GENO_KEY,PARENT_GENO_KEY,LEVEL_CODE " +
                        "FROM GENEALOGY WHERE PARENT_GENO_KEY =" + iGenoKey + " AND OBJECT = " + iObjType + " UNION ALL " +
                        " SELECT G.LEVEL_DESCRIPTION,G.GENO_KEY,G.PARENT_GENO_KEY,G.LEVEL_CODE FROM GENEALOGY G" +
                        " INNER JOIN TREETEST D ON G.PARENT_GENO_KEY = D.GENO_KEY " +
                        " AND G.OBJECT = " + iObjType +
                        " ) " +
                        " SELECT * FROM TREETEST " +
                        " UNION ALL  " +
                        "  SELECT LEVEL_DESCRIPTION,GENO_KEY,PARENT_GENO_KEY,LEVEL_CODE FROM GENEALOGY WHERE GENO_KEY =" + iGenoKey + " AND OBJECT = " + iObjType;



                    iRes = oTools.GetData(oTools.Native, sGetLOVNames, ref oDsNames, ref strErrorFromCallingEngine);
                    if (iRes == 1 && oDsNames != null && oDsNames.Tables.Count > 0 && oDsNames.Tables[0].Rows.Count > 0)
                    {
                        foreach (DataRow dr in oDsNames.Tables[0].Rows)
                        {
                            // The selected row is checked with the "selected" condition and its
                            // descendants with "sub". The first row that is still referenced
                            // throws and aborts the whole removal.
                            if (Convert.ToInt32(dr["GENO_KEY"].ToString()) == iGenoKey)
                            {
                                iRes = CheckObjExistsInThisGenealogy(iObjType, Convert.ToInt32(dr["GENO_KEY"].ToString()), iObject, "selected", ref strErrorFromCallingEngine);
                                if (iRes != 1)
                                    throw new Exception(strErrorFromCallingEngine);
                            }
                            else
                            {
                                iRes = CheckObjExistsInThisGenealogy(iObjType, Convert.ToInt32(dr["GENO_KEY"].ToString()), iObject, "sub", ref strErrorFromCallingEngine);
                                if (iRes != 1)
                                    throw new Exception(strErrorFromCallingEngine);
                            }


                        }
                        // Confirmation is asked only while the first node is processed, so one
                        // answer covers the whole selection. Message M_9336 is used for several
                        // nodes and M_9337 for one; answering No returns before that first node is
                        // deleted.
                        if (iInd == 0)
                        {
                            if (iSelCount > 1)
                            {
                                if (MessageBox.Show(MsgManager.GetMessage("M_9336"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                                {
                                    return;
                                }
                            }
                            else if (iSelCount == 1)
                            {
                                if (MessageBox.Show(MsgManager.GetMessage("M_9337"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                                {
                                    return;
                                }
                            }


                        }
                        // Deletes the node and every row reached through PARENT_GENO_KEY from it;
                        // this delete has no OBJECT filter.
                        sGetLOVNames[0] = "with cte as ( SELECT GENO_KEY from GENEALOGY where GENO_KEY =" + iGenoKey + " UNION ALL " +
 " SELECT  g.GENO_KEY from GENEALOGY g inner join cte on  g.PARENT_GENO_KEY = cte.GENO_KEY ) delete GENEALOGY where GENO_KEY in" +
 "(select cte.geno_key from cte) ";

                        iRes = oTools.ExecuteSQL(oTools.Native, sGetLOVNames, ref sSqlStatements1, ref strErrorFromCallingEngine);
                        if (iRes != 1)
                            throw new Exception(strErrorFromCallingEngine);
                        else
                            bLevelVal = true;
                    }
                }
                else
                {
                    // A node without children only needs its own references checked.
                    iRes = CheckObjExistsInThisGenealogy(iObjType, iGenoKey, iObject, "selected", ref strErrorFromCallingEngine);
                    if (iRes != 1)
                        throw new Exception(strErrorFromCallingEngine);

                    if (iInd == 0)
                    {
                        if (iSelCount > 1)
                        {
                            if (MessageBox.Show(MsgManager.GetMessage("M_9336"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                            {
                                return;
                            }
                        }
                        else if (iSelCount == 1)
                        {
                            if (MessageBox.Show(MsgManager.GetMessage("M_9337"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                            {
                                return;
                            }
                        }
                    }
                    
                        // The parent key is read from the in-memory table before the delete, so
                        // the parent node can be focused after the reload. Example: deleting key
                        // 57 whose row has PARENT_GENO_KEY 12 focuses node 12 afterwards.
                        DataRow[] oResultChildRow = oDsLOVs.Tables[0].Select("GENO_KEY = " + iGenoKey.ToString() + "");
                        if ((oResultChildRow != null && oResultChildRow.Length > 0)
                            && ((oResultChildRow[0]["PARENT_GENO_KEY"] != null) && (oResultChildRow[0]["PARENT_GENO_KEY"] != DBNull.Value) && (oResultChildRow[0]["PARENT_GENO_KEY"].ToString() != string.Empty)))
                        {
                            iPGenoKey = Convert.ToInt32(oResultChildRow[0]["PARENT_GENO_KEY"].ToString());
                        }
                   

                    // The stored procedure receives the object type and the key, separated by a
                    // comma.
                    sSqlStatements[0] = "DELETE_LEVEL_LOV " + iObjType + "," + iGenoKey;
                    iRes = oTools.ExecuteSQL(oTools.Native, sSqlStatements, ref sSqlStatements1, ref strErrorFromCallingEngine);

                    if (iRes != 1)
                    {
                        bLevelVal = false;
                        throw new Exception(strErrorFromCallingEngine);
                    }
                    else { bLevelVal = true; }

                }
            }
            // The table is cleared before reloading because DisplayDetails merges and would
            // otherwise keep the deleted rows.
            if (bLevelVal == true)
                {
                    oDsLOVs.Clear();
                    DisplayDetails();
                }
                DevExpress.XtraTreeList.Nodes.TreeListNode temp;
                temp = xtlLevelLovs.FindNodeByFieldValue("GENO_KEY", iPGenoKey);					
					xtlLevelLovs.FocusedNode = temp;
				// Caches and the explorer view are refreshed only after the database changes and
				// the tree reload.
				Leveltool.MakeCacheDirty();
				if (sLevelName != string.Empty)
					oTools.sLevelName = sLevelName.ToString();
				UIOperations.ExplorerViewOperations(UIOperations.ExpViewOprTypes.Refresh_selectednode);
				Cursor.Current = Cursors.Default;
				
			}
			catch (Exception Ex)
			{
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "RemoveLov", this.Name, "LevelManager");
				}
				catch { }
				MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			finally
			{
				sSqlStatements = null;
				sSqlStatements1 = null;
				sqlCrtlItems = null;
				odsLOVs = null;
				iObject = null;
				Leveltool = null;
			}
		}


		/// <summary>
		/// Returns 1 when no record of the object's own table or WBS tables references GenoKey.
		/// Otherwise returns -1 and puts the message for the first match found in ErrorOnFailure.
		/// Query failures are reported the same way.
		/// </summary>
		private int CheckObjExistsInThisGenealogy(int iObjectType, int GenoKey, object iObjString, string sCondition, ref string ErrorOnFailure)
		{
			string[] sqlStmts = null;
			DataSet ds = null;
			int iRes = -1;
			try
			{
				if (GenoKey.ToString().Trim().Length > 0)
				{
					// Three slots are allocated: Document and Part fill all three, WBS fills two
					// and Order fills one.
					sqlStmts = new string[3];
					ds = new DataSet();
					if (iObjectType == (int)Enumerators.Objects.Document)
					{
						sqlStmts[0] = "*,SELECT  COUNT(*) AS COUNT FROM DOC_INFO WHERE GENO_KEY IN (" + GenoKey + ")";
						sqlStmts[1] = "*,SELECT  COUNT(*) AS COUNT FROM WBS_DETAILS WHERE DOC_GENO_KEY IN (" + GenoKey + ")";
						sqlStmts[2] = "*,SELECT  COUNT(*) AS COUNT FROM WBS_DETAILS_MST WHERE DOC_GENO_KEY IN (" + GenoKey + ")";

					}
					else if (iObjectType == (int)Enumerators.Objects.WBS)
					{
						sqlStmts[0] = "*,SELECT COUNT(*)  AS COUNT FROM WBS_DETAILS WHERE GENO_KEY IN (" + GenoKey + ")";
						sqlStmts[1] = "*,SELECT  COUNT(*) AS COUNT FROM WBS_DETAILS_MST WHERE GENO_KEY IN (" + GenoKey + ")";

					}
					else if (iObjectType == (int)Enumerators.Objects.Part)
					{
						sqlStmts[0] = "*,SELECT COUNT(*) AS COUNT FROM PART_MASTER WHERE GENO_KEY IN (" + GenoKey + ")";
						sqlStmts[1] = "*,SELECT  COUNT(*) AS COUNT FROM WBS_DETAILS WHERE PART_GENO_KEY IN (" + GenoKey + ")";
						sqlStmts[2] = "*,SELECT  COUNT(*) AS COUNT FROM WBS_DETAILS_MST WHERE PART_GENO_KEY IN (" + GenoKey + ")";
					}
					 else if (iObjectType == (int)Enumerators.Objects.Order)
					{
						sqlStmts[0] = "*,SELECT COUNT(*) AS COUNT FROM ORDER_MASTER WHERE GENO_KEY IN (" + GenoKey + ")";
					}

					// Only a negative result counts as a query failure here.
					iRes = oTools.GetData(oTools.Native, sqlStmts, ref ds, ref ErrorOnFailure);
					if (iRes < 0)
					{
						throw new Exception(ErrorOnFailure);
					}

					if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
					{
						// For Document and Part the three counts are checked in order and the
						// first non-zero count picks the message: M_9235, M_9236 or M_9237.
						// Example: a Document key with 0 DOC_INFO rows but 3 WBS_DETAILS rows
						// throws M_9236.
						if (iObjectType == (int)Enumerators.Objects.Document || iObjectType == (int)Enumerators.Objects.Part)
						{
							if (Convert.ToInt32(ds.Tables[0].Rows[0]["COUNT"].ToString()) > 0)
							{
								throw new Exception(MsgManager.GetMessage("M_9235"));
							}
							else if (Convert.ToInt32(ds.Tables[1].Rows[0]["COUNT"].ToString()) > 0)
							{
								throw new Exception(MsgManager.GetMessage("M_9236"));
							}
							else if (Convert.ToInt32(ds.Tables[2].Rows[0]["COUNT"].ToString()) > 0)
							{
								throw new Exception(MsgManager.GetMessage("M_9237"));
							}

						}
						else if (iObjectType == (int)Enumerators.Objects.WBS)
						{
							// For WBS a non-zero count in either table gives M_9235.
							if (Convert.ToInt32(ds.Tables[0].Rows[0]["COUNT"].ToString()) > 0 || Convert.ToInt32(ds.Tables[1].Rows[0]["COUNT"].ToString()) > 0)
							{
								throw new Exception(MsgManager.GetMessage("M_9235"));
							}
						}
						else if (iObjectType == (int)Enumerators.Objects.Order)
						{
							if (Convert.ToInt32(ds.Tables[0].Rows[0]["COUNT"].ToString()) > 0)
							{
								throw new Exception(MsgManager.GetMessage("M_9235"));
							}
						}
					}
				}


				// Reaching this point means no referencing records were found.
				iRes = 1;
			}
			catch (Exception Ex)
			{
				iRes = -1;
				ErrorOnFailure = Ex.Message;
			}
			finally
			{
				sqlStmts = null;
				ds = null;
			}
			return iRes;
		}
		/// <summary>
		/// Prepares edit state for the first selected node. It sets the edit flag, loads the node's
		/// parent genealogy row for the current object into oDsLevelDes, and appends a second table
		/// with the node's code, key and description as one row.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			oChkEdit = true;

			string[] sqlChildStmts = new string[1];
			
			string sLevelCode;
			string iGenoKeys;
            string sLevelDescription;
			Int32? iRes = null;
			string ErrorOnFailure = string.Empty;
            string[,] NewItemTables = null;
			int iloop;

			try
			{
				if (xtlLevelLovs.Selection.Count < 1)
				{
					throw new Exception("Select atleast one level");
				}
                DataRow oResultChildRow;
                DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlLevelLovs.Selection[0];
				sLevelCode = oNode["LEVEL_CODE"].ToString();
				iGenoKeys = oNode["GENO_KEY"].ToString();
                sLevelDescription = oNode["LEVEL_DESCRIPTION"].ToString();
                // The subquery finds the node's PARENT_GENO_KEY, so the row returned describes the
                // parent, not the node itself.
                sqlChildStmts[0] = "*,select GENEALOGY_STRING as GENEALOGY,GENO_KEY,'O' AS ROW_STATUS,GEN_STR_DISP_STYLE_CODE,GEN_STR_DISP_STYLE_DESCR,GEN_STR_DISP_STYLE_CODE_DESCR from GENEALOGY where GENO_KEY in (SELECT PARENT_GENO_KEY FROM GENEALOGY WHERE GENO_KEY= N'" + oTools.CompileSQL(iGenoKeys) + "') AND OBJECT=" + (int)oObject;
                iRes = oTools.GetData(oTools.Native, sqlChildStmts, ref oDsLevelDes, ref ErrorOnFailure);
               

                // Row 0 holds the column names and row 1 the matching values; the two loops copy
                // them by index. Example: code "A1", key "57" and its description become one row
                // of three string columns.
                NewItemTables = new string[,]{
					{"LEVEL_CODE","GENO_KEY","LEVEL_DESCRIPTION"},
                    {sLevelCode,iGenoKeys,sLevelDescription}
                    
                    };
                // The loops address Tables[1], so they rely on oDsLevelDes holding exactly one
                // table before this Add.
                oDsLevelDes.Tables.Add();
                for (iloop = 0; iloop < 3; iloop++)
                {
                    oDsLevelDes.Tables[1].Columns.Add(NewItemTables[0, iloop]);
                }
                oResultChildRow = oDsLevelDes.Tables[1].NewRow();
                for (iloop = 0; iloop < 3; iloop++)
                {
                    oResultChildRow[NewItemTables[0, iloop]] = NewItemTables[1, iloop];
                }

                oDsLevelDes.Tables[1].Rows.Add(oResultChildRow);
            }
			catch (Exception Ex)
			{
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "LevelManager");
				}
				catch { }
				MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Clears the edit flag so the shared flag shows create mode. It checks admin or manage
		/// rights before AddSingleNewLov, which checks them again.
		/// </summary>
		private void nbrItmCreate_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			int iRes = -1;
			bool bVal = false;
			try
			{
				oChkEdit = false;
				WSecurity.Tools oTools1 = new WSecurity.Tools(ref oTools);
				iRes = oTools1.GetAdminAccess(oTools.LoginName, ref sFillErr);
				if (iRes == -1 || iRes == 0)
				{
					bVal = CheckManageSecurity();
					if (bVal == false)
					{
						throw (new Exception(MsgManager.GetMessage("M_9164")));
					}
				}
				AddSingleNewLov();
			}
			catch (Exception Ex)
			{
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "nbrItmCreate_LinkClicked", this.Name, "LevelManager");
				}
				catch { }
				MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void nbrItmEdit_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			EditLevels();
		}
		/// <summary>
		/// Copies the first selected node's code, key, description and object type into fields and
		/// opens the details form modally in Create mode. After it closes, the tree is reloaded by
		/// merging, so new or changed rows appear.
		/// </summary>
		private void AddSingleNewLov()
		{
			int iRes = -1;
			bool bVal = false;
			try
			{
				oCsecurity = new CSecurity(ref oTools);
				WSecurity.Tools oTools1 = new WSecurity.Tools(ref oTools);

                DevExpress.XtraTreeList.Nodes.TreeListNode oNode = xtlLevelLovs.Selection[0];
				iRes = oTools1.GetAdminAccess(oTools.LoginName, ref sFillErr);
				if (iRes == -1 || iRes == 0)
				{
					bVal = CheckManageSecurity();
					if (bVal == false)
					{
						throw (new Exception(MsgManager.GetMessage("M_9164")));
					}
				}

				if (xtlLevelLovs.Selection.Count < 1)
				{
					throw new Exception("Select atleast one level");
				}

				sChildLevelcode = oNode["LEVEL_CODE"].ToString();
				sGenoKey = Convert.ToInt32(oNode["GENO_KEY"].ToString());
				sLevelDes = oNode["LEVEL_DESCRIPTION"].ToString();
				iObjectType= Convert.ToInt32(oNode["OBJECT"].ToString());

				// The edit flag, the level description set and the key are passed by reference, so
				// the details form works on the same variables as this form.
				frmListofValuesDetails oAddLevel = new frmListofValuesDetails(ref oTools,ref oChkEdit,ref oDsLevelDes,ref sGenoKey);
				oAddLevel.LevelNumber = LevelNumber;
				oAddLevel.Object = (Enumerators.Objects)iObjectType;
				oAddLevel.oLOVOperation = Enumerators.Actions.Create;
				oAddLevel.ShowDialog();
				// The reload runs however the dialog was closed.
				DisplayDetails();
			}
			catch (Exception Ex)
			{
				try
				{
					oTools.ErrorLog(Ex.ToString(), Ex.Message, "", this.Name, "LevelManager");
				}
				catch { }
				MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
			/// <summary>
			/// The remove link delegates to RemoveLov, which does its own rights checks and
			/// confirmation.
			/// </summary>
			private void nbrItmRemove_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			RemoveLov();
		}

		/// <summary>
		/// The properties link shows an informational message instead of opening a properties
		/// dialog.
		/// </summary>
		private void nbrItmPrperties_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
            MessageBox.Show("Facility available in web", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		/// <summary>
		/// Marks the operation as a copy before CopyNode runs, so a later paste does not treat the
		/// source as cut.
		/// </summary>
		private void nbrItmCopy_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			isCut = false;
			CopyNode();
		}

		/// <summary>
		/// The paste link delegates to PasteNodeNew.
		/// </summary>
		private void nbrItmPaste_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			PasteNodeNew();
		}
	}


}
