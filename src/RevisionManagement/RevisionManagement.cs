using System;
using System.Data;
using WBizLogics;

namespace RevisionManagement
{
	/// <summary>
	/// Revision series of the product: the search of the series of one kind.
	/// </summary>
	public class RevisionManagement
	{
		private Shared.Tools oTools;
		private CEnum.RevisionSeries eRevisionSeries = CEnum.RevisionSeries.Document_Revision_Series;

		public RevisionManagement(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		public RevisionManagement(ref Shared.Tools roTools, CEnum.RevisionSeries eSeries)
		{
			oTools = roTools;
			eRevisionSeries = eSeries;
		}

		/// <summary>
		/// Lets the user choose a series of this instance's kind (documents by default).
		/// </summary>
		public int Get_RevisionSeries(ref DataSet oDs, ref string sErr)
		{
			return Get_RevisionSeries(eRevisionSeries, ref oDs, ref sErr);
		}

		/// <summary>
		/// Lets the user choose a revision series of the kind (REV_SERIES_ID, DESCR). Returns 1 with the
		/// series in oDs, 0 when cancelled, -1 with sErr.
		/// </summary>
		public int Get_RevisionSeries(CEnum.RevisionSeries eSeries, ref DataSet oDs, ref string sErr)
		{
			return Search.frmPickList.Pick(ref oTools, "Revision Series", "*, SELECT REV_SERIES_ID, DESCR FROM REV_SERIES_HDR_MST WHERE SERIES_TYPE = @p0 ORDER BY DESCR",
				new object[] { (int)eSeries }, ref oDs, ref sErr, "DESCR:Revision series");
		}
	}
}
