using System;
using System.Data;
using System.Linq;

namespace CustomProperties
{
	/// <summary>
	/// Custom properties: classes of characteristics linked to genealogy levels, and their values
	/// on objects.
	/// </summary>
	public partial class Custom
	{
		private Shared.Tools oTools;

		public Custom(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Whether class iClassID can be unlinked from genealogy iGenoKey of object type iObject:
		/// bIsMWBRelated when objects of the level hold values of its characteristics (their names
		/// in sMWBRelated), bIsMailRelated when a mail of the object type uses one of them. Returns
		/// 1, or -1 with sErr.
		/// </summary>
		public int CheckClassCanbeDelinked(int iGenoKey, int iClassID, int iObject, ref string sMWBRelated, ref bool bIsMailRelated, ref bool bIsMWBRelated, ref string sErr)
		{
			DataSet oDs = null;
			string[] sSql = {
				"SELECT DISTINCT C.CHAR_NAME FROM CUSTOM_OBJ_CHAR_VALUE V INNER JOIN CUSTOM_CLASS_CHAR_MSTR CC ON CC.CHAR_ID = V.CHAR_ID"
					+ " INNER JOIN CUSTOM_CHAR_MSTR C ON C.CHAR_ID = V.CHAR_ID"
					+ " WHERE V.GENO_KEY = @p0 AND CC.CLASS_ID = @p1 AND V.OBJECT_TYPE = @p2 AND V.CHAR_VALUE <> ''",
				"SELECT M.CHAR_ID FROM CUSTOM_CHAR_MAIL_MAPPING M INNER JOIN CUSTOM_CLASS_CHAR_MSTR CC ON CC.CHAR_ID = M.CHAR_ID"
					+ " WHERE CC.CLASS_ID = @p1 AND M.OBJECT_TYPE = @p2 AND M.MAIL_FIELD <> ''" };
			if (oTools.GetData(oTools.Native, sSql, new object[] { iGenoKey, iClassID, iObject }, ref oDs, ref sErr) != 1)
				return -1;
			bIsMWBRelated = oDs.Tables[0].Rows.Count > 0;
			sMWBRelated = string.Join(", ", oDs.Tables[0].Rows.Cast<DataRow>().Select(r => r["CHAR_NAME"].ToString()));
			bIsMailRelated = oDs.Tables[1].Rows.Count > 0;
			return 1;
		}
	}
}
