using System;

namespace Shared
{
	/// <summary>
	/// Constants shared by the product's modules.
	/// </summary>
	public class Constants
	{
		/// <summary>
		/// Return codes of the common searches.
		/// </summary>
		public enum FunctionReturn
		{
			SUCCESS = 1,
			FAILURE = -1
		}

		/// <summary>
		/// The screen a search is opened from (Workflow.CommonSearch.ICalledFrom): after workgroup
		/// 0, project 1 and series 2.
		/// </summary>
		public enum CalledFrom
		{
			ProjectAndDisciplinePartEdit = 3
		}
	}
}
