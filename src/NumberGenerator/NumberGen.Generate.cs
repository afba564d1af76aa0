using System;
using System.Data;
using System.Text.RegularExpressions;

namespace NumberGenerator
{
	/// <summary>
	/// Number generation from a template's format (NGEN_TEMPLATE_FORMAT): {FIELD} takes the value
	/// of that field from the field map, a run of # the next running number with that many digits.
	/// </summary>
	public partial class NumberGen
	{
		/// <summary>
		/// Generates iCount numbers with template iTemplate (sGenerateBy "TEMPLATE"), or with the first
		/// template of object iTemplate (a Nucleus_Objects value, sGenerateBy "MODULE"). oDsMapField
		/// holds FIELD_NAME, VALUE. oDsGenerated gets table 0 (ID, SLNO, QUERY: checks to run), table
		/// 1 (ID, PROJECT_ID, TEMPLATE_ID, GENERATED_NO, ASSIGNED: the numbers) and table 2 (ID, SLNO,
		/// QUERY: the statements that take the numbers when the object is saved). A template without
		/// a format gives no number. Returns 1, or -1 with sErr.
		/// </summary>
		public int Generate(int iTemplate, string sGenerateBy, int iProjectId, int iCount, DataSet oDsMapField, object oObject,
			ref DataSet oDsGenerated, ref string sErr, ref int iRowCount, bool bPreview)
		{
			try
			{
				DataSet oDs = null;
				if (oTools.GetData(oTools.Native, new string[] { "*, SELECT TOP 1 M.TEMPLATE_ID, F.FORMAT, ISNULL(F.LAST_NO, 0) AS LAST_NO"
					+ " FROM NGEN_TEMPLATE_MASTER M LEFT JOIN NGEN_TEMPLATE_FORMAT F ON F.TEMPLATE_ID = M.TEMPLATE_ID"
					+ " WHERE (@p1 = 'TEMPLATE' AND M.TEMPLATE_ID = @p0) OR (@p1 = 'MODULE' AND M.OBJECT_TYPE = @p0) ORDER BY M.TEMPLATE_ID" },
					new object[] { iTemplate, sGenerateBy }, ref oDs, ref sErr) != 1)
					return -1;

				oDsGenerated = new DataSet();
				DataTable dtQueries = oDsGenerated.Tables.Add("QUERIES");
				dtQueries.Columns.Add("ID", typeof(int));
				dtQueries.Columns.Add("SLNO", typeof(int));
				dtQueries.Columns.Add("QUERY", typeof(string));
				DataTable dtNumbers = oDsGenerated.Tables.Add("NUMBERS");
				dtNumbers.Columns.Add("ID", typeof(int));
				dtNumbers.Columns.Add("PROJECT_ID", typeof(int));
				dtNumbers.Columns.Add("TEMPLATE_ID", typeof(int));
				dtNumbers.Columns.Add("GENERATED_NO", typeof(string));
				dtNumbers.Columns.Add("ASSIGNED", typeof(int));
				DataTable dtCommands = dtQueries.Clone();
				dtCommands.TableName = "COMMANDS";
				oDsGenerated.Tables.Add(dtCommands);
				iRowCount = 0;
				if (oDs.Tables[0].Rows.Count == 0 || oDs.Tables[0].Rows[0]["FORMAT"] == DBNull.Value)
					return 1;

				int iTemplateId = Convert.ToInt32(oDs.Tables[0].Rows[0]["TEMPLATE_ID"]);
				int iLastNo = Convert.ToInt32(oDs.Tables[0].Rows[0]["LAST_NO"]);
				string sFormat = Regex.Replace(oDs.Tables[0].Rows[0]["FORMAT"].ToString(), @"\{(\w+)\}", m => MapValue(oDsMapField, m.Groups[1].Value));
				for (int i = 1; i <= Math.Max(1, iCount); i++)
				{
					int iNo = iLastNo + i;
					string sNumber = Regex.Replace(sFormat, "#+", m => iNo.ToString().PadLeft(m.Length, '0'));
					dtNumbers.Rows.Add(i, iProjectId, iTemplateId, sNumber, 0);
					oDsGenerated.Tables[2].Rows.Add(i, 1, "UPDATE NGEN_TEMPLATE_FORMAT SET LAST_NO = " + iNo + " WHERE TEMPLATE_ID = " + iTemplateId + " AND LAST_NO < " + iNo);
					iRowCount++;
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
		/// One number of template (or object) iTemplate, in sNumber; the attributes are not mapped
		/// here. Returns 1, or -1 with sErr.
		/// </summary>
		public int Generate(int iTemplate, string sGenerateBy, object oObject, ref string sNumber, ref string sErr, DataSet oDsAttr,
			ref DataSet oDsAttrValue, ref int iNumberMaskId, bool bPreview)
		{
			DataSet oDsGenerated = null;
			int iRowCount = 0;
			if (Generate(iTemplate, sGenerateBy, -1, 1, null, oObject, ref oDsGenerated, ref sErr, ref iRowCount, bPreview) != 1)
				return -1;
			sNumber = iRowCount > 0 ? oDsGenerated.Tables[1].Rows[0]["GENERATED_NO"].ToString() : string.Empty;
			iNumberMaskId = iTemplate;
			return 1;
		}

		private static string MapValue(DataSet oDsMapField, string sField)
		{
			if (oDsMapField == null || oDsMapField.Tables.Count == 0)
				return string.Empty;
			DataRow[] dr = oDsMapField.Tables[0].Select("FIELD_NAME = '" + sField.Replace("'", "''") + "'");
			return dr.Length > 0 ? dr[0]["VALUE"].ToString() : string.Empty;
		}
	}
}
