/*
 * Carries out the actions of the list-of-values tree xtlLevelLovs: editing a value, cut, copy and
 * paste, showing level names, export, template and import. Most actions read the first selected
 * node, check rights through CheckRights and reload the tree with DisplayDetails when they finish.
 * The cut and copy handlers set isCut before calling CopyNode, which keeps the subtree in oDsCut
 * or oDsCopy. PasteNodeNew reads the same flag to pick the kept set and to decide whether to move
 * or recreate. Paste and import set iGenealogyType while they run and reset it to -1 in their
 * finally blocks.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Shared;
using WSecurity;

namespace LevelManager
{
	public partial class frmListOfValues
	{
		/// <summary>
		/// True when the user may manage the selected value's genealogy.
		/// </summary>
		private bool CheckManageSecurity()
		{
			string sErrMsg = string.Empty;
			// With nothing selected the check fails, so CheckRights throws for any user without
			// admin access.
			if (xtlLevelLovs.Selection.Count < 1)
				return false;
			// The security object is created on first use and reused on later checks.
			if (oCsecurity == null)
				oCsecurity = new CSecurity(ref oTools);
			// The check uses the GENO_KEY of the first selected node and the login name. Its
			// result is also kept in bCSecurity.
			bCSecurity = oCsecurity.SM_CheckGenealogySecurity(Shared.NucleusEnumerators.Nucleus_Objects.NODE, Convert.ToInt32(xtlLevelLovs.Selection[0]["GENO_KEY"]),
				oTools.LoginName, CSecurity.SecurityAccess.MANAGE, ref sErrMsg);
			return bCSecurity;
		}

		/// <summary>
		/// Throws sMessage unless the user is an administrator or may manage the selected value.
		/// </summary>
		private void CheckRights(string sMessage)
		{
			WSecurity.Tools oTools1 = new WSecurity.Tools(ref oTools);
			int iRes = oTools1.GetAdminAccess(oTools.LoginName, ref sFillErr);
			// A GetAdminAccess result of -1 or 0 means no admin access, and only then does the
			// manage check decide. Any other result passes without it.
			if ((iRes == -1 || iRes == 0) && !CheckManageSecurity())
				throw new Exception(sMessage);
		}

		/// <summary>
		/// Returns the first selected node, refusing an empty selection and the module root, whose
		/// LEVEL_NUMBER is -1, so edit, copy and cut never act on the root.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode SelectedValue()
		{
			if (xtlLevelLovs.Selection.Count < 1 || xtlLevelLovs.Selection[0] == null)
				throw new Exception("Select atleast one level");
			if (xtlLevelLovs.Selection[0]["LEVEL_NUMBER"].ToString() == "-1")
				throw new Exception("Select a value below the module.");
			return xtlLevelLovs.Selection[0];
		}

		/// <summary>
		/// The exception is logged before its message is shown. A failure while logging is
		/// swallowed, so the user still sees the original message.
		/// </summary>
		private void ShowError(Exception Ex, string sMethod)
		{
			try
			{
				oTools.ErrorLog(Ex.ToString(), Ex.Message, sMethod, this.Name, "LevelManager");
			}
			catch { }
			MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Opens the details of the selected value for editing and reloads the tree.
		/// </summary>
		private void EditLevels()
		{
			try
			{
				CheckRights(WMsg.MsgManager.GetMessage("M_9164"));
				DevExpress.XtraTreeList.Nodes.TreeListNode oSelected = SelectedValue();
				// Starting from an empty set means a table count below 2 afterwards shows that
				// btnEdit_Click loaded nothing usable. The details form reads the code and
				// description from table 1 when editing.
				oDsLevelDes = new DataSet();
				btnEdit_Click(this, EventArgs.Empty);
				if (oDsLevelDes.Tables.Count < 2)
					return;
				sGenoKey = Convert.ToInt32(oSelected["GENO_KEY"]);
				frmListofValuesDetails oEditLevel = new frmListofValuesDetails(ref oTools, ref oChkEdit, ref oDsLevelDes, ref sGenoKey);
				oEditLevel.LevelNumber = Convert.ToInt32(oSelected["LEVEL_NUMBER"]);
				oEditLevel.Object = (Enumerators.Objects)Convert.ToInt32(oSelected["OBJECT"]);
				oEditLevel.oLOVOperation = Enumerators.Actions.Edit;
				oEditLevel.ShowDialog();
				// The tree is reloaded whatever button closed the dialog.
				DisplayDetails();
			}
			catch (Exception Ex)
			{
				ShowError(Ex, "EditLevels");
			}
		}

		/// <summary>
		/// Keeps the selected value and the values under it for Paste, in oDsCut when cutting
		/// and in oDsCopy when copying.
		/// </summary>
		private void CopyNode()
		{
			try
			{
				DevExpress.XtraTreeList.Nodes.TreeListNode oSelected = SelectedValue();
				// The clone keeps the schema of the loaded genealogy. Rows.Find needs a primary
				// key on GENO_KEY in oDsLOVs.Tables[0].
				DataTable oTable = oDsLOVs.Tables[0].Clone();
				oTable.ImportRow(oDsLOVs.Tables[0].Rows.Find(oSelected["GENO_KEY"]));
				// The loop bound grows as children are imported, so the subtree is gathered
				// breadth-first and each row comes after its parent. Example: A with children B
				// and C, where B has child D, gives rows A, B, C, D.
				for (int i = 0; i < oTable.Rows.Count; i++)
					foreach (DataRow oChild in oDsLOVs.Tables[0].Select("PARENT_GENO_KEY = " + oTable.Rows[i]["GENO_KEY"]))
						oTable.ImportRow(oChild);
				DataSet oDsKept = new DataSet();
				oDsKept.Tables.Add(oTable);
				// Only one of the two sets holds rows after a cut or copy, so a later paste cannot
				// pick up an older selection.
				if (isCut)
				{
					oDsCut = oDsKept;
					oDsCopy = new DataSet();
				}
				else
				{
					oDsCopy = oDsKept;
					oDsCut = new DataSet();
				}
				// Paste stays enabled until a cut is pasted.
				nbrItmPaste.Enabled = true;
				ctmPaste.Enabled = true;
			}
			catch (Exception Ex)
			{
				ShowError(Ex, "CopyNode");
			}
		}

		/// <summary>
		/// Pastes the kept values under the selected value of the same module: a cut moves them,
		/// keeping their keys; a copy creates new values with the same codes and descriptions.
		/// </summary>
		private void PasteNodeNew()
		{
			string sErrMsg = string.Empty;
			try
			{
				// isCut still holds the flag of the last cut or copy.
				DataSet oDsKept = isCut ? oDsCut : oDsCopy;
				if (oDsKept.Tables.Count < 1 || oDsKept.Tables[0].Rows.Count < 1)
					throw new Exception("Copy or cut a value first.");
				CheckRights(WMsg.MsgManager.GetMessage("M_9164"));
				if (xtlLevelLovs.Selection.Count < 1 || xtlLevelLovs.Selection[0] == null)
					throw new Exception("Select atleast one level");
				DevExpress.XtraTreeList.Nodes.TreeListNode oTarget = xtlLevelLovs.Selection[0];
				int iTargetKey = Convert.ToInt32(oTarget["GENO_KEY"]);
				int iObjType = Convert.ToInt32(oTarget["OBJECT"]);
				// CopyNode puts the copied value first, so its OBJECT is the one compared with the
				// target's.
				DataRow oSource = oDsKept.Tables[0].Rows[0];
				if (Convert.ToInt32(oSource["OBJECT"]) != iObjType)
					throw new Exception("A value can only be pasted under a value of the same module.");

				if (isCut)
				{
					// A cut moves the subtree by giving its top value the target as new parent.
					// SaveGenealogy rewrites the levels and paths of the whole subtree and refuses
					// a target inside it.
					if (frmListofValuesDetails.SaveGenealogy(oTools, Convert.ToInt32(oSource["GENO_KEY"]), iTargetKey, null, null, ref sErrMsg) != 1)
						throw new Exception(sErrMsg);
					// A cut can be pasted once: the kept set is cleared and paste is disabled
					// again.
					oDsCut = new DataSet();
					isCut = false;
					nbrItmPaste.Enabled = false;
					ctmPaste.Enabled = false;
				}
				else
				{
					iGenealogyType = iObjType;
					GetDisplayStyle(ref iGenDispStyle, iObjType);
					// Maps each old GENO_KEY to the key it got when recreated. The copied value's
					// old parent maps to the target, so the first row is created under the target.
					// Because every parent comes before its children, each row finds its parent's
					// new key.
					System.Collections.Hashtable oNewKeys = new System.Collections.Hashtable();
					oNewKeys[oSource["PARENT_GENO_KEY"]] = iTargetKey;
					int iTargetLevel = Convert.ToInt32(oTarget["LEVEL_NUMBER"]);
					foreach (DataRow oRow in oDsKept.Tables[0].Rows)
					{
						int iParentKey = (int)oNewKeys[oRow["PARENT_GENO_KEY"]];
						int iNewKey = -1;
						// The level passed is that of the new parent, as in ImportGenealogy.
						// Example: target at level 2, copied value at level 1 and its child at
						// level 2: the value is passed 2 and the child 2 + 2 - 1 = 3.
						int iLevel = iTargetLevel + Convert.ToInt32(oRow["LEVEL_NUMBER"]) - Convert.ToInt32(oSource["LEVEL_NUMBER"]);
						CreateGenealogy(iParentKey, iObjType, iLevel, oRow["LEVEL_CODE"].ToString(), oRow["LEVEL_DESCRIPTION"].ToString(), ref iNewKey, ref sErrMsg);
						// An error message or an unchanged key of -1 both count as failure.
						if (sErrMsg != string.Empty || iNewKey == -1)
							throw new Exception(sErrMsg != string.Empty ? sErrMsg : "The value " + oRow["LEVEL_CODE"] + " could not be pasted.");
						// Recorded so the children of this row are created under its new key.
						oNewKeys[oRow["GENO_KEY"]] = iNewKey;
					}
				}
				DisplayDetails();
				// After the reload the paste target is focused again.
				xtlLevelLovs.FocusedNode = xtlLevelLovs.FindNodeByFieldValue("GENO_KEY", iTargetKey);
			}
			catch (Exception Ex)
			{
				ShowError(Ex, "PasteNodeNew");
			}
			finally
			{
				// Reset even when the paste failed, so later actions do not see this module type.
				iGenealogyType = -1;
			}
		}

		/// <summary>
		/// Shows or hides the level details of the selected value's module.
		/// </summary>
		private void ShowLevels()
		{
			string sErrMsg = string.Empty;
			try
			{
				// Each call toggles the group box; hiding it returns without loading anything.
				groupBox1.Visible = !groupBox1.Visible;
				if (!groupBox1.Visible || xtlLevelLovs.Selection.Count < 1 || xtlLevelLovs.Selection[0] == null)
					return;
				int iObjType = Convert.ToInt32(xtlLevelLovs.Selection[0]["OBJECT"]);
				oDsGenoLevels = new DataSet();
				if (oTools.GetData(oTools.Native, new string[] { "*, SELECT_LEVEL " + iObjType + ",null" }, ref oDsGenoLevels, ref sErrMsg) != 1)
					throw new Exception(sErrMsg);
				// Project is shown as "Enquiry/Project"; any other object by its enum name.
				txtObject.Text = iObjType == (int)Enumerators.Objects.Project ? "Enquiry/Project" : ((Enumerators.Objects)iObjType).ToString();
				cboLevelName.DisplayMember = "LEVEL_NAME";
				cboLevelName.ValueMember = "LEVEL_NUMBER";
				cboLevelName.DataSource = oDsGenoLevels.Tables[0];
				int iLevel = Convert.ToInt32(xtlLevelLovs.Selection[0]["LEVEL_NUMBER"]);
				// A root value (-1) leaves the combo box on whatever it selects by default.
				if (iLevel >= 0)
					cboLevelName.SelectedValue = iLevel;
				txtLevelName.Text = cboLevelName.Text;
			}
			catch (Exception Ex)
			{
				ShowError(Ex, "ShowLevels");
			}
		}

		/// <summary>
		/// Opens the level manager of the selected value's module and reloads the tree.
		/// </summary>
		private void EditModuleLevels()
		{
			try
			{
				// Without a selection, the form's own object type is used.
				int iObjType = xtlLevelLovs.Selection.Count > 0 && xtlLevelLovs.Selection[0] != null ? Convert.ToInt32(xtlLevelLovs.Selection[0]["OBJECT"]) : (int)oObject;
				oLevelManager = new frmLevelManager(ref oTools, ref iObjType);
				oLevelManager.ShowDialog();
				DisplayDetails();
			}
			catch (Exception Ex)
			{
				ShowError(Ex, "EditModuleLevels");
			}
		}

		/// <summary>
		/// Writes the genealogy (path, code, description of every value) to a file.
		/// </summary>
		private void ExportGenealogy()
		{
			try
			{
				DataTable oExport = new DataTable("GENEALOGY");
				oExport.Columns.Add("Hierarchy");
				oExport.Columns.Add("GENEALOGY_CODE");
				oExport.Columns.Add("GENEALOGY_DESCRIPTION");
				// Walks the tree from its top nodes. Each value's path joins the codes of its
				// ancestors and its own with " --> ", so A with child B gives "A" and "A --> B".
				AddExportRows(oExport, xtlLevelLovs.Nodes, string.Empty);
				// The rows are bound to the grid first because ExportToXls writes what the grid
				// shows.
				grdGenealogyExport.DataSource = oExport;

				SaveFileDialog dlgSave = new SaveFileDialog();
				dlgSave.Filter = "Excel files (*.xls)|*.xls";
				dlgSave.FileName = "Genealogy.xls";
				if (dlgSave.ShowDialog() != DialogResult.OK)
					return;
				grdGenealogyExport.ExportToXls(dlgSave.FileName);
				MessageBox.Show("The genealogy is exported to " + dlgSave.FileName + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception Ex)
			{
				ShowError(Ex, "ExportGenealogy");
			}
		}

		/// <summary>
		/// Asks for the genealogy type; -1 when the user cancelled.
		/// </summary>
		private int AskGenealogyType()
		{
			frmGenealogyType oType = new frmGenealogyType(ref oTools);
			oType.ShowDialog();
			return oType.iGenealogyType;
		}

		/// <summary>
		/// Writes an import template: one row a value, with the code of its parent (empty for a
		/// value at the top of the genealogy), its code and its description.
		/// </summary>
		private void GenerateTemplate()
		{
			try
			{
				// Cancelling the type dialog ends the action before any file is chosen.
				if (AskGenealogyType() == -1)
					return;
				SaveFileDialog dlgSave = new SaveFileDialog();
				dlgSave.Filter = "Comma separated values (*.csv)|*.csv";
				dlgSave.FileName = "GenealogyTemplate.csv";
				if (dlgSave.ShowDialog() != DialogResult.OK)
					return;
				sFilePath = dlgSave.FileName;
				// Writes only the header row, replacing any file of that name.
				File.WriteAllText(sFilePath, "PARENT_CODE,LEVEL_CODE,LEVEL_DESCRIPTION" + Environment.NewLine);
				MessageBox.Show("The template is saved to " + sFilePath + ".", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception Ex)
			{
				ShowError(Ex, "GenerateTemplate");
			}
		}

		/// <summary>
		/// Creates the values of a filled template (a .csv file; a quoted field may hold commas) in
		/// the chosen genealogy, each under its parent code.
		/// </summary>
		private void ImportGenealogy()
		{
			string sErrMsg = string.Empty;
			try
			{
				// Rights are checked before any dialog is shown.
				CheckRights(WMsg.MsgManager.GetMessage("M_9164"));
				iGenealogyType = AskGenealogyType();
				if (iGenealogyType == -1)
					return;
				OpenFileDialogExcel.Filter = "Templates (*.csv)|*.csv";
				OpenFileDialogExcel.FileName = string.Empty;
				if (OpenFileDialogExcel.ShowDialog() != DialogResult.OK)
					return;
				sFilePath = OpenFileDialogExcel.FileName;
				// The extension is checked because the user can still pick another file in the
				// dialog.
				if (Path.GetExtension(sFilePath).ToLowerInvariant() != ".csv")
					throw new Exception("Only .csv templates can be imported.");

				DataTable oRows = new DataTable();
				// The first line of the file supplies the column names, and every later line
				// becomes a row. A line with more fields than columns makes Rows.Add throw. The
				// columns are read by position 0, 1 and 2 below, so the header needs at least
				// three fields.
				using (Microsoft.VisualBasic.FileIO.TextFieldParser oParser = new Microsoft.VisualBasic.FileIO.TextFieldParser(sFilePath) { Delimiters = new string[] { "," } })
				{
					foreach (string sColumn in oParser.ReadFields())
						oRows.Columns.Add(sColumn.Trim());
					while (!oParser.EndOfData)
						oRows.Rows.Add(oParser.ReadFields());
				}

				// iGenDispStyle is filled for the chosen type before any value is created.
				GetDisplayStyle(ref iGenDispStyle, iGenealogyType);
				// The root is the row of the chosen type with LEVEL_NUMBER -1. It is the parent of
				// every template row with an empty parent code.
				DataRow[] oRoot = oDsLOVs.Tables[0].Select("OBJECT = " + iGenealogyType + " AND LEVEL_NUMBER = -1");
				if (oRoot.Length == 0)
					throw new Exception("The genealogy of the chosen type has no root.");
				int iCreated = 0;
				foreach (DataRow oRow in oRows.Rows)
				{
					string sParentCode = oRow[0].ToString().Trim();
					// Parent codes are looked up only in the chosen type, with quotes doubled for
					// the Select filter. When a code occurs more than once, the first match is
					// used.
					DataRow[] oParent = sParentCode == string.Empty ? oRoot
						: oDsLOVs.Tables[0].Select("OBJECT = " + iGenealogyType + " AND LEVEL_CODE = '" + sParentCode.Replace("'", "''") + "'");
					if (oParent.Length == 0)
						throw new Exception("The parent code " + sParentCode + " is not in the genealogy. " + iCreated + " values were imported.");
					int iNewKey = -1;
					CreateGenealogy(Convert.ToInt32(oParent[0]["GENO_KEY"]), iGenealogyType, Convert.ToInt32(oParent[0]["LEVEL_NUMBER"]),
						oRow[1].ToString().Trim(), oRow[2].ToString().Trim(), ref iNewKey, ref sErrMsg);
					// The message carries how many values were created before the failing row.
					if (sErrMsg != string.Empty || iNewKey == -1)
						throw new Exception((sErrMsg != string.Empty ? sErrMsg : "The value " + oRow[1] + " could not be imported.") + " " + iCreated + " values were imported.");
					iCreated++;
					// The tree is reloaded after every created value, before the next row's parent
					// is looked up.
					DisplayDetails();
				}
				MessageBox.Show(iCreated + " values were imported.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (Exception Ex)
			{
				// The tree is also reloaded on failure, so it shows the values created before the
				// error.
				DisplayDetails();
				ShowError(Ex, "ImportGenealogy");
			}
			finally
			{
				iGenealogyType = -1;
			}
		}

		private void AddExportRows(DataTable oExport, DevExpress.XtraTreeList.Nodes.TreeListNodes oNodes, string sParentPath)
		{
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oValue in oNodes)
			{
				string sPath = sParentPath == string.Empty ? oValue["LEVEL_CODE"].ToString() : sParentPath + " --> " + oValue["LEVEL_CODE"];
				oExport.Rows.Add(sPath, oValue["LEVEL_CODE"], oValue["LEVEL_DESCRIPTION"]);
				AddExportRows(oExport, oValue.Nodes, sPath);
			}
		}

		/// <summary>
		/// Edit, copy, cut and remove are enabled only for a selected value below the root. Paste
		/// is enabled and disabled by CopyNode and PasteNodeNew.
		/// </summary>
		private void EnableActions()
		{
			bool bValue = xtlLevelLovs.Selection.Count > 0 && xtlLevelLovs.Selection[0] != null
				&& xtlLevelLovs.Selection[0]["LEVEL_NUMBER"].ToString() != "-1";
			nbrItmEdit.Enabled = ctmEdit.Enabled = bValue;
			nbrItmCopy.Enabled = ctmCopy.Enabled = bValue;
			nbrItmCut.Enabled = ctmCut.Enabled = bValue;
			nbrItmRemove.Enabled = ctmRemove.Enabled = bValue;
		}

		#region Event handlers
		private void nbiExportGenalogy_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			ExportGenealogy();
		}

		private void nbrItmCut_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			// isCut must be set before CopyNode, which reads it to choose the kept set.
			isCut = true;
			CopyNode();
		}

		private void nbrItmLevels_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			ShowLevels();
		}

		private void nbtItmEditLevels_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			EditModuleLevels();
		}

		private void nbrExpand_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			xtlLevelLovs.ExpandAll();
		}

		private void nbrCollapse_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			xtlLevelLovs.CollapseAll();
		}

		private void nbrHelp_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			oTools.ShowHelp_Event();
		}

		private void nbiGenerateTemplate_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			GenerateTemplate();
		}

		private void nbiSelectFile_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
		{
			ImportGenealogy();
		}

		private void xtlLevelLovs_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			// oNode keeps the last focused node.
			oNode = e.Node;
		}

		private void xtlLevelLovs_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			EnableActions();
		}

		private void xtlLevelLovs_SelectionChanged(object sender, EventArgs e)
		{
			EnableActions();
		}

		private void cmsCopyPaste_Opening(object sender, CancelEventArgs e)
		{
			EnableActions();
		}

		private void ctmCreate_Click(object sender, EventArgs e)
		{
			// The create handler is called with null event arguments.
			nbrItmCreate_LinkClicked(sender, null);
		}

		private void ctmRemove_Click(object sender, EventArgs e)
		{
			RemoveLov();
		}

		private void ctmEdit_Click(object sender, EventArgs e)
		{
			EditLevels();
		}

		private void ctmCopy_Click(object sender, EventArgs e)
		{
			// Clearing isCut makes CopyNode fill oDsCopy and makes a later paste create new
			// values.
			isCut = false;
			CopyNode();
		}

		private void ctmPaste_Click(object sender, EventArgs e)
		{
			PasteNodeNew();
		}

		private void ctmCut_Click(object sender, EventArgs e)
		{
			isCut = true;
			CopyNode();
		}

		private void ctmLevelNames_Click(object sender, EventArgs e)
		{
			ShowLevels();
		}

		private void ctmProperties_Click(object sender, EventArgs e)
		{
			DisplayProperties();
		}

		private void cmnuGenoViews_Click(object sender, EventArgs e)
		{
			DisplayProperties();
		}

		private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
		}

		private void tsbClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void tsbRestore_Click(object sender, EventArgs e)
		{
			WindowState = WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
		}

		private void tsbMinimise_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void frmListOfValues_FormClosing(object sender, FormClosingEventArgs e)
		{
			UIOperations.Close(this.Text, this);
		}

		private void frmListOfValues_Resize(object sender, EventArgs e)
		{
			// The toolbar is visible only while the form is maximized.
			tsLOV.Visible = WindowState == FormWindowState.Maximized;
		}
		#endregion
	}
}
