/*
 * A Windows Forms dialog that shows, creates or updates one level of an object: its name, its
 * remarks, and a large and a small icon file. On Load it either reads the level through
 * SELECT_LEVEL and downloads its icons to temp files (Edit), or shows an empty entry (AddNew). The
 * OK, Apply and Cancel buttons set two operation fields and then call Process_FormOperation. That
 * method checks admin access, requires both icons or neither, stores the icon files, and then
 * calls CreateNewLevel or UpdateLevel. The icon state is shared through control Tags: each label
 * Tag holds a local file path and each picture box Tag holds a stored file id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using Shared;

namespace LevelManager
{
	/// <summary>
	/// Summary description for frmLevelDetails.
	/// </summary>
	public class frmLevelDetails : System.Windows.Forms.Form
	{
		#region Variable Declaration...
		Shared.Tools oTools;
		/// <summary>
		/// Set by the caller before the dialog is shown. It decides what Load displays and whether
		/// saving creates or updates the level.
		/// Once the level is created, it becomes Edit, so a later save updates it.
		/// </summary>
		public Shared.Enumerators.Actions oLevelOperation = Shared.Enumerators.Actions.AddNew;
		/// <summary>
		/// Object key, passed as the first argument of every level procedure call.
		/// </summary>
		private int iObject=0;
		/// <summary>
		/// Zero-based level number: it is passed to SQL unchanged but shown plus one, so 0 is
		/// displayed as 1.
		/// </summary>
		private int iLevelNumber=0;
		private DataSet oDsLevels=null;
		/// <summary>
		/// Button that drove the current Process_FormOperation call: Cancel closes without saving,
		/// OK closes after a save, and Apply saves and keeps the dialog open.
		/// </summary>
		private Shared.Enumerators.Actions oFormOperation = Shared.Enumerators.Actions.OK;
		/// <summary>
		/// Same value as oFormOperation, exposed to the caller through FormOperation. It defaults
		/// to Cancel, so a dialog closed without any button reports Cancel.
		/// </summary>
		private Shared.Enumerators.Actions oFormAction = Shared.Enumerators.Actions.Cancel;	
		/// <summary>
		/// Optional caller row; after a successful update, UpdateLevel writes the new name and
		/// remarks into it.
		/// </summary>
		private System.Data.DataRow oDrNew=null;
		/// <summary>
		/// Icon file ids read by DisplayDetails, where -1 means none. UpdateLevel deletes a stored
		/// file only when its id is above 0 and the icon was removed.
		/// </summary>
		private int iLIconfileID=0;
		private int iSIconfileID=0;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.TextBox txtLevelName;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtLevelNumber;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtRemarks;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnSmallIcon;
		private System.Windows.Forms.Label lblSmallIcon;
		private System.Windows.Forms.Label lblLargeIcon;
		private System.Windows.Forms.PictureBox pbLargeIcon;
		private System.Windows.Forms.PictureBox pbSmallIcon;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnLargeIcon;
		private System.Windows.Forms.Button btnRemovesmall;
		private System.Windows.Forms.Button btnRemovelarge;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		/// <summary>
		/// Without a caller row, UpdateLevel skips refreshing the caller's data.
		/// </summary>
		public frmLevelDetails(ref Shared.Tools roTools)
		{
			oTools=roTools;
			InitializeComponent();
		}

		public frmLevelDetails(ref Shared.Tools roTools, ref System.Data.DataRow oDr)
		{
			oTools=roTools;
			oDrNew=oDr;
			InitializeComponent();
		}

		#region Properties...
		public int ObjectValue
		{
			get{
				return iObject;
			}
			set{
				iObject = value;
			}
		}

		public int LevelNumber
		{
			get{
				return iLevelNumber;
			}
			set{
				iLevelNumber = value;
			}
		}
		
		public DataSet LevelsDataSet
		{
			get
			{
				return this.oDsLevels;
			}
			set
			{
				this.oDsLevels = value;
			}
		}

		/// <summary>
		/// Reports the last button clicked. It is set before processing, so it stays OK or Apply
		/// even when the save that follows fails.
		/// </summary>
		public Shared.Enumerators.Actions FormOperation
		{
			get
			{
				return this.oFormAction;
			}
		}
		#endregion

		#region Methods...
		/// <summary>
		/// Fills the form for Edit from the first row the query returns, and downloads each stored
		/// icon into a fresh temp file for preview.
		/// </summary>
		private void DisplayDetails()
		{
			// -1 marks "no icon"; it stays -1 when the column is empty or blank.
			int iLValue=-1,iSValue=-1;
			string sFileName=string.Empty;
			string sFileName2=string.Empty;
			
			string sErrDescription=string.Empty;
			string[] sSql=new string[1];
			DataSet oDsTemp= new DataSet();

			try
			{
				oTools.Msg("Display level details...");
				System.Windows.Forms.Cursor.Current=Cursors.WaitCursor;

				// For object 5 and level 2, the command ends in "SELECT_LEVEL 5,2".
				sSql[0]="*, SELECT_LEVEL "+ObjectValue.ToString()+","+LevelNumber.ToString();				
				// GetData signals success with 1; any other result raises its error description,
				// which the catch below logs and shows.
				if(oTools.GetData(oTools.Native, sSql, ref oDsTemp, ref sErrDescription)!=1)
					throw new Exception(sErrDescription);
				
				// With no table or row the fields stay empty, and the finally block still resets
				// the cursor and status.
				if(oDsTemp.Tables.Count==0 || oDsTemp.Tables[0].Rows.Count==0)
					return;

				txtLevelNumber.Text=(LevelNumber+1).ToString();
				txtLevelName.Text=oDsTemp.Tables[0].Rows[0]["LEVEL_NAME"].ToString();
				txtRemarks.Text=oDsTemp.Tables[0].Rows[0]["REMARKS"].ToString();					
				// Text that is not numeric makes Convert throw, and the catch reports it.
				if(!oDsTemp.Tables[0].Rows[0]["LARGE_ICON_FILE_ID"].ToString().Trim().Equals(String.Empty))
					iLValue=Convert.ToInt32(oDsTemp.Tables[0].Rows[0]["LARGE_ICON_FILE_ID"].ToString());
				if(!oDsTemp.Tables[0].Rows[0]["SMALL_ICON_FILE_ID"].ToString().Trim().Equals(String.Empty))
					iSValue=Convert.ToInt32(oDsTemp.Tables[0].Rows[0]["SMALL_ICON_FILE_ID"].ToString());

				iLIconfileID=iLValue;
				iSIconfileID=iSValue;

				txtLevelNumber.Enabled=false;
				txtLevelName.Enabled=true;
				txtRemarks.Enabled=true;

				FileManager.FileManager oDownload = new FileManager.FileManager(ref this.oTools);

				// A failed download sets the picture box Tag to "-1" while the label Tag still
				// holds the temp path. Process_FormOperation clears "-1", so a later save stores
				// that temp file as a new file. A successful download keeps the id, so a later
				// save overwrites the stored file with the same content.
				if(iLValue!=-1)
				{	
					oTools.Msg("Downloading logo files...");

					sFileName=System.IO.Path.GetTempFileName();

					if(oDownload.Copy(iLValue,sFileName,ref sErrDescription,0)!=1)
						pbLargeIcon.Tag="-1";
					else
						pbLargeIcon.Tag=iLValue.ToString();

					pbLargeIcon.ImageLocation=sFileName;
					lblLargeIcon.Tag=sFileName;
				}
				else
				{
					// No stored icon, so there is nothing to remove yet.
					btnRemovelarge.Enabled=false;
				}

				if(iSValue!=-1)
				{	
					oTools.Msg("Downloading logo files...");
					
					sFileName2=System.IO.Path.GetTempFileName();

					if(oDownload.Copy(iSValue,sFileName2,ref sErrDescription,0)!=1)
						pbSmallIcon.Tag="-1";
					else
						pbSmallIcon.Tag=iSValue.ToString();

					pbSmallIcon.ImageLocation=sFileName2;
					lblSmallIcon.Tag=sFileName2;
				}
				else
				{
					btnRemovesmall.Enabled=false;
				}

			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, ""
						, this.Name, "LevelManager");
				}catch{}
		
				MessageBox.Show(err.Message,oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			finally
			{
				oTools.Msg();
				System.Windows.Forms.Cursor.Current=Cursors.Default;
			}
		}

		/// <summary>
		/// Runs for every button. It requires admin access, writes the icon files first and the
		/// level row after them, then refreshes the cache and view and closes for OK.
		/// </summary>
		private void Process_FormOperation()
		{
			int iLargeFileId=0;
			int iSmallFileId=0;
			int iValue=-1;
			string sErrDescription=string.Empty;
			WSecurity.Tools oSecurity = new WSecurity.Tools(ref this.oTools);
			LevelTools oLevelTools = new LevelTools(ref oTools);	

			try
			{
				// Clears the failed-download marker so it is never used as a file id. An icon with
				// no id is either saved as a new file or sent to SQL as null.
				if(pbLargeIcon.Tag!=null && pbLargeIcon.Tag.ToString()=="-1") pbLargeIcon.Tag=null;
				if(pbSmallIcon.Tag!=null && pbSmallIcon.Tag.ToString()=="-1") pbSmallIcon.Tag=null;

				// Cancel returns before any access check or save.
				if(oFormOperation == Shared.Enumerators.Actions.Cancel)
				{
					Close();
					return;
				}
					
				iValue=oSecurity.GetAdminAccess(oTools.LoginName, ref sErrDescription);
				// Only -1 and 0 are rejected here; the AddNew and Edit branches below accept
				// nothing but exactly 1.
				if(iValue==-1 || iValue == 0)
				{
					throw new Exception("You are not permitted to update level details, Please contact your administrator");
				}

				FileManager.FileManager oSave = new FileManager.FileManager(ref this.oTools);					

				oTools.Msg("Saving your Icon Files...");
				System.Windows.Forms.Cursor.Current=Cursors.WaitCursor;

				// An icon counts as present only when its label Tag names a file that exists. With
				// a large icon chosen and the small one removed, the next check throws.
				bool bLargeIconFound=false;
				if(lblLargeIcon.Tag!=null && !lblLargeIcon.Tag.ToString().Trim().Equals(String.Empty) &&
					System.IO.File.Exists(lblLargeIcon.Tag.ToString().Trim()))
				{
					bLargeIconFound=true;
				}

				if(lblSmallIcon.Tag!=null && !lblSmallIcon.Tag.ToString().Trim().Equals(String.Empty) &&
					System.IO.File.Exists(lblSmallIcon.Tag.ToString().Trim()))
				{
					if(!bLargeIconFound)
					{
						throw new Exception("Specify both large and small icon");
					}
				}
				else
				{	//LargeIcon found and not small icon
					if(bLargeIconFound)
					{
						throw new Exception("Specify both large and small icon");
					}
				}

				if(lblLargeIcon.Tag!=null && !lblLargeIcon.Tag.ToString().Trim().Equals(String.Empty) &&
					System.IO.File.Exists(lblLargeIcon.Tag.ToString().Trim()))
				{
					// A positive stored id means the file's content is overwritten in place.
					// Otherwise Save creates a file and returns its id, which is put in the Tag
					// for the SQL call; a result below 1 aborts.
					if(pbLargeIcon.Tag!=null && pbLargeIcon.Tag.ToString()!="" && 
						Convert.ToInt32(pbLargeIcon.Tag)>0) 
					{
						if(oSave.Overwrite(Convert.ToInt32(pbLargeIcon.Tag),lblLargeIcon.Tag.ToString(),ref sErrDescription)
							< 1) throw new Exception(sErrDescription);
					}
					else
					{
						if(oSave.Save(ref iLargeFileId
							,lblLargeIcon.Tag.ToString()
							,ref sErrDescription,false,Shared.NucleusEnumerators.Document.DocumentType.Icon_Files)<1) 
							throw new Exception(sErrDescription);
				
						// Keeping the new id means a second Apply overwrites this file instead of
						// saving another copy. The icons are saved before the level call, so if
						// that call fails, the next attempt reuses these ids.
						pbLargeIcon.Tag=iLargeFileId.ToString();
                    }
				}

				if(lblSmallIcon.Tag!=null && !lblSmallIcon.Tag.ToString().Trim().Equals(String.Empty) &&
					System.IO.File.Exists(lblSmallIcon.Tag.ToString().Trim()))
				{
					if(pbSmallIcon.Tag!=null && pbSmallIcon.Tag.ToString()!="" && 
						Convert.ToInt32(pbSmallIcon.Tag)>0) 
					{
						if(oSave.Overwrite(Convert.ToInt32(pbSmallIcon.Tag),lblSmallIcon.Tag.ToString(),ref sErrDescription)
							< 1) throw new Exception(sErrDescription);					
					}
					else
					{
						if(oSave.Save(ref iSmallFileId
							,lblSmallIcon.Tag.ToString()
							,ref sErrDescription,false,Shared.NucleusEnumerators.Document.DocumentType.Icon_Files)<1) 
							throw new Exception(sErrDescription);
				
						pbSmallIcon.Tag=iSmallFileId.ToString();
                    }
				}

				// If the operation is neither AddNew nor Edit, no level call is made, but the
				// cache and view are still refreshed.
				if(oLevelOperation==Shared.Enumerators.Actions.AddNew)
				{
					iValue=oSecurity.GetAdminAccess(oTools.LoginName, ref sErrDescription);
					if(iValue!=1) throw new Exception(oTools.GetMessage("You need to have Administrative privilages. Please contact your Administrator."
						,705001
						,true));

					oTools.Msg("Create new level...");					
					CreateNewLevel();

				}
				else if(oLevelOperation==Shared.Enumerators.Actions.Edit)
				{
					iValue=oSecurity.GetAdminAccess(oTools.LoginName, ref sErrDescription);
					if(iValue!=1) throw new Exception(oTools.GetMessage("You need to have Administrative privilages. Please contact your Administrator."
						,705001
						,true));

					oTools.Msg("Update level details...");
					UpdateLevel();		

				}

				// Runs only after the icons and level were saved without an exception.
				oLevelTools.MakeCacheDirty();
				Shared.UIOperations.ExplorerViewOperations(Shared.UIOperations.ExpViewOprTypes.RefreshView);

				System.Windows.Forms.Cursor.Current=Cursors.Default;
				// Apply leaves the dialog open. The operation then becomes Edit, so after an Apply
				// that created the level, a second Apply calls UpdateLevel.
				if(oFormOperation == Shared.Enumerators.Actions.OK)			
					Close();

				//Reset operation...
				oLevelOperation=Shared.Enumerators.Actions.Edit;

			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, ""
						, this.Name, "LevelManager");
				}catch{}
		
				MessageBox.Show(err.Message, oTools.ApplicationName,MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			finally
			{
				oTools.Msg();
				System.Windows.Forms.Cursor.Current=Cursors.Default;
			}
		}
		
		/// <summary>
		/// Calls CREATE_NEW_LEVEL with object, level, name, remarks and the two icon ids taken from
		/// the picture box Tags.
		/// </summary>
		private void CreateNewLevel()
		{		
			string sLargeFileId=string.Empty;
			string sSmallFileId=string.Empty;
			string sErrDescription=string.Empty;
			string[] sSql=new string[1];	
			string[] sParam = new string[1];
			
			// The name is tested after CompileSQL, so whatever that returns as empty is rejected.
			if(oTools.CompileSQL(txtLevelName.Text)==string.Empty)
				throw new Exception("Specify level name.");				

			// An empty or missing Tag becomes the SQL literal null, without quotes.
			sLargeFileId = (pbLargeIcon.Tag==null || pbLargeIcon.Tag.ToString().Trim()==String.Empty)
				?"null":pbLargeIcon.Tag.ToString().Trim();
			sSmallFileId = (pbSmallIcon.Tag==null || pbSmallIcon.Tag.ToString().Trim()==String.Empty)
				?"null":pbSmallIcon.Tag.ToString().Trim();

			// With object 5, level 2 and ids 10 and 11, the command ends in ",10,11"; with no
			// icons, it ends in ",null,null".
			sSql[0]="CREATE_NEW_LEVEL "+ObjectValue.ToString()+","+LevelNumber.ToString()
				+",N'" + oTools.CompileSQL(txtLevelName.Text) + "',N'" + oTools.CompileSQL(txtRemarks.Text) + "'," + sLargeFileId + "," + sSmallFileId;
				
			// ExecuteSQL signals success with 1; anything else throws, and Process_FormOperation
			// reports it.
			if(oTools.ExecuteSQL(oTools.Native, sSql, ref sParam, ref sErrDescription)!=1)
				throw new Exception(sErrDescription);
		}

		/// <summary>
		/// Same command shape as CreateNewLevel through UPDATE_LEVEL. It then syncs the caller row
		/// and deletes the stored icon files of icons that were removed.
		/// </summary>
		private void UpdateLevel()
		{		
			string sLargeFileId=string.Empty;
			string sSmallFileId=string.Empty;
			string sErrDescription=string.Empty;
			string[] sSql=new string[1];	
			string[] sParam = new string[1];
			string sErr=string.Empty;
			FileManager.FileManager oDelete = new FileManager.FileManager(ref this.oTools);
			
			if(oTools.CompileSQL(txtLevelName.Text)==string.Empty)
				throw new Exception("Specify level name.");				
						
			sLargeFileId = (pbLargeIcon.Tag==null || pbLargeIcon.Tag.ToString().Trim()==String.Empty)
				?"null":pbLargeIcon.Tag.ToString().Trim();
			sSmallFileId = (pbSmallIcon.Tag==null || pbSmallIcon.Tag.ToString().Trim()==String.Empty)
				?"null":pbSmallIcon.Tag.ToString().Trim();

			sSql[0]="UPDATE_LEVEL "+ObjectValue.ToString()+","+LevelNumber.ToString()
				+",N'" + oTools.CompileSQL(txtLevelName.Text) + "',N'" + oTools.CompileSQL(txtRemarks.Text) + "'," + sLargeFileId + "," + sSmallFileId;
			
			if(oTools.ExecuteSQL(oTools.Native, sSql, ref sParam, ref sErrDescription)!=1)
				throw new Exception(sErrDescription);

			// AcceptChanges leaves the caller's row with no pending change after the new values
			// are written; errors here are ignored because the database is already updated.
			if(oDrNew!=null)
			{
				try
				{					
					oDrNew["LEVEL_NAME"]=txtLevelName.Text;
					oDrNew["REMARKS"]=txtRemarks.Text;
					oDrNew.AcceptChanges();
				}
				catch{}			
			}

			//deleting the file as well
			if(sLargeFileId=="null")
			{
				if(iLIconfileID>0)
				{
					oDelete.Delete(iLIconfileID,ref sErr);
				}
			}

			if(sSmallFileId=="null")
			{
				if(iSIconfileID>0)
				{
					oDelete.Delete(iSIconfileID,ref sErr);
				}
			}
		}

		#endregion

		#region EventHandlers...
		/// <summary>
		/// Records the chosen path in the label Tag and shows it, leaving the picture box Tag
		/// alone. An existing stored id is therefore kept, and the next save overwrites that file
		/// with the new one.
		/// </summary>
		private void BrowseLogo(System.Windows.Forms.PictureBox oPictureBox, System.Windows.Forms.Label oLabel)
		{
			try
			{
				OpenFileDialog dlgOpen=new OpenFileDialog();				
				
				dlgOpen.RestoreDirectory=true;
				dlgOpen.CheckFileExists=true;
				dlgOpen.CheckPathExists=true;
				dlgOpen.Multiselect=false;

                // Cancelling the file dialog leaves the icon as it was.
                if (dlgOpen.ShowDialog() != DialogResult.OK)
                    return;
				
				String sFile=dlgOpen.FileName;				
				dlgOpen.Dispose();
				
				oPictureBox.ImageLocation=sFile;
				oLabel.Tag=sFile;
                // The Remove button is chosen by the label's displayed text. If the label text
                // differs from these exact strings, neither button is enabled.
                if (oLabel.Text == "Large Icon:")
                    btnRemovelarge.Enabled = true;
                if (oLabel.Text == "Small Icon:")
                    btnRemovesmall.Enabled = true;
            }
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, ""
						, this.Name, "LevelManager");
				}catch{}
		
				MessageBox.Show(err.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// Edit loads the stored details; AddNew only shows the next number. The Remove buttons
		/// start disabled because there is no icon yet.
		/// </summary>
		private void frmLevelDetails_Load(object sender, System.EventArgs e)
		{
            try
            {
                if (this.oLevelOperation == Shared.Enumerators.Actions.Edit)
                {
                    DisplayDetails();
                }
                else if (oLevelOperation == Shared.Enumerators.Actions.AddNew)
                {
                    txtLevelNumber.Text = (LevelNumber + 1).ToString();
                    btnRemovelarge.Enabled = false;
                    btnRemovesmall.Enabled = false;
                }

                Shared.CWEIManager oCWEIManager = null;
                object oReferer = null;

                oCWEIManager = new Shared.CWEIManager(ref oTools);
                oReferer = this;
                string sErrDescription = string.Empty;

                // The result of Initialise is ignored, and any exception is logged without a
                // message box.
                if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oReferer, ref sErrDescription) != 1)
                {
                }
            }
            catch(Exception err)
            {
                try
                {
                    oTools.ErrorLog(err.ToString(), err.Message, ""
                        ,this.Name, "Levelmanager");
                }catch{}
            }
        }

		/// <summary>
		/// Sets both fields to OK before processing, so the dialog closes only if the save
		/// succeeds.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				oFormOperation = Shared.Enumerators.Actions.OK;
				oFormAction = Shared.Enumerators.Actions.OK;
				Process_FormOperation();
			}
			catch(Exception err)
			{
				try
				{
					oTools.ErrorLog(err.ToString(), err.Message, ""
						, this.Name, "LevelManager");
				}catch{}
			}
		}

		private void btnLargeIcon_Click(object sender, System.EventArgs e)
		{
			BrowseLogo(this.pbLargeIcon, lblLargeIcon);
		}

		private void btnSmallIcon_Click(object sender, System.EventArgs e)
		{
			BrowseLogo(this.pbSmallIcon, lblSmallIcon);						
		}

		/// <summary>
		/// Saves and keeps the dialog open.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			oFormOperation = Shared.Enumerators.Actions.Apply;
			oFormAction = Shared.Enumerators.Actions.Apply;
			Process_FormOperation();
		}

		/// <summary>
		/// Goes through Process_FormOperation, which closes the form before any check or save.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			oFormOperation = Shared.Enumerators.Actions.Cancel;
			oFormAction = Shared.Enumerators.Actions.Cancel;
			Process_FormOperation();
		}

        /// <summary>
        /// Clearing the path and id makes the next save send null for this icon, and UpdateLevel
        /// then deletes the level's original stored file. The temp file shown before stays on disk.
        /// </summary>
        private void btnRemovelarge_Click(object sender, EventArgs e)
        {
            lblLargeIcon.Tag = null;
            pbLargeIcon.ImageLocation = String.Empty;
            pbLargeIcon.Tag = null;
            btnRemovelarge.Enabled = false;                  
        }

        private void btnRemovesmall_Click(object sender, EventArgs e)
        {
            lblSmallIcon.Tag = null;
            pbSmallIcon.ImageLocation = String.Empty;
            pbSmallIcon.Tag = null;
            btnRemovesmall.Enabled = false;            
        }
        #endregion

        /// <summary>
        /// Releases the designer components and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLevelDetails));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRemovesmall = new System.Windows.Forms.Button();
            this.btnSmallIcon = new System.Windows.Forms.Button();
            this.lblSmallIcon = new System.Windows.Forms.Label();
            this.lblLargeIcon = new System.Windows.Forms.Label();
            this.pbLargeIcon = new System.Windows.Forms.PictureBox();
            this.pbSmallIcon = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnRemovelarge = new System.Windows.Forms.Button();
            this.btnLargeIcon = new System.Windows.Forms.Button();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtLevelName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLevelNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLargeIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSmallIcon)).BeginInit();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.txtRemarks);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtLevelName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtLevelNumber);
            this.groupBox1.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblSmallIcon, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblLargeIcon, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.pbLargeIcon, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.pbSmallIcon, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnRemovesmall);
            this.panel2.Controls.Add(this.btnSmallIcon);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnRemovesmall
            // 
            resources.ApplyResources(this.btnRemovesmall, "btnRemovesmall");
            this.btnRemovesmall.Name = "btnRemovesmall";
            this.btnRemovesmall.UseVisualStyleBackColor = true;
            this.btnRemovesmall.Click += new System.EventHandler(this.btnRemovesmall_Click);
            // 
            // btnSmallIcon
            // 
            resources.ApplyResources(this.btnSmallIcon, "btnSmallIcon");
            this.btnSmallIcon.Name = "btnSmallIcon";
            this.btnSmallIcon.UseVisualStyleBackColor = true;
            this.btnSmallIcon.Click += new System.EventHandler(this.btnSmallIcon_Click);
            // 
            // lblSmallIcon
            // 
            resources.ApplyResources(this.lblSmallIcon, "lblSmallIcon");
            this.lblSmallIcon.Name = "lblSmallIcon";
            // 
            // lblLargeIcon
            // 
            resources.ApplyResources(this.lblLargeIcon, "lblLargeIcon");
            this.lblLargeIcon.Name = "lblLargeIcon";
            // 
            // pbLargeIcon
            // 
            resources.ApplyResources(this.pbLargeIcon, "pbLargeIcon");
            this.pbLargeIcon.Name = "pbLargeIcon";
            this.pbLargeIcon.TabStop = false;
            // 
            // pbSmallIcon
            // 
            resources.ApplyResources(this.pbSmallIcon, "pbSmallIcon");
            this.pbSmallIcon.Name = "pbSmallIcon";
            this.pbSmallIcon.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnRemovelarge);
            this.panel4.Controls.Add(this.btnLargeIcon);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnRemovelarge
            // 
            resources.ApplyResources(this.btnRemovelarge, "btnRemovelarge");
            this.btnRemovelarge.Name = "btnRemovelarge";
            this.btnRemovelarge.UseVisualStyleBackColor = true;
            this.btnRemovelarge.Click += new System.EventHandler(this.btnRemovelarge_Click);
            // 
            // btnLargeIcon
            // 
            resources.ApplyResources(this.btnLargeIcon, "btnLargeIcon");
            this.btnLargeIcon.Name = "btnLargeIcon";
            this.btnLargeIcon.UseVisualStyleBackColor = true;
            this.btnLargeIcon.Click += new System.EventHandler(this.btnLargeIcon_Click);
            // 
            // txtRemarks
            // 
            resources.ApplyResources(this.txtRemarks, "txtRemarks");
            this.txtRemarks.Name = "txtRemarks";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtLevelName
            // 
            resources.ApplyResources(this.txtLevelName, "txtLevelName");
            this.txtLevelName.Name = "txtLevelName";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtLevelNumber
            // 
            resources.ApplyResources(this.txtLevelNumber, "txtLevelNumber");
            this.txtLevelNumber.Name = "txtLevelNumber";
            this.txtLevelNumber.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnApply, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOk, 2, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // frmLevelDetails
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLevelDetails";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmLevelDetails_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLargeIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSmallIcon)).EndInit();
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
