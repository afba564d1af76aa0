using System;
using System.Collections.Generic;
using System.Data;
using Shared;

namespace Search
{
	/// <summary>
	/// The common searches of the product's masters. Each lists the master and returns the chosen
	/// row: 1 when one was chosen, 0 when the user cancelled, -1 with sErr.
	/// </summary>
	public partial class CommomSearch
	{
		private Tools oTools;

		/// <summary>
		/// Set for the default document genealogy of a task: only values without values below
		/// them, where documents are stored, are offered.
		/// </summary>
		public bool bFromTaskDefault { get; set; }

		public CommomSearch(ref Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Approval request codes (APR_REQ_CODE, APR_REQ_DESC).
		/// </summary>
		public int Get_ApprovalRequest(ref DataSet oDs, ref string sErr)
		{
			return frmPickList.Pick(ref oTools, "Approval Request Codes", "*, SELECT APR_REQ_CODE, APR_REQ_DESC FROM DOC_APR_REQ_CODES_MSTR ORDER BY APR_REQ_CODE",
				null, ref oDs, ref sErr, "APR_REQ_CODE:Code", "APR_REQ_DESC:Description");
		}

		/// <summary>
		/// Project types (ORDER_TYPE_ID, ORDER_TYPE_DESC).
		/// </summary>
		public int Get_OrderType(ref DataSet oDs, ref string sErr)
		{
			return frmPickList.Pick(ref oTools, "Project Types", "*, SELECT ORDER_TYPE_ID, ORDER_TYPE_DESC FROM ORDER_TYPE_MSTR ORDER BY ORDER_TYPE_DESC",
				null, ref oDs, ref sErr, "ORDER_TYPE_DESC:Project type");
		}

		/// <summary>
		/// Units of measure (UOM_CODE, UOM). Cancelling is not a failure: it returns SUCCESS with no
		/// row, and only an error returns FAILURE.
		/// </summary>
		public int Get_UOM(ref DataSet oDs, ref string sErr)
		{
			if (frmPickList.Pick(ref oTools, "Units of Measure", "*, SELECT UOM_CODE, UOM FROM UOM_MSTR ORDER BY UOM_CODE",
				null, ref oDs, ref sErr, "UOM_CODE:Code", "UOM:Unit") < 0)
				return (int)Constants.FunctionReturn.FAILURE;
			return (int)Constants.FunctionReturn.SUCCESS;
		}

		/// <summary>
		/// The values of the module's genealogy (the module's root too with bIncludeRoot). Returns 1
		/// with the chosen GENO_KEY in iGenoKey and the listed values (GENO_KEY, GENEALOGY_STRING) in
		/// oDtGenealogy.
		/// </summary>
		public int Get_Genealogy(Enumerators.Objects eObject, ref int iGenoKey, ref DataTable oDtGenealogy, ref string sErr, bool bIncludeRoot)
		{
			DataSet oDs = null;
			string sSql = "*, SELECT G.GENO_KEY, G.GENEALOGY_STRING FROM GENEALOGY G WHERE G.OBJECT = @p0 AND (G.LEVEL_NUMBER >= 0 OR @p1 = 1)" +
				" AND (@p2 = 0 OR NOT EXISTS (SELECT 1 FROM GENEALOGY C WHERE C.PARENT_GENO_KEY = G.GENO_KEY)) ORDER BY G.GENEALOGY_STRING";
			int iResult = frmPickList.Pick(ref oTools, "Genealogy", sSql, new object[] { (int)eObject, bIncludeRoot ? 1 : 0, bFromTaskDefault ? 1 : 0 },
				ref oDs, ref sErr, "GENEALOGY_STRING:Genealogy");
			if (iResult != 1)
				return iResult;
			iGenoKey = Convert.ToInt32(oDs.Tables[0].Rows[0]["GENO_KEY"]);
			DataSet oDsList = null;
			if (oTools.GetData(oTools.Native, new string[] { sSql }, new object[] { (int)eObject, bIncludeRoot ? 1 : 0, bFromTaskDefault ? 1 : 0 }, ref oDsList, ref sErr) != 1)
				return -1;
			oDtGenealogy = oDsList.Tables[0];
			return 1;
		}

		/// <summary>
		/// Projects (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION). Returns 1 with the chosen project in oDs,
		/// or with oDs as it was when the user cancelled; -1 with sErr. The multi-select, filter and
		/// enquiry arguments are not used by this module's screens.
		/// </summary>
		public int Get_Order(ref DataSet oDs, bool bMultiSelect, ref string sErr, string sFilter, bool bEnquiries)
		{
			if (frmPickList.Pick(ref oTools, "Projects", "*, SELECT ORDER_ID, ORDER_NO, ORDER_DESCRIPTION FROM ORDER_MASTER ORDER BY ORDER_NO",
				null, ref oDs, ref sErr, "ORDER_NO:Project", "ORDER_DESCRIPTION:Description") < 0)
				return -1;
			return 1;
		}

		/// <summary>
		/// Users of a pool (LOGIN_NAME, USER_NAME), with the users of oDsPool ticked. See
		/// SelectResources. The last two arguments are not used by this module's screens.
		/// </summary>
		public int Get_SelectUsers(ref DataSet oDsPool, ref string sErr, bool bSingleSelect, object oFilter)
		{
			return SelectResources("Select Users", "*, SELECT LOGIN_NAME, USER_NAME, USER_NAME + ' (' + LOGIN_NAME + ')' AS DISPLAY_TEXT FROM USER_MSTR ORDER BY USER_NAME",
				"LOGIN_NAME", "USER_NAME", ref oDsPool, ref sErr);
		}

		/// <summary>
		/// Groups of a pool (GROUP_CODE, GROUP_DESC), with the groups of oDsPool ticked. See
		/// SelectResources.
		/// </summary>
		public int Get_SelectGroups(ref DataSet oDsPool, ref string sErr)
		{
			return SelectResources("Select Groups", "*, SELECT GROUP_CODE, GROUP_DESC, GROUP_DESC AS DISPLAY_TEXT FROM USER_GROUP_MSTR ORDER BY GROUP_DESC",
				"GROUP_CODE", "GROUP_DESC", ref oDsPool, ref sErr);
		}

		/// <summary>
		/// Lets the user tick the pool's members. On OK the pool (table 0 of oDsPool) keeps its rows
		/// and their other columns: newly ticked members are added, and unticked ones are marked
		/// ROW_STATUS 'D' (removed where the pool has no ROW_STATUS). Cancel leaves the pool as it
		/// was. Returns 1, or -1 with sErr.
		/// </summary>
		private int SelectResources(string sCaption, string sSql, string sKey, string sName, ref DataSet oDsPool, ref string sErr)
		{
			DataSet oDsList = null;
			if (oTools.GetData(oTools.Native, new string[] { sSql }, ref oDsList, ref sErr) != 1)
				return -1;
			if (oDsPool == null)
				oDsPool = new DataSet();
			if (oDsPool.Tables.Count == 0)
			{
				oDsPool.Tables.Add();
				oDsPool.Tables[0].Columns.Add(sKey, oDsList.Tables[0].Columns[sKey].DataType);
				oDsPool.Tables[0].Columns.Add(sName, typeof(string));
			}
			DataTable oDtPool = oDsPool.Tables[0];
			bool bStatus = oDtPool.Columns.Contains("ROW_STATUS");
			HashSet<string> oMembers = new HashSet<string>();
			foreach (DataRow oRow in oDtPool.Rows)
				if (oRow.RowState != DataRowState.Deleted && !(bStatus && oRow["ROW_STATUS"].ToString() == "D"))
					oMembers.Add(oRow[sKey].ToString().ToLowerInvariant());

			List<object> oTicked;
			using (frmSelectResources oSelect = new frmSelectResources())
			{
				oSelect.Text = sCaption;
				oSelect.ShowList(oDsList.Tables[0], sKey, "DISPLAY_TEXT", oMembers);
				if (oSelect.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					return 1;
				oTicked = oSelect.CheckedKeys;
			}

			HashSet<string> oNew = new HashSet<string>();
			foreach (object oKey in oTicked)
				oNew.Add(oKey.ToString().ToLowerInvariant());
			foreach (DataRow oRow in new List<DataRow>(oDtPool.Select()))
			{
				string sMember = oRow[sKey].ToString().ToLowerInvariant();
				if (bStatus)
					oRow["ROW_STATUS"] = !oNew.Contains(sMember) ? "D" : oRow["ROW_STATUS"].ToString() == "D" ? "O" : oRow["ROW_STATUS"];
				else if (!oNew.Contains(sMember))
					oRow.Delete();
				oNew.Remove(sMember);
			}
			foreach (DataRow oListRow in oDsList.Tables[0].Rows)
			{
				if (!oNew.Contains(oListRow[sKey].ToString().ToLowerInvariant()))
					continue;
				DataRow oRow = oDtPool.NewRow();
				oRow[sKey] = oListRow[sKey];
				if (oDtPool.Columns.Contains(sName))
					oRow[sName] = oListRow[sName];
				if (bStatus)
					oRow["ROW_STATUS"] = "N";
				oDtPool.Rows.Add(oRow);
			}
			oDtPool.AcceptChanges();
			return 1;
		}
	}
}
