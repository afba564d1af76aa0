using System;
using Shared;

namespace LevelManager
{
	public partial class frmPropertySheet
	{
		private frmDefaultProperties oDefaultProperties;

		/// <summary>
		/// The Default Properties page: the module's default properties of the level or object.
		/// </summary>
		partial void AddDefaultPropertiesPage()
		{
			oDefaultProperties = new frmDefaultProperties(ref oTools);
			oDefaultProperties.IsAdminUser = bIsAdminUser;
			oDefaultProperties.ObjectID = oObjectID;
			oDefaultProperties.GenealogyID = iGenoKey;
			oDefaultProperties.eObject = eObject;
			oDefaultProperties.LevelCode = sLevelCode;
			oDefaultProperties.ObjectName = sObjectName;
			oDefaultProperties.Genealogy = sGenealogy;
			oTabs[LevelTools.PropertyTabs.DefaultProperties] = AddPage("Default Properties", oDefaultProperties);
		}

		/// <summary>
		/// Saves what the Default Properties page changed.
		/// </summary>
		partial void SaveDefaultPropertiesPage(ref int iResult, ref string sErrMsg)
		{
			if (oDefaultProperties != null)
				iResult = oDefaultProperties.SaveDefaultProperties(ref sErrMsg);
		}
	}
}
