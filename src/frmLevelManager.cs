/*
 * Shows the levels defined for one module in a tree list, loaded through a SELECT_LEVEL data call
 * made via Shared.Tools. It lets the user add, edit and delete levels and open their value lists,
 * each in a modal dialog. The constructor used sets iObj and iLevelNumber, and Load then either
 * opens the properties dialog for a given level straight away or loads the list. Adding and
 * deleting reload the list afterwards, and the dataset in oDsLevels is handed to the child
 * dialogs. Errors are written through oTools.ErrorLog and are mostly shown in a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Shared;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Resources;
using WSecurity;
using WMsg;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using WForms = System.Windows.Forms;

namespace LevelManager
{
	public class frmLevelManager : WForms.Form
	{
		#region Data Members

		private Shared.Tools oTools;
		/// <summary>
		/// Replaced by a new DataSet on every load, so a child dialog keeps the set that was
		/// current when it was opened.
		/// </summary>
		private DataSet oDsLevels = new DataSet();
		private int iObj;
		/// <summary>
		/// -3 means no level was given; Load and LevelProperties branch on it, and only the third
		/// constructor sets another value.
		/// </summary>
		private int iLevelNumber = -3;
		/// <summary>
		/// Set by LevelProperties when its dialog closes without saving, so that Load can close
		/// this form.
		/// </summary>
		private bool bCanCloseForm = false;
		private System.ComponentModel.IContainer components = null;

		#endregion 

		#region Constructor

		public frmLevelManager(ref Shared.Tools roTools)
		{
			oTools = roTools;

			InitializeComponent();
		}


		public frmLevelManager(ref Shared.Tools roTools, ref int Obj)
		{
			oTools = roTools;
			iObj = Obj;
			InitializeComponent();
		}

		/// <summary>
		/// Opens straight into the properties dialog for iLevelNum; Load closes the form again if
		/// that dialog isn't saved.
		/// </summary>
		public frmLevelManager(ref Shared.Tools roTools, ref int Obj, ref int iLevelNum)
		{
			oTools = roTools;
			iObj = Obj;
			iLevelNumber = iLevelNum;
			InitializeComponent();
		}

		#endregion 

		#region Form Events

		private void frmLevelManager_Load(object sender, System.EventArgs e)
		{
			try
			{
				int iValue;
				string sErrorMsg = string.Empty;
				WSecurity.Tools oTool = new WSecurity.Tools(ref oTools);
				// A result of -1 or 0 disables Add and Remove; Properties and Level Values stay
				// enabled.
				iValue = oTool.GetAdminAccess(oTools.LoginName, ref sErrorMsg);
				if (iValue == -1 || iValue == 0)
				{

					tsmAddLevels.Enabled = false;
					tsmRemove.Enabled = false;
				}
				if (iLevelNumber != -3)
				{
					this.LevelProperties(ref iLevelNumber);
					if (bCanCloseForm)
					{
						this.Close();
						bCanCloseForm = false;
						return;
					}
				}
				else
				{


					// Tag keeps the numeric object id, which ListOfValues, LoadLevels and AddLevel
					// read back.
					txtModuleName.Tag = iObj;
					// Object 5 gets a fixed caption here; other values show the enum member name.
					if (iObj == 5)
					{
						txtModuleName.Text = "Enquiry/Project";
					}
					else
					{
						txtModuleName.Text = ((Shared.Enumerators.Objects)iObj).ToString();
					}
					this.LoadFirst();

				}
				Shared.CWEIManager oCWEIManager = null;
				object oReferer = null;
				oCWEIManager = new Shared.CWEIManager(ref oTools);
				oReferer = this;

				string sErrMsg = string.Empty;

				if (oCWEIManager.Initialise(System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.Name, this.Name, ref oReferer, ref sErrMsg) == (int)Shared.Enumerators.ReturnValue.OK)
				{
				}
			}
			catch (Exception ex)
			{
				// Logging failures are swallowed so the handler can't throw; unlike the other
				// methods, Load shows no message box.
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
				}
				catch
				{
				}
			}
		}

		private void tsmLevelValues_Click(object sender, System.EventArgs e)
		{
			this.ListOfValues();
		}

		private void tsmAddLevels_Click(object sender, System.EventArgs e)
		{
			this.AddLevel();
		}

		private void tsmProperties_Click(object sender, System.EventArgs e)
		{
			this.LevelProperties(ref iLevelNumber);
		}

		private void tsmRemove_Click(object sender, System.EventArgs e)
		{
			this.DeleteLevel();
		}

		private void tsmClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmLevelManager_FormClosing(object sender, WForms.FormClosingEventArgs e)
		{
			// Hands the form and its caption to the shared close routine on every close, including
			// the Close called from Load.
			Shared.UIOperations.Close(this.Text, this);
		}

		#endregion 

		#region Functions

		private void ListOfValues()
		{
			try
			{

				// These checks throw so the catch below logs the text and shows it to the user.
				if (xtlLevelManager.Nodes.Count == 0)
				{
					throw new Exception("No level defined.");
				}
				if (xtlLevelManager.Selection.Count == 0)
				{
					throw new Exception("Select any level.");
				}
				frmListOfValues oLevelValues = new frmListOfValues(ref oTools);
				oLevelValues.LevelNumber = Convert.ToInt32(xtlLevelManager.Selection[0]["LEVEL_NUMBER"]);
				oLevelValues.Object = (Shared.Enumerators.Objects)txtModuleName.Tag;
				// The child form gets the same dataset that the tree is bound to.
				oLevelValues.ModuleLevels = oDsLevels;
				oLevelValues.ShowDialog();

			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
				}
				catch
				{
				}
				WForms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}


		private void LoadLevels()
		{
			string sErrorMsg = "";
			String[] sProc = new String[1];

			try
			{
				oDsLevels = new DataSet();
				// For Tag 3 this builds "*, SELECT_LEVEL 3,null"; only the first returned table is
				// used.
				sProc[0] = "*, SELECT_LEVEL " + txtModuleName.Tag.ToString() + ",null";

				if (oTools.GetData(oTools.Native, sProc, ref oDsLevels, ref sErrorMsg) != ((int)Enumerators.ReturnValue.OK))
					throw new Exception(sErrorMsg);

				// When no table comes back, the count box and the tree keep their previous
				// contents.
				if (oDsLevels == null || oDsLevels.Tables.Count == 0)
					return;

				// This row count is parsed by AddLevel as the new level's number, so 4 rows give
				// level 4.
				txtLevelCount.Text = oDsLevels.Tables[0].Rows.Count.ToString();
				xtlLevelManager.RootValue = null;
				xtlLevelManager.DataSource = oDsLevels.Tables[0].DefaultView;

			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
				}
				catch
				{
				}
				WForms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Same query as LoadLevels but keyed on iObj instead of the Tag, and it shows errors
		/// without logging them.
		/// </summary>
		private void LoadFirst()
		{
			string sErrorMsg = "";
			String[] sProc = new String[1];
			try
			{
				oDsLevels = new DataSet();
				sProc[0] = "*, SELECT_LEVEL " + iObj.ToString() + ",null";


				if (oTools.GetData(oTools.Native, sProc, ref oDsLevels, ref sErrorMsg) != ((int)Enumerators.ReturnValue.OK))
					throw new Exception(sErrorMsg);
				if (oDsLevels == null || oDsLevels.Tables.Count == 0)
					return;

				txtLevelCount.Text = oDsLevels.Tables[0].Rows.Count.ToString();
				xtlLevelManager.RootValue = null;
				xtlLevelManager.DataSource = oDsLevels.Tables[0].DefaultView;

			}
			catch (Exception ex)
			{
				WForms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void AddLevel()
		{
			try
			{
				frmLevelDetails oLevelDetails = new frmLevelDetails(ref oTools);
				oLevelDetails.LevelsDataSet = oDsLevels;
				oLevelDetails.oLevelOperation = Shared.Enumerators.Actions.Add;
				// If the count box doesn't hold an integer, Convert throws and the error is shown
				// instead of opening the dialog.
				oLevelDetails.LevelNumber = Convert.ToInt32(txtLevelCount.Text);
				oLevelDetails.ObjectValue = Convert.ToInt32(txtModuleName.Tag);
				oLevelDetails.ShowDialog();
				// The list is reloaded however the dialog was closed.
				this.LoadLevels();
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
				}
				catch
				{
				}
				WForms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// With a real level number this edits that level and reacts to the dialog's result; with
		/// -3 it edits the selected row, located through the dataset.
		/// </summary>
		private void LevelProperties(ref int iLevel)
		{
			try
			{
				if (iLevel != -3)
				{
					frmLevelDetails oLevelDetails = new frmLevelDetails(ref oTools);
					oLevelDetails.oLevelOperation = Shared.Enumerators.Actions.Update;
					int iFocusLevel = 0;

					// When the first selection entry is null, the level passed in and iObj are
					// used in place of the selected row's values.
					if (xtlLevelManager.Selection[0] == null)
					{
						oLevelDetails.LevelNumber = iLevel;
						oLevelDetails.ObjectValue = iObj;
						iFocusLevel = iLevel;
					}
					else
					{
						oLevelDetails.LevelNumber = Convert.ToInt32(xtlLevelManager.Selection[0]["LEVEL_NUMBER"]);
						oLevelDetails.ObjectValue = Convert.ToInt32(xtlLevelManager.Selection[0]["OBJECT"]);
						iFocusLevel = Convert.ToInt32(xtlLevelManager.Selection[0]["LEVEL_NUMBER"]);
					}

					txtModuleName.Tag = iObj;
					if (iObj == 5)
					{
						txtModuleName.Text = "Enquiry/Enquiry";
					}
					else
					{
						txtModuleName.Text = ((Shared.Enumerators.Objects)iObj).ToString();
					}
					oLevelDetails.ShowDialog();
					// Only a save reloads the list and refocuses the edited level by LEVEL_NUMBER;
					// any other outcome sets bCanCloseForm for Load.
					if (oLevelDetails.FormOperation == Enumerators.Actions.SaveAdd || oLevelDetails.FormOperation == Enumerators.Actions.SaveClose)
					{
						this.LoadLevels();

						TreeListNode oNode = xtlLevelManager.FindNodeByFieldValue("LEVEL_NUMBER", iFocusLevel);
						xtlLevelManager.FocusedNode = oNode;
					}
					else bCanCloseForm = true;
				}
				else
				{
					if (xtlLevelManager.Selection[0] == null)
						throw new Exception("Select a level.");

					// Setting LEVEL_FIELD_NAME as primary key needs unique, non-null values in
					// that column, or DataTable throws; Rows.Find returns null when no row
					// matches.
					DataColumn[] oCol = new DataColumn[1];
					oCol[0] = oDsLevels.Tables[0].Columns["LEVEL_FIELD_NAME"];
					oDsLevels.Tables[0].PrimaryKey = oCol;
					object oValue = new object();
					oValue = xtlLevelManager.Selection[0]["LEVEL_FIELD_NAME"];
					DataRow drFound = oDsLevels.Tables[0].Rows.Find(oValue);

					frmLevelDetails oLevelDetails = new frmLevelDetails(ref oTools, ref drFound);
					oLevelDetails.oLevelOperation = Shared.Enumerators.Actions.Update;
					oLevelDetails.LevelNumber = Convert.ToInt32(xtlLevelManager.Selection[0]["LEVEL_NUMBER"]);
					oLevelDetails.ObjectValue = Convert.ToInt32(xtlLevelManager.Selection[0]["OBJECT"]);
					// This branch doesn't reload the list after the dialog.
					oLevelDetails.ShowDialog();
				}
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
				}
				catch
				{
				}
				WForms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

			}
		}

		private void DeleteLevel()
		{

			int iLevel = -1;
			string sErrorMsg = string.Empty;
			string[] sProc = new string[1];
			string[] sFields = new string[1];
			try
			{
				if (xtlLevelManager.Selection[0] == null)
					throw new Exception("Select a level.");

				iLevel = Convert.ToInt32(xtlLevelManager.Selection[0]["LEVEL_NUMBER"].ToString());
				// Answering No leaves the data untouched.
				if (WForms.MessageBox.Show(WMsg.MsgManager.GetMessage("M_218"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
				{
					return;
				}
				// For OBJECT 3 and level 2 this builds "DELETE_LEVEL 3,2".
				sProc[0] = "DELETE_LEVEL " + xtlLevelManager.Selection[0]["OBJECT"].ToString() + "," + iLevel;


				// A non-OK result turns the returned message into an exception, so the list is
				// only reloaded after a successful delete.
				if (oTools.ExecuteSQL(oTools.Native, sProc, ref sFields, ref sErrorMsg) != ((int)Shared.Enumerators.ReturnValue.OK))
					throw new Exception(sErrorMsg);
				this.LoadLevels();
			}
			catch (Exception ex)
			{
				try
				{
					oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "LevelManager");
				}
				catch
				{
				}
				WForms.MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		#endregion

		private void tsbHelp_Click(object sender, EventArgs e)
		{
			oTools.ShowHelp_Event();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer container before the base form.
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
		/// The tree columns' FieldName values must match the column names returned by SELECT_LEVEL,
		/// because the code reads LEVEL_NUMBER, OBJECT and LEVEL_FIELD_NAME from the selected node.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLevelManager));
			this.panel5 = new System.Windows.Forms.Panel();
			this.xtlLevelManager = new DevExpress.XtraTreeList.TreeList();
			this.tlcLevelFieldName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcObject = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcDispLevelNum = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcLevelNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcLevelName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.tlcRemarks = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tsmAddLevels = new System.Windows.Forms.ToolStripButton();
			this.navBarItem4 = new DevExpress.XtraNavBar.NavBarItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtLevelCount = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtModuleName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.wBSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.imlLargeImages = new System.Windows.Forms.ImageList();
			this.imlSamllImages = new System.Windows.Forms.ImageList();
			this.tsmClose = new System.Windows.Forms.ToolStripButton();
			this.documentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsmProperties = new System.Windows.Forms.ToolStripButton();
			this.tsmRemove = new System.Windows.Forms.ToolStripButton();
			this.tsmLevelValues = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
			this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsbHelp = new System.Windows.Forms.ToolStripButton();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtlLevelManager)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.xtlLevelManager);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// xtlLevelManager
			// 
			this.xtlLevelManager.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.tlcLevelFieldName,
			this.tlcObject,
			this.tlcDispLevelNum,
			this.tlcLevelNumber,
			this.tlcLevelName,
			this.tlcRemarks});
			resources.ApplyResources(this.xtlLevelManager, "xtlLevelManager");
			this.xtlLevelManager.Name = "xtlLevelManager";
			this.xtlLevelManager.OptionsBehavior.Editable = false;
			this.xtlLevelManager.OptionsMenu.EnableColumnMenu = false;
			this.xtlLevelManager.OptionsMenu.EnableFooterMenu = false;
			this.xtlLevelManager.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.xtlLevelManager.OptionsView.ShowRoot = false;
			// 
			// tlcLevelFieldName
			// 
			resources.ApplyResources(this.tlcLevelFieldName, "tlcLevelFieldName");
			this.tlcLevelFieldName.FieldName = "LEVEL_FIELD_NAME";
			this.tlcLevelFieldName.Name = "tlcLevelFieldName";
			// 
			// tlcObject
			// 
			resources.ApplyResources(this.tlcObject, "tlcObject");
			this.tlcObject.FieldName = "OBJECT";
			this.tlcObject.Name = "tlcObject";
			// 
			// tlcDispLevelNum
			// 
			resources.ApplyResources(this.tlcDispLevelNum, "tlcDispLevelNum");
			this.tlcDispLevelNum.FieldName = "DISP_LEVEL_NUM";
			this.tlcDispLevelNum.Name = "tlcDispLevelNum";
			this.tlcDispLevelNum.OptionsColumn.AllowMove = false;
			// 
			// tlcLevelNumber
			// 
			resources.ApplyResources(this.tlcLevelNumber, "tlcLevelNumber");
			this.tlcLevelNumber.FieldName = "LEVEL_NUMBER";
			this.tlcLevelNumber.Name = "tlcLevelNumber";
			// 
			// tlcLevelName
			// 
			resources.ApplyResources(this.tlcLevelName, "tlcLevelName");
			this.tlcLevelName.FieldName = "LEVEL_NAME";
			this.tlcLevelName.Name = "tlcLevelName";
			this.tlcLevelName.OptionsColumn.AllowMove = false;
			// 
			// tlcRemarks
			// 
			resources.ApplyResources(this.tlcRemarks, "tlcRemarks");
			this.tlcRemarks.FieldName = "REMARKS";
			this.tlcRemarks.Name = "tlcRemarks";
			this.tlcRemarks.OptionsColumn.AllowMove = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.panel5);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// tsmAddLevels
			// 
			resources.ApplyResources(this.tsmAddLevels, "tsmAddLevels");
			this.tsmAddLevels.Name = "tsmAddLevels";
			this.tsmAddLevels.Click += new System.EventHandler(this.tsmAddLevels_Click);
			// 
			// navBarItem4
			// 
			resources.ApplyResources(this.navBarItem4, "navBarItem4");
			this.navBarItem4.Name = "navBarItem4";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtLevelCount);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtModuleName);
			this.groupBox1.Controls.Add(this.label1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// txtLevelCount
			// 
			resources.ApplyResources(this.txtLevelCount, "txtLevelCount");
			this.txtLevelCount.Name = "txtLevelCount";
			this.txtLevelCount.ReadOnly = true;
			this.txtLevelCount.TabStop = false;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// txtModuleName
			// 
			resources.ApplyResources(this.txtModuleName, "txtModuleName");
			this.txtModuleName.Name = "txtModuleName";
			this.txtModuleName.ReadOnly = true;
			this.txtModuleName.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// wBSToolStripMenuItem
			// 
			this.wBSToolStripMenuItem.Name = "wBSToolStripMenuItem";
			resources.ApplyResources(this.wBSToolStripMenuItem, "wBSToolStripMenuItem");
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			this.splitContainer2.Panel1Collapsed = true;
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.panel2);
			this.splitContainer2.Panel2.Controls.Add(this.panel1);
			this.splitContainer2.TabStop = false;
			// 
			// imlLargeImages
			// 
			this.imlLargeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlLargeImages.ImageStream")));
			this.imlLargeImages.TransparentColor = System.Drawing.Color.Transparent;
			this.imlLargeImages.Images.SetKeyName(0, "WBS.ico");
			this.imlLargeImages.Images.SetKeyName(1, "Documents.ico");
			this.imlLargeImages.Images.SetKeyName(2, "Part Master.ico");
			this.imlLargeImages.Images.SetKeyName(3, "Projects.ico");
			this.imlLargeImages.Images.SetKeyName(4, "New part Icon.ico");
			// 
			// imlSamllImages
			// 
			this.imlSamllImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlSamllImages.ImageStream")));
			this.imlSamllImages.TransparentColor = System.Drawing.Color.Transparent;
			this.imlSamllImages.Images.SetKeyName(0, "WBS.ico");
			this.imlSamllImages.Images.SetKeyName(1, "Documents.ico");
			this.imlSamllImages.Images.SetKeyName(2, "Part Master.ico");
			this.imlSamllImages.Images.SetKeyName(3, "Projects.ico");
			this.imlSamllImages.Images.SetKeyName(4, "");
			this.imlSamllImages.Images.SetKeyName(5, "");
			this.imlSamllImages.Images.SetKeyName(6, "");
			this.imlSamllImages.Images.SetKeyName(7, "");
			this.imlSamllImages.Images.SetKeyName(8, "");
			this.imlSamllImages.Images.SetKeyName(9, "");
			this.imlSamllImages.Images.SetKeyName(10, "");
			this.imlSamllImages.Images.SetKeyName(11, "");
			this.imlSamllImages.Images.SetKeyName(12, "");
			this.imlSamllImages.Images.SetKeyName(13, "");
			// 
			// tsmClose
			// 
			resources.ApplyResources(this.tsmClose, "tsmClose");
			this.tsmClose.Name = "tsmClose";
			this.tsmClose.Click += new System.EventHandler(this.tsmClose_Click);
			// 
			// documentToolStripMenuItem
			// 
			this.documentToolStripMenuItem.Name = "documentToolStripMenuItem";
			resources.ApplyResources(this.documentToolStripMenuItem, "documentToolStripMenuItem");
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsmAddLevels,
			this.tsmProperties,
			this.tsmRemove,
			this.tsmLevelValues,
			this.toolStripSplitButton1,
			this.tsmClose,
			this.tsbHelp});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.TabStop = true;
			// 
			// tsmProperties
			// 
			resources.ApplyResources(this.tsmProperties, "tsmProperties");
			this.tsmProperties.Name = "tsmProperties";
			this.tsmProperties.Click += new System.EventHandler(this.tsmProperties_Click);
			// 
			// tsmRemove
			// 
			resources.ApplyResources(this.tsmRemove, "tsmRemove");
			this.tsmRemove.Name = "tsmRemove";
			this.tsmRemove.Click += new System.EventHandler(this.tsmRemove_Click);
			// 
			// tsmLevelValues
			// 
			resources.ApplyResources(this.tsmLevelValues, "tsmLevelValues");
			this.tsmLevelValues.Name = "tsmLevelValues";
			this.tsmLevelValues.Click += new System.EventHandler(this.tsmLevelValues_Click);
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.projectToolStripMenuItem,
			this.documentToolStripMenuItem,
			this.wBSToolStripMenuItem});
			resources.ApplyResources(this.toolStripSplitButton1, "toolStripSplitButton1");
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			// 
			// projectToolStripMenuItem
			// 
			this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
			resources.ApplyResources(this.projectToolStripMenuItem, "projectToolStripMenuItem");
			// 
			// tsbHelp
			// 
			resources.ApplyResources(this.tsbHelp, "tsbHelp");
			this.tsbHelp.Name = "tsbHelp";
			this.tsbHelp.Click += new System.EventHandler(this.tsbHelp_Click);
			// 
			// frmLevelManager
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer2);
			this.Controls.Add(this.toolStrip1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLevelManager";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLevelManager_FormClosing);
			this.Load += new System.EventHandler(this.frmLevelManager_Load);
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtlLevelManager)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ToolStripButton tsmAddLevels;
		private DevExpress.XtraNavBar.NavBarItem navBarItem4;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtModuleName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolStripMenuItem wBSToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.ImageList imlLargeImages;
		private System.Windows.Forms.ImageList imlSamllImages;
		private System.Windows.Forms.ToolStripButton tsmClose;
		private System.Windows.Forms.ToolStripMenuItem documentToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsmLevelValues;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
		private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
		private DevExpress.XtraTreeList.TreeList xtlLevelManager;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelFieldName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcObject;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelNumber;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcLevelName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcRemarks;
		/// <summary>
		/// Read-only; holds the loaded row count, which AddLevel reuses as the next level number.
		/// </summary>
		private TextBox txtLevelCount;
		private ToolStripButton tsmRemove;
		private ToolStripButton tsmProperties;
		private DevExpress.XtraTreeList.Columns.TreeListColumn tlcDispLevelNum;
		private System.Windows.Forms.ToolStripButton tsbHelp;
	}
}
