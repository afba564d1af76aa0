using System;
using System.Data;
using Shared;

namespace Search
{
	/// <summary>
	/// The part type search: lists PART_TYPE_MASTER; coDs holds the chosen part type
	/// (PART_TYPE_ID, PART_TYPE_CODE) after OK, and no table after Cancel.
	/// </summary>
	public class frmSearchPartType : frmPickList
	{
		public frmSearchPartType(ref Tools roTools, Enumerators.SearchIds eSearch, Enumerators.SearchSelection eSelection, string sFilter)
			: base(ref roTools)
		{
			string sErr = string.Empty;
			DataSet oDs = null;
			if (oTools.GetData(oTools.Native, new string[] { "*, SELECT PART_TYPE_ID, PART_TYPE_CODE, PART_TYPE_DESC FROM PART_TYPE_MASTER WHERE PART_TYPE_CODE LIKE @p0 ORDER BY PART_TYPE_CODE" },
				new object[] { (sFilter ?? string.Empty) + "%" }, ref oDs, ref sErr) != 1)
				throw new Exception(sErr);
			MultiSelect = eSelection != Enumerators.SearchSelection.Single;
			ShowList(oDs.Tables[0], "PART_TYPE_CODE:Part type", "PART_TYPE_DESC:Description");
		}

		public DataSet coDs
		{
			get { return SelectedRows; }
		}
	}
}
