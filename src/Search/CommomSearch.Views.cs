using System;
using System.Collections.Generic;
using System.Data;
using Shared;

namespace Search
{
	/// <summary>
	/// The searches the screen customisation uses for default values and project views.
	/// </summary>
	public partial class CommomSearch
	{
		/// <summary>
		/// Set by the screen customisation, which chooses several projects for a view.
		/// </summary>
		public bool bFromGenealogyUICustomization { get; set; }

		/// <summary>
		/// A value of the module's genealogy: 1 with its GENO_KEY in iGenoKey and its row (GENO_KEY,
		/// GENEALOGY_STRING) in oDtGenealogy, 0 when the user cancelled, -1 with sErr.
		/// </summary>
		public int Get_Genealogy(Enumerators.Objects eObject, ref int iGenoKey, ref DataTable oDtGenealogy, ref string sErr)
		{
			DataTable dtAll = null;
			int iResult = Get_Genealogy(eObject, ref iGenoKey, ref dtAll, ref sErr, false);
			if (iResult == 1)
			{
				oDtGenealogy = dtAll.Clone();
				foreach (DataRow dr in dtAll.Select("GENO_KEY = " + iGenoKey))
					oDtGenealogy.ImportRow(dr);
			}
			return iResult;
		}

		/// <summary>
		/// Projects (ORDER_ID, ORDER_NO, ORDER_DESCRIPTION), several at a time: the projects whose
		/// ids sSelectedIDs lists (comma separated) start ticked. On OK oDs holds the ticked ones and
		/// sSelectedIDs and sSelectedNames list their ids and numbers; Cancel leaves them as they were.
		/// </summary>
		public void Get_Order(ref DataSet oDs, ref string sSelectedIDs, ref string sSelectedNames, bool bMultiSelect)
		{
			string sErr = string.Empty;
			DataSet oDsList = null;
			if (oTools.GetData(oTools.Native, new string[] { "*, SELECT ORDER_ID, ORDER_NO, ORDER_DESCRIPTION, ORDER_NO + ' - ' + ISNULL(ORDER_DESCRIPTION, '') AS DISPLAY_TEXT"
				+ " FROM ORDER_MASTER ORDER BY ORDER_NO" }, ref oDsList, ref sErr) != 1)
				throw new Exception(sErr);
			List<string> oTicked = new List<string>((sSelectedIDs ?? string.Empty).Split(','));
			List<object> oChecked;
			using (frmSelectResources oSelect = new frmSelectResources())
			{
				oSelect.Text = "Projects";
				oSelect.ShowList(oDsList.Tables[0], "ORDER_ID", "DISPLAY_TEXT", oTicked);
				if (oSelect.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					return;
				oChecked = oSelect.CheckedKeys;
			}
			DataTable dtChosen = oDsList.Tables[0].Clone();
			List<string> oIDs = new List<string>(), oNames = new List<string>();
			foreach (DataRow dr in oDsList.Tables[0].Rows)
			{
				if (!oChecked.Contains(dr["ORDER_ID"]))
					continue;
				dtChosen.ImportRow(dr);
				oIDs.Add(dr["ORDER_ID"].ToString());
				oNames.Add(dr["ORDER_NO"].ToString());
			}
			oDs = new DataSet();
			oDs.Tables.Add(dtChosen);
			sSelectedIDs = string.Join(",", oIDs.ToArray());
			sSelectedNames = string.Join(",", oNames.ToArray());
		}

		/// <summary>
		/// Document origins (ID, DESCR). Returns 1 (oDs untouched when the user cancelled), or -1 with
		/// sErr; so do the origin-name searches below.
		/// </summary>
		public int Get_OriginType(ref DataSet oDs, ref string sErr)
		{
			return PickOne("Document Origins", "*, SELECT ID, DESCR FROM DOC_ORG_MSTR ORDER BY ID", ref oDs, ref sErr, "DESCR:Origin");
		}

		/// <summary>
		/// Customers (CUSTOMER_CODE, NAME).
		/// </summary>
		public int Get_Customer(ref DataSet oDs, ref string sErr)
		{
			return PickOne("Customers", "*, SELECT CUSTOMER_CODE, NAME FROM CUSTOMER_MSTR ORDER BY NAME", ref oDs, ref sErr, "CUSTOMER_CODE:Code", "NAME:Customer");
		}

		/// <summary>
		/// Vendors (VENDOR_CODE, VENDOR_NAME).
		/// </summary>
		public int Get_Vendor(ref DataSet oDs, ref string sErr)
		{
			return PickOne("Vendors", "*, SELECT VENDOR_CODE, VENDOR_NAME FROM VENDOR_MSTR ORDER BY VENDOR_NAME", ref oDs, ref sErr, "VENDOR_CODE:Code", "VENDOR_NAME:Vendor");
		}

		/// <summary>
		/// Other units of the company (OTHER_UNIT_CODE, OTHER_UNIT_NAME).
		/// </summary>
		public int Get_OtherUnit(ref DataSet oDs, ref string sErr)
		{
			return PickOne("Other Units", "*, SELECT OTHER_UNIT_CODE, OTHER_UNIT_NAME FROM OTHER_UNIT_MSTR ORDER BY OTHER_UNIT_NAME", ref oDs, ref sErr,
				"OTHER_UNIT_CODE:Code", "OTHER_UNIT_NAME:Unit");
		}

		/// <summary>
		/// Disciplines (DISPLN_CODE, DISPLN_NAME); iFilter is not used by this module's screens.
		/// </summary>
		public int Get_Discipline(ref DataSet oDs, int iFilter, ref string sErr)
		{
			return PickOne("Disciplines", "*, SELECT DISPLN_CODE, DISPLN_NAME FROM DISCIPLINE_MSTR ORDER BY DISPLN_NAME", ref oDs, ref sErr,
				"DISPLN_CODE:Code", "DISPLN_NAME:Discipline");
		}

		private int PickOne(string sCaption, string sSql, ref DataSet oDs, ref string sErr, params string[] sShown)
		{
			return frmPickList.Pick(ref oTools, sCaption, sSql, null, ref oDs, ref sErr, sShown) < 0 ? -1 : 1;
		}
	}
}
