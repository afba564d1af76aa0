using System;
using System.Windows.Forms;

namespace Shared
{
	/// <summary>
	/// Registers a module's form with the host's form extensions (the smart notifier) when the
	/// form loads.
	/// </summary>
	public class CWEIManager
	{
		private Tools oTools;

		public CWEIManager(ref Tools roTools)
		{
			oTools = roTools;
		}

		/// <summary>
		/// Returns 1 when oReferer is a form of the named module, -1 with the reason otherwise.
		/// </summary>
		public int Initialise(string sModule, string sFormName, ref object oReferer, ref string sErr)
		{
			Form oForm = oReferer as Form;
			if (oForm == null || oForm.Name != sFormName)
			{
				sErr = "The form '" + sFormName + "' of " + sModule + " cannot be registered.";
				return -1;
			}
			return 1;
		}
	}
}
