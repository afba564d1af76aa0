using System;
using System.Data;

namespace Workflow
{
	/// <summary>
	/// The workflow searches: the workflow teams (WF_TEAM_ID, WF_TEAM_NAME).
	/// </summary>
	public class CommonSearch
	{
		private Shared.Tools oTools;

		/// <summary>
		/// The screen the search is opened from: 0 workgroup, 1 project, 2 series, or a
		/// Shared.Constants.CalledFrom value.
		/// </summary>
		public int ICalledFrom { get; set; }

		public CommonSearch(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Lets the user choose a workflow team, opening on team iSelectedTeam. Returns 1 with the team
		/// in oDs, 0 when cancelled, -1 with sErr.
		/// </summary>
		public int Get_WFTeam(ref DataSet oDs, ref bool bIsCorrespondence, ref string sErr, int iSelectedTeam)
		{
			return Search.frmPickList.Pick(ref oTools, "Workflow Teams", "*, SELECT WF_TEAM_ID, WF_TEAM_NAME FROM WF_TEAM_MST ORDER BY WF_TEAM_NAME", null,
				"WF_TEAM_ID", iSelectedTeam, ref oDs, ref sErr, "WF_TEAM_NAME:Workflow team");
		}

		public int Get_WFTeam(ref DataSet oDs, ref bool bIsCorrespondence, ref string sErr)
		{
			return Get_WFTeam(ref oDs, ref bIsCorrespondence, ref sErr, -1);
		}
	}
}
