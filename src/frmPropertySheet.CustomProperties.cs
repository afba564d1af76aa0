using System;

namespace LevelManager
{
	/// <summary>
	/// The custom-properties tab: frmCustomProperties links and unlinks classes as soon as the user
	/// asks, so OK and Apply have nothing left to write; they mark the level cache dirty when a
	/// class changed.
	/// </summary>
	public partial class frmPropertySheet
	{
		private frmCustomProperties oCustomProperties;

		partial void AddCustomPropertiesPage()
		{
			oCustomProperties = new frmCustomProperties(ref oTools);
			oCustomProperties.IsAdminUser = bIsAdminUser;
			oCustomProperties.ObjectID = oObjectID;
			oCustomProperties.GenealogyID = iGenoKey;
			oCustomProperties.eObject = eObject;
			oCustomProperties.LevelCode = sLevelCode;
			AddPage("Custom Properties", oCustomProperties);
		}

		partial void SaveCustomPropertiesPage(ref int iResult, ref string sErrMsg)
		{
			if (oCustomProperties != null && oCustomProperties.bEdited)
				new LevelTools(ref oTools).MakeCacheDirty();
		}
	}
}
