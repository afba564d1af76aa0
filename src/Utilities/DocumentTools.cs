using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Utilities
{
	/// <summary>
	/// Document services of the screen customisation: sheet sizes, revision series, and the
	/// statements that save a customised view.
	/// </summary>
	public class DocumentTools
	{
		private Shared.Tools oTools;

		/// <summary>
		/// What a view is saved for: the genealogy (and those sharing the view), or also every
		/// genealogy with the same level code.
		/// </summary>
		public enum Operation
		{
			UICustomization = 0,
			UIDefault = 1
		}

		public DocumentTools(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// The sheet sizes (SHT_SIZE, SHT_DESC). Returns 1, or -1 with sErr.
		/// </summary>
		public int GetSheetSize(ref DataSet oDs, ref string sErr)
		{
			return oTools.GetData(oTools.Native, new string[] { "*, SELECT SHT_SIZE, SHT_DESC FROM DOC_SIZE_MSTR ORDER BY SHT_DESC" }, ref oDs, ref sErr);
		}

		/// <summary>
		/// The revisions of series iRevSeriesID (INTERNAL_REV_NO, EXTERNAL_REV_NO) in order. Returns 1,
		/// or -1 with sErr.
		/// </summary>
		public int GetRevisionSeriesDetailsForDocument(int iRevSeriesID, ref DataSet oDs, ref string sErr)
		{
			return oTools.GetData(oTools.Native, new string[] { "*, SELECT INTERNAL_REV_NO, EXTERNAL_REV_NO FROM REV_SERIES_DTL_MSTR WHERE REV_SERIES_ID = @p0 ORDER BY INTERNAL_REV_NO" },
				new object[] { iRevSeriesID }, ref oDs, ref sErr);
		}

		/// <summary>
		/// As Validate_ReplaceView, with the statements one an element.
		/// </summary>
		public int Validate_ReplaceView_3(int iGenoKey, int iViewID, DataSet oDsAdd, DataSet oDsDetails, int iGenoItemEdited, int iObjType,
			int iCustomizeObj, out ArrayList alSQLs, out DataSet oDsReturn, Operation eOperation, out string sErr)
		{
			List<string> oStatements = new List<string>();
			int iReturn = ReplaceView(iGenoKey, iViewID, iCustomizeObj == 0 ? oDsAdd : oDsDetails, iGenoItemEdited, iObjType, iCustomizeObj, oStatements, out oDsReturn, eOperation, out sErr);
			alSQLs = new ArrayList(oStatements);
			return iReturn;
		}

		/// <summary>
		/// Checks that view iViewID of screen iCustomizeObj can be saved as the grid holds it (the
		/// first table of oDsAdd for an Add screen, of oDsDetails for a Details screen), and gives the
		/// statements that save it for genealogy iGenoKey and, when the genealogy's view was edited
		/// (iGenoItemEdited 1), for the other genealogies that show the view on that screen; with
		/// Operation.UIDefault also for the genealogies with the same level code. A genealogy lacking a
		/// shown custom property of the view cannot take it: such genealogies are listed in oDsReturn
		/// and -1 is returned. Returns 1, or -1 with sErr on an error.
		/// </summary>
		public int Validate_ReplaceView(int iGenoKey, int iViewID, DataSet oDsAdd, DataSet oDsDetails, int iGenoItemEdited, int iObjType,
			int iCustomizeObj, out string sSQL, out DataSet oDsReturn, Operation eOperation, out string sErr)
		{
			List<string> oStatements = new List<string>();
			bool bAddScreen = iCustomizeObj == (int)Shared.Tools.Customize_Object.PART || iCustomizeObj == (int)Shared.Enumerators.CustomizeType.Task;
			int iReturn = ReplaceView(iGenoKey, iViewID, bAddScreen ? oDsAdd : oDsDetails, iGenoItemEdited, iObjType, iCustomizeObj, oStatements, out oDsReturn, eOperation, out sErr);
			sSQL = string.Join(";", oStatements.ToArray());
			return iReturn;
		}

		private int ReplaceView(int iGenoKey, int iViewID, DataSet oDsView, int iGenoItemEdited, int iObjType, int iCustomizeObj,
			List<string> oStatements, out DataSet oDsReturn, Operation eOperation, out string sErr)
		{
			sErr = string.Empty;
			oDsReturn = null;
			if (oDsView == null || oDsView.Tables.Count == 0)
				return 1;
			DataTable dtView = oDsView.Tables[0];

			// The other genealogies of the module that take the view, with the custom properties each has.
			DataSet oDs = null;
			string sOthers = "*, SELECT G.GENO_KEY, G.GENEALOGY_STRING, C.FIELD_NAME FROM GENEALOGY G"
				+ " OUTER APPLY GET_CUSTOM_CHAR_DETAILS(G.GENO_KEY, @p3, @p4) C"
				+ " WHERE G.GENO_KEY <> @p0 AND @p5 = 1 AND (G.GENO_KEY IN (SELECT L.GENO_KEY FROM OBJECT_GENO_VIEW_LINK L"
				+ " WHERE L.VIEW_ID = @p1 AND L.CUSTOMIZE_OBJECT = @p2 AND L.IS_SELECTED_VIEW = 1)"
				+ " OR (@p6 = 1 AND EXISTS (SELECT 1 FROM GENEALOGY G1 WHERE G1.GENO_KEY = @p0 AND G1.LEVEL_CODE = G.LEVEL_CODE AND G1.OBJECT = G.OBJECT)))"
				+ " ORDER BY G.GENEALOGY_STRING";
			if (oTools.GetData(oTools.Native, new string[] { sOthers }, new object[] { iGenoKey, iViewID, iCustomizeObj, iObjType, oTools.LoginName,
				iGenoItemEdited, eOperation == Operation.UIDefault ? 1 : 0 }, ref oDs, ref sErr) != 1)
				return -1;

			DataTable dtMissing = new DataTable();
			dtMissing.Columns.Add("Genealogy", typeof(string));
			dtMissing.Columns.Add("Missing Properties", typeof(string));
			List<int> oTargets = new List<int>();
			oTargets.Add(iGenoKey);
			foreach (DataRow drOther in oDs.Tables[0].Rows)
			{
				int iOther = Convert.ToInt32(drOther["GENO_KEY"]);
				if (oTargets.Contains(iOther))
					continue;
				oTargets.Add(iOther);
				List<string> oMissing = new List<string>();
				foreach (DataRow dr in dtView.Select("IS_CUSTOM = 1 AND ICHECK = 1"))
					if (oDs.Tables[0].Select("GENO_KEY = " + iOther + " AND FIELD_NAME = '" + dr["FIELD_NAME"].ToString().Replace("'", "''") + "'").Length == 0)
						oMissing.Add(dr["FIELD_DESCRIPTION"].ToString());
				if (oMissing.Count > 0)
					dtMissing.Rows.Add(drOther["GENEALOGY_STRING"].ToString(), string.Join(", ", oMissing.ToArray()));
			}
			if (dtMissing.Rows.Count > 0)
			{
				oDsReturn = new DataSet();
				oDsReturn.Tables.Add(dtMissing);
				return -1;
			}

			// The fields of the view, with the group each one has in the grid.
			List<string> oRows = new List<string>();
			foreach (DataRow dr in dtView.Rows)
			{
				int iGroupID = oTools.ConvertToInt(dr["GROUP_ID"].ToString());
				if (oDsView.Tables.Count > 2 && dr["GROUP_DESCRIPTION"] != DBNull.Value)
				{
					DataRow[] drGroup = oDsView.Tables[2].Select("GROUP_DESCRIPTION = '" + dr["GROUP_DESCRIPTION"].ToString().Replace("'", "''") + "'");
					if (drGroup.Length > 0)
						iGroupID = oTools.ConvertToInt(drGroup[0]["GROUP_ID"].ToString());
				}
				oRows.Add(", " + iGroupID + ", N'" + oTools.CompileSQL(dr["FIELD_NAME"].ToString()) + "', "
					+ oTools.ConvertToInt(dr["IS_MANDATORY"].ToString()) + ", N'" + oTools.CompileSQL(dr["DEFAULT_VALUE"].ToString()) + "', "
					+ oTools.ConvertToInt(dr["IS_CORRESPONDENCE"].ToString()) + ", " + iViewID + ", 1, 1, N'" + oTools.CompileSQL(dr["DEFAULT_VALUE_INTERNAL"].ToString()) + "', "
					+ oTools.ConvertToInt(dr["DEFAULT_VALUE_INTERNAL_ID"].ToString()) + ", " + oTools.ConvertToInt(dr["IS_CUSTOM"].ToString()) + ", "
					+ oTools.ConvertToInt(dr["SL_NO"].ToString()) + ", " + oTools.ConvertToInt(dr["ICHECK"].ToString()) + ", " + iCustomizeObj + ")");
			}
			foreach (int iTarget in oTargets)
			{
				oStatements.Add("DELETE FROM OBJECT_GENO_FIELDS WHERE GENO_KEY = " + iTarget + " AND VIEW_ID = " + iViewID + " AND CUSTOMIZE_OBJECT = " + iCustomizeObj);
				if (oRows.Count > 0)
					oStatements.Add("INSERT INTO OBJECT_GENO_FIELDS (GENO_KEY, GROUP_ID, FIELD_NAME, IS_MANDATORY, DEFAULT_VALUE, IS_CORRESPONDENCE, VIEW_ID,"
						+ " IS_SELECTED_VIEW, IS_MODIFIED, DEFAULT_VALUE_INTERNAL, DEFAULT_VALUE_INTERNAL_ID, IS_CUSTOM, SL_NO, DISPLAY, CUSTOMIZE_OBJECT) VALUES "
						+ "(" + iTarget + string.Join(", (" + iTarget, oRows.ToArray()));
			}
			return 1;
		}
	}
}
