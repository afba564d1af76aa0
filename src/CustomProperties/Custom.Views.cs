using System;
using System.Data;

namespace CustomProperties
{
	/// <summary>
	/// The custom characteristics as the customised screens show them.
	/// </summary>
	public partial class Custom
	{
		/// <summary>
		/// The custom characteristics of genealogy iGenoKey of object iObject with their defaults
		/// (FIELD_NAME, CHAR_NAME, DEFAULT_VALUE, IS_MANDATORY, DATA_TYPE, LOV_TYPE, FIELD_SIZE,
		/// DECIMAL_SIZE, CHAR_ID). Returns 1, or -1 with sErr.
		/// </summary>
		public int GetCustomChar(int iGenoKey, int iObject, ref DataSet oDs, ref string sErr)
		{
			return oTools.GetData(oTools.Native, new string[] { "*, GET_CUSTOM_CHAR_DETAILS @p0, @p1, @p2" },
				new object[] { iGenoKey, iObject, oTools.LoginName }, ref oDs, ref sErr);
		}

		/// <summary>
		/// The value lists (CHAR_ID, LOV_VALUE) of the characteristics: iCharType 0 all of them,
		/// Enumerators.CustomCharType.List those chosen from a list; iCharID -1 every characteristic,
		/// otherwise that one. iObject is not used by this module's screens. Returns 1, or -1 with sErr.
		/// </summary>
		public int GetCustomLovValues(int iCharType, int iCharID, int iObject, ref DataSet oDs, ref string sErr)
		{
			return oTools.GetData(oTools.Native, new string[] { "*, SELECT L.CHAR_ID, L.LOV_VALUE FROM CUSTOM_CHAR_LOV L INNER JOIN CUSTOM_CHAR_MSTR C ON C.CHAR_ID = L.CHAR_ID"
				+ " WHERE (@p0 = 0 OR C.LOV_TYPE = 1) AND (@p1 = -1 OR L.CHAR_ID = @p1) ORDER BY L.CHAR_ID, L.LOV_VALUE" },
				new object[] { iCharType, iCharID }, ref oDs, ref sErr);
		}
	}
}
