using System;

namespace WBizLogics
{
	/// <summary>
	/// Business rules of custom properties.
	/// </summary>
	public class CCustomProperties
	{
		private Shared.Tools oTools;

		public CCustomProperties(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Brings the mail mapping of object type iObject in line with the classes linked to its
		/// levels: characteristics no level uses any more leave it, unless a mail field is
		/// configured for them, and newly linked ones join it. Errors are logged.
		/// </summary>
		public void UpdateMailMappingTable(int iObject)
		{
			string sErr = string.Empty;
			string sLinked = "SELECT CC.CHAR_ID FROM CUSTOM_OBJ_TYPE_CLASS_LINK L INNER JOIN CUSTOM_CLASS_CHAR_MSTR CC ON CC.CLASS_ID = L.CLASS_ID WHERE L.OBJ_TYPE = @p0";
			string[] sSql = {
				"DELETE FROM CUSTOM_CHAR_MAIL_MAPPING WHERE OBJECT_TYPE = @p0 AND MAIL_FIELD IS NULL AND CHAR_ID NOT IN (" + sLinked + ")",
				"INSERT INTO CUSTOM_CHAR_MAIL_MAPPING (OBJECT_TYPE, CHAR_ID) SELECT DISTINCT @p0, CC.CHAR_ID FROM CUSTOM_OBJ_TYPE_CLASS_LINK L"
					+ " INNER JOIN CUSTOM_CLASS_CHAR_MSTR CC ON CC.CLASS_ID = L.CLASS_ID WHERE L.OBJ_TYPE = @p0"
					+ " AND CC.CHAR_ID NOT IN (SELECT M.CHAR_ID FROM CUSTOM_CHAR_MAIL_MAPPING M WHERE M.OBJECT_TYPE = @p0)" };
			if (oTools.ExecuteSQL(oTools.Native, sSql, new object[][] { new object[] { iObject }, new object[] { iObject } }, ref sErr) != 1)
			{
				try
				{
					oTools.ErrorLog(sErr, sErr, "UpdateMailMappingTable", "CCustomProperties", "WBizLogics");
				}
				catch
				{
				}
			}
		}
	}
}
