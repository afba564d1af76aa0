using System;
using System.Collections;

namespace LevelManager
{
	/// <summary>
	/// The UI-customisation tab of a document, task or part level: frmUICustomization. OK and Apply
	/// save what the tab changed: GetDBChanges validates it and gives the statements, which run
	/// together.
	/// </summary>
	public partial class frmPropertySheet
	{
		private frmUICustomization oUICustomization;

		partial void AddUICustomizationPage()
		{
			if (oObjectID != null || (eObject != Shared.Enumerators.Objects.Document && eObject != Shared.Enumerators.Objects.Task
				&& eObject != Shared.Enumerators.Objects.Part))
				return;
			oUICustomization = new frmUICustomization(ref oTools, iGenoKey, (int)eObject);
			oUICustomization.IsAdminUser = bIsAdminUser;
			oUICustomization.sLevelCode = sLevelCode;
			AddPage("UI Customization", oUICustomization);
		}

		partial void SaveUICustomizationPage(ref int iResult, ref string sErrMsg)
		{
			if (oUICustomization == null || !oUICustomization.HasChanges())
				return;
			ArrayList oSQLs = new ArrayList();
			// 0: the user declined; -1: the tab has told what stops the save.
			if (oUICustomization.GetDBChanges(ref oSQLs) != 1)
			{
				iResult = -1;
				return;
			}
			string[] sOut = new string[oSQLs.Count];
			if (oSQLs.Count > 0 && oTools.ExecuteSQL(oTools.Native, (string[])oSQLs.ToArray(typeof(string)), ref sOut, ref sErrMsg) != 1)
			{
				iResult = -1;
				return;
			}
			oUICustomization.ResetChanges();
			new LevelTools(ref oTools).MakeCacheDirty();
		}
	}
}
