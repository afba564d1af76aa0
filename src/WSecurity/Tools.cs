using System;

namespace WSecurity
{
	/// <summary>
	/// Administrator checks of the security module.
	/// </summary>
	public class Tools
	{
		private Shared.Tools oTools;

		public Tools(ref Shared.Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// 1 when the user is an administrator, 0 when not, -1 on error.
		/// </summary>
		public int GetAdminAccess(string sLoginName, ref string sErr)
		{
			return new LevelManager.LevelSecurity(ref oTools).GetAdminAccess(sLoginName, ref sErr);
		}
	}
}
