using System;
using System.Data;

namespace NumberGenerator
{
	/// <summary>
	/// The number generator: its numbering templates per object (NGEN_TEMPLATE_MASTER).
	/// </summary>
	public partial class NumberGen
	{
		private Shared.Tools oTools;

		public NumberGen(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Lets the user choose a numbering template of the object type (a Nucleus_Objects value).
		/// Returns 1 with the template in iTemplateId and sTemplate; when cancelled 0, and on error -1
		/// with sErr, both with iTemplateId -1 and sTemplate empty.
		/// </summary>
		public int Get_Template(int iObjectType, ref int iTemplateId, ref string sTemplate, ref string sErr)
		{
			DataSet oDs = null;
			iTemplateId = -1;
			sTemplate = string.Empty;
			int iResult = Search.frmPickList.Pick(ref oTools, "Numbering Templates", "*, SELECT TEMPLATE_ID, TEMPLATE_DESC FROM NGEN_TEMPLATE_MASTER WHERE OBJECT_TYPE = @p0 ORDER BY TEMPLATE_DESC",
				new object[] { iObjectType }, ref oDs, ref sErr, "TEMPLATE_DESC:Template");
			if (iResult == 1)
			{
				iTemplateId = Convert.ToInt32(oDs.Tables[0].Rows[0]["TEMPLATE_ID"]);
				sTemplate = oDs.Tables[0].Rows[0]["TEMPLATE_DESC"].ToString();
			}
			return iResult;
		}
	}
}
