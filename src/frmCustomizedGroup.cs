/*
 * Lets a user list, add, rename and delete custom groups in the OBJECT_GENO_GROUP table for one
 * object kind, chosen by the ObjectType value set before the form is shown. On load it maps that
 * value to a CUSTOMIZE_GROUP code (0→1, 2→2, 1→3, 3→4), reads the matching groups through the
 * shared Tools instance and binds them to a read-only tree list. Each button writes to the
 * database first and then mirrors the change in the local list and in table 2 of the caller's
 * group-details DataSet, so that cached copy follows the database. The caller should set
 * ObjectType and oDsGroupDetails before showing the form, and after it closes can read
 * iGroupUpdated and the comma-joined ids of renamed and deleted groups.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Shared;

namespace LevelManager
{
	/// <summary>
	/// This form manages the creation/removal of 'Customised groups' for a particular 'Object'.
	/// </summary>
	public class frmCustomizedGroup : System.Windows.Forms.Form
	{

		#region " Windows Form Designer generated code "
	
		/// <summary>
		/// Keeps the caller's Tools instance; every query, update, message lookup and message-box
		/// caption on this form goes through it, so it must not be null.
		/// </summary>
		public frmCustomizedGroup(ref Tools roTools)
			{
			InitializeComponent();
			oTools = roTools;
			}
		/// <summary>
		/// Stays 0 until a save, rename or delete succeeds, then is set to 1; it is exposed to the
		/// caller through iGroupUpdated.
		/// </summary>
		private int iSave;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only designer-created components are released here; the DataSets held in fields are
			// not disposed by this form.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The tree list is set up read-only with its root hidden and one column bound to
		/// GROUP_DESCRIPTION; its data source and key field are assigned later in the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomizedGroup));
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnRename = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblGroupName = new System.Windows.Forms.Label();
			this.txtGroupName = new System.Windows.Forms.TextBox();
			this.xtlCustomizedGroup = new DevExpress.XtraTreeList.TreeList();
			this.tlcGroupName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.xtlCustomizedGroup)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			resources.ApplyResources(this.btnSave, "btnSave");
			this.btnSave.Name = "btnSave";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			resources.ApplyResources(this.btnDelete, "btnDelete");
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnRename
			// 
			resources.ApplyResources(this.btnRename, "btnRename");
			this.btnRename.Name = "btnRename";
			this.btnRename.UseVisualStyleBackColor = true;
			this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
			// 
			// btnClose
			// 
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblGroupName
			// 
			resources.ApplyResources(this.lblGroupName, "lblGroupName");
			this.lblGroupName.Name = "lblGroupName";
			// 
			// txtGroupName
			// 
			resources.ApplyResources(this.txtGroupName, "txtGroupName");
			this.txtGroupName.Name = "txtGroupName";
			// 
			// xtlCustomizedGroup
			// 
			this.xtlCustomizedGroup.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.tlcGroupName});
			resources.ApplyResources(this.xtlCustomizedGroup, "xtlCustomizedGroup");
			this.xtlCustomizedGroup.Name = "xtlCustomizedGroup";
			this.xtlCustomizedGroup.OptionsBehavior.Editable = false;
			this.xtlCustomizedGroup.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlCustomizedGroup.OptionsView.ShowFocusedFrame = false;
			this.xtlCustomizedGroup.OptionsView.ShowRoot = false;
			// 
			// tlcGroupName
			// 
			resources.ApplyResources(this.tlcGroupName, "tlcGroupName");
			this.tlcGroupName.FieldName = "GROUP_DESCRIPTION";
			this.tlcGroupName.Name = "tlcGroupName";
			this.tlcGroupName.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.tlcGroupName.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// frmCustomizedGroup
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtlCustomizedGroup);
			this.Controls.Add(this.txtGroupName);
			this.Controls.Add(this.lblGroupName);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRename);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCustomizedGroup";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.frmCustomizedGroup_Load);
			((System.ComponentModel.ISupportInitialize)(this.xtlCustomizedGroup)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// This function Returns a string which has the Deleted Group Ids seperated by comma.
		/// </summary>
		public string sDeletedGroups
		{
			get
			{
				// Starts empty and gains one id per deletion in the order they happen, for example
				// "12" after the first and "12,15" after the second.
				return sDeletedGrps;
			}
		}
		/// <summary>
		/// This function Returns a string which has the Renamed Group Ids seperated by comma.
		/// </summary>
		public string sRenamedGroups
		{
			get
			{
				// Built the same way as the deleted list, one id appended per confirmed rename; an
				// id renamed twice appears twice.
				return sRenamedGrps;
			}
		}
		/// <summary>
		/// This function returns a DataSet object refering to <<USER_ID>>.OBJECT_GENO_GROUP
		/// from Nucleus_Common.
		/// <Result>Will Contain  ALL the basic groups Available to this object.</Result>
		/// </summary>
		public DataSet oDsGroupDetails
		{
			get 
			{
				// Table 2 of this set is read and changed by Load, SaveGroup, RenameGroup and
				// DeleteGroup, so the set must hold at least three tables before the form loads.
				return oDs_GroupDetails;
			}
			set
			{
				oDs_GroupDetails = value;
			}
		}
		/// <summary>
		/// This function returns an Integer value of 1 if the Save button is pressed
		/// and we save a Customized Group.
		/// </summary>
		public int iGroupUpdated 
		{
			// Reads 1 once any save, rename or delete has reached the database; a caller can reset
			// it by assigning 0.
			get{return iSave;}
			set{ iSave =  value;}
		}
		/// <summary>
		///  Property to Hold Object type to get CUSTOMIZE_GROUP  of ObjectgenoGroups
		/// </summary>
		public int ObjectType
		{
			// Reads and writes the same value as the public iObject field, which is the only input
			// deciding which CUSTOMIZE_GROUP code each query uses.
			get {return iObject;}
			set
			{
				iObject = value;
			}
		}

		/// <summary>
		///  Group name entered  by the user
		/// </summary>
		public string  sGroupName
		{
			// Each button handler overwrites this value, and a successful save clears it again, so
			// after the form closes it usually holds the last renamed or deleted name, or nothing.
			get {return sGroup_Name;}
			set {sGroup_Name = value;}
		}
       #endregion

		#region " Controls declaration "
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnRename;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblGroupName;
		private System.Windows.Forms.TextBox txtGroupName;
		private DevExpress.XtraTreeList.TreeList xtlCustomizedGroup;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcGroupName;
		/// <summary>
		/// Shared with the caller through the constructor rather than created here.
		/// </summary>
		private Tools oTools=null;
		/// <summary>
		/// Holds the groups shown in the tree; Load fills it and SaveGroup adds rows to it
		/// directly.
		/// </summary>
		DataSet oDsCustGroups=new DataSet();
		/// <summary>
		///  DataSet  which holds the newly created groups.
		/// </summary>
		public DataSet oDsAdd=new DataSet();
		/// <summary>
		///  DataSet containing the  custom groups touched for deletion.
		/// </summary>
		public DataSet oDsDelete=new DataSet();
		/// <summary>
		/// Supplied by the caller through oDsGroupDetails; the form changes only its table at index
		/// 2.
		/// </summary>
		DataSet oDs_GroupDetails=new DataSet();		
		/// <summary>
		/// Reused as the new-row holder; SaveGroup builds a fresh row in it before each add.
		/// </summary>
		System.Data.DataRow oDrGroupDtls=null;
		string sGroup_Name=string.Empty;		
		string sDeletedGrps=string.Empty;
		string sRenamedGrps = string.Empty;
		/// <summary>
		/// Defaults to -1, which matches none of the branches; with that value no group query is
		/// built in Load and none of the insert branches run in SaveGroup.
		/// </summary>
		public int iObject=-1;
		#endregion

		#region " Form Events "
		/// <summary>
		/// This even loads the group to form
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmCustomizedGroup_Load(object sender, System.EventArgs e)
		{
			// Runs when the form is first shown, so ObjectType and oDsGroupDetails must already be
			// set by then.
			int iReturn=-1;
			string sMessage=string.Empty;
			System.Text.StringBuilder sbQuery=new System.Text.StringBuilder();
			string[] aQuery=new string[1];
			try
			{
				// Maps the object value to a CUSTOMIZE_GROUP filter: 0 selects code 1, 2 selects
				// 2, 1 selects 3 and 3 selects 4, always restricted to rows with a non-zero
				// IS_BASIC.
				if(iObject==0)
				{
					sbQuery.Append("*,"+
												 " SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP "+
												 " FROM OBJECT_GENO_GROUP "+
												 " WHERE "+ 
												 "IS_BASIC!=0 "+
												 "AND CUSTOMIZE_GROUP="+1+"");
				}
				else if (iObject == 2)
				{
					sbQuery.Append("*,"+
						" SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP "+
						" FROM OBJECT_GENO_GROUP "+
						" WHERE "+ 
						"IS_BASIC!=0 "+
						"AND CUSTOMIZE_GROUP="+2+"");
				}
				else if (iObject == 1)
				{
					sbQuery.Append("*,"+
						" SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP "+
						" FROM OBJECT_GENO_GROUP "+
						" WHERE "+ 
						"IS_BASIC!=0 "+
						"AND CUSTOMIZE_GROUP="+3+"");
				}
				else if (iObject == 3)
				{
					sbQuery.Append("*,"+
						" SELECT GROUP_ID,GROUP_DESCRIPTION,CUSTOMIZE_GROUP "+
						" FROM OBJECT_GENO_GROUP "+
						" WHERE "+ 
						"IS_BASIC!=0 "+
						"AND CUSTOMIZE_GROUP="+4+"");
				}
				aQuery[0]=sbQuery.ToString();
				// The code treats a return of 1 as success; on any other value the tree stays
				// unbound and the add/delete sets are not cloned.
				iReturn=oTools.GetData(oTools.Native,aQuery, ref oDsCustGroups,ref sMessage);
				if(iReturn == 1)
				{					
					// Making GROUP_ID the key means that adding a row whose id already exists in
					// the table, as SaveGroup does, raises a constraint error instead of adding a
					// second row.
					oDsCustGroups.Tables[0].PrimaryKey= new DataColumn[]{oDsCustGroups.Tables[0].Columns["GROUP_ID"]};
					xtlCustomizedGroup.ClearNodes();
					// Binding the DefaultView lets rows later added to the table appear after
					// RefreshDataSource without rebinding.
					xtlCustomizedGroup.DataSource=oDsCustGroups.Tables[0].DefaultView;
					xtlCustomizedGroup.KeyFieldName="GROUP_ID";					
					txtGroupName.Text=string.Empty;
					// If the caller's set has fewer than three tables this indexing throws, and
					// the catch below shows the error with the tree already filled.
					oDrGroupDtls=oDs_GroupDetails.Tables[2].NewRow();					
					// Clone copies only the schema, so both sets start with the same three columns
					// and no rows.
					oDsAdd=oDsCustGroups.Clone();// This dataset hold Added Custom Group details
					oDsDelete=oDsCustGroups.Clone(); // This dataset hold Deleted Custom Group details
				}
				//Added To Load Form Title
				Shared.CWEIManager oCWEIManager = null;
				object oReferer = null;
				oCWEIManager = new Shared.CWEIManager(ref oTools);
				oReferer = this;
				string myMessage = string.Empty;
				// The result of Initialise is not acted on; the form carries on whether or not it
				// returns 1.
				if(oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name,this.Name,
					ref oReferer,ref myMessage) != 1)
				{	
				}
				//Upto this added to load form title
			}
			catch(Exception ex)
			{
				// Load errors are shown and swallowed, so the form still opens, possibly with an
				// empty tree.
				MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);	
			}
		}
		#endregion

		#region " Control Events "
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			SaveGroup();
		}

		private void btnRename_Click(object sender, System.EventArgs e)
		{
			RenameGroup();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			DeleteGroup();
		}
		#endregion

		#region " Member functions "
		/// <summary>
		/// This  function saves the newly created Group for the object.
		/// </summary>
		private void SaveGroup()
		{
			// Cleared first so that a failed save does not leave the previous name behind.
			sGroup_Name=string.Empty; 
			string[] aQuery=new string[1];
			System.Text.StringBuilder sbSave=new System.Text.StringBuilder();
			DataSet oDs =new DataSet();
			DataSet oDsData =new DataSet();
			string[] aSavequery=new string[1];
			string sQuery=string.Empty;
			string[] aExQuery=new string[1];
			string sErr=string.Empty;
			int iMAX_GROUP_ID = 0;
			int iReturn=-1; 
			int iRecCount = -1;
			try
			{
				//Condition to Check if the textbox is empty
				if(oTools.CompileSQL(txtGroupName.Text.Trim())=="")
				{
					// Not Customized #2100074
					txtGroupName.Focus();
					throw new Exception(oTools.GetMessage("Please provide a Group name.",2100074,true));
				}
				sGroup_Name=txtGroupName.Text.ToString().Trim();
				//Here we check whether the group name is already existing or not
				if (iObject==0)
				{
					// The duplicate check uses a different filter per object: 0 rejects a name
					// used by any group whose code is not 2, 2 rejects one used outside codes 0
					// and 1, while 1 and 3 only check codes 3 and 4.
					aQuery[0]="*,SELECT COUNT(1) AS COUNT FROM OBJECT_GENO_GROUP WHERE GROUP_DESCRIPTION =N'"+oTools.CompileSQL(sGroupName)+"'AND CUSTOMIZE_GROUP !=2";
				}
				else if (iObject==2)
				{
					aQuery[0]="*,SELECT COUNT(1) AS COUNT FROM OBJECT_GENO_GROUP WHERE GROUP_DESCRIPTION =N'"+
						oTools.CompileSQL(sGroupName)+"'AND CUSTOMIZE_GROUP NOT IN(0,1)";
				}
				else if (iObject==1)
				{
					aQuery[0]="*,SELECT COUNT(1) AS COUNT FROM OBJECT_GENO_GROUP WHERE GROUP_DESCRIPTION =N'"+
						oTools.CompileSQL(sGroupName)+"'AND CUSTOMIZE_GROUP = "+3+"";
				}
				else if(iObject==3)
				{
					aQuery[0]="*,SELECT COUNT(1) AS COUNT FROM OBJECT_GENO_GROUP WHERE GROUP_DESCRIPTION =N'"+
						oTools.CompileSQL(sGroupName)+"'AND CUSTOMIZE_GROUP ="+4+"";
				}
				iReturn=oTools.GetData(oTools.Native,aQuery,ref oDsData,ref sErr);
				if(iReturn != 1)
					throw new Exception(sErr);

				if (oDsData != null
					&& oDsData.Tables.Count > 0
					&& oDsData.Tables[0].Rows.Count > 0 )
				{
					// A non-numeric or missing count leaves iRecCount at 0 from TryParse, which
					// lets the save continue.
					int.TryParse(oDsData.Tables[0].Rows[0]["COUNT"].ToString(), out iRecCount);
					if (iRecCount > 0)
					{
						//Group Name already exist.
						throw new Exception(oTools.GetMessage("Group Name already exist.", 2100076, true));
					}
				}
				// ISNULL makes an empty table yield 0, so the first group gets id 1; with a
				// current maximum of 57 the new group gets 58.
				aExQuery[0]="*,SELECT ISNULL(MAX(GROUP_ID),0) AS MAX_GROUP_ID FROM OBJECT_GENO_GROUP";
				iReturn=oTools.GetData(oTools.Native,aExQuery,ref oDs,ref sErr);

				if(iReturn ==-1)
				{
					throw new Exception(sErr);
				}
				int.TryParse(oDs.Tables[0].Rows[0]["MAX_GROUP_ID"].ToString(), out iMAX_GROUP_ID);
				// The new id is taken across every group regardless of its code, so ids stay
				// unique in the whole table.
				iMAX_GROUP_ID = iMAX_GROUP_ID + 1;
				//We save the new groupdescription along with the object id.
				if(iObject==0)
				{
					// The insert always writes IS_BASIC 1 and the same code the Load filter used,
					// so the new group matches that filter on the next load.
					sQuery=sbSave.Append(" INSERT INTO "+
						"OBJECT_GENO_GROUP"+
						"(GROUP_ID,GROUP_DESCRIPTION,IS_BASIC,CUSTOMIZE_GROUP)"+
						" VALUES "+
						" ("
						+iMAX_GROUP_ID+",N'"+oTools.CompileSQL(sGroupName)+"',1,"+1+")").ToString();
				}
				else if(iObject==2)
				{
					sQuery=sbSave.Append(" INSERT INTO "+
						"OBJECT_GENO_GROUP"+
						"(GROUP_ID,GROUP_DESCRIPTION,IS_BASIC,CUSTOMIZE_GROUP)"+
						" VALUES "+
						" ("
						+iMAX_GROUP_ID+",N'"+oTools.CompileSQL(sGroupName)+"',1,"+2+")").ToString();
				}
				else if(iObject==1)
				{
					sQuery=sbSave.Append(" INSERT INTO "+
						"OBJECT_GENO_GROUP"+
						"(GROUP_ID,GROUP_DESCRIPTION,IS_BASIC,CUSTOMIZE_GROUP)"+
						" VALUES "+
						" ("
						+iMAX_GROUP_ID+",N'"+oTools.CompileSQL(sGroupName)+"',1,"+3+")").ToString();
				}
				else if(iObject==3)
				{
					sQuery=sbSave.Append(" INSERT INTO "+
						"OBJECT_GENO_GROUP"+
						"(GROUP_ID,GROUP_DESCRIPTION,IS_BASIC,CUSTOMIZE_GROUP)"+
						" VALUES "+
						" ("
						+iMAX_GROUP_ID+",N'"+oTools.CompileSQL(sGroupName)+"',1,"+4+")").ToString();
				}
				aSavequery[0]=sQuery;
				// Only a return of -1 is treated as failure for the insert.
				iReturn=oTools.ExecuteSQL(oTools.Native,aSavequery,ref aExQuery,ref sErr);
				if(iReturn==-1)
					throw new Exception(sErr);
				try
				{
					// Mirrors the new group into the caller's table 2; the code stored here is 0,
					// 2, 3 or 4 depending on the object value.
					oDrGroupDtls=oDs_GroupDetails.Tables[2].NewRow();
					oDrGroupDtls["GROUP_ID"]= iMAX_GROUP_ID;
					oDrGroupDtls["GROUP_DESCRIPTION"]= sGroup_Name;
					if(iObject==0)
					{
						oDrGroupDtls["CUSTOMIZE_GROUP"]= 0;
					}
					else if(iObject==2)
					{
						oDrGroupDtls["CUSTOMIZE_GROUP"]= 2;
					}
					else if(iObject==1)
					{
						oDrGroupDtls["CUSTOMIZE_GROUP"]= 3;
					}
					else if(iObject==3)
					{
						oDrGroupDtls["CUSTOMIZE_GROUP"]= 4;
					}
					// Any failure while building or adding this cached row is swallowed, so the
					// database insert still stands and the save carries on.
					oDs_GroupDetails.Tables[2].Rows.Add(oDrGroupDtls);
				}
				catch(Exception)
				{}
				// Values go in the column order of the Load query: GROUP_ID, GROUP_DESCRIPTION,
				// CUSTOMIZE_GROUP.
				oDsCustGroups.Tables[0].Rows.Add(new object[]{iMAX_GROUP_ID,sGroup_Name,0});
				// AcceptChanges marks the new row as unchanged, so the table never shows pending
				// additions to anyone who inspects it.
				oDsCustGroups.AcceptChanges();
				xtlCustomizedGroup.RefreshDataSource();
				iSave=1;
				txtGroupName.Text=string.Empty;
				// Field and text box are cleared so the next save starts from an empty name.
				sGroup_Name=string.Empty; 
				txtGroupName.Focus();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// This  function Renames the customized group.
		/// </summary>
		private void RenameGroup()
		{
			string[] aQuery=new string[1];
			string strNewName=string.Empty;
			sGroup_Name=string.Empty; 
			string[] aRenQuery=new string[1];
			string sErr=string.Empty;
			DevExpress.XtraTreeList.Nodes.TreeListNode oNode=null;
			DataRow[] oDrCostam=null;
			int ikey=-1;
			int iReturn=-1;
			DataSet oDsExistingGroup = null;
			try
			{
				//Condition to Check if the textbox is empty
				if(oTools.CompileSQL(txtGroupName.Text.Trim())== string.Empty)
				{
					// Not Customized #2100074
					txtGroupName.Focus();
					throw new Exception(oTools.GetMessage("Please provide a Group name.",2100074,true));
				}
				//If any node is selected in the treelist .
				if(xtlCustomizedGroup.Selection[0] !=null)
				{
					sGroup_Name=txtGroupName.Text;
					string sMessage = string.Empty;
					// This duplicate check covers every group regardless of its code, unlike the
					// per-object checks in SaveGroup.
					aQuery[0] = "*, SELECT 1 FROM OBJECT_GENO_GROUP "+
											"WHERE GROUP_DESCRIPTION = N'" + oTools.CompileSQL(sGroup_Name) + "'";
					// The return value is not checked; only whether the query produced at least
					// one row decides the outcome.
					oTools.GetData(oTools.Native, aQuery, ref oDsExistingGroup, ref sMessage);
					if (oDsExistingGroup != null 
						&& oDsExistingGroup.Tables.Count > 0 
						&& oDsExistingGroup.Tables[0].Rows.Count > 0)
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_1808") + sGroup_Name +"' already existing. ", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					// No is the default button, so pressing Enter cancels the rename.
					if(MessageBox.Show(this,oTools.GetMessage("Are you sure you want to rename this Group?",2100075,false),oTools.ApplicationName,MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2) == DialogResult.No) return;
					if(txtGroupName.Text != null && txtGroupName.Text.ToString() != String.Empty)
					{
						sGroup_Name=txtGroupName.Text.Trim();
						strNewName=xtlCustomizedGroup.Selection[0]["GROUP_DESCRIPTION"].ToString();
						// Writing to the node's column updates the bound row in the tree's data
						// source.
						xtlCustomizedGroup.Selection[0]["GROUP_DESCRIPTION"]=sGroup_Name.ToString();
						int.TryParse(xtlCustomizedGroup.Selection[0]["GROUP_ID"].ToString(),out ikey);
						oNode=xtlCustomizedGroup.Selection[0];
						// The caller's cached row with the same id, if any, gets the new name too;
						// a missing row is skipped.
						oDrCostam=oDs_GroupDetails.Tables[2].Select("GROUP_ID = "+ikey.ToString()+""); 
						if(oDrCostam.Length != 0)
							oDrCostam[0]["GROUP_DESCRIPTION"]= sGroup_Name;
						xtlCustomizedGroup.RefreshDataSource();
					}
					else
					{
						MessageBox.Show(WMsg.MsgManager.GetMessage("M_2402"), oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						return;
					}
					// Ids are comma-joined, for example "12" after one rename and "12,15" after
					// two.
					if(sRenamedGrps.Length>0)
						sRenamedGrps+=",";
					sRenamedGrps+=ikey.ToString();
					// The id is written as a quoted Unicode literal, which the server must convert
					// to match the numeric GROUP_ID column.
					aRenQuery[0]="UPDATE OBJECT_GENO_GROUP SET GROUP_DESCRIPTION = N'"+oTools.CompileSQL(sGroup_Name)+ "' WHERE GROUP_ID = N'"+ikey+"' ";
					iReturn=oTools.ExecuteSQL(oTools.Native,aRenQuery,ref aQuery,ref sErr);
					if(iReturn==-1)
						throw new Exception(sErr);
					iSave=1;
					txtGroupName.Text=string.Empty;
				}
				else
				{
					// Reached when no node is selected.
					throw new Exception(oTools.GetMessage("Select a Group Name to replace.",2100072,true));
				} 
				
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// This  function deletes the Group from the list.
		/// </summary>
		private void DeleteGroup()
		{
			// Deletes the first selected group, reassigns the fields that used it and removes it
			// from the tree and the caller's cache.
			System.Text.StringBuilder sbDeleteOther = null;
			sGroup_Name=string.Empty; 
			string[] aDelete=new string[1];
			string sErr=string.Empty;
			string[] aQuery=new string[1];
			DataRow[] oDrCostam=null;
			DevExpress.XtraTreeList.Nodes.TreeListNode oNode=null;
			int ikey=-1;
			int iReturn=-1;
			try
			{
				//Only when some node has been selected in the treelist .
				if(xtlCustomizedGroup.Selection[0] != null )
				{
					// No is the default button here as well, so Enter cancels.
					if(MessageBox.Show(this,oTools.GetMessage("Are you sure you want to delete this Group Name?", 2100069,false),oTools.ApplicationName,MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
						return;
					sGroup_Name=xtlCustomizedGroup.Selection[0]["GROUP_DESCRIPTION"].ToString();
					int.TryParse(xtlCustomizedGroup.Selection[0]["GROUP_ID"].ToString(),out ikey);
					oNode=xtlCustomizedGroup.Selection[0];
					// The value stored here is not read again; the cached rows are removed further
					// down by a separate Select on oDsGroupDetails.
					oDrCostam=oDs_GroupDetails.Tables[2].Select("GROUP_ID = "+ikey.ToString()+"");
				}
				else
				{	
					//Select a Group
					if(oDsCustGroups.Tables[0].Rows.Count>0)
						throw new Exception(oTools.GetMessage("Select a group to delete.",2100070,true));
					//There is no Group to Delete
					else
						throw new Exception(oTools.GetMessage("There is no group to delete.",2100070,true));
				}
				// Ids are comma-joined, for example "7" after one deletion and "7,9" after two.
				if(sDeletedGrps.Length>0)
					sDeletedGrps+=",";
				sDeletedGrps+=ikey.ToString();
				// This local variable hides the field for the rest of the method; it takes the
				// same CUSTOMIZE_GROUP code the Load filter used (field 0→1, 2→2, 1→3, 3→4) and
				// stays 0 only when the field is none of those.
				int iObject=0;
				if(this.iObject==0)
				{
					iObject=1;
				}
				else if(this.iObject==2)
				{
					iObject=2;
				}
				else if(this.iObject==1)
				{
					iObject=3;
				}
				else if(this.iObject==3)
				{
					iObject=4;
				}
				sbDeleteOther = new System.Text.StringBuilder();
				// The batch first deletes the group row, then repoints fields in
				// OBJECT_GENO_FIELDS and OBJECT_GENO_FIELDS_PERSONALIZE that still use the deleted
				// id.
				sbDeleteOther.Append("DELETE FROM OBJECT_GENO_GROUP WHERE GROUP_ID = N'"+ikey+"'");
				sbDeleteOther.Append("; ");
				// The new group id comes from a TOP 1 right join of OBJECT_FIELD_MSTR on
				// CUSTOMIZE_OBJECT and FIELD_NAME; when no master row matches, IS_CUSTOM 1 picks
				// the 'Custom Details' group and IS_CUSTOM 2 the 'Plant Related Data' group.
				sbDeleteOther.Append(" UPDATE OBJECT_GENO_FIELDS SET GROUP_ID = (SELECT TOP 1 CASE "); 
				sbDeleteOther.Append(" WHEN OFM.GROUP_ID IS NULL AND OGF.IS_CUSTOM= 1 ");
				sbDeleteOther.Append(" THEN (SELECT GROUP_ID FROM OBJECT_GENO_GROUP OGG WHERE ");
				// When the code is 0 the named group is matched on the field's own
				// CUSTOMIZE_OBJECT instead of a fixed code.
				if(iObject == 0)
					sbDeleteOther.Append(" OGG.CUSTOMIZE_GROUP= OGF.CUSTOMIZE_OBJECT AND GROUP_DESCRIPTION='Custom Details')"); 
				else
					sbDeleteOther.Append(" OGG.CUSTOMIZE_GROUP= "+iObject+" AND GROUP_DESCRIPTION='Custom Details')"); 
				sbDeleteOther.Append(" WHEN OFM.GROUP_ID IS NULL AND OGF.IS_CUSTOM= 2 ");
				sbDeleteOther.Append(" THEN (SELECT GROUP_ID FROM OBJECT_GENO_GROUP OGG WHERE ");
				if(iObject == 0)
					sbDeleteOther.Append(" OGG.CUSTOMIZE_GROUP= "+" OGF.CUSTOMIZE_OBJECT "+" AND GROUP_DESCRIPTION='Plant Related Data')"); 
				else
					sbDeleteOther.Append(" OGG.CUSTOMIZE_GROUP= "+iObject+" AND GROUP_DESCRIPTION='Plant Related Data')"); 
				// When a master row matches, the master's GROUP_ID is used; any other IS_CUSTOM
				// value with no match falls through to this branch and yields null.
				sbDeleteOther.Append(" ELSE OFM.GROUP_ID END "); 
				sbDeleteOther.Append(" FROM OBJECT_FIELD_MSTR OFM RIGHT JOIN OBJECT_GENO_FIELDS OGF");
				sbDeleteOther.Append(" ON OFM.CUSTOMIZE_OBJECT= OGF.CUSTOMIZE_OBJECT AND ");
				sbDeleteOther.Append(" OFM.FIELD_NAME = OGF.FIELD_NAME WHERE OGF.GROUP_ID="+ikey+" ) ");
				sbDeleteOther.Append(" WHERE GROUP_ID ="+ikey);
				sbDeleteOther.Append("; ");
				// Repeats the same reassignment for OBJECT_GENO_FIELDS_PERSONALIZE.
				sbDeleteOther.Append("UPDATE OBJECT_GENO_FIELDS_PERSONALIZE SET GROUP_ID = (SELECT TOP 1 CASE "); 
				sbDeleteOther.Append(" WHEN OFM.GROUP_ID IS NULL AND OGF.IS_CUSTOM= 1 ");
				sbDeleteOther.Append(" THEN (SELECT GROUP_ID FROM OBJECT_GENO_GROUP OGG WHERE ");
				if(iObject == 0)
					sbDeleteOther.Append(" OGG.CUSTOMIZE_GROUP= OGF.CUSTOMIZE_OBJECT AND GROUP_DESCRIPTION='Custom Details')"); 
				else
					sbDeleteOther.Append(" OGG.CUSTOMIZE_GROUP=  "+iObject+"  AND GROUP_DESCRIPTION='Custom Details')"); 
				sbDeleteOther.Append(" WHEN OFM.GROUP_ID IS NULL AND OGF.IS_CUSTOM= 2 ");
				sbDeleteOther.Append(" THEN (SELECT GROUP_ID FROM OBJECT_GENO_GROUP OGG WHERE ");
				if(iObject == 0)
					sbDeleteOther.Append(" OGG.CUSTOMIZE_GROUP= OGF.CUSTOMIZE_OBJECT AND GROUP_DESCRIPTION='Plant Related Data')"); 
				else
					sbDeleteOther.Append(" OGG.CUSTOMIZE_GROUP=  "+iObject+"  AND GROUP_DESCRIPTION='Plant Related Data')"); 
				sbDeleteOther.Append(" ELSE OFM.GROUP_ID END "); 
				sbDeleteOther.Append(" FROM OBJECT_FIELD_MSTR OFM RIGHT JOIN OBJECT_GENO_FIELDS_PERSONALIZE OGF");
				sbDeleteOther.Append(" ON OFM.CUSTOMIZE_OBJECT= OGF.CUSTOMIZE_OBJECT AND ");
				sbDeleteOther.Append(" OFM.FIELD_NAME = OGF.FIELD_NAME WHERE OGF.GROUP_ID="+ikey+" ) ");
				sbDeleteOther.Append(" WHERE GROUP_ID ="+ikey);
				aDelete[0]= sbDeleteOther.ToString();
				// All three statements go out as one string in a single ExecuteSQL call; only a
				// return of -1 is treated as failure.
				iReturn=oTools.ExecuteSQL(oTools.Native, aDelete, ref aQuery, ref sErr);
				if(iReturn==-1)
					throw new Exception(sErr);
				iSave=1;
				if(oDsGroupDetails != null)
				{
					if(oDsGroupDetails.Tables.Count > 2 )
					{
						if(oDsGroupDetails.Tables[2].Rows.Count > 0)
						{
							// Every cached row with the deleted id is removed, and AcceptChanges
							// then settles the table.
							DataRow[] deletedRows=oDsGroupDetails.Tables[2].Select("GROUP_ID="+ikey.ToString());
							if(deletedRows.Length>0)
							{	
								for(int i=0;i<deletedRows.Length;i++)
								{
									oDsGroupDetails.Tables[2].Rows.Remove(deletedRows[i]);
								}
								oDsGroupDetails.Tables[2].AcceptChanges();
							}	
						}
					}
				}
				//Deletes the Tree node which is selected	
				xtlCustomizedGroup.DeleteNode(xtlCustomizedGroup.Selection[0]);
				//Ends the editor's mode and discards the active inplace editor.
				xtlCustomizedGroup.EndCurrentEdit();	
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
			finally
			{
				sbDeleteOther = null;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}		
		#endregion
    }
}
