/*
 * Lets a user grant or clear security rights on one genealogy level for many users or groups at
 * once, then passes the result to LevelTools.InheritExtend. Load sets the admin flag and fills the
 * object and genealogy boxes. The two browse buttons fill the users/groups grid and the rights
 * grid through picker dialogs. OK or Apply packs both grids, plus one row of common settings, into
 * a three-table DataSet. Helper methods return 1 on success, 0 for an ApplicationException
 * (information box) and -1 for any other exception (error box plus ErrorLog), with the message in
 * sErr. Once filled, the rights grid is bound to the default view of the SELECTED_RIGHTS table in
 * oDsSelectedRights, which several methods edit in place.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;

using Microsoft.Win32;
using WMsg;
using System.Data.SqlClient;

namespace LevelManager
{
	/// <summary>
	/// All working state lives in the two grids' tables and the fields below. OK and Apply send the
	/// changes themselves, so the caller gets no result back from the form.
	/// </summary>
	public class frmBulkAssignSecurity : System.Windows.Forms.Form
	{
		#region Enumerators
		/// <summary>
		/// Selects which list the form works on. The value picks the grid column and the browse
		/// dialog, and is sent to the service as USERS_OR_GROUPS.
		/// </summary>
		public enum Calledfrom
		{
			UserSecurity = 1,
			GroupSecurity = 2,
		}
		/// <summary>
		/// Per-right state kept in CHECK_STATE. The numbers match the ValueUnchecked, ValueChecked
		/// and ValueGrayed settings of rpiCheckBox, so 2 shows as the grayed box.
		/// </summary>
		public enum CheckState
		{
			UnChecked = 0,
			Checked = 1,
			Unspecified = 2,
		}
		/// <summary>
		/// Sent as EXTEND_OR_INHERIT. None is produced only when neither radio button is checked.
		/// </summary>
		public enum Security_Inheritance
		{
			None = 0,
			From_Parent = 1,
			To_Child = 2,
		}
		#endregion

		#region Internal Variables

        /// <summary>
        /// Shared tools set by the ref constructor. Every data call, dialog and message box caption
        /// goes through it.
        /// </summary>
        Shared.Tools oTools = null;
        /// <summary>
        /// Object type being secured. It decides the caption text, the admin check, the OBJECT_TYPE
        /// code and the Task and Document rules in the check-box handler.
        /// </summary>
        Shared.Enumerators.Objects eObject = Shared.Enumerators.Objects.DocumentMaster;
        /// <summary>
        /// Holds a Calledfrom value. The default -1 matches neither member, so the caller must set
        /// CalledFrom before the form loads.
        /// </summary>
        int iCalledfrom = -1;
        /// <summary>
        /// Genealogy key of the level. It is used in the parents query, the admin check, the rights
        /// dialog and as GENO_KEY.
        /// </summary>
        int iGenealogyID = -1;
        object oObjectID = null;
        LevelTools oLvlTools = null;
        /// <summary>
        /// Set only by SetAdminAccess. EnableDisableControls enables OK and Apply only when this is
        /// true.
        /// </summary>
        bool IsAdminUser = false;
        WSecurity.CSecurity oCsecurity = null;
        /// <summary>
        /// Holds the SELECTED_RIGHTS table behind the rights grid. SelectRights replaces it;
        /// AllRights, RemoveRights and the check-box handler change its rows in place.
        /// </summary>
        DataSet oDsSelectedRights = new DataSet();
        /// <summary>
        /// When true for DocumentMaster, CAN_VIEW_WORK_IN_PROGRESS brings
        /// CAN_VIEW_TRANSMITTAL_RELEASED and CAN_VIEW_WORKFLOW_COMPLETED with it, and rows with
        /// FILTER_STATUS 1 are hidden from the grid.
        /// </summary>
        bool IsWrenchDriveEnabled = false;

		#endregion

		#region Controls

		private System.Windows.Forms.Button btnClearRight;
		private System.Windows.Forms.GroupBox gbObject;
		private System.Windows.Forms.TextBox txtGenalogy;
		private System.Windows.Forms.TextBox txtObject;
		private System.Windows.Forms.Label lblObjectGenealogy;
		private System.Windows.Forms.Label lblObject;
		private DevExpress.XtraGrid.Columns.GridColumn gcRightCode;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiCheckBox;
		private DevExpress.XtraGrid.Views.Grid.GridView gvGroupsUsers;
		private DevExpress.XtraGrid.Columns.GridColumn gcGroupUser;
		private DevExpress.XtraGrid.GridControl grdctrlGroupsUsers;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chkSelectAll;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnBrowseRights;
		private DevExpress.XtraGrid.Columns.GridColumn gcChkBx;
		private DevExpress.XtraGrid.Columns.GridColumn gcRightsDesc;
		private DevExpress.XtraGrid.Views.Grid.GridView gvSecurity;
		private DevExpress.XtraGrid.GridControl grdCtrlSecurity;
		private System.Windows.Forms.Button btnBrowseGroupsUsers;
		private System.Windows.Forms.GroupBox gbSecurity;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.GroupBox grpbxradparentchild;
		private System.Windows.Forms.RadioButton radExtendtoChild;
		private System.Windows.Forms.RadioButton radInheritfromParent;
		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Properties
		
		/// <summary>
		/// These properties must be set before the form is shown, because the Load handler reads
		/// them.
		/// </summary>
		public int CalledFrom
		{
			get
			{
				return iCalledfrom;
			}
			set
			{
				iCalledfrom = value;
			}
		}
        /// <summary>
        /// Read by the caption switch, the admin check, the rights dialog and the service data, so
        /// it must match the genealogy's object type.
        /// </summary>
        public Shared.Enumerators.Objects Object
        {
            get { return eObject; }
            set { eObject = value; }
        }
		public int ObjectGenealogy
		{
			get
			{
				return iGenealogyID;
			}
			set
			{
				iGenealogyID = value;
			}
		}
        /// <summary>
        /// Passed to LevelTools.IsObjectLevel and the rights dialog; an object-level id adds the
        /// object's own text to the genealogy path.
        /// </summary>
        public object ObjectID
        {
            get { return oObjectID; }
            set { oObjectID = value; }
        }

        /// <summary>
        /// Forwarded to the rights dialog and consulted in SelectRights and the check-box handler
        /// for the DocumentMaster companion rules.
        /// </summary>
        public bool WrenchDriveEnabled
        {
            get { return IsWrenchDriveEnabled; }
            set { IsWrenchDriveEnabled = value; }
        }

		#endregion

		#region Methods
		/// <summary>
		/// Sets the grid caption and column for the mode, builds the genealogy path from the
		/// parents query and names the object type. An empty query result throws a plain Exception,
		/// so it returns -1 rather than 0.
		/// </summary>
		private int LoadInitialValues(ref string sErr)
		{
			int iRetVal = -1;
            string[] saNode = new string[1];
            DataSet dsObject = new DataSet();
            string sMessage = string.Empty;
            string sGeneDescription =string.Empty;

			try
			{
				
				#region "Form Caption"
				// Any other CalledFrom keeps the designer's Group caption and GROUP_DESC field.
				if(CalledFrom == (int) Calledfrom.UserSecurity)
				{
					gbSecurity.Text = "User Security";
					gcGroupUser.Caption = "Users";
					gcGroupUser.FieldName = "LOGIN_NAME";
				}
				else if(CalledFrom == (int) Calledfrom.GroupSecurity)
				{
					gbSecurity.Text = "Group Security";
					gcGroupUser.Caption = "Groups";
					gcGroupUser.FieldName = "GROUP_DESC";
				}

				#endregion

                // Command text for oTools.GetData, carrying the genealogy key and the object
                // type's integer value.
                saNode[0] = "*, " +
            "GENEALOGY_LEVELS 'PARENTS', " + iGenealogyID + ", " + (int)eObject;

				// A GetData result below 1 counts as failure, and its message becomes the
				// exception text.
				if(oTools.GetData(oTools.Native,saNode,ref dsObject,ref sMessage) < 1)
					throw new Exception(sMessage);

				
				if(dsObject == null || dsObject.Tables.Count == 0 || dsObject.Tables[0].Rows.Count == 0)
					throw new Exception(WMsg.MsgManager.GetMessage("M_6989"));

			    // Each level description is followed by " --> ", then the last five characters are
			    // cut off. Rows A and B give "A --> B --> " and then "A --> B".
			    foreach(DataRow dr in dsObject.Tables[0].Rows)
                    sGeneDescription += dr["LEVEL_DESCRIPTION"] + " --> ";
                sGeneDescription= sGeneDescription.Substring(0,sGeneDescription.Length - 5);

                // For an object-level ObjectID, OBJECT_DATA from the first row of the second
                // result table is added as the last step of the path.
                if (LevelTools.IsObjectLevel(ObjectID) && dsObject.Tables[0].Rows.Count > 0)
                {
                    sGeneDescription = sGeneDescription + " --> " + dsObject.Tables[1].Rows[0]["OBJECT_DATA"].ToString();
                }

                txtGenalogy.Text = sGeneDescription;

                // Object types not listed here leave the text box empty, as the designer sets no
                // text.
                switch (eObject)
                {
                    case Shared.Enumerators.Objects.DocumentMaster:
						txtObject.Text = "Document";
                        break;
                    case Shared.Enumerators.Objects.Task:
                        txtObject.Text = "Task";
                        break;
                    case Shared.Enumerators.Objects.Part:
                        txtObject.Text = "Part";
                        break; 
                    case Shared.Enumerators.Objects.ChangeRequest :
                        txtObject.Text = "Change Request";
                        break;
                    case Shared.Enumerators.Objects.ChangeNote:
                        txtObject.Text = "Change Note";
                        break;
                    case Shared.Enumerators.Objects.Project:
                        txtObject.Text = "Enquiry/Project";
                        break;
                    case Shared.Enumerators.Objects.ProductStructureMaster:
                        txtObject.Text = "Product Structure";
                        break;
                    case Shared.Enumerators.Objects.MOM:
                        txtObject.Text = "Minutes of Meeting";
                        break;
                }
				
				//Enable Controls
				EnableDisableControls();
				
				// EnableDisableControls above reads IsAdminUser, which is why Load calls
				// SetAdminAccess before this method.
				iRetVal = 1;
			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
            catch (Exception Ex)
            {
                iRetVal = -1;
				sErr = Ex.Message;
			}
			return iRetVal;
		}

		/// <summary>
		/// Group-mode picker. It passes the groups already in the grid to frmGroupList and, if the
		/// user confirms, replaces the grid with a new SELECTED_GROUPS table holding the returned
		/// rows.
		/// </summary>
		private int SelectUserGroup(ref string sErr)
		{
			int iRetVal = -1;
			DataRow[] oRow = null;
			DataSet oTempDS = new DataSet();
			
			try
			{
				#region "Create DataSet for Grouplist Selected Box"

                // ToTable gives the dialog its own copy of the current list, so the grid's table
                // is not shared with it.
                if (grdctrlGroupsUsers != null && grdctrlGroupsUsers.DataSource != null)
					oTempDS.Tables.Add(((DataView) grdctrlGroupsUsers.DataSource).ToTable());

				#endregion 
 
				global::Utilities.frmGroupList oFrmGrpList = new global::Utilities.frmGroupList(ref oTools,true);//Here the parameter true is for  
				oFrmGrpList.oDsGroups = oTempDS;                             //Whether to return the datarow(s) to the calling control
				oFrmGrpList.eCalledFor = global::Utilities.frmGroupList.eCalledForOperation.Browse;
				oFrmGrpList.bFilterGrp = true;
				oFrmGrpList.ShowDialog();
 
				// On cancel the grid keeps its previous contents and the method still returns 1.
				if(oFrmGrpList.bOkclick)
				{
					oRow = oFrmGrpList.oRow;
					
					#region "Create DataSet For Grouplist Selected Box"

					// The returned rows belong to the dialog's table, so they are imported into a
					// clone of its schema, taken from oRow[0], rather than added directly.
					oTempDS = new DataSet();
					oTempDS.Tables.Add(oRow[0].Table.Clone());
					oTempDS.Tables[0].TableName = "SELECTED_GROUPS";
					for(int i = 0 ; i < oRow.Length ; i++)
					{
						oTempDS.Tables["SELECTED_GROUPS"].ImportRow(oRow[i]);
					}

					#endregion

					grdctrlGroupsUsers.DataSource = oTempDS.Tables["SELECTED_GROUPS"].DefaultView;
					
				}
				
				iRetVal = 1;
			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
			catch(Exception Ex)
			{
				iRetVal = -1;
				sErr = Ex.Message;
			}
			return iRetVal;
		}
  
		/// <summary>
		/// Opens frmRightsList with the rights already chosen and rebuilds SELECTED_RIGHTS from its
		/// selection. A right already in the grid keeps its row and its CHECK_STATE; a newly chosen
		/// right starts as Unspecified (2); rights not chosen again are dropped. For example, if
		/// CAN_VIEW was at 1 and the user picks CAN_VIEW plus one new right, the table holds
		/// CAN_VIEW at 1 and the new right at 2.
		/// </summary>
		private int SelectRights(ref string sErr)
		{ 
			int iRetVal = -1;
			DataTable oTable = new DataTable();
			
			try
			{
                frmRightsList fRightsList = new frmRightsList(ref oTools);
				fRightsList.CalledFrom = iCalledfrom;
			    fRightsList.Object = eObject;

                if (grdCtrlSecurity.DataSource != null)
                {
                    // Clearing the row filter first makes ToTable include the rows hidden by
                    // FILTER_STATUS, so their states reach the dialog and can be reused below.
                    oDsSelectedRights.Tables["SELECTED_RIGHTS"].DefaultView.RowFilter = string.Empty;
                    oTable = ((DataView)grdCtrlSecurity.DataSource).ToTable();
                    fRightsList.SelectedRows = oTable.Select();
                }
                fRightsList.ObjectGenealogy = iGenealogyID;
                fRightsList.ObjectID = ObjectID;
                fRightsList.WrenchDriveEnabled = IsWrenchDriveEnabled;
                // The dialog is modal, so the selection is read only after it closes.
                fRightsList.ShowDialog();

				// If the dialog returns no rows, the grid and oDsSelectedRights keep what they
				// had.
				if(fRightsList.SelectedRows != null  && fRightsList.SelectedRows.Length>0)
				{
                    #region "Create DataSet For RightsList Selected Box"

				
					oDsSelectedRights = new DataSet();
					oDsSelectedRights.Tables.Add(fRightsList.SelectedRows[0].Table.Clone());
					oDsSelectedRights.Tables[0].TableName = "SELECTED_RIGHTS";
					for(int i = 0 ; i < fRightsList.SelectedRows.Length ; i++ ) 
					{
                        // The earlier row is found by FIELD_NAME. The column checks stop the
                        // Select from running on the empty table used when the grid had no data.
                        if (oTable != null && oTable.Columns.Count >= 1 && oTable.Columns.Contains("FIELD_NAME") &&
							oTable.Select("FIELD_NAME = '" + fRightsList.SelectedRows[i]["FIELD_NAME"].ToString() +"'").Length >=1)
						{
							oDsSelectedRights.Tables["SELECTED_RIGHTS"].ImportRow(oTable.Select("FIELD_NAME = '" + fRightsList.SelectedRows[i]["FIELD_NAME"].ToString() +"'")[0]);
                            // The two companion rights are copied from the previous table with
                            // their stored states, so both must exist there for Select(...)[0] to
                            // succeed.
                            if (eObject == Shared.Enumerators.Objects.DocumentMaster && IsWrenchDriveEnabled)
                            {
                                if (fRightsList.SelectedRows[i]["FIELD_NAME"].ToString().ToUpper().Equals("CAN_VIEW_WORK_IN_PROGRESS"))
                                {
                                    oDsSelectedRights.Tables["SELECTED_RIGHTS"].ImportRow(oTable.Select("FIELD_NAME = 'CAN_VIEW_TRANSMITTAL_RELEASED'")[0]);
                                    oDsSelectedRights.Tables["SELECTED_RIGHTS"].ImportRow(oTable.Select("FIELD_NAME = 'CAN_VIEW_WORKFLOW_COMPLETED'")[0]);
                                }
                            }
						}
						else
						{
							fRightsList.SelectedRows[i]["CHECK_STATE"]=(int)CheckState.Unspecified;
							oDsSelectedRights.Tables["SELECTED_RIGHTS"].ImportRow(fRightsList.SelectedRows[i]);
						}
					}
                    // Hides rows with FILTER_STATUS 1 in the grid only; they stay in the table.
                    if (eObject == Shared.Enumerators.Objects.DocumentMaster && IsWrenchDriveEnabled)
                        oDsSelectedRights.Tables["SELECTED_RIGHTS"].DefaultView.RowFilter = "FILTER_STATUS <> 1";
					#endregion

					// From here the grid shows this table's default view, which AllRights,
					// RemoveRights and FormatDatasetForService read back through DataSource.
					grdCtrlSecurity.DataSource=oDsSelectedRights.Tables["SELECTED_RIGHTS"].DefaultView;
				}
				iRetVal = 1;

			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
			catch(Exception Ex)
			{
				iRetVal = -1;
				sErr = Ex.Message;
			}
			return iRetVal;
		}
		  
		/// <summary>
		/// User-mode picker. It hands the users already in the grid to CommomSearch.Get_SelectUsers
		/// by reference and binds the first returned table if it has rows; an empty result leaves
		/// the grid unchanged.
		/// </summary>
		private int SelectUsers(ref string sErr)
		{
			int iRetVal = -1;
			DataSet oDsTVal = new DataSet();
			
			try
			{
				#region "Create DataSet for Uservalues Selected Box"

                if (grdctrlGroupsUsers != null && grdctrlGroupsUsers.DataSource != null)
					oDsTVal.Tables.Add(((DataView)grdctrlGroupsUsers.DataSource).ToTable());

				#endregion

				Search.CommomSearch oSrch = new Search.CommomSearch(ref oTools);

				oSrch.Get_SelectUsers(ref oDsTVal, ref sErr, false, null);

				if (oDsTVal!=null && oDsTVal.Tables.Count>0 && oDsTVal.Tables[0].Rows.Count>0)
				{
					grdctrlGroupsUsers.DataSource = oDsTVal.Tables[0].DefaultView;
				}
	 
				iRetVal = 1;
			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
			catch(Exception Ex)
			{
				iRetVal = -1;
				sErr = Ex.Message;
			}
			return iRetVal;
		}
  
		/// <summary>
		/// Sets CHECK_STATE to iCheckState on every right. An unbound grid is not an error: it
		/// returns 1 and changes nothing.
		/// </summary>
		private int AllRights(int iCheckState, ref string sErr)
		{
			int iRetVal = -1;
 			DataTable oDtRights = new DataTable();
			try
			{
                if (!(grdCtrlSecurity != null && grdCtrlSecurity.DataSource != null && gvSecurity != null))
                {
                    iRetVal = 1;
                    return iRetVal;
                }

                // Works on the table behind the grid's view, so rows hidden by its filter keep the
                // same state and the grid stays bound to that table.
                oDtRights = (grdCtrlSecurity.DataSource as DataView).Table;

                if (oDtRights != null)
                {
                    for( int i = 0; i < oDtRights.Rows.Count; i++ )
                        oDtRights.Rows[i]["CHECK_STATE"] = iCheckState;
                }
                // AcceptChanges commits the edits, and rebinding the same table's default view
                // makes the grid show them.
                oDtRights.AcceptChanges();
                grdCtrlSecurity.DataSource = oDtRights.DefaultView;
				iRetVal = 1;
			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
			catch(Exception Ex)
			{
				iRetVal = -1;
				sErr = Ex.Message;
			}
			return iRetVal;
		}
		
		/// <summary>
		/// Deletes the rights selected in the grid from SELECTED_RIGHTS. With no data or no
		/// selection it raises an ApplicationException, so the user sees an information box rather
		/// than an error.
		/// </summary>
		private int RemoveRights(ref string sErr)
		{
			int iRetVal = -1;
			DataTable oDtRights = new DataTable();
			
			try
			{
                if (!(grdCtrlSecurity != null && grdCtrlSecurity.DataSource != null && gvSecurity != null) ||
                   gvSecurity.SelectedRowsCount < 1)
					throw new ApplicationException("Please select atleast one Security Right To Remove.");


                oDtRights = (grdCtrlSecurity.DataSource as DataView).Table;

                if (oDtRights != null)
                {
                    // Only rows visible through the view can be selected, so rows hidden by the
                    // filter are never removed here.
                    int[] arrNewRowHandles = gvSecurity.GetSelectedRows();
                    DataRow[] arrSelRows = new DataRow[arrNewRowHandles.Length];
                    for (int i = 0; i < arrNewRowHandles.Length; i++)
                        arrSelRows[i] = gvSecurity.GetDataRow(arrNewRowHandles[i]);
                    // The selected rows are gathered before any removal shifts the grid's handles.
                    for (int i = 0; i < arrSelRows.Length; i++)
                        oDtRights.Rows.Remove(arrSelRows[i]);
                    oDtRights.AcceptChanges();
                    // Rebinding keeps the grid on the same table, now without the deleted rows.
                    grdCtrlSecurity.DataSource = oDtRights.DefaultView;
                }
				iRetVal = 1;
			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
			catch(Exception Ex)
			{
				iRetVal = -1;
				sErr = Ex.Message;
			}
			return iRetVal;
		}
		 
		/// <summary>
		/// Removes the selected users or groups. It works on a copy of the grid's table and finds
		/// each selected row there by GROUP_CODE in group mode or LOGIN_NAME in user mode, so that
		/// key column must exist. The copy then becomes the grid's source.
		/// </summary>
		private int RemoveGroupsUsers(ref string sErr)
		{
			int iRetVal = -1;
			DataRow dr;
			DataTable oDtGrpUsers = new DataTable();
			

			try
			{
                if (!(grdctrlGroupsUsers != null && grdctrlGroupsUsers.DataSource != null) ||
                    gvGroupsUsers.SelectedRowsCount < 1)
					throw new ApplicationException("Please select at least one User/Group To Remove.");


                oDtGrpUsers = (grdctrlGroupsUsers.DataSource as DataView).ToTable().Copy();

                if (oDtGrpUsers != null)
                {
                    int[] arrNewRowHandles = gvGroupsUsers.GetSelectedRows();

                    for (int i = 0; i < arrNewRowHandles.Length; i++)
                    {
                        dr = gvGroupsUsers.GetDataRow(arrNewRowHandles[i]);

                        if (CalledFrom == (int)Calledfrom.GroupSecurity)
                        {
                            // Single quotes are doubled for the Select expression, so a value such
                            // as ab'c becomes ab''c and still matches.
                            string sGroupCode = dr["GROUP_CODE"].ToString().Replace("'", "''");
                            // Only the first matching row is removed for each selected row.
                            if (oDtGrpUsers.Select("GROUP_CODE = '" + sGroupCode + "'").Length != 0)
                                oDtGrpUsers.Rows.Remove(oDtGrpUsers.Select("GROUP_CODE = '" + sGroupCode + "'")[0]);
                        }
                        else if (CalledFrom == (int)Calledfrom.UserSecurity)
                        {
                            string sLoginName = dr["LOGIN_NAME"].ToString().Replace("'", "''");
                            if (oDtGrpUsers.Select("LOGIN_NAME = '" + sLoginName + "'").Length != 0)
                                oDtGrpUsers.Rows.Remove(oDtGrpUsers.Select("LOGIN_NAME = '" + sLoginName + "'")[0]);
                        }
                    }

                    oDtGrpUsers.AcceptChanges();
                    // The grid now shows the copy; the table it showed before is no longer used.
                    grdctrlGroupsUsers.DataSource = oDtGrpUsers.DefaultView;
                }
				iRetVal = 1;
                
			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
			catch(Exception Ex)
			{
				iRetVal = -1;
				sErr = Ex.Message;
			}
			return iRetVal;
		}
		
		/// <summary>
		/// Packs the form into the service DataSet and calls LevelTools.InheritExtend. A negative
		/// result becomes a plain Exception (-1) and 0 an ApplicationException (0), so the caller
		/// shows an error box or an information box.
		/// </summary>
		private int ApplyOk(ref string sErr)
		{
			int iRetVal = -1;
			DataSet oDsServiceData= new DataSet();
			LevelTools oLevelTools = new LevelTools(ref oTools);
		
			try
			{
                iRetVal = FormatDatasetForService(ref oDsServiceData, ref sErr);
				if (iRetVal < 1)
                    throw new Exception(sErr);

				// Both a 0 and a negative result come back with their message in sErr.
				iRetVal = oLevelTools.InheritExtend(oDsServiceData, ref sErr);
				if (iRetVal < 0 )
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);

				iRetVal = 1;
			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
			catch(Exception Ex)
			{
				sErr = Ex.Message;
				iRetVal = -1;
			}			
			return iRetVal;
		}
        
		/// <summary>
		/// Builds the three tables InheritExtend receives: COMMON_DATA with one row of settings,
		/// then the users or groups table and the rights table, each cut down to its key columns.
		/// Both grids must be bound, since the casts and ToTable calls expect a DataView; OK and
		/// Apply are enabled only when both grids hold rows.
		/// </summary>
		private int FormatDatasetForService(ref DataSet oDsServiceData, ref string sErr)
		{
			int iRetVal = -1;
            oDsServiceData = new DataSet();

			try
			{
                #region "Formatting DataSet For Common Data"
				oDsServiceData.Tables.Add("COMMON_DATA");
				oDsServiceData.Tables[0].Columns.Add("USERS_OR_GROUPS", typeof(int));
				oDsServiceData.Tables[0].Columns.Add("EXTEND_OR_INHERIT", typeof(int));
				oDsServiceData.Tables[0].Columns.Add("GENO_KEY", typeof(int));
				oDsServiceData.Tables[0].Columns.Add("OBJECT_TYPE", typeof(int));
				DataRow dr = oDsServiceData.Tables["COMMON_DATA"].NewRow();

				dr["USERS_OR_GROUPS"] = CalledFrom;
				// Extend to Child gives 2, Inherit from Parent gives 1, and 0 is used only if
				// neither is checked.
				dr["EXTEND_OR_INHERIT"] = radExtendtoChild.Checked  ? (int) Security_Inheritance.To_Child : 
                            (radInheritfromParent.Checked ? (int) Security_Inheritance.From_Parent : (int) Security_Inheritance.None);
				dr["GENO_KEY"] = iGenealogyID;
				// Each listed object type gets the code written beside it. Types not listed, such
				// as MOM and ChangeNote, get -1.
				dr["OBJECT_TYPE"] = eObject == Shared.Enumerators.Objects.DrawingRegister ? 17 : //Drawing Register
                                    eObject == Shared.Enumerators.Objects.Minutes ? 4 : //Minutes
                                    eObject == Shared.Enumerators.Objects.ChangeRequest ? 3 : //ChangeRequest
                                    eObject == Shared.Enumerators.Objects.ReMarketStructure ? 22 : //Remarket Strucuture
                                    eObject == Shared.Enumerators.Objects.DocumentMaster ? 0 : //Document
                                    eObject == Shared.Enumerators.Objects.Inspection ? 26 : //Inspection,
                                    eObject == Shared.Enumerators.Objects.Change_Renegotiation ? 7 : //Change Renegotiation: 
                                    eObject == Shared.Enumerators.Objects.DeliveryPlan ? 9 : //Delivery Plan
                                    eObject == Shared.Enumerators.Objects.Part ? 2 : //Item Or Part
                                    eObject == Shared.Enumerators.Objects.PlantRegister ? 27 : //Plant Register
                                    eObject == Shared.Enumerators.Objects.ProductStructureMaster ? 8 : //Product Structure
                                    eObject == Shared.Enumerators.Objects.Project ? 5 : //Project or Enquiry
                                    eObject == Shared.Enumerators.Objects.ProjectTemplate ? 16 : //Project Template
                                    eObject == Shared.Enumerators.Objects.Task  ? 1 : //Task
                                    eObject == Shared.Enumerators.Objects.Timesheet ? 14 : //Timesheet
                                    eObject == Shared.Enumerators.Objects.Transmittal ? 13 : //Transmittal
                                    eObject == Shared.Enumerators.Objects.WBS ? 6 : //WBS
                                    eObject == Shared.Enumerators.Objects.WorkBooks ? 12 : -1; //WorkBooks

				oDsServiceData.Tables["COMMON_DATA"].Rows.Add(dr);
				// The single settings row is committed before the other two tables are added.
				oDsServiceData.AcceptChanges();
				#endregion

				#region "Formatting DataSet For User/Group Columns"

                // DataView.ToTable copies only rows that pass the view's filter, so this table is
                // the visible user or group list.
                oDsServiceData.Tables.Add(((DataView)grdctrlGroupsUsers.DataSource).ToTable());
                oDsServiceData.AcceptChanges();

                // Column names are read from a fresh copy of the grid's table while columns are
                // dropped from the added one, so the loop indices stay valid. Columns GROUP_CODE
                // and GROUP_DESC leave a table with GROUP_CODE only.
                for (int i = 0; i < ((DataView)grdctrlGroupsUsers.DataSource).ToTable().Columns.Count; i++)
				{
                    if (((DataView)grdctrlGroupsUsers.DataSource).ToTable().Columns[i].ColumnName != "GROUP_CODE" &&
                        ((DataView)grdctrlGroupsUsers.DataSource).ToTable().Columns[i].ColumnName != "LOGIN_NAME")
                            oDsServiceData.Tables[1].Columns.Remove(((DataView)grdctrlGroupsUsers.DataSource).ToTable().Columns[i].ColumnName); 
				}

				#endregion
                
				#region "Formatting DataSet For security Rights Columns"

                // When the FILTER_STATUS filter is set, rows hidden by it are left out of this
                // table, because ToTable follows the view's filter.
                oDsServiceData.Tables.Add(((DataView)grdCtrlSecurity.DataSource).ToTable());
                oDsServiceData.AcceptChanges();

                // Only FIELD_NAME and CHECK_STATE remain, giving the service each right's key and
                // its 0, 1 or 2 state.
                for (int i = 0; i < ((DataView)grdCtrlSecurity.DataSource).ToTable().Columns.Count; i++)
                {
                    if (((DataView)grdCtrlSecurity.DataSource).ToTable().Columns[i].ColumnName != "FIELD_NAME" &&
                        ((DataView)grdCtrlSecurity.DataSource).ToTable().Columns[i].ColumnName != "CHECK_STATE")
                        oDsServiceData.Tables[2].Columns.Remove(((DataView)grdCtrlSecurity.DataSource).ToTable().Columns[i].ColumnName); 
                }
                #endregion

		iRetVal = 1;
			}
			catch(ApplicationException AppEx)
			{
				iRetVal = 0;
				sErr = AppEx.Message;
			}
			catch(Exception Ex)
			{
				iRetVal = -1;
				sErr = Ex.Message;
			}
			return iRetVal;
		}
		
		/// <summary>
		/// Disables the six dependent controls, then re-enables them from the current grid
		/// contents; any exception is swallowed. Clear and select-all need at least one right. The
		/// radio buttons need both a user or group and a right. OK and Apply also need IsAdminUser.
		/// </summary>
		private void EnableDisableControls()
		{
			try
			{

				#region "Initial Form state"
				btnClearRight.Enabled = false;
				chkSelectAll.Enabled = false;
				btnOk.Enabled = false;				
				btnApply.Enabled = false;
				radInheritfromParent.Enabled = false;
				radExtendtoChild.Enabled = false;
				#endregion

				#region "Enable Controls"

                // ToTable is used only to count rows, and it counts only rows that pass the view
                // filter.
                if (grdCtrlSecurity != null && grdCtrlSecurity.DataSource != null &&
                   ((DataView)grdCtrlSecurity.DataSource).ToTable().Rows.Count > 0)
				{
					btnClearRight.Enabled = true;
					chkSelectAll.Enabled = true;
				}

                if (grdctrlGroupsUsers != null && grdctrlGroupsUsers.DataSource != null &&
                   ((DataView)grdctrlGroupsUsers.DataSource).ToTable().Rows.Count > 0 &&
                   grdCtrlSecurity != null && grdCtrlSecurity.DataSource != null &&
                   ((DataView)grdCtrlSecurity.DataSource).ToTable().Rows.Count > 0)
				{
					//Enable all Save/Other Buttons
					if (IsAdminUser)
					{
					  btnOk.Enabled = true;
					 btnApply.Enabled = true;
					}
					radExtendtoChild.Enabled = true;
					radInheritfromParent.Enabled = true;
				
				}
				#endregion
			}
			catch(Exception )
			{
                
			}
		}

        /// <summary>
        /// Sets IsAdminUser when GetAdminAccess returns 1 for the login. Otherwise it is set when
        /// SM_CheckGenealogySecurity grants CanAssignSecurity on this genealogy for the object
        /// type. Types matched by none of the names below stay non-admin, and exceptions inside the
        /// try are swallowed, leaving OK and Apply disabled.
        /// </summary>
        private void SetAdminAccess()
        {
            oCsecurity = new WSecurity.CSecurity(ref oTools);
                                                 
            bool bIsAdmin = false;
            string sMessage = string.Empty;
            try
            {
                string sAdmin = string.Empty;
                LevelSecurity oLevelSecurity = new LevelSecurity(ref oTools);
                if (oLevelSecurity.GetAdminAccess(oTools.LoginName, ref sAdmin) == 1)
                     IsAdminUser =  true;
                else
                {
                    // The type is matched by its enum name as text. Each branch passes the
                    // matching SecurityConstants object, cast to Nucleus_Objects.
                    if (eObject.ToString() == "Document")
                    {
                        bIsAdmin = oCsecurity.SM_CheckGenealogySecurity((Shared.NucleusEnumerators.Nucleus_Objects)Shared.SecurityConstants.SecurityObject.DocumentMaster,
                                                                          iGenealogyID, oTools.LoginName,
                                                                      (WSecurity.CSecurity.SecurityAccess)
                                                                      (int)Shared.SecurityConstants.Security.CanAssignSecurity,
                                                                      ref sMessage);
                    }
                    else if (eObject.ToString() == "Project")
                    {
                        bIsAdmin = oCsecurity.SM_CheckGenealogySecurity((Shared.NucleusEnumerators.Nucleus_Objects)Shared.SecurityConstants.SecurityObject.Project,
                                               iGenealogyID, oTools.LoginName,
                                               (WSecurity.CSecurity.SecurityAccess)
                                               (int)Shared.SecurityConstants.Security.CanAssignSecurity,
                                               ref sMessage);
                    }
                    else if (eObject.ToString() == "Part")
                    {
                        bIsAdmin = oCsecurity.SM_CheckGenealogySecurity((Shared.NucleusEnumerators.Nucleus_Objects)Shared.SecurityConstants.SecurityObject.Part,
                               iGenealogyID, oTools.LoginName,
                               (WSecurity.CSecurity.SecurityAccess)
                               (int)Shared.SecurityConstants.Security.CanAssignSecurity,
                               ref sMessage);
                    }
                    else if (eObject.ToString() == "Task")
                    {
                        bIsAdmin = oCsecurity.SM_CheckGenealogySecurity((Shared.NucleusEnumerators.Nucleus_Objects)Shared.SecurityConstants.SecurityObject.Task,
                               iGenealogyID, oTools.LoginName,
                               (WSecurity.CSecurity.SecurityAccess)
                               (int)Shared.SecurityConstants.Security.CanAssignSecurity,
                               ref sMessage);

                    }
                    else if (eObject.ToString() == "ProductStructureMaster")
                    {
                        bIsAdmin = oCsecurity.SM_CheckGenealogySecurity((Shared.NucleusEnumerators.Nucleus_Objects)Shared.SecurityConstants.SecurityObject.ProductStructureMaster,
                              iGenealogyID, oTools.LoginName,
                              (WSecurity.CSecurity.SecurityAccess)
                              (int)Shared.SecurityConstants.Security.CanAssignSecurity,
                              ref sMessage);
                    }
                    // A negative check leaves IsAdminUser at its false default; this method never
                    // clears it.
                    if (bIsAdmin)
                    {
                        IsAdminUser = true;
                    }

                }
            }
            catch
            {

            }
        }
		#endregion
	      		
		#region Constructors

        /// <summary>
        /// The form's data calls and message boxes need oTools, which only the overload below sets.
        /// </summary>
        public frmBulkAssignSecurity()
        {
            InitializeComponent();
        }

        public frmBulkAssignSecurity(ref Shared.Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

		#endregion
       
		#region FormEvents
 
		/// <summary>
		/// SetAdminAccess must run before LoadInitialValues, because LoadInitialValues ends with
		/// EnableDisableControls, which reads IsAdminUser to enable OK and Apply. A load failure is
		/// reported, but the form stays open.
		/// </summary>
		private void frmBulkAssignSecurity_Load(object sender, System.EventArgs e)
		{
            int iRetVal = -1;
            string sErr = string.Empty;

            try
            {
                SetAdminAccess();
                iRetVal = LoadInitialValues(ref sErr);
                if (iRetVal < 0)
                    throw new Exception(sErr);

                if (iRetVal == 0)
                    throw new ApplicationException(sErr);
            }
            catch (ApplicationException AppEx)
            {

                MessageBox.Show(AppEx.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                // Logging is wrapped in its own try so that a failure to log cannot raise out of
                // the handler.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    oTools.ErrorLog(Ex.ToString(), Ex.Message, "frmBulkAssignSecurity_Load", this.Name.ToString(), Shared.Enumerators.EnumNCore.LevelManager.ToString());
                }
                catch
                {
                }
            }
		}
		
		/// <summary>
		/// Group mode opens the group picker and user mode the user search. Any other CalledFrom
		/// leaves iRetVal at -1 and takes the error path.
		/// </summary>
		private void btnBrowseGroupsUsers_Click(object sender, System.EventArgs e)
		{
			int iRetVal = -1;
			string sErr = string.Empty;

			try
			{
				if (CalledFrom == (int) Calledfrom.GroupSecurity)
					iRetVal = SelectUserGroup(ref sErr);
				else if (CalledFrom == (int) Calledfrom.UserSecurity)
					iRetVal = SelectUsers(ref sErr);
		
				if (iRetVal < 0)
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);

				//Enable Disable Controls On Form
				EnableDisableControls();

			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnBrowseGroupsUsers_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// After the rights grid changes, EnableDisableControls decides again which buttons apply.
		/// </summary>
		private void btnBrowseRights_Click(object sender, System.EventArgs e)
		{
			int iRetVal = -1;
			string sErr = string.Empty;

			try
			{
				iRetVal = SelectRights(ref sErr);

				if (iRetVal < 0)
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);
				
				//Enable Disable Controls On Form
				EnableDisableControls();

			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnBrowseRights_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Marks every right Checked, the same as the select-all box in its checked state.
		/// </summary>
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iRetVal = -1;
			
			try
			{
                
               iRetVal = AllRights((int)CheckState.Checked, ref sErr);

                if (iRetVal < 0)
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);

			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnSelectAll_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Marks every right UnChecked.
		/// </summary>
		private void btnDeSelectAll_Click(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iRetVal = -1;
			
			try
			{

                iRetVal = AllRights((int)CheckState.UnChecked, ref sErr);

				if (iRetVal < 0)
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);
			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnDeSelectAll_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Marks every right Unspecified, which shows as the grayed box.
		/// </summary>
		private void btnUnspecified_Click(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iRetVal = -1;
			
			try
			{
                
                iRetVal = AllRights((int)CheckState.Unspecified, ref sErr);

				if (iRetVal < 0)
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);

			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnUnspecified_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
	
		/// <summary>
		/// Closes only after ApplyOk succeeds; on failure the form stays open with the selections
		/// kept.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iRetVal = -1;
			
			try
			{
				iRetVal = ApplyOk(ref sErr);
				
				if (iRetVal < 0)
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);

				this.Close();
			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnOk_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}

 		/// <summary>
 		/// Closes without sending anything, so changes made since the last Apply are not sent.
 		/// </summary>
 		private void btnCancel_Click(object sender, System.EventArgs e)
		{		
		
			try
			{
				this.Close();
			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnCancel_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}	
		}
   
		/// <summary>
		/// Same as OK but keeps the form open, so later changes can be sent again.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iRetVal = -1;
			
			try
			{
				iRetVal = ApplyOk(ref sErr);
				
				if (iRetVal < 0)
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);
				
			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnApply_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
			
		}
 
		/// <summary>
		/// chkSelectAll has three states: Checked sets 1, Unchecked sets 0 and Indeterminate sets 2
		/// on every right through AllRights.
		/// </summary>
		private void chkSelectAll_CheckStateChanged(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iRetVal = -1;
			
			try
			{
				if (chkSelectAll.CheckState == System.Windows.Forms.CheckState.Checked)
				{
					iRetVal = AllRights((int)CheckState.Checked, ref sErr);
                }
				else if (chkSelectAll.CheckState == System.Windows.Forms.CheckState.Unchecked)
				{
					iRetVal = AllRights((int)CheckState.UnChecked, ref sErr);
                }
				else if (chkSelectAll.CheckState == System.Windows.Forms.CheckState.Indeterminate)
				{
					iRetVal = AllRights((int)CheckState.Unspecified, ref sErr);
				}
				
				if (iRetVal < 0)
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);

			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"chkSelectAll_CheckStateChanged",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
 
		/// <summary>
		/// After removal, EnableDisableControls disables OK, Apply and the radio buttons if the
		/// list is now empty.
		/// </summary>
		private void btnClearGroupUser_Click(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iRetVal = -1;
			
			try
			{
                
                iRetVal = RemoveGroupsUsers(ref sErr);
				if (iRetVal < 0 )
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);

				//Enable Disable Controls On Form
				EnableDisableControls();

			}

			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnClearGroupUser_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
 
		/// <summary>
		/// After removal, EnableDisableControls disables the rights-dependent controls if no rights
		/// remain.
		/// </summary>
		private void btnClearRight_Click(object sender, System.EventArgs e)
		{
			string sErr = string.Empty;
			int iRetVal = -1;
			
			try
			{
                
                iRetVal = RemoveRights(ref sErr);
				if (iRetVal < 0 )
					throw new Exception(sErr);

				if (iRetVal == 0)
					throw new ApplicationException(sErr);

				//Enable Disable Controls On Form
				EnableDisableControls();
			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
 				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
					oTools.ErrorLog(Ex.ToString(),Ex.Message,"btnClearRight_Click",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}		
		}
 #endregion 
		#region FormViewControlEvents      
		
		/// <summary>
		/// Keeps dependent rights consistent after a check box in the rights grid changes. It acts
		/// on the first selected row. Any exception, such as a missing CAN_VIEW row, is swallowed,
		/// and the clicked value stays as set.
		/// </summary>
		private void rpiCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
            
            try
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = grdCtrlSecurity.DefaultView as
                 DevExpress.XtraGrid.Views.Grid.GridView;

                // Close an in-place editor to apply a new value.
                view.PostEditor();
                // PostEditor above commits the clicked value to the row first, so CHECK_STATE read
                // here is the new state.
                DataRow dr = view.GetDataRow(view.GetSelectedRows()[0]);

                string sFieldName = dr["FIELD_NAME"].ToString();

                // For a Task, clearing CAN_VIEW clears every right, and checking any other right
                // also checks CAN_VIEW, so no right stays granted without view. For example,
                // checking a second right moves CAN_VIEW from 0 or 2 to 1.
                if (Object == Shared.Enumerators.Objects.Task)
                {
                    if (sFieldName == "CAN_VIEW")
                    {
                        // CHECK_STATE is compared as text, so "0" is UnChecked and "1" is Checked.
                        // A grayed value of 2 triggers neither rule.
                        if (dr["CHECK_STATE"].ToString() == "0")
                        {
                            if (oDsSelectedRights != null && oDsSelectedRights.Tables.Count > 0 &&
                                oDsSelectedRights.Tables["SELECTED_RIGHTS"].Rows.Count > 0)
                            {
                                for (int i = 0; i < oDsSelectedRights.Tables["SELECTED_RIGHTS"].Rows.Count; i++)
                                    oDsSelectedRights.Tables["SELECTED_RIGHTS"].Rows[i]["CHECK_STATE"] = (int)CheckState.UnChecked;
                                // AcceptChanges and RefreshDataSource make the grid redraw rows
                                // changed outside its editor.
                                oDsSelectedRights.Tables["SELECTED_RIGHTS"].AcceptChanges();
                                grdCtrlSecurity.Refresh();
                                grdCtrlSecurity.RefreshDataSource();
                            }
                        }
                    }
                    else
                    {
                        if (dr["CHECK_STATE"].ToString() == "1")
                        {
                            // Select(...)[0] needs a CAN_VIEW row; without one, the exception goes
                            // to the swallowing catch.
                            oDsSelectedRights.Tables["SELECTED_RIGHTS"].Select("FIELD_NAME  = 'CAN_VIEW'")[0]["CHECK_STATE"] = (int)CheckState.Checked;
                            oDsSelectedRights.Tables["SELECTED_RIGHTS"].AcceptChanges();
                            grdCtrlSecurity.Refresh();
                            grdCtrlSecurity.RefreshDataSource();
                        }
                    }
                }
                else if (eObject == Shared.Enumerators.Objects.DocumentMaster && IsWrenchDriveEnabled)
                {
                    // Copies the new state of CAN_VIEW_WORK_IN_PROGRESS to the two companion rows,
                    // even while they are hidden by the filter; a missing companion is skipped.
                    // Tables[0] is SELECTED_RIGHTS, the only table SelectRights puts in
                    // oDsSelectedRights.
                    if (sFieldName.ToUpper().Equals("CAN_VIEW_WORK_IN_PROGRESS"))
                    {
                        DataRow[] tempDr = oDsSelectedRights.Tables[0].Select("FIELD_NAME='CAN_VIEW_TRANSMITTAL_RELEASED'");
                        if (tempDr != null && tempDr.Length != 0)
                            tempDr[0]["CHECK_STATE"] = dr["CHECK_STATE"];

                        tempDr = oDsSelectedRights.Tables[0].Select("FIELD_NAME='CAN_VIEW_WORKFLOW_COMPLETED'");
                        if (tempDr != null && tempDr.Length != 0)
                            tempDr[0]["CHECK_STATE"] = dr["CHECK_STATE"];
                       

                        oDsSelectedRights.AcceptChanges();
                        grdCtrlSecurity.RefreshDataSource();
                        grdCtrlSecurity.Refresh();
                        tempDr = null;
                    }
                   
                }
            }
            catch (Exception)
            {
                
            }			
		}
		
		/// <summary>
		/// Inherit from Parent makes the rights check boxes read-only, disables select-all and
		/// unchecks Extend to Child.
		/// </summary>
		private void radInheritfromParent_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radInheritfromParent.Checked)
				{			     
					rpiCheckBox.ReadOnly = true;
					chkSelectAll.Enabled =false;
				    radExtendtoChild.Checked = false;
				}
			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
				  oTools.ErrorLog(Ex.ToString(),Ex.Message,"chkInheritFromParent_CheckStateChanged",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
		
		/// <summary>
		/// Extend to Child makes the check boxes editable again, re-enables select-all and unchecks
		/// Inherit from Parent.
		/// </summary>
		private void radExtendtoChild_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (radExtendtoChild.Checked)
				{			     
					rpiCheckBox.ReadOnly =false;
				    chkSelectAll.Enabled = true;
				    radInheritfromParent.Checked = false;
				}
			}
			catch(ApplicationException AppEx)
			{
				MessageBox.Show(AppEx.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			catch(Exception Ex)
			{
				MessageBox.Show(Ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Error);
				try
				{
				  oTools.ErrorLog(Ex.ToString(),Ex.Message,"chkExtendToChild_CheckStateChanged",this.Name.ToString(),Shared.Enumerators.EnumNCore.LevelManager.ToString());
				}
				catch
				{
				}
			}
		}
#endregion		

		#region Windows Form Designer generated code

		/// <summary>
		/// Releases the designer components before the base form disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. rpiCheckBox maps 0, 1 and 2 to unchecked, checked and grayed to match
		/// CheckState. Extend to Child starts checked and Inherit from Parent starts disabled. Both
		/// grids allow multi-select, which the remove methods use.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBulkAssignSecurity));
			this.btnClearRight = new System.Windows.Forms.Button();
			this.gbObject = new System.Windows.Forms.GroupBox();
			this.txtGenalogy = new System.Windows.Forms.TextBox();
			this.txtObject = new System.Windows.Forms.TextBox();
			this.lblObjectGenealogy = new System.Windows.Forms.Label();
			this.lblObject = new System.Windows.Forms.Label();
			this.gcRightCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiCheckBox = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gvGroupsUsers = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcGroupUser = new DevExpress.XtraGrid.Columns.GridColumn();
			this.grdctrlGroupsUsers = new DevExpress.XtraGrid.GridControl();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkSelectAll = new System.Windows.Forms.CheckBox();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnBrowseRights = new System.Windows.Forms.Button();
			this.gcChkBx = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcRightsDesc = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gvSecurity = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.grdCtrlSecurity = new DevExpress.XtraGrid.GridControl();
			this.btnBrowseGroupsUsers = new System.Windows.Forms.Button();
			this.gbSecurity = new System.Windows.Forms.GroupBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.grpbxradparentchild = new System.Windows.Forms.GroupBox();
			this.radExtendtoChild = new System.Windows.Forms.RadioButton();
			this.radInheritfromParent = new System.Windows.Forms.RadioButton();
			this.gbObject.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.rpiCheckBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvGroupsUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdctrlGroupsUsers)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSecurity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdCtrlSecurity)).BeginInit();
			this.gbSecurity.SuspendLayout();
			this.grpbxradparentchild.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClearRight
			// 
			this.btnClearRight.Location = new System.Drawing.Point(387, 204);
			this.btnClearRight.Name = "btnClearRight";
			this.btnClearRight.Size = new System.Drawing.Size(28, 23);
			this.btnClearRight.TabIndex = 25;
			this.btnClearRight.Text = "X";
			this.btnClearRight.UseVisualStyleBackColor = true;
			this.btnClearRight.Click += new System.EventHandler(this.btnClearRight_Click);
			// 
			// gbObject
			// 
			this.gbObject.Controls.Add(this.txtGenalogy);
			this.gbObject.Controls.Add(this.txtObject);
			this.gbObject.Controls.Add(this.lblObjectGenealogy);
			this.gbObject.Controls.Add(this.lblObject);
			this.gbObject.Location = new System.Drawing.Point(8, 1);
			this.gbObject.Name = "gbObject";
			this.gbObject.Size = new System.Drawing.Size(427, 81);
			this.gbObject.TabIndex = 5;
			this.gbObject.TabStop = false;
			this.gbObject.Text = "Object Details";
			// 
			// txtGenalogy
			// 
			this.txtGenalogy.Location = new System.Drawing.Point(110, 47);
			this.txtGenalogy.Name = "txtGenalogy";
			this.txtGenalogy.ReadOnly = true;
			this.txtGenalogy.Size = new System.Drawing.Size(305, 20);
			this.txtGenalogy.TabIndex = 3;
			// 
			// txtObject
			// 
			this.txtObject.Location = new System.Drawing.Point(110, 20);
			this.txtObject.Name = "txtObject";
			this.txtObject.ReadOnly = true;
			this.txtObject.Size = new System.Drawing.Size(305, 20);
			this.txtObject.TabIndex = 2;
			// 
			// lblObjectGenealogy
			// 
			this.lblObjectGenealogy.AutoSize = true;
			this.lblObjectGenealogy.Location = new System.Drawing.Point(9, 50);
			this.lblObjectGenealogy.Name = "lblObjectGenealogy";
			this.lblObjectGenealogy.Size = new System.Drawing.Size(95, 13);
			this.lblObjectGenealogy.TabIndex = 1;
			this.lblObjectGenealogy.Text = "Object Genealogy:";
			// 
			// lblObject
			// 
			this.lblObject.AutoSize = true;
			this.lblObject.Location = new System.Drawing.Point(9, 23);
			this.lblObject.Name = "lblObject";
			this.lblObject.Size = new System.Drawing.Size(41, 13);
			this.lblObject.TabIndex = 0;
			this.lblObject.Text = "Object:";
			// 
			// gcRightCode
			// 
			this.gcRightCode.Caption = "gridColumn1";
			this.gcRightCode.FieldName = "FIELD_NAME";
			this.gcRightCode.Name = "gcRightCode";
			// 
			// rpiCheckBox
			// 
			this.rpiCheckBox.AllowGrayed = true;
			this.rpiCheckBox.AutoHeight = false;
			this.rpiCheckBox.Name = "rpiCheckBox";
			this.rpiCheckBox.ValueChecked = 1;
			this.rpiCheckBox.ValueGrayed = 2;
			this.rpiCheckBox.ValueUnchecked = 0;
			this.rpiCheckBox.CheckedChanged += new System.EventHandler(this.rpiCheckBox_CheckedChanged);
			// 
			// gvGroupsUsers
			// 
			this.gvGroupsUsers.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.gvGroupsUsers.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gvGroupsUsers.Appearance.Row.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.gvGroupsUsers.Appearance.Row.Options.UseBackColor = true;
			this.gvGroupsUsers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcGroupUser});
			this.gvGroupsUsers.GridControl = this.grdctrlGroupsUsers;
			this.gvGroupsUsers.Name = "gvGroupsUsers";
			this.gvGroupsUsers.OptionsCustomization.AllowColumnMoving = false;
			this.gvGroupsUsers.OptionsCustomization.AllowColumnResizing = false;
			this.gvGroupsUsers.OptionsCustomization.AllowFilter = false;
			this.gvGroupsUsers.OptionsCustomization.AllowGroup = false;
			this.gvGroupsUsers.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvGroupsUsers.OptionsCustomization.AllowRowSizing = true;
			this.gvGroupsUsers.OptionsCustomization.AllowSort = false;
			this.gvGroupsUsers.OptionsFilter.AllowFilterEditor = false;
			this.gvGroupsUsers.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvGroupsUsers.OptionsSelection.EnableAppearanceFocusedRow = false;
			this.gvGroupsUsers.OptionsSelection.MultiSelect = true;
			this.gvGroupsUsers.OptionsView.ShowGroupPanel = false;
			// 
			// gcGroupUser
			// 
			this.gcGroupUser.Caption = "Group";
			this.gcGroupUser.FieldName = "GROUP_DESC";
			this.gcGroupUser.Name = "gcGroupUser";
			this.gcGroupUser.OptionsColumn.AllowEdit = false;
			this.gcGroupUser.OptionsColumn.AllowFocus = false;
			this.gcGroupUser.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gcGroupUser.OptionsColumn.AllowSize = false;
			this.gcGroupUser.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
			this.gcGroupUser.OptionsColumn.FixedWidth = true;
			this.gcGroupUser.OptionsColumn.ReadOnly = true;
			this.gcGroupUser.Visible = true;
			this.gcGroupUser.VisibleIndex = 0;
			// 
			// grdctrlGroupsUsers
			// 
			this.grdctrlGroupsUsers.Location = new System.Drawing.Point(12, 23);
			this.grdctrlGroupsUsers.MainView = this.gvGroupsUsers;
			this.grdctrlGroupsUsers.Name = "grdctrlGroupsUsers";
			this.grdctrlGroupsUsers.Size = new System.Drawing.Size(369, 146);
			this.grdctrlGroupsUsers.TabIndex = 0;
			this.grdctrlGroupsUsers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvGroupsUsers});
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(360, 464);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// chkSelectAll
			// 
			this.chkSelectAll.AutoSize = true;
			this.chkSelectAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkSelectAll.Location = new System.Drawing.Point(333, 180);
			this.chkSelectAll.Name = "chkSelectAll";
			this.chkSelectAll.Size = new System.Drawing.Size(15, 14);
			this.chkSelectAll.TabIndex = 23;
			this.chkSelectAll.ThreeState = true;
			this.chkSelectAll.UseVisualStyleBackColor = true;
			this.chkSelectAll.CheckStateChanged += new System.EventHandler(this.chkSelectAll_CheckStateChanged);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(198, 464);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 7;
			this.btnApply.Text = "Apply";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnBrowseRights
			// 
			this.btnBrowseRights.Location = new System.Drawing.Point(387, 175);
			this.btnBrowseRights.Name = "btnBrowseRights";
			this.btnBrowseRights.Size = new System.Drawing.Size(28, 23);
			this.btnBrowseRights.TabIndex = 3;
			this.btnBrowseRights.Text = "...";
			this.btnBrowseRights.UseVisualStyleBackColor = true;
			this.btnBrowseRights.Click += new System.EventHandler(this.btnBrowseRights_Click);
			// 
			// gcChkBx
			// 
			this.gcChkBx.Caption = " ";
			this.gcChkBx.ColumnEdit = this.rpiCheckBox;
			this.gcChkBx.FieldName = "CHECK_STATE";
			this.gcChkBx.Name = "gcChkBx";
			this.gcChkBx.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gcChkBx.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gcChkBx.OptionsFilter.AllowAutoFilter = false;
			this.gcChkBx.OptionsFilter.AllowFilter = false;
			this.gcChkBx.Visible = true;
			this.gcChkBx.VisibleIndex = 1;
			this.gcChkBx.Width = 38;
			// 
			// gcRightsDesc
			// 
			this.gcRightsDesc.Caption = "Security";
			this.gcRightsDesc.FieldName = "FIELD_DESC";
			this.gcRightsDesc.Name = "gcRightsDesc";
			this.gcRightsDesc.OptionsColumn.AllowEdit = false;
			this.gcRightsDesc.OptionsColumn.AllowFocus = false;
			this.gcRightsDesc.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
			this.gcRightsDesc.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.gcRightsDesc.OptionsFilter.AllowAutoFilter = false;
			this.gcRightsDesc.OptionsFilter.AllowFilter = false;
			this.gcRightsDesc.Visible = true;
			this.gcRightsDesc.VisibleIndex = 0;
			this.gcRightsDesc.Width = 249;
			// 
			// gvSecurity
			// 
			this.gvSecurity.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.gvSecurity.Appearance.FocusedRow.BackColor2 = System.Drawing.SystemColors.ActiveCaption;
			this.gvSecurity.Appearance.FocusedRow.Options.UseBackColor = true;
			this.gvSecurity.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcRightsDesc,
            this.gcChkBx,
            this.gcRightCode});
			this.gvSecurity.GridControl = this.grdCtrlSecurity;
			this.gvSecurity.Name = "gvSecurity";
			this.gvSecurity.OptionsCustomization.AllowColumnMoving = false;
			this.gvSecurity.OptionsCustomization.AllowFilter = false;
			this.gvSecurity.OptionsCustomization.AllowGroup = false;
			this.gvSecurity.OptionsCustomization.AllowQuickHideColumns = false;
			this.gvSecurity.OptionsCustomization.AllowRowSizing = true;
			this.gvSecurity.OptionsCustomization.AllowSort = false;
			this.gvSecurity.OptionsFilter.AllowFilterEditor = false;
			this.gvSecurity.OptionsPrint.AutoWidth = false;
			this.gvSecurity.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvSecurity.OptionsSelection.MultiSelect = true;
			this.gvSecurity.OptionsView.ShowGroupPanel = false;
			this.gvSecurity.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
			// 
			// grdCtrlSecurity
			// 
			this.grdCtrlSecurity.Location = new System.Drawing.Point(12, 175);
			this.grdCtrlSecurity.MainView = this.gvSecurity;
			this.grdCtrlSecurity.Name = "grdCtrlSecurity";
			this.grdCtrlSecurity.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiCheckBox});
			this.grdCtrlSecurity.Size = new System.Drawing.Size(369, 168);
			this.grdCtrlSecurity.TabIndex = 2;
			this.grdCtrlSecurity.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvSecurity});
			// 
			// btnBrowseGroupsUsers
			// 
			this.btnBrowseGroupsUsers.Location = new System.Drawing.Point(387, 30);
			this.btnBrowseGroupsUsers.Name = "btnBrowseGroupsUsers";
			this.btnBrowseGroupsUsers.Size = new System.Drawing.Size(28, 23);
			this.btnBrowseGroupsUsers.TabIndex = 1;
			this.btnBrowseGroupsUsers.Text = "...";
			this.btnBrowseGroupsUsers.UseVisualStyleBackColor = true;
			this.btnBrowseGroupsUsers.Click += new System.EventHandler(this.btnBrowseGroupsUsers_Click);
			// 
			// gbSecurity
			// 
			this.gbSecurity.Controls.Add(this.grpbxradparentchild);
			this.gbSecurity.Controls.Add(this.btnClearRight);
			this.gbSecurity.Controls.Add(this.chkSelectAll);
			this.gbSecurity.Controls.Add(this.btnBrowseRights);
			this.gbSecurity.Controls.Add(this.grdCtrlSecurity);
			this.gbSecurity.Controls.Add(this.btnBrowseGroupsUsers);
			this.gbSecurity.Controls.Add(this.grdctrlGroupsUsers);
			this.gbSecurity.Location = new System.Drawing.Point(8, 86);
			this.gbSecurity.Name = "gbSecurity";
			this.gbSecurity.Size = new System.Drawing.Size(427, 372);
			this.gbSecurity.TabIndex = 6;
			this.gbSecurity.TabStop = false;
			this.gbSecurity.Text = "Security";
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(279, 464);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 9;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// grpbxradparentchild
			// 
			this.grpbxradparentchild.Controls.Add(this.radExtendtoChild);
			this.grpbxradparentchild.Controls.Add(this.radInheritfromParent);
			this.grpbxradparentchild.Location = new System.Drawing.Point(12, 336);
			this.grpbxradparentchild.Margin = new System.Windows.Forms.Padding(1);
			this.grpbxradparentchild.Name = "grpbxradparentchild";
			this.grpbxradparentchild.Size = new System.Drawing.Size(369, 32);
			this.grpbxradparentchild.TabIndex = 29;
			this.grpbxradparentchild.TabStop = false;
			// 
			// radExtendtoChild
			// 
			this.radExtendtoChild.AutoSize = true;
			this.radExtendtoChild.Checked = true;
			this.radExtendtoChild.Location = new System.Drawing.Point(119, 8);
			this.radExtendtoChild.Name = "radExtendtoChild";
			this.radExtendtoChild.Size = new System.Drawing.Size(96, 17);
			this.radExtendtoChild.TabIndex = 1;
			this.radExtendtoChild.TabStop = true;
			this.radExtendtoChild.Text = "Extend to Child";
			this.radExtendtoChild.UseVisualStyleBackColor = true;
			this.radExtendtoChild.CheckedChanged += new System.EventHandler(this.radExtendtoChild_CheckedChanged);
			// 
			// radInheritfromParent
			// 
			this.radInheritfromParent.AutoSize = true;
			this.radInheritfromParent.Enabled = false;
			this.radInheritfromParent.Location = new System.Drawing.Point(3, 6);
			this.radInheritfromParent.Name = "radInheritfromParent";
			this.radInheritfromParent.Size = new System.Drawing.Size(111, 17);
			this.radInheritfromParent.TabIndex = 0;
			this.radInheritfromParent.Text = "Inherit from Parent";
			this.radInheritfromParent.UseVisualStyleBackColor = true;
			this.radInheritfromParent.CheckedChanged += new System.EventHandler(this.radInheritfromParent_CheckedChanged);
			// 
			// frmBulkAssignSecurity
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(442, 491);
			this.Controls.Add(this.gbObject);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.gbSecurity);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmBulkAssignSecurity";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Assign Security";
			this.Load += new System.EventHandler(this.frmBulkAssignSecurity_Load);
			this.gbObject.ResumeLayout(false);
			this.gbObject.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.rpiCheckBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvGroupsUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdctrlGroupsUsers)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvSecurity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdCtrlSecurity)).EndInit();
			this.gbSecurity.ResumeLayout(false);
			this.gbSecurity.PerformLayout();
			this.grpbxradparentchild.ResumeLayout(false);
			this.grpbxradparentchild.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
