using System;
using System.Data;
using Shared.NucleusEnumerators;

namespace Nucleus_GateWay
{
	/// <summary>
	/// The customisable grids of the project, structure and document screens: their layouts
	/// (views), the properties a layout shows and its property sets (the CUST_UI_* tables).
	/// </summary>
	public class cUtilities
	{
		private Shared.Tools oTools;

		/// <summary>
		/// The columns a layout's properties come with.
		/// </summary>
		private const string PropertyColumns = "P.PROPERTY_ID, P.PROPERTY_FIELD_NAME, P.PROPERTY_DISPLAY_NAME, P.DATA_TYPE, P.LENGTH,"
			+ " P.DEPENDENT_PROPERTY_ID, P.MANDATORY AS ORG_MANDATORY, ";

		public cUtilities(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// The layouts of screen eUI for genealogy iGenoKey (CUST_UI_VIEW_ID, CUST_UI_VIEW_NAME,
		/// ACTIVE_VIEW, SYSTEM_VIEW): the system layout (id 0) and the saved ones, the active one
		/// first. iObjectID and iViewID (-1 for all) narrow nothing on this module's screens.
		/// </summary>
		public ReturnCode_Nucleus GetUICustomizationViewList(int iGenoKey, int iObjectID, Shared.NucleusEnumerators.Utilities.UserInterface eUI, int iViewID, ref DataSet oDs, ref string sErr)
		{
			return Read("*, SELECT 0 AS CUST_UI_VIEW_ID, 'System View' AS CUST_UI_VIEW_NAME, 0 AS ACTIVE_VIEW, 1 AS SYSTEM_VIEW"
				+ " UNION ALL SELECT CUST_UI_VIEW_ID, CUST_UI_VIEW_NAME, ACTIVE_VIEW, 0 FROM CUST_UI_VIEW WHERE GENO_KEY = @p0 AND USER_INTERFACE = @p1"
				+ " ORDER BY ACTIVE_VIEW DESC, SYSTEM_VIEW DESC, CUST_UI_VIEW_NAME", new object[] { iGenoKey, (int)eUI }, ref oDs, ref sErr);
		}

		/// <summary>
		/// The properties of screen eUI's system layout: every property of the screen, SELECT 1 for
		/// those the system layout shows.
		/// </summary>
		public ReturnCode_Nucleus GetDefaultUICustomizationView(int iGenoKey, int iObjectID, Shared.NucleusEnumerators.Utilities.UserInterface eUI, ref DataSet oDs, ref string sErr)
		{
			return Read("*, SELECT " + PropertyColumns + "P.MANDATORY, P.PROPERTY_GROUP_NAME, P.DISPLAY_ORDER, P.IS_DEFAULT AS [SELECT]"
				+ " FROM CUST_UI_PROPERTY P WHERE P.USER_INTERFACE = @p0 ORDER BY P.DISPLAY_ORDER", new object[] { (int)eUI }, ref oDs, ref sErr);
		}

		/// <summary>
		/// The properties layout iViewID shows, as the layout keeps them (SELECT 1).
		/// </summary>
		public ReturnCode_Nucleus GetUICustomizationView(int iViewID, ref DataSet oDs, ref string sErr)
		{
			return Read("*, SELECT " + PropertyColumns + "V.MANDATORY, V.PROPERTY_GROUP_NAME, V.DISPLAY_ORDER, 1 AS [SELECT]"
				+ " FROM CUST_UI_VIEW_PROPERTY V INNER JOIN CUST_UI_PROPERTY P ON P.PROPERTY_ID = V.PROPERTY_ID"
				+ " WHERE V.CUST_UI_VIEW_ID = @p0 ORDER BY V.DISPLAY_ORDER", new object[] { iViewID }, ref oDs, ref sErr);
		}

		/// <summary>
		/// The property sets of layout iViewID (PROPERTY_SET_ID, PROPERTY_SET_NAME,
		/// IS_DEFAULT_PROPERTY_SET, ACTIVE_PROPERTY_SET).
		/// </summary>
		public ReturnCode_Nucleus GetUICustomizationPropertySetDetails(int iGenoKey, int iViewID, ref DataSet oDs, ref string sErr)
		{
			return Read("*, SELECT PROPERTY_SET_ID, PROPERTY_SET_NAME, IS_DEFAULT_PROPERTY_SET, ACTIVE_PROPERTY_SET FROM CUST_UI_PROPERTY_SET"
				+ " WHERE CUST_UI_VIEW_ID = @p0 ORDER BY PROPERTY_SET_NAME", new object[] { iViewID }, ref oDs, ref sErr);
		}

		private ReturnCode_Nucleus Read(string sSql, object[] oParameters, ref DataSet oDs, ref string sErr)
		{
			return oTools.GetData(oTools.Native, new string[] { sSql }, oParameters, ref oDs, ref sErr) == 1
				? ReturnCode_Nucleus.DB_Success : ReturnCode_Nucleus.DB_Failure;
		}
	}
}
