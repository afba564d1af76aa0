using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace WMsg
{
	/// <summary>
	/// The message catalogue: texts of messages and captions by code, read from the
	/// Messages.txt data file (one "code&lt;TAB&gt;text" a line).
	/// </summary>
	public class MsgManager
	{
		private static Dictionary<string, string> oCatalogue;

		/// <summary>
		/// The text of sCode, or sCode itself where the catalogue has none.
		/// </summary>
		public static string GetMessage(string sCode)
		{
			string sText;
			return Catalogue.TryGetValue(sCode, out sText) ? sText : sCode;
		}

		public static string GetCaptions(string sCode)
		{
			return GetMessage(sCode);
		}

		private static Dictionary<string, string> Catalogue
		{
			get
			{
				if (oCatalogue == null)
				{
					Dictionary<string, string> oTexts = new Dictionary<string, string>();
					using (Stream oStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("WMsg.Messages.txt"))
					using (StreamReader oReader = new StreamReader(oStream))
					{
						string sLine;
						while ((sLine = oReader.ReadLine()) != null)
						{
							int iTab = sLine.IndexOf('\t');
							if (iTab > 0)
								oTexts[sLine.Substring(0, iTab)] = sLine.Substring(iTab + 1);
						}
					}
					oCatalogue = oTexts;
				}
				return oCatalogue;
			}
		}
	}
}
