using System;
using Shared;

namespace LevelManager
{
	/// <summary>
	/// Level services the module's screens share: the property sheet and the level cache.
	/// </summary>
	public class LevelTools
	{
		private Tools oTools;

		/// <summary>
		/// Set when levels or genealogies changed, so that cached level data is read again.
		/// </summary>
		public static bool IsCacheDirty;

		public enum PropertyTabs
		{
			DefaultProperties = 0,
			GroupSecurity = 1
		}

		public LevelTools(ref Tools roTools)
		{
			oTools = roTools;
		}

		public void MakeCacheDirty()
		{
			IsCacheDirty = true;
		}

		/// <summary>
		/// Opens the property sheet of a genealogy level on the given tab. Returns 1, or -1 with
		/// sErr.
		/// </summary>
		public int ShowDefaultLevelProperties(Enumerators.Objects eObject, int iGenoKey, PropertyTabs eTab, ref string sErr)
		{
			return ShowPropertySheet(eObject, iGenoKey, null, eTab, ref sErr);
		}

		/// <summary>
		/// Opens the property sheet of one object (iObjectID) of the module on the given tab.
		/// </summary>
		public int ShowDefaultObjectProperties(Enumerators.Objects eObject, int iObjectID, PropertyTabs eTab, ref string sErr)
		{
			return ShowPropertySheet(eObject, -1, iObjectID, eTab, ref sErr);
		}

		private int ShowPropertySheet(Enumerators.Objects eObject, int iGenoKey, object oObjectID, PropertyTabs eTab, ref string sErr)
		{
			try
			{
				using (frmPropertySheet oSheet = new frmPropertySheet(ref oTools, eObject, iGenoKey, oObjectID, eTab))
					oSheet.ShowDialog();
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}
	}
}
