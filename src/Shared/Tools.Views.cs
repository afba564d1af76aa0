using System;
using System.Data;

namespace Shared
{
	/// <summary>
	/// The parts of the session that the screen customisation uses: the numeric login id and the
	/// customisation codes of the part screens.
	/// </summary>
	public partial class Tools
	{
		private int iLoginID = -1;

		/// <summary>
		/// Callers of a part's customised screen.
		/// </summary>
		public enum Calling_Object
		{
			PART_NEW = 1,
			PART_MODIFY = 2
		}

		/// <summary>
		/// CUSTOMIZE_OBJECT (and CUSTOMIZE_GROUP, CUSTOMIZE_VIEW) code of the part add screen.
		/// </summary>
		public enum Customize_Object
		{
			PART = 2
		}

		/// <summary>
		/// USER_MSTR.LOGIN_ID of the login, read once; 0 when the login has none.
		/// </summary>
		public int SloginID
		{
			get
			{
				if (iLoginID == -1)
				{
					string sErr = string.Empty;
					DataSet oDs = null;
					iLoginID = 0;
					if (GetData(sNative, new string[] { "SELECT LOGIN_ID FROM USER_MSTR WHERE LOGIN_NAME = @p0" }, new object[] { sLoginName }, ref oDs, ref sErr) == 1
						&& oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
						iLoginID = ConvertToInt(oDs.Tables[0].Rows[0]["LOGIN_ID"].ToString());
				}
				return iLoginID;
			}
		}
	}
}
