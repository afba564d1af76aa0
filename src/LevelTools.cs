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
			GroupSecurity = 1,
			UserSecurity = 2
		}

		/// <summary>
		/// Which way a genealogy path is read.
		/// </summary>
		public enum Direction
		{
			Parents = 0
		}

		public LevelTools(ref Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// The path of genealogy iGenoKey from its module's root (Parents) in sFullPath, and its code
		/// in sNodeName; both empty when there is no such genealogy. Returns 1, or -1 on error.
		/// </summary>
		public int Get_Genealogy_String(Enumerators.Objects eObject, Direction eDirection, int iGenoKey, ref string sFullPath, ref string sNodeName)
		{
			string sErr = string.Empty;
			System.Data.DataSet oDs = null;
			if (oTools.GetData(oTools.Native, new string[] { "*, SELECT GENEALOGY_STRING, LEVEL_CODE FROM GENEALOGY WHERE GENO_KEY = @p0 AND OBJECT = @p1" },
				new object[] { iGenoKey, (int)eObject }, ref oDs, ref sErr) != 1)
				return -1;
			sFullPath = oDs.Tables[0].Rows.Count > 0 ? oDs.Tables[0].Rows[0]["GENEALOGY_STRING"].ToString() : string.Empty;
			sNodeName = oDs.Tables[0].Rows.Count > 0 ? oDs.Tables[0].Rows[0]["LEVEL_CODE"].ToString() : string.Empty;
			return 1;
		}

		/// <summary>
		/// The path of genealogy iGenoKey from its module's root in sFullPath. Returns 1, or -1 with
		/// sErr.
		/// </summary>
		public int Get_Genealogy_String(Enumerators.Objects eObject, int iGenoKey, ref string sFullPath, ref string sErr)
		{
			string sNodeName = string.Empty;
			sErr = string.Empty;
			return Get_Genealogy_String(eObject, Direction.Parents, iGenoKey, ref sFullPath, ref sNodeName);
		}

		public void MakeCacheDirty()
		{
			IsCacheDirty = true;
		}

		/// <summary>
		/// True when oObjectID names one object; a level's screens get null (or an empty value).
		/// </summary>
		public static bool IsObjectLevel(object oObjectID)
		{
			return oObjectID != null && oObjectID != DBNull.Value && oObjectID.ToString().Trim().Length > 0;
		}

		/// <summary>
		/// Writes the rights that frmBulkAssignSecurity sends: table COMMON_DATA (USERS_OR_GROUPS 1
		/// users or 2 groups; EXTEND_OR_INHERIT 0 none, 1 inherit from parent, 2 extend to children;
		/// GENO_KEY; OBJECT_TYPE), table 1 the users (LOGIN_NAME) or groups (GROUP_CODE), table 2
		/// the rights (FIELD_NAME; CHECK_STATE 1 granted, 0 refused, 2 unspecified, kept as NULL).
		/// The node, and with extend every value below it, gets the rights as ticked; with inherit
		/// the node gets its parent's value of each right. Other rights of a user or group stay.
		/// Returns 1, 0 with a message for the user in sErr, or -1 with sErr.
		/// </summary>
		public int InheritExtend(System.Data.DataSet oDsServiceData, ref string sErr)
		{
			try
			{
				System.Data.DataRow oCommon = oDsServiceData.Tables["COMMON_DATA"].Rows[0];
				bool bUsers = Convert.ToInt32(oCommon["USERS_OR_GROUPS"]) == (int)frmBulkAssignSecurity.Calledfrom.UserSecurity;
				int iInheritance = Convert.ToInt32(oCommon["EXTEND_OR_INHERIT"]);
				int iGenoKey = Convert.ToInt32(oCommon["GENO_KEY"]);
				string sTable = bUsers ? "SEC_GENEALOGY_USER" : "SEC_GENEALOGY_USER_GRP";
				string sKey = bUsers ? "LOGIN_NAME" : "USER_GROUP_ID";
				System.Data.DataTable oDtRights = oDsServiceData.Tables[2];

				// The node with its values below it (extend), or with its parents, root first.
				System.Data.DataSet oDs = null;
				if (oTools.GetData(oTools.Native, new string[] { "*, GENEALOGY_LEVELS @p0, @p1, @p2" },
					new object[] { iInheritance == (int)frmBulkAssignSecurity.Security_Inheritance.To_Child ? "CHILDREN" : "PARENTS", iGenoKey, Convert.ToInt32(oCommon["OBJECT_TYPE"]) }, ref oDs, ref sErr) != 1)
					return -1;
				System.Data.DataTable oDtLevels = oDs.Tables[0];
				if (oDtLevels.Rows.Count == 0)
				{
					sErr = "The selected value no longer exists.";
					return -1;
				}
				if (iInheritance == (int)frmBulkAssignSecurity.Security_Inheritance.From_Parent && oDtLevels.Rows.Count < 2)
				{
					sErr = "The root of the list of values has no parent to inherit from.";
					return 0;
				}

				string sColumns = string.Empty, sValues = string.Empty, sSet = string.Empty;
				for (int i = 0; i < oDtRights.Rows.Count; i++)
				{
					string sRight = oDtRights.Rows[i]["FIELD_NAME"].ToString();
					sColumns += ", " + sRight;
					sValues += ", CAST(@p" + (i + 2) + " AS INT)";
					sSet += (i == 0 ? "" : ", ") + sRight + " = CAST(@p" + (i + 2) + " AS INT)";
				}
				string sWhere = " WHERE GENO_KEY = @p0 AND " + sKey + " = @p1";
				System.Collections.Generic.List<string> sSql = new System.Collections.Generic.List<string>();
				System.Collections.Generic.List<object[]> oParameters = new System.Collections.Generic.List<object[]>();
				foreach (System.Data.DataRow oWho in oDsServiceData.Tables[1].Rows)
				{
					object oKey = bUsers ? (object)oWho["LOGIN_NAME"].ToString() : Convert.ToInt32(oWho["GROUP_CODE"]);
					object[] oRights = new object[oDtRights.Rows.Count];
					if (iInheritance == (int)frmBulkAssignSecurity.Security_Inheritance.From_Parent)
					{
						System.Data.DataSet oDsParent = null;
						if (oTools.GetData(oTools.Native, new string[] { "SELECT " + sColumns.Substring(2) + " FROM " + sTable + sWhere },
							new object[] { oDtLevels.Rows[oDtLevels.Rows.Count - 2]["GENO_KEY"], oKey }, ref oDsParent, ref sErr) != 1)
							return -1;
						for (int i = 0; i < oRights.Length; i++)
							oRights[i] = oDsParent.Tables[0].Rows.Count > 0 ? oDsParent.Tables[0].Rows[0][i] : DBNull.Value;
					}
					else
					{
						for (int i = 0; i < oRights.Length; i++)
						{
							int iState = Convert.ToInt32(oDtRights.Rows[i]["CHECK_STATE"]);
							oRights[i] = iState == (int)frmBulkAssignSecurity.CheckState.Unspecified ? (object)DBNull.Value : iState;
						}
					}
					for (int n = iInheritance == (int)frmBulkAssignSecurity.Security_Inheritance.To_Child ? 0 : oDtLevels.Rows.Count - 1; n < oDtLevels.Rows.Count; n++)
					{
						object[] oValues = new object[oRights.Length + 2];
						oValues[0] = oDtLevels.Rows[n]["GENO_KEY"];
						oValues[1] = oKey;
						oRights.CopyTo(oValues, 2);
						sSql.Add("UPDATE " + sTable + " SET " + sSet + sWhere);
						sSql.Add("INSERT INTO " + sTable + " (GENO_KEY, " + sKey + sColumns + ") SELECT @p0, @p1" + sValues
							+ " WHERE NOT EXISTS (SELECT 1 FROM " + sTable + sWhere + ")");
						oParameters.Add(oValues);
						oParameters.Add(oValues);
					}
				}
				return oTools.ExecuteSQL(oTools.Native, sSql.ToArray(), oParameters.ToArray(), ref sErr) == 1 ? 1 : -1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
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
