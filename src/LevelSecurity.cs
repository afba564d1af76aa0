using System;
using System.Data;

using Shared;

namespace LevelManager
{
	/// <summary>
	/// access security functions for object level
	/// </summary>
	public sealed class LevelSecurity
	{
		// data members
		private Tools oTools;

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="roTools">shared tools</param>
		public LevelSecurity(
			ref Tools roTools
			)
		{
			// The tools instance supplies the connection and logging used by every check, and it
			// must be set before any method is called.
			oTools = roTools;
		}

		/// <summary>
		/// check if a user has admin access rights
		/// </summary>
		/// <param name="LoginName">name of the user to check access rights for</param>
		/// <param name="ErrorOnFailure">if the method returns "-1": error encountered</param>
		/// <returns>"-1": error, "0": no admin access, "1": admin access</returns>
		public int GetAdminAccess(string LoginName, ref string ErrorOnFailure)
		{
			try
			{
				string[] sql = new string[1];
				DataSet ds = new DataSet();

				// A null login name throws here and ends up as -1 through the catch block.
				if (LoginName.Trim().Equals(String.Empty)) throw new Exception("Invalid login name");
				if (LoginName.Trim().Replace("|", "").Equals(String.Empty)) throw new Exception("Pipe character is not allowed in login name");

				//access security for admins
				sql[0] = "*, "
					+ "SELECT LOGIN_NAME "
					+ "FROM USERS_IN_GROUP "
					+ "WHERE UPPER(LOGIN_NAME) = N'"+ oTools.CompileSQL(LoginName.ToUpper()) +"' AND "
					+ "GROUP_CODE = 1";

				// Any result below 1 from GetData counts as a failure, and its message is passed
				// on as the exception text.
				if (oTools.GetData(oTools.Native, sql, ref ds, ref ErrorOnFailure) < 1) throw new Exception(ErrorOnFailure);

				if (ds == null || ds.Tables.Count == 0) throw new Exception("Failed to read security data.");

				// An empty result means the user is not in group 1. Matching uses upper case on
				// both sides, so case does not matter.
				if (ds.Tables[0].Rows.Count.Equals(0)) return 0;
				return 1;
			}
			catch (Exception e)
			{
				try 
				{ 
					// Logging is wrapped so a logging failure cannot replace the original error or
					// stop the -1 return.
					oTools.ErrorLog(e.ToString(), e.Message, "", "Security", "LevelManager");
				}
				catch {}

				// The caller only gets the message text, while the full exception text goes to the
				// log.
				ErrorOnFailure = e.Message;
				return -1;
			}
		}

		/// <summary>
		/// gets create document access for the user
		/// </summary>
		/// <param name="LoginName">login name of the user</param>
		/// <param name="GenealogyID">business object to check access for</param>
		/// <param name="ErrorOnFailure">if the method returns "-1" : error encounterd</param>
		/// <returns>"-1" : error during processing, "0" : no access, "1" : can create the document</returns>
		public int GetDocCreateAccess(
			string LoginName,
			int GenealogyID,
			ref string ErrorOnFailure
			)
		{
			try
			{
				// Index 0 holds the user-specific query and index 1 the group query. The result
				// tables follow the same order.
				string[] sql = new string[2];
				DataSet ds = new DataSet();

				// read the access security
				sql[0] = "*, " 
							+ "SELECT CAN_ADD "
							+ "FROM SEC_GENEALOGY_USER "
							+ "WHERE "
							+ "GENO_KEY = "+ GenealogyID +" AND "
							+ "LOGIN_NAME = N'" + oTools.CompileSQL(LoginName) + "'";
				sql[1] = "*, "
							+ "SELECT SUM(SEC_GENEALOGY_USER_GRP.CAN_ADD) AS CAN_ADD "
							+ "FROM USER_MSTR INNER JOIN USERS_IN_GROUP ON "
							+ "USER_MSTR.LOGIN_NAME = USERS_IN_GROUP.LOGIN_NAME INNER JOIN "
							+ "SEC_GENEALOGY_USER_GRP ON "
							+ "USERS_IN_GROUP.GROUP_CODE = SEC_GENEALOGY_USER_GRP.USER_GROUP_ID "
							+ "WHERE SEC_GENEALOGY_USER_GRP.GENO_KEY = "+ GenealogyID +" AND "
							+ "USER_MSTR.LOGIN_NAME = N'" + oTools.CompileSQL(LoginName) + "'";

				// execute the sql
				if (oTools.GetData(oTools.Native, sql, ref ds, ref ErrorOnFailure) < 1)
					throw new Exception(ErrorOnFailure);

				if (ds == null || ds.Tables.Count == 0)
					throw new Exception("Failed to read security settings");

				// if we didn't find any user specific rights, return the group values if available
				if ((ds.Tables[0].Rows.Count > 0 
					&& ds.Tables[0].Rows[0]["CAN_ADD"] != System.DBNull.Value))
					return Convert.ToInt32(ds.Tables[0].Rows[0]["CAN_ADD"].ToString());
				// A NULL group sum means no group grants the right, so access is 0 and not an
				// error.
				if ((ds.Tables[1].Rows.Count > 0 
					&& ds.Tables[1].Rows[0]["CAN_ADD"] == System.DBNull.Value))
					return 0;
				// Any positive group sum is reduced to 1. For example, a sum of 3 from three
				// groups returns 1.
				return ((ds.Tables[1].Rows.Count > 0
					&& ds.Tables[1].Rows[0]["CAN_ADD"] != System.DBNull.Value
					&& Convert.ToInt32(ds.Tables[1].Rows[0]["CAN_ADD"].ToString()) >= 1) 
					? 1 : 0);
			}
			catch(Exception e)
			{
				try 
				{ 
					// Logging is wrapped so a logging failure cannot replace the original error or
					// stop the -1 return.
					oTools.ErrorLog(e.ToString(), e.Message, "", "Security", "LevelManager");
				}
				catch {}

				ErrorOnFailure = e.Message;
				return -1;
			}
		}

		/// <summary>
		/// gets obsolete document access for the user
		/// </summary>
		/// <param name="LoginName">login name of the user</param>
		/// <param name="GenealogyID">business object to check access for</param>
		/// <param name="ErrorOnFailure">if the method returns "-1" : error encounterd</param>
		/// <returns>"-1" : error during processing, "0" : no access, "1" : can obsolete the document</returns>
		public int GetDocObsoleteAccess(
			string LoginName,
			int GenealogyID,
			ref string ErrorOnFailure
			)
		{
			try
			{
				// Index 0 holds the user-specific query and index 1 the group query. The result
				// tables follow the same order.
				string[] sql = new string[2];
				DataSet ds = new DataSet();

				// read the access security
				sql[0] = "*, " 
							+ "SELECT CAN_OBSOLETE "
							+ "FROM SEC_GENEALOGY_USER "
							+ "WHERE "
							+ "GENO_KEY = "+ GenealogyID +" AND "
							+ "LOGIN_NAME = N'" + oTools.CompileSQL(LoginName) + "'";
				sql[1] = "*, "
							+ "SELECT SUM(SEC_GENEALOGY_USER_GRP.CAN_OBSOLETE) AS CAN_OBSOLETE "
							+ "FROM USER_MSTR INNER JOIN USERS_IN_GROUP ON "
							+ "USER_MSTR.LOGIN_NAME = USERS_IN_GROUP.LOGIN_NAME INNER JOIN "
							+ "SEC_GENEALOGY_USER_GRP ON "
							+ "USERS_IN_GROUP.GROUP_CODE = SEC_GENEALOGY_USER_GRP.USER_GROUP_ID "
							+ "WHERE SEC_GENEALOGY_USER_GRP.GENO_KEY = "+ GenealogyID +" AND "
							+ "USER_MSTR.LOGIN_NAME = N'" + oTools.CompileSQL(LoginName) + "'";

				// execute the sql
				if (oTools.GetData(oTools.Native, sql, ref ds, ref ErrorOnFailure) < 1)
					throw new Exception(ErrorOnFailure);

				if (ds == null || ds.Tables.Count == 0)
					throw new Exception("Failed to read security settings");

				// if we didn't find any user specific rights, return the group values if available
				if ((ds.Tables[0].Rows.Count > 0 
					&& ds.Tables[0].Rows[0]["CAN_OBSOLETE"] != System.DBNull.Value))
					return Convert.ToInt32(ds.Tables[0].Rows[0]["CAN_OBSOLETE"].ToString());
				// A NULL group sum means no group grants the right, so access is 0 and not an
				// error.
				if ((ds.Tables[1].Rows.Count > 0 
					&& ds.Tables[1].Rows[0]["CAN_OBSOLETE"] == System.DBNull.Value))
					return 0;
				// Any positive group sum is reduced to 1, matching the create check.
				return ((ds.Tables[1].Rows.Count > 0
					&& ds.Tables[1].Rows[0]["CAN_OBSOLETE"] != System.DBNull.Value
					&& Convert.ToInt32(ds.Tables[1].Rows[0]["CAN_OBSOLETE"].ToString()) >= 1) 
					? 1 : 0);
			}
			catch(Exception e)
			{
				try 
				{ 
					// Logging is wrapped so a logging failure cannot replace the original error or
					// stop the -1 return.
					oTools.ErrorLog(e.ToString(), e.Message, "", "Security", "LevelManager");
				}
				catch {}

				ErrorOnFailure = e.Message;
				return -1;
			}
		}

		/// <summary>
		/// read the user access level for a document's genealogy object
		/// </summary>
		/// <param name="LoginName">name of the current user</param>
		/// <param name="GenealogyID">business object under which the document is stored</param>
		/// <param name="DocumentRight">the right to check on the document</param>
		/// <param name="ErrorOnFailure">if the method returns "-1": error encountered</param>
		/// <returns>"-1": error encounterd, "0": no access, "1": access OK</returns>
		public int GetDocAccessGenealogy(
			string LoginName,
			int GenealogyID,
			Enumerators.LevelSecurity.DocumentRights DocumentRight,
			ref string ErrorOnFailure
			)
		{
			try
			{
				// There is one query per result table, and ds.Tables keeps the order of this
				// array, which the checks below rely on.
				string[] sql = new string[4];
				DataSet ds = new DataSet();

				// The column name comes from the first column of the rights table, indexed by the
				// enum value. All four queries read that column under the SECURITY alias.
				string security = Enumerators.LevelSecurity.SecurityColumns_Document[(int) DocumentRight, 0].ToString();

				// read user rights on documents of the genealogy object
				sql[0] = "*, "
					+ "SELECT " + security + " AS SECURITY FROM SEC_OBJECT_DOC_USER INNER JOIN DOC_INFO ON "
					+ "SEC_OBJECT_DOC_USER.IDOC_ID = DOC_INFO.IDOC_ID "
					+ "WHERE "
					+ "SEC_OBJECT_DOC_USER.LOGIN_NAME = N'"+ oTools.CompileSQL(LoginName) +"' AND "
					+ "DOC_INFO.GENO_KEY = "+ GenealogyID;

				// read user rights through user group(s) on document
				sql[1] = "*, "
					+ "SELECT SUM(" + security + ") AS SECURITY "
					+ "FROM "
					+ "SEC_OBJECT_DOC_USER_GRP INNER JOIN "
					+ "DOC_INFO ON SEC_OBJECT_DOC_USER_GRP.IDOC_ID = DOC_INFO.IDOC_ID INNER JOIN "
					+ "USERS_IN_GROUP ON SEC_OBJECT_DOC_USER_GRP.USER_GROUP_ID = USERS_IN_GROUP.GROUP_CODE "
					+ "WHERE "
					+ "USERS_IN_GROUP.LOGIN_NAME = N'"+ oTools.CompileSQL(LoginName) +"' AND "
					+ "DOC_INFO.GENO_KEY = "+ GenealogyID;

				// read user rights on genealogy object
				sql[2] = "*, "
					+ "SELECT " + security + " AS SECURITY FROM SEC_GENEALOGY_USER "
					+ "WHERE "
					+ "GENO_KEY = "+ GenealogyID +" AND "
					+ "LOGIN_NAME = N'"+ oTools.CompileSQL(LoginName) +"'";

				// read user rights through user group(s) on genealogy object
				sql[3] = "*, "
					+ "SELECT SUM(" + security + ") AS SECURITY "
					+ "FROM "
					+ "SEC_GENEALOGY_USER_GRP INNER JOIN "
					+ "USERS_IN_GROUP ON SEC_GENEALOGY_USER_GRP.USER_GROUP_ID = USERS_IN_GROUP.GROUP_CODE "
					+ "WHERE "
					+ "SEC_GENEALOGY_USER_GRP.GENO_KEY = "+ GenealogyID +" AND "
					+ "USERS_IN_GROUP.LOGIN_NAME = N'"+ oTools.CompileSQL(LoginName) +"'";
	
				if (oTools.GetData(oTools.Native, sql, ref ds, ref ErrorOnFailure) < 1)
					throw new Exception(ErrorOnFailure);

				if (ds == null || ds.Tables.Count == 0) throw new Exception("Failed to read security settings");

				// Document-level user rights come first and their value is returned as stored,
				// without being reduced to 0 or 1, so a stored 2 would be returned as 2. The later
				// steps only run when the user has no row or a NULL value here.
				if ((ds.Tables[0].Rows.Count > 0 
					&& ds.Tables[0].Rows[0]["SECURITY"] != System.DBNull.Value)) return Convert.ToInt32(ds.Tables[0].Rows[0]["SECURITY"].ToString());
				// Group rights are summed over all of the user's groups, so one granting group is
				// enough. For example, groups with 0 and 1 give SUM 1, which returns 1.
				if ((ds.Tables[1].Rows.Count > 0 
					&& ds.Tables[1].Rows[0]["SECURITY"] != System.DBNull.Value)) return (Convert.ToInt32(ds.Tables[1].Rows[0]["SECURITY"].ToString()) > 0 ? 1 : 0);

				// Rights on the genealogy object only apply when no document-level value exists.
				// The order is: document user, document group, genealogy user, genealogy group.
				if ((ds.Tables[2].Rows.Count > 0 
					&& ds.Tables[2].Rows[0]["SECURITY"] != System.DBNull.Value)) return (Convert.ToInt32(ds.Tables[2].Rows[0]["SECURITY"].ToString()) > 0 ? 1 : 0);
				// SUM over no matching rows yields NULL, so a user with no groups falls through to
				// 0.
				if ((ds.Tables[3].Rows.Count > 0 
					&& ds.Tables[3].Rows[0]["SECURITY"] != System.DBNull.Value)) return (Convert.ToInt32(ds.Tables[3].Rows[0]["SECURITY"].ToString()) > 0 ? 1 : 0);

				// If no level gives a value, access is denied rather than reported as an error.
				return 0;
			}
			catch (Exception e)
			{
				try 
				{ 
					// Logging is wrapped so a logging failure cannot replace the original error or
					// stop the -1 return.
					oTools.ErrorLog(e.ToString(), e.Message, "", "Security", "LevelManager");
				}
				catch {}

				ErrorOnFailure = e.Message;
				return -1;
			}
		}
	}
}
