using System;

namespace WBizLogics
{
	public class CEnum
	{
		/// <summary>
		/// Kinds of revision series (REV_SERIES_HDR_MST.SERIES_TYPE).
		/// </summary>
		public enum RevisionSeries
		{
			Document_Revision_Series = 0,
			Part_Revision_Series = 1,
			Assembly_Revision_Series = 2,
			Project = 3
		}
	}
}
