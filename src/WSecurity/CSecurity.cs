using System;
using System.Data;
using Shared.NucleusEnumerators;

namespace WSecurity
{
	/// <summary>
	/// Rights of a user on a genealogy node, given to the user or to one of the user's groups.
	/// </summary>
	public class CSecurity
	{
		private Shared.Tools oTools;

		public enum SecurityAccess
		{
			MANAGE = 0,
			CanAssignSecurity = 1
		}

		private static readonly string[] SecurityColumns = { "CAN_MANAGE", "CAN_ASSIGN_SECURITY" };

		public CSecurity(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// True when the user's own right on the node is set, or, with no own value, when one of
		/// the user's groups has it. sErr is set when the rights cannot be read.
		/// </summary>
		public bool SM_CheckGenealogySecurity(Nucleus_Objects eObject, int iGenoKey, string sLoginName, SecurityAccess eAccess, ref string sErr)
		{
			string sColumn = SecurityColumns[(int)eAccess];
			DataSet oDs = null;
			string[] sSql = {
				"SELECT " + sColumn + " AS SECURITY FROM SEC_GENEALOGY_USER WHERE GENO_KEY = @p0 AND LOGIN_NAME = @p1",
				"SELECT SUM(G." + sColumn + ") AS SECURITY FROM SEC_GENEALOGY_USER_GRP G INNER JOIN USERS_IN_GROUP U"
					+ " ON G.USER_GROUP_ID = U.GROUP_CODE WHERE G.GENO_KEY = @p0 AND U.LOGIN_NAME = @p1" };

			if (oTools.GetData(oTools.Native, sSql, new object[] { iGenoKey, sLoginName }, ref oDs, ref sErr) != 1)
				return false;
			if (oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Rows[0]["SECURITY"] != DBNull.Value)
				return Convert.ToInt32(oDs.Tables[0].Rows[0]["SECURITY"]) > 0;
			return oDs.Tables[1].Rows.Count > 0 && oDs.Tables[1].Rows[0]["SECURITY"] != DBNull.Value
				&& Convert.ToInt32(oDs.Tables[1].Rows[0]["SECURITY"]) > 0;
		}
	}
}
