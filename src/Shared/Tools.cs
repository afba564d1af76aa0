using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;

namespace Shared
{
	/// <summary>
	/// The session of one logged-in user: database access through the connection named by
	/// Native, messages, logs and the requests the module hands to its host.
	/// </summary>
	public partial class Tools
	{
		private string sLoginName;
		private string sNative;
		private string sApplicationName;
		private int iIntegratePart = -1;
		private int iServerIDOfLoginURL = 0;
		private string sExplorerLevelName = string.Empty;
		private string sWebToken = string.Empty;

		/// <summary>
		/// Raised when a screen asks for help; the host shows it.
		/// </summary>
		public event EventHandler HelpRequested;

		/// <summary>
		/// sNativeName names a connection string in the application's configuration.
		/// </summary>
		public Tools(string sLogin, string sNativeName)
		{
			sLoginName = sLogin;
			sNative = sNativeName;
			sApplicationName = ConfigurationManager.AppSettings["ApplicationName"] ?? "Level Manager";
		}

		#region Properties
		public string LoginName
		{
			get { return sLoginName; }
		}

		/// <summary>
		/// The user that records are stamped with (CREATED_BY): the login name.
		/// </summary>
		public string UserId
		{
			get { return sLoginName; }
		}

		public string Native
		{
			get { return sNative; }
		}

		public string ApplicationName
		{
			get { return sApplicationName; }
		}

		/// <summary>
		/// SYS_CONFIG.INTEGRATE_PART, read once; 0 when it cannot be read.
		/// </summary>
		public int IntegratePart
		{
			get
			{
				if (iIntegratePart == -1)
				{
					string sErr = string.Empty;
					DataSet oDs = null;
					iIntegratePart = 0;
					if (GetData(sNative, new string[] { "*, SELECT INTEGRATE_PART FROM SYS_CONFIG" }, ref oDs, ref sErr) == 1
						&& oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
						iIntegratePart = ConvertToInt(oDs.Tables[0].Rows[0]["INTEGRATE_PART"].ToString());
				}
				return iIntegratePart;
			}
		}

		/// <summary>
		/// SERVER_MST id of the login server; 0 until GetLoginServerIDUsingURL has found it.
		/// </summary>
		public int ServerIDOfLoginURL
		{
			get { return iServerIDOfLoginURL; }
		}

		/// <summary>
		/// The genealogy string the host's explorer view is pointed at.
		/// </summary>
		public string sLevelName
		{
			get { return sExplorerLevelName; }
			set { sExplorerLevelName = value; }
		}

		/// <summary>
		/// The login's web API token; empty until Relogin has signed in.
		/// </summary>
		public string sToken
		{
			get { return sWebToken; }
		}
		#endregion

		#region Database
		/// <summary>
		/// Runs each statement (null slots are skipped) and returns one table per result set, in
		/// order, with upper-case column names. Returns 1, or -1 with the message in sErr.
		/// </summary>
		public int GetData(string sNativeName, string[] sSql, ref DataSet oDs, ref string sErr)
		{
			return GetData(sNativeName, sSql, null, ref oDs, ref sErr);
		}

		/// <summary>
		/// As GetData, with oParameters bound to @p0, @p1, ... of every statement.
		/// </summary>
		public int GetData(string sNativeName, string[] sSql, object[] oParameters, ref DataSet oDs, ref string sErr)
		{
			try
			{
				DataSet oResult = new DataSet();
				using (DbConnection oCon = OpenConnection(sNativeName))
				{
					foreach (string sStatement in sSql ?? new string[0])
					{
						if (sStatement == null)
							continue;
						using (DbCommand oCmd = CreateCommand(oCon, sStatement, oParameters))
						using (DbDataReader oReader = oCmd.ExecuteReader())
						{
							do
							{
								if (oReader.FieldCount > 0)
									oResult.Tables.Add(ReadTable(oReader));
							} while (oReader.NextResult());
						}
					}
				}
				oDs = oResult;
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Runs all statements (null slots are skipped) in one transaction. Returns 1, or -1 with
		/// the message in sErr after rolling back.
		/// </summary>
		public int ExecuteSQL(string sNativeName, string[] sSql, ref string[] sOut, ref string sErr)
		{
			return ExecuteSQL(sNativeName, sSql, null, ref sErr);
		}

		/// <summary>
		/// As ExecuteSQL, with oParameters[i] bound to @p0, @p1, ... of statement i.
		/// </summary>
		public int ExecuteSQL(string sNativeName, string[] sSql, object[][] oParameters, ref string sErr)
		{
			try
			{
				using (DbConnection oCon = OpenConnection(sNativeName))
				using (DbTransaction oTrans = oCon.BeginTransaction())
				{
					for (int i = 0; sSql != null && i < sSql.Length; i++)
					{
						if (sSql[i] == null)
							continue;
						using (DbCommand oCmd = CreateCommand(oCon, sSql[i], oParameters == null ? null : oParameters[i]))
						{
							oCmd.Transaction = oTrans;
							oCmd.ExecuteNonQuery();
						}
					}
					oTrans.Commit();
				}
				return 1;
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
				return -1;
			}
		}

		/// <summary>
		/// Doubles the quotes of a value that goes into a string literal, and trims it.
		/// </summary>
		public string CompileSQL(string sValue)
		{
			return sValue == null ? string.Empty : sValue.Trim().Replace("'", "''");
		}

		public int ConvertToInt(string sValue)
		{
			int iValue;
			return int.TryParse(sValue, out iValue) ? iValue : 0;
		}

		/// <summary>
		/// The database server's current date and time in sDate. Returns 1, or -1 with sErr.
		/// </summary>
		public int GetDate(ref string sDate, ref string sErr)
		{
			DataSet oDs = null;
			if (GetData(sNative, new string[] { "*, SELECT GETDATE() AS SERVER_DATE" }, ref oDs, ref sErr) != 1)
				return -1;
			sDate = oDs.Tables[0].Rows[0]["SERVER_DATE"].ToString();
			return 1;
		}

		/// <summary>
		/// Looks the login server up in SERVER_MST by the web address in the settings.
		/// </summary>
		public void GetLoginServerIDUsingURL(ref string sErr)
		{
			DataSet oDs = null;
			if (GetData(sNative, new string[] { "SELECT SERVER_ID FROM SERVER_MST WHERE LOGIN_URL = @p0" },
				new object[] { ConfigurationManager.AppSettings["WebApiUrl"] ?? string.Empty }, ref oDs, ref sErr) == 1
				&& oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
				iServerIDOfLoginURL = ConvertToInt(oDs.Tables[0].Rows[0]["SERVER_ID"].ToString());
		}

		private static DbCommand CreateCommand(DbConnection oCon, string sStatement, object[] oParameters)
		{
			DbCommand oCmd = oCon.CreateCommand();
			oCmd.CommandText = StripPrefix(sStatement);
			for (int i = 0; oParameters != null && i < oParameters.Length; i++)
			{
				DbParameter oParameter = oCmd.CreateParameter();
				oParameter.ParameterName = "p" + i;
				oParameter.Value = oParameters[i] ?? DBNull.Value;
				oCmd.Parameters.Add(oParameter);
			}
			return oCmd;
		}

		private static string StripPrefix(string sStatement)
		{
			string sText = sStatement.TrimStart();
			if (sText.StartsWith("*"))
			{
				sText = sText.Substring(1).TrimStart();
				if (sText.StartsWith(","))
					sText = sText.Substring(1);
			}
			return sText;
		}

		private static DbConnection OpenConnection(string sNativeName)
		{
			ConnectionStringSettings oSettings = ConfigurationManager.ConnectionStrings[sNativeName];
			if (oSettings == null)
				throw new Exception("No connection string named '" + sNativeName + "' is configured.");
			DbConnection oCon = DbProviderFactories.GetFactory(oSettings.ProviderName).CreateConnection();
			oCon.ConnectionString = oSettings.ConnectionString;
			oCon.Open();
			return oCon;
		}

		private static DataTable ReadTable(DbDataReader oReader)
		{
			DataTable oTable = new DataTable();
			for (int i = 0; i < oReader.FieldCount; i++)
			{
				string sName = oReader.GetName(i).ToUpperInvariant();
				string sUnique = sName;
				for (int n = 1; oTable.Columns.Contains(sUnique); n++)
					sUnique = sName + n;
				oTable.Columns.Add(sUnique, oReader.GetFieldType(i));
			}
			object[] oValues = new object[oReader.FieldCount];
			while (oReader.Read())
			{
				oReader.GetValues(oValues);
				oTable.Rows.Add(oValues);
			}
			oTable.AcceptChanges();
			return oTable;
		}
		#endregion

		/// <summary>
		/// Signs the login in to the web API (api/Login under the WebApiUrl setting) for a new
		/// sToken. Returns 1, or -1 with sMsg.
		/// </summary>
		public int Relogin(ref string sMsg)
		{
			try
			{
				System.Web.Script.Serialization.JavaScriptSerializer oJson = new System.Web.Script.Serialization.JavaScriptSerializer();
				using (System.Net.WebClient oClient = new System.Net.WebClient())
				{
					oClient.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
					string sAnswer = oClient.UploadString((ConfigurationManager.AppSettings["WebApiUrl"] ?? string.Empty).TrimEnd('/') + "/api/Login",
						oJson.Serialize(new { LoginName = sLoginName }));
					sWebToken = Convert.ToString(oJson.Deserialize<System.Collections.Generic.Dictionary<string, object>>(sAnswer)["Token"]);
				}
				if (sWebToken.Length > 0)
					return 1;
				sMsg = "The web API did not sign in " + sLoginName + ".";
				return -1;
			}
			catch (Exception ex)
			{
				sMsg = ex.Message;
				return -1;
			}
		}

		#region Messages and logs
		/// <summary>
		/// The catalogue text of message iId, or sText where the catalogue has none.
		/// </summary>
		public string GetMessage(string sText, int iId, bool bDefault)
		{
			string sCatalogue = WMsg.MsgManager.GetMessage(iId.ToString());
			return sCatalogue == iId.ToString() ? sText : sCatalogue;
		}

		/// <summary>
		/// Shows a progress text in the host's status line; Msg() clears it.
		/// </summary>
		public void Msg(string sText)
		{
			System.Diagnostics.Trace.WriteLine(sText, sApplicationName);
		}

		public void Msg()
		{
			Msg(string.Empty);
		}

		public void ErrorLog(string sDetails, string sMessage, string sMethod, string sForm, string sModule)
		{
			WriteLogLine("ERROR", sModule + "/" + sForm + "/" + sMethod + ": " + sMessage + Environment.NewLine + sDetails);
		}

		public void WriteLog(Enumerators.LogOperations eOperation, Enumerators.Objects eObject, int iObjectId, int iRevision, int iGenoKey, int iStatus, string sRemarks, ref string sErr)
		{
			try
			{
				WriteLogLine("AUDIT", eOperation + " " + eObject + " object " + iObjectId + " genealogy " + iGenoKey + ": " + sRemarks);
			}
			catch (Exception ex)
			{
				sErr = ex.Message;
			}
		}

		private void WriteLogLine(string sKind, string sText)
		{
			string sFile = ConfigurationManager.AppSettings["LogFile"];
			if (string.IsNullOrEmpty(sFile))
				sFile = Path.Combine(Path.GetTempPath(), "LevelManager.log");
			File.AppendAllText(sFile, DateTime.Now.ToString("s") + " " + sKind + " " + sLoginName + " " + sText + Environment.NewLine);
		}
		#endregion

		/// <summary>
		/// Hands a help request to the host.
		/// </summary>
		public void ShowHelp_Event()
		{
			if (HelpRequested != null)
				HelpRequested(this, EventArgs.Empty);
		}
	}
}
