using System;
using System.Data;
using System.Windows.Forms;

namespace LevelManager
{
	/// <summary>
	/// The user-security and group-security tabs of a level's sheet (rights are kept per genealogy
	/// node, so an object's sheet has none): frmBulkAssignSecurity for users and for groups. Each
	/// saves itself with its own OK or Apply; its OK (after saving) and its Cancel close the sheet.
	/// The sheet's OK and Apply do not write rights that were not applied on the tab.
	/// </summary>
	public partial class frmPropertySheet
	{
		partial void AddSecurityPages()
		{
			if (oObjectID != null)
				return;
			oTabs[LevelTools.PropertyTabs.UserSecurity] = AddPage("User Security", SecurityPage(frmBulkAssignSecurity.Calledfrom.UserSecurity));
			oTabs[LevelTools.PropertyTabs.GroupSecurity] = AddPage("Group Security", SecurityPage(frmBulkAssignSecurity.Calledfrom.GroupSecurity));
		}

		/// <summary>
		/// Nothing to write: the tabs save with their own OK and Apply.
		/// </summary>
		partial void SaveSecurityPages(ref int iResult, ref string sErrMsg)
		{
		}

		private frmBulkAssignSecurity SecurityPage(frmBulkAssignSecurity.Calledfrom eCalledFrom)
		{
			frmBulkAssignSecurity oPage = new frmBulkAssignSecurity(ref oTools);
			oPage.CalledFrom = (int)eCalledFrom;
			oPage.Object = eObject;
			oPage.ObjectGenealogy = iGenoKey;
			oPage.ObjectID = oObjectID;
			oPage.WrenchDriveEnabled = WrenchDriveEnabled();
			oPage.FormClosed += new FormClosedEventHandler(SecurityPage_FormClosed);
			return oPage;
		}

		private void SecurityPage_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (!IsDisposed && Visible)
				Close();
		}

		/// <summary>
		/// Whether the document level has the network drive enabled (DP_LEVEL_DOC.ENABLE_WRENCH_DRIVE).
		/// </summary>
		private bool WrenchDriveEnabled()
		{
			string sErrMsg = string.Empty;
			DataSet oDs = null;
			return eObject == Shared.Enumerators.Objects.Document
				&& oTools.GetData(oTools.Native, new string[] { "SELECT ENABLE_WRENCH_DRIVE FROM DP_LEVEL_DOC WHERE GENO_KEY = @p0" }, new object[] { iGenoKey }, ref oDs, ref sErrMsg) == 1
				&& oDs.Tables[0].Rows.Count > 0 && oTools.ConvertToInt(oDs.Tables[0].Rows[0][0].ToString()) == 1;
		}
	}
}
