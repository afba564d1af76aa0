using System;
using System.Windows.Forms;

namespace Shared
{
	/// <summary>
	/// Requests a module makes of the host's windows and explorer view.
	/// </summary>
	public class UIOperations
	{
		public enum ExpViewOprTypes
		{
			RefreshView = 0,
			Refresh_selectednode = 1
		}

		/// <summary>
		/// Raised for each explorer request; the host refreshes its view.
		/// </summary>
		public static event Action<ExpViewOprTypes> ExplorerViewRequested;

		/// <summary>
		/// Raised when a module window closes, with the key it was opened under.
		/// </summary>
		public static event Action<object, Form> WindowClosed;

		public static void Close(object oKey, Form oForm)
		{
			if (WindowClosed != null)
				WindowClosed(oKey, oForm);
		}

		public static void ExplorerViewOperations(ExpViewOprTypes eType)
		{
			if (ExplorerViewRequested != null)
				ExplorerViewRequested(eType);
		}
	}
}
